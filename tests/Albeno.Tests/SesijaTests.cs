using Albeno.Factory;
using Albeno.Init;
using Albeno.Kontroleri.Init;
using Albeno.PoslovneKlase;
using Albeno.Systems.Exceptions;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// The session holders as the logon fills them: company, language and year come from the
    /// user's defaults until the user chooses others.
    /// </summary>
    [Collection("Sesija")]
    public class SesijaTests
    {
        private static KorisnikAplikacije KreirajKorisnika()
        {
            KorisnikAplikacije ka = new KorisnikAplikacije();
            ka.Id = 7;
            ka.UbaciJezik(new Jezik(1, 2074, false));
            ka.UbaciJezik(new Jezik(2, 1033, true));
            for (int i = 1; i <= 2; i++)
            {
                PoslovniPartner pp = new PoslovniPartner();
                pp.Preduzece = new Preduzece("Preduzece " + i, "P" + i, 10 + i, "", 0, 0, "");
                pp.Preduzece.Sifra = 100 + i;
                pp.Preduzece.JePodrazumevajuce = i == 2;
                PoslovnaGodina pg = new PoslovnaGodina();
                pg.Id = 20 + i;
                pg.Godina = 2025;
                pg.JePodrazumevajucaGodina = true;
                pp.UbaciPoslovnuGodinu(pg);
                PoslovnaGodina pg2 = new PoslovnaGodina();
                pg2.Id = 30 + i;
                pg2.Godina = 2026;
                pp.UbaciPoslovnuGodinu(pg2);
                ka.UbaciPoslovnogPartnera(pp);
            }
            return ka;
        }

        [Fact]
        public void PrijavaPostavljaPodrazumevanoPreduzeceJezikIGodinu()
        {
            AktivanKorisnik.SetPodatke(KreirajKorisnika(), "pera", "sifra");
            AktivnoPreduzece.SetOrganizacionaJedinica(null);

            Assert.Equal(2, AktivanKorisnik.GetSpisakPreduzeca());
            Assert.Equal(102, AktivnoPreduzece.Sifra);
            Assert.Equal(12, AktivnoPreduzece.ID);
            Assert.Equal(2, AktivanJezik.ID);
            Assert.Equal(22, AktivnaGodina.ID);
            Assert.Equal(2025, AktivnaGodina.BrojGodine);
            Assert.Equal(-1, AktivnoPreduzece.SifraOrgJedinice);
            Assert.Throws<OrganizacionaJedinicaNijePostavljenaException>(() => AktivnoPreduzece.IDOrgJed);

            // Another company brings its own years; a year of another company is refused.
            AktivanKorisnik.SetAktivnoPreduzece(11);
            Assert.Equal(101, AktivnoPreduzece.Sifra);
            Assert.Equal(21, AktivnaGodina.ID);
            Assert.Equal(0, AktivnaGodina.SetAktivnaGodina(31));
            Assert.Equal(2026, AktivnaGodina.BrojGodine);
            Assert.Equal(400, AktivnaGodina.SetAktivnaGodina(32));
            Assert.Throws<GalromexException>(() => AktivanKorisnik.SetAktivnoPreduzece(99));

            // Signed out (as during the logon check) the configured company and language apply.
            AktivanKorisnik.Dispose();
            Assert.Null(AktivanKorisnik.GetAktivniKorisnik);
            Assert.Equal(101, AktivnoPreduzece.Sifra);
            Assert.Equal(1, AktivanJezik.ID);
            Assert.Throws<GalromexException>(() => AktivnoPreduzece.ID);
        }

        [Fact]
        public void KontrolerIzKonfiguracijeJeJedanIdeaInit()
        {
            object prvi = InitFactory.KreirajKontroler();
            object drugi = InitFactory.KreirajKontroler();

            Assert.IsType<IdeaInit>(prvi);
            Assert.Same(prvi, drugi);
        }
    }
}
