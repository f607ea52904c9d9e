/*
 * Holds database function names as constants; the private constructor keeps this sealed class from
 * being instantiated.
 */
namespace Albeno.Brokeri
{
    public sealed class NaziviFunkcija
    {
        private NaziviFunkcija()
        { }

        public const string Logon = "fn_logon";
        public const string GetKorisnikPodsistemi = "fn_GetKorisnikPodsistemi";
        public const string GetKorisnikJezici = "fn_GetKorisnikJezici";
        public const string GetPreduzeceGodine = "fn_GetPreduzeceGodine";
    }
}
