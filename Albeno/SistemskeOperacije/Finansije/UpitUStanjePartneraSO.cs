/*
 * Reads a domestic customer's account state and its specification through PoslovniPartnerBroker.
 * Each call builds a throwaway PoslovniPartner carrying only the partner code and hands it, with a
 * broker method, to the inherited OpsteIzvrsenjeNadjiSO runner. The result is then cast with as.
 * GetStanjeDomacegKupcaSaBonitetom just delegates to GetStanjeDomacegKupca and returns the same
 * result.
 */
using System.Data;
using Albeno.PoslovneKlase.Finansije;
using Albeno.Brokeri;
using Albeno.Brokeri.Finansije;
using Albeno.PoslovneKlase;

namespace Albeno.SistemskeOperacije.Finansije
{
    /// <summary>
    /// Servisni operator za upit u stanje partnera
    /// </summary>
    public class UpitUStanjePartneraSO : BrokerSO
    {
        private UpitUStanjePartneraSO()
        {
        }
        public static Konto GetStanjeDomacegKupca(long sifraPartnera)
        {
            try
            {
                UpitUStanjePartneraSO so = new UpitUStanjePartneraSO();
                PoslovniPartnerBroker brPartner = PoslovniPartnerBroker.Instance();
                PoslovniPartner poslovniPartner = new PoslovniPartner();
                poslovniPartner.Sifra = sifraPartnera;
                // The as cast gives null when the runner returns something other than a Konto, so
                // callers must allow for null.
                return
                    so.OpsteIzvrsenjeNadjiSO(brPartner, new NadjiMetoda(brPartner.UcitajAnalitikuDomacegKupca), poslovniPartner) as Konto;
            }
            catch
            {
                throw;
            }
        }

        public static Konto GetStanjeDomacegKupcaSaBonitetom(long sifraPartnera)
        {
            try
            {
                return GetStanjeDomacegKupca(sifraPartnera);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Vraca specifikaciju sume naloga
        /// </summary>
        /// <param name="sifraPartnera">Domaci kupac</param>
        public static DataSet GetSpecifikacijuAnalitikeDomacegKupca(long sifraPartnera)
        {
            try
            {
                PoslovniPartner partner = new PoslovniPartner();
                partner.Sifra = sifraPartnera;
                UpitUStanjePartneraSO so = new UpitUStanjePartneraSO();
                PoslovniPartnerBroker b = PoslovniPartnerBroker.Instance();
                // Same pattern, using GetSpecifikacijuAnalitikeDomacegKupca; a result that is not
                // a DataSet comes back as null.
                return so.OpsteIzvrsenjeNadjiSO(b, new NadjiMetoda(b.GetSpecifikacijuAnalitikeDomacegKupca), partner) as DataSet;
            }
            catch
            {
                throw;
            }
        }
    }
}
