using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using StampeDokumenata;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// Printing goods documents through report templates and templates refreshed from the
    /// database: the seed's delivery note VP 15 and its template rOtpremnica.rpt in the database.
    /// </summary>
    [Collection("Baza")]
    public class StampeTests
    {
        static readonly string Modeli = Path.Combine(Application.StartupPath, "ExternalReports");

        /// <summary>
        /// One table of what the report was given, as the Crystal Reports stand-in writes it: its
        /// column names, then one row per line.
        /// </summary>
        static List<string[]> Tabela(string[] redovi, string naziv)
        {
            return redovi.SkipWhile(r => r != "[" + naziv + "]").Skip(1).TakeWhile(r => r != "")
                .Select(r => r.Split('\t')).ToList();
        }

        static string Vrednost(List<string[]> tabela, int red, string kolona)
        {
            return tabela[red + 1][Array.IndexOf(tabela[0], kolona)];
        }

        [Fact]
        public void RobniDokumentSeStampaKrozModelSaStavkamaIQRKodom()
        {
            Directory.CreateDirectory(Modeli);
            File.WriteAllText(Path.Combine(Modeli, "rDokument.rpt"), "model");
            string stampac = Path.Combine(Path.GetTempPath(), "stampac-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(stampac);
            ParametriZaStampu parametri = new ParametriZaStampu
            {
                SifraPreduzeca = 1, JezikID = 1, Fk_Dokument = 2, Kor_id = 1, NazivModelaStampe = "rDokument",
                BaciGresku = true, NazivPreduzeca = "Galromex d.o.o. Beograd"
            };

            RobnaDokumenta.PosaljiNaStampac(parametri, (id, jezik) => "L" + id, "Robno", stampac);

            string[] redovi = File.ReadAllText(Directory.GetFiles(stampac).Single(), Encoding.UTF8).Split('\n');
            Assert.Equal("report: rDokument.rpt", redovi[1]);
            List<string[]> stavke = Tabela(redovi, "Dokument06");
            Assert.Equal(new[] { "Mleko 1l", "Hleb 500g", "Gajba plastična" }, stavke.Skip(1).Select(r => r[Array.IndexOf(stavke[0], "naziv")]));
            Assert.Equal("418", Vrednost(stavke, 1, "288"));
            List<string[]> zaglavlje = Tabela(redovi, "Dokument01");
            byte[] qr = Convert.FromBase64String(Vrednost(zaglavlje, 0, "QR_fiskalizacije"));
            using (Bitmap slika = new Bitmap(new MemoryStream(qr)))
                Assert.True(qr[0] == 'B' && qr[1] == 'M' && slika.Width > 20);
            List<string[]> lekseme = Tabela(redovi, "Lexeme_Report");
            Assert.Equal("Galromex d.o.o. Beograd", Vrednost(lekseme, 0, "lex1"));
            Assert.Equal("SR-7", Vrednost(lekseme, 0, "lex64"));
            // lex67 counts the packaging lines (AmbalazaZR): one crate
            Assert.Equal("1", Vrednost(lekseme, 0, "lex67"));
            List<string[]> vezani = Tabela(redovi, "VezaniDokumenti");
            Assert.Equal(new[] { "FK_Dokument", "SifraAlfa", "NazivDokumenta", "BrojDokumenta", "SifraOJ", "NazivOJ" }, vezani[0]);
            Assert.Equal("SR", Vrednost(vezani, 0, "SifraAlfa"));
            Directory.Delete(stampac, true);

            // A load that fails reaches the caller when errors are to be thrown.
            parametri.connectionString = new System.Data.SqlClient.SqlConnectionStringBuilder(Opste.GetGalromexConnectionString()) { InitialCatalog = "NemaTakveBaze" }.ConnectionString;
            System.Data.DataSet ds = null;
            Assert.ThrowsAny<Exception>(() => RobnaDokumenta.GenerisiReport_RobDok(ref ds, parametri, (id, jezik) => "L" + id, true));
        }

        [Fact]
        public void ModelSePrepisujeIzBazeKadJeTamoNoviji()
        {
            string fajl = Path.Combine(Modeli, "rOtpremnica.rpt");
            byte[] izBaze = new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }.Concat(Encoding.ASCII.GetBytes("rOtpremnica")).ToArray();
            DateTime izmenaUBazi = new DateTime(2026, 1, 15, 10, 0, 0);
            if (File.Exists(fajl))
                File.Delete(fajl);

            Assert.NotNull(ExternalReportsHelper.KreirajReportRobniDokument("rOtpremnica", true, ErrorHandling.ThrowException));
            Assert.Equal(izBaze, File.ReadAllBytes(fajl));
            Assert.Equal(izmenaUBazi, File.GetLastWriteTime(fajl));

            File.WriteAllText(fajl, "lokalni");
            File.SetLastWriteTime(fajl, izmenaUBazi.AddDays(1));
            ExternalReportsHelper.KreirajReportRobniDokument("rOtpremnica", true, ErrorHandling.ThrowException);
            Assert.Equal("lokalni", File.ReadAllText(fajl));

            File.SetLastWriteTime(fajl, izmenaUBazi.AddDays(-1));
            ExternalReportsHelper.KreirajReportRobniDokument("rOtpremnica", true, ErrorHandling.ThrowException);
            Assert.Equal(izBaze, File.ReadAllBytes(fajl));
        }
    }
}
