using Albeno.SistemskeOperacije.Finansije;
using System.Data;
using Albeno.PoslovneKlase.Finansije;
using Albeno.PoslovneKlase;

namespace Albeno.Finansije.Facade
{
    /// <summary>
    /// Facade nad finansijskim transakcijama.
    /// </summary>
    public sealed class FinansijskeTransakcijeFacade
    {
        /// <summary>
        /// Only static members, so no instances are created.
        /// </summary>
        private FinansijskeTransakcijeFacade()
        {
        }

        /// <summary>
        /// Vraca specifikaciju analitike domaceg kupca
        /// </summary>
        /// <param name="sifraPartnera">Sifra partnera za koga se trazi specifikacija</param>
        /// <returns>Specifikaciju domaceg kupca</returns>
        public static DataSet GetSpecifikacijuAnalitikeDomacegKupca(long sifraPartnera)
        {
            try
            {
                // Returns the specification data set of the domestic customer's account entries
                // for the given partner code.
                return UpitUStanjePartneraSO.GetSpecifikacijuAnalitikeDomacegKupca(sifraPartnera);                
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Vraca trenutno stanje na racunu kupca - trazi se za domaceg partnera
        /// </summary>
        public static Konto GetStanjeDomacegKupca(long sifraPartnera)
        {
            try
            {
                // The same account state the invoice-locking credit check uses.
                return UpitUStanjePartneraSO.GetStanjeDomacegKupca(sifraPartnera);
            }
            catch
            {
                throw;
            }
        }
    }
}
