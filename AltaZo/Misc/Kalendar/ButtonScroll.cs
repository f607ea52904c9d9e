/*
 * A popup-styled 23×23 scroll button for the non-working-days calendar. It paints one image,
 * chosen by IndexOfImage, from a strip of 10×10 bitmaps, centred on its face. It also shows
 * tooltip text looked up by message id. Setting IdToolTipText to a non-zero id fetches that text
 * into a field, and OnMouseEnter then hands the field to the tooltip. The image list is static, so
 * each new instance reloads it and replaces the list that every other instance paints from.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BazneKlase;
using AltaZo.Util;
using Albeno.Systems.ErrorHandling;

namespace AltaZo.Misc.Kalendar
{

    /// <summary>
    /// Metod za definisanje prikaza dugmeta za skrol u kalendar neradnih dana.
    /// </summary>
    public class ButtonScroll : System.Windows.Forms.Button
    {
        #region Deklaracija promenljivih
        /// <summary>
        /// Shared by every instance; each constructor replaces it, so all buttons paint from the
        /// most recently loaded strip.
        /// </summary>
        protected static System.Windows.Forms.ImageList images = null;

        private System.Windows.Forms.ToolTip buttonToolTip = new ToolTip();
        private string buttonToolTipText = string.Empty;
        private int idToolTipText = 0;
        private int indexOfImage = 0;
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ButtonScroll()
		{
            FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Font = new System.Drawing.Font("Tahoma", 6);
			
			Name = "Button";
			Size = new System.Drawing.Size(23,23);

            // The strip resource is cut into 10×10 cells, so each image index maps to one 10×10
            // picture.
            images = ResourceHelper.LoadBitmapStrip(System.Type.GetType("AltaZo.Misc.Kalendar.ButtonScroll"),
                                            "AltaZo.Resources.ScrollCaptions.bmp",
                                            new Size(10, 10), 
                                            new Point(0, 0));
            if (!DesignMode)
            {
                buttonToolTip.Active = true;
                buttonToolTip.ShowAlways = true;
                // The text is still empty at construction; the real text reaches the tooltip in
                // OnMouseEnter, after IdToolTipText has been set.
                buttonToolTip.SetToolTip(this, buttonToolTipText);
                buttonToolTip.InitialDelay = 1;	
            }
        }

        #region InPropertyInc
        [System.ComponentModel.Description("Vrednost Id-ja tool tipa.")]
        public int IdToolTipText
        {
            get { return idToolTipText; }
            set
            {
                idToolTipText = value;
                // Zero means no id: the field is stored, but no lookup runs and any earlier
                // tooltip text stays.
                if (value != 0)
                {
                    SetToolTipText(value);
                }
            }
        }

        [System.ComponentModel.ReadOnly(true)]
        public string ButtonToolTipText
        {
            get { return buttonToolTipText; }
            set { buttonToolTipText = value; }
        }

        [System.ComponentModel.Description("Indeks slike koja se prikazuje na dugmetu.")]
        public int IndexOfImage
        {
            get { return indexOfImage; }
            set { indexOfImage = value; }
        }
        #endregion

        #region OnMouseEnter
        #region Opis
        /// <summary>
        /// Metod za asociranje sa metodom tj. bavljanjem slučajem kada se miš pozicionirao nad button 
        /// za skrol u cilju prikaza tool tipa.
        /// </summary>
        /// <param name="eventargs">Argument dodatni.</param>
        #endregion
        protected override void OnMouseEnter(EventArgs eventargs)
        {
            base.OnMouseEnter(eventargs);

            if (!DesignMode)
            {
                // While no text has been loaded, the tooltip keeps whatever was registered before.
                if (buttonToolTipText != string.Empty)
                {
                    buttonToolTip.SetToolTip(this, buttonToolTipText);
                    buttonToolTip.GetToolTip(this);
                }
            }
        }
        #endregion

        #region OnPaint
        #region Opis
        /// <summary>
        /// Metod za definisanje izgleda dugmeta i pozicije slike na njemu.
        /// </summary>
        /// <param name="pevent">parametar poruke.</param>
        #endregion
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            Graphics g = pevent.Graphics;

            if (images != null)
            {
                // Integer halves centre the image. Example: height 23 and image height 10 give
                // 23/2=11 and 10/2=5, so y=6. indexOfImage must be a valid index into the strip.
                int yPoint = Convert.ToInt32(Math.Abs(this.Height / 2)) - Convert.ToInt32(Math.Abs(images.Images[indexOfImage].Height / 2));
                int xPoint = Convert.ToInt32(Math.Abs(this.Width / 2)) - Convert.ToInt32(Math.Abs(images.Images[indexOfImage].Width / 2));

                // The Size is only a carrier: Point(Size) takes Width as X and Height as Y.
                System.Drawing.Size size = new System.Drawing.Size(xPoint, yPoint);
                System.Drawing.Point p = new System.Drawing.Point(size);

                g.DrawImage(images.Images[indexOfImage], p);
            }
        }
        #endregion

        #region SetToolTipText
        #region Opis
        /// <summary>
        /// Napuna vrednost polja 'buttonToolTipText' tekstom poruke sa zadatim Id-jem.
        /// </summary>
        /// <param name="idPoruke">Id poruke.</param>
        #endregion
        private void SetToolTipText(int idPoruke)
        {
            try
            {
                // If the lookup throws, the error is logged and buttonToolTipText keeps its
                // previous value.
                this.buttonToolTipText = BazneFunkcije.dajTextPoruke(idPoruke.ToString());
            }
            catch (Exception exc)
            {
                LastError.LogErrorUEventLog(exc);
            }
        }
        #endregion
    }
}
