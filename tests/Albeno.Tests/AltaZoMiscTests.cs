using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AltaZo.Misc;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// The database jobs of the files directly in 003 Misc: default screen parameters, the
    /// stock-take check and discount policy chosen by configuration, a requisition's checker, print models,
    /// currency, document-kind settings, place of supply, import files.
    /// </summary>
    [Collection("Baza")]
    public class AltaZoMiscTests
    {
        [Fact]
        public void Podrazumevani_parametri_ekrana_iz_baze_a_bez_njih_rezervne_vrednosti()
        {
            // The readers below use the logged-in user's session, so every test logs in first.
            Baza.Prijavi("admin", "admin");

            // Values saved in the seed data for this form override the reader's fallbacks.
            DefaultUserInterface_1760 komisioniranje = new DefaultUserInterface_1760(
                new DefaultUserInterface(DefaultUserInterfaceForm.frmKomisioniranje).GetDataSet.Tables[0]);
            Assert.Equal(new DateTime(2026, 3, 1), komisioniranje.KomisioniranjeDatumOd);
            Assert.Equal(new DateTime(2026, 3, 31), komisioniranje.KomisioniranjeDatumDo);
            Assert.True(komisioniranje.KomisioniranjeDefOJ);
            Assert.Equal(2433, komisioniranje.StatusKomisioniranja);

            // nothing saved for this form: the reader's own fallbacks
            DefaultUserInterface_2016 fakturisanje = new DefaultUserInterface_2016(
                new DefaultUserInterface(DefaultUserInterfaceForm.frmKreiranjeIzlaznihDokumentaNaOsnovuTrebovanja).GetDataSet.Tables[0]);
            Assert.Equal(2449, fakturisanje.FakturisanjeTrebovanjaStatusDokumenta);
            Assert.Equal("sp_InsertStavkeDokumentIzlazOdTrebovanja_neaktivni", fakturisanje.FakturisanjeTrebovanjaSpInsertStavkeDokumentNeaktivni);
        }

        [Fact]
        public void Plan_popisa_i_rabatna_politika_po_konfiguraciji()
        {
            Baza.Prijavi("admin", "admin");

            PlanPopisaInterniPrebacajOrgJedinicaFactory fabrika = new PlanPopisaInterniPrebacajOrgJedinicaFactory();
            IPlanPopisaInterniPrebacajOrgJedinica provera = fabrika.Create();
            Assert.IsType<PlanPopisaInterniPrebacajOrgJedinica>(provera);
            // Passes only when the seed configuration turns the stock-take check on.
            Assert.True(fabrika.DaLiKontrolaPodatak());
            Assert.Equal(new[] { "1" }, PlanPopisaInterniPrebacajOrgJedinicaFactory.VratiVrstaDokumentaPlaniraniPopisi().Select(v => v.SifraAlfa));

            // VP (kind 1) for unit 2 on its stock-take day is blocked; the day after it is not
            DateTime popis = new DateTime(2026, 6, 30);
            // The same check answers in the chosen form. RETURN sets the return value to 1, and
            // SELECT gives the blocking row as a table.
            Assert.Equal(1, provera.VratiProveru(1, 2, popis, TipGreskeSqlPrekidProcedure.RETURN).RETURN);
            Assert.Equal(1, provera.VratiProveru(1, 2, popis, TipGreskeSqlPrekidProcedure.SELECT).DATA_TABLE.Rows.Count);
            Assert.Contains("planiran je popis 30.06.2026", provera.VratiProveru(1, 2, popis).ERROR);
            // Null means nothing blocks the document. A planned stock-take blocks only its own
            // day.
            Assert.Null(provera.VratiProveru(1, 2, popis.AddDays(1), TipGreskeSqlPrekidProcedure.RETURN));
            // Unit 1 has no planned stock-take, so nothing is blocked even on that day.
            Assert.Null(provera.VratiProveru(1, 1, popis));

            // unit 2 (code 200) is configured for the discount-class policy, unit 1 (code 100) is not
            RabatnaPolitikaPOTrebovanjeFactory politike = new RabatnaPolitikaPOTrebovanjeFactory(null);
            IRabatnaPolitikaPOTrebovanje rabatne = politike.CreateByFkId(2);
            Assert.IsType<RabatnaPolitikaPOTrebovanjeRabatneKlase>(rabatne);
            Assert.Equal("sp_VratiArtikalPO_Trebovanje_RabatnaPolitika", rabatne.sp_VratiArtikalPO_Trebovanje_WMS);
            Assert.True(rabatne.KontrolaMestoIsporukeUnos);
            Assert.IsType<RabatnaPolitikaPOTrebovanjeDefault>(politike.CreateByFkId(1));
            // Any unit without that configuration, or none at all (0), falls back to the default
            // policy.
            Assert.IsType<RabatnaPolitikaPOTrebovanjeDefault>(politike.Create(0));

            // who picked requisition 13101 of org unit 2 (code 200): worker (user); none for a client's requisition
            DokumentZavrsioTrebovanje trebovanje = new DokumentZavrsioTrebovanje(13101, TrebovanjaStatusType.StatusTrebovanja, TrebovanjaKonkretanStatus.Komisionirano);
            // The requisition's own org unit (id 2) is reported by its code, 200.
            Assert.Equal(200, trebovanje.GetTrebovanjaPodatakOrgJedinica.Sifra_OrgJedinica);
            Assert.Equal("Marko Marković (Marko Marković)", trebovanje.VratiPodatakRadnik());
            // A client's requisition has no worker, so the text is empty, not null.
            Assert.Equal(string.Empty, new DokumentZavrsioTrebovanje(13103, TrebovanjaStatusType.StatusTrebovanja, TrebovanjaKonkretanStatus.Komisionirano).VratiPodatakRadnik());
        }

        [Fact]
        public void Modeli_stampe_forme_izveštaj_iz_baze_i_kurs_valute()
        {
            Baza.Prijavi("admin", "admin");

            RptmodelFormaList modeli = RptmodelFormaFactory.Create("frmKomisioniranje");
            Assert.Equal(new[] { "Otpremnica", "Nalog za komisioniranje" }, modeli.GetList.Select(m => m.NazivLista));

            ValutaZaPlacanje valuta = new ValutaZaPlacanje();
            valuta.FillDefault();
            Assert.Equal("RSD", valuta.Sifra);
            Assert.Equal(941, valuta.Pk_Id);
            // A known currency gives its rate. An unknown one gives 1, so amounts stay unchanged.
            Assert.Equal(117.55m, valuta.VratiKursValute("EUR", "P"));
            // an unknown currency leaves amounts as they are
            Assert.Equal(1m, valuta.VratiKursValute("XXX", "P"));
        }

        [Fact]
        public void Podesavanja_vrste_dokumenta_i_mesto_prometa_dobara()
        {
            Baza.Prijavi("admin", "admin");

            VrstaDokumentPodaci vp = new VrstaDokumentPodaci();
            using (BazneKlase.BaznaForma forma = new BazneKlase.BaznaForma())
                vp.SetVrstaDokumentPodaci(1, 13111, forma);
            Assert.Equal("VP", vp.Sifra_Alfa);
            Assert.Equal("Centrala", vp.Naziv_Fk_Id_Nosioc_1);
            Assert.Equal('-', vp.ZnakPromene1);
            Assert.True(vp.DaLiSeFakturiseKupcu && vp.DaLiKontrolaZaliha);
            Assert.Equal(2, vp.DaLiUnosVrednosti);

            // the place of supply of admin's default org unit (Centrala)
            MestoPrometaDobara mesto = new MestoPrometaDobara();
            Assert.Equal("11000", mesto.SifraMPD);
            Assert.Equal("Beograd", mesto.NazivMPD);
        }

        [Fact]
        public void Ugovor_veza_fakture_i_usluga_fakture_upisuju_se_a_nepoznata_usluga_vraca_poruku()
        {
            Baza.Prijavi("admin", "admin");
            // A fresh invoice id on each run, kept under 1,000,000,000. Rows stay in the table
            // between runs, and a reused id would already be linked.
            long faktura = DateTime.Now.Ticks % 1000000000;

            Assert.Null(UgovorEvidencija.InsertFakturaUgovorZakupacVeza(faktura, 7));
            Assert.Equal(7, Convert.ToInt32(AltaZo.Data.epDataObjects.VratiPodatakExecuteText("SELECT Fk_FakturaUgovorZakupac FROM galromex.dbo.fa_FakturaUgovorZakupacVeza WHERE Fk_Faktura = " + faktura)));
            // A second contract for the same invoice is refused, and the first link stays.
            Assert.Contains("već vezana", UgovorEvidencija.InsertFakturaUgovorZakupacVeza(faktura, 8).Message);

            UgovorEvidencijaUsluge usluga = new UgovorEvidencijaUsluge
            {
                Usluga = new Albeno.PoslovneKlase.PoslovniPartner { Sifra = 1002 },
                Cena_Bez_PDV = 10m, Kurs = 117m, Poreska_Stopa = 20m, Kolicina = 3m, Opis = "Zakup"
            };
            Assert.Null(usluga.InsertUsluga(faktura));
            System.Data.DataTable red = AltaZo.Data.epDataObjects.VratiTableExecuteText_Kolone("SELECT CenaBezPDV, PDV, CenaSaPDV, FkSt138 FROM galromex.dbo.fa_FakturisanjeUsluge WHERE Fk_Faktura = " + faktura);
            // 1170 = 10 × 117 (price times rate). Quantity 3 does not enter these columns. 234 =
            // 20 % of 1170, and 1404 = 1170 + 234.
            Assert.Equal(1170m, Convert.ToDecimal(red.Rows[0]["CenaBezPDV"]));
            Assert.Equal(234m, Convert.ToDecimal(red.Rows[0]["PDV"]));
            Assert.Equal(1404m, Convert.ToDecimal(red.Rows[0]["CenaSaPDV"]));
            Assert.Equal(595, Convert.ToInt32(red.Rows[0]["FkSt138"]));

            usluga.Usluga = new Albeno.PoslovneKlase.PoslovniPartner { Sifra = 99999 };
            usluga.Usluga.Naziv.Originalni = "Nepostojeća";
            AltaZo.Data.Errors greska = usluga.InsertUsluga(faktura);
            // An unknown service is not inserted. The error carries code 13001 and a message built
            // from its code and name.
            Assert.Equal(13001, greska.ReturnValue);
            Assert.Equal("[99999] Nepostojeća, Usluga nije pronađena u šifarniku", greska.Message);
            // Web-sale invoices have no kinds offered for import, so the list is empty.
            Assert.Equal(string.Empty, UgovorEvidencija.DostupneVrsteFakturaZaImport(((int)PodsistemFakturaVrsta.WebProdaja).ToString()));
        }

        [Fact]
        public void Uvoz_fajla_barkod_kolicina_priprema_foldere_i_arhivira_fajl()
        {
            // "txt;0,1" gives the extension txt, the barcode in field 0 and the quantity in field
            // 1. Positions alone, or an extension alone, is not a valid setting.
            IExternalFileConfigurationParser podesavanje = new ExternalFileConfigurationParser7128("txt;0,1");
            Assert.True(podesavanje.ImaSetovanje);
            IExternalFilePositions pozicije = new ExternalFilePositions(podesavanje.StringFormatBarCode);
            Assert.True(pozicije.ConfigurationOk);
            Assert.False(new ExternalFilePositions("0").ConfigurationOk);
            Assert.False(new ExternalFileConfigurationParser7128("txt").ImaSetovanje);

            string folder = Path.Combine(Path.GetTempPath(), "uvoz-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string fajl = Path.Combine(folder, "vaga." + podesavanje.Extension);
            File.WriteAllLines(fajl, new[] { "8600000000011;2", "8600000000028;5" });
            List<string[]> redovi = File.ReadAllLines(fajl).Select(r => r.Split(';')).ToList();
            Assert.Equal(new[] { "8600000000011", "8600000000028" }, redovi.Select(r => r[pozicije.PositionBarCode]));
            Assert.Equal(new[] { "2", "5" }, redovi.Select(r => r[pozicije.PositionQuantity]));

            IFolderHandler folderi = new FolderHandler();
            // Creates the Arhiva subfolder that archiving moves files into.
            folderi.ImportPripremiFoldere(folder);
            Assert.True(Directory.Exists(Path.Combine(folder, "Arhiva")));
            // The file is moved, not copied. Its archived name ends with _vaga.txt after a prefix.
            folderi.Arhiviranje(folder, fajl);
            Assert.False(File.Exists(fajl));
            string arhiviran = Directory.GetFiles(Path.Combine(folder, "Arhiva")).Single();
            Assert.EndsWith("_vaga.txt", arhiviran);
            Assert.Equal(2, File.ReadAllLines(arhiviran).Length);
            // Removes the temporary folder so runs leave nothing behind.
            Directory.Delete(folder, true);
        }
    }
}
