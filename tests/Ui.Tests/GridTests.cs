using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Albeno.Factory;
using Albeno.Windows.Controls.GalromexDialogs;
using BazneKlase;
using BibliotekaKlasa;
using Tests.Zajednicko;
using Xunit;

namespace Ui.Tests
{
    public class GridTests
    {
        private static DataTable Artikli()
        {
            DataTable dt = new DataTable("Artikli");
            dt.Columns.Add("Sifra", typeof(string));
            dt.Columns.Add("Naziv", typeof(string));
            dt.Columns.Add("Cena", typeof(decimal));
            dt.Rows.Add("A1", "Brasno", 80m);
            dt.Rows.Add("A2", "Secer", 120m);
            dt.Rows.Add("A3", "So", 40m);
            return dt;
        }

        private static (BaznaForma, DataGridView) Ekran(DataTable dt)
        {
            BaznaForma forma = new BaznaForma { Size = new Size(500, 300) };
            // With no new-row line, Rows.Count equals the data rows, for example 2 after
            // filtering.
            DataGridView dgv = new DataGridView { Name = "dgvArtikli", Dock = DockStyle.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AllowUserToAddRows = false };
            forma.Controls.Add(dgv);
            dgv.DataSource = dt;
            return (forma, dgv);
        }

        [Fact]
        public void Header_right_click_opens_the_filter_popup_and_filters_the_grid()
        {
            // FormFactory loads epKontroleNew.dll from the program's start folder, which under the test runner is the
            // runner's own folder.
            File.Copy(typeof(epKontroleNew.ZenlaRix_DGV_Sort_Filter_Form).Assembly.Location, Path.Combine(Application.StartupPath, "epKontroleNew.dll"), true);
            var (forma, dgv) = Ekran(Artikli());
            ZenlaRix_DGV_Sort_Filter_Component filter = new ZenlaRix_DGV_Sort_Filter_Component();
            filter.SetXEnableDGVFilter(dgv, true);
            forma.Show();
            Dijalozi.Obradi();

            string greska = null;
            // Any new form outside epKontroleNew counts as an error dialog. Its control texts are
            // collected, and the filter popup itself is excluded.
            Timer odgovor = Dijalozi.Odgovori<Form>(f => { greska = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)); f.Close(); }, f => !f.GetType().FullName.StartsWith("epKontroleNew"));
            MethodInfo klik = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
            // Column 1 is Naziv. Row -1 marks the header, and the right button is the one that
            // opens the popup.
            klik.Invoke(dgv, new object[] { new DataGridViewCellMouseEventArgs(1, -1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)) });
            Dijalozi.Obradi();

            Form popup = Dijalozi.Prvi(f => f.GetType().FullName == "epKontroleNew.ZenlaRix_DGV_Sort_Filter_Form");
            // No error dialog is expected, so the timer is removed before it could answer
            // something later.
            odgovor.Dispose();
            Assert.Null(greska);
            Assert.NotNull(popup);
            CheckedListBox vrednosti = (CheckedListBox)popup.Controls["lstVrednosti"];
            // Every value except "So" stays checked, so applying leaves two rows.
            for (int i = 0; i < vrednosti.Items.Count; i++)
                vrednosti.SetItemChecked(i, vrednosti.Items[i].ToString() != "So");
            ((Button)popup.Controls["btnPrimeni"]).PerformClick();
            Dijalozi.Obradi();

            Assert.Equal(2, dgv.Rows.Count);
            Assert.DoesNotContain(dgv.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Naziv"].Value == "So");
            Assert.True(ZenlaRix_DGV_Sort_Filter_Component.GetFiltersForGrid(dgv).Single().HasFilter);
            forma.Close();
        }

        /// <summary>
        /// A right click as Mono delivers it: WM_CONTEXTMENU at the point, which also tells the menu its source control.
        /// </summary>
        private static void DesniKlik(DataGridView dgv, Point tacka)
        {
            Point ekran = dgv.PointToScreen(tacka);
            // The screen point goes in lParam, Y in the high 16 bits and X in the low. For (100,
            // 200) that is (200 << 16) | 100. The mask keeps a negative X from spilling into Y.
            Message m = Message.Create(dgv.Handle, 0x7B, dgv.Handle, (IntPtr)((ekran.Y << 16) | (ekran.X & 0xffff)));
            // Invoking the base WndProc through reflection still dispatches virtually to the
            // grid's override.
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dgv, new object[] { m });
            Dijalozi.Obradi();
        }

        /// <summary>
        /// A click on a menu item: the menu raises ItemClicked for it.
        /// </summary>
        private static void Klik(ToolStrip meni, string stavka)
        {
            // The item is found by name. The event is raised directly, so it does not depend on
            // the item being visible.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(meni, new object[] { new ToolStripItemClickedEventArgs(meni.Items[stavka]) });
            Dijalozi.Obradi();
        }

        [Fact]
        public void Context_menu_copies_a_row_and_exports_the_grid_to_csv()
        {
            PokretanjeBaze.Pokreni();
            Assert.True(InitFactory.KreirajKontroler().UcitajInicijalnePodatkeAplikacije("admin", "admin"));
            var (forma, dgv) = Ekran(Artikli());
            forma.KoristimLayoutDGV_Helper = true;
            ZenlaRix_DGV_ContextMenu meni = new ZenlaRix_DGV_ContextMenu();
            // XOwnerForm is set inside the init bracket, so it is in place when EndInit runs.
            meni.BeginInit();
            meni.XOwnerForm = forma;
            meni.EndInit();
            forma.Show();
            Dijalozi.Obradi();
            // Row 1 holds A2, and that is the row the copy command must produce.
            dgv.CurrentCell = dgv.Rows[1].Cells[0];

            DesniKlik(dgv, new Point(60, 50));
            ToolStripMenuItem kopiraj = (ToolStripMenuItem)dgv.ContextMenuStrip.Items["cmi16640"];
            Assert.Equal("Kopiraj", kopiraj.Text);
            Klik(kopiraj.DropDown, "cmi17285");
            Assert.Contains("A2\tSecer\t120", Clipboard.GetText());

            string fajl = null;
            // The export reports the written file's path in its message. That path is captured
            // here and read below.
            Dijalozi.Odgovori<PorukaDlg>(f => { fajl = f.Poruka; f.Close(); });
            DesniKlik(dgv, new Point(60, 50));
            Klik(dgv.ContextMenuStrip, "cmi16642");
            string[] redovi = File.ReadAllLines(fajl);
            // One header line and three data lines. A2 is at index 2, after A1.
            Assert.Equal(4, redovi.Length);
            Assert.StartsWith("Sifra", redovi[0]);
            Assert.StartsWith("A2", redovi[2]);
            forma.Close();
        }
    }
}
