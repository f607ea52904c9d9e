/*
 * Draws a read-only text grid column in chosen background and text colours, switching to the
 * table's selection colours on the current row. The constructors set header, mapping name, width,
 * alignment and, in some overloads, a format string, and they leave FormatInfo null and null text
 * empty. Paint hands its own brushes to the base column, so the base still formats and writes the
 * value, and then gives the column's TextBox the same colours so an open editor matches the cell.
 * SetBackColor and SetForeColor update the stored colours and the TextBox at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AltaZo.Util
{
    public class EpDataGridColorTextBoxColumn : DataGridTextBoxColumn
    {
        /// <summary>
        /// Back and text colours for rows other than the current one. Constructors without a colour
        /// argument keep white and black.
        /// </summary>
        Color m_BackGroundColor = Color.White;
        Color m_ForeColor = Color.Black;

        /// <summary>
        /// Sets only colours, read-only and empty null text; header, mapping name and width are
        /// left to the caller.
        /// </summary>
        public EpDataGridColorTextBoxColumn(Color BackGroundColor)
        {
            m_BackGroundColor = BackGroundColor;
            this.FormatInfo = null;
            this.ReadOnly = true;
            this.NullText = "";
            SetTextBox();
        }

        /// <summary>
        /// format becomes the base column's Format, used when the cell value is turned into text.
        /// FormatInfo is set to null and the header comes from bfMojCaption given IdLexeme as a
        /// string.
        /// </summary>
        public EpDataGridColorTextBoxColumn(Color BackGroundColor, Int32 IdLexeme, string mappingName, int width, HorizontalAlignment poravnanje, String format)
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

        public EpDataGridColorTextBoxColumn(Color BackGroundColor, String headerText, string mappingName, int width, HorizontalAlignment poravnanje, String format)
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

        public EpDataGridColorTextBoxColumn(Int32 IdLexeme, string mappingName, int width, HorizontalAlignment poravnanje, String format)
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

        public EpDataGridColorTextBoxColumn(String headerText, string mappingName, int width, HorizontalAlignment poravnanje, String format)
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

        /// <summary>
        /// Overloads without poravnanje use left alignment, and those without format keep the base
        /// column's default format.
        /// </summary>
        public EpDataGridColorTextBoxColumn(Color BackGroundColor, Int32 IdLexeme, string mappingName, int width)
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

        public EpDataGridColorTextBoxColumn(Color BackGroundColor, String headerText, string mappingName, int width)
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

        public EpDataGridColorTextBoxColumn(Int32 IdLexeme, string mappingName, int width)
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

        public EpDataGridColorTextBoxColumn(String headerText, string mappingName, int width)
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

        void SetTextBox()
        {
        }

        /// <summary>
        /// Also colours the TextBox right away, so an editor already shown changes before the next
        /// cell paint.
        /// </summary>
        public void SetBackColor(Color newBackColor)
        {
            m_BackGroundColor = newBackColor;
            TextBox.BackColor = m_BackGroundColor;
        }

        /// <summary>
        /// Also sets the TextBox text colour at once, matching what Paint will use on rows that are
        /// not current.
        /// </summary>
        public void SetForeColor(Color newForeColor)
        {
            m_ForeColor = newForeColor;
            TextBox.ForeColor = m_ForeColor;
        }

        /// <summary>
        /// Unlike the bool columns, this passes both custom brushes to the base, so the base column
        /// draws the text itself in m_ForeColor, or in the selection fore colour on the current
        /// row.
        /// </summary>
        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            Brush cellBackBrush = new SolidBrush(Source.Position == RowNum ? this.DataGridTableStyle.SelectionBackColor : m_BackGroundColor);
            Brush cellForeBrush = new SolidBrush(Source.Position == RowNum ? this.DataGridTableStyle.SelectionForeColor : m_ForeColor);

            base.Paint(g, Bounds, Source, RowNum, cellBackBrush, cellForeBrush, AlignToRight);

            // Sets the TextBox colours on every paint from the painted row. When the current row
            // is painted, the editor takes the selection colours.
            TextBox.BackColor = Source.Position == RowNum ? this.DataGridTableStyle.SelectionBackColor : m_BackGroundColor;
            TextBox.ForeColor = Source.Position == RowNum ? this.DataGridTableStyle.SelectionForeColor : m_ForeColor;
        }
        }
}
