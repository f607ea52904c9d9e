/*
 * Reads commissioning defaults from the first row of a table and exposes them read-only: a date
 * range, a flag and a status number. If any read fails, every field falls back to a fixed default
 * set. UserInterfaceForm ties these values to the commissioning form.
 */
using System;
using System.Data;

namespace AltaZo.Misc
{
    public class DefaultUserInterface_1760
    {
        private DateTime komisioniranjeDatumOd;
        public DateTime KomisioniranjeDatumOd
        {
            get { return this.komisioniranjeDatumOd; }
        }

        private DateTime komisioniranjeDatumDo;
        public DateTime KomisioniranjeDatumDo
        {
            get { return this.komisioniranjeDatumDo; }
        }

        private bool komisioniranjeDefOJ;
        public bool KomisioniranjeDefOJ
        {
            get { return this.komisioniranjeDefOJ; }
        }

        private int statusKomisioniranja;
        public int StatusKomisioniranja
        {
            get { return this.statusKomisioniranja; }
        }

        public DefaultUserInterface_1760(DataTable dt)
        {
            // All four reads share one try. A failure in any of them (no rows, missing column,
            // conversion error) discards the reads that already succeeded and applies the whole
            // fallback set.
            try
            {
                this.komisioniranjeDatumOd = Konverter.KonvertujObjekatDatum(dt.Rows[0]["komisioniranjeDatumOd"]);
                this.komisioniranjeDatumDo = Konverter.KonvertujObjekatDatum(dt.Rows[0]["komisioniranjeDatumDo"]);
                this.komisioniranjeDefOJ = Konverter.KonvertujObjekatBool(dt.Rows[0]["komisioniranjeDefOJ"]);
                this.statusKomisioniranja = Konverter.KonvertujObjekatInt(dt.Rows[0]["statusKomisioniranja"]);

            }
            catch
            {
                // Now is read once, so both fallback dates are the same instant.
                DateTime now = DateTime.Now;
                this.komisioniranjeDatumOd = Konverter.KonvertujObjekatDatum(now);
                this.komisioniranjeDatumDo = Konverter.KonvertujObjekatDatum(now);
                this.komisioniranjeDefOJ = false;
                this.statusKomisioniranja = 2432;
            }
        }

        public DefaultUserInterfaceForm UserInterfaceForm
        {
            get { return DefaultUserInterfaceForm.frmKomisioniranje; }
        }

    }
}
