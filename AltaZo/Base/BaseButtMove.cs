using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AltaZo.Util;

namespace AltaZo.Base
{
	public class BaseButtMove : EpDugmeBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// One image strip of 10x10 images is loaded once by the static constructor and shared by
		/// every button.
		/// </summary>
		protected static ImageList xImages;
		private int xImageIndex = 0; 

		static BaseButtMove()
		{
			xImages = ResourceHelper.LoadBitmapStrip(
				Type.GetType("AltaZo.Base.BaseButtMove"),
				"AltaZo.Resources.ScrollCaptions.bmp",
				new Size(10, 10),
				new Point(0, 0));
		}
		public BaseButtMove()
		{
			// This call is required by the Windows.Forms Designer.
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
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Not range-checked against the strip. Setting it does not repaint, so a new arrow shows
		/// at the next paint.
		/// </summary>
		public int pImageIndex {
			get {return xImageIndex;  }
			set {xImageIndex = value; }
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint (pevent);
			// Any drawing error, such as an index outside the strip, is swallowed so the base
			// button still paints.
			try
			{
				if (xImages != null)
				{					
					Graphics g = pevent.Graphics;
					// Centres the image with integer halves. For example, a 30x20 button and a
					// 10x10 image give a top-left corner of (10, 5).
					using (Image img = xImages.Images[pImageIndex])
					{
						int YY = Convert.ToInt32(Math.Abs(this.Height / 2)) - Convert.ToInt32(Math.Abs(img.Height / 2));
						int XX = Convert.ToInt32(Math.Abs(this.Width / 2)) - Convert.ToInt32(Math.Abs(img.Width / 2));
						Size size = new Size(XX, YY);
						Point pp = new Point(size);
						g.DrawImage(img, pp);
					}
				}
			}
			catch{}
		}
	}
}
