namespace AltaZo.Data
{
    /// <summary>
    /// Skup podataka forme koji epDataObjects.PuniDatasetPodaci* puni po imenu tabele.
    /// </summary>
    public class BazniDataSet : System.Data.DataSet
    {
    }

    /// <summary>
    /// Skup podataka izvestaja koji epDataObjects.PuniRptDatasetPodaci* puni po imenu tabele.
    /// </summary>
    public class RptDataSetF : System.Data.DataSet
    {
    }
}
