/*
 * Chooses the start-up controller from the DefaultInicijalizacija setting. Only the exact,
 * case-sensitive value "IdeaInit" selects IdeaInit's shared instance; any other value, or a
 * missing one, falls back to InitAplikacijeGalromex.Instance().
 */
using Albeno.Systems.Configurations;
using Albeno.Systems.Kontroleri.Interfejsi;
using Albeno.Kontroleri.Init;

namespace Albeno.Factory
{
    /// <summary>
    /// Kreira kontroler za inicijalizaciju aplikacije prema podesavanju u konfiguraciji.
    /// </summary>
    public class InitFactory
    {
        public InitFactory()
        {
        }

        public static IInitAplikacijeGalromex KreirajKontroler()
        {
            string inicijalizacija = AppSettingsHelper.DefaultInicijalizacija;
            if (inicijalizacija != null && inicijalizacija == "IdeaInit")
                return IdeaInit.Instance();
            return InitAplikacijeGalromex.Instance();
        }
    }
}
