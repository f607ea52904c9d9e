/*
 * Reads a partner's sales conditions from pcp_PartnerProdajaUslov into UslovProdajePartner
 * objects. GetSveUsloveProdaje picks the active row with the latest datum_od not after the current
 * database date, and passes it to the base class's LoadRowIntoObject. The row mapping fills the
 * condition's own fields and also builds a new Valutacija that it attaches to the condition.
 */
using System;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;
using System.Data;
using Albeno.PoslovnaLogika.Ogranicenja;

namespace Albeno.Brokeri
{
    /// <summary>
    /// Summary description for PartnerProdajaUslovBroker.
    /// </summary>
    public class PartnerProdajaUslovBroker : BrokerApstraktna
    {
        private PartnerProdajaUslovBroker()
        { }

        private static PartnerProdajaUslovBroker instance = null;

        public static PartnerProdajaUslovBroker Instance()
        {
            if (instance == null)
                instance = new PartnerProdajaUslovBroker();
            return instance;
        }

        protected override string NazivTabele
        {
            get { return "pcp_PartnerProdajaUslov"; }
        }

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            try
            {
                UslovProdajePartner upp = (UslovProdajePartner)domObj;
                // A fresh Valutacija is always attached, even when every payment-term column is
                // null.
                IValutacija valutacija = new Valutacija();
                if (!dr.IsNull("DaniDodatneValutacije"))
                {
                    valutacija.DaniDodatneValutacije = Convert.ToInt16(dr["DaniDodatneValutacije"]);
                    // The additional days are stored twice: on the Valutacija and directly on the
                    // condition.
                    upp.DaniDodatneValutacije =
                            Convert.ToInt16(valutacija.DaniDodatneValutacije);
                }
                if (!dr.IsNull("DaniFiksneValutacije"))
                {
                    valutacija.DaniFiksneValutacije = Convert.ToInt16(dr["DaniFiksneValutacije"]);
                    upp.DaniFiksneValutacije = valutacija.DaniFiksneValutacije;
                }
                if (!dr.IsNull("ProcenatPopustaDokument"))
                    upp.ProcenatPopusta = Convert.ToDecimal(dr["ProcenatPopustaDokument"]);
                // datum_od goes only to the Valutacija, not to the condition itself.
                if (!dr.IsNull("datum_od"))
                    valutacija.DatumOd = Convert.ToDateTime(dr["datum_od"]);
                if (!dr.IsNull("zabranaProdaje"))
                    upp.ZabranaProdaje = Convert.ToInt16(dr["zabranaProdaje"]);
                if (!dr.IsNull("procenattolerancijeKL"))
                    upp.ProcenatTolerancijeKl = Convert.ToDecimal(dr["procenattolerancijeKL"]);
                if (!dr.IsNull("kreditnilimit"))
                    upp.KreditniLimit = Convert.ToDecimal(dr["kreditnilimit"]);
                if (!dr.IsNull("DaLiProsecnaValutacija"))
                {
                    // Only the value 1 means averaged payment terms. Any other non-null number
                    // sets false, and a null leaves the default.
                    valutacija.JeProsecnaValutacija = (Convert.ToInt16(dr["DaLiProsecnaValutacija"]) == 1 ? true : false);
                }
                upp.Valutacija = valutacija;
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new UslovProdajePartner();
        }

        public UslovProdajePartner GetSveUsloveProdaje(PoslovniPartner pp)
        {
            try
            {
                // TOP 1 with ORDER BY Datum_OD DESC picks the newest active condition already in
                // effect. For example, with rows dated the 1st and the 10th and a query on the
                // 5th, the row from the 1st is chosen.
                String upit = "SELECT TOP 1 * FROM " + NazivTabele + 
                    " WHERE fk_partner = {0} AND S_NEAKTIVAN = 0 AND datum_od <= GetDate() " +
                    " ORDER BY Datum_OD DESC ";
                // The partner's Id fills the {0} placeholder.
                DataSet ds = this.IzvrsiOpstiUpit(string.Format(upit, pp.Id));
                // A missing DataSet and an empty first table both return null, so a partner with
                // no condition in effect gets null.
                if (ds == null) return null;
                if (ds.Tables[0].Rows.Count == 0) return null;
                return (UslovProdajePartner)LoadRowIntoObject(ds.Tables[0].Rows[0]);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
