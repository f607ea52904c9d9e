/*
 * Holds a list of bar-code/quantity entries, which starts empty, and an error text; both are plain
 * read-write properties with no logic.
 */
using System.Collections.Generic;

namespace AltaZo.Misc
{
  public class BarCodeQuantityFileReader
  {
    public List<IBarCodeQuantity> BarCodeQuantityList
    {
      get { return this.barCodeQuantityList; }
      set { this.barCodeQuantityList = value; }
    }

    private List<IBarCodeQuantity> barCodeQuantityList = new List<IBarCodeQuantity>();

    string error;
    public string Error
    {
      get { return error; }
      set { error = value; }
    }
  }
}
