using System;
using System.Data;
using System.Reflection;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Systems;
using Albeno.PoslovnaLogika.Ogranicenja;
using Albeno.PoslovneKlase;
using Albeno.Systems.Atributi;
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
            Assert.Equal((int)BrojeviGresaka.STAVKA_NEPOSTOJI_U_DOKUMENTU, faktura.StornirajStavku(99));
        }

        [Fact]
        public void KalkulacijaStavkePrelaziNaStavkuIPisanjeJeCitaPoBrojuElementa()
        {
            IzlaznaFaktura faktura = new IzlaznaFaktura();
            StavkaDokumenta stavka = Stavka(faktura, 1, 100, 2);
            stavka.Artikal.ProdajnaCena = new ProdajnaCena();

            // Rows of the document kind's calculation, as DokumentSO copies them onto the line.
            DataTable tabela = new DataTable();
            tabela.Columns.Add("fk_st_43", typeof(long));
            tabela.Columns.Add("vrednost", typeof(decimal));
            tabela.Columns.Add("Da_Li_Se_Prikazuje", typeof(short));
            tabela.Rows.Add(216L, 80m, (short)1);
            tabela.Rows.Add(217L, 5m, (short)1);
            tabela.Rows.Add(274L, 70m, (short)1);
            tabela.Rows.Add(999L, 1m, (short)0);
            KalkulativniElement elem = new KalkulativniElement();
            elem.SetKalkulativneElemente(tabela);
            stavka.Artikal.FakturnaCena = new Cena(elem.FakturnaCena);
            stavka.RabatKupcu = new RabatKupca((ProdajnaCena)stavka.Artikal.ProdajnaCena, elem.ProcenatRabatKupca);
            stavka.Artikal.NabavnaCena = elem.NabavnaCena;

            // The brokers read the non-public KalElementi and take each property by its number.
            object kal = stavka.GetType().InvokeMember("KalElementi",
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, stavka, null);
            decimal[] vrednosti = new decimal[3];
            foreach (PropertyInfo pi in kal.GetType().GetProperties())
            {
                ElementKalkulacijeAttribute a = (ElementKalkulacijeAttribute)pi.GetCustomAttributes(typeof(ElementKalkulacijeAttribute), false)[0];
                decimal v = Convert.ToDecimal(pi.GetGetMethod().Invoke(kal, null));
                if (a.Id == 216) vrednosti[0] = v;
                if (a.Id == 217) vrednosti[1] = v;
                if (a.Id == 274) vrednosti[2] = v;
            }
            Assert.Equal(new decimal[] { 80, 5, 70 }, vrednosti);
        }
    }
}
