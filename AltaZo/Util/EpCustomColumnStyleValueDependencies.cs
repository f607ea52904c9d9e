/*
 * Draws a read-only grid column whose cells show a small coloured square, optionally followed by
 * text, with the colour, border pen and text supplied by handlers of
 * EpCustomValueDependenciesPaint. For each cell, Paint builds event args from the cell's value and
 * default settings, raises the event, and reads the colour, pen and text back only when IsOk is
 * set. It then lets the base column paint the background. It draws the square, centred when there
 * is no text and near the left edge when there is, and calls DrawValueText to write the text to
 * the square's right. Abort, Commit and Edit do nothing, so the grid never edits or writes back
 * through this column.
 */
using BibliotekaKlasa;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BazneKlase;
using AltaZo.Util.EpEvents;
using AltaZo.Util.EpEventHandlers;

namespace AltaZo.Util
{
    public class EpCustomColumnStyleValueDependencies : DataGridTextBoxColumn
    {

        /// <summary>
        /// Raised once per painted cell. After it returns, Paint reads IsOk, ValueColor, BorderPen
        /// and VALUE_TEXT from the args, so a handler changes the cell by setting those.
        /// </summary>
        public event AltaZo.Util.EpEventHandlers.EpGrid_CustomColumnStyleValueDependenciesEvenHandler EpCustomValueDependenciesPaint;

        /// <summary>
        /// Without subscribers this raises nothing, and Paint keeps its white square, light gray
        /// border and empty text.
        /// </summary>
        protected virtual void OnEpCustomValueDependenciesPaint(AltaZo.Util.EpEvents.EpGrid_CustomColumnStyleValueDependenciesEventArgs e)
        {
            if (EpCustomValueDependenciesPaint != null)
            {
                EpCustomValueDependenciesPaint(this, e);
            }
        }

        /// <summary>
        /// Ignores pcol and sets nothing beyond the base defaults, so header, mapping name and
        /// width must be set by the caller.
        /// </summary>
        public EpCustomColumnStyleValueDependencies(System.ComponentModel.PropertyDescriptor pcol) : base()
        {
        }

        /// <summary>
        /// The header comes from BazneKlase.BazneFunkcije.bfMojCaption given IdLexeme as a string.
        /// The column is read-only and centred, and null cells show no text.
        /// </summary>
        public EpCustomColumnStyleValueDependencies(Int32 IdLexeme, string mappingName, int width) : base()
        {
            this.NullText = "";
            this.FormatInfo = null;
            this.HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = HorizontalAlignment.Center;
        }

        public EpCustomColumnStyleValueDependencies(String headerText, string mappingName, int width) : base()
        {
            this.NullText = "";
            this.FormatInfo = null;
            this.HeaderText = headerText;
            this.MappingName = mappingName;
            this.ReadOnly = true;
            this.Width = width;
            this.Alignment = HorizontalAlignment.Center;
        }

        /// <summary>
        /// Left empty so a cancelled edit has nothing to undo.
        /// </summary>
        protected override void Abort(int RowNum)
        {
        }

        /// <summary>
        /// Returns true without writing anything, so the grid treats every commit as done and the
        /// source row is never changed here.
        /// </summary>
        protected override bool Commit(System.Windows.Forms.CurrencyManager DataSource, int RowNum)
        {
            return true;
        }

        /// <summary>
        /// Left empty so no editor is shown when a cell is entered.
        /// </summary>
        protected override void Edit(System.Windows.Forms.CurrencyManager Source, int Rownum, System.Drawing.Rectangle Bounds, bool ReadOnly, string InstantText, bool CellIsVisible)
        {
        }

