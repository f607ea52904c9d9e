using Albeno.Init;
using Albeno.Kontroleri;
using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// Logon check and session start against the database.
    /// </summary>
    [Collection("Baza")]
    public class PrijavaTests
    {
        [Fact]
        public void ProveraKorisnikaNalaziKorisnikaIOdbijaPogresnuSifru()
        {
            // Runs without Baza.Prijavi. The check needs no session.
            KorisnikAplikacije ka = KontrolerHelper.JeKorisnikAplikacijeValidan("admin", "admin");
            Assert.NotNull(ka);
            Assert.Equal("admin", ka.KorisnickoIme);
            Assert.Equal("Petar", ka.Radnik.Ime);

            // A wrong password gives null and leaves the refused-logon message as the last error.
            Assert.Null(KontrolerHelper.JeKorisnikAplikacijeValidan("admin", "pogresna"));
            Assert.Equal("Kombinacija korisničkog imena i korisničke šifre \nnisu validni", LastError.GetOpisPoslednjeGreske());
        }

        [Fact]
        public void PokretanjeSesijeUcitavaKorisnikaPreduzeceGodinuOrgJedinicuIForme()
        {
            Baza.Prijavi("prodavac", "prodavac");

            Assert.Equal("prodavac", AktivanKorisnik.GetAktivniKorisnik.KorisnickoIme);
            Assert.Equal(1, AktivnoPreduzece.Sifra);
            Assert.Equal(2026, AktivnaGodina.BrojGodine);
            Assert.Equal(100, AktivnoPreduzece.SifraOrgJedinice);
            Assert.Equal("Centrala", AktivnoPreduzece.OrganizacionaJedinica.Naziv.Originalni);
            // A form forbidden to the user stays in the catalogue and is still found by name.
            Assert.Equal("ZenlaRix_LogFilePreview", ((FormaGalromex)AktivanKorisnik.GetAktivniKorisnik.ZabranjeneForme[0]).Naziv);
            Assert.NotNull(Administracija.NadjiFormuPoNazivu("ZenlaRix_LogFilePreview"));
            // IdeaInit (DefaultInit) opens the default document kind of static item 923.
            Assert.Equal("VP", AktivnaVrstaDokumenta.AktivnaVrsta.DopunskaSifra.SifraAlfa);
        }
    }
}
