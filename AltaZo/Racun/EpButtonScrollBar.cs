/*
 * Draws a small square button with an arrow-style image on it. A static constructor loads one
 * image strip of 10x10 images that every instance shares. OnPaint lets the base button paint
 * first, then draws the strip image chosen by pImageIndex on top of it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AltaZo.Base;
using AltaZo.Util;
using AltaZo.Util.EpEvents;
using AltaZo.Util.EpEventHandlers;

namespace AltaZo.Racun
{
    /// <summary>
    /// Dugme sa strelicom za pomeranje stavki.
    /// </summary>
    public class EpButtonScrollBar : AltaZo.Base.EpDugmeBase
    {
        /// <summary>
        /// Filled once by the static constructor and shared by all instances, so the strip is
        /// loaded a single time per process.
        /// </summary>
        static protected ImageList xImages = null;

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Index into xImages. It must be a valid index in the strip whenever the button paints.
        /// </summary>
        private int xImageIndex = 0;

        static EpButtonScrollBar()
        {
            xImages = ResourceHelper.LoadBitmapStrip(typeof(EpButtonScrollBar), "AltaZo.Resources.ImagesCaptionPlain.bmp", new Size(10, 10), new Point(0, 0));
        }

        public EpButtonScrollBar()
        {
            InitializeComponent();
        }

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            System.Drawing.Graphics g = pevent.Graphics;
            // Image 4 is drawn lower (y = 10) than every other index (y = 5); x is fixed at 8.
            g.DrawImage(xImages.Images[pImageIndex], new Point(8, pImageIndex == 4 ? 10 : 5));
        }



    }


}
