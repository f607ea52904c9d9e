using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AltaZo.Init;
using AltaZo.Util;
using BazneKlase;
using Xunit;

namespace Ui.Tests
{
    /// <summary>AltaZo's grid column style, row locating, the "Divcha" tab style and the safe conversions.</summary>
    public class AltaZoMrezaTests
    {
        /// <summary>
        /// Row location and cell painting both need the form shown and its messages pumped, so the
        /// grid has laid out its rows before any asserts.
        /// </summary>
        [Fact]
        public void Grid_column_paints_its_colour_rows_are_located_and_tabs_get_cut_corners()
        {
            DataTable dt = new DataTable("Artikal");
            dt.Columns.Add("Id", typeof(long));
            dt.Columns.Add("Naziv", typeof(string));
            dt.Rows.Add(5L, "Brasno");
            dt.Rows.Add(9L, "Secer");
            dt.Rows.Add(12L, "So");
            BaznaForma forma = new BaznaForma { Size = new Size(500, 400) };
            DataGrid grid = new DataGrid { Dock = DockStyle.Top, Height = 150 };
            DataGridTableStyle stil = new DataGridTableStyle { MappingName = "Artikal" };
            stil.GridColumnStyles.Add(new EpDataGridColorTextBoxColumn(Color.Yellow, "Naziv", "Naziv", 120, HorizontalAlignment.Left, ""));
            grid.TableStyles.Add(stil);
            grid.DataSource = dt;
            System.Windows.Forms.EpTabControl tab = new System.Windows.Forms.EpTabControl { Dock = DockStyle.Bottom };
            tab.DisplayStyleProvider = new System.Windows.Forms.EpTabStyleDivchaProvider(tab);
            tab.TabPages.Add("Zaglavlje");
            tab.TabPages.Add("Stavke");
            forma.Controls.Add(grid);
            forma.Controls.Add(tab);
            forma.Show();
            Dijalozi.Obradi();

            // Id 9 is in the second row, at index 1. An Id not in the view, such as 77, gives the
            // row count, 3.
            Assert.Equal(1, DataGridLocateRow.VratiCurrentRows(grid, dt.DefaultView, 9, "Id"));
            Assert.Equal(3, DataGridLocateRow.VratiCurrentRows(grid, dt.DefaultView, 77, "Id"));
            // Row 2, column 0 is the "So" cell of the yellow column. The sampled pixel sits near
            // its right edge, away from the left-aligned text.
            Rectangle celija = grid.GetCellBounds(2, 0);
            using (Bitmap b = new Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(b, new Rectangle(0, 0, grid.Width, grid.Height));
                Assert.Equal(Color.Yellow.ToArgb(), b.GetPixel(celija.Right - 4, celija.Top + 3).ToArgb());
            }
            Rectangle jezicak = tab.GetTabRect(0);
            using (GraphicsPath obris = tab.DisplayStyleProvider.GetTabBorder(0))
            {
                // The corner point is not on the border, but a point half the tab height along the
                // top is. The cut is Height / 2 wide, using integer division.
                Assert.DoesNotContain(new PointF(jezicak.X, jezicak.Y), obris.PathPoints);
                Assert.Contains(new PointF(jezicak.X + jezicak.Height / 2, jezicak.Y), obris.PathPoints);
            }
            // A string that does not parse gives 0; no exception is thrown.
            Assert.Equal(0, new EpConvert().Convert2Int32("12a"));
            forma.Close();
        }
    }
}
