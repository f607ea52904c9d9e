using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Exceptions;

namespace Albeno.Init
{
    /// <summary>
    /// The language of the session (the active user's).
    /// </summary>
    public sealed class AktivanJezik
    {
        private AktivanJezik()
        {
        }

        public static Jezik Jezik
        {
            get
            {
                Jezik j = AktivanKorisnik.AktivanJezik;
                if (j == null)
                    throw new GalromexException(LastError.GetOpisGreske(BrojeviGresaka.NijeUcitanJezik));
                return j;
            }
        }
        public static long ID
        {
            get { return Jezik.Id; }
        }
    }
}
