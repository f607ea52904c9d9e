/*
 * Holds an RB number and two strings, Naziv and Podatak, filled from a DataRow.
 * SetCurrent_SN_LOT_Atribut first clears the object and then passes the row to
 * EpUtil.EpPopuniPropertijeKlase. A null row leaves the defaults, and a fill error is shown in a
 * message box, not thrown.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BibliotekaKlasa
{
    [Serializable]
    public class Current_SN_LOT_Atribut
    {
        int _RB;
        string _Naziv;
        string _Podatak;

        public int RB
        {
            get { return _RB; }
            set { _RB = value; }
        }
        public string Naziv
        {
            get { return _Naziv; }
            set { _Naziv = value; }
        }
        public string Podatak
        {
            get { return _Podatak; }
            set { _Podatak = value; }
        }

        public Current_SN_LOT_Atribut()
        {
            ClearCurrent_SN_LOT_Atribut();
        }

        public void SetCurrent_SN_LOT_Atribut(DataRow dr)
        {
            ClearCurrent_SN_LOT_Atribut();
            if (dr != null)
            {
                try
                {
                    EpUtil.EpPopuniPropertijeKlase((typeof(Current_SN_LOT_Atribut)), dr, this);
                }
                catch (Exception ex) { MessageBox.Show("Current_SN_LOT_Atribut FILL" + "\n" + ex.Message); }
            }
        }

        /// <summary>
        /// Strings become empty instead of null, and RB becomes 0.
        /// </summary>
        private void ClearCurrent_SN_LOT_Atribut()
        {
            RB = 0;
            Naziv = "";
            Podatak = "";
        }
    }

}
