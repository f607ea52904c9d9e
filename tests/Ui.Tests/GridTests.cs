using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BazneKlase;
using BibliotekaKlasa;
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
            DataGridView dgv = new DataGridView { Name = "dgvArtikli", Dock = DockStyle.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AllowUserToAddRows = false };
            forma.Controls.Add(dgv);
            dgv.DataSource = dt;
            return (forma, dgv);
        }

        /// <summary>
        /// Opens the grid's context menu over a cell as the user's right click does and clicks the item with the given ID.
        /// </summary>
        private static void Klikni(DataGridView dgv, int id)
        {
            Rectangle celija = dgv.GetCellDisplayRectangle(1, 1, false);
            Point tacka = new Point(celija.X + 5, celija.Y + 5);
            Cursor.Position = dgv.PointToScreen(tacka);
            dgv.CurrentCell = dgv.Rows[1].Cells[1];
            ContextMenuStrip cm = dgv.ContextMenuStrip;
            cm.Show(dgv, tacka);
            Dijalozi.Obradi();
            ToolStripItem stavka = cm.Items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(i.DropDownItems.OfType<ToolStripMenuItem>()))
                .OfType<ZenlaRix_ContextStripMenuItemBase>().First(i => i.CUSTOM_PODATAK.ID == id);
            // the user's click: the item's strip raises ItemClicked
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(stavka.Owner, new object[] { new ToolStripItemClickedEventArgs(stavka) });
            Dijalozi.Obradi();
        }

        [Fact]
        public void U2_context_menu_copies_the_row_and_exports_csv()
        {
            var (forma, dgv) = Ekran(Artikli());
            forma.KoristimLayoutDGV_Helper = true;
            ZenlaRix_DGV_ContextMenu meni = new ZenlaRix_DGV_ContextMenu();
            meni.BeginInit();
            meni.XOwnerForm = forma;
            meni.EndInit();
            forma.Show();
            Dijalozi.Obradi();
            Assert.Same(meni, dgv.ContextMenuStrip);

            Klikni(dgv, 17285);
            Assert.Contains("A2\tSecer\t120", Clipboard.GetText());

            string poruka = null;
            Dijalozi.Odgovori<Form>(f => { poruka = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)); f.Close(); });
            Klikni(dgv, 16642);
            string fajl = poruka.Split(' ').First(s => s.EndsWith(".csv"));
            string[] redovi = File.ReadAllLines(fajl);
            Assert.Equal(4, redovi.Length);
            Assert.StartsWith("Sifra", redovi[0]);
            Assert.StartsWith("A3", redovi[3]);
            forma.Close();
        }

        [Fact]
        public void U3_header_right_click_opens_the_filter_popup_and_filters_the_grid()
        {
            var (forma, dgv) = Ekran(Artikli());
            ZenlaRix_DGV_Sort_Filter_Component filter = new ZenlaRix_DGV_Sort_Filter_Component();
            filter.SetXEnableDGVFilter(dgv, true);
            forma.Show();
            Dijalozi.Obradi();

            string greska = null;
            Dijalozi.Odgovori<Form>(f => { greska = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)); f.Close(); }, f => !f.GetType().FullName.StartsWith("epKontroleNew"));
            MethodInfo klik = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
            klik.Invoke(dgv, new object[] { new DataGridViewCellMouseEventArgs(1, -1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)) });
            Dijalozi.Obradi();

            Form popup = Dijalozi.Prvi(f => f.GetType().FullName == "epKontroleNew.ZenlaRix_DGV_Sort_Filter_Form");
            Assert.Null(greska);
            Assert.NotNull(popup);
            CheckedListBox vrednosti = (CheckedListBox)popup.Controls["lstVrednosti"];
            for (int i = 0; i < vrednosti.Items.Count; i++)
                vrednosti.SetItemChecked(i, vrednosti.Items[i].ToString() != "So");
            ((Button)popup.Controls["btnPrimeni"]).PerformClick();
            Dijalozi.Obradi();

            Assert.Equal(2, dgv.Rows.Count);
            Assert.DoesNotContain(dgv.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Naziv"].Value == "So");
            Assert.True(ZenlaRix_DGV_Sort_Filter_Component.GetFiltersForGrid(dgv).Single().HasFilter);
            forma.Close();
        }
    }
}
