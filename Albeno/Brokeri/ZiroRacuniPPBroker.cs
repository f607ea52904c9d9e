/*
 * Maps rows of m_PartnerZiroRacun into ZiroRacun objects through a single lazily created broker
 * instance. Each of the four text columns is copied only when non-null. GetZiroRacune returns the
 * rows that match a condition the caller supplies.
 */
using System;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel.Interfejsi;
using System.Data;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.PoslovnaLogika.PomocnePoslovneKlase;
using System.Data.SqlClient;

namespace Albeno.Brokeri
{
    public class ZiroRacuniPPBroker:BrokerApstraktna
    {
        private ZiroRacuniPPBroker() { }
        private static ZiroRacuniPPBroker _instance = null;

        /// <summary>
        /// Creates the instance on the first call; later calls return that same object.
        /// </summary>
        public static ZiroRacuniPPBroker Instance()
        {
            if (_instance == null)
            {
                _instance = new ZiroRacuniPPBroker();
            }
            return _instance;
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new ZiroRacun();
        }

        protected override string NazivTabele
        {
            get { return "m_PartnerZiroRacun"; }
        }

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            try
            {
                ZiroRacun zr = (ZiroRacun)domObj;
                if (!dr.IsNull("ziro_racun"))
                    zr.BrojZr = dr["ziro_racun"].ToString();
                if (!dr.IsNull("alfaRacun"))
                    zr.AlfaRacun = dr["alfaRacun"].ToString();
                if (!dr.IsNull("swiftCode"))
                    zr.SwiftKod = dr["swiftCode"].ToString();
                if (!dr.IsNull("partija"))
                    zr.Partija = dr["partija"].ToString();

            }
            catch (Exception)
            {
                
                throw;
            }
        }

        /// <summary>
        /// Rows come from FindAllByCondition with upit as the condition and the transaction held in
        /// the static BrokerOpsta.transakcija, so the query joins whatever transaction is current.
        /// Exceptions reach the caller unchanged.
        /// </summary>
        internal System.Collections.ArrayList GetZiroRacune(Albeno.PoslovneKlase.PoslovniPartner pp, string upit)
        {
            try
            {
                return this.FindAllByCondition(BrokerOpsta.transakcija, upit);
            }
            catch (Exception)
            {
                
                throw;
            }
        }
    }
}
