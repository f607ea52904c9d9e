using System.Windows.Forms;
using Albeno.Init;
using Albeno.Kontroleri;
using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// Entering an outgoing invoice: lines by EAN, id, old code and article code, a line edited and one reversed,
    /// the invoice saved and read back.
    /// </summary>
    [Collection("Baza")]
    public class IzlaznaFakturaTests
    {
        public const string EanCokolade = "8600000000017";

        /// <summary>
        /// A saved invoice of the signed-in user to the first customer with a box of chocolate.
        /// </summary>
        public static IzlaznaFaktura SnimljenaFaktura()
        {
            IzlaznaFakturaKontroler k = new IzlaznaFakturaKontroler();
            k.KreirajNovuIzlaznuFakturu();
            k.SetKupcaNaFakturi(PartnerPretraga.NadjiPoID(2));
            Assert.True(k.UbaciStavku(EanCokolade, 6));
            Assert.Equal(0, k.SnimiFakturu());
            return k.TekucaFaktura;
        }

        [Fact]
        public void UnosStavkiIzmenaStornoISnimanjeFakture()
        {
            Baza.Prijavi("admin", "admin");
            IzlaznaFakturaKontroler k = new IzlaznaFakturaKontroler();
            Assert.Equal(0, k.KreirajNovuIzlaznuFakturu());
            // A line goes in before the customer is chosen, with no credit to check yet.
            Assert.True(k.UbaciStavku(EanCokolade, 6));
            k.SetKupcaNaFakturi(PartnerPretraga.NadjiPoID(2));

            k.NadjiArtikalPoID(102);
            Assert.True(k.UbaciStavku(3m));
            Assert.True(k.NadjiGotovProizvodPoStarojSifri("CK-100"));
            Assert.True(k.UbaciStavku(12m));
            Assert.True(k.NadjiGotovProizvodPoSifri(101));
            Assert.True(k.UbaciStavku(6m));

            // An unknown EAN and a quantity that is not a whole box (answered No) add nothing.
            Assert.False(k.UbaciStavku("8600000009999", 1));
            Assert.Equal((int)BrojeviGresaka.ArtikalNijeNadjen, LastError.GetLastError());
            k.NadjiArtikalPoID(101);
            Dijalog.Odgovori(DialogResult.No);
            Assert.False(k.UbaciStavku(5m));
            Assert.Equal((int)BrojeviGresaka.KolicinaNeOdgovaraKomercijalnomPakovanju, LastError.GetLastError());
            k.NovaStavka();

            k.PripremiStavkuZaIzmenu(k.TekucaFaktura.Stavke[1].Id);
            Assert.Equal(0, k.IzmeniStavku(4m));
            Assert.Equal(0, k.NadjiArtikalPoEan(EanCokolade));
            Assert.Equal(0, k.StornirajStavkuPoEanArtikla(EanCokolade, 6));
            Assert.Equal(-6m, k.TekucaFaktura.Stavke[4].KolicinaRezervisana);
            Assert.Equal(0, k.SnimiFakturu());
            Assert.True(new IzlaznaFakturaKontroler().NadjiOtpremnicaRacunKupcuPoID(k.TekucaFaktura.Id));

            // Read back: 6 + 12 + 6 - 6 chocolates at 120 and 4 juices at 60.
            IzlaznaFakturaKontroler procitana = new IzlaznaFakturaKontroler();
            procitana.NadjiDokumentPoID(k.TekucaFaktura.Id, AktivnoPreduzece.IDOrgJed);
            IzlaznaFaktura f = procitana.TekucaFaktura;
            Assert.Equal(k.TekucaFaktura.Sifra, f.Sifra);
            Assert.Equal(2001, f.Partner.Sifra);
            Assert.Equal(new decimal[] { 6, 4, 12, 6, -6 }, new[] { f.Stavke[0].Kolicina, f.Stavke[1].Kolicina, f.Stavke[2].Kolicina, f.Stavke[3].Kolicina, f.Stavke[4].Kolicina });
            Assert.Equal(2400m, f.VrednostSaPorezom);

            // A customer over its credit limit gets no line.
            IzlaznaFakturaKontroler drugi = new IzlaznaFakturaKontroler();
            drugi.KreirajNovuIzlaznuFakturu();
            drugi.SetKupcaNaFakturi(PartnerPretraga.NadjiPoID(20));
            Assert.False(drugi.UbaciStavku(EanCokolade, 6));
            Assert.Equal((int)BrojeviGresaka.PartnerJePrekoracioBonitet, LastError.GetLastError());
        }
    }
}
