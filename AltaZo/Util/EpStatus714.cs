/*
 * Wraps one item of a status table as a combo-box item. SetComboFillPodatak clears every value and
 * then reads, from the row, the item key, table key, numeric and alphanumeric codes, five
 * parameter strings, the change-lock and required flags, the name and the description. ID returns
 * the Fk_stat_stavke column rather than a column named Id. ToString and Naziv both return
 * Naziv_Stavke. Each public property only reads a private value, so the object changes only when
 * SetComboFillPodatak runs again.
 */
using System;
using System.Data;

namespace AltaZo.Util
{
    [Serializable]
    public class EpStatus714 : ComboFillPodatak
    {

        private int xFk_stat_stavke { get; set; }

        private int xFk_Stat_Tab { get; set; }

        /// <summary>
        /// The numeric code is held as Int16 and read with AspToInt16. The text form of the code is
        /// kept separately in Sifra_Stat_Stav_Alfa.
        /// </summary>
        private short xSifra_Stat_Stav { get; set; }

        private string xSifra_Stat_Stav_Alfa { get; set; }

        /// <summary>
        /// Parametar_Stavke through Parametar_Stavke4 are strings copied unchanged from the row.
        /// This class gives them no meaning of its own.
        /// </summary>
        private string xParametar_Stavke { get; set; }

        private string xParametar_Stavke1 { get; set; }

        private string xParametar_Stavke2 { get; set; }

        private string xParametar_Stavke3 { get; set; }

        private string xParametar_Stavke4 { get; set; }

        /// <summary>
        /// Both flags are read with AspToBoolean and reset to false.
        /// </summary>
        private bool xZabrana_Menjanja { get; set; }

        private bool xObavezanPodatak { get; set; }

        private string xNaziv_Stavke { get; set; }

        private string xOpis_Stavke { get; set; }


        public EpStatus714()
        {
            AnulirajPodatke();
        }

        public override string ToString() // prilikom ispisivanje vrednosti 
        {
            return xNaziv_Stavke;
        }

        public override void SetComboFillPodatak(DataRow dr)
        {
            AnulirajPodatke();
            if (dr != null)
            {
                // Columns are read in order and any exception is swallowed. A missing column keeps
                // the values read before it and leaves the rest reset. If Naziv_Stavke is missing,
                // the name stays empty and the item shows as blank text.
                try
                {
                    xFk_stat_stavke = BibliotekaKlasa.AspExt.AspToInt32(dr["Fk_stat_stavke"]);
                    xFk_Stat_Tab = BibliotekaKlasa.AspExt.AspToInt32(dr["Fk_Stat_Tab"]);
                    xSifra_Stat_Stav = BibliotekaKlasa.AspExt.AspToInt16(dr["Sifra_Stat_Stav"]);
                    xSifra_Stat_Stav_Alfa = dr["Sifra_Stat_Stav_Alfa"].ToString();
                    xParametar_Stavke = dr["Parametar_Stavke"].ToString();
                    xParametar_Stavke1 = dr["Parametar_Stavke1"].ToString();
                    xParametar_Stavke2 = dr["Parametar_Stavke2"].ToString();
                    xParametar_Stavke3 = dr["Parametar_Stavke3"].ToString();
                    xParametar_Stavke4 = dr["Parametar_Stavke4"].ToString();
                    xZabrana_Menjanja = BibliotekaKlasa.AspExt.AspToBoolean(dr["Zabrana_Menjanja"]);
                    xObavezanPodatak = BibliotekaKlasa.AspExt.AspToBoolean(dr["ObavezanPodatak"]);
                    xNaziv_Stavke = dr["Naziv_Stavke"].ToString();
                    xOpis_Stavke = dr["Opis_Stavke"].ToString();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Strings reset to empty, numbers to 0 and flags to false. This runs at construction and
        /// at the start of every fill, so no value from an earlier row survives a refill.
        /// </summary>
        private void AnulirajPodatke()
        {
            xFk_stat_stavke = 0;
            xFk_Stat_Tab = 0;
            xSifra_Stat_Stav = 0;
            xSifra_Stat_Stav_Alfa = "";
            xParametar_Stavke = "";
            xParametar_Stavke1 = "";
            xParametar_Stavke2 = "";
            xParametar_Stavke3 = "";
            xParametar_Stavke4 = "";
            xZabrana_Menjanja = false;
            xObavezanPodatak = false;
            xNaziv_Stavke = "";
            xOpis_Stavke = "";
        }
        public override Int32 ID
        {
            get { return xFk_stat_stavke; }
        }
        public Int32 Fk_Stat_Tab
        {
            get { return xFk_Stat_Tab; }
        }
        public Int16 Sifra_Stat_Stav
        {
            get { return xSifra_Stat_Stav; }
        }
        public string Sifra_Stat_Stav_Alfa
        {
            get { return xSifra_Stat_Stav_Alfa; }
        }

        public string Parametar_Stavke
        {
            get { return xParametar_Stavke; }
        }
        public string Parametar_Stavke1
        {
            get { return xParametar_Stavke1; }
        }
        public string Parametar_Stavke2
        {
            get { return xParametar_Stavke2; }
        }
        public string Parametar_Stavke3
        {
            get { return xParametar_Stavke3; }
        }
        public string Parametar_Stavke4
        {
            get { return xParametar_Stavke4; }
        }

        public bool Zabrana_Menjanja
        {
            get { return xZabrana_Menjanja; }
        }
        public bool ObavezanPodatak
        {
            get { return xObavezanPodatak; }
        }

        public override string Naziv
        {
            get { return xNaziv_Stavke; }
        }
        public string Opis_Stavke
        {
            get { return xOpis_Stavke; }
        }
    }
}
