using System.Data;
using System.Windows.Forms;
using Albeno.Forme;

namespace BazneKlase
{
    /// <summary>
    /// Forma za unos nad jednom select procedurom: bazne kontrole pisu u njene insert/update komande,
    /// broje obavezna polja i grade multilingval parametar.
    /// </summary>
    public class BaznaForma : BaznaFormaApstract
    {
        /// <summary>
        /// Select procedura ciji se podaci trenutno unose; kontrole pisu parametre samo kad je to i njihova procedura.
        /// </summary>
        public string pKojaSpSelect = string.Empty;
        /// <summary>
        /// Kontrolni rezim: bez validacije polja.
        /// </summary>
        public bool pControlMode = false;
        public int pKolikoObaveznihPoljaUneto = 0;
        public bool pDaLiSeUnosiSamoDefaultJezik = true;
        public int pKolikoMlPolja = 0;
        public string AlternativnaBaza = string.Empty;
        public int pNivoPristupaKorisnikaZaIzmenuPodataka = 0;

        private string fStringZaML = string.Empty;
        /// <summary>
        /// Multilingval parametar: "#jezik~^" pa vrednosti polja razdvojene sa "~^".
        /// </summary>
        public string pStringZaML
        {
            get { return fStringZaML; }
            set { fStringZaML = value; }
        }

        /// <summary>
        /// Podaci forme, multilingval nazivi i grid nad kojim se trenutno radi.
        /// </summary>
        public DataSet epDataSet = new DataSet();
        public DataSet dsMultiLingval = new DataSet();
        public DataGrid pAktivniGrid = new DataGrid();

        public int meConvert2Int32(string podatak)
        {
            return AltaZo.Kalkulacija.Util.meConvert2Int32(podatak);
        }

        public bool meConvert2Bool(string podatak)
        {
            return AltaZo.Kalkulacija.Util.meConvert2Bool(podatak);
        }
    }
}
