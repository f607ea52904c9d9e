/*
 * Holds one SN_LOT record (ids, codes, name and an active flag) that can be filled from a DataRow.
 * The DataRow constructor and SetCurrent_SN_LOT both reset every field through
 * Clear_SN_LOT_Podatak before handing the row to EpUtil.EpPopuniPropertijeKlase, which fills this
 * instance's properties. A null row leaves the reset defaults, and a fill failure is shown in a
 * message box instead of being thrown.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BibliotekaKlasa
{
    [Serializable]
    public class Current_SN_LOT
    {
        int _Id;
        int _Fk_St_699;
        string _Naziv_Fk_St_699;
        string _Sifra;
        string _Sifra_Externa;
        string _Naziv;
        bool _Aktivan;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public int Fk_St_699
        {
            get { return _Fk_St_699; }
            set { _Fk_St_699 = value; }
        }
        public string Naziv_Fk_St_699
        {
            get { return _Naziv_Fk_St_699; }
            set { _Naziv_Fk_St_699 = value; }
        }
        public string Sifra
        {
            get { return _Sifra; }
            set { _Sifra = value; }
        }
        public string Sifra_Externa
        {
            get { return _Sifra_Externa; }
            set { _Sifra_Externa = value; }
        }
        public string Naziv
        {
            get { return _Naziv; }
            set { _Naziv = value; }
        }
        public bool Aktivan
        {
            get { return _Aktivan; }
            set { _Aktivan = value; }
        }

        /// <summary>
        /// Resets ints to 0, strings to empty rather than null, and the flag to false, so readers
        /// of an unfilled instance can use the strings without null checks.
        /// </summary>
        void Clear_SN_LOT_Podatak()
        {
            Id = 0;
            Fk_St_699 = 0;
            _Naziv_Fk_St_699 = "";
            Sifra = "";
            Sifra_Externa = "";
            Naziv = "";
            Aktivan = false;

        }

        public Current_SN_LOT()
        {
            Clear_SN_LOT_Podatak();
        }

        public Current_SN_LOT(DataRow dr)
        {
            Clear_SN_LOT_Podatak();
            if (dr != null)
            {
                try
                {
                   // Any exception stops here with a message box, so the caller gets no error and
                   // may be left with a partly filled object.
                   EpUtil.EpPopuniPropertijeKlase((typeof(Current_SN_LOT)), dr, this);
                }
                catch (Exception ex) { MessageBox.Show("Current_SN_LOT FILL" + "\n" + ex.Message); }
            }
        }

        public void SetCurrent_SN_LOT(DataRow dr)
        {
            // Clearing first keeps values from an earlier row from lingering when this instance is
            // reused for another row.
            Clear_SN_LOT_Podatak();
            if (dr != null)
            {
                try
                {
                    EpUtil.EpPopuniPropertijeKlase((typeof(Current_SN_LOT)), dr, this);
                }
                catch (Exception ex) { MessageBox.Show("Current_SN_LOT FILL" + "\n" + ex.Message); }
            }
        }

    }
}
