/*
 * Draws a read-only boolean grid column where a true value fills almost the whole cell with a
 * marker colour inside a gray outline, and false or unreadable values leave only the background.
 * Background and fore colours start as white and black and the marker as light green, and the Set
 * methods change them for the next paint. Paint lets the base column draw its check box, covers it
 * with the background, then draws the outline and the fill sized from the cell bounds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AltaZo.Util
{
	public class EpDataGridColorBoolColumnFullMark : System.Windows.Forms.DataGridBoolColumn
		{
        /// <summary>
        /// Back colour for rows other than the current one. Constructors that take no
        /// BackGroundColor keep white.
        /// </summary>
        Color m_BackGroundColor = Color.White;
        Color m_ForeColor = Color.Black;
        Color m_MarkerColor = Color.FromArgb(117, 226, 119);

        int m_tip = 0;

        EpConvert ec = new EpConvert();

        /// <summary>
        /// Sets only colours, read-only and empty null text; header, mapping name and width are
        /// left to the caller.
        /// </summary>
        public EpDataGridColorBoolColumnFullMark(Color BackGroundColor)
        {
            m_BackGroundColor = BackGroundColor;
            m_ForeColor = Color.Black;
            this.ReadOnly = true;
            this.NullText = "";
        }

        /// <summary>
        /// The header comes from bfMojCaption given IdLexeme as a string. Alignment comes from
        /// poravnanje, and the overloads without it use Left.
        /// </summary>
        public EpDataGridColorBoolColumnFullMark(Color BackGroundColor, Int32 IdLexeme, string mappingName, int width, HorizontalAlignment poravnanje)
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

        public EpDataGridColorBoolColumnFullMark(Color BackGroundColor, String headerText, string mappingName, int width, HorizontalAlignment poravnanje)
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

        public EpDataGridColorBoolColumnFullMark(Int32 IdLexeme, string mappingName, int width, HorizontalAlignment poravnanje)
        {
            this.NullText = "";
            this.HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = poravnanje;
            m_ForeColor = Color.Black;
        }

        public EpDataGridColorBoolColumnFullMark(String headerText, string mappingName, int width, HorizontalAlignment poravnanje)
        {
            this.NullText = "";
            this.HeaderText = headerText;
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = poravnanje;
            m_ForeColor = Color.Black;
        }

        public EpDataGridColorBoolColumnFullMark(Color BackGroundColor, Int32 IdLexeme, string mappingName, int width)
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

        /// <summary>
        /// Same as the overload above but with a literal header text and left alignment.
        /// </summary>
        public EpDataGridColorBoolColumnFullMark(Color BackGroundColor, String headerText, string mappingName, int width)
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

        public EpDataGridColorBoolColumnFullMark(Int32 IdLexeme, string mappingName, int width)
        {
            this.NullText = "";
            this.HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = HorizontalAlignment.Left;
            m_ForeColor = Color.Black;
        }

        public EpDataGridColorBoolColumnFullMark(String headerText, string mappingName, int width)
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
        /// Stored for the next Paint; no repaint is requested.
        /// </summary>
        public void SetBackColor(Color newBackColor)
        {
            m_BackGroundColor = newBackColor;
        }

        public void SetForeColor(Color newForeColor)
        {
            m_ForeColor = newForeColor;
        }

        /// <summary>
        /// Colour of the fill drawn for true values; it starts as light green.
        /// </summary>
        public void SetMarkerColor(Color newMarkerColor)
        {
            m_MarkerColor = newMarkerColor;
        }

        public void SetTip(int newtip)
        {
            m_tip = newtip;
        }

        /// <summary>
        /// The current row (Source.Position equal to RowNum) uses the table's selection back
        /// colour.
        /// </summary>
        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            Brush cellBackBrush = new SolidBrush(Source.Position == RowNum ? this.DataGridTableStyle.SelectionBackColor : m_BackGroundColor);
            Brush cellForeBrush = new SolidBrush(Source.Position == RowNum ? this.DataGridTableStyle.SelectionForeColor : m_ForeColor);

            // The base check box is painted first and then completely hidden by the fill on the
            // next line.
            base.Paint(g, Bounds, Source, RowNum, cellBackBrush, ForeBrush, AlignToRight);

            g.FillRectangle(cellBackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);

            // A null value, or one that Convert.ToBoolean rejects such as DBNull, leaves val
            // false, so the cell shows background only.
            bool val = false;
            try
            {
                val = Convert.ToBoolean(GetColumnValueAtRow(Source, RowNum));
            }
            catch { }

            if (val)
            {
                // The outline is inset 2 pixels from the left and 1 from the top. For a 60 by 18
                // cell it starts at X+2, Y+1 with size 55 by 15.
                g.DrawRectangle(new Pen(Brushes.Gray, 1), Bounds.X + 2, Bounds.Y + 1, Bounds.Width - 5, Bounds.Height - 3);
                // The fill starts one pixel inside the outline's top-left corner: for the same 60
                // by 18 cell it covers X+3, Y+2 with size 54 by 14.
                g.FillRectangle(new SolidBrush(m_MarkerColor), Bounds.X + 3, Bounds.Y + 2, Bounds.Width - 6, Bounds.Height - 4);
            }
        }
    }
}
