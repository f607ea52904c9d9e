/*
 * Finds the payment terms that apply to an article and falls back to the article's product group.
 * Up to two SELECTs are sent as one batch in a single call. The first returns the article's newest
 * active terms dated today or earlier; the second, added only when the article has a RobnaGrupa,
 * returns the group's. The article's result takes precedence, and the chosen Valutacija is also
 * stored on the article or on its group.
 */
using System;
using System.Data;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel;

namespace Albeno.Brokeri
{
    /// <summary>
    /// Summary description for ValutacijaArtikalBroker.
    /// </summary>
    public class ValutacijaArtikalBroker : ValutacijaBroker
    {
        private ValutacijaArtikalBroker()
        { }

        private static ValutacijaArtikalBroker instance = null;

        /// <summary>
        /// Being internal, the shared instance can only be reached from code in the same assembly.
        /// </summary>
        internal static ValutacijaArtikalBroker Instance()
        {
            if (instance == null)
                instance = new ValutacijaArtikalBroker();
            return instance;
        }

        protected override string NazivTabele
        {
            get { return "pcv_ValutacijaArtikal"; }
        }

        private const string FK_ARTIKAL = "Fk_Artikal";

        /// <summary>
        /// Metoda koja vraca zadnju/poslednju valutaciju za dati artikal.
        /// Pretrazuje se i robna grupa, za svaki slucaj u slucaju da valutacija
        /// nije napravljena za artikal nego za robnu grupu.
        /// </summary>
        /// <param name="artikal"> Artikal za kog se trazi valutacija, u slucaju da mu esv Fk_valutacija = 0</param>
        /// <returns>Valutacija</returns>
        internal Valutacija DajPoslednjuValutacijuZaArtikal(Artikal artikal)
        {
            // Both joined rows must be active, and va.datum_od <= GetDate() excludes future-dated
            // terms. TOP 1 with descending order keeps the newest: entries dated the 1st and the
            // 20th, queried on the 15th, give the 1st.
            string upitNadjiGrupuValutacija = "select top 1 " +
                       "va.datum_od, gv.pk_id,gv.s_neaktivan, gv.p_tab, gv.sifra, gv.sifra_alfa, gv.danivalutacije," +
                       "gv.k_ins,gv.k_upd,gv.d_ins,gv.d_upd" +
                       " from pcv_grupaValutacije gv " +
                       " inner join pcv_ValutacijaArtikal va on va.fk_grupaValutacije = gv.pk_id" +
                       " AND  va.datum_od <= GetDate() and va.fk_Artikal = " + artikal.Id +
                       " AND va.s_neaktivan = 0 AND gv.s_neaktivan = 0 ORDER BY va.datum_od DESC ";

            string upitZaRobnuGrupu = string.Empty;
            // Without a product group the second query stays empty, and the batch returns only one
            // table.
            if (artikal.RobnaGrupa != null)
            {
                upitZaRobnuGrupu =
                    "select " +
                    " top 1  vrg.datum_od, gv.pk_id,gv.s_neaktivan, gv.p_tab, gv.sifra, gv.sifra_alfa," +
                    " gv.danivalutacije,gv.k_ins,gv.k_upd,gv.d_ins,gv.d_upd" +
                    "  from pcv_grupaValutacije gv   inner join pcv_ValutacijaRobnaGrupa vrg" +
                    " on gv.PK_ID = vrg.fk_grupaValutacije" +
                    " AND datum_od <=GetDate() " +
                    " AND vrg.fk_robnaGrupa =" + artikal.RobnaGrupa.Id +
                    " AND vrg.s_neaktivan = 0 AND gv.s_neaktivan = 0 ORDER BY datum_od DESC";
            }
            // The two queries are joined with a space and run as one batch, with one result set
            // per query in order: table 0 for the article, table 1 for the group.
            DataSet ds = this.IzvrsiOpstiUpit(upitNadjiGrupuValutacija + " " + upitZaRobnuGrupu);

            DataTable dtArtikal = null;
            DataTable dtRobna = null;
            if (ds.Tables.Count > 0)
                dtArtikal = ds.Tables[0];
            if (ds.Tables.Count > 1)
                dtRobna = ds.Tables[1];

            DataRow drValutacijaArtikal = null;
            // Article-level terms take priority; the group row is used only when the article query
            // found nothing.
            if (dtArtikal.Rows.Count > 0)
            {
                Valutacija ucitanaValutacija = new Valutacija();
                drValutacijaArtikal = dtArtikal.Rows[0];
                NapuniValutacije(drValutacijaArtikal, ucitanaValutacija);
                // Here the result is stored on the article itself, while the fallback branch
                // stores it on the article's RobnaGrupa.
                artikal.Valutacija = ucitanaValutacija;
                return ucitanaValutacija;
            }
            else if (dtRobna != null && dtRobna.Rows.Count > 0)
            {
                Valutacija ucitanaValutacija = new Valutacija();
                drValutacijaArtikal = dtRobna.Rows[0];
                NapuniValutacije(drValutacijaArtikal, ucitanaValutacija);
                artikal.RobnaGrupa.Valutacija = ucitanaValutacija;
                return ucitanaValutacija;
            }
            else
            {
                // Null means neither the article nor its group has active terms in effect.
                return null;
            }
        }

        /// <summary>
        /// No column is null-checked here, unlike the version in RobnaGrupaArtikalBroker. A DBNull
        /// in any of these five columns makes Convert throw InvalidCastException.
        /// </summary>
        private void NapuniValutacije(DataRow dr, Valutacija ucitanaValutacija)
        {
            ucitanaValutacija.Id = Convert.ToInt64(dr["pk_id"]);
            ucitanaValutacija.DatumUpdate = Convert.ToDateTime(dr["d_upd"]);
            ucitanaValutacija.DatumInsert = Convert.ToDateTime(dr["d_ins"]);
            ucitanaValutacija.BrojDana = Convert.ToInt16(dr["daniValutacije"]);

            ucitanaValutacija.DatumOd = Convert.ToDateTime(dr["datum_Od"]);
        }
    }
}
