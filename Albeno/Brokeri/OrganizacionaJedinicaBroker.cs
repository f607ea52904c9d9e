/*
 * Maps rows of the m_OrgJedinica table to OrganizacionaJedinica objects for the shared broker base
 * class. The base class drives loading through the overridden table name, object factory and
 * row-filling hook, and NadjiPoID hands a single-id lookup to it. Each loaded unit also gets its
 * name from a separate names broker and its place name in the active language.
 */
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Atributi;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;
using Albeno.Systems;
using Albeno.Init;
using System;
using System.Data;
using System.Data.OleDb;

namespace Albeno.Brokeri
{
    public class OrganizacionaJedinicaBroker : BrokerApstraktna
    {
        /// <summary>
        /// Created on the first Instance call and returned to every later caller.
        /// </summary>
        private static OrganizacionaJedinicaBroker instance = null;

        private OrganizacionaJedinicaBroker()
        {
            S_NEAKTIVAN_AKTUELNO_POLJE = S_NEAKTIVAN;
        }

        public static OrganizacionaJedinicaBroker Instance()
        {
            if (instance == null)
                instance = new OrganizacionaJedinicaBroker();
            return instance;
        }

        protected override String NazivTabele
        {
            get { return "m_OrgJedinica"; }
        }

        protected override void UcitajVrstuUObjekatKonkretna(System.Data.DataRow dr, ref IDomenskiObjekat domObj)
        {
            OrganizacionaJedinica organizacionaJedinica = (OrganizacionaJedinica)domObj;

            //ucitavanje naziva
            NazivUBroker naziviBroker = NazivUBroker.Instance("m_OrgJedinica_u", "fk_orgJed");

            if (naziviBroker != null)
            {
                // Looks up by the unit's Id, so the base class must have set Id before calling
                // this hook.
                NazivU nazivi = naziviBroker.NadjiPoID(organizacionaJedinica.Id);

                if (nazivi != null)
                {
                    organizacionaJedinica.Naziv = nazivi.Naziv;
                }
                else
                {
                    // A missing translation yields an empty Naziv rather than leaving the property
                    // null.
                    organizacionaJedinica.Naziv = new Naziv("", "");
                }
            }
            else
            {
                organizacionaJedinica.Naziv = new Naziv("", "");
            }

            if (!dr.IsNull("fk_mesto"))
            {
                // Both ids pass through Convert.ToInt64, so only numbers reach the query text; if
                // no row matches, Mesto keeps its previous value.
                String upit = "SELECT naziv FROM m_naziv_u WHERE jezik_id = " + Convert.ToInt64(AktivanJezik.ID) + " AND fk_id = " + Convert.ToInt64(dr["fk_mesto"]);
                DataSet ds = IzvrsiOpstiUpit(upit);
                DataTable dt = ds.Tables[0];

                if (dt.Rows.Count > 0)
                {
                    organizacionaJedinica.Mesto = dt.Rows[0]["naziv"].ToString();
                }
            }
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new OrganizacionaJedinica();
        }

        public object NadjiPoID(params object[] parametri)
        {
            try
            {
                // Only the first parameter is used; an empty array throws
                // IndexOutOfRangeException.
                return (OrganizacionaJedinica)NadjiPoIDOpstaSveAktivne(Convert.ToInt64(parametri[0]));
            }
            catch { throw; }
        }
    }
}
