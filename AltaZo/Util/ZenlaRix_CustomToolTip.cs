/*
 * Draws a WinForms tooltip itself as a legend. It shows a gradient box with a title row taken from
 * ST_Collection, followed by one row per static-table item. Each row has a small colour square and
 * the item's name plus a parameter text. The constructor turns on owner drawing and hooks Popup
 * and Draw. Popup sizes the tip from the item count, and Draw paints the title and the rows from
 * ST_Collection.
 */
using BibliotekaKlasa;
using AltaZo.Base.Kolekcije;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace AltaZo.Util
{
    public class ZenlaRix_CustomToolTip : ToolTip
    {
        /// <summary>
        /// These are the default row metrics. The Popup size and the Draw layout use the literals
        /// 22 and 200 instead of these fields.
        /// </summary>
        private int xEpToolTipRowHeight = 22;
        private int xEpToolTipRowWidth = 200;

        public int EpToolTipRowHeight
        {
            get
            {
                return xEpToolTipRowHeight;
            }

            set
            {
                xEpToolTipRowHeight = value;
            }
        }
        public int EpToolTipRowWidth
        {
            get
            {
                return xEpToolTipRowWidth;
            }

            set
            {
                xEpToolTipRowWidth = value;
            }
        }
        public EpStStCollection ST_Collection { get; set; } // za staticne tabele
        public List<ZenlaRix_CustomPodatak> CP_List { get; set; }
        /// <summary>
        /// When true, each row shows Parametar_Stavke2 after the name; otherwise it shows
        /// Parametar_Stavke.
        /// </summary>
        public bool ZenlaRix_SKR_Opis_Parametar_Stavke2
        {
            get
            {
                return zenlaRix_SKR_Opis_Parametar_Stavke2;
            }

            set
            {
                zenlaRix_SKR_Opis_Parametar_Stavke2 = value;
            }
        }
        private bool zenlaRix_SKR_Opis_Parametar_Stavke2 = false;

        public ZenlaRix_CustomToolTip()
        {
            // Draw is raised only while OwnerDraw is true, so OnDraw depends on this setting.
            OwnerDraw = true;
            Popup += OnPopup;
            Draw += OnDraw;
            // Shows the tip even when its form is not active.
            ShowAlways = true;
            UseAnimation = false;
        }
        private void OnPopup(object sender, PopupEventArgs e)
        {
            int rowCount = 0;

            // ST_Collection takes precedence when both sources are set. CP_List is counted only
            // when ST_Collection is null.
            if (ST_Collection != null)
            {
                rowCount = ST_Collection.Count;
                xEpToolTipRowHeight = GetMaxWidth();
            }
            else if (CP_List != null)
            {
                rowCount = CP_List.Count;
                xEpToolTipRowHeight = GetMaxWidth();
            }

            // Each item gets one 22-pixel row, plus one row for the title, in a tip 200 pixels
            // wide. For example, 3 items give 3*22+22 = 88 pixels of height. With no items, the
            // default size is kept.
            if (rowCount > 0)
                e.ToolTipSize = new Size(200, rowCount * 22 + 22);
        }
        /// <summary>
        /// Returns the current EpToolTipRowWidth value, and any exception inside the try is
        /// swallowed.
        /// </summary>
        private int GetMaxWidth()
        {
            int width = xEpToolTipRowWidth;
            string maxNazivLength;

            try
            {
                if (ST_Collection != null)
                {
                    maxNazivLength = ST_Collection.OfType<EpStaticnaStavka>().Max(x => x.Naziv_Stavke);
                }
                else if (CP_List != null)
                {
                }
            }
            catch
            {
            }

            return width;
        }
        private void OnDraw(object sender, DrawToolTipEventArgs e)
        {
            Graphics g = e.Graphics;

            // Gradient background instead of solid fill
            LinearGradientBrush gradientBrush = new LinearGradientBrush(e.Bounds, SystemColors.Info, Color.MintCream, 45f);
            g.FillRectangle(gradientBrush, e.Bounds);

            // Draw border
            g.DrawRectangle(new Pen(Brushes.Gray, 1), new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1));
            // Define layout values
            int rowHeight = 22;
            // The 10-pixel colour square sits inside a 22-pixel row. startY adds (22-10)/2 = 6,
            // which centres the square vertically.
            int colorBoxSize = 10;
            int totalWidth = e.Bounds.Width;
            int startX = e.Bounds.X + 4;
            int startY = e.Bounds.Y + (rowHeight - colorBoxSize) / 2;
            int textOffset = startX + colorBoxSize + 2;
            // With Bounds.X at 0 in a 200-pixel tip, the square starts at 4 and the text starts at
            // 16, leaving it 200-16-4 = 180 pixels wide.
            int textWidth = totalWidth - textOffset - 4;

            // Create structured rectangles
            Rectangle colorRect = new Rectangle(startX, startY, colorBoxSize, colorBoxSize);
            Rectangle textRect = new Rectangle(textOffset, e.Bounds.Y, textWidth, rowHeight);

            // Draw title with padding
            TextRenderer.DrawText(e.Graphics, ST_Collection.GetNazivStaticneTabele(), e.Font, textRect, Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            e.Graphics.DrawLine(Pens.Gray, new Point(e.Bounds.X, textRect.Bottom), new Point(e.Bounds.Right, textRect.Bottom)); // Bottom border

            // New rectangles for the next row
            colorRect.Y += rowHeight;
            textRect.Y += rowHeight;

            // Draw rows with color and text
            string items;
            // Each row reuses the same rectangles, moved down one row height each time. The k-th
            // item, counting from 1, is drawn 22*k pixels below the top, which matches the height
            // Popup reserves.
            foreach (EpStaticnaStavka item in ST_Collection)
            {
                // Parametar_Stavke1 is parsed with ColorTranslator.FromHtml, so it must hold an
                // HTML colour such as a #RRGGBB value or a colour name.
                e.Graphics.FillRectangle(ColorTranslator.FromHtml(item.Parametar_Stavke1).ZenlaRix_BrushFromColor(), colorRect);
                e.Graphics.DrawRectangle(Color.Gray.ZenlaRix_PenFromColor(), colorRect);

                items = ZenlaRix_SKR_Opis_Parametar_Stavke2 ? item.Parametar_Stavke2 : item.Parametar_Stavke;
                TextRenderer.DrawText(e.Graphics, $"{item.Naziv_Stavke} {items}", e.Font, textRect, Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                e.Graphics.DrawLine(Pens.Gray, new Point(e.Bounds.X, textRect.Bottom), new Point(e.Bounds.Right, textRect.Bottom)); // Bottom border

                // New rectangles for the next row
                colorRect.Y += rowHeight;
                textRect.Y += rowHeight;
            }

            // Dispose of resources
            gradientBrush.Dispose();
        }
    }
}
