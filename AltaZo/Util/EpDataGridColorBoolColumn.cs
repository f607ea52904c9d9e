/*
 * Draws a read-only boolean grid column with its own marker in place of the standard check box.
 * The marker is an 11-pixel gray square when m_tip is 0 or a 10-pixel gray circle when it is 1,
 * filled with the marker colour when the cell's value converts to true. Background, fore and
 * marker colours start as white, black and light green, and the Set methods change them for the
 * next paint. For each cell, Paint lets the base column draw, covers that with the background
 * colour, then places the outline and fill from the cell width. Any other m_tip value leaves the
 * cell as plain background.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AltaZo.Util
{
	public class EpDataGridColorBoolColumn : System.Windows.Forms.DataGridBoolColumn
		{
        /// <summary>
        /// Back colour for rows other than the current one. Constructors without a BackGroundColor
        /// argument keep this white.
        /// </summary>
        Color m_BackGroundColor = Color.White;
        Color m_ForeColor = Color.Black;
        Color m_MarkerColor = Color.FromArgb(117, 226, 119);

        /// <summary>
        /// Selects the marker shape: 0 is a square, 1 is a circle, and any other value draws no
        /// marker.
        /// </summary>
        int m_tip = 0;

        EpConvert ec = new EpConvert();

        /// <summary>
        /// Sets only colours, read-only and empty null text; header, mapping and width are left to
        /// the caller.
        /// </summary>
        public EpDataGridColorBoolColumn(Color BackGroundColor)
        {
            m_BackGroundColor = BackGroundColor;
            m_ForeColor = Color.Black;
            this.ReadOnly = true;
            this.NullText = "";
        }

        /// <summary>
        /// The header comes from bfMojCaption given IdLexeme as a string. Alignment is taken from
        /// poravnanje, while the overloads without it use Left.
        /// </summary>
        public EpDataGridColorBoolColumn(Color BackGroundColor, Int32 IdLexeme, string mappingName, int width, HorizontalAlignment poravnanje)
        {
            m_BackGroundColor = BackGroundColor;
            this.NullText = "";
            this.HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = poravnanje;
            m_ForeColor = Color.Black;
        }

        public EpDataGridColorBoolColumn(Color BackGroundColor, String headerText, string mappingName, int width, HorizontalAlignment poravnanje)
        {
            m_BackGroundColor = BackGroundColor;
            this.NullText = "";
            this.HeaderText = headerText;
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = poravnanje;
            m_ForeColor = Color.Black;
        }

        public EpDataGridColorBoolColumn(Int32 IdLexeme, string mappingName, int width, HorizontalAlignment poravnanje)
        {
            this.NullText = "";
            this.HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = poravnanje;
            m_ForeColor = Color.Black;
        }

        public EpDataGridColorBoolColumn(String headerText, string mappingName, int width, HorizontalAlignment poravnanje)
        {
            this.NullText = "";
            this.HeaderText = headerText;
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = poravnanje;
            m_ForeColor = Color.Black;
        }

        public EpDataGridColorBoolColumn(Color BackGroundColor, Int32 IdLexeme, string mappingName, int width)
        {
            m_BackGroundColor = BackGroundColor;
            this.NullText = "";
            this.HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = HorizontalAlignment.Left;
            m_ForeColor = Color.Black;
        }

        public EpDataGridColorBoolColumn(Color BackGroundColor, String headerText, string mappingName, int width)
        {
            m_BackGroundColor = BackGroundColor;
            this.NullText = "";
            this.HeaderText = headerText;
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = HorizontalAlignment.Left;
            m_ForeColor = Color.Black;
        }

        public EpDataGridColorBoolColumn(Int32 IdLexeme, string mappingName, int width)
        {
            this.NullText = "";
            this.HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = HorizontalAlignment.Left;
            m_ForeColor = Color.Black;
        }

        public EpDataGridColorBoolColumn(String headerText, string mappingName, int width)
        {
            this.NullText = "";
            this.HeaderText = headerText;
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = HorizontalAlignment.Left;
            m_ForeColor = Color.Black;
        }

        /// <summary>
        /// Takes effect at the next Paint; the grid is not asked to repaint here.
        /// </summary>
        public void SetBackColor(Color newBackColor)
        {
            m_BackGroundColor = newBackColor;
        }

        public void SetForeColor(Color newForeColor)
        {
            m_ForeColor = newForeColor;
        }

        public void SetMarkerColor(Color newMarkerColor)
        {
            m_MarkerColor = newMarkerColor;
        }

        /// <summary>
        /// The value is read on every Paint, both for the horizontal offset (11 or 10 pixels) and
        /// for the shape drawn.
        /// </summary>
        public void SetTip(int newtip)
        {
            m_tip = newtip;
        }

        /// <summary>
        /// The current row uses the table's selection back colour instead of m_BackGroundColor.
        /// </summary>
        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            Brush cellBackBrush = new SolidBrush(Source.Position == RowNum ? this.DataGridTableStyle.SelectionBackColor : m_BackGroundColor);
            Brush cellForeBrush = new SolidBrush(Source.Position == RowNum ? this.DataGridTableStyle.SelectionForeColor : m_ForeColor);

            // The base column's check box is drawn first and then fully covered by the fill below,
            // so only the custom marker stays visible.
            base.Paint(g, Bounds, Source, RowNum, cellBackBrush, ForeBrush, AlignToRight);

            g.FillRectangle(cellBackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);

            // startx is the left offset that centres the marker. If the conversion throws, it
            // stays 2.
            int startx = 2;
            try
            {
                // Integer division runs before Math.Abs: for a 50-pixel cell with m_tip 0, (50 -
                // 11) / 2 = 19. With m_tip 1, (50 - 10) / 2 = 20.
                int temp = Bounds.Width - (m_tip == 0 ? 11 : 10);
                Decimal temp2 = Math.Abs(temp / 2);
                startx = ec.Convert2Int32(temp2.ToString());
            }
            catch { }

            if (m_tip == 0)
            {
                // Square outline 11 by 11, 3 pixels below the top of the cell.
                g.DrawRectangle(new Pen(Brushes.Gray, 1), Bounds.X + startx, Bounds.Y + 3, 11, 11);
            }
            else if (m_tip == 1)
            {
                g.DrawEllipse(new Pen(Brushes.Gray, 1), Bounds.X + startx, Bounds.Y + 4, 10, 10);
            }

            // A value that cannot be converted, such as DBNull, throws inside the try and leaves
            // val false, so the cell shows an empty outline.
            bool val = false;
            try
            {
                val = Convert.ToBoolean(GetColumnValueAtRow(Source, RowNum));
            }
            catch { }

            if (val)
            {
                if (m_tip == 0)
                {
                    // The 8 by 8 fill sits 2 pixels inside the outline: with startx 19 it starts
                    // at X+21, Y+5.
                    g.FillRectangle(new SolidBrush(m_MarkerColor), Bounds.X + startx + 2, Bounds.Y + 5, 8, 8);
                }
                else if (m_tip == 1)
                {
                    g.FillEllipse(new SolidBrush(m_MarkerColor), Bounds.X + startx + 2, Bounds.Y + 5, 8, 8);
                }
            }
        }
    }
}
