/*
 * Builds the defaults for the order-overview commissioning form from two tables. Dates and a flag
 * come from the first row of dt, a print model name comes from the same row, and an
 * ID-to-FK_ST_444 map is built from every row of dtList. The date/flag block and the print model
 * are read in separate try blocks, so a failure in one does not reset the other. Values are
 * exposed through read-only properties, but the dictionary itself is returned, so callers can
 * change its contents.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace AltaZo.Misc
{
    public class DefaultUserInterface_1821
    {
        public DefaultUserInterface_1821(DataTable dt, DataTable dtList)
        {
            // A failure in any of these three reads replaces all three with fallbacks, including
            // values already read.
            try
            {
                #region 1.selektovan datum od
                this.pregledNalogaDatumOd = Konverter.KonvertujObjekatDatum(dt.Rows[0]["pregledNalogaDatumOd"]);
                #endregion

                #region 2. selektovan datum do
                this.pregledNalogaDatumDo = Konverter.KonvertujObjekatDatum(dt.Rows[0]["pregledNalogaDatumDo"]);
                #endregion

                #region 3.selektovan chkPrikaziSveOj
                this.pregledNalogaDefOJ = Konverter.KonvertujObjekatBool(dt.Rows[0]["pregledNalogaDefOJ"]);
                #endregion

            }
            catch
            {
                DateTime now = DateTime.Now;
                this.pregledNalogaDatumOd = Konverter.KonvertujObjekatDatum(now);
                this.pregledNalogaDatumDo = Konverter.KonvertujObjekatDatum(now);
                this.pregledNalogaDefOJ = false;
            }

            try
            {
                // Read separately, so a missing modelStampeLaser column still lets the dates above
                // keep their database values.
                this.modelStampeLaser = dt.Rows[0]["modelStampeLaser"].ToString();
            }
            catch { this.modelStampeLaser = "RegionV3_Laser"; }

            // A null or empty dtList leaves the map empty.
            if (dtList != null && dtList.Rows.Count > 0)
            {
                foreach (DataRow row in dtList.Rows)
                {
                    // Add throws on a repeated ID, and nothing here catches it, so duplicate IDs
                    // in dtList make construction fail.
                    this.fkSt444Marked.Add(
                        Konverter.KonvertujObjekatInt(row["ID"]), Konverter.KonvertujObjekatInt(row["FK_ST_444"]));
                }
            }
        }

        private DateTime pregledNalogaDatumOd;
        public DateTime PregledNalogaDatumOd
        {
            get { return this.pregledNalogaDatumOd; }
        }

        private DateTime pregledNalogaDatumDo;
        public DateTime PregledNalogaDatumDo
        {
            get { return this.pregledNalogaDatumDo; }
        }


        private bool pregledNalogaDefOJ;
        public bool PregledNalogaDefOJ
        {
            get { return this.pregledNalogaDefOJ; }
        }

        private string modelStampeLaser;
        public string ModelStampeLaser
        {
            get { return this.modelStampeLaser; }
        }

        /// <summary>
        /// Initialized at declaration, so the map exists before the constructor body fills it.
        /// </summary>
        private IDictionary<int, int> fkSt444Marked =
            new Dictionary<int, int>();
        public IDictionary<int, int> FkSt444Marked
        {
            get { return this.fkSt444Marked; }
        }

        public DefaultUserInterfaceForm UserInterfaceForm
        {
            get { return DefaultUserInterfaceForm.frmPregledNaloga_Komisioniranje; }
        }

    }
}
