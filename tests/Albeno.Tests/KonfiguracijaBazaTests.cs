using Albeno.Kontroleri;
using Albeno.Konfiguracija;
using Albeno.PoslovneKlase.Collections;
using Albeno.Systems.Enums;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// Static configuration items, the database version and the business-year check.
    /// </summary>
    [Collection("Baza")]
    public class KonfiguracijaBazaTests
    {
        [Fact]
        public void StaticneStavkeKonfiguracijePoIDIPoNazivu()
        {
            Baza.Prijavi("admin", "admin");

            // Item 923 read by id, asked for its alpha code.
            Assert.Equal("VP", KontrolerHelper.GetVrednostStaticneStavke(923, TipPovratneVrednostiStaticneStavke.AlfaSifra));
            Assert.Equal(1L, KontrolerHelper.GetVrednostStaticneStavke("ProveraBonitetaKupca", TipPovratneVrednostiStaticneStavke.INTEGER));
            // An unknown name gives -1, not an exception, whatever return kind is asked for.
            Assert.Equal(-1, KontrolerHelper.GetVrednostStaticneStavke("NepostojecaStavka", TipPovratneVrednostiStaticneStavke.String));
            Assert.Equal("VP", KontrolerNadji.NadjiStaticnuStavkuKonfiguracije(923).Parametar);

            Assert.Equal("SR", GalromexKonfiguracija.PodrazumevajuciDokumentShowRoom);
            // Compared as plain text. The verbatim string keeps the backslashes as they are
            // configured.
            Assert.Equal(@"^27(\d{5})(\d{5})\d$", GalromexKonfiguracija.IzrazZaEan);
            Assert.Equal(1, GalromexKonfiguracija.PretragaMaticnihPodataka);
            Assert.False(GalromexKonfiguracija.JeDozvoljenaProdajaUsledPrekoracenjaBonitetKupca);
            VCLKonfiguracijaDokumentaCollection vcl = GalromexKonfiguracija.GetVCLKonfiguracijuDokumenta("VP");
            // The first document configuration entry of kind VP.
            Assert.Equal(1230, vcl[0].KonfiguracijaVCL.Id);
            Assert.Equal("VPS", vcl[0].Vrednost);
        }

        [Fact]
        public void VerzijaBazeIProveraPoslovneGodine()
        {
            Baza.Prijavi("admin", "admin");

            Assert.Equal("1.0.1", KontrolerHelper.VerzijaBaze);
            // A date inside the active business year passes. The last day of the year before is
            // refused.
            Assert.True(KontrolerHelper.JeAktivnaPoslovnaGodina("2026-03-15"));
            Assert.False(KontrolerHelper.JeAktivnaPoslovnaGodina("2025-12-31"));
        }
    }
}
