/*
 * Wraps one bank account of a business partner as a combo-box item. SetComboFillPodatak clears all
 * values and then reads the account id, the bank's key, code and name, the account number,
 * Partija, AlfaRacun, SWIFT and sort codes, the default flag, and the partner's key, code and
 * name. The account number from the Ziro_racun column becomes the display text returned by
 * ToString and Naziv. ID returns the Id column.
 */
using System;
using System.Data;
using BibliotekaKlasa;
namespace AltaZo.Util
{
    [Serializable]
    public class EpPartnerZiroRacun : ComboFillPodatak
    {
        private int xFK_Partner { get; set; }
        private int xSifra_Partner { get; set; }
        private string xNaziv_Partner { get; set; }

        private int xID { get; set; }
        private int xFK_PartnerBanka { get; set; }
        private int xSifra_PartnerBanka { get; set; }
        private string xNaziv_PartnerBanka { get; set; }
        private string xNaziv { get; set; }
        private string xPartija { get; set; }
        private string xAlfaRacun { get; set; }
        private string xSwiftCode { get; set; }
        private string xSortCode { get; set; }
        /// <summary>
        /// Read with AspToBoolean from the DaLiDefault column, and false after a reset.
        /// </summary>
        private bool xDaLiDefault { get; set; }
        
        public EpPartnerZiroRacun()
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
                // The Id column is read first, so if it is missing every value stays reset. The
                // partner columns are read last, so if one of them is missing the account and bank
                // values are already filled when the swallowed exception ends the read.
                try
                {
                    xID = BibliotekaKlasa.AspExt.AspToInt32(dr["Id"]);
                    xFK_PartnerBanka = BibliotekaKlasa.AspExt.AspToInt32(dr["FK_PartnerBanka"]);
                    xSifra_PartnerBanka = BibliotekaKlasa.AspExt.AspToInt32(dr["Sifra_PartnerBanka"]);
                    xNaziv_PartnerBanka = dr["Naziv_PartnerBanka"].ToString();
                    // The display name is the account number, not a bank or partner name, so a
                    // combo of these items lists account numbers.
                    xNaziv = dr["Ziro_racun"].ToString();
                    xPartija = dr["Partija"].ToString();
                    xAlfaRacun = dr["AlfaRacun"].ToString();
                    xSwiftCode = dr["SwiftCode"].ToString();
                    xSortCode = dr["SortCode"].ToString();
                    xDaLiDefault = BibliotekaKlasa.AspExt.AspToBoolean(dr["DaLiDefault"]);
                    xFK_Partner = BibliotekaKlasa.AspExt.AspToInt32(dr["FK_Partner"]);
                    xSifra_Partner = BibliotekaKlasa.AspExt.AspToInt32(dr["Sifra_Partner"]);
                    xNaziv_Partner = dr["Naziv_Partner"].ToString();

                }
                catch
                {
                }
            }
        }

        private void AnulirajPodatke()
        {
            xFK_Partner = 0;
            xSifra_Partner = 0;
            xNaziv_Partner = "";
            xID = 0;
            xFK_PartnerBanka = 0;
            xSifra_PartnerBanka = 0;
            xNaziv_PartnerBanka = "";
            xNaziv = "";
            xPartija = "";
            xAlfaRacun = "";
            xSwiftCode = "";
            xSortCode = "";
            // Every string resets to empty rather than null. ToString and the string getters
            // therefore return empty text after a null row.
            xDaLiDefault = false;
        }
        public override Int32 ID
        {
            get { return xID; }
        }
       
        
        public Int32 FK_PartnerBanka
        {
            get { return xFK_PartnerBanka; }
        }
        public Int32 Sifra_PartnerBanka
        {
            get { return xSifra_PartnerBanka; }
        }
        public string Naziv_PartnerBanka
        {
            get { return xNaziv_PartnerBanka; }
        }

        public override string Naziv
        {
            get { return xNaziv; }
        }
        public string Partija
        {
            get { return xPartija; }
        }
        public string AlfaRacun
        {
            get { return xAlfaRacun; }
        }
        public string SwiftCode
        {
            get { return xSwiftCode; }
        }
        public string SortCode
        {
            get { return xSortCode; }
        }
        public bool DaLiDefault
        {
            get { return xDaLiDefault; }
        }
    }
}
