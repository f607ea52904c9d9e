using System.Data;
using System.Data.SqlClient;
using Albeno.Finansije;
using Albeno.Finansije.Facade;
using Albeno.Init;
using Albeno.Kontroleri;
using Albeno.Kontroleri.Robno;
using Albeno.PoslovneKlase;
using Albeno.SistemskeOperacije;
using Albeno.Systems.Exceptions;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// Invoicing (locking) a saved document, refusing to lock or delete it again, reversing it, and
    /// deleting an open document.
    /// </summary>
    [Collection("Baza")]
    public class ObradaDokumentaTests
    {
        /// <summary>
        /// Reads the document back from the database so the checks see what was stored, not the
        /// object in memory.
        /// </summary>
        private static IzlaznaFaktura Procitaj(long id)
        {
            return (IzlaznaFaktura)KontrolerNadji.NadjiDokumentPoID(id, AktivnoPreduzece.IDOrgJed);
        }

        [Fact]
        public void FakturisanjeBrisanjeIStorniranjeDokumenta()
        {
            Baza.Prijavi("admin", "admin");
            IzlaznaFaktura faktura = IzlaznaFakturaTests.SnimljenaFaktura();

            // 0 means invoiced. The document is then marked JeAzuriran.
            Assert.Equal(0, DokumentFacade.FakturisiDokumentVP(faktura.Id, true));
            Assert.True(Procitaj(faktura.Id).JeAzuriran);
            // Locked once, it cannot be locked again, and its deletion is refused and rolled back.
            Assert.Throws<ZakljucajDokumentException>(() => DokumentFacade.FakturisiDokumentVP(faktura.Id, true));
            // The refusal comes from the database as a SqlException, not as a program exception.
            SqlException greska = Assert.Throws<SqlException>(() => RobnoKontroler.ObrisiDokument(faktura.Id));
            Assert.Contains("zaključan", greska.Message);
            Assert.Single(Procitaj(faktura.Id).Stavke);

            Assert.False(FinansijeKontroler.JeDokumentStorniran(faktura.Id));
            FinansijeKontroler.StornirajDokument(faktura.Id);
            Assert.True(FinansijeKontroler.JeDokumentStorniran(faktura.Id));
            // The reversal's id is found through the original's id, in the first cell of the first
            // row.
            long stornoId = (long)BrokerPomocnaSO.IzvrsiStoredProceduruQuery("GALROMEX", "sp_GetIDStornoDokumentaByDokumentID",
                faktura.Id).Tables[0].Rows[0][0];
            IzlaznaFaktura storno = Procitaj(stornoId);
            // The reversal has the kind whose supplementary code is VPS, and carries the original
            // 6 negated.
            Assert.Equal("VPS", ((VrstaDokumenta)storno.VrstaDokumenta).DopunskaSifra.SifraAlfa);
            Assert.Equal(-6m, storno.Stavke[0].Kolicina);

            IzlaznaFaktura otvorena = IzlaznaFakturaTests.SnimljenaFaktura();
            // A document that was never invoiced deletes with 0 and keeps no lines.
            Assert.Equal(0, DokumentFacade.ObrisiDokument(otvorena.Id));
            Assert.Empty(Procitaj(otvorena.Id).Stavke);
        }
    }
}
