using System;
using System.IO;
using System.Windows.Forms;
using Albeno.Systems;
using Albeno.Systems.Configurations;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// Connection strings, the other config values and the folders under the
    /// program's start folder.
    /// </summary>
    public class KonfiguracijaTests
    {
        /// <summary>
        /// A folder of the test as the code names it from the program's start folder (under the
        /// test runner that is the runner's folder).
        /// </summary>
        internal static string OdStartFoldera(string folder)
        {
            return Uri.UnescapeDataString(new Uri(Application.StartupPath + "/")
                .MakeRelativeUri(new Uri(folder.TrimEnd('/') + "/")).ToString());
        }

        [Fact]
        public void KonekcioniStringSeFormiraIzKonfiguracije()
        {
            Assert.Equal("Data Source=127.0.0.1,11433;Initial Catalog=Galromex;User ID=albeno;Password=albeno",
                AppSettingsHelper.KonekcioniStringSaUserIDIPassword);
            Assert.Equal("Data Source=127.0.0.1,11433;Initial Catalog=Galromex_Sys;User ID=albeno;Password=albeno",
                AppSettingsHelper.FormirajKonekcioniStringZaBazu("Galromex_Sys"));
            Assert.Equal("Galromex", AppSettingsHelper.NazivBaze);
            Assert.Equal("127.0.0.1,11433", AppSettingsHelper.NazivServera);
        }

        [Fact]
        public void VrednostiIzKonfiguracijeIFolderiPodStartFolderom()
        {
            Assert.Equal(1, AppSettingsHelper.SifraPreduzeca);
            Assert.Equal(100, AppSettingsHelper.IDOrganizacioneJedinice);
            Assert.Equal(2026, AppSettingsHelper.PoslovnaGodina);
            Assert.Equal(1, AppSettingsHelper.SifraRadnika);
            Assert.Equal("IdeaInit", AppSettingsHelper.DefaultInicijalizacija);
            Assert.Equal(30000, AppSettingsHelper.CommandTimeout);
            Assert.True(AppSettingsHelper.JeProveraVerzijeOmogucena);

            string testFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            string sabloni = Path.Combine(testFolder, "Sabloni"), arhiva = Path.Combine(testFolder, "Arhiva");
            foreach (string f in new[] { sabloni, arhiva })
                if (Directory.Exists(f)) Directory.Delete(f, true);
            // A name is taken under the start folder; one ending in a backslash as it is given.
            Assert.True(FileHelper.DirektorijumPostoji(OdStartFoldera(testFolder) + "Sabloni\\Racuni"));
            Assert.True(Directory.Exists(Path.Combine(sabloni, "Racuni")));
            Assert.True(FileHelper.DirektorijumPostoji(arhiva + "\\"));
            Assert.True(Directory.Exists(arhiva));
        }
    }
}
