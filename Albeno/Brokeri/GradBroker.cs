/*
 * Maps rows of the m_Mesto table to Grad objects through the shared broker base, using one lazily
 * created instance. Each row's postal number and stari_pk_id are copied directly. The name is
 * fetched separately through NazivUBroker, using the row's pk_id.
 */
using System;
using System.Data;
using Albeno.DomenskiModel;
using Albeno.PoslovneKlase;
using Albeno.Systems;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.PoslovneKlase.Dokumenti;
using Albeno.Systems.ErrorHandling;

namespace Albeno.Brokeri
{
    /// <summary>
    /// Summary description for GradBroker.
    /// </summary>
    public class GradBroker : BrokerApstraktna
    {
        private GradBroker()
        { }

        private static GradBroker _instance = null;

        public static GradBroker Instance()
        {
            if (_instance == null)
                _instance = new GradBroker();
            return _instance;
        }

        protected override string NazivTabele
        {
            get { return "m_Mesto"; }
        }

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            try
            {
                Grad grad = (Grad)domObj;
                // Null columns are skipped, so those properties keep the values a new Grad holds.
                if (!dr.IsNull("ptt_Broj"))
                    grad.Ptt_broj = Convert.ToInt32(dr["ptt_Broj"]);
                if (!dr.IsNull("stari_pk_id"))
                    grad.StariId = (Int64)Convert.ToInt32(dr["stari_pk_id"]);
                if (!dr.IsNull("pk_id"))
                {
                    // This runs one extra lookup per row. When it finds nothing, Grad.Naziv is
                    // left unset.
                    NazivU nazivU = 
                        NazivUBroker.Instance().NadjiPoID(Convert.ToInt32 (dr["pk_id"]));
                    if (nazivU != null)
                        grad.Naziv = new Naziv(nazivU.Naziv.Originalni, nazivU.Naziv.Skraceni);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new Grad();
        }

        public Grad NadjiPoID(long gradID)
        {
            try
            {
                // Delegates to the base class's NadjiPoIDOpstaSveAktivne and casts the result to
                // Grad.
                Grad g = (Grad)NadjiPoIDOpstaSveAktivne(gradID);
                return g;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
