/*
 * Wraps one item-grouping type row as a combo-box item, reading Pk_Id, Id, Sifra and Naziv after
 * resetting them.
 */
using System;
using System.Data;
using BibliotekaKlasa;
namespace AltaZo.Util
{
    [Serializable]
    public class EpVrstaGrupisanjaArtikala : ComboFillPodatak
    {

        /// <summary>
        /// Pk_Id is read and exposed, but the ID override returns xID, which comes from the Id
        /// column. Code that uses ID therefore gets Id, not Pk_Id.
        /// </summary>
        public Int32 Pk_Id { get; private set; }
        public Int32 xID { get; private set; }
        public Int32 Sifra { get; private set; }
        public string xNaziv { get; private set; }
        public EpVrstaGrupisanjaArtikala()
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
                // Pk_Id is read first, so if that column is missing the swallowed exception leaves
                // ID at 0 and the name empty.
                try
                {
                    Pk_Id = BibliotekaKlasa.AspExt.AspToInt32(dr["Pk_Id"]);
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
            Pk_Id = 0;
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
