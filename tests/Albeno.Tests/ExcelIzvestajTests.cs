using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AltaZo.Util;
using Albeno.Systems.Configurations;
using BibliotekaKlasa.Kolekcije;
using ClosedXML.Excel;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Albeno.Tests
{
    /// <summary>
    /// Excel reports from templates and the Excel document kept in the database, through the Office
    /// stand-in: showing Excel writes a new workbook to the temporary folder as &lt;template&gt;1.xlsx.
    /// </summary>
    [Collection("Baza")]
    public class ExcelIzvestajTests
    {
        static XLWorkbook Sablon(string naziv)
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Templates"));
            XLWorkbook sablon = new XLWorkbook();
            sablon.AddWorksheet("Prodaja").Cell(5, 1).Value = "Izveštaj o prodaji";
            return sablon;
        }

        static void Sacuvaj(XLWorkbook sablon, string naziv)
        {
            using (MemoryStream tok = new MemoryStream())
            {
                sablon.SaveAs(tok);
                File.WriteAllBytes(Path.Combine(Application.StartupPath, "Templates", naziv + ".xlt"), tok.ToArray());
            }
            File.Delete(Path.Combine(Path.GetTempPath(), naziv + "1.xlsx"));
        }

        static XLWorkbook Prikazan(string naziv)
        {
            return new XLWorkbook(new MemoryStream(File.ReadAllBytes(Path.Combine(Path.GetTempPath(), naziv + "1.xlsx"))));
        }

        static ExcelDocumentObject Celija(int red, int kolona, object vrednost, DetaljniRed uloga = DetaljniRed.Zaglavlje)
        {
            return new ExcelDocumentObject { DocumentRow = red, DocumentCol = kolona, Value = vrednost, FontBold = true, DETALJNIRED = uloga };
        }

        [Fact]
        public void IzvestajOdSablonaImaListZaSvakiDokumentIZaglavljePreduzeca()
        {
            Baza.Prijavi("admin", "admin");
            Sacuvaj(Sablon("A9Izvestaj"), "A9Izvestaj");
            ExcelReport izvestaj = new ExcelReport("A9Izvestaj", true, 2);
            izvestaj.EpSheets[1].SheetName = "Artikli";
            izvestaj.EpSheets[0].Add(Celija(6, 1, "Ukupno"));
            izvestaj.EpSheets[1].Add(Celija(5, 2, 12.5));

            izvestaj.ShowExcelDokument();

            using (XLWorkbook knjiga = Prikazan("A9Izvestaj"))
            {
                Assert.Equal(2, knjiga.Worksheets.Count);
                IXLWorksheet prodaja = knjiga.Worksheet("Prodaja"), artikli = knjiga.Worksheet("Artikli");
                foreach (IXLWorksheet list in new[] { prodaja, artikli })
                {
                    Assert.Equal("Galromex d.o.o. Beograd", list.Cell(1, 1).GetString());
                    Assert.Equal("Knez Mihailova 1", list.Cell(2, 1).GetString());
                    Assert.Equal("Beograd", list.Cell(3, 1).GetString());
                }
                Assert.Equal("Izveštaj o prodaji", prodaja.Cell(5, 1).GetString());
                Assert.True(prodaja.Cell(6, 1).Style.Font.Bold);
                Assert.Equal("Ukupno", prodaja.Cell(6, 1).GetString());
                Assert.Equal(12.5, artikli.Cell(5, 2).GetDouble());
            }

            // A report whose template is missing stops with Excel's error.
            Assert.Throws<COMException>(() => new ExcelReport("A9Nepostojeci", true, 1).ShowExcelDokument());

            // Report by matrix: the template's detail row (6) is repeated for the three detail rows and
            // the template's footer moves below them.
            XLWorkbook sablon = Sablon("A9Matrica");
            sablon.Worksheet(1).Cell(6, 1).Style.Font.Italic = true;
            sablon.Worksheet(1).Cell(7, 1).Value = "Kraj";
            Sacuvaj(sablon, "A9Matrica");
            ExcelReportMatrix matricni = new ExcelReportMatrix("A9Matrica", true, 1, new[] { 2 });
            ExcelMatrix matrica = matricni.EpSheets[0];
            for (int i = 0; i < 8; i++)
                matrica.Rows.Add();
            matrica.Rows[4][0] = Celija(5, 1, "Artikal");
            matrica.Rows[4][1] = Celija(5, 2, "Količina");
            string[] artikal = { "Mleko 1l", "Hleb 500g", "Jogurt" };
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 2; j++)
                    matrica.Rows[5 + i][j] = Celija(6 + i, 1 + j, j == 0 ? (object)artikal[i] : 10.0 * (i + 1), i < 2 ? DetaljniRed.Pozicija : DetaljniRed.KrajDetalja);

            matricni.ShowExcelDokument();

            using (XLWorkbook knjiga = Prikazan("A9Matrica"))
            {
                IXLWorksheet list = knjiga.Worksheet("Prodaja");
                Assert.Equal("Galromex d.o.o. Beograd", list.Cell(1, 1).GetString());
                Assert.Equal("Količina", list.Cell(5, 2).GetString());
                Assert.Equal(artikal, new[] { list.Cell(6, 1).GetString(), list.Cell(7, 1).GetString(), list.Cell(8, 1).GetString() });
                Assert.Equal(30.0, list.Cell(8, 2).GetDouble());
                Assert.True(list.Cell(8, 1).Style.Font.Italic);
                Assert.Equal("Kraj", list.Cell(9, 1).GetString());
            }
        }

        [Fact]
        public void ExcelDokumentIzBazeSeOtvaraIVracaUBazu()
        {
            Baza.Prijavi("admin", "admin");
            string mm = AppSettingsHelper.FormirajKonekcioniStringZaBazu("Galromex_MM");
            const int task = 900901;
            byte[] dokument;
            using (XLWorkbook knjiga = new XLWorkbook())
            using (MemoryStream tok = new MemoryStream())
            {
                knjiga.AddWorksheet("Task").Cell(1, 1).Value = "Plan";
                knjiga.SaveAs(tok);
                dokument = tok.ToArray();
            }
            int pkId;
            using (SqlConnection veza = new SqlConnection(mm))
            {
                veza.Open();
                SqlCommand upis = new SqlCommand("InsertPrijavaTaskDokument", veza) { CommandType = CommandType.StoredProcedure };
                upis.Parameters.AddWithValue("@sifra_preduzeca", 1);
                upis.Parameters.AddWithValue("@Fk_Task", task);
                upis.Parameters.AddWithValue("@Datum", new DateTime(2026, 3, 2));
                upis.Parameters.AddWithValue("@opis", "Plan");
                upis.Parameters.AddWithValue("@Fk_St_431", 2334);
                upis.Parameters.Add("@Dokument", SqlDbType.Image).Value = dokument;
                upis.Parameters.AddWithValue("@Kor_Id", 1);
                upis.ExecuteNonQuery();
                pkId = Convert.ToInt32(new SqlCommand("SELECT MAX(pk_id) FROM PrijavaTaskDokument WHERE Fk_Task = " + task, veza).ExecuteScalar());
            }

            EpExcelClient.EpMSExcelObject excel = new EpExcelClient.EpMSExcelObject(null, null);
            Assert.True(excel.EpOpenDocumentFromDataBase(dokument, 0, task, "Plan", new DateTime(2026, 3, 2), mm,
                "InsertPrijavaTaskDokument", "InsertPrijavaTaskDokument", 0, pkId));
            Excel._Worksheet otvoren = (Excel._Worksheet)excel.oEpExcelWorkBook.Sheets[1];
            Assert.Equal("Plan", ((Excel.Range)otvoren.Cells[1, 1]).Value);
            otvoren.Cells[1, 2] = 12;

            // A new document opens as a copy of its template.
            File.WriteAllBytes(Path.Combine(Path.GetTempPath(), "PlanSablon.xlsx"), dokument);
            EpExcelClient.EpMSExcelObject izSablona = new EpExcelClient.EpMSExcelObject(null, null);
            izSablona.EpOpenDocumentFromTemplate(Path.GetTempPath(), "PlanSablon.xlsx", 0, task, "Plan", new DateTime(2026, 3, 2), mm, "InsertPrijavaTaskDokument", "InsertPrijavaTaskDokument");
            Assert.Equal("Plan", ((Excel.Range)((Excel._Worksheet)izSablona.oEpExcelWorkBook.Sheets[1]).Cells[1, 1]).Value);
            Assert.True(excel.EpSaveDocument2SqlDB(new DateTime(2026, 3, 3), "Plan sa satima "));

            using (SqlConnection veza = new SqlConnection(mm))
            {
                veza.Open();
                SqlCommand citanje = new SqlCommand("SELECT opis, Datum, Dokument, Fk_St_431 FROM PrijavaTaskDokument WHERE Fk_Task = " + task + " AND pk_id >= " + pkId, veza);
                using (SqlDataReader red = citanje.ExecuteReader())
                {
                    Assert.True(red.Read());
                    Assert.Equal("Plan sa satima", red.GetString(0));
                    Assert.Equal(new DateTime(2026, 3, 3), red.GetDateTime(1));
                    using (XLWorkbook sacuvan = new XLWorkbook(new MemoryStream((byte[])red[2])))
                        Assert.Equal(12, sacuvan.Worksheet(1).Cell(1, 2).GetDouble());
                    Assert.False(red.Read());
                }
            }
        }
    }
}
