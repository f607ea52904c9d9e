/*
 * Checks whether a document has been reversed by calling the stored procedure
 * sp_GetIDStornoDokumentaByDokumentID with the document ID and treating any returned row as a yes.
 */
using System.Data;
using Albeno.Brokeri;
using Albeno.Brokeri.Dokumenti;
using Albeno.Brokeri.Finansije;

namespace Albeno.SistemskeOperacije.Finansije
{
    /// <summary>
    /// Servisni operator za proveru statusa dokumenta (storniran)
    /// </summary>
    public class ProveraStatusaDokumentaSO : BrokerSO
    {
        private ProveraStatusaDokumentaSO() 
        {
        }
        public static bool JeDokumentStorniran(long dokumentID)
        {
            try
            {
                DataSet ds = BrokerPomocnaSO.IzvrsiStoredProceduruQuery("GALROMEX",
                "sp_GetIDStornoDokumentaByDokumentID",
               dokumentID );
                // True needs a first table with at least one row. No tables, or an empty first
                // table, give false. The row contents are not read.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                throw;
            }
        }
    }
}
