using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Exceptions;

namespace Albeno.Init
{
    /// <summary>
    /// The business year of the session: the one chosen, else the active company's default year.
    /// </summary>
    public sealed class AktivnaGodina
    {
        /// <summary>
        /// Cleared by AktivanKorisnik when the company changes or the session ends, since it must
        /// be one of the active company's years.
        /// </summary>
        private static PoslovnaGodina izabrana;

        private AktivnaGodina()
        {
        }

        internal static PoslovnaGodina Izabrana
        {
            get { return izabrana; }
        }
        internal static void Ponisti()
        {
            izabrana = null;
        }
        private static PoslovnaGodina Godina
        {
            get
            {
                // Throws when there is neither a chosen nor a default year, so ID and BrojGodine
                // never return a placeholder.
                PoslovnaGodina pg = AktivanKorisnik.GetAktivnaPoslovnaGodina();
                if (pg == null)
                    throw new GalromexException(LastError.GetOpisGreske(BrojeviGresaka.NijeSetovanaPoslovnaGodina));
                return pg;
            }
        }
        public static long ID
        {
            get { return Godina.Id; }
        }
        public static int BrojGodine
        {
            get { return Godina.Godina; }
        }
        /// <summary>
        /// Chooses one of the active company's years; 0 on success.
        /// </summary>
        public static int SetAktivnaGodina(long poslovnaGodinaID)
        {
            // Only years of the active company are accepted. Otherwise the previous choice stays.
            PoslovniPartner pp = AktivanKorisnik.PoslovniPartner;
            if (pp != null)
                foreach (PoslovnaGodina pg in pp.PoslovneGodine)
                    if (pg.Id == poslovnaGodinaID)
                    {
                        izabrana = pg;
                        return LastError.SetLastError(BrojeviGresaka.S_OK);
                    }
            return LastError.SetLastError(BrojeviGresaka.SEC_POSLOVNA_GODINA_KORISNIK);
        }
    }
}
