/*
 * Fills in the application user from an already loaded DataSet by calling
 * KorisnikAplikacijeBroker.SetInicijalniPodaci through the inherited OpsteIzvrsenjeNadjiSO runner.
 * It passes the user name, password and dataset in that order. The result is returned as
 * KorisnikAplikacije, or as null if it is another type.
 */
using Albeno.Brokeri;
using Albeno.PoslovneKlase;

using System.Data;


namespace Albeno.SistemskeOperacije
{
    public sealed class KorisnikAplikacijeSO : BrokerSO
    {
        #region Singelton
        private KorisnikAplikacijeSO()
        {
        }
        #endregion

        public static KorisnikAplikacije SetInicijalnePodatke(DataSet ucitaniDataset, string korisnickoIme, string korisnickaSifra)
        {
            try
            {
                KorisnikAplikacijeSO kaso = new KorisnikAplikacijeSO();
                KorisnikAplikacijeBroker brokerKorisnikaAplikacije = KorisnikAplikacijeBroker.Instance();
                return kaso.OpsteIzvrsenjeNadjiSO(brokerKorisnikaAplikacije, new NadjiMetoda(brokerKorisnikaAplikacije.SetInicijalniPodaci), korisnickoIme, korisnickaSifra, ucitaniDataset) as KorisnikAplikacije;

            }
            catch
            {
                throw;
            }
        }
    }
}
