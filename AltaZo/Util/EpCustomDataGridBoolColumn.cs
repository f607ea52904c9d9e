/*
 * Draws a read-only DataGrid column for boolean values. The seven-argument Paint fills each cell
 * with the selection, alternating or grid back color. It then draws a centered 10-pixel box or
 * circle outline and, for true values, a marker: a filled shape, a menu glyph or an image. Every
 * cell paint also repaints this column's header band through PaintColumnHeader, which reads the
 * bound DataView's sort string to choose a sort arrow. Shape, colors and marker style live in
 * private fields set by the constructors or the Set methods and read at paint time.
 * ForceHeaderPaint redraws the same band without an arrow, placed from ColumnBounds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BibliotekaKlasa;
using System.Drawing.Drawing2D;

namespace AltaZo.Util
{
    public class EpCustomDataGridBoolColumn : DataGridBoolColumn, ICustomDataGridColumn
    {

        #region Properties

        #region ICustomDataGridColumn Members

        public int ColumnWidth
        {
            get { return Width; }
        }

        public Rectangle ColumnBounds
        {
            // The rectangle spans the grid's full height from the grid's own Bounds.Y; its X comes
            // only from ColumnX, which is assigned from outside this class, so a caller must keep
            // ColumnX current before using ColumnBounds.
            get { return new Rectangle(ColumnX, DataGridTableStyle.DataGrid.Bounds.Y, Width, DataGridTableStyle.DataGrid.Bounds.Height); }
        }

        int columnX = 0;
        public int ColumnX
        {
            get { return columnX; }
            set { columnX = value; }
        }

        public int RowIndex
        {
            // This is the grid's current row, not the row being painted.
            get { return DataGridTableStyle.DataGrid.CurrentRowIndex; }
        }

        public int ColumnIndex
        {
            // Gives -1 when this column is not in the table style's GridColumnStyles.
            get { return DataGridTableStyle.GridColumnStyles.IndexOf(this); }
        }

        private bool _markCurrentCell;
        public bool MarkCurrentCell
        {
            get { return this._markCurrentCell; }
            set { this._markCurrentCell = value; }
        }
        bool locate = false;

        public bool Locate
        {
            get { return locate; }
            set { this.locate = false; }
        }

        public EpCustomDataGridColumnPaintType ColumnPaintType
        {
            get
            {
                // The paint type is fixed; no setter or field can change it.
                return EpCustomDataGridColumnPaintType.Advanced;
            }
        }

        private bool _fillColumn;
        public bool FillColumn
        {
            get { return this._fillColumn; }
            set { this._fillColumn = value; }
        }

        #endregion

        #endregion

        public SortOrder EpSort
        {
            get { return epSort; }
        }
        /// <summary>
        /// Recomputed on every PaintColumnHeader call, so EpSort reflects the sort seen by the most
        /// recently painted cell.
        /// </summary>
        System.Windows.Forms.SortOrder epSort = System.Windows.Forms.SortOrder.None;

        Image m_MarkerImage = null;
        Color m_BackGroundColor = System.Drawing.Color.White;
        Color m_ForeColor = System.Drawing.Color.Black;
        Color m_MarkerColor = System.Drawing.Color.FromArgb(117, 226, 119);
        EpCustomDataGridBoolColumnCheckBoxType m_tip = EpCustomDataGridBoolColumnCheckBoxType.cbs3D;
        EpCustomDataGridBoolColumnCheckBoxMarkerType markerType = EpCustomDataGridBoolColumnCheckBoxMarkerType.Default;

        /// <summary>
        /// Konstruktor klase EpCustomDataGridBoolColumn
        /// </summary>
        /// <param name="headerText"></param>
        /// <param name="mappingName"></param>
        /// <param name="width"></param>
        public EpCustomDataGridBoolColumn(string headerText, string mappingName, int width)
        {
            // An empty NullText and ReadOnly set to true mean the column only displays values and
            // is never toggled by clicks.
            NullText = "";
            HeaderText = headerText;
            MappingName = mappingName;
            ReadOnly = true;
            Width = width;
            Alignment = HorizontalAlignment.Left;
            m_ForeColor = Color.Black;
        }
        public EpCustomDataGridBoolColumn(int IdLexeme, string mappingName, int width)
        {
            NullText = "";
            // Header text is looked up by passing the numeric lexeme id as a string.
            HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            MappingName = mappingName;
            ReadOnly = true;
            Width = width;
            Alignment = HorizontalAlignment.Left;
            m_ForeColor = Color.Black;
        }
        public EpCustomDataGridBoolColumn(int IdLexeme, string mappingName, int width, Image image)
        {
            NullText = "";
            HeaderText = BazneKlase.BazneFunkcije.bfMojCaption(IdLexeme.ToString());
            MappingName = mappingName;
            ReadOnly = true;
            Width = width;
            Alignment = HorizontalAlignment.Left;
            m_ForeColor = Color.Black;
            // With this constructor a true value is shown by the image; if the image is null, true
            // cells show only the outline.
            m_MarkerImage = image;
            m_tip = EpCustomDataGridBoolColumnCheckBoxType.cbs3D;
            markerType = EpCustomDataGridBoolColumnCheckBoxMarkerType.ImageChecked;
        }


        /// <summary>
        /// postavljanje pozadinske boje grida 
        /// </summary>
        /// <param name="newBackColor"></param>
        public void SetBackColor(Color newBackColor)
        {
            m_BackGroundColor = newBackColor;
        }

        /// <summary>
        /// postavljanje boje na prednjem dijelu grida
        /// </summary>
        /// <param name="newForeColor"></param>
        public void SetForeColor(Color newForeColor)
        {
            m_ForeColor = newForeColor;
        }

        /// <summary>
        /// postavljanje boje markera
        /// </summary>
        /// <param name="newMarkerColor"></param>
        public void SetMarkerColor(Color newMarkerColor)
        {
            m_MarkerColor = newMarkerColor;
        }

        /// <summary>
        /// postavljanje tipa CheckBoxa - 3d ili 2d
        /// </summary>
        /// <param name="newtip"></param>
        public void SetTip(EpCustomDataGridBoolColumnCheckBoxType newtip)
        {
            m_tip = newtip;
        }

        /// <summary>
        /// postavljanje stila markera
        /// </summary>
        /// <param name="mewMarkerType"></param>
        public void SetMarkerType(EpCustomDataGridBoolColumnCheckBoxMarkerType mewMarkerType)
        {
            markerType = mewMarkerType;
        }

        /// <summary>
        /// This overload and the next draw nothing; all cell drawing happens in the overload that
        /// receives brushes.
        /// </summary>
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
        }

        /// <summary>
        /// crtanje kolone
        /// </summary>
        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle Bounds, System.Windows.Forms.CurrencyManager Source, int RowNum, System.Drawing.Brush BackBrush, System.Drawing.Brush ForeBrush, bool AlignToRight)
        {

            bool IsAlternatingBRow = false;
            // The background field is refreshed from the grid's BackColor on every paint, so
            // non-alternating rows follow the grid's current color.
            m_BackGroundColor = DataGridTableStyle.DataGrid.BackColor;

            // Even rows (0, 2, 4…) use AlternatingBackColor and odd rows use the grid back color;
            // the row at Source.Position uses SelectionBackColor instead of either.
            if (RowNum % 2 == 0)
            {
                IsAlternatingBRow = true;
            }

            SolidBrush br = new SolidBrush(Source.Position == RowNum ? DataGridTableStyle.SelectionBackColor : (IsAlternatingBRow ? DataGridTableStyle.AlternatingBackColor : m_BackGroundColor));
            SolidBrush br2 = new SolidBrush(Source.Position == RowNum ? DataGridTableStyle.SelectionForeColor : m_ForeColor);


            // The header band is redrawn each time any cell of this column is painted.
            PaintColumnHeader(g, Bounds, Source);

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // The fill reaches one pixel above and one below the cell bounds (height + 2).
            g.FillRectangle(br, Bounds.X, Bounds.Y - 1, Bounds.Width, Bounds.Height + 2);

            float cbWidth = 2f;
            float tipNula = m_tip == EpCustomDataGridBoolColumnCheckBoxType.cbs3D ? 11f : 10f;
            try
            {
                // Example: a 50-pixel cell with the 3D type gives (50 − 11) / 2 = 19.5; this
                // offset positions only the LineChecked glyph.
                cbWidth = ((float)Bounds.Width - tipNula) / 2f;
            }
            catch { }

            bool data = false;

            try
            {
                // A null or DBNull value, or any value that cannot convert, leaves data false, so
                // the cell shows an unchecked outline instead of failing.
                data = Convert.ToBoolean(GetColumnValueAtRow(Source, RowNum));
            }
            catch { }

            RectangleF r = new RectangleF((float)Bounds.X, (float)Bounds.Y, (float)Bounds.Width, (float)Bounds.Height);

            float toP = r.Height / 2f;

            float tip = m_tip == EpCustomDataGridBoolColumnCheckBoxType.cbs3D ? 11f : 11f;

            float halfFormHeight = (tip / 2f);
            // This centers an 11-pixel shape vertically; for Y = 100 and height 20, r.Y = 100 + 10
            // − 5.5 = 104.5.
            r.Y = r.Y + toP - halfFormHeight;


            int columnHeight = Bounds.Height;
            int cbHeight = 10;
            int columnWidth = Bounds.Width;

            // The 10×10 box is centered in the cell; for X = 0, width 50 and height 20 it sits at
            // (20, 5).
            Rectangle rect = new Rectangle(Bounds.X + (columnWidth - cbHeight) / 2, Bounds.Y + (columnHeight - cbHeight) / 2, cbHeight, cbHeight);

            if (data)
            {
                Rectangle rect2 = new Rectangle(Bounds.X + (columnWidth - cbHeight) / 2 + 2, Bounds.Y + (columnHeight - cbHeight) / 2 + 2, cbHeight - 3, cbHeight - 3);

                if (markerType == EpCustomDataGridBoolColumnCheckBoxMarkerType.Default)
                {
                   
                    // The Default marker fills the whole 10×10 box, as a square for cbs3D or a
                    // circle for cb2D, and the gray outline is drawn over it afterwards.
                    using (SolidBrush brushForCheck = ZenlaRix_ColorExtensions.ZenlaRix_BrushFromColor(m_MarkerColor))
                    {
                        if (m_tip == EpCustomDataGridBoolColumnCheckBoxType.cbs3D)
                        {
                            g.FillRectangle(brushForCheck, rect);
                        }
                        else if (m_tip == EpCustomDataGridBoolColumnCheckBoxType.cb2D)
                        {
                            g.FillEllipse(brushForCheck, rect);
                        }
                    }


                }
                else if (markerType == EpCustomDataGridBoolColumnCheckBoxMarkerType.LineChecked)
                {
                    if (m_tip == EpCustomDataGridBoolColumnCheckBoxType.cbs3D)
                    {
                        // The glyph background is the cell's fill color, so the 22×22 glyph area
                        // blends into the cell around the mark.
                        ControlPaint.DrawMenuGlyph(g, new Rectangle((int)(r.X + cbWidth - 1), (int)r.Y - 6, 22, 22), MenuGlyph.Checkmark, m_MarkerColor, br.Color);
                    }
                    else if (m_tip == EpCustomDataGridBoolColumnCheckBoxType.cb2D)
                    {
                        ControlPaint.DrawMenuGlyph(g, new Rectangle((int)(r.X + cbWidth - 3), (int)r.Y - 3, 20, 20), MenuGlyph.Bullet, m_MarkerColor, br.Color);
                    }
                }
                else if (markerType == EpCustomDataGridBoolColumnCheckBoxMarkerType.ImageChecked)
                {
                    if (m_MarkerImage != null)
                    {
                        // The image is a square one pixel smaller than the cell height, starting
                        // at the cell's top edge and 3 pixels left of the box's left edge.
                        Rectangle imageRectangle = new Rectangle(Bounds.X + (columnWidth - cbHeight) / 2 - 3, Bounds.Y, Bounds.Height - 1, Bounds.Height - 1);
                        g.DrawImage(m_MarkerImage, imageRectangle);
                    }
                }
            }

            using (Pen pen = new Pen(Color.Gray, .15f))
            {

                // The outline is drawn after any marker so its border stays visible, and it is
                // drawn for both true and false values.
                if (m_tip == EpCustomDataGridBoolColumnCheckBoxType.cbs3D)
                {
                    g.DrawRectangle(ZenlaRix_ColorExtensions.ZenlaRix_PenFromColor(Color.Gray), rect);
                }
                else if (m_tip == EpCustomDataGridBoolColumnCheckBoxType.cb2D)
                {
                    g.DrawEllipse(ZenlaRix_ColorExtensions.ZenlaRix_PenFromColor(Color.Gray), rect);
                }
            }

            using (Pen pen = new Pen(DataGridTableStyle.GridLineColor, .25f))
            {
                // Only the left edge and the bottom row line are drawn, in the table style's grid
                // line color.
                g.DrawLine(pen, new Point(Bounds.Left, Bounds.Top), new Point(Bounds.Left, Bounds.Bottom));
                g.DrawLine(pen, new Point(Bounds.Left, Bounds.Bottom - 1), new Point(Bounds.Right, Bounds.Bottom - 1));
            }

        }

        #region Helper Functions
        /// <summary>
        /// Crta header kolone
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="Bounds"></param>
        /// <param name="Source"></param>
        private void PaintColumnHeader(Graphics graphics, Rectangle Bounds, CurrencyManager Source)
        {
            //Get The Sort Order
            epSort = System.Windows.Forms.SortOrder.None;
            // Requires the source to be bound to a DataView, because Current is cast to
            // DataRowView; the sort is read from the current row's view.
            string sortStr = ((System.Data.DataRowView)((Source).Current)).DataView.Sort.ToString();

            // The match is by substring: a sort of "Active DESC" marks a column mapped to "Active"
            // as Descending, and "Active" alone marks it as Ascending.
            if (sortStr.Contains(this.MappingName))
                if (sortStr.Contains("DESC"))
                    epSort = System.Windows.Forms.SortOrder.Descending;
                else
                    epSort = System.Windows.Forms.SortOrder.Ascending;


            Rectangle colHeaderRect = new Rectangle(Bounds.X, 0, Bounds.Width, 20);
            Rectangle topHeaderRect = new Rectangle(Bounds.X, 0, Bounds.Width, 39);
            // The header band is fixed at y = 19 with a height of 20, independent of the cell's
            // Bounds.Y; the arrow area is 22 pixels wide, starting 20 pixels left of the column's
            // right edge.
            Rectangle rect = new Rectangle(Bounds.X, 19, Bounds.Width, 20);
            Rectangle SortTriRect = new Rectangle(topHeaderRect.Right - 20, 20, 22, 20);

            Color[] colors = new Color[] { EpAplUtilities.ASP_COLORTABLE.Background, ControlPaint.Light(EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor2), ControlPaint.Light(EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor1) };
            float[] positions = { 0.0F, 0.4F, 1.0F };
            using (LinearGradientBrush brGrad = ZenlaRix_GraphicsUtil.ZenlaRix_GetLGB(rect, colors, positions))
            {
                graphics.FillRectangle(brGrad, rect);
            }

            // trW reserves the band height (20 pixels) at the right for the arrow; it drops to 0
            // when the column is unsorted, so the text uses the full width.
            int trW = rect.Height;

            if (EpSort == System.Windows.Forms.SortOrder.Ascending)
            {
                // Ascending draws a downward triangle and Descending an upward one.
                ZenlaRix_GraphicsExtension.ZenlaRix_DrawTriangle(graphics, SortTriRect, ArrowDirection.Down, false);
            }
            else if (EpSort == System.Windows.Forms.SortOrder.Descending)
            {
                ZenlaRix_GraphicsExtension.ZenlaRix_DrawTriangle(graphics, SortTriRect, ArrowDirection.Up, false);
            }
            else
            {
                trW = 0;
            }

            // right is the x position of the separator between the header text and the arrow.
            int right = rect.Right - (trW);
            Rectangle textBounds = new Rectangle(rect.X, rect.Y, rect.Width - (trW), rect.Height);

            ZenlaRix_GraphicsExtension.ZenlaRix_DrawText(graphics, HeaderText, DataGridTableStyle.HeaderFont, textBounds, EpAplUtilities.ASP_COLORTABLE.Text, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);

            using (Pen pen = ZenlaRix_ColorExtensions.ZenlaRix_PenFromColor(DataGridTableStyle.DataGrid.GridLineColor))
            {
                graphics.DrawRectangle(pen, rect);
                //this should be the color of the bottom of the tabs
                graphics.DrawLine(ZenlaRix_ColorExtensions.ZenlaRix_PenFromColor(EpAplUtilities.ASP_COLORTABLE.Border), new System.Drawing.Point(rect.X, rect.Bottom), new System.Drawing.Point(rect.Right, rect.Bottom));

                if ((trW) > 0)
                {
                    // The separator is drawn only when an arrow was drawn.
                    graphics.DrawLine(pen, new System.Drawing.Point(right, rect.Y + 1), new System.Drawing.Point(right, rect.Bottom - 1));
                }
            }
        }

        #endregion Helper Functions

        public void ForceHeaderPaint(Graphics g)
        {
            // Uses ColumnBounds, so the band's x depends on ColumnX; it has the same y and height
            // as the band in PaintColumnHeader but never shows a sort arrow.
            Rectangle rect = new Rectangle(ColumnBounds.X, 19, ColumnBounds.Width, 20);
            Color[] colors = new Color[] { EpAplUtilities.ASP_COLORTABLE.Background, ControlPaint.Light(EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor2), ControlPaint.Light(EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor1) };
            float[] positions = { 0.0F, 0.4F, 1.0F };
            using (LinearGradientBrush brGrad = ZenlaRix_GraphicsUtil.ZenlaRix_GetLGB(rect, colors, positions))
            {
                g.FillRectangle(brGrad, rect);
            }
            // With no arrow, the text is centered over the full band width.
            Rectangle textBounds = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);

            ZenlaRix_GraphicsExtension.ZenlaRix_DrawText(g, this.HeaderText, DataGridTableStyle.HeaderFont, textBounds, EpAplUtilities.ASP_COLORTABLE.Text, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
            using (Pen pen = ZenlaRix_ColorExtensions.ZenlaRix_PenFromColor(DataGridTableStyle.DataGrid.GridLineColor))
            {
                g.DrawRectangle(pen, rect);
            }
        }
    }
}
