using System.Globalization;

namespace Albeno.Brokeri.Helper
{
    /// <summary>
    /// SQL texts the brokers run with IzvrsiOpstiUpit.
    /// </summary>
    public sealed class QueryHelper
    {
        private QueryHelper()
        {
        }

        /// <summary>
        /// Number of decimals of the scale: the value configured for the static item
        /// "BrojDecimalaNaVagi" (one row, one column).
        /// </summary>
        public static string GetBrojDecimalaNaVagi
        {
            get
            {
                return "select ssk.parametar1 from galromex.dbo.s_StaticneStavkeKonfiguracija as ssk, " +
                    "galromex.dbo.s_StaticneStavke as ss where ss.Naziv_Stavke = 'BrojDecimalaNaVagi' " +
                    "and ssk.neaktivnost = 0 and ss.pk_id = ssk.fk_staticneStavke";
            }
        }

        /// <summary>
        /// The alpha code (sifra_alfa) and id (idvrstedokumenta) of the kind of a document.
        /// </summary>
        public static string KreirajGetVrstaDokumentaPoDokumentID(long dokumentID)
        {
            return "select vd.sifra_alfa, vd.pk_id as idvrstedokumenta from rt_Dokument as d, s_VrstaDokument as vd " +
                "where vd.pk_id = d.fk_VrstaDokumenta and d.pk_id = " + dokumentID.ToString(CultureInfo.InvariantCulture);
        }
    }
}
