using System.Data;
using Albeno.Kontroleri;
using Albeno.PoslovneKlase.Collections;
using Albeno.SistemskeOperacije;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// ShowRoom: orders to print, their print locations and printers, the loading order of one
    /// location, and marking the lines.
    /// </summary>
    [Collection("Baza")]
    public class ShowRoomTests
    {
        [Fact]
        public void DokumentaZaStampuLokacijeNalogZaOtpremuIStatusStavki()
        {
            Baza.Prijavi("prodavac", "prodavac");
            IzlaznaFakturaKontroler k = new IzlaznaFakturaKontroler();

            // The seeded open order 4 of the shop: 6 chocolates (store 1) and 2 juices (cold store).
            DataRow porudzbenica = IzlaznaFakturaKontroler.GetDokumentaZaStampuShowRoom().Select("id = 4")[0];
            Assert.False((bool)porudzbenica["stampaj"]);
            LokacijaStampeCollection lokacije = k.GetLokacijeStampe("4");
            Assert.Equal(2, lokacije.Count);
            Assert.Equal("MAG1", lokacije[0].DopunskaSifra.SifraAlfa);
            Assert.Equal(2, lokacije[0].Stampaci.Count);
            DataTable nalog = IzlaznaFakturaKontroler.KreirajNalogZaOtpremu("4", lokacije[0].Id).Tables[0];
            Assert.Single(nalog.Rows);
            Assert.Equal(6m, nalog.Rows[0]["kolicina"]);
            Assert.Empty(k.GetLokacijeStampe("999"));

            Assert.Equal(0, k.SetStatusStavkiShowRoom(1, "4"));
            Assert.Equal(0, k.SetStatusStavkeShowRoom(1, "7"));
            DataSet oznake = BrokerPomocnaSO.IzvrsiOpstiUpit(
                "SELECT fk_stavka FROM Galromex.dbo.rt_StatusStavkeShowRoom WHERE fk_stavka IN (6, 7) AND fk_korisnik = 2");
            Assert.True(oznake.Tables[0].Select("fk_stavka = 7").Length >= 2);
        }
    }
}
