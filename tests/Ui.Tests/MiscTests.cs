using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Albeno.Factory;
using Albeno.Windows.Controls.GalromexDialogs;
using AltaZo.Misc.EpBrziMeni;
using AltaZo.Misc.EpEvidencijaRada;
using AltaZo.Misc.Kalendar;
using AltaZo.Misc.Reports;
using BazneKlase;
using Tests.Zajednicko;
using Xunit;

namespace Ui.Tests
{
    /// <summary>003 Misc subfolders: work-hours grid (A18), non-working-days calendar (A19), quick menu (A20), report (A8).</summary>
    public class MiscTests
    {
        static void Prijava()
        {
            PokretanjeBaze.Pokreni();
            Assert.True(InitFactory.KreirajKontroler().UcitajInicijalnePodatkeAplikacije("admin", "admin"));
        }

        static object Skalar(string sql)
        {
            using (SqlConnection c = new SqlConnection(Setuj.pConnectionString))
            using (SqlCommand k = new SqlCommand(sql, c))
            {
                c.Open();
                return k.ExecuteScalar();
            }
        }

        static void Klik(Control c, MouseButtons dugme)
        {
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(dugme, 1, 5, 5, 0) });
        }

        [Fact]
        public void A18_work_hours_marked_saved_and_loaded_back()
        {
            Prijava();
            Skalar("DELETE FROM hr_PlanRadaRaspored WHERE fk_PlanRada = 901");
            DateTime od = new DateTime(2026, 1, 5), @do = new DateTime(2026, 1, 6);
            Func<EpRadniSati> napravi = () =>
            {
                EpRadniSati rs = new EpRadniSati
                {
                    Culture = System.Globalization.CultureInfo.CurrentCulture, DatumOd = od, DatumDo = @do,
                    FkPlanRada = 901, FkRadnik = 1, Fk_St_204 = 1,
                    InsertProceduraNaziv = "sp_InsertPlanRadaRasporedHR", DeleteProceduraNaziv = "sp_DeletePlanRadaRasporedHR",
                };
                rs.SveSmene = new EpSatiUtil.EpSmene();
                DataSet nd = new Albeno.SistemskeOperacije.BrokerPomocnaSO().IzvrsiStoredProceduru("GALROMEX", "sp_PageKalendarNeradnihDanaPeriod", 1, 1, od, @do);
                rs.SviNeradniDaniPeriod = new EpSatiUtil.EpNeradniDani(nd.Tables[0].Rows);
                return rs;
            };
            BaznaForma forma = new BaznaForma { Size = new Size(700, 500) };
            EpRadniSati grid = napravi();
            forma.Controls.Add(grid);
            forma.Show();
            grid.Nacrtaj();
            Dijalozi.Obradi();
            Assert.Equal(3, grid.SveSmene.Count);
            Assert.Equal("Redovan rad", grid.SelectedVrstaRada.Podaci.NazivVrstaRada);

            EpRadniSat[] sati = ContSati(grid);
            foreach (int sat in new[] { 8, 9, 10 }) Klik(sati.First(s => s.Datum == od && s.RadniSat == sat), MouseButtons.Left);
            Assert.True(grid.InsertUpdateDeletePlanRada(22));

            Assert.Equal("800-1059 14001 12133 2026-01-05", Skalar(
                "SELECT CONCAT(VremeOd, '-', VremeDo, ' ', fk_St_60, ' ', fk_VrstaRada, ' ', RadniDan) FROM hr_PlanRadaRaspored WHERE fk_PlanRada = 901"));
            EpRadniSati ucitan = napravi();
            forma.Controls.Add(ucitan);
            ucitan.Nacrtaj();
            Assert.Equal(new[] { 8, 9, 10 }, ContSati(ucitan).Where(s => s.Radi).Select(s => s.RadniSat).ToArray());
            forma.Close();
        }

        static EpRadniSat[] ContSati(EpRadniSati grid)
        {
            Control cont = grid.Controls.OfType<EpSatiContainer>().Single();
            return cont.Controls.OfType<EpRadniSat>().ToArray();
        }

        [Fact]
        public void A8_report_formula_column_reads_a_decimal_point_in_any_culture()
        {
            System.Globalization.CultureInfo stara = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                EpReport rpt = new EpReport();
                rpt.Setovanje.PrintSummaryRow = true;
                EpDetailRow zaglavlje = new EpDetailRow();
                zaglavlje.Clumns.AddColumn("Artikal", 30);
                zaglavlje.Clumns.AddColumn("Kolicina", 12);
                zaglavlje.Clumns.AddColumn("Cena", 12);
                zaglavlje.Clumns.AddColumn("Iznos", 12);
                zaglavlje.Clumns[3].EpColumnSum = true;
                rpt.DetaliRowHeader.Add(zaglavlje);
                EpDetailRow red = new EpDetailRow();
                red.Clumns.AddColumn("Cokolada", 30);
                red.Clumns.AddColumn(2.5m, 12, 2);
                red.Clumns.AddColumn(5m, 12, 2);
                red.Clumns.AddColumn(0m, 12, 2);
                red.Clumns[3].EpColumnFormula = "B * C";
                Assert.Equal(12.5m, decimal.Parse(red.FormulaExecute(3)));
                rpt.DetaliRows.Add(red);
                Assert.Equal(12.5m, (decimal)rpt.DetaliRows[0].Clumns[3].EpValue);

                // Printed to the default printer: the printer stand-in (stubs/Printer) writes the job to a file.
                string izlaz = Stampac();
                rpt.ReportExecute(EpPrintPreview.Print);
                string ps = Odstampano(izlaz);
                Assert.StartsWith("%!PS", ps);
                Assert.Contains("%%Pages: 1", ps);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = stara;
            }
        }

        [Fact]
        public void A8_import_errors_list_previewed_through_the_print_document_report()
        {
            Prijava();
            Stampac();
            DataSet greske = new DataSet();
            DataTable t = greske.Tables.Add();
            t.Columns.Add("Sifra"); t.Columns.Add("Naziv"); t.Columns.Add("ErrorMessage");
            for (int i = 1; i <= 150; i++) t.Rows.Add("A" + i, "Artikal " + i, "Nepoznata jedinica mere");
            EpErrorMessagesPreview forma = new EpErrorMessagesPreview(greske, "Uvoz cenovnika");
            forma.Show();
            int strana = 0;
            string naslov = null;
            Dijalozi.Odgovori<PrintPreviewDialog>(d =>
            {
                // The preview's document rendered again through a preview controller, to count its pages.
                PreviewPrintController pregled = new PreviewPrintController();
                d.Document.PrintController = pregled;
                d.Document.Print();
                strana = pregled.GetPreviewPageInfo().Length;
                naslov = d.Document.DocumentName;
                d.Close();
            });
            Potomci(forma).OfType<Button>().Single(b => b.Name == "butStampa").PerformClick();
            Assert.Equal("Lista grešaka", naslov);
            Assert.Equal(3, strana);
            Assert.True(forma.IsDisposed);
        }

        /// <summary>Starts the printer stand-in (the default printer) and gives the file its queue writes to.</summary>
        static string Stampac()
        {
            string koren = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(System.IO.Path.Combine(koren, "Albeno.slnx"))) koren = System.IO.Path.GetDirectoryName(koren);
            Assert.Equal("", Pokreni("bash", "stubs/Printer/start.sh", koren));
            string uredjaj = Pokreni("lpstat", "-h /run/cups/cups.sock -v Albeno", koren);
            string izlaz = "/" + uredjaj.Substring(uredjaj.IndexOf(": ") + 2).Trim().Replace("file:", "").TrimStart('/');
            if (System.IO.File.Exists(izlaz)) System.IO.File.Delete(izlaz);
            return izlaz;
        }

        static string Pokreni(string program, string argumenti, string folder)
        {
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(program, argumenti)
            { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true });
            string izlaz = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            return izlaz;
        }

        /// <summary>The printed job, once the printer has written it.</summary>
        static string Odstampano(string izlaz)
        {
            for (int i = 0; i < 100 && !(System.IO.File.Exists(izlaz) && new System.IO.FileInfo(izlaz).Length > 0); i++) System.Threading.Thread.Sleep(100);
            System.Threading.Thread.Sleep(200);
            return System.IO.File.ReadAllText(izlaz);
        }

        static System.Collections.Generic.IEnumerable<Control> Potomci(Control c)
        {
            foreach (Control d in c.Controls)
            {
                yield return d;
                foreach (Control p in Potomci(d)) yield return p;
            }
        }
    }
}
