/*
 * Maps m_RobnaGrupaArtikal rows to RobnaGrupa objects and adds each group's current payment terms
 * and discount. The row mapping copies two flag columns, then runs two extra queries keyed by the
 * group's Id. UcitajValutaciju takes the newest active payment-term group linked through
 * pcv_ValutacijaRobnaGrupa. UcitajPopust takes the newest discount group linked through
 * pcv_popustRobnaGrupa. As a result, each mapped row costs two more database round trips.
 */
using System;
using System.Data;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;
using Albeno.Systems;
using Albeno.Systems.DomenskiModel.Interfejsi;

namespace Albeno.Brokeri
{
    /// <summary>
    /// Summary description for RobnaGrupaArtikalBroker.
    /// </summary>
    public class RobnaGrupaArtikalBroker : BrokerApstraktna
    {
        private RobnaGrupaArtikalBroker()
        { }

        private static RobnaGrupaArtikalBroker instance = null;

        public static RobnaGrupaArtikalBroker Instance()
        {
            if (instance == null)
                instance = new RobnaGrupaArtikalBroker();
            return instance;
        }

        protected override string NazivTabele
        {
            get { return "m_RobnaGrupaArtikal"; }
        }

        /// <summary>
        /// Column names shared by the row mapping's null checks and its reads.
        /// </summary>
        private const string DALI_NIVO_ARTIKLA = "DaLi_Nivo_Artikla";
        private const string NADREDJEN = "Nadredjen";

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            try
            {
                RobnaGrupa robnaG = (RobnaGrupa)domObj;
                if (!dr.IsNull(DALI_NIVO_ARTIKLA))
                    robnaG.JeNivoArtikla = Convert.ToInt32(dr[DALI_NIVO_ARTIKLA]);
                if (!dr.IsNull(NADREDJEN))
                    robnaG.JeNadredjen = Convert.ToInt32(dr[NADREDJEN]);
                // Both lookups read robnaG.Id, so they depend on the Id being set on domObj before
                // this mapping runs. A group with no matching row keeps whatever Valutacija or
                // Popust it already had.
                UcitajValutaciju(robnaG);
                UcitajPopust(robnaG);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void UcitajPopust(RobnaGrupa robnaG)
        {
            try
            {
                // The rows are ordered by datumOD descending and TOP 1 keeps the newest. This
                // query applies no activity filter and no current-date filter, so the latest
                // datumOD is chosen whatever its value.
                string upit = "SELECT TOP 1 gp.sifra, gp.sifra_alfa, " +
                    "gp.procenatpopusta, prg.datumOD" +
                    " FROM pcv_grupaPopusta as gp " +
                    " inner join pcv_popustRobnaGrupa prg" +
                    " on prg.fk_robnaGrupa=" + robnaG.Id + " AND prg.fk_grupaPopusta = gp.pk_id" +
                    " ORDER BY DatumOD DESC ";

                DataSet ds = this.IzvrsiOpstiUpit(upit);
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    DataRow drPopust = dt.Rows[0];
                    Popust popust = new Popust();
                    // procenatpopusta and sifra are converted without null checks, so a DBNull in
                    // either column makes Convert throw InvalidCastException.
                    popust.ProcenatPopusta = Convert.ToDecimal(drPopust["procenatPOpusta"]);
                    popust.Sifra = Convert.ToInt64(drPopust["sifra"]);
                    robnaG.Popust = popust;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void UcitajValutaciju(RobnaGrupa robnaG)
        {
            try
            {
                // Only link rows with s_neaktivan = 0 are considered, and the one with the newest
                // datum_od is taken.
                string upit = "SELECT top 1  gv.pk_id,gv.s_neaktivan, gv.sifra, gv.sifra_alfa, gv.danivalutacije,gv.k_ins,gv.k_upd,gv.d_ins,gv.d_upd, vrg.datum_od " +
                    " FROM pcv_ValutacijaRobnaGrupa vrg,pcv_GrupaValutacije gv " +
                    " WHERE fk_robnagrupa= " + robnaG.Id +
                    " and vrg.s_neaktivan = 0" +
                    " AND vrg.fk_grupavalutacije = gv.pk_id ORDER BY Datum_OD DESC ";

                DataSet ds = this.IzvrsiOpstiUpit(upit);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    Valutacija ucitanaValutacija = new Valutacija();
                    NapuniValutacije(dr, ucitanaValutacija);
                    robnaG.Valutacija = ucitanaValutacija;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each column is copied only when it is not null, so missing dates or days keep the new
        /// Valutacija's defaults.
        /// </summary>
        private void NapuniValutacije(DataRow dr,
                    Valutacija ucitanaValutacija)
        {
            try
            {
                if (!dr.IsNull("pk_id"))
                    ucitanaValutacija.Id = Convert.ToInt64(dr["pk_id"]);
                if (!dr.IsNull("d_upd"))
                    ucitanaValutacija.DatumUpdate = Convert.ToDateTime(dr["d_upd"]);
                if (!dr.IsNull("d_ins"))
                    ucitanaValutacija.DatumInsert = Convert.ToDateTime(dr["d_ins"]);
                if (!dr.IsNull("daniValutacije"))
                    ucitanaValutacija.BrojDana = Convert.ToInt16(dr["daniValutacije"]);
                if (!dr.IsNull("datum_Od"))
                    ucitanaValutacija.DatumOd = Convert.ToDateTime(dr["datum_Od"]);
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new RobnaGrupa();
        }

        /// <summary>
        /// The int id is widened for the base lookup, and the result is cast to RobnaGrupa.
        /// </summary>
        public RobnaGrupa NadjiPoID(int objekatID)
        {
            try
            {
                return (RobnaGrupa)NadjiPoIDOpstaSveAktivne(objekatID);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
