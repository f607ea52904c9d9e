using System;
using Albeno.DomenskiModel;
using Albeno.Init;
using Albeno.Kontroleri.Robno;
using Albeno.PoslovneKlase;
using Albeno.SistemskeOperacije;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// A line's calculation from its document kind's calculation elements.
    /// </summary>
    [Collection("Baza")]
    public class KalkulacijaTests
    {
        [Fact]
        public void KalkulacijaStavkeIzElemenataVrsteDokumenta()
        {
            Baza.Prijavi("admin", "admin");
            IzlaznaFaktura faktura = new IzlaznaFaktura();
            faktura.VrstaDokumenta = AktivnaVrstaDokumenta.AktivnaVrsta;
            faktura.OrganizacionaJedinica = AktivnoPreduzece.OrganizacionaJedinica;
            // The line must have a document, because the calculation elements come from the
            // document's kind.
            StavkaDokumenta stavka = new StavkaDokumenta(MagacinSO.NadjiArtikalPoID(101, true), faktura);

            KalkulativniElement k = RobnoKontroler.GetKalkulacijuZaStavku(stavka);

            // Chocolate: wholesale 100, customer discount 5 %, tax 20 %, purchase price 70.
            Assert.Equal(100m, k.FakturnaCena);
            // 95 = 100 less the 5 % customer discount.
            Assert.Equal(95m, stavka.NetoFakturnaCena);
            // 114 = 95 plus 20 % tax.
            Assert.Equal(114m, stavka.NetoFakturnaSaPorezom);
            Assert.Equal(5m, stavka.RabatKupcu.Procenat);
            Assert.Equal(70m, stavka.Artikal.NabavnaCena);
            Assert.Equal(20m, stavka.TarifniBrojProdaje);
            // The calculation is stored on the line itself, as the same instance that was
            // returned.
            Assert.Same(k, stavka.KalkulativniElementi);

            // A line with no document has no document kind to calculate from.
            Assert.Throws<ArgumentException>(() => RobnoKontroler.GetKalkulacijuZaStavku(new StavkaDokumenta(stavka.Artikal, null)));
        }
    }
}
