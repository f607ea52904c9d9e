/*
 * Reads the defaults for creating outbound documents from requisitions, all from the first row of
 * the given table: a date range, a document status number and the names of two stored procedures.
 * The values are set once in the constructor and only read afterwards. If any read fails, all five
 * fields take the fixed fallbacks in the catch block.
 */
using System;
using System.Data;

namespace AltaZo.Misc
{
    public class DefaultUserInterface_2016
    {
        private DateTime fakturisanjeTrebovanjaDatumOd;
        public DateTime FakturisanjeTrebovanjaDatumOd
        {
            get { return this.fakturisanjeTrebovanjaDatumOd; }
        }

        private DateTime fakturisanjeTrebovanjaDatumDo;
        public DateTime FakturisanjeTrebovanjaDatumDo
        {
            get { return this.fakturisanjeTrebovanjaDatumDo; }
        }

        private int fakturisanjeTrebovanjaStatusDokumenta;
        public int FakturisanjeTrebovanjaStatusDokumenta
        {
            get { return this.fakturisanjeTrebovanjaStatusDokumenta; }
        }

        private string fakturisanjeTrebovanjaSpInsertStavkeDokumentNeaktivni;
        public string FakturisanjeTrebovanjaSpInsertStavkeDokumentNeaktivni
        {
            get { return this.fakturisanjeTrebovanjaSpInsertStavkeDokumentNeaktivni; }
        }

        private string fakturisanjeTrebovanjaSpSetStatusFakturisanPONeaktivni;
        public string FakturisanjeTrebovanjaSpSetStatusFakturisanPONeaktivni
        {
            get { return this.fakturisanjeTrebovanjaSpSetStatusFakturisanPONeaktivni; }
        }

        public DefaultUserInterface_2016(DataTable dt)
        {
            // One try covers all five reads. For example, a table with no rows throws on Rows[0]
            // at the first read, and every field then gets the catch values.
            try
            {
                this.fakturisanjeTrebovanjaDatumOd = Konverter.KonvertujObjekatDatum(dt.Rows[0]["fakturisanjeTrebovanjaDatumOd"]);
                this.fakturisanjeTrebovanjaDatumDo = Konverter.KonvertujObjekatDatum(dt.Rows[0]["fakturisanjeTrebovanjaDatumDo"]);
                this.fakturisanjeTrebovanjaStatusDokumenta = Konverter.KonvertujObjekatInt(dt.Rows[0]["fakturisanjeTrebovanjaStatusDokumenta"]);
                // ToString on a DBNull value gives an empty string rather than an exception. A
                // NULL column here therefore yields an empty procedure name and does not trigger
                // the fallback.
                this.fakturisanjeTrebovanjaSpInsertStavkeDokumentNeaktivni = dt.Rows[0]["fakturisanjeTrebovanjaSpInsertStavkeDokumentNeaktivni"].ToString();
                this.fakturisanjeTrebovanjaSpSetStatusFakturisanPONeaktivni = dt.Rows[0]["fakturisanjeTrebovanjaSpSetStatusFakturisanPONeaktivni"].ToString();
            }
            catch 
            {
                // Both fallback dates come from this one Now value.
                DateTime now = DateTime.Now;
                this.fakturisanjeTrebovanjaDatumOd = Konverter.KonvertujObjekatDatum(now);
                this.fakturisanjeTrebovanjaDatumDo = Konverter.KonvertujObjekatDatum(now);
                this.fakturisanjeTrebovanjaStatusDokumenta = 2449;
                // These fallback procedure names are used only when the table read above fails.
                this.fakturisanjeTrebovanjaSpInsertStavkeDokumentNeaktivni = "sp_InsertStavkeDokumentIzlazOdTrebovanja_neaktivni";
                this.fakturisanjeTrebovanjaSpSetStatusFakturisanPONeaktivni = "sp_SetStatusFakturisanPO_neaktivni_RabatnaPolitika";
            }
            
        }

        public DefaultUserInterfaceForm UserInterfaceForm
        {
            get { return DefaultUserInterfaceForm.frmKreiranjeIzlaznihDokumentaNaOsnovuTrebovanja; }
        }

    }
}
