using Albeno.Init;
using Albeno.Systems.Configurations;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// Connection strings and the database user as AppSettingsHelper builds them from appSettings.
    /// </summary>
    public class KonfiguracijaTests
    {
        [Fact]
        public void KonekcioniStringSeFormiraIzKonfiguracije()
        {
            Assert.Equal("Data Source=127.0.0.1,14330;Initial Catalog=Galromex;User ID=galromex_app;Password=tajna",
                AppSettingsHelper.KonekcioniStringSaUserIDIPassword);
            Assert.Equal("Data Source=127.0.0.1,14330;Initial Catalog=Galromex_Sys;User ID=galromex_app;Password=tajna",
                AppSettingsHelper.FormirajKonekcioniStringZaBazu("Galromex_Sys"));
            Assert.Equal("Galromex", AppSettingsHelper.NazivBaze);
            Assert.Equal("127.0.0.1,14330", AppSettingsHelper.NazivServera);
        }

        [Fact]
        public void KorisnikBazeDolaziIzKonfiguracijeDokNijePostavljen()
        {
            Assert.Equal("galromex_app", AktivanKorisnikBaze.KorisnickoIme);
            Assert.Equal("tajna", AktivanKorisnikBaze.KorisnickaSifra);
        }
    }
}
