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
    /// <summary>003 Misc subfolders: work-hours grid, non-working-days calendar, quick menu, report.</summary>
    public class MiscTests
    {
        /// <summary>
        /// Starts the database and logs in as admin; every database test depends on this login
        /// succeeding.
        /// </summary>
        static void Prijava()
        {
            PokretanjeBaze.Pokreni();
            Assert.True(InitFactory.KreirajKontroler().UcitajInicijalnePodatkeAplikacije("admin", "admin"));
        }

        /// <summary>
        /// Opens a fresh connection per call and returns the first column of the first row. DELETE
        /// statements also go through here, and their result is ignored.
        /// </summary>
        static object Skalar(string sql)
        {
            using (SqlConnection c = new SqlConnection(Setuj.pConnectionString))
            using (SqlCommand k = new SqlCommand(sql, c))
            {
                c.Open();
                return k.ExecuteScalar();
            }
        }

        /// <summary>
        /// OnMouseDown and the other handlers are protected, so they are raised by reflection; the
        /// point (5, 5) lies inside the control.
        /// </summary>
        static void Klik(Control c, MouseButtons dugme)
        {
            System.Reflection.BindingFlags z = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            typeof(Control).GetMethod("OnMouseDown", z).Invoke(c, new object[] { new MouseEventArgs(dugme, 1, 5, 5, 0) });
            if (c is EpDan)
            {
                // A day is a check box: a left click toggles it, then the button's release reaches the calendar.
                if (dugme == MouseButtons.Left) typeof(Control).GetMethod("OnClick", z).Invoke(c, new object[] { EventArgs.Empty });
                typeof(Control).GetMethod("OnMouseUp", z).Invoke(c, new object[] { new MouseEventArgs(dugme, 1, 5, 5, 0) });
            }
        }

        [Fact]
        public void Work_hours_marked_saved_and_loaded_back()
        {
            Prijava();
            // Clears plan 901 so that the single-value query below sees only the row written by
            // this run.
            Skalar("DELETE FROM hr_PlanRadaRaspored WHERE fk_PlanRada = 901");
            DateTime od = new DateTime(2026, 1, 5), @do = new DateTime(2026, 1, 6);
            // Both grids are built with identical settings, so the second one reads back exactly
            // what the first one saved.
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

            // The three consecutive hours 8, 9 and 10 are stored as a single row running from 8:00
            // to 10:59, shown as "800-1059".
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
            // Single throws unless the grid holds exactly one hours container.
            Control cont = grid.Controls.OfType<EpSatiContainer>().Single();
            return cont.Controls.OfType<EpRadniSat>().ToArray();
        }

        [Fact]
        public void Non_working_days_loaded_marked_saved_and_read_back()
        {
            Prijava();
            // Removes the 7 January header together with its details, so each run starts with that
            // day unchecked.
            Skalar("DELETE d, k FROM hr_KalendarNeradnihDana k LEFT JOIN hr_KalendarNeradnihDanaDetalji d ON d.fk_KalendarNeradnihDana = k.pk_id WHERE k.Datum = '2026-01-07'");
            BaznaForma forma = new BaznaForma { Size = new Size(760, 560) };
            EpKalendarNeradnihDana kal = OtvoriKalendar(forma);
            EpDan novaGodina = Dan(kal, 1);
            // 1 January is already non-working in the data, so the loaded calendar shows it
            // checked.
            Assert.True(novaGodina.Checked);
            Assert.Equal("Nova godina, prvi dan", novaGodina.Detalji.Cast<DanDetalji>().Single(d => d.PkIdDanDetalji == 14001).Opis);

            // The user marks 7 January as a non-working day and describes it as a religious holiday.
            kal.Akcija = AltaZo.Util.FormAction.Izmena;
            EpDan bozic = Dan(kal, 7);
            Klik(bozic, MouseButtons.Left);
            Klik(bozic, MouseButtons.Right);
            Dijalozi.Obradi();
            Assert.True(bozic.Checked);
            Potomci(kal).OfType<ListBox>().Single().SelectedItem = "Verski praznik";
            Potomci(kal).Single(c => c.Name == "TbOpisNeradnogDana").Text = "Božić";
            // Only 7 January counts as changed; days checked while loading are not listed.
            Assert.Equal(new[] { bozic }, kal.ListaIzmenjenihDana.Values.Cast<EpDan>().ToArray());

            // The calendar only collects the changes; its host writes them.
            using (SqlConnection c = new SqlConnection(Setuj.pConnectionString))
            {
                c.Open();
                foreach (EpDan dan in kal.ListaIzmenjenihDana.Values)
                {
                    // LAST_INSERT_ID is read in the same command on the same connection, so it
                    // returns this header's new key, which the detail rows need.
                    SqlCommand k = new SqlCommand("INSERT INTO hr_KalendarNeradnihDana (fk_preduzece, Godina, Datum, Fk_St_147) VALUES (@p, @g, @d, @st); SELECT LAST_INSERT_ID()", c);
                    k.Parameters.AddWithValue("@p", Setuj.pAktivnoPreduzece);
                    k.Parameters.AddWithValue("@g", dan.Godina);
                    k.Parameters.AddWithValue("@d", dan.Datum);
                    k.Parameters.AddWithValue("@st", dan.PitalicaDaNe_FkSt147);
                    int id = Convert.ToInt32(k.ExecuteScalar());
                    foreach (DanDetalji d in dan.ListaIzmenjenihDetalja.Values)
                    {
                        SqlCommand kd = new SqlCommand("INSERT INTO hr_KalendarNeradnihDanaDetalji (fk_KalendarNeradnihDana, Fk_St_203, Opis) VALUES (@k, @st, @o)", c);
                        kd.Parameters.AddWithValue("@k", id);
                        kd.Parameters.AddWithValue("@st", d.VrstaNeradnogDana_FkSt203);
                        kd.Parameters.AddWithValue("@o", d.Opis);
                        kd.ExecuteNonQuery();
                    }
                }
            }
            forma.Close();

            // A fresh form and calendar read the day back from the database, not from the objects
            // edited above.
            forma = new BaznaForma { Size = new Size(760, 560) };
            EpDan ucitan = Dan(OtvoriKalendar(forma), 7);
            Assert.True(ucitan.Checked);
            Assert.Equal(617, ucitan.PitalicaDaNe_FkSt147);
            // The nonzero-key filter leaves out details that have no key.
            Assert.Equal("Božić", ucitan.Detalji.Cast<DanDetalji>().Single(d => d.PkIdDanDetalji != 0 && d.VrstaNeradnogDana_FkSt203 == 14012).Opis);
            forma.Close();
        }

        /// <summary>The calendar on a screen showing January 2026, with the month's non-working days loaded as its host loads them.</summary>
        static EpKalendarNeradnihDana OtvoriKalendar(BaznaForma forma)
        {
            EpKalendarNeradnihDana kal = new EpKalendarNeradnihDana();
            forma.Controls.Add(kal);
            forma.Show();
            Dijalozi.Obradi();
            // The month is filled before the loop, because Dan can only find days that already
            // exist in it.
            kal.KalendarReFill(2026, 1);
            DataSet nd = new Albeno.SistemskeOperacije.BrokerPomocnaSO().IzvrsiStoredProceduru("GALROMEX", "sp_PageKalendarNeradnihDanaPeriod",
                Setuj.pAktivnoPreduzece, 1, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31));
            foreach (DataRow r in nd.Tables[0].Rows)
            {
                EpDan dan = Dan(kal, ((DateTime)r["Datum"]).Day);
                // A day is checked only when Fk_st_147 equals 617; any other value leaves it
                // unchecked.
                dan.Checked = Convert.ToInt32(r["Fk_st_147"]) == 617;
                dan.PkIdKalendarNeradnihDana = Convert.ToInt32(r["Pk_Id"]);
            }
            Dijalozi.Obradi();
            return kal;
        }

        static EpDan Dan(EpKalendarNeradnihDana kal, int dan)
        {
            return kal.TestKalendar.TekuciMesec.DaniMeseca.Cast<EpDan>().Single(d => d.Dan == dan);
        }

        [Fact]
        public void Report_formula_column_reads_a_decimal_point_in_any_culture()
        {
            System.Globalization.CultureInfo stara = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator. The finally block restores the thread's
            // culture so that other tests are not affected.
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
                // B and C are the second and third columns: 2.5 * 5 = 12.5.
                red.Clumns[3].EpColumnFormula = "B * C";
                // decimal.Parse uses de-DE here, so "12.5" would read as 125; the assert therefore
                // also checks the separator in the returned string.
                Assert.Equal(12.5m, decimal.Parse(red.FormulaExecute(3)));
                rpt.DetaliRows.Add(red);
                // Adding the row stores the formula's result in the column's EpValue.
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
        public void Import_errors_list_previewed_through_the_print_document_report()
        {
            Prijava();
            // Called only to start the printer and remove an old output file; the path it returns
            // is not needed.
            Stampac();
            DataSet greske = new DataSet();
            DataTable t = greske.Tables.Add();
            t.Columns.Add("Sifra"); t.Columns.Add("Naziv"); t.Columns.Add("ErrorMessage");
            // 150 rows are enough to fill three preview pages.
            for (int i = 1; i <= 150; i++) t.Rows.Add("A" + i, "Artikal " + i, "Nepoznata jedinica mere");
            EpErrorMessagesPreview forma = new EpErrorMessagesPreview(greske, "Uvoz cenovnika");
            forma.Show();
            int strana = 0;
            string naslov = null;
            Dijalozi.Odgovori<PrintPreviewDialog>(d =>
            {
                // The preview's document rendered again through a preview controller, to count its pages.
                PreviewPrintController pregled = new PreviewPrintController();
                // A PreviewPrintController renders the pages into memory. GetPreviewPageInfo then
                // returns one entry per page.
                d.Document.PrintController = pregled;
                d.Document.Print();
                strana = pregled.GetPreviewPageInfo().Length;
                naslov = d.Document.DocumentName;
                d.Close();
            });
            Potomci(forma).OfType<Button>().Single(b => b.Name == "butStampa").PerformClick();
            Assert.Equal("Lista grešaka", naslov);
            Assert.Equal(3, strana);
            // The print button also closes and disposes the form.
            Assert.True(forma.IsDisposed);
        }

        /// <summary>Starts the printer stand-in (the default printer) and gives the file its queue writes to.</summary>
        static string Stampac()
        {
            string koren = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(System.IO.Path.Combine(koren, "Albeno.slnx"))) koren = System.IO.Path.GetDirectoryName(koren);
            // The start script must exit with 0 and print nothing.
            Assert.Equal("", Pokreni("bash", "stubs/Printer/start.sh", koren));
            string uredjaj = Pokreni("lpstat", "-h /run/cups/cups.sock -v Albeno", koren);
            string izlaz = "/" + uredjaj.Substring(uredjaj.IndexOf(": ") + 2).Trim().Replace("file:", "").TrimStart('/');
            // The old job is deleted so that Odstampano waits for the new one instead of reading a
            // stale file.
            if (System.IO.File.Exists(izlaz)) System.IO.File.Delete(izlaz);
            return izlaz;
        }

        static string Pokreni(string program, string argumenti, string folder)
        {
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(program, argumenti)
            { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true });
            // Output is read to the end before WaitForExit; otherwise a full pipe would keep the
            // process from exiting.
            string izlaz = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            return izlaz;
        }

        /// <summary>The printed job, once the printer has written it.</summary>
        static string Odstampano(string izlaz)
        {
            // Waits at most 100 × 100 ms = 10 s for a non-empty file. If the file never appears,
            // ReadAllText throws.
            for (int i = 0; i < 100 && !(System.IO.File.Exists(izlaz) && new System.IO.FileInfo(izlaz).Length > 0); i++) System.Threading.Thread.Sleep(100);
            // A little extra time so that the job can finish being written after its first bytes
            // appear.
            System.Threading.Thread.Sleep(200);
            return System.IO.File.ReadAllText(izlaz);
        }

        /// <summary>
        /// Depth-first, yielding each control before its children.
        /// </summary>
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
