using System.IO;
using System.Windows.Forms;
using BibliotekaKlasa;
using Tests.Zajednicko;
using Xunit;

namespace Ui.Tests
{
    public class LogTests
    {
        [Fact]
        public void Log_helper_opens_the_activity_log_from_its_procedure()
        {
            PokretanjeBaze.Pokreni();
            // FormFactory loads epKontroleNew.dll from the program's start folder, which under the test runner is the
            // runner's own folder.
            File.Copy(typeof(epKontroleNew.ZenlaRix_LogFilePreview).Assembly.Location, Path.Combine(Application.StartupPath, "epKontroleNew.dll"), true);
            int redova = -1;
            Dijalozi.Odgovori<epKontroleNew.ZenlaRix_LogFilePreview>(f => { redova = f.DGV_LOG.Rows.Count; f.Close(); });

            new ZenlaRix_LogHelperComponent().ZenlaRix_PrikaziLog();

            Assert.Equal(2, redova);
        }
    }
}
