using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Albeno.Factory;
using Albeno.Windows.Controls.GalromexDialogs;
using AltaZo.Base;
using AltaZo.Data;
using AltaZo.Misc;
using AltaZo.Util.EpEvents;
using AltaZo.Util.EpStatic;
using BazneKlase;
using Tests.Zajednicko;
using Xunit;

namespace Ui.Tests
{
    /// <summary>
    /// The controls and dialogs of the files directly in 003 Misc hosted on a BaznaForma.
    /// </summary>
    public class AltaZoMiscKontroleTests
    {
        static void Sesija()
        {
            PokretanjeBaze.Pokreni();
            Assert.True(InitFactory.KreirajKontroler().UcitajInicijalnePodatkeAplikacije("admin", "admin"));
        }

        static T Kontrola<T>(Control c, string naziv) where T : Control
        {
            // Searches all descendants; index 0 throws when the name is absent.
            return (T)c.Controls.Find(naziv, true)[0];
        }

        static void Klik(Control c, string naziv)
        {
            // OnClick is called directly, since PerformClick does nothing on a button that cannot
            // be selected.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Kontrola<Button>(c, naziv), new object[] { EventArgs.Empty });
        }

        static BaznaForma Ekran(params Control[] kontrole)
        {
            // Wide enough for the controls the tests lay out.
            BaznaForma forma = new BaznaForma { ClientSize = new Size(900, 400) };
            forma.Controls.AddRange(kontrole);
            forma.Show();
            // Pumps messages so handles exist and Load has run before the test acts.
            Dijalozi.Obradi();
            return forma;
        }

        [Fact]
        public void Izbor_boje_brojac_teksta_i_ravni_check_box()
        {
            EpColorPicker boja = new EpColorPicker();
            EpCounterUnetogTeksta brojac = new EpCounterUnetogTeksta { Location = new Point(0, 40) };
            EpFakeCheckBox cek = new EpFakeCheckBox { Location = new Point(0, 120) };
            TextBox tekst = new TextBox { Location = new Point(0, 200), Text = "Napomena kupcu" };
            BaznaForma forma = Ekran(boja, brojac, cek, tekst);

            boja.SetColor(Color.FromArgb(255, 10, 20, 30));
            // EpColorInt holds the colour as an ARGB int.
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), boja.EpColorInt);
            brojac.SetRaspoloziviBrojKaraktera(50);
            brojac.SetUkupnoPreostalihKaraktera(tekst);
            // 50 available minus 14 typed ("Napomena kupcu") leaves 36.
            Assert.Equal(36, brojac.EpUkupanBrojPreostalihKaraktera);
            Assert.Equal(14, brojac.EpUkupanBrojUnetihKaraktera);

