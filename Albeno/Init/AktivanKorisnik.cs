using System.Collections;
using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;

namespace Albeno.Init
{
    /// <summary>
    /// The signed-in application user and the company, language and subsystem chosen for the
    /// session. The company and language start as the user's defaults.
    /// </summary>
    public sealed class AktivanKorisnik
    {
        private static KorisnikAplikacije korisnik;
        private static PoslovniPartner aktivniPartner;
        private static Jezik aktivanJezik;
        private static PodsistemKorisnika aktivanPodsistem;

        private AktivanKorisnik()
        {
        }

        /// <summary>
        /// korisnikAplikacije must not be null. Its name and password are overwritten, and the
        /// chosen company, language and subsystem are cleared so the new user's defaults apply.
        /// </summary>
        public static void SetPodatke(KorisnikAplikacije korisnikAplikacije, string korisnickoIme, string korisnickaSifra)
        {
            korisnik = korisnikAplikacije;
            korisnik.KorisnickoIme = korisnickoIme;
            korisnik.KorisnickaSifra = korisnickaSifra;
            aktivniPartner = null;
            aktivanJezik = null;
            aktivanPodsistem = null;
        }
        public static KorisnikAplikacije GetAktivniKorisnik
        {
            get { return korisnik; }
        }
        public static long ID
        {
            // -1 stands for no signed-in user.
            get { return korisnik == null ? -1 : korisnik.Id; }
        }
        /// <summary>
        /// Radnik koji je aktivni korisnik aplikacije.
        /// </summary>
        public static Radnik AktivanKorisnikRadnik
        {
            get { return korisnik == null ? null : korisnik.Radnik; }
        }
        public static string Ime
        {
            get { return korisnik == null ? string.Empty : korisnik.Ime; }
        }
        /// <summary>
        /// The chosen language, else the user's default one.
        /// </summary>
        public static Jezik AktivanJezik
        {
            get
            {
                // A chosen language is returned even with no user signed in. With no user and none
                // chosen, this is null.
                if (aktivanJezik != null || korisnik == null)
                    return aktivanJezik;
                // The first language marked default wins. The result is null when none is marked.
                foreach (Jezik j in korisnik.Jezici)
                    if (j.JePodrazumevajuci)
                        return j;
                return null;
            }
        }
        /// <summary>
        /// The business partner of the active company: the chosen one, else the default company's.
        /// </summary>
        public static PoslovniPartner PoslovniPartner
        {
            get
            {
                if (aktivniPartner != null || korisnik == null)
                    return aktivniPartner;
                // Partners without a company are skipped. The first whose company is the default
                // wins.
                foreach (PoslovniPartner pp in korisnik.PoslovniPartneri)
                    if (pp.Preduzece != null && pp.Preduzece.JePodrazumevajuce)
                        return pp;
                return null;
            }
        }
        public static PodsistemKorisnika AktivanPodsistem
        {
            get { return aktivanPodsistem; }
        }
        /// <summary>
        /// Number of companies the user may work in.
        /// </summary>
        public static int GetSpisakPreduzeca()
        {
            // Counts every partner, including any whose Preduzece is null.
            return korisnik == null ? 0 : korisnik.PoslovniPartneri.Count;
        }
        public static Preduzece GetAktivnoPreduzece()
        {
            PoslovniPartner pp = PoslovniPartner;
            return pp == null ? null : pp.Preduzece;
        }
        public static void SetAktivnoPreduzece(long preduzeceID)
        {
            // Only companies of the user's own partners can be chosen. With no user or no match
            // the exception is thrown and the current choice stays.
            if (korisnik != null)
                foreach (PoslovniPartner pp in korisnik.PoslovniPartneri)
                    if (pp.Preduzece != null && pp.Preduzece.Id == preduzeceID)
                    {
                        aktivniPartner = pp;
                        // A chosen year belongs to the previous company, so it is cleared.
                        // GetAktivnaPoslovnaGodina then falls back to the new company's default
                        // year.
                        AktivnaGodina.Ponisti();
                        return;
                    }
            throw new Albeno.Systems.Exceptions.GalromexException(LastError.GetOpisGreske(BrojeviGresaka.SEC_AKTIVNO_PREDUZECE));
        }
        /// <summary>
        /// Returns the code it also stores as last error. On no user or an unknown id, the previous
        /// subsystem stays.
        /// </summary>
        public static int SetAktivanPodsistem(long podsistemID)
        {
            if (korisnik != null)
                foreach (PodsistemKorisnika pk in korisnik.Podsistemi)
                    if (pk.Id == podsistemID)
                    {
                        aktivanPodsistem = pk;
                        return LastError.SetLastError(BrojeviGresaka.S_OK);
                    }
            return LastError.SetLastError(BrojeviGresaka.SEC_PODSISTEM_KORISNIK);
        }
        /// <summary>
        /// Null is accepted and returns AktivanJezik to the user's default.
        /// </summary>
        public static void SetAktivanJezik(Jezik jezik)
        {
            aktivanJezik = jezik;
        }
        /// <summary>
        /// The year chosen with AktivnaGodina, else the active company's default year.
        /// </summary>
        public static PoslovnaGodina GetAktivnaPoslovnaGodina()
        {
            if (AktivnaGodina.Izabrana != null)
                return AktivnaGodina.Izabrana;
            PoslovniPartner pp = PoslovniPartner;
            return pp == null ? null : pp.PodrazumevajucaGodina;
        }
        /// <summary>
        /// Ends the session's user.
        /// </summary>
        public static void Dispose()
        {
            korisnik = null;
            aktivniPartner = null;
            aktivanJezik = null;
            aktivanPodsistem = null;
            // Without this, a chosen year would outlive the user and the company it belongs to.
            AktivnaGodina.Ponisti();
        }
    }
}
