/*
 * Shows how many characters remain out of a set maximum, as two numeric labels between caption
 * labels. The caller first sets the maximum with SetRaspoloziviBrojKaraktera. Each new length is
 * then reported through either SetUkupnoPreostalihKaraktera overload, which subtracts it from the
 * stored maximum. The reading properties parse the label texts back through EpConvert, so the
 * displayed values also serve as storage.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AltaZo.Util;

namespace AltaZo.Misc
{
	public class EpCounterUnetogTeksta : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label tbCurrentBrojValue;
		private System.Windows.Forms.Label labUkupno;
		private System.Windows.Forms.Label labOd;
		private System.Windows.Forms.Label labKaraktera;
		private System.Windows.Forms.GroupBox gbKont;
		private System.Windows.Forms.Label tbOdBrojValue;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        EpConvert ec = new EpConvert();

		public EpCounterUnetogTeksta()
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
            this.tbCurrentBrojValue = new System.Windows.Forms.Label();
            this.tbOdBrojValue = new System.Windows.Forms.Label();
            this.labUkupno = new System.Windows.Forms.Label();
            this.labOd = new System.Windows.Forms.Label();
            this.labKaraktera = new System.Windows.Forms.Label();
            this.gbKont = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // tbCurrentBrojValue
            // 
            this.tbCurrentBrojValue.BackColor = System.Drawing.Color.Ivory;
            this.tbCurrentBrojValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbCurrentBrojValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbCurrentBrojValue.Location = new System.Drawing.Point(98, 4);
            this.tbCurrentBrojValue.Name = "tbCurrentBrojValue";
            this.tbCurrentBrojValue.Size = new System.Drawing.Size(72, 23);
            this.tbCurrentBrojValue.TabIndex = 0;
            this.tbCurrentBrojValue.Text = "0";
            this.tbCurrentBrojValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOdBrojValue
            // 
            this.tbOdBrojValue.BackColor = System.Drawing.Color.Ivory;
            this.tbOdBrojValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbOdBrojValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbOdBrojValue.Location = new System.Drawing.Point(194, 4);
            this.tbOdBrojValue.Name = "tbOdBrojValue";
            this.tbOdBrojValue.Size = new System.Drawing.Size(72, 23);
            this.tbOdBrojValue.TabIndex = 1;
            this.tbOdBrojValue.Text = "0";
            this.tbOdBrojValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labUkupno
            // 
            this.labUkupno.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labUkupno.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labUkupno.Location = new System.Drawing.Point(4, 4);
            this.labUkupno.Name = "labUkupno";
            this.labUkupno.Size = new System.Drawing.Size(94, 23);
            this.labUkupno.TabIndex = 2;
            this.labUkupno.Text = "ukupno preostalo";
            this.labUkupno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labOd
            // 
            this.labOd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labOd.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labOd.Location = new System.Drawing.Point(170, 4);
            this.labOd.Name = "labOd";
            this.labOd.Size = new System.Drawing.Size(24, 23);
            this.labOd.TabIndex = 3;
            this.labOd.Text = "o d";
            this.labOd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labKaraktera
            // 
            this.labKaraktera.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labKaraktera.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labKaraktera.Location = new System.Drawing.Point(266, 4);
            this.labKaraktera.Name = "labKaraktera";
            this.labKaraktera.Size = new System.Drawing.Size(66, 23);
            this.labKaraktera.TabIndex = 4;
            this.labKaraktera.Text = "karaktera";
            this.labKaraktera.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbKont
            // 
            this.gbKont.Location = new System.Drawing.Point(0, -5);
            this.gbKont.Name = "gbKont";
            this.gbKont.Size = new System.Drawing.Size(336, 36);
            this.gbKont.TabIndex = 5;
            this.gbKont.TabStop = false;
            // 
            // EpDuzinaUnetogTeksta
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labKaraktera,
            this.labOd,
            this.labUkupno,
            this.tbOdBrojValue,
            this.tbCurrentBrojValue,
            this.gbKont});
            this.Name = "EpDuzinaUnetogTeksta";
            this.Size = new System.Drawing.Size(336, 31);
            this.ResumeLayout(false);

        }
		#endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!this.DesignMode)
            {
                this.SetCaptions();
            }
        }

        /// <summary>
        /// Each caption is fetched by a numeric code, and the built-in wording is used when the
        /// lookup returns an empty string. Any exception leaves the designer texts in place.
        /// </summary>
        void SetCaptions()
        {
            try
            {
                if (!this.DesignMode)
                {
                    string pod5 = BazneKlase.BazneFunkcije.bfMojCaption("4905");
                    string od = BazneKlase.BazneFunkcije.bfMojCaption("2264");
                    string kar = BazneKlase.BazneFunkcije.bfMojCaption("4760");
                    this.labUkupno.Text = pod5 == string.Empty ? "ukupno preostalo" : pod5;
                    this.labOd.Text = od == string.Empty ? " od " : od;
                    this.labKaraktera.Text = kar == string.Empty ? "karaktera" : kar;
                }
            }
            catch { }

        }

		/// <summary>
		/// Writes the maximum into both the limit label and the remaining label, so before any
		/// length is reported the remaining count equals the maximum.
		/// </summary>
		public void SetRaspoloziviBrojKaraktera(int broj)
		{
            try
            {
                this.tbOdBrojValue.Text = ec.Convert2Int32(broj.ToString()).ToString("#0");
                this.SetovaniBrojKaraktera = broj;
                this.tbCurrentBrojValue.Text = ec.Convert2Int32(broj.ToString()).ToString("#0");
            }
            catch { }
		}

        /// <summary>
        /// Stays zero until SetRaspoloziviBrojKaraktera runs. A length reported before that shows a
        /// negative remainder, for example 0 - 12 = -12.
        /// </summary>
        int SetovaniBrojKaraktera = 0;
        int TrenutniBrojKaraktera = 0;

        public int EpUkupanBrojUnetihKaraktera
        {
            get { return this.TrenutniBrojKaraktera; }
        }

        /// <summary>
        /// Reads the remaining count back from the label text rather than from a field.
        /// </summary>
        public int EpUkupanBrojPreostalihKaraktera
        {
            get { return ec.Convert2Int32(this.tbCurrentBrojValue.Text.ToString()); }
        }


        public int EpMaxBrojKaraktera
        {
            get { return ec.Convert2Int32(this.tbOdBrojValue.Text.ToString()); }
        }

        public void SetUkupnoPreostalihKaraktera(int brojUnetih)
        {
            try
            {
                this.TrenutniBrojKaraktera = brojUnetih;
                // There is no clamping: with a maximum of 100, 30 entered shows 70 and 120 entered
                // shows -20.
                int n = this.SetovaniBrojKaraktera - brojUnetih;
                this.tbCurrentBrojValue.Text = n.ToString("#0");
            }
            catch { }
        }

        public void SetUkupnoPreostalihKaraktera(Control ct)
        {
            try
            {
                // Uses the length of the control's current Text, so every character counts as
                // entered, including both characters of a line break.
                int brojUnetih = ec.Convert2Int32(ct.Text.Length.ToString());
                this.TrenutniBrojKaraktera = brojUnetih;
                int n = this.SetovaniBrojKaraktera - brojUnetih;
                this.tbCurrentBrojValue.Text = n.ToString("#0");
            }
            catch { }
        }
	}
}
