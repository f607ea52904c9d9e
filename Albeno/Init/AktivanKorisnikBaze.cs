using Albeno.Systems.Configurations;

namespace Albeno.Init
{
    /// <summary>
    /// The database user the connection is opened with; until it is set, the one in the
    /// configuration (UserID/Password).
    /// </summary>
    public sealed class AktivanKorisnikBaze
    {
        private static string korisnickoIme;
        private static string korisnickaSifra;

        private AktivanKorisnikBaze()
        {
        }

        public static void SetInstance(string ime, string sifra)
        {
            korisnickoIme = ime;
            korisnickaSifra = sifra;
        }
        public static string KorisnickoIme
        {
            get { return korisnickoIme ?? AppSettingsHelper.KorisnickoIme; }
        }
        public static string KorisnickaSifra
        {
            get { return korisnickaSifra ?? AppSettingsHelper.SifraAktivnogKorisnikaBaze; }
        }
    }
}
