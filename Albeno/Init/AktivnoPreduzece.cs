using Albeno.PoslovneKlase;
using Albeno.Systems.Configurations;
using Albeno.Systems.Exceptions;

namespace Albeno.Init
{
    /// <summary>
    /// The active user's active company and the organizational unit the program works in.
    /// </summary>
    public sealed class AktivnoPreduzece
    {
        private static OrganizacionaJedinica organizacionaJedinica;

        private AktivnoPreduzece()
        {
        }

        private static Preduzece Preduzece
        {
            get
            {
                Preduzece p = AktivanKorisnik.GetAktivnoPreduzece();
                if (p == null)
                    throw new GalromexException("Aktivno preduzeće nije postavljeno");
                return p;
            }
        }
        /// <summary>
        /// Code of the company (the procedures take it as the company parameter). Before a user
        /// is signed in (the logon check), the company set in the configuration (SifraPreduzeca).
        /// </summary>
        public static long Sifra
        {
            get
            {
                if (AktivanKorisnik.GetAktivnoPreduzece() == null && AppSettingsHelper.SifraPreduzeca != -1)
                    return AppSettingsHelper.SifraPreduzeca;
                return Preduzece.Sifra;
            }
        }
        public static long ID
        {
            get { return Preduzece.Id; }
        }
        /// <summary>
        /// The active company itself (with its ASP data).
        /// </summary>
        public static Preduzece Partner
        {
            get { return Preduzece; }
        }
        /// <summary>
        /// The unit set for the program, else the user's default unit; null when neither is there.
        /// </summary>
        public static OrganizacionaJedinica OrganizacionaJedinica
        {
            get
            {
                if (organizacionaJedinica != null)
                    return organizacionaJedinica;
                KorisnikAplikacije ka = AktivanKorisnik.GetAktivniKorisnik;
                return ka == null ? null : ka.PodrazumevajucaOrgJedinica;
            }
        }
        public static void SetOrganizacionaJedinica(OrganizacionaJedinica orgJedinica)
        {
            organizacionaJedinica = orgJedinica;
        }
        public static long IDOrgJed
        {
            get
            {
                OrganizacionaJedinica oj = OrganizacionaJedinica;
                if (oj == null)
                    throw new OrganizacionaJedinicaNijePostavljenaException();
                return oj.Id;
            }
        }
        /// <summary>
        /// -1 when no unit is set.
        /// </summary>
        public static long SifraOrgJedinice
        {
            get
            {
                OrganizacionaJedinica oj = OrganizacionaJedinica;
                return oj == null ? -1 : oj.Sifra;
            }
        }
    }
}
