using System;
using System.Collections.Generic;
using AltaZo.Base.Kolekcije;
using AltaZo.Data;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// 003 AltaZo data jobs against the database: stock at a linked remote unit and the items of a
    /// static table.
    /// </summary>
    [Collection("Baza")]
    public class AltaZoPodaciTests
    {
        [Fact]
        public void StanjeUPovezanojUdaljenojJedinici()
        {
            Baza.Prijavi("admin", "admin");

            // The configured links (galromex_pos, item 8877 = 2): the Centrala (100) sees Prodavnica 1 (200)
            // through the web-select service, Prodavnica 1 sees the Centrala straight on its host. The login
            // (8874/8875) is not configured, so it stays empty and the database refuses it on both paths.
            IList<StockItemSectorLink> veze = new StockItemSectorRemoteManager().Init();
            OnClientWebSelectSectorWrapper stanja = new OnClientWebSelectSectorWrapper(new ClientWebSelectSectorFactory().Create(veze));

            foreach (int orgJed in new[] { 100, 200 })
            {
                ResultExecuteException odbijeno = Assert.Throws<ResultExecuteException>(() =>
                    stanja.GetClientSectorStock(orgJed, new WebSelectSectorParameterStockItem(1, new DateTime(2026, 3, 1), 5)));
                Assert.Contains("Login failed", odbijeno.Message);
            }

            // A unit with no link.
            Assert.Throws<SilentAcceptorException>(() => stanja.GetClientSectorStock(300, new WebSelectSectorParameterStockItem(1, DateTime.Today, 5)));
        }

        [Fact]
        public void StavkeStatickeTabele()
        {
            Baza.Prijavi("admin", "admin");

            EpStStCollection stavke = DajStaticneStavke.Napuni(43);
            Assert.Equal(7, stavke.Count);
            Assert.Equal("Statička tabela 43", stavke.GetNazivStaticneTabele());
            Assert.Equal("Procenat rabata kupca", stavke.GetStavkaByID(217).Opis_Stavke);
            Assert.Equal(1, stavke.GetStavkaByID(217).SelektovanaStavka);

            // An unknown table has no items.
            Assert.Equal(0, DajStaticneStavke.Napuni(99999).Count);
        }
    }
}
