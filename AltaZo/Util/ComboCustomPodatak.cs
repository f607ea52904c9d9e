/*
 * Holds one lookup row for a combo box. SetComboCustomPodatak clears every field and then copies
 * PK_ID, Sifra, Sifra_alfa, Naziv, Naziv_skr and Nekivalue from a DataRow, and read-only
 * properties expose those values. SelektovaniCboCustomPodatak and Oznaci are the only settable
 * values, and PodaciComboCustom writes each item's list position into the former. ToString returns
 * Naziv, so a combo box that lists these objects shows that text.
 */
using System;
using System.Data;

namespace AltaZo.Util
{
    public class ComboCustomPodatak
    {
        #region Privatne Promenljive

        /// <summary>
        /// Index selektovanog clana u combo boxu
        /// </summary>
        public Int32 SelektovaniCboCustomPodatak
        {
            get
            {
                return xSelektovaniCboCustomPodatak;
            }
            set
            {
                xSelektovaniCboCustomPodatak = value;
            }
        }
        
        /// <summary>
        /// Zero until a PodaciComboCustom that adds this item overwrites it with the item's
        /// position.
        /// </summary>
        private Int32 xSelektovaniCboCustomPodatak = 0;

        private Int32 xPK_ID = 0;
        private Int32 xSifra = 0;
        private String xSifra_alfa = string.Empty;
        private String xNaziv = string.Empty;
        private String xNaziv_skr = string.Empty;
        private String xNekivalue = string.Empty;

        private Int32 xOznaci = 0;
        
        private string xNazivZaCombo = string.Empty;

        //ovde se samo setuju teksti ne vadi nista iz SQL baze
        private AltaZo.Util.EpConvert ec = new AltaZo.Util.EpConvert();
        
        #endregion

        #region Konstruktor

        public ComboCustomPodatak()
        {
            
        }
        #endregion

        #region Metode

        /// <summary>
        /// Metoda koriscena za load comboa ComoCustomPodatak
        /// </summary>
        /// <param name="dr">DataRow tmp sadrbi pakovan row koji je procitao u SQL bazu</param>
        public void SetComboCustomPodatak(DataRow dr) 
        {
            // Every field is reset first, so a null row gives an item of zeros and empty strings,
            // and no value from an earlier call survives.
            xPK_ID = 0;
            xSifra = 0;
            xSifra_alfa = string.Empty;
            xNaziv = string.Empty;
            xNaziv_skr = string.Empty;
            xNekivalue = string.Empty;

            xOznaci = 0;
            xNazivZaCombo = string.Empty;

            if (dr != null)
            {
                // If a column is missing or a conversion throws, the exception is caught: fields
                // read before it keep their new values and the rest stay at their reset values.
                try
                {
                    // Only PK_ID and Sifra are converted to numbers; the four text columns are
                    // taken as their ToString text, so a DBNull value becomes an empty string.
                    this.xPK_ID = ec.Convert2Int32(dr["PK_ID"].ToString());
                    this.xSifra = ec.Convert2Int32(dr["Sifra"].ToString());
                    this.xSifra_alfa = dr["Sifra_alfa"].ToString();
                    this.xNaziv = dr["Naziv"].ToString();
                    this.xNaziv_skr = dr["Naziv_skr"].ToString();
                    this.xNekivalue = dr["Nekivalue"].ToString();
                }
                catch
                {

                }
            }
        }

        #endregion

        #region Get Metode

        /// <summary>
        /// Funkcija koja vraca FK
        /// </summary>
        public Int32 Fk_Podatak
        {
            // Gives the PK_ID column value read in SetComboCustomPodatak, or zero when no row was
            // read.
            get
            {
                return xPK_ID;
            }
        }
        
        public Int32 Sifra
        {
            get
            {
                return xSifra;
            }
        }

        public String Sifra_alfa
        {
            get
            {
                return xSifra_alfa;
            }
        }

        public String Naziv
        {
            get
            {
                return xNaziv;
            }
        }

        public String Naziv_skr
        {
            get
            {
                return xNaziv_skr;
            }
        }

        public String Nekivalue
        {
            get
            {
                return xNekivalue;
            }
        }

        public Int32 Oznaci
        {
            get
            {
                return xOznaci;
            }
            set
            {
                xOznaci = value;
            }
        }
        #endregion
        
        public override string ToString()
        {
            return this.xNaziv;
        }
    }
}
