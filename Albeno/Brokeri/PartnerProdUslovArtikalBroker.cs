/*
 * Loads a partner's UslovProdajeArtikal conditions from pcp_PartnerProdUslovArtikal.
 * GetUsloveProdajeArtikala selects the partner's active rows that have already taken effect. It
 * maps each row into a condition with its own Valutacija and article, then stores the collection
 * on the partner and also returns it.
 */
using System;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel.Interfejsi;
using System.Data;
using Albeno.PoslovnaLogika.Ogranicenja;
using Albeno.PoslovneKlase.Collections;
using Albeno.DomenskiModel;

namespace Albeno.Brokeri
{
    public class PartnerProdUslovArtikalBroker : BrokerApstraktna
    {
        private PartnerProdUslovArtikalBroker() {}

        private static PartnerProdUslovArtikalBroker instance = null;

        public static PartnerProdUslovArtikalBroker Instance()
        {
            if (instance == null)
                instance = new PartnerProdUslovArtikalBroker();
            return instance;
        }

       

        protected override string NazivTabele
        {
            get { return "pcp_PartnerProdUslovArtikal"; }
        }

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            try
            {
                UslovProdajeArtikal upa = (UslovProdajeArtikal)domObj;
                // A new Valutacija is built for each row and assigned even when all its columns
                // are null, so every condition ends up with one.
                IValutacija valut = new Valutacija();
                if (!dr.IsNull("datum_od"))
                    valut.DatumOd = Convert.ToDateTime(dr["datum_od"]);
                if (!dr.IsNull("DaniDodatneValutacije"))
                    valut.DaniDodatneValutacije = Convert.ToInt16(dr["DaniDodatneValutacije"]);
                if (!dr.IsNull("DaniFiksneValutacije"))
                    valut.DaniFiksneValutacije = Convert.ToInt16(dr["DaniFiksneValutacije"]);
                if (!dr.IsNull("ProcenatPopusta"))
                    upa.ProcenatPopusta = Convert.ToInt16(dr["ProcenatPopusta"]);
                // The article is looked up by id through ArtikalBroker with false as the second
                // argument; a null fk_artikal leaves Artikal unset.
                if (!dr.IsNull("fk_artikal"))
                    upa.Artikal = ArtikalBroker.Instance().NadjiPoID(Convert.ToInt64(dr["fk_artikal"]), false);
                upa.Valutacija = valut;
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new UslovProdajeArtikal();
        }

        public UslovProdajeArtikalCollection GetUsloveProdajeArtikala(PoslovniPartner pp)
        {
            try
            {
                // Datum_OD is compared with today's date written as yyyy-MM-dd text. A condition
                // dated tomorrow is left out until that day arrives, while one dated on or before
                // today is included.
                string upit = "SELECT * FROM " + NazivTabele + " WHERE fk_partner = {0} AND S_NEAKTIVAN=0 AND Datum_OD<='" +
                    DateTime.Now.ToString("yyyy-MM-dd") + "'";
                upit = String.Format(upit, pp.Id);
                UslovProdajeArtikalCollection usloviProdajeArtikla = new UslovProdajeArtikalCollection();
                DataSet ds = IzvrsiOpstiUpit(upit);
                // The first result table is read directly. With no rows, an empty collection is
                // still stored on the partner, replacing any earlier one.
                DataTable dt = ds.Tables[0];
                foreach (DataRow item in dt.Rows)
                {
                    IDomenskiObjekat obj = CreateDomainObject();
                    UcitajVrstuUObjekatKonkretna(item, ref obj);
                    usloviProdajeArtikla.Add(obj as UslovProdajeArtikal);
                }
                pp.UslovProdajeArtikal = usloviProdajeArtikla;
                return usloviProdajeArtikla;
            }
            catch (Exception)
            {
                
                throw;
            }
        }
    }
}
