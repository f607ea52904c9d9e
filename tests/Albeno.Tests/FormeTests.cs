using System;
using System.Windows.Forms;
using Albeno.Factory;
using Albeno.Kontroleri;
using Albeno.PoslovneKlase;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// The form catalogue and opening a form from its library by name.
    /// </summary>
    [Collection("Baza")]
    public class FormeTests
    {
        [Fact]
        public void KatalogFormiIOtvaranjeFormeIzBiblioteke()
        {
            Baza.Prijavi("admin", "admin");

            FormaGalromex log = Administracija.NadjiFormuPoNazivu("ZenlaRix_LogFilePreview");
            Assert.Equal("epKontroleNew", log.NamespaceForme);
            Assert.Equal("PregledLoga", log.HelpTopicForme);
            Assert.Equal("Galromex", Administracija.NadjiFormuPoID(1).NazivBaze);
            Assert.Null(Administracija.NadjiFormuPoNazivu("NepostojecaForma"));

            // The catalogue's form from its library, as the main window creates it. FormFactory looks in the
            // program's start folder; under the test runner that is the runner's folder, so the library is
            // named from there.
            string biblioteka = KonfiguracijaTests.OdStartFoldera(AppDomain.CurrentDomain.BaseDirectory) + log.NamespaceForme;
            using (Form forma = (Form)FormFactory.KreirajFormu(biblioteka, log.NamespaceForme + "." + log.Naziv))
                Assert.IsType<epKontroleNew.ZenlaRix_LogFilePreview>(forma);
        }
    }
}
