using System;
using System.Configuration;
using System.Reflection;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Albeno.Factory;
using Albeno.Windows.Controls.GalromexDialogs;
using AltaZo.Data;
using AltaZo.Data.Access;
using AltaZo.Controls;
using AltaZo.Util;
using BazneKlase;
using Tests.Zajednicko;
using Xunit;

namespace Ui.Tests
{
    /// <summary>
    /// 003 AltaZo data jobs that show dialogs, against the database: the SQL helper library, the
    /// blocked org unit and the product-group tree and the lookup by code.
    /// </summary>
    public class AltaZoPodaciTests
    {
        static void Prijavi()
        {
            PokretanjeBaze.Pokreni();
            Assert.True(InitFactory.KreirajKontroler().UcitajInicijalnePodatkeAplikacije("admin", "admin"));
        }

        [Fact]
        public void SqlPomocnaBibliotekaTabeleVrednostiGreskeIIzvoz()
        {
            Prijavi();

            DataTable t = epDataObjects.VratiTableExecuteText("SELECT sifra, fk_preduzece FROM m_OrgJedinica WHERE pk_id = 2");
            Assert.Equal("200", t.Rows[0]["Kolona1"].ToString());
            Assert.Equal("sifra", epDataObjects.VratiTableExecuteText_Kolone("SELECT sifra FROM m_OrgJedinica WHERE pk_id = 2").Columns[0].ColumnName);
            Assert.Equal(2, Convert.ToInt32(epDataObjects.VratiPodatakExecuteProcedure("sp_VratiRSPartner_ID_SIFRA",
                new object[,] { { "@Sifra_Preduzeca", 1 }, { "@jezik_id", 1 }, { "@sifra_nvar", "2001" }, { "@Id", 0 } })));

            // Output parameter: the initial stock document 1 has two lines.
            ZenlaRix_OutputParameter broj = new ZenlaRix_OutputParameter { PARAMETER_NAME = "@BrojStavki" };
            DataSetErrorInfo stavke = epDataObjects.KreirajDatasetErrorInfoPodaci("sp_VratiStavkeDokumentaBroj",
                new object[,] { { "@Fk_Dokument", 1L }, { "@BrojStavki", 0 } }, true, true, "GALROMEX", ref broj);
            Assert.Equal(2, stavke.Tables[0].Rows.Count);
            Assert.Equal(2, Convert.ToInt32(broj.OUTPUT_VALUE));
            // Return value: 15 (no rows) for an unknown internal card.
            Assert.Equal(15, epDataObjects.ReturnValueExecuteProcedure_ExecuteNonQuery("sp_GetNosiocKarticePoBrojuKartice",
                new object[,] { { "@SifraPreduzeca", 1 }, { "@JezikID", 1 }, { "@BrojKartice", "0000" } }));

            // A database error graded by its severity, without a dialog.
            Errors greska = epDataObjects.AzurirajPodatakRaisErrorLevelSeverity("sp_VratiRSKips", new object[,] {
                { "@Sifra_Preduzeca", 1 }, { "@jezik_id", 1 }, { "@Kor_Id", 1 }, { "@sifra_nvar", "1" }, { "@KojaTabela", "x" }, { "@FkStSt", 0 }, { "@Fk_St_195", 1062 } });
            Assert.Contains("Nepoznata tabela", greska.Message);
            Assert.Equal(ErrorState.GeneralErrorsCausedByUser, greska.ErrorSeverityLevel);

            // XML (FOR XML) and a stored PDF written to a file for the viewer (here there is none to start:
            // its error dialog is closed).
            string xml = Path.Combine(Path.GetTempPath(), "a11d_" + Guid.NewGuid().ToString("N") + ".xml");
            Timer dlg = Dijalozi.Odgovori<PorukaDlg>(f => f.Close());
            epDataObjects.DisplayXmlEncoding("sp_VratiDokumentXml", new object[,] { { "@Fk_Dokument", 3L } }, Encoding.UTF8, xml);
            dlg.Stop();
            Assert.Contains("Broj=\"1\"", File.ReadAllText(xml));

            string pdf = Path.Combine(Path.GetTempPath(), "a11d_" + Guid.NewGuid().ToString("N") + ".pdf");
            dlg = Dijalozi.Odgovori<PorukaDlg>(f => f.Close());
            epDataObjects.DisplayPDF("sp_VratiPdfEksternogFajla", new object[,] { { "@id", 1100 } }, pdf);
            dlg.Stop();
            Assert.StartsWith("%PDF-1.4", File.ReadAllText(pdf));
        }

