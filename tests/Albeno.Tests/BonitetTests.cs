using System;
using Albeno.Finansije.Facade;
using Albeno.Kontroleri;
using Albeno.PoslovneKlase;
using Albeno.PoslovneKlase.Finansije;
using Albeno.Prodaja;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// A customer's balance summed from its locked documents, its open ShowRoom orders and the
    /// credit-limit check.
    /// </summary>
    [Collection("Baza")]
    public class BonitetTests
    {
        [Fact]
        public void StanjeKupcaINeobradjeniDokumentiIProveraKreditnogLimita()
        {
            Baza.Prijavi("admin", "admin");

            // The second customer's locked invoice of 1500 is over its limit of 1000 + 10 %.
            Konto stanje = FinansijskeTransakcijeFacade.GetStanjeDomacegKupca(2002);
            Assert.Equal(1500m, stanje.KontoDomaci.Duguje);
            Assert.Equal(0m, stanje.KontoDomaci.Potrazuje);
            PoslovniPartner drugi = PartnerPretraga.NadjiPoID(20);
            Assert.Equal(-1500m, drugi.Bonitet);
            Assert.False(PartnerKomercijalniUsloviProdaje.JeBonitetDomacegKupcaValidan(drugi));

            PoslovniPartner prvi = PartnerPretraga.NadjiPoID(2);
            Assert.True(PartnerKomercijalniUsloviProdaje.JeBonitetDomacegKupcaValidan(prvi));
            Assert.Equal(840m, PartnerFinansijeFacade.VrednostNeobradjenihDokumenataShowRoom(prvi,
                new DateTime(2026, 1, 1), new DateTime(2026, 12, 31)));
        }
    }
}
