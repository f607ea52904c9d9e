/*
 * Maps rows of the pcv_GrupaValutacije table to GrupaValutacija objects through one shared
 * instance that is created when first needed. The row mapper copies P_TAB and DaniValutacije only
 * when they are not null, converting them to int and short. NadjiPoID casts the result of
 * NadjiPoIDOpstaSveAktivne to GrupaValutacija.
 */
using System;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems.ErrorHandling;
using System.Data;
using Albeno.Domen;
using Albeno.PoslovneKlase;

namespace Albeno.Brokeri
{
    public class GrupaValutacijaBroker : BrokerApstraktna
    {
        private const string DANI_VALUTACIJE = "DaniValutacije";

        private static GrupaValutacijaBroker instance = null;

        private GrupaValutacijaBroker()
        {
        }

        public static GrupaValutacijaBroker Instance()
        {
            if(instance == null)
                instance = new GrupaValutacijaBroker();

            return instance;
        }

        protected override string NazivTabele
        {
            get { return "pcv_GrupaValutacije"; }
        }

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            try
            {
                GrupaValutacija grVal = (GrupaValutacija)domObj;

                if (!dr.IsNull(P_TAB))
                    grVal.PTab = Convert.ToInt32(dr[P_TAB]);

                // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767, for
                // example 40000 days, and the catch block rethrows it unchanged.
                if (!dr.IsNull(DANI_VALUTACIJE))
                    grVal.DaniValutacije = Convert.ToInt16(dr[DANI_VALUTACIJE]);
            }
            catch (Exception)
            {
                throw;                
            }
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new GrupaValutacija();
        }

        public GrupaValutacija NadjiPoID(long objekatID)
        {
            try
            {
                // An exception from the lookup or from the cast reaches the caller unchanged.
                return (GrupaValutacija)NadjiPoIDOpstaSveAktivne(objekatID);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