        [Fact]
        public void BlokiranaOrgJedinicaIDrvoRobnihGrupa()
        {
            Prijavi();

            // Prodavnica 1 (2) is blocked for non-goods documents only.
            Assert.False(epDataBaseAuthorization.DaLiOrganizacionaJedinicaBlokiranaStatus(2));
            string poruka = null;
            Dijalozi.Odgovori<PorukaDlg>(f => { poruka = f.Poruka; f.Close(); });
            Assert.True(epDataBaseAuthorization.DaLiOrganizacionaJedinicaBlokirana(2, string.Empty, 0));
            Assert.Equal("Organizaciona jedinica: blokirana za rad", poruka);

            Setuj.pPomocnaPromenljiva = "104";
            DataAccess drvo = new DataAccess(false, "sp_VratiRobneGrupeDrvo");
            Assert.Equal(new[] { "Slatkiši", "Pića" }, drvo.Podaci.Tables[0].Rows.Cast<DataRow>().Select(r => r["Naziv"].ToString()).ToArray());
            Assert.Same(drvo.Podaci, drvo.Podaci);

            // The text query is read once and kept.
            DataAccess upit = new DataAccess("SELECT sifra FROM m_OrgJedinica ORDER BY sifra");
            Assert.Same(upit.TabelaSqlUpita, upit.TabelaSqlUpita);

            // A collection made with a query reads that query's rows; a failed load would come as an error dialog.
            Timer greska = Dijalozi.Odgovori<PorukaDlg>(f => f.Close());
            DataAccessCollection kolekcija = new DataAccessCollection("SELECT sifra FROM m_OrgJedinica ORDER BY sifra", 1) { KojaStaticnaStavka = 104 };
            Assert.Equal("100", kolekcija.Podaci.Rows[0]["sifra"].ToString());
            greska.Stop();
        }

        [Fact]
        public void BonitetPartneraRezervacijaIOslobadjanje()
        {
            Prijavi();
            BaznaForma forma = new BaznaForma();
            forma.Show();
            // Under Mono the first web-service proxy puts System.Web's configuration system in place,
            // which in the test host (it has no entry assembly) no longer sees the test's appSettings;
            // a program keeps its own. The test puts the client one back.
            FieldInfo konfiguracija = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object klijentska = konfiguracija.GetValue(null);
            new AltaZo.WebReference1.Service();
            konfiguracija.SetValue(null, klijentska);
            EpProveraBonitetaPartneraWebSer bonitet = new EpProveraBonitetaPartneraWebSer(forma);

            // Kupac Prvi (2): limit 500,000, debt 100,000; the dialog shows them and the check passes.
            string prikaz = null;
            Action<EpPrikazBonitet> procitajIPotvrdi = f => { prikaz = f.Controls.OfType<Label>().First().Text; ((Button)f.AcceptButton).PerformClick(); };
            Dijalozi.Odgovori(procitajIPotvrdi);
            bool webGreska = false;
            string porukaGreske = null;
            Assert.True(bonitet.GetPartnerPodaciBonitetProsiren(2, false, ref webGreska, ref porukaGreske));
            Assert.False(webGreska);
            Assert.Contains("2001 - Kupac Prvi d.o.o.", prikaz);
            Assert.Contains(string.Format("{0:N2}", 500000m), prikaz);
            Assert.Contains(string.Format("{0:N2}", 100000m), prikaz);

            // An unknown partner is refused with the code's message.
            string poruka = null;
            Dijalozi.Odgovori<PorukaDlg>(f => { poruka = f.Poruka; f.Close(); });
            Assert.False(bonitet.GetPartnerPodaciBonitetProsiren(999, false, ref webGreska, ref porukaGreske));
            Assert.Contains("Nepoznat poslovni partner", poruka);

            // Hold an amount of a document against the credit (400,000 left less 399,500 is 500); the open
            // order 4 of 840 is then over the credit and refused by the check's message. Release the hold.
            Assert.True(bonitet.RezervacijaSredstava(2, 2, 1, 1100, new DateTime(2026, 12, 1), 1100, 399500m, ref porukaGreske));
            Assert.Equal(399500m, Convert.ToDecimal(epDataObjects.VratiPodatakExecuteText("SELECT iznos FROM pb_RezervacijaSredstava WHERE fk_dokument = 1100")));
            Dijalozi.Odgovori(procitajIPotvrdi);
            Dijalozi.Odgovori<PorukaDlg>(f => { poruka = f.Poruka; f.Close(); });
            Assert.False(bonitet.GetPartnerPodaciBonitetProsiren(2, 4, false, ref webGreska, ref porukaGreske));
            Assert.Contains(string.Format("{0:N2}", -340m), prikaz);
            Assert.Contains("Partner je prekoračio kreditni limit", poruka);
            Assert.True(bonitet.OslobadjanjeSredstava(2, 2, 1100, ref webGreska, ref porukaGreske));
            Assert.Null(epDataObjects.VratiPodatakExecuteText("SELECT iznos FROM pb_RezervacijaSredstava WHERE fk_dokument = 1100"));
            forma.Close();
        }

        [Fact]
        public void PodaciPoSifri()
        {
            Prijavi();

            SetujOpstePodatke podaci = new SetujOpstePodatke();
            podaci.SetOpstiPodaci("2001", "m_Partner");
            Assert.Equal(2, podaci.PkId);
            Assert.Equal("Kupac Prvi d.o.o.", podaci.Naziv);
            Assert.Equal("102345678", podaci.NekiValue);

            podaci.SetOpstiPodaci("9999", "m_Partner");
            Assert.Equal(0, podaci.PkId);

            // Without a table the lookup stops with message 409.
            string poruka = null;
            Dijalozi.Odgovori<PorukaDlg>(f => { poruka = f.Poruka; f.Close(); });
            new SetujOpstePodatke().SetOpstiPodaci("2001");
            Assert.Equal("Nije zadata tabela za pretragu po šifri", poruka);

            SetujOpstePodatkePartner partner = new SetujOpstePodatkePartner();
            partner.SetOpstiPodaci("2001");
            Assert.Equal("Kupac Prvi d.o.o.", partner.Naziv);
            partner.SetOpstiPodaci(20);
            Assert.Equal(2002, partner.Sifra);
        }
    }
}
