using System;
using System.Windows.Forms;
using Albeno.Factory;
using Albeno.Forme.Interfejsi;
using Albeno.Kontroleri;
using Albeno.PoslovneKlase;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// The smallest form a library can hold for FormFactory (this build has no form of its own yet).
    /// </summary>
    public class ProbnaForma : Form, IBaznaForma
    {
        public ProbnaForma() { }
        public ProbnaForma(string naslov) { Text = naslov; }
        public bool JeStartovanaIzDrugeForme { get; set; }
        public int TrenutniJezik { get; set; }
        public int DefaultJezik { get; set; }
        public bool JeFormaPozvanaIzDrugeForme { get; set; }
        public int RptModel { get; set; }
        public bool UserImaRWOgranicenje { get; set; }
        public void PrikaziModalnuFormu() { ShowDialog(); }
        public HelpProvider EpHelpProvider { get { return null; } }
        public bool IspunjenPreduslovZaStartovanje { get { return true; } }
        public bool SetDopunskePodatke(params object[] parametriZaFormu) { return true; }
        public object RETURN_VALUE { get; set; }
        public bool KoristimLayoutDGV_Helper { get; set; }
    }

    /// <summary>
    /// The form catalogue and opening a form from its library by name (E4).
    /// </summary>
    [Collection("Baza")]
    public class FormeTests
    {
        [Fact]
        public void KatalogFormiIOtvaranjeFormeIzBiblioteke()
        {
            Baza.Prijavi("admin", "admin");

            FormaGalromex filter = Administracija.NadjiFormuPoNazivu("ZenlaRix_DGV_Filter");
            Assert.Equal("epKontroleNew", filter.NamespaceForme);
            Assert.Equal("FilterTabele", filter.HelpTopicForme);
            FormaGalromex log = Administracija.NadjiFormuPoID(1);
            Assert.Equal("ZenlaRix_LogFilePreview", log.Naziv);
            Assert.Equal("Galromex", log.NazivBaze);
            Assert.Null(Administracija.NadjiFormuPoNazivu("NepostojecaForma"));

            // FormFactory looks in the program's start folder; under the test runner that is the
            // runner's folder, so this library is named from there.
            string biblioteka = KonfiguracijaTests.OdStartFoldera(AppDomain.CurrentDomain.BaseDirectory) + "Albeno.Tests";
            using (Form forma = (Form)FormFactory.KreirajFormu(biblioteka, "Albeno.Tests.ProbnaForma"))
                Assert.IsType<ProbnaForma>(forma);
            using (Form forma = (Form)FormFactory.KreirajFormu(biblioteka, "albeno.tests.probnaforma", "Izlazna faktura"))
                Assert.Equal("Izlazna faktura", forma.Text);
        }
    }
}
