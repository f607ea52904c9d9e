/*
 * Flat 15×15 button that paints itself. It clears its background, centres one image from a strip
 * shared by all instances, and draws a frame while the mouse is over it. pImageIndex chooses both
 * the image and the background colour, and each mouse entry flips it between 1 and 2; pEnter
 * tracks whether the pointer is inside.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AltaZo.Util;

namespace AltaZo.Kalkulacija
{
	/// <summary>
	/// Summary description for ButtHide.
	/// </summary>
	public class ButtHide : System.Windows.Forms.Button
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private bool xpEnter = false;

		public bool pEnter
		{ 
			set { xpEnter = value; }
			get { return xpEnter; }
		}

		private int xImageIndex = 2;

		public int pImageIndex
		{ 
			set { xImageIndex = value; }
			get { return xImageIndex; }
		}

		/// <summary>
		/// Static, so every new button reloads the strip through ResourceHelper and replaces it for
		/// all existing buttons.
		/// </summary>
		protected static ImageList xImages = null;

		public ButtHide()
		{
			// This call is required by the Windows.Forms Designer.
			xImages = ResourceHelper.LoadBitmapStrip(typeof(AltaZo.Kalkulacija.ButtHide), "AltaZo.Resources.ScrollCaptions.bmp", new Size(10, 10), new Point(0, 0));
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Size = new System.Drawing.Size(15, 15);
            this.Text = "ButtHide";
		}
		#endregion

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint (pevent);

			try
			{
				Color ButonColor;
				// Index 2 paints gray; any other index uses the same RGB as the BackColor set in
				// InitializeComponent.
				if (pImageIndex == 2)
				{
					ButonColor = Color.Gray;
				}
				else
				{
					ButonColor = Color.FromArgb(255, 251, 233);
				}

				Graphics xGraphics;
				xGraphics = pevent.Graphics;
				xGraphics.Clear(ButonColor);

				// Integer halves: a 15×15 button with a 10×10 image gives 7 - 5 = 2 for both top
				// and left. Any exception from here on, such as a null strip or an index beyond
				// it, is swallowed after the Clear and leaves only the background.
				int intTop = Convert.ToInt32(Math.Abs(this.Height / 2)) - Convert.ToInt32(Math.Abs(xImages.Images[pImageIndex].Height / 2)); 
				int intLeft = Convert.ToInt32(Math.Abs(this.Width / 2)) - Convert.ToInt32(Math.Abs(xImages.Images[pImageIndex].Width / 2)); 
				Size sizeImage = new Size(intLeft, intTop); 
				Point pointImage = new Point(sizeImage); 

				if (pEnter)
				{
					Pen xPen = new Pen(Color.DarkGray, 2);
					xGraphics.DrawRectangle(xPen, new Rectangle(this.Location, this.Size));
				}

				if (xImages != null)
				{
					xGraphics.DrawImage(xImages.Images[pImageIndex], pointImage);
				}

			}
			catch
			{
			}
		}

		protected override void OnMouseEnter(EventArgs eventargs)
		{
			pEnter = true;
            // 2 becomes 1 and any other value becomes 2. Leaving does not restore it, so the image
            // alternates with each entry.
            pImageIndex = pImageIndex == 2 ? 1 : 2;
			base.OnMouseEnter (eventargs);
		}

		protected override void OnMouseLeave(EventArgs eventargs)
		{
			pEnter = false;
			base.OnMouseLeave (eventargs);
		}
	}
}
