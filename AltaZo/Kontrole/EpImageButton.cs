/*
 * Draws a button as a flat fill, a gray border and one 10×10 picture from a bitmap strip resource,
 * without calling base.OnPaint. Each construction reloads the strip into a static ImageList that
 * all instances paint from, and pImageIndex picks the picture. Mouse enter and leave swap
 * BackColor between the two stored colors. Mouse down and up shift the control one pixel and back.
 * An optional click mode flips the index within its even/odd pair.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AltaZo.Util;

namespace AltaZo.Kontrole
{
    /// <summary>
    /// Dugme koje crta jednu sliku iz trake ScrollCaptions.bmp (pImageIndex), sa bojom pozadine
    /// DefBackColor i DefHoverColor dok je mis iznad njega.
    /// </summary>
    public class EpImageButton : System.Windows.Forms.Button
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        //Od aplications
        protected static ImageList xImages = null;
        private int xImageIndex = 4;
        public EpImageButton()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Runs on every construction and replaces the shared static list, so buttons that
            // already exist also paint from the new one.
            xImages = ResourceHelper.LoadBitmapStrip(
                                          Type.GetType(
                                              "AltaZo.Kontrole.EpImageButton"
                                          ),
                                          "AltaZo.Resources.ScrollCaptions.bmp", new System.Drawing.Size(10, 10),
                                          new System.Drawing.Point(0, 0)
                                         );
        }

        private Color xDefBackColor = SystemColors.Control;
        private Color xDefHoverColor = SystemColors.Control;

        public Color DefBackColor
        {
            get { return xDefBackColor; }
            // Also applies the color at once, while DefHoverColor is only stored and takes effect
            // at the next mouse enter.
            set { xDefBackColor = value; this.BackColor = value; }
        }

        public Color DefHoverColor
        {
            get { return xDefHoverColor; }
            set { xDefHoverColor = value; }
        }

        /// <summary>Svaki klik menja sliku na drugu iz para (0/1, 2/3, ...).</summary>
        public bool MenjamImageIndexNaClick { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (MenjamImageIndexNaClick)
            {
                // XOR with 1 flips the lowest bit: 4 becomes 5, 5 becomes 4, and 0 and 1 swap, so
                // the index stays inside its pair.
                pImageIndex = xImageIndex ^ 1;
                // The pImageIndex setter does not repaint, so the new picture appears only after
                // this invalidation.
                Invalidate();
            }
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.BackColor = xDefHoverColor;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.BackColor = xDefBackColor;
            base.OnMouseLeave(e);
        }

        public int pImageIndex
        {
            get
            {
                return xImageIndex;
            }
            set
            {
                xImageIndex = value;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generisan kod
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {

            Rectangle rectBack = new Rectangle(0, 0, this.Width, this.Height);
            // Border inset by one pixel; for a 30×25 button it is (1,1,27,21).
            Rectangle rect = new Rectangle(1, 1, this.Width - 3, this.Height - 4);

            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), rectBack);
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.Gray), 1), rect);
            // Any exception while drawing the picture, such as an index outside the strip, is
            // swallowed, which leaves only the background and border.
            try
            {
                if (xImages != null)
                {
                    // Centers a 10-wide, 15-tall box inside the border and moves it one pixel
                    // right or down when there is room. For 30×25: left = 1+(27-10)/2 = 9, then
                    // 10; top = 1+(21-15)/2 = 4, then 5; with the +2 below, the picture lands at
                    // (10,7).
                    int left = rect.X + (rect.Width - 10) / 2;
                    int top = rect.Y + (rect.Height - 15) / 2;
                    if (rect.Width > 10)
                        left += 1;
                    if (rect.Height > 15)
                        top += 1;


                    Point point = new Point(left, top + 2);
                    e.Graphics.DrawImage(xImages.Images[pImageIndex], point);
                }
            }
            catch
            {
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Paired with OnMouseUp, and the two one-pixel shifts cancel only when every down is
            // followed by an up.
            this.Location = new Point(this.Location.X + 1, this.Location.Y + 1);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.Location = new Point(this.Location.X - 1, this.Location.Y - 1);
            base.OnMouseUp(e);
        }


    }

}
