/*
 * A read-only Windows Forms DataGrid column style that draws each cell itself and never hosts an
 * editor. The brush overload of Paint picks back and fore colors from the selected row, the row
 * parity and optional custom colors. It then repaints a header band whose sort arrow is read from
 * the bound DataView's Sort string, and branches on the paint type. The branches draw masked text,
 * an image decoded from a byte array, a color swatch from an ARGB integer or an HTML color string,
 * or a framed square filled with a named color. The edit overrides do nothing and Commit returns
 * false, so no value is written back.
 */
#region 

using BazneKlase;
using BibliotekaKlasa;
using Albeno.Kontroleri.Utils;
using Albeno.Windows.Controls;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace AltaZo.Util
{
    public class EpCustomDataGridTextBoxColumn : DataGridColumnStyle, ICustomDataGridColumn
    {
        /// <summary>
        /// Recomputed by PaintColumnHeader on every cell paint, so it reflects the Sort string of
        /// the row source seen at the most recent paint.
        /// </summary>
        private SortOrder epSort = SortOrder.None;
        public SortOrder EpSort
        {
            get
            {
                return epSort;
            }
        }

      

        /// <summary>
        /// Paint replaces this with the grid's BackColor at the start of each call, or with a
        /// lightened custom color when m_BackGroundColorNew is set.
        /// </summary>
        private Color m_BackGroundColor = System.Drawing.Color.White;
        /// <summary>
        /// Color.Empty means no custom background. Any other value turns on the custom-color path
        /// in Paint.
        /// </summary>
        private Color m_BackGroundColorNew = System.Drawing.Color.Empty;
        private Color m_ForeColor = System.Drawing.Color.Black;
        /// <summary>
        /// Applied only when a custom background is also set; a custom fore color on its own is
        /// ignored by Paint.
        /// </summary>
        private Color m_ForeColorNew = System.Drawing.Color.Empty;
        /// <summary>
        /// Selects the drawing branch in Paint and limits Locate, which can only become true for
        /// NormalniTekst.
        /// </summary>
        private EpCustomDataGridColumnPaintType PaintType = EpCustomDataGridColumnPaintType.NormalniTekst;
        private Color m_FrameColor = System.Drawing.Color.Gray;
        /// <summary>
        /// Chooses the formatting in GetMaskedValueString. Only constructors that take a mask, or
        /// the decimal-places constructor, change it from Tekst.
        /// </summary>
        TbMask dataMask = TbMask.Tekst;
        /// <summary>
        /// Read only by the Decimal mask.
        /// </summary>
        int DecimalPlaces = 2;
        /// <summary>
        /// Left edge used by ColumnBounds. It changes only through the ColumnX setter and stays 0
        /// until a caller sets it.
        /// </summary>
        int columnX = 0;

        /// <summary>
        /// <para>mappingName, Naziv kolone</para>
        /// <para>width, sirina kolone</para>
        /// <para>mask, format zapisa</para>
        /// <para>alignment, poravnanje teksta</para>
        /// </summary>
        public EpCustomDataGridTextBoxColumn(string headerText, string mappingName, int width, TbMask mask, HorizontalAlignment alignment)
        {
            // With NullText empty, a DBNull cell shows as an empty string, because
            // GetMaskedValueString substitutes NullText only when it is not blank or whitespace.
            NullText = "";
            HeaderText = headerText;
            MappingName = mappingName;
            ReadOnly = true;
            Width = width;
            Alignment = alignment;
            this.dataMask = mask;
            SetTextBox();
        }

        public EpCustomDataGridTextBoxColumn(string headerText, string mappingName, int width)
        {
            NullText = "";
            HeaderText = headerText;
            MappingName = mappingName;
            ReadOnly = true;
            Width = width;
            Alignment = HorizontalAlignment.Left;
            this.dataMask = TbMask.Tekst;
            SetTextBox();
        }

        /// <summary>
        /// Overloads taking IdLexeme get the header text from bfMojCaption, passing the id
        /// formatted as a decimal string.
        /// </summary>
        public EpCustomDataGridTextBoxColumn(int IdLexeme, string mappingName, int width, TbMask mask, HorizontalAlignment alignment)
        {
            NullText = "";
            HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            MappingName = mappingName;
            ReadOnly = true;
            Width = width;
            Alignment = alignment;
            this.dataMask = mask;
            SetTextBox();
        }

        public EpCustomDataGridTextBoxColumn(int IdLexeme, string mappingName, int width)
        {
            NullText = "";
            HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            MappingName = mappingName;
            ReadOnly = true;
            Width = width;
            Alignment = HorizontalAlignment.Left;
            dataMask = TbMask.Tekst;
            SetTextBox();
        }

        /// <summary>
        /// The paint-type constructors leave the mask at Tekst, so NormalniTekst cells built this
        /// way print the value's ToString.
        /// </summary>
        public EpCustomDataGridTextBoxColumn(int IdLexeme, string mappingName, int width, EpCustomDataGridColumnPaintType paintType)
        {
            NullText = "";
            HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            MappingName = mappingName;
            ReadOnly = true;
            Width = width;
            Alignment = HorizontalAlignment.Left;
            PaintType = paintType;
            SetTextBox();
        }

        public EpCustomDataGridTextBoxColumn(string headerText, string mappingName, int width, EpCustomDataGridColumnPaintType paintType)
        {
            NullText = "";
            HeaderText = headerText;
            MappingName = mappingName;
            ReadOnly = true;
            Width = width;
            Alignment = HorizontalAlignment.Left;
            PaintType = paintType;
            SetTextBox();
        }

        /// <summary>
        /// Forces the Decimal mask and right alignment, so only the number of decimal places
        /// varies.
        /// </summary>
        public EpCustomDataGridTextBoxColumn(int IdLexeme, string mappingName, int width, int decimalPlaces)
        {
            NullText = "";
            HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            MappingName = mappingName;
            ReadOnly = true;
            Width = width;
            Alignment = HorizontalAlignment.Right;
            this.dataMask = TbMask.Decimal;
            DecimalPlaces = decimalPlaces;
            SetTextBox();
        }

        /// <summary>
        /// backColor becomes m_BackGroundColorNew. Paint uses it as-is on even rows and lightened
        /// with LightLight on odd rows. foreColor takes effect only if backColor is not
        /// Color.Empty.
        /// </summary>
        public EpCustomDataGridTextBoxColumn(int IdLexeme, string mappingName, int width, TbMask mask, int decimalPlaces, HorizontalAlignment alignment, Color backColor, Color foreColor)
        {
            NullText = "";
            HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            MappingName = mappingName;
            ReadOnly = true;
            Width = width;
            Alignment = alignment;
            dataMask = mask;
            DecimalPlaces = decimalPlaces;
            m_BackGroundColorNew = backColor;
            m_ForeColorNew = foreColor;
            SetTextBox();
        }

        void SetTextBox()
        {
        }

        public void SetBackColor(Color newBackColor)
        {
            m_BackGroundColor = newBackColor;
        }

        public void SetForeColor(Color newForeColor)
        {
            m_ForeColor = newForeColor;
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {

        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {

        }

        private void TextBoxHandle(Rectangle Bounds, SolidBrush backBrush, SolidBrush foreBrush)
        {
        }

        protected override void Paint(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight)
        {
            bool Alternate = false;
            // The grid's BackColor is re-read on every call, so the base background follows the
            // grid and not an earlier SetBackColor value.
            m_BackGroundColor = this.DataGridTableStyle.DataGrid.BackColor;
         
            bool isSpecialBack = false;

            if (m_BackGroundColorNew != System.Drawing.Color.Empty)
            {
                m_BackGroundColor = System.Windows.Forms.ControlPaint.LightLight(m_BackGroundColorNew);
                isSpecialBack = true;
            }

            // The custom fore color is copied only when the custom background is active, keeping
            // the two custom colors paired.
            if ((!(m_ForeColorNew.Equals(Color.Empty))) && (isSpecialBack))
            {
                m_ForeColor = m_ForeColorNew;
            }

            // Rows 0, 2, 4… are treated as alternate rows.
            if( RowNum % 2 == 0)
            {
                Alternate = true;
            }
  
            // Worked case with a custom background set: the selected row gets SelectionBackColor,
            // row 4 gets the custom color, and row 5 gets LightLight of it. Without a custom
            // color, row 4 gets AlternatingBackColor and row 5 gets the grid BackColor.
            SolidBrush backBrush = new SolidBrush(Source.Position == RowNum ? DataGridTableStyle.SelectionBackColor : Alternate ? isSpecialBack ? m_BackGroundColorNew :  DataGridTableStyle.AlternatingBackColor : m_BackGroundColor );
            SolidBrush foreBrush = new SolidBrush(Source.Position == RowNum ? DataGridTableStyle.SelectionForeColor : m_ForeColor);

            // The header band is repainted from every cell paint, which also refreshes epSort
            // before the branches below run.
            PaintColumnHeader(g, Bounds, Source);
            TextFormatFlags gridControlAlignment;
            switch (PaintType)
            {
                 case EpCustomDataGridColumnPaintType.NormalniTekst:

                    // Maps the column's HorizontalAlignment to the matching TextRenderer flag; any
                    // value other than Left or Center is drawn right-aligned.
                    gridControlAlignment = Alignment == HorizontalAlignment.Left ? TextFormatFlags.Left : Alignment == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Right;

                    // The fill reaches one pixel below Bounds.
                    g.FillRectangle(backBrush, new Rectangle(Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height + 1));

                    Font cellFont = new Font(DataGridTableStyle.DataGrid.Font.FontFamily, DataGridTableStyle.DataGrid.Font.Size, FontStyle.Regular);

                    // The current cell is highlighted only when marking is on, the grid's current
                    // row and column match this cell, and the grid has focus. Otherwise the text
                    // stays regular on the row brush.
                    if (MarkCurrentCell)
                    {
                        if ((RowIndex == RowNum) && (DataGridTableStyle.DataGrid.CurrentCell.ColumnNumber == ColumnIndex))
                        {
                            if (DataGridTableStyle.DataGrid.Focused)
                            {
                                cellFont = new Font(DataGridTableStyle.DataGrid.Font.FontFamily, DataGridTableStyle.DataGrid.Font.Size, FontStyle.Bold);
                                g.FillRectangle(System.Windows.Forms.ControlPaint.LightLight(DataGridTableStyle.SelectionBackColor).ZenlaRix_BrushFromColor(), Bounds);
                            }
                        }
                    }

                    // The value is formatted through the column's mask before drawing, so
                    // conversion failures become empty text and never stop painting.
                    string cellText = GetMaskedValueString(GetColumnValueAtRow(Source, RowNum)); 
                    // The flags keep the text on one line, centered vertically, and end it with an
                    // ellipsis when it is wider than the cell.
                    TextRenderer.DrawText(g, cellText, cellFont, Bounds, foreBrush.Color, gridControlAlignment | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);

                    cellFont.Dispose();
                    break;

                case EpCustomDataGridColumnPaintType.SlikaIzObjekta:
                     foreBrush = backBrush;
                    g.FillRectangle(backBrush, new Rectangle(Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height + 1));
                    if (!PaintImage(g, Bounds, Source, RowNum, backBrush, foreBrush, AlignToRight, Alternate))
                    {
                       
                    }
                    break;

                case EpCustomDataGridColumnPaintType.ObojiPozadinuUslovno:
                    g.FillRectangle(backBrush, new Rectangle(Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height + 1));
                    PaintUslovAsColor(g, Bounds, Source, RowNum, backBrush, foreBrush, AlignToRight, Alternate);
                    break;

                case EpCustomDataGridColumnPaintType.ObojiPozadinuUslovnoHex:
                    g.FillRectangle(backBrush, new Rectangle(Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height + 1));
                    PaintUslovAsColorHex(g, Bounds, Source, RowNum, backBrush, foreBrush, AlignToRight, Alternate);
                    break;

                case EpCustomDataGridColumnPaintType.CheckBoxUslovno:
                    g.FillRectangle(backBrush, new Rectangle(Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height + 1));
                    PaintUslovAsCheckBox(g, Bounds, Source, RowNum, backBrush, foreBrush, AlignToRight, Alternate);
                    break;
            }

            // Only the left edge and a bottom line one pixel inside Bounds are drawn for each
            // cell.
            Pen pen = new Pen(DataGridTableStyle.GridLineColor, .25F);
            try
            {
                //Left Lines
                g.DrawLine(pen, new Point(Bounds.Left, Bounds.Top), new Point(Bounds.Left, Bounds.Bottom));
                //Bottom Lines
                g.DrawLine(pen, new Point(Bounds.Left, Bounds.Bottom - 1), new Point(Bounds.Right, Bounds.Bottom - 1));
            }
            finally
            {
                if (pen != null) ((IDisposable)pen).Dispose();
            }

        }

        /// <summary>
        /// Formats the value by dataMask. Any exception, such as a DBNull or an unconvertible value
        /// reaching a Convert call, is swallowed. In that case the result is NullText when the data
        /// is DBNull and NullText has content, and an empty string otherwise.
        /// </summary>
        private string GetMaskedValueString(object data)
        {
             string sValue = "";
            try
            {
                switch (dataMask)
                {
                    case TbMask.Tekst:
                        // DBNull.ToString returns an empty string without throwing, so under Tekst
                        // a DBNull never reaches the NullText substitution.
                        sValue = data.ToString();
                        break;

                    case TbMask.NumerikInt16:
                        sValue = Convert.ToInt16(data).ToString();
                        break;

                    case TbMask.NumerikInt32:
                        sValue = Convert.ToInt32(data).ToString();
                        break;

                    case TbMask.NumerikInt64:
                        sValue = Convert.ToInt64(data).ToString();
                        break;

                    case TbMask.Decimal:
                        // The value goes through AspToDecimal and then ZenlaRix_DecimalString with
                        // DecimalPlaces, which defaults to 2.
                        sValue = EpExtendedMethodes.ZenlaRix_DecimalString(AspExt.AspToDecimal(data), DecimalPlaces);
                        break;

                    case TbMask.Datum:
                        sValue = EpExtendedMethodes.ZenlaRix_ShortDateString(Convert.ToDateTime(data).Date);
                        break;

                    case TbMask.Vreme:
                        // Value types other than TimeSpan, DateTime or Int16 leave this at zero
                        // before it is formatted.
                        TimeSpan tsVreme =new TimeSpan();
                        if (data is TimeSpan)
                        {
                            tsVreme = (TimeSpan)data;
                        }
                        else if (data is DateTime)
                        {
                            tsVreme = ((DateTime)data).TimeOfDay;
                        }
                        else if (data is Int16)
                        {
                            // An Int16 is read as HHMM: 1430 gives hour 14 and minute 30. A value
                            // like 1275 gives TimeSpan(12, 75, 0), which the TimeSpan constructor
                            // carries over to 13:15.
                            var svreme = data.ToString();
                            var sat = Convert.ToInt32(svreme) / 100;
                            var minut = Convert.ToInt32(svreme) - (sat * 100);
                            tsVreme = new TimeSpan(sat, minut, 0);
                        }
                        sValue = EpExtendedMethodes.ZenlaRix_TimeToString(tsVreme, true);
                        break;

                    case TbMask.DateTime:
                        // Passing the current culture's DateTimeFormat as the format provider
                        // gives that culture's general date and time pattern.
                        sValue = Convert.ToDateTime(data).ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat);

                        break;
                }
            }
            catch
            {
                if (data == DBNull.Value)
                {
                    if (!EpExtendedMethodes.ZenlaRix_IsNullOrWhiteSpace(NullText))
                    {
                        sValue = NullText;
                    }
                }
            }
            return sValue;
        }

        /// <summary>
        /// Reads the sort from the current row's DataView, so the bound list must have a current
        /// item that is a DataRowView. The sort is detected by substring search: MappingName
        /// anywhere in Sort marks the column sorted, and "DESC" anywhere makes it descending.
        /// </summary>
        private void PaintColumnHeader(Graphics graphics, Rectangle Bounds, CurrencyManager Source)
        {
            epSort = SortOrder.None;
            string documentPicked = ((DataRowView)Source.Current).DataView.Sort.ToString();
            if (documentPicked.Contains(MappingName))
            {
                if (documentPicked.Contains("DESC"))
                {
                    epSort = SortOrder.Descending;
                }
                else
                {
                    epSort = SortOrder.Ascending;
                }
            }

            // The band is placed at fixed grid coordinates y 19 to 39 whatever the cell's
            // Bounds.Y. Only rectangle_1's right edge is used, to place the 22×20 arrow box 20
            // pixels in from the column's right edge.
            Rectangle rectangle_0 = new Rectangle(Bounds.X, 0, Bounds.Width, 20);
            Rectangle rectangle_1 = new Rectangle(Bounds.X, 0, Bounds.Width, 39);
            Rectangle rectangle_2 = new Rectangle(Bounds.X, 19, Bounds.Width, 20);
            Rectangle rectangle_3 = new Rectangle(rectangle_1.Right - 20, 20, 22, 20);

            Color[] colors = new Color[3] { EpAplUtilities.ASP_COLORTABLE.Background,
        ControlPaint.Light(EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor2),
         ControlPaint.Light(EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor1) };

            // Three gradient stops pair with the three colors: the background at the top, then the
            // lightened band colors at 40% and at the bottom.
            float[] numArray = new float[3] { 0.0f, 0.4f, 1f };
            using (LinearGradientBrush lgb = ZenlaRix_GraphicsUtil.ZenlaRix_GetLGB(rectangle_2, colors, numArray))
            {
                graphics.FillRectangle(lgb, rectangle_2);
            }

            // cue is the width reserved for the arrow. Example: Bounds.X 100 and Width 80 with a
            // sort give a text area from 100 to 160 and a divider at x 160. Without a sort, cue is
            // 0 and the text spans the full width.
            int cue = rectangle_2.Height;

            if (EpSort == SortOrder.Ascending)
            {
                // Ascending is drawn with a downward arrow and descending with an upward one.
                graphics.ZenlaRix_DrawTriangle(rectangle_3, ArrowDirection.Down, false);
            }
            else if (EpSort == SortOrder.Descending)
            {
                graphics.ZenlaRix_DrawTriangle(rectangle_3, ArrowDirection.Up, false);
            }
            else
            {
                cue = 0;
            }
            int x = rectangle_2.Right - cue;

            Rectangle rectangle_5 = new Rectangle(rectangle_2.X, rectangle_2.Y, rectangle_2.Width - cue, rectangle_2.Height);

            // Locate switches the header text to bold; it can only be true for NormalniTekst
            // columns.
            Font fontBold = new Font(this.DataGridTableStyle.HeaderFont.Name, this.DataGridTableStyle.HeaderFont.Size, Locate ? FontStyle.Bold : FontStyle.Regular);
            try
            {
                graphics.ZenlaRix_DrawText(this.HeaderText, fontBold, rectangle_5, EpAplUtilities.ASP_COLORTABLE.Text,TextFormatFlags.SingleLine | TextFormatFlags.HorizontalCenter |  TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }

            finally
            {
                if (fontBold != null) ((IDisposable)fontBold).Dispose();
            }

            Pen pen = DataGridTableStyle.DataGrid.GridLineColor.ZenlaRix_PenFromColor();
            try
            {
                graphics.DrawRectangle(pen, rectangle_2);
                // A border-colored line is drawn along the band's bottom edge, over the bottom
                // side of the grid-line rectangle.
                graphics.DrawLine(EpAplUtilities.ASP_COLORTABLE.Border.ZenlaRix_PenFromColor(), new Point(rectangle_2.X, rectangle_2.Bottom), new Point(rectangle_2.Right, rectangle_2.Bottom));

                if (cue > 0)
                {
                    graphics.DrawLine(pen, new Point(x, rectangle_2.Y + 1), new Point(x, rectangle_2.Bottom - 1));
                }
            }
            finally
            {
                if (pen != null) ((IDisposable)pen).Dispose();
            }

        }

        /// <summary>
        /// Centers an 11×11 frame horizontally and fills an 8×8 square inside it with the color
        /// named by the cell value. Example: Width 40 gives (40−11)/2 = 14, so the frame starts 14
        /// px from the left. The offset falls back to 2 if computing it throws.
        /// </summary>
        private void PaintUslovAsCheckBox(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush backBrush, Brush foreBrush, bool AlignToRight, bool Alternate)
        {
            g.FillRectangle(backBrush, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
            int YZNACH = 2;
            try
            {
                int MojX = Bounds.Width - 11;
                YZNACH = Convert.ToInt32(Math.Abs(MojX / 2).ToString());
            }
            catch { }

            g.DrawRectangle(new Pen(new SolidBrush(m_FrameColor), 1), Bounds.X + YZNACH, Bounds.Y + 3, 11, 11);
            // Used only when reading the cell value or calling its ToString throws; otherwise the
            // value's text is passed to Color.FromName.
            string Hbroj = "Aquamarine";
            try
            {
                Hbroj = GetColumnValueAtRow(Source, RowNum).ToString();
            }

            catch { }
            g.FillRectangle(new SolidBrush(Color.FromName(Hbroj)), Bounds.X + YZNACH + 2, Bounds.Y + 5, 8, 8);
        }

        /// <summary>
        /// The cell value is read as a packed ARGB integer, e.g. -65536 (0xFFFF0000) paints opaque
        /// red. If conversion throws, the swatch takes the background brush's color and the cell
        /// looks plain.
        /// </summary>
        private void PaintUslovAsColor(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush backBrush, Brush foreBrush, bool AlignToRight, bool Alternate)
        {
           var colorPen = new Pen(backBrush);

            int hBroj = colorPen.Color.ToArgb();
            try
            {
                hBroj = Convert.ToInt32(GetColumnValueAtRow(Source, RowNum));
            }

            catch { }
            // The swatch is inset 2 px on the left and top; its height is 7 px less than the cell,
            // leaving a larger gap at the bottom.
            g.FillRectangle(new SolidBrush(Color.FromArgb(hBroj)), Bounds.X + 2, Bounds.Y + 2, Bounds.Width - 4, Bounds.Height - 7);
        }

        /// <summary>
        /// Same as PaintUslovAsColor, but the value is trimmed and parsed by
        /// ColorTranslator.FromHtml, e.g. "#00FF00" gives green. Parse failures keep the background
        /// color.
        /// </summary>
        private void PaintUslovAsColorHex(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush backBrush, Brush foreBrush, bool AlignToRight, bool Alternate)
        {
            int hBroj = (new Pen(backBrush)).Color.ToArgb();
        
            try
            {      
                hBroj = System.Drawing.ColorTranslator.FromHtml(GetColumnValueAtRow(Source, RowNum).ToString().Trim()).ToArgb();
            }
            catch { }

            g.FillRectangle(new SolidBrush(Color.FromArgb(hBroj)), Bounds.X + 2, Bounds.Y + 2, Bounds.Width - 4, Bounds.Height - 7);
        }

        /// <summary>
        /// Draws only byte[] values, decoded through ZenlaRix_ByteArrayToImage and stretched into
        /// the cell inset by 4 px horizontally and 3 px from the top. Returns true only when the
        /// image was drawn; decode or draw failures are swallowed and return false.
        /// </summary>
        private bool PaintImage(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush backBrush, Brush foreBrush, bool AlignToRight, bool Alternate)
        {
            bool result = false;
            g.FillRectangle(backBrush, Bounds);
            if (GetColumnValueAtRow(Source, RowNum).GetType() == typeof(byte[]))
            {
                try
                {
                    Image img = null;
                    byte[] ObjData = GetColumnValueAtRow(Source, RowNum) as byte[];
                    img = EpExtendedMethodes.ZenlaRix_ByteArrayToImage(ObjData);
                    g.DrawImage(img, new Rectangle(Bounds.X + 4, Bounds.Y + 3, Bounds.Width - 8, Bounds.Height - 8));

                    result = true;
                    ObjData = (byte[])null;
                    img.Dispose(); 
                    
                }

                catch { }
            }
            return result;
        }

        /// <summary>
        /// Redraws just the header band over ColumnBounds without a sort arrow, divider or bottom
        /// border line. ColumnX must already hold the column's left edge, or the band is drawn at x
        /// 0.
        /// </summary>
        public void ForceHeaderPaint(Graphics g)
        {
            Rectangle rectangle_2 = new Rectangle(this.ColumnBounds.X, 19, this.ColumnBounds.Width, 20);

            Color[] colors = new Color[3] { EpAplUtilities.ASP_COLORTABLE.Background,
        ControlPaint.Light(EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor2),
         ControlPaint.Light(EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor1) };

            float[] numArray = new float[3] { 0.0f, 0.4f, 1f };
            using (LinearGradientBrush lgb = ZenlaRix_GraphicsUtil.ZenlaRix_GetLGB(rectangle_2, colors, numArray))
            {
                g.FillRectangle(lgb, rectangle_2);
            }

            Rectangle rectangle_5 = new Rectangle(rectangle_2.X, rectangle_2.Y, rectangle_2.Width, rectangle_2.Height);

            Font fontBold = new Font(this.DataGridTableStyle.HeaderFont.Name, this.DataGridTableStyle.HeaderFont.Size, Locate ? FontStyle.Bold : FontStyle.Regular);
            try
            {
                g.ZenlaRix_DrawText(this.HeaderText, fontBold, rectangle_5, EpAplUtilities.ASP_COLORTABLE.Text, TextFormatFlags.SingleLine | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }

            finally
            {
                if (fontBold != null) ((IDisposable)fontBold).Dispose();
            }

            Pen pen = DataGridTableStyle.DataGrid.GridLineColor.ZenlaRix_PenFromColor();
            try
            {
                g.DrawRectangle(pen, rectangle_2);
            }
            finally
            {
                if (pen != null) ((IDisposable)pen).Dispose();
            }

        }
        #region MOJI KURSEVI
        public Rectangle ColumnBounds
        {
            get
            {
                // Spans the grid's whole height starting at the grid's own Bounds.Y, using the
                // stored columnX and not a position computed from the grid.
                return new Rectangle(columnX, DataGridTableStyle.DataGrid.Bounds.Y, Width, DataGridTableStyle.DataGrid.Bounds.Height);
            }
        }

        public int ColumnWidth
        {
            get
            {
                return Width;
            }
        }

        public int ColumnX
        {
            get
            {
                return columnX;
            }
            set
            {
                columnX = value;
            }
        }

        public int RowIndex
        {
            get
            {
                // This is the grid's current row, not the row being painted. Paint compares it
                // with RowNum to find the cell to mark.
                return DataGridTableStyle.DataGrid.CurrentRowIndex;
            }
        }

        public int ColumnIndex
        {
            get
            {
                // IndexOf returns -1 when this style is not in the table's column collection, so
                // no cell can then match the current column.
                return DataGridTableStyle.GridColumnStyles.IndexOf(this);
            }
        }

        bool _markCurrentCell = false;
        public bool MarkCurrentCell
        {
            get { return _markCurrentCell; }
            set { _markCurrentCell = value; }
        }
        #endregion
        #region StandartneStvari
        protected override void Abort(Int32 rowNum)
        {
        }

        /// <summary>
        /// Returning false reports that no edit was committed; the column never writes values back
        /// to the source.
        /// </summary>
        protected override bool Commit(CurrencyManager dataSource, Int32 rowNum)
        {
            return false;
        }

        protected override void Edit(CurrencyManager source, Int32 rowNum, Rectangle bounds, Boolean readOnly, String displayText, Boolean cellIsVisible)
        {
        }

        /// <summary>
        /// The sizing overrides report zero or an empty size and take no part in the layout.
        /// </summary>
        protected override Int32 GetMinimumHeight()
        {
            return 0;
        }

        protected override Int32 GetPreferredHeight(Graphics g, Object value)
        {
            return 0;
        }

        protected override Size GetPreferredSize(Graphics g, Object value)
        {
            return Size.Empty;
        }
        #endregion

        bool locate = false;
        public bool Locate
        {
            get
            {
                return locate;
            }
            set
            {
                // Setting true is ignored unless the paint type is NormalniTekst, so image, color
                // and checkbox columns never get a bold header.
                locate = PaintType == EpCustomDataGridColumnPaintType.NormalniTekst ? value : false;
            }
        }


        public  EpCustomDataGridColumnPaintType ColumnPaintType
        {
            get
            {
                return PaintType;
            }
        }

        bool fillColumn = false;
        /// <summary>
        /// Gets and Sets FillColumn
        /// </summary>
        public bool FillColumn
        {
            get { return fillColumn; }
            set { fillColumn = value; }
        }
        

    }
}
