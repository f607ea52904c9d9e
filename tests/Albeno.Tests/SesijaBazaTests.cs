using Albeno.Factory;
using Albeno.Init;
using Albeno.Kontroleri.Init;
using Albeno.Systems;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// Switching the session's company, year, subsystem, org unit and language, and logging off.
    /// </summary>
    [Collection("Baza")]
    public class SesijaBazaTests
    {
        /// <summary>
        /// Keeps the last value each notification passed.
        /// </summary>
        private class Posmatrac : IAktivanKorisnikObserver, IOrganizacionaJedinicaObserver
        {
            public bool JeLogovan, ImaOrgJed;
            public void OsveziPrikaz(bool jeLogovan) { JeLogovan = jeLogovan; }
            public void OsveziPrikazOrgJed(bool jeUcitana) { ImaOrgJed = jeUcitana; }
        }

        [Fact]
        public void PromenaKontekstaSesijeIOdjavaObavestavajuPosmatrace()
        {
            Baza.Prijavi("admin", "admin");
            InitAplikacijeGalromex init = (InitAplikacijeGalromex)InitFactory.KreirajKontroler();
            Posmatrac posmatrac = new Posmatrac();
            // Both flags are true right after registering, with no further change, because the
            // current state is reported at once.
            InitAplikacijeGalromex.RegistrujObservera(posmatrac);
            InitAplikacijeGalromex.RegistrujOrgObservera(posmatrac);
            try
            {
                Assert.True(posmatrac.JeLogovan);
                Assert.True(posmatrac.ImaOrgJed);

                Assert.Equal(0, init.SetAktivnoPreduzece(2));
                Assert.Equal(2, AktivnoPreduzece.Sifra);
                // Company 1 is chosen again before year 3, since a year is accepted only for its
                // own company.
                Assert.Equal(0, init.SetAktivnoPreduzece(1));
                Assert.Equal(0, init.SetAktivnuPoslovnuGodinu(3));
                Assert.Equal(2025, AktivnaGodina.BrojGodine);
                Assert.Equal(0, init.SetAktivniPodsistem(2));
                Assert.Equal("FIN", AktivanKorisnik.AktivanPodsistem.NazivPodistema.Originalni);
                Assert.Equal(0, init.SetAktivnuOrganizacionuJedinicu(200));
                Assert.Equal("Prodavnica 1", AktivnoPreduzece.OrganizacionaJedinica.Naziv.Originalni);
                // An unknown org unit gives -1 and keeps the previous one, 200.
                Assert.Equal(-1, init.SetAktivnuOrganizacionuJedinicu(999));
                Assert.Equal(200, AktivnoPreduzece.SifraOrgJedinice);
                Assert.Equal(0, init.SetAktivniJezik(2));
                Assert.Equal(1033, AktivanJezik.Jezik.Lcid);

                // Logging off clears the user and sends false to both observers.
                init.OdjaviKorisnika();

                Assert.Null(AktivanKorisnik.GetAktivniKorisnik);
                Assert.False(posmatrac.JeLogovan);
                Assert.False(posmatrac.ImaOrgJed);
            }
            finally
            {
                // Registrations are static. Removing them keeps this observer out of later tests'
                // notifications.
                InitAplikacijeGalromex.OdjaviAktivanKorisnikObserver(posmatrac);
                InitAplikacijeGalromex.OdjaviOrgObservera(posmatrac);
            }
        }
    }
}
