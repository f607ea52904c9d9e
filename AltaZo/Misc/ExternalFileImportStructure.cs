/*
 * Carries an item-scales info object in one read-write property with no logic.
 */
namespace AltaZo.Misc
{
  public class ExternalFileImportStructure : IExternalFileImportStructure
  {
    private IItemScalesInfo itemScalesInfo;

    public IItemScalesInfo ItemScalesInfo
    {
      get { return itemScalesInfo; }
      set { itemScalesInfo = value; }
    }
  }
}
