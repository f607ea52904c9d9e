/*
 * Wraps one business-year row of a company as a combo-box item. SetComboFillPodatak clears every
 * value and then copies the row's key, company key, year, date range, default flag and linked-year
 * key. The year number turned into text is the display name returned by ToString and Naziv, and ID
 * returns Pk_Id.
 */
using System;
using System.Data;
using BibliotekaKlasa;

namespace AltaZo.Util
{
    [Serializable]
    public class EpGodinaPreduzece : ComboFillPodatak
    {

        public Int32 Pk_Id { get; private set; }
        public Int32 Fk_Preduzece { get; private set; }
        public Int16 Poslovna_Godina { get; private set; }
        public String Datum_Od { get; private set; }
        public String Datum_Do { get; private set; }
        public Boolean Default { get; private set; }
        public Int32 Fk_PredGodina { get; private set; }

        public string xNaziv { get; private set; }
        public EpGodinaPreduzece()
        {
            AnulirajPodatke();
        }

        public override string ToString() // prilikom ispisivanje vrednosti 
        {
            return xNaziv.ToString();
        }

        public override void SetComboFillPodatak(DataRow dr)
        {
            AnulirajPodatke();
            if (dr != null)
            {
                try
                {
                    Pk_Id = BibliotekaKlasa.AspExt.AspToInt32(dr["Pk_Id"]);
                    Fk_Preduzece = BibliotekaKlasa.AspExt.AspToInt32(dr["Fk_Preduzece"]);
                    Poslovna_Godina = BibliotekaKlasa.AspExt.AspToInt16(dr["Poslovna_Godina"]);
                    // The display text is set right after the year. If a later column is missing,
                    // the swallowed exception ends the read, but the year still shows.
                    xNaziv = Poslovna_Godina.ToString();
                    Datum_Od = dr["Datum_Od"].ToString();
                    Datum_Do = dr["Datum_Do"].ToString();
                    // Any non-zero value counts as the default year: 0 gives false, while 1 or -1
                    // gives true.
                    Default = (BibliotekaKlasa.AspExt.AspToInt32(dr["Default"]) == 0) ? false : true;
                    Fk_PredGodina = BibliotekaKlasa.AspExt.AspToInt32(dr["Fk_PredGodina"]);


                }
                catch
                {
                }
            }
        }

        private void AnulirajPodatke()
        {
            Pk_Id = 0;
            Fk_Preduzece = 0;
            Poslovna_Godina = 0;
            // The dates reset to null, while the name resets to empty. They stay null for a null
            // row or when the read fails before they are set.
            Datum_Od = null;
            Datum_Do = null;
            Default = false;
            Fk_PredGodina = 0;
            xNaziv = "";
        }
        public override Int32 ID
        {
            get { return Pk_Id; }
        }
        public override string Naziv
        {
            get { return xNaziv; }
        }

    }
}
