/*
 * Builds the list of sector links from configuration. The constructor reads two encrypted strings
 * from static configuration and decrypts them into the login used for every link, leaving both
 * empty if either string is empty. Init runs the configuration query and skips rows without a
 * positive source code, a positive requested code and a database host. For each remaining row it
 * looks up an id and a flag with two scalar functions, then adds one StockItemSectorLink with the
 * fixed catalog, timeouts and procedure.
 */
using System.Collections.Generic;
using Albeno.Init;
using System.Data;
using System.Data.SqlClient;
using BazneKlase;
using PM = BibliotekaKlasa.WebConfiguratorSuperCard;

namespace AltaZo.Data
{
    public class StockItemSectorRemoteManager
    {
        private const string catalog = "Galromex";
        private const int commandTimeout = 60;
        private const int sendTimeout = 60;
        private const string storedProcedure = "sp_GetStanjeArtikalProdajnaOperativa_WMS";

        private string hostUser = string.Empty;
        private string hostPassword = string.Empty;
        /// <summary>
        /// Field initializers run before the constructor body, so both strings are already loaded
        /// when it checks their lengths.
        /// </summary>
        private string _hostUserCrypted = BazneFunkcije.GetStaticneStavkeKonfiguracijaPodatakString(8874);
        private string _hostPasswordCrypted = BazneFunkcije.GetStaticneStavkeKonfiguracijaPodatakString(8875);
        private IList<StockItemSectorLink> stockItemSectorLinkList;

        public StockItemSectorRemoteManager()
        {

            stockItemSectorLinkList = new List<StockItemSectorLink>();
            if (_hostUserCrypted.Length > 0 && _hostPasswordCrypted.Length > 0)
            {
                BibliotekaKlasa.IWebConfigurator webConfigurator = new PM(_hostUserCrypted, _hostPasswordCrypted, true);
                hostUser = webConfigurator.Decrypted(_hostUserCrypted);
                hostPassword = webConfigurator.Decrypted(_hostPasswordCrypted);
            }
        }

        /// <summary>
        /// Each call appends to the same list, so calling Init twice duplicates every link.
        /// </summary>
        public IList<StockItemSectorLink> Init()
        { 
            DataTable dataTable = epDataObjects.VratiTableExecuteText(StockItemSectorConstants.xSqlStockItemSectorConfig);

            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Columns are read by position, in the order the configuration query selects them.
                int sifraIzvornaOJ = AltaZo.Misc.Konverter.KonvertujObjekatInt(dataRow[0]); ;
                string adresa = dataRow[1].ToString();
                string host = dataRow[2].ToString();
                // The requested code comes back as a decimal and is truncated to int; the -1 that
                // ISNULL gives fails the positive check below.
                int sifraTrazenaOJ = (int)AltaZo.Misc.Konverter.KonvertujObjekatDecimal(dataRow[3]);

                if (sifraIzvornaOJ > 0 && sifraTrazenaOJ > 0 && !string.IsNullOrEmpty(host))
                {
                    // The second lookup takes the id returned by the first, so these two calls
                    // must run in this order; SectorRemoteIsRetail is true only when the second
                    // returns 1.
                    object sifraTrazenaOJ_Galromex = epDataObjects.VratiPodatakExecuteText(string.Format("select [Galromex].[dbo].[fn_GetIdSifraOrgJedinica] ({0},{1})", Albeno.Init.AktivnoPreduzece.Sifra, sifraTrazenaOJ));
                    object daLiMpVp = epDataObjects.VratiPodatakExecuteText(string.Format("select [Galromex].[dbo].[fn_DaLiMpVpMagacin] ({0},{1})", Albeno.Init.AktivnoPreduzece.Sifra, sifraTrazenaOJ_Galromex));

                    // AddressIp takes the web service column; when it is empty,
                    // OnClientWebSelectSectorWrapper queries Host directly through SqlData.
                    stockItemSectorLinkList.Add(new StockItemSectorLink()
                    {
                        SectorLocal = sifraIzvornaOJ.ToString(),
                        SectorRemote = sifraTrazenaOJ.ToString(),
                        SectorRemoteId = AltaZo.Misc.Konverter.KonvertujObjekatInt(sifraTrazenaOJ_Galromex),
                        SectorRemoteIsRetail = AltaZo.Misc.Konverter.KonvertujObjekatInt(daLiMpVp) == 1,
                        AddressIp = adresa,
                        Catalog = catalog,
                        CommandTimeout = commandTimeout,
                        Host = host,
                        HostUser = hostUser,
                        HostPassword = hostPassword,
                        SendTimeout = sendTimeout,
                        StoredProcedure = storedProcedure
 
                    });
                }

            }
            return stockItemSectorLinkList;
        }
    }
}
