using System.IO;
using Albeno.Systems.Enums;
using Albeno.Systems.ErrorHandling;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// The last error code: callers test success with == 0 and show its description.
    /// </summary>
    public class LastErrorTests
    {
        [Fact]
        public void UspehJeNulaAGreskaNosiSvojKodIOpis()
        {
            // Both success codes are 0, so callers compare with 0 only.
            Assert.Equal(0, LastError.SetLastError(BrojeviGresaka.UPDATE_SUCCESSFUL));
            Assert.Equal(0, LastError.SetLastError(BrojeviGresaka.NEMA_GRESKE));
            Assert.Equal(0, LastError.GetLastError());

            // The extra text is added to the code's description after a newline.
            int kod = LastError.SetLastError(BrojeviGresaka.SEC_POSLOVNA_GODINA_KORISNIK, "godina 2020");
            Assert.Equal(400, kod);
            Assert.Equal(400, LastError.GetLastError());
            Assert.Equal("Korisnik nema prava pristupa poslovnoj godini\ngodina 2020", LastError.GetOpisPoslednjeGreske());
            // A refused logon shows the code's message.
            LastError.SetLastError(BrojeviGresaka.POGRESAN_REZULTAT_VALIDACIJE_KORISNIKA);
            Assert.Equal("Kombinacija korisničkog imena i korisničke šifre \nnisu validni", LastError.GetOpisPoslednjeGreske());
            // A name the callers use for an existing code gives that code's description.
            Assert.Equal(LastError.GetOpisGreske(BrojeviGresaka.KORISNIK_NIJE_DEFINISAN),
                LastError.GetOpisGreske(BrojeviGresaka.NijePostavljenAktivanKorisnikAplikacije));
        }

        [Fact]
        public void LogSePiseUFajlPoredPrograma()
        {
            // Both calls end up in the file at PutanjaLogFajla.
            LastError.LogErrorUEventLog("test greska 4711");
            LastError.UbaciNoviLog(BrojeviGresaka.ER_APP_INIT, TipLogEventa.Upozorenje, "test upozorenje 4712");

            // The file keeps earlier runs' entries, so only containment is checked.
            string log = File.ReadAllText(LastError.PutanjaLogFajla);
            Assert.Contains("test greska 4711", log);
            // UbaciNoviLog writes the code's description, a space, then the given text.
            Assert.Contains("Inicijalizacija aplikacije nije uspesno izvrsena test upozorenje 4712", log);
        }
    }
}
