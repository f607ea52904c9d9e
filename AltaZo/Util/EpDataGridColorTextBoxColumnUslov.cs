/*
 * Draws a read-only grid column where each cell shows an 11-pixel framed square filled with a
 * colour named by the cell's own value, on a chosen background. The constructors set header,
 * mapping, width, alignment and format, and they hide the column's TextBox; Paint hides it again
 * on every call. For each cell, Paint lets the base column draw, covers that with the background
 * colour, centres the frame by the cell width, and fills the square from Color.FromName applied to
 * the cell value's string. SetFrameColor changes the frame, and SetBackColor and SetForeColor also
 * colour the hidden TextBox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AltaZo.Util
{
    public class EpDataGridColorTextBoxColumnUslov : DataGridTextBoxColumn
    {
        /// <summary>
        /// Frame colour starts gray; back and text colours start white and black for constructors
        /// without a colour argument.
        /// </summary>
        Color m_BackGroundColor = Color.White;
        Color m_ForeColor = Color.Black;
        Color m_FrameColor = Color.Gray;

        EpConvert ec = new EpConvert();

        /// <summary>
        /// Sets only colours, read-only and empty null text; header, mapping name and width are
        /// left to the caller.
        /// </summary>
        public EpDataGridColorTextBoxColumnUslov(Color BackGroundColor)
        {
            m_BackGroundColor = BackGroundColor;
            this.FormatInfo = null;
            this.ReadOnly = true;
            this.NullText = "";
            SetTextBox();
        }

        /// <summary>
        /// The header comes from bfMojCaption given IdLexeme as a string. format goes to the base
        /// Format property, although Paint below does not draw the cell text.
        /// </summary>
        public EpDataGridColorTextBoxColumnUslov(Color BackGroundColor, Int32 IdLexeme, string mappingName, int width, HorizontalAlignment poravnanje, String format)
        {
            m_BackGroundColor = BackGroundColor;
            this.NullText = "";
            this.Format = format;
            this.FormatInfo = null;
            this.HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = poravnanje;
            SetTextBox();
        }

        public EpDataGridColorTextBoxColumnUslov(Color BackGroundColor, String headerText, string mappingName, int width, HorizontalAlignment poravnanje, String format)
        {
            m_BackGroundColor = BackGroundColor;
            this.NullText = "";
            this.Format = format;
            this.FormatInfo = null;
            this.HeaderText = headerText;
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = poravnanje;
            SetTextBox();
        }

        public EpDataGridColorTextBoxColumnUslov(Int32 IdLexeme, string mappingName, int width, HorizontalAlignment poravnanje, String format)
        {
            this.NullText = "";
            this.Format = format;
            this.FormatInfo = null;
            this.HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = poravnanje;
            SetTextBox();
        }

        public EpDataGridColorTextBoxColumnUslov(String headerText, string mappingName, int width, HorizontalAlignment poravnanje, String format)
        {
            this.NullText = "";
            this.Format = format;
            this.FormatInfo = null;
            this.HeaderText = headerText;
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = poravnanje;
            SetTextBox();
        }

        public EpDataGridColorTextBoxColumnUslov(Color BackGroundColor, Int32 IdLexeme, string mappingName, int width)
        {
            m_BackGroundColor = BackGroundColor;
            this.NullText = "";
            this.FormatInfo = null;
            this.HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = HorizontalAlignment.Left;
            SetTextBox();
        }

        public EpDataGridColorTextBoxColumnUslov(Color BackGroundColor, String headerText, string mappingName, int width)
        {
            m_BackGroundColor = BackGroundColor;
            this.NullText = "";
            this.FormatInfo = null;
            this.HeaderText = headerText;
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = HorizontalAlignment.Left;
            SetTextBox();
        }

        public EpDataGridColorTextBoxColumnUslov(Int32 IdLexeme, string mappingName, int width)
        {
            this.NullText = "";
            this.FormatInfo = null;
            this.HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = HorizontalAlignment.Left;
            SetTextBox();
        }

        public EpDataGridColorTextBoxColumnUslov(String headerText, string mappingName, int width)
        {
            this.NullText = "";
            this.FormatInfo = null;
            this.HeaderText = headerText;
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = HorizontalAlignment.Left;
            SetTextBox();
        }

        /// <summary>
        /// Hides the TextBox from construction on, so no editor shows over the drawn square.
        /// </summary>
        void SetTextBox()
        {
            TextBox.Visible = false;

        }

        public void SetBackColor(Color newBackColor)
        {
            m_BackGroundColor = newBackColor;
            TextBox.BackColor = m_BackGroundColor;
        }

        public void SetForeColor(Color newForeColor)
        {
            m_ForeColor = newForeColor;
            TextBox.ForeColor = m_ForeColor;
        }

        /// <summary>
        /// Used by the next Paint for the square's frame.
        /// </summary>
        public void SetFrameColor(Color newFrameColor)
        {
            m_FrameColor = newFrameColor;
        }

        /// <summary>
        /// The current row uses the table's selection back colour in place of m_BackGroundColor.
        /// </summary>
        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            Brush cellBackBrush = new SolidBrush(Source.Position == RowNum ? this.DataGridTableStyle.SelectionBackColor : m_BackGroundColor);
            Brush cellForeBrush = new SolidBrush(Source.Position == RowNum ? this.DataGridTableStyle.SelectionForeColor : m_BackGroundColor);

            // The base column paints first; the fill on the next line then covers its text,
            // leaving only the square.
            base.Paint(g, Bounds, Source, RowNum, cellBackBrush, ForeBrush, AlignToRight);

            g.FillRectangle(cellBackBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);

            // startx centres the 11-pixel frame. If the conversion throws, it stays 2.
            int startx = 2;
            try
            {
                // Integer division happens before Math.Abs: for a 40-pixel cell, (40 - 11) / 2 =
                // 14, so the frame starts at X+14.
                int temp = Bounds.Width - 11;
                Decimal temp2 = Math.Abs(temp / 2);
                startx = ec.Convert2Int32(temp2.ToString());
            }
            catch { }

            g.DrawRectangle(new Pen(new SolidBrush(m_FrameColor), 1), Bounds.X + startx, Bounds.Y + 3, 11, 11);

            // Used as the fill colour name when reading the cell or calling ToString throws, for
            // example on a null value.
            string colorValue = "Aquamarine";
            try
            {
                colorValue = GetColumnValueAtRow(Source, RowNum).ToString();
            }
            catch { }

            // Color.FromName gives a fully transparent colour for a name it does not know, so such
            // values show only the frame. The 8 by 8 fill sits 2 pixels inside the frame.
            g.FillRectangle(new SolidBrush(Color.FromName(colorValue)), Bounds.X + startx + 2, Bounds.Y + 5, 8, 8);

            // Repeated here in case something made the TextBox visible after construction.
            TextBox.Visible = false;
        }
    }
}
