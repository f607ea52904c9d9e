using System;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Systems;
using Albeno.PoslovnaLogika.Ogranicenja;
using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// Rules of the document model (Dokument) on an outgoing invoice.
    /// </summary>
    public class DokumentTests
    {
        private static StavkaDokumenta Stavka(IzlaznaFaktura faktura, long sifraArtikla, decimal cena, decimal kolicina)
        {
            Artikal artikal = new Artikal();
            artikal.Id = sifraArtikla;
            artikal.Sifra = sifraArtikla;
            StavkaDokumenta stavka = new StavkaDokumenta(artikal, faktura);
            stavka.Id = sifraArtikla * 10;
            stavka.ProdajnaCena = new Cena(cena);
            stavka.Kolicina = kolicina;
            stavka.KolicinaRezervisana = kolicina;
            return stavka;
        }

        [Fact]
        public void StorniranjeDodajeNegativnuKopijuIOznacavaObeStavke()
        {
            IzlaznaFaktura faktura = new IzlaznaFaktura();
            PoslovniPartner partner = new PoslovniPartner();
            partner.UslovProdajePartner = new UslovProdajePartner();
            faktura.Partner = partner;
            faktura.UbaciStavku(Stavka(faktura, 1, 100, 2));
            faktura.UbaciStavku(Stavka(faktura, 2, 50, 1));
            Assert.Equal(250, faktura.VrednostSaPorezom);

            Assert.Equal(0, faktura.StornirajStavku(10));

            Assert.Equal(3, faktura.Stavke.Count);
            Assert.Equal(50, faktura.VrednostSaPorezom);
            Assert.True(faktura.Stavke[0].JeStornirana);
            Assert.True(faktura.Stavke[2].JeStornirana);
            Assert.False(faktura.Stavke[1].JeStornirana);
            Assert.Equal((int)BrojeviGresaka.STAVKA_NIJE_MOGUCE_MENJATI_STORNIRANU_STAVKU, faktura.StornirajStavku(10));
            Assert.Equal(50, faktura.VrednostSaPorezom);
            Assert.Equal((int)BrojeviGresaka.STAVKA_NEPOSTOJI_U_DOKUMENTU, faktura.StornirajStavku(99));

            // Clearing the lines starts the total again, and the partner can be cleared.
            faktura.ObrisiSveStavke();
            faktura.UbaciStavku(Stavka(faktura, 3, 40, 1));
            Assert.Equal(40, faktura.ProdajnaCena);
            faktura.Partner = null;
            Assert.Null(faktura.Partner);
        }

        [Fact]
        public void StornoStavkeNeMenjaProsecnuValutaciju()
        {
            IzlaznaFaktura faktura = new IzlaznaFaktura();
            PoslovniPartner partner = new PoslovniPartner();
            partner.UslovProdajePartner = new UslovProdajePartner();
            partner.UslovProdajePartner.Valutacija = new Valutacija();
            partner.UslovProdajePartner.Valutacija.JeProsecnaValutacija = true;
            partner.UslovProdajePartner.Valutacija.DaniDodatneValutacije = 30;
            faktura.Partner = partner;
            faktura.UbaciStavku(Stavka(faktura, 1, 100, 1));
            faktura.UbaciStavku(Stavka(faktura, 2, 300, 1));
            Assert.Equal(30, faktura.BrojDanaProsecneValutacije);

            faktura.StornirajStavku(20);

            Assert.Equal(30, faktura.BrojDanaProsecneValutacije);
        }
    }
}
