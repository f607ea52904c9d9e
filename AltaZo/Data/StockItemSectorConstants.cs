/*
 * Holds a display format with one placeholder and the SQL that lists active sector configuration
 * rows. Each row gives the source code, the web service and database parameters (blank when null)
 * and the requested code (-1 when null). Init reads these columns by position.
 */
using BazneKlase;
using System.Data.SqlClient;

namespace AltaZo.Data
{
    public class StockItemSectorConstants
    {
        public StockItemSectorConstants()
        {
        }
        public static string txtStockItemSectorRemote = "Raspoloživo ({0})";
        public static string xSqlStockItemSectorConfig = "SELECT Oj.Sifra as Sifra_IzvornaOJ, Isnull(SSOJ.ParametarString1,'') as WebServiceParametar, Isnull(SSOJ.ParametarString2,'') as DbParametar, Isnull(SSOJ.ParametarNumeric1,-1) as TrazenaSifraOJ FROM galromex_pos.dbo.s_StaticneStavkeKonfiguracijaOrgJedinica SSOJ INNER JOIN Galromex.dbo.m_OrgJedinica OJ on OJ.Pk_Id = SSOJ.Fk_OrgJedinica WHERE FK_StaticneStavke = 8877 AND Neaktivnost = 0";
    }
}
