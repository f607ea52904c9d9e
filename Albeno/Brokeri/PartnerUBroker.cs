/*
 * Reads rows of the m_Partner_u table into NazivU objects and finds a business partner's name by
 * partner ID. The lookup method points the inherited PK_ID key at fk_Partner before calling
 * NadjiPoIDOpsta, then builds a new Naziv from the object it returns.
 */
using System;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems;
using System.Data;

namespace Albeno.Brokeri
{
    public class PartnerUBroker : BrokerApstraktna
    {
        #region SINGLETON

        private static PartnerUBroker instance = null;
        private PartnerUBroker() { }

        public static PartnerUBroker Instance()
        {
            // The single instance is created on the first call and returned on every later call.
            if (instance == null)
                instance = new PartnerUBroker();
            return instance;
        }

        #endregion


        protected override string NazivTabele
        {
            get
            {
                return "m_Partner_u";
            }
        }

        

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            try
            {
                NazivU p = (NazivU)domObj;
                // Naziv is set only when both the full and the short name are non-null.
                if (!dr.IsNull("naziv") && !dr.IsNull("naziv_skr")) p.Naziv = new Naziv(dr["naziv"].ToString(), dr["naziv_skr"].ToString());
                               
                // The opis column may be absent from the row, and reading a missing column from a
                // DataRow throws.
                if (dr.Table.Columns.Contains("opis"))
                {
                    if (!dr.IsNull("opis")) p.Opis = dr["opis"].ToString();
                }                
            }
            catch (Exception)
            {
                throw;
            }
        }


        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new NazivU();
        }
        
        public Naziv NadjiNazivPoslovnogPartnera(long partnerID)
        {
            try
            {
                // PK_ID is set on every call so the lookup goes by fk_Partner and not by a key
                // left from earlier use.
                PK_ID = "fk_Partner";
                NazivU puLP = (NazivU)NadjiPoIDOpsta(partnerID);
                if (puLP == null) return null;

                return new Naziv(puLP.Naziv.Originalni, puLP.Naziv.Skraceni);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
