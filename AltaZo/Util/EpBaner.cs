/*
 * Holds an id, code and name read from a DataRow so the object can serve as a combo-box item
 * through the ComboFillPodatak overrides. ID and Naziv return the id and the name.
 */
using System;
using System.Data;
using BibliotekaKlasa;
using AltaZo;

namespace AltaZo.Util
{
    [Serializable]
    public class EpBaner : ComboFillPodatak
    {
        public Int32 xID { get; private set; }
        public Int32 Sifra { get; private set; }
        public string xNaziv { get; private set; }

        public EpBaner()
        {
            AnulirajPodatke();
        }

        /// <summary>
        /// Chains to the parameterless constructor, which resets the values, and then overwrites
        /// all three with the arguments.
        /// </summary>
        public EpBaner(int id, int sifra, string naziv)
            : this()
        {
            xID = id;
            Sifra = sifra;
            xNaziv = naziv;
        }

        public override string ToString() // prilikom ispisivanje vrednosti 
        {
            return xNaziv.ToString();
        }

        public override void SetComboFillPodatak(DataRow dr)
        {
            AnulirajPodatke();
            // A null row leaves the reset state, so ID is 0 and the name is empty.
            if (dr != null)
            {
                try
                {
                    // Columns are read in order and any exception is swallowed, so a missing Id
                    // column leaves every value at its reset state.
                    xID = BibliotekaKlasa.AspExt.AspToInt32(dr["Id"]);
                    Sifra = BibliotekaKlasa.AspExt.AspToInt32(dr["Sifra"]);
                    xNaziv = dr["Naziv"].ToString();
                }
                catch
                {
                }
            }
        }

        private void AnulirajPodatke()
        {
            xID = 0;
            Sifra = 0;
            xNaziv = "";
        }
        public override Int32 ID
        {
            get { return xID; }
        }
        public override string Naziv
        {
            get { return xNaziv; }
        }
    }
}
