using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Configurations;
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
        /// <summary>
        /// Id of the language. Before a user is signed in (the logon check), the language set in
        /// the configuration (ID_Trenutni_Jezik).
        /// </summary>
        public static long ID
        {
            get
            {
                if (AktivanKorisnik.AktivanJezik == null && AppSettingsHelper.JezikID != -1)
                    return AppSettingsHelper.JezikID;
                return Jezik.Id;
            }
        }
    }
}