        /// <summary>
        /// Draws one cell; the order is event, background, square, then text, and each step paints
        /// over the one before.
        /// </summary>
        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle Bounds, System.Windows.Forms.CurrencyManager Source, int RowNum, System.Drawing.Brush BackBrush, System.Drawing.Brush ForeBrush, bool AlignToRight)
        {

            // Defaults used when no handler sets IsOk: a white square, a light gray 1.25-pixel
            // border and no text. m_ForeColor is the text colour passed to DrawValueText.
            Color cellBackColor = Color.White;
            Color m_ForeColor = Color.White;
            Color valueColor = cellBackColor;
            Pen borderPen = new Pen(Color.LightGray, 1.25F);
            string bound_text = "";

          //• Event Arguments                                                                                 • //

            var e = new EpGrid_CustomColumnStyleValueDependenciesEventArgs(false, valueColor, borderPen, this.GetColumnValueAtRow(Source, RowNum), "", Source,
                                                                          true, this.Alignment);

            OnEpCustomValueDependenciesPaint(e);

            // When there is no subscriber or IsOk stays false, the defaults above are kept.
            if (e.IsOk)
            {
              //• Event Valiabiles setings                                                                      • //

                valueColor = e.ValueColor;
                borderPen = e.BorderPen;
                // Text that ZenlaRix_IsNullOrWhiteSpace reports as blank becomes empty, which also
                // moves the square to the centre below.
                bound_text = (e.VALUE_TEXT.ZenlaRix_IsNullOrWhiteSpace()) ? "" : e.VALUE_TEXT;
            }

            // The current row (Source.Position) uses the table's selection back colour; every
            // other row uses white.
            Brush cellBackBrush = new SolidBrush(Source.Position == RowNum ? this.DataGridTableStyle.SelectionBackColor : cellBackColor);
            Brush cellForeBrush = new SolidBrush(Source.Position == RowNum ? this.DataGridTableStyle.SelectionForeColor : cellBackColor);

            Brush cellValueBrush = valueColor.ZenlaRix_BrushFromColor();

            cellValueBrush = valueColor.ZenlaRix_BrushFromColor();

            // The same brush is passed as both back and fore brush, so whatever text the base
            // column draws comes out in the background colour.
            base.Paint(g, Bounds, Source, RowNum, cellBackBrush, cellBackBrush, AlignToRight);

            int cell_hight = Bounds.Height;
            int cell_border = 10;
            int cell_width = Bounds.Width;

            // sp is the margin that centres the 10-pixel square vertically; for a 20-pixel-high
            // cell, sp = (20 - 10) / 2 = 5.
            int sp = (cell_hight - cell_border) / 2;
            // With no text, the square is centred in both directions: in an 80 by 20 cell it sits
            // at X+35, Y+5. With text, it sits at X+5, Y+5, leaving room on its right.
            Rectangle rc = (bound_text.ZenlaRix_IsNullOrWhiteSpace()) ? new Rectangle(Bounds.X + (cell_width - cell_border) / 2, Bounds.Y + (cell_hight - cell_border) / 2, cell_border, cell_border) : new Rectangle(Bounds.X + sp, Bounds.Y + sp, cell_border, cell_border);
            
          //• Painting of a CEL VALUE                                                                         • //

            g.FillRectangle(cellValueBrush, rc);

            g.DrawRectangle(borderPen, rc);

          //• Printing the bound TEXT                                                                         • //
          
            if (!bound_text.ZenlaRix_IsNullOrWhiteSpace()) { DrawValueText(Bounds, bound_text, g, rc, m_ForeColor); }

            // Keeps the base column's text box hidden so it never covers the custom drawing.
            this.TextBox.Visible = false;
        }

        /// <summary>
        /// Writes the text on one line, vertically centred and cut with an ellipsis, in a rectangle
        /// that starts one pixel right of the square and spans the cell's height. The font copies
        /// the grid's family and size in regular style and is disposed after drawing.
        /// </summary>
        private void DrawValueText(Rectangle Bounds, string text, Graphics g, Rectangle rc, Color m_ForeColor)
        {
          //• Printing the bound TEXT                                                                         • //

            TextFormatFlags flag = TextFormatFlags.Default;
            Font font = new Font(this.DataGridTableStyle.DataGrid.Font.FontFamily, this.DataGridTableStyle.DataGrid.Font.Size, FontStyle.Regular);

            Rectangle textRect = new Rectangle(rc.Right + 1, Bounds.Top, Bounds.Width - (rc.Width + 1), Bounds.Height);
            TextRenderer.DrawText(g, text, font, textRect, m_ForeColor, flag | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            font.Dispose();
        }
    }
}
