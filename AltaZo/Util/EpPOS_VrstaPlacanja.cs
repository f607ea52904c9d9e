/*
 * Wraps one payment-type row as a combo-box item. SetComboFillPodatak resets every private value
 * to 0 or an empty string and then fills them from the row's Id, Sifra, instrument type, summary
 * code, name, short name and description columns. The public properties only read those values, so
 * an instance changes only through another SetComboFillPodatak call. ToString and Naziv both
 * return the Naziv column.
 */
using System;
using System.Data;
using BibliotekaKlasa;

namespace AltaZo.Util
{
    [Serializable]
    public class EpPOS_VrstaPlacanja : ComboFillPodatak
    {
        /// <summary>
        /// Private setters keep these values writable only from inside this class, and callers read
        /// them through the getter properties below.
        /// </summary>
        private int xId { get; set; }
        private short xSifra { get; set; }
        private int xVrstaInstrumenta { get; set; }
        private string xNaziv_VrstaInstrumenta { get; set; }
        private string xNaziv { get; set; }
        private short xZbirnaSifra { get; set; }
        private string xNaziv_skr { get; set; }
        private string xOpis { get; set; }


        public EpPOS_VrstaPlacanja()
        {
            AnulirajPodatke();
        }

        public override string ToString() // prilikom ispisivanje vrednosti 
        {
            return xNaziv;
        }

        public override void SetComboFillPodatak(DataRow dr)
        {
            AnulirajPodatke();
            if (dr != null)
            {
                // Columns are read in this order and any exception is swallowed. Values read
                // before a failing column keep their new contents, and later ones stay reset. For
                // example, a missing ZbirnaSifra column leaves Naziv empty, so ToString returns an
                // empty string.
                try
                {
                    xId = BibliotekaKlasa.AspExt.AspToInt32(dr["Id"]);
                    // Sifra and ZbirnaSifra are held as Int16 and read with AspToInt16, while the
                    // id and instrument type use Int32.
                    xSifra = BibliotekaKlasa.AspExt.AspToInt16(dr["Sifra"]);
                    xVrstaInstrumenta = BibliotekaKlasa.AspExt.AspToInt32(dr["VrstaInstrumenta"]);
                    xNaziv_VrstaInstrumenta = dr["Naziv_VrstaInstrumenta"].ToString();
                    xZbirnaSifra = BibliotekaKlasa.AspExt.AspToInt16(dr["ZbirnaSifra"]);
                    xNaziv = dr["Naziv"].ToString();
                    xNaziv_skr = dr["Naziv_skr"].ToString();
                    xOpis = dr["Opis"].ToString();
                }
                catch
                {
                }
            }
        }

        private void AnulirajPodatke()
        {
            xId = 0;
            xSifra = 0;
            xVrstaInstrumenta = 0;
            xNaziv_VrstaInstrumenta = "";
            xZbirnaSifra = 0;
            xNaziv = "";
            xNaziv_skr = "";
            xOpis = "";
        }
        public override Int32 ID
        {
            get { return xId; }
        }

        public Int16 Sifra
        {
            get { return xSifra; }
        }
        public Int32 VrstaInstrumenta
        {
            get { return xVrstaInstrumenta; }
        }

        public Int16 ZbirnaSifra
        {
            get { return xZbirnaSifra; }
        }

        public override string Naziv
        {
            get { return xNaziv; }
        }
        public string Naziv_skr
        {
            get { return xNaziv_skr; }
        }
        public string Opis
        {
            get { return xOpis; }
        }



    }
}
