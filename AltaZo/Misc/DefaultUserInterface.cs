/*
 * Loads the stored default UI parameters for one form. The constructor at once calls a stored
 * procedure with the form's numeric enum value and the active year, and keeps the resulting
 * DataSet. GetDataSet then returns it unchanged.
 */
namespace AltaZo.Misc
{
    public class DefaultUserInterface
    {
        private DefaultUserInterfaceForm defaultUserInterfaceForm;
        private System.Data.DataSet dataSet;

        private string storedProcedure = "sp_VratiFormaUserInterfaceDefaultParametri";

        public DefaultUserInterface(
            DefaultUserInterfaceForm defaultUserInterfaceForm)
        {
            this.defaultUserInterfaceForm = defaultUserInterfaceForm;

            // The query runs once per instance, so database changes made later are not seen
            // through GetDataSet.
            this.dataSet = this.Get();
        }

        private System.Data.DataSet Get()
        {
            return Data.epDataObjects.KreirajDatasetErrorInfoPodaci(
                this.storedProcedure,
                new object[,] {
          { "@kojaFormaID",(int) defaultUserInterfaceForm}, 
          { "@AktivnaGodina",Albeno.Init.AktivnaGodina.BrojGodine}
        });
        }

        public System.Data.DataSet GetDataSet
        {
            get { return this.dataSet; }
        }

    }
}