            // A left-button release toggles the box.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cek, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
            Assert.True(cek.EpChecked);
            // While EpChkRO is set, the release leaves the state unchanged.
            cek.EpChkRO = true;
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cek, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
            Assert.True(cek.EpChecked);
            forma.Close();
        }

        [Fact]
        public void Izbor_akcijske_aktivnosti_po_id_i_nepoznat_broj_se_odbija()
        {
            Sesija();
            EpAkcijskeAktivnostiKontrola akcija = new EpAkcijskeAktivnostiKontrola { Size = new Size(400, 30) };
            BaznaForma forma = Ekran(akcija);

            // Setting the id fills year and number from the database list.
            akcija.FK_AKTIVNOSTI = 13002;
            Assert.Equal(2026, akcija.GODINA_AKTIVNOSTI);
            Assert.Equal(2, akcija.BROJ_AKTIVNOSTI);
            Assert.Equal(13002, akcija.FK_AKTIVNOSTI);

            // campaign 5 is not in the year's list: the code's message 65, the number is cleared
            EpTextBoxBase broj = Kontrola<EpTextBoxBase>(akcija, "tbBroj");
            broj.Text = "5";
            string poruka = null;
            Dijalozi.Odgovori<PorukaDlg>(f => { poruka = f.Poruka; f.Close(); });
            // Validating is raised directly. An unknown number shows the message and resets
            // FK_AKTIVNOSTI to 0.
            typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(broj, new object[] { new System.ComponentModel.CancelEventArgs() });
            Assert.Equal("Traženi podatak ne postoji", poruka);
            Assert.Equal(0, akcija.FK_AKTIVNOSTI);
            forma.Close();
        }

        [Fact]
        public void Min_max_kolicine_artikla_iz_baze_upisuju_se_u_red_a_cena_nula_se_odbija()
        {
            Sesija();
            // Builds one row with the columns the control reads: zero quantities and ZaUpis 1.
            DataTable artikli = epDataObjects.VratiTableExecuteText_Kolone("SELECT a.pk_id AS Fk_Artikal, a.sifra AS Sifra_Artikal, a.naziv AS Naziv_Artikal, a.JME_skr AS JME, 0.0 AS MinZalihe, 0.0 AS MaxZalihe, 0.0 AS OptZalihe, 1 AS ZaUpis FROM galromex.dbo.m_Artikal a WHERE a.pk_id = 1");
            EpMinMaxKolicinaArtiklaRedUnos minMax = new EpMinMaxKolicinaArtiklaRedUnos();
            BaznaForma forma = Ekran(minMax);
            EpMinMaxKolicinaRedEventArgs javljeno = null;
            minMax.EpMinMaxKolicinaRedKontrola += (s, e) => javljeno = e;

            minMax.SetSlogMMKTekuciSlog(artikli.Rows[0]);
            Assert.Equal("1001", Kontrola<Label>(minMax, "labSifraArtikla").Text);
            Kontrola<EpTextBoxBase>(minMax, "tbMinKolUpis").Text = "12";
            Kontrola<EpTextBoxBase>(minMax, "tbMaxKolUpis").Text = "40";
            // Saving writes min and max back into the same DataRow and raises the event with
            // PojedinacniUnos.
            Klik(minMax, "butSacuvajUpis");

            Assert.Equal(12m, Convert.ToDecimal(artikli.Rows[0]["MinZalihe"]));
            Assert.Equal(40m, Convert.ToDecimal(artikli.Rows[0]["MaxZalihe"]));
            Assert.Equal(AkcijeCenovnikRedUnos.PojedinacniUnos, javljeno.Akcija);
            forma.Close();

            // a marketing-activity row without a list price may not take contract values
            DataTable cenovnik = epDataObjects.VratiTableExecuteText_Kolone("SELECT 1 AS Fk_TipObjekta, 1 AS Sifra_TipObjekta, a.naziv AS Naziv_TipObjekta, 1 AS Fk_CenovnikMarketingAktivnost, '2' AS BrojObjekata, '30' AS VremeTrajanja, 0.0 AS Cena, 0 AS Fk_UgovorCenovnikMarketingAktivnost, '' AS BrojObjekata_UC, '' AS VremeTrajanja_UC, 0.0 AS Cena_UC FROM galromex.dbo.m_Artikal a WHERE a.pk_id = 2");
            EpUDCenovnikRedUnos ud = new EpUDCenovnikRedUnos();
            forma = Ekran(ud);
            ud.SetPodaciCenovnik(cenovnik.Rows[0]);
            Kontrola<EpTextBoxBase>(ud, "tbUDCCena").Text = "150";
            string poruka = null;
            Dijalozi.Odgovori<PorukaDlg>(f => { poruka = f.Poruka; f.Close(); });
            Klik(ud, "butSacuvajUpis");
            Assert.StartsWith("Ne postoji cena u cenovniku", poruka);
            Assert.Equal(0m, Convert.ToDecimal(cenovnik.Rows[0]["Cena_UC"]));
            forma.Close();
        }

        [Fact]
        public void Detalji_korisnika_sa_i_bez_zakljucavanja()
        {
            Sesija();
            EpUserDetails detalji = new EpUserDetails();
            detalji.UneoIme.Text = "Petar Petrović";
            detalji.ZakljucenaCena = false;
            detalji.Show();
            Dijalozi.Obradi();
            // 194 without the lock, 282 with it; changing ZakljucenaCena resizes the shown form at
            // once.
            Assert.Equal(194, detalji.Height);
            detalji.ZakljucenaCena = true;
            Assert.Equal(282, detalji.Height);
            detalji.Close();
        }

        [Fact]
        public void Xml_procedure_snima_se_u_fajl_izabran_u_dijalogu()
        {
            Sesija();
            // A unique name, so the read below sees only this run's file.
            string xml = Path.Combine(Path.GetTempPath(), "i13b_" + Guid.NewGuid().ToString("N") + ".xml");
            // Mono's file dialog: the path typed into its name box, then Save
            Dijalozi.Odgovori<Form>(f =>
            {
                // The DropDown-style combo is the name box; "&" is stripped because the Save text
                // carries a mnemonic.
                Svi(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = xml;
                Svi(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            }, f => f.GetType().Name == "DialogForm");

            // Parameters are given as name/value pairs in a two-dimensional array.
            Errors rezultat = new DataBase2XmlReader().SaveXml("sp_VratiDokumentXml", new object[,] { { "@Fk_Dokument", 3L } }, Encoding.UTF8);
            Assert.Equal(ErrorState.None, rezultat.ErrorSeverityLevel);
            Assert.Contains("Broj=\"1\"", File.ReadAllText(xml));
        }

        static IEnumerable<Control> Svi(Control c)
        {
            // Depth-first, each control before its children.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Svi(x)));
        }

        [Fact]
        public void Dokument_na_dan_planiranog_popisa_se_blokira_porukom()
        {
            Sesija();
            BaznaForma forma = Ekran();
            IPlanPopisaInterniPrebacajOrgJedinica provera = new PlanPopisaInterniPrebacajOrgJedinicaFactory().Create();
            string poruka = null, naslov = null;
            Dijalozi.Odgovori<frmMessageFormInfo>(f => { poruka = f.Poruka; naslov = f.Text; f.Close(); });

            // A date with a planned inventory blocks the document and shows an info form.
            Assert.True(provera.VratiProveruImaZabranu(forma, 1, 2, new DateTime(2026, 6, 30)));
            Assert.Contains("planiran je popis 30.06.2026", poruka);
            Assert.Equal("kontrola planiranih popisa", naslov);
            // With the last argument false, the same date gives false.
            Assert.False(provera.VratiProveruImaZabranu(forma, 1, 2, new DateTime(2026, 6, 30), false));
            forma.Close();
        }
    }
}
