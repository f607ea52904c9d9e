using System;
using Albeno.DomenskiModel;
using Albeno.Brokeri;
using Albeno.Systems.Converter;
using Albeno.PoslovneKlase;

namespace Albeno.SistemskeOperacije.Pretraga
{
	public sealed class PoslovniPartnerNadjiSO : Albeno.Brokeri.BrokerSO
	{
		private PoslovniPartnerNadjiSO()
		{
		}
		/// <summary>
		/// Metoda NadjiPoPIB() nalazi poslovnog partnera na osnovu prosledjenog PIB-a .
		/// </summary>
		/// <param name="pibPartnera">string - PIB (Poreski Identifikacioni Broj)partnera</param>
		/// <returns>PoslovniPartner - poslovni partner</returns>
		public static Albeno.PoslovneKlase.PoslovniPartner NadjiPoPIB(string pibPartnera)
		{
			try
			{
				PoslovniPartnerNadjiSO poslovniPartnerNadjiSO = new PoslovniPartnerNadjiSO();

                PoslovniPartnerBroker broker = PoslovniPartnerBroker.Instance();
				return poslovniPartnerNadjiSO.OpsteIzvrsenjeNadjiSO(broker, broker.NadjiPartneraPoPIB, pibPartnera) as Albeno.PoslovneKlase.PoslovniPartner;
			}
			catch
			{

				throw;
			}
		}

        /// <summary>
        /// Metoda NadjiPoID nalazi poslovnog partnera na osnovu prosledjenog ID-a .
        /// </summary>
        /// <param name="partnerID">long - ID partnera</param>
        /// <returns>PoslovniPartner - poslovni partner</returns>
        public static PoslovniPartner NadjiPoID(Int64 partnerID)
        {
            try
            {
                PoslovniPartnerNadjiSO poslovniPartnerNadjiSO = new PoslovniPartnerNadjiSO();

                PoslovniPartnerBroker broker = PoslovniPartnerBroker.Instance();
                return poslovniPartnerNadjiSO.OpsteIzvrsenjeNadjiSO(broker, broker.NadjiPartneraPoID, partnerID) as PoslovniPartner;
            }
            catch
            {

                throw;
            }
        }

        /// <summary>
        /// Metoda NadjiPoslovnogPartneraPoInternojKartici() vraca poslovnog partnera prema broju interne kartice.
        /// </summary>
        /// <param name="brojInterneKartice"></param>
        /// <returns>PoslovniPartner - pronadjeni poslovni partner</returns>
        public static PoslovniPartner NadjiPoslovnogPartneraPoInternojKartici(string brojInterneKartice)
        {
            try
            {
                NadjiSO nadjiSO = new NadjiSO();

                return nadjiSO.NadjiPoslovnogPartneraPoKontaktOsobi(brojInterneKartice);
            }
            catch
            {
                throw;
            }
            
        }

        /// <summary>
        /// Metoda NadjiPoNazivu nalazi poslovnog partnera na osnovu prosledjenog naziva .
        /// </summary>
        /// <param name="nazivPartnera">string - naziv partnera</param>
        /// <returns>PoslovniPartner - poslovni partner</returns>
        public static Albeno.PoslovneKlase.PoslovniPartner NadjiPoNazivu(string nazivPartnera)
        {
            try
            {
                PoslovniPartnerBroker broker = PoslovniPartnerBroker.Instance();
                PoslovniPartnerNadjiSO nadjiSO = new PoslovniPartnerNadjiSO();

                return nadjiSO.OpsteIzvrsenjeNadjiSO(broker, broker.NadjiPartneraPoNazivu, nazivPartnera) as Albeno.PoslovneKlase.PoslovniPartner;
            }
            catch
            {

                throw;
            }
        }
	}
}
