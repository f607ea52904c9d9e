/*
 * Shows a grid of the non-working days in a date range and the details of whichever day the user
 * clicks. SetRasporedPeriod calls a stored procedure for the active company, language and range,
 * and keeps the returned rows in RowsNeradni and NeradniDaniPeriod. SetNeradniDani then rebuilds
 * panDatumi with one label per row, seven per line. Each label keeps its row key in Tag; clicking
 * it runs a detail procedure whose rows are written into richTextBox1. Culture and
 * IdLexNaslovNeradnogDana replace header texts with captions looked up by number, and database and
 * caption failures are caught without rethrowing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AltaZo.Misc.EpEvidencijaRada
{
	/// <summary>
	/// Kontrola za pregled koji prikazuje period za koji se odredjuje raspored
	/// i potencijalne neradne dane za taj period.
	/// Korisnik se tretira kao potrosac neradnih dana
	/// </summary>
	public class EpRasporedPeriod : System.Windows.Forms.UserControl
	{
		#region Controls
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label labNaslov;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panDatumi;
		private System.Windows.Forms.Panel panDani;
		private System.Windows.Forms.Label labNed;
		private System.Windows.Forms.Label labSub;
		private System.Windows.Forms.Label labPetak;
		private System.Windows.Forms.Label labCet;
		private System.Windows.Forms.Label labSre;
		private System.Windows.Forms.Label labUto;
		private System.Windows.Forms.Label labPon;
		#endregion
		#region Variables
		System.Globalization.CultureInfo culture= null;
		internal System.Globalization.DateTimeFormatInfo dateTimeFormat = new System.Globalization.DateTimeFormatInfo();
		private System.DateTime xDatumOd = System.DateTime.MaxValue;
		private System.DateTime xDatumDo = System.DateTime.MaxValue;

		[Browsable(false)]
		[Description("Kolekcija neradnih dana za trazeni period period")]
		[Category("AlbeNo Propeties")] public AltaZo.Misc.EpEvidencijaRada.EpSatiUtil.EpNeradniDani NeradniDaniPeriod = null;
		/// <summary>
		/// Rows from the last successful load; SetNeradniDani walks them, so they must be set
		/// before it runs, and SetRasporedPeriod resets them to null first.
		/// </summary>
		System.Data.DataRowCollection RowsNeradni = null;

		#endregion
		#region EpPropeties	
		[Category("AlbeNo Propeties")]
		[Description("Koja kultura se koristi za kalendar")]
		[RefreshProperties(RefreshProperties.All)]
		public System.Globalization.CultureInfo Culture 
		{
			get
			{
				return this.culture;
			}
			set
			{
				// A null value is ignored entirely; if reading DateTimeFormat throws, a message is
				// shown but the finally block still stores the culture and refreshes the day
				// names.
				try
				{
					if(value!=null)
						this.dateTimeFormat = value.DateTimeFormat;
				}
				catch(Exception ex)
				{
					MessageBox.Show("CultureInfo Set "+ex.Message);
				}
				finally
				{
					if(value!=null)
					{
						this.culture=value;
						SetDayNames();
					}
				}
			}
		}
		/// <summary>
		/// datum OD trazenog perioda
		/// </summary>
		[Category("AlbeNo Propeties")]
		[Description("Datum OD koga pocinje period")]
		public System.DateTime DatumOd
		{
			get
			{
				return this.xDatumOd;
			}
			set
			{
				this.xDatumOd=value;
			}
		}
		/// <summary>
		/// datum DO trazenog perioda
		/// </summary>
		[Category("AlbeNo Propeties")]
		[Description("Datum DO koga traje period")]
		public System.DateTime DatumDo
		{
			get
			{
				return this.xDatumDo;
			}
			set
			{
				this.xDatumDo=value;
			}
		}
		#endregion
		private System.ComponentModel.Container components = null;
		#region Constructors
		public EpRasporedPeriod()
		{
			InitializeComponent();
		}
		#endregion
		#region IDisposable
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.panel2 = new System.Windows.Forms.Panel();
			this.labNaslov = new System.Windows.Forms.Label();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panDatumi = new System.Windows.Forms.Panel();
			this.panDani = new System.Windows.Forms.Panel();
			this.labNed = new System.Windows.Forms.Label();
			this.labSub = new System.Windows.Forms.Label();
			this.labPetak = new System.Windows.Forms.Label();
			this.labCet = new System.Windows.Forms.Label();
			this.labSre = new System.Windows.Forms.Label();
			this.labUto = new System.Windows.Forms.Label();
			this.labPon = new System.Windows.Forms.Label();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panDani.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.labNaslov,
																				 this.richTextBox1,
																				 this.panel3,
																				 this.panel4});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(471, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(190, 246);
			this.panel2.TabIndex = 18;
			// 
			// labNaslov
			// 
			this.labNaslov.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labNaslov.Dock = System.Windows.Forms.DockStyle.Top;
			this.labNaslov.Font = new System.Drawing.Font("Tahoma", 8F);
			this.labNaslov.ForeColor = System.Drawing.Color.Black;
			this.labNaslov.Name = "labNaslov";
			this.labNaslov.Size = new System.Drawing.Size(190, 23);
			this.labNaslov.TabIndex = 14;
			this.labNaslov.Text = "opis neradnog dana";
			this.labNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.Color.Ivory;
			this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.richTextBox1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.richTextBox1.Location = new System.Drawing.Point(0, 24);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(190, 222);
			this.richTextBox1.TabIndex = 10;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "";
			// 
			// panel3
			// 
			this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.label1,
																				 this.label2,
																				 this.label3,
																				 this.label4,
																				 this.label5,
																				 this.label6,
																				 this.label7});
			this.panel3.Location = new System.Drawing.Point(-448, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(433, 24);
			this.panel3.TabIndex = 10;
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(372, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 23);
			this.label1.TabIndex = 13;
			this.label1.Text = "nedelja";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(310, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 23);
			this.label2.TabIndex = 12;
			this.label2.Text = "subota";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(248, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 23);
			this.label3.TabIndex = 11;
			this.label3.Text = "petak";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(186, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 23);
			this.label4.TabIndex = 10;
			this.label4.Text = "cetvrtak";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(124, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 23);
			this.label5.TabIndex = 9;
			this.label5.Text = "sreda";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(62, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 23);
			this.label6.TabIndex = 8;
			this.label6.Text = "utorak";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label7.Font = new System.Drawing.Font("Tahoma", 8F);
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(60, 23);
			this.label7.TabIndex = 7;
			this.label7.Text = "ponedeljak";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel4
			// 
			this.panel4.AutoScroll = true;
			this.panel4.Location = new System.Drawing.Point(-448, 24);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(451, 222);
			this.panel4.TabIndex = 11;
			// 
			// panDatumi
			// 
			this.panDatumi.AutoScroll = true;
			this.panDatumi.Location = new System.Drawing.Point(0, 24);
			this.panDatumi.Name = "panDatumi";
			this.panDatumi.Size = new System.Drawing.Size(471, 222);
			this.panDatumi.TabIndex = 17;
			this.panDatumi.TabStop = true;
			// 
			// panDani
			// 
			this.panDani.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.labNed,
																				  this.labSub,
																				  this.labPetak,
																				  this.labCet,
																				  this.labSre,
																				  this.labUto,
																				  this.labPon});
			this.panDani.Name = "panDani";
			this.panDani.Size = new System.Drawing.Size(454, 24);
			this.panDani.TabIndex = 16;
			this.panDani.TabStop = true;
			// 
			// labNed
			// 
			this.labNed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labNed.Font = new System.Drawing.Font("Tahoma", 8F);
			this.labNed.ForeColor = System.Drawing.Color.Black;
			this.labNed.Location = new System.Drawing.Point(390, 0);
			this.labNed.Name = "labNed";
			this.labNed.Size = new System.Drawing.Size(63, 23);
			this.labNed.TabIndex = 13;
			this.labNed.Text = "nedelja";
			this.labNed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labSub
			// 
			this.labSub.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labSub.Font = new System.Drawing.Font("Tahoma", 8F);
			this.labSub.ForeColor = System.Drawing.Color.Black;
			this.labSub.Location = new System.Drawing.Point(325, 0);
			this.labSub.Name = "labSub";
			this.labSub.Size = new System.Drawing.Size(63, 23);
			this.labSub.TabIndex = 12;
			this.labSub.Text = "subota";
			this.labSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labPetak
			// 
			this.labPetak.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labPetak.Font = new System.Drawing.Font("Tahoma", 8F);
			this.labPetak.ForeColor = System.Drawing.Color.Black;
			this.labPetak.Location = new System.Drawing.Point(260, 0);
			this.labPetak.Name = "labPetak";
			this.labPetak.Size = new System.Drawing.Size(63, 23);
			this.labPetak.TabIndex = 11;
			this.labPetak.Text = "petak";
			this.labPetak.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labCet
			// 
			this.labCet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labCet.Font = new System.Drawing.Font("Tahoma", 8F);
			this.labCet.ForeColor = System.Drawing.Color.Black;
			this.labCet.Location = new System.Drawing.Point(195, 0);
			this.labCet.Name = "labCet";
			this.labCet.Size = new System.Drawing.Size(63, 23);
			this.labCet.TabIndex = 10;
			this.labCet.Text = "cetvrtak";
			this.labCet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labSre
			// 
			this.labSre.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labSre.Font = new System.Drawing.Font("Tahoma", 8F);
			this.labSre.ForeColor = System.Drawing.Color.Black;
			this.labSre.Location = new System.Drawing.Point(130, 0);
			this.labSre.Name = "labSre";
			this.labSre.Size = new System.Drawing.Size(63, 23);
			this.labSre.TabIndex = 9;
			this.labSre.Text = "sreda";
			this.labSre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labUto
			// 
			this.labUto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labUto.Font = new System.Drawing.Font("Tahoma", 8F);
			this.labUto.ForeColor = System.Drawing.Color.Black;
			this.labUto.Location = new System.Drawing.Point(65, 0);
			this.labUto.Name = "labUto";
			this.labUto.Size = new System.Drawing.Size(63, 23);
			this.labUto.TabIndex = 8;
			this.labUto.Text = "utorak";
			this.labUto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labPon
			// 
			this.labPon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labPon.Font = new System.Drawing.Font("Tahoma", 8F);
			this.labPon.ForeColor = System.Drawing.Color.Black;
			this.labPon.Name = "labPon";
			this.labPon.Size = new System.Drawing.Size(63, 23);
			this.labPon.TabIndex = 7;
			this.labPon.Text = "ponedeljak";
			this.labPon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// EpRasporedPeriod
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel2,
																		  this.panDatumi,
																		  this.panDani});
			this.Name = "EpRasporedPeriod";
			this.Size = new System.Drawing.Size(661, 246);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panDani.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Methods
		/// <summary>
		/// punjenje kontrole neradnim danima
		/// obavezan parametar jer se koristi za posebne provere
		/// </summary>
		public void SetRasporedPeriod(System.DateTime DatumOd, System.DateTime DatumDo)
		{
			// Skipped in the designer so that opening the form never calls the database.
			if(this.DesignMode)
				return;

			System.Data.DataSet ds= null;
			RowsNeradni = null;

				try
				{
					// Both dates are cut to midnight with .Date, so any time part of the arguments
					// has no effect on the query.
					ds= new Albeno.SistemskeOperacije.BrokerPomocnaSO().IzvrsiStoredProceduru("GALROMEX",
						"sp_PageKalendarNeradnihDanaPeriod",
						new object[] {
										 Albeno.Init.AktivnoPreduzece.Sifra, 
										 Albeno.Init.AktivanJezik.ID, 
										 DatumOd.Date,
										 DatumDo.Date
										 });
					
					RowsNeradni=ds.Tables[0].Rows;
					NeradniDaniPeriod=new AltaZo.Misc.EpEvidencijaRada.EpSatiUtil.EpNeradniDani(RowsNeradni);
					SetNeradniDani();
				}
				catch
				{
					// A failed load leaves no period data and an empty grid.
					NeradniDaniPeriod=null;
					ClearDatumi();
				}
		}
		private void ClearDatumi()
		{
			// Runs backwards because disposing a child removes it from Controls, which would skip
			// items with a forward index; each label's font is read first and disposed afterwards,
			// since SetNeradniDani gives every label its own Font.
			for(int i=this.panDatumi.Controls.Count-1;i>=0;i--)
			{
				System.Windows.Forms.Control c=this.panDatumi.Controls[i];
				System.Drawing.Font f=c.Font;
				c.Dispose();
				f.Dispose();
			}
		}
		private void SetNeradniDani()
		{
			if(this.DesignMode)
				return;
			
			// Clearing first keeps repeated loads from stacking new labels over old ones.
			if(this.panDatumi.Controls.Count>0)
				ClearDatumi();

			int xTop=0, xLeft=0, xColumnInRow=0, xMonth=0;
			bool firstRow=true;

			// Cells are filled in row order, so the grid reads as a calendar only if rows arrive
			// in ascending date order with no missing days.
			foreach(System.Data.DataRow rw in RowsNeradni)
			{
				if(firstRow)//pratim prvi red za mesec i start poziciju prvog datuma
				{
					xMonth=((System.DateTime)rw["Datum"]).Month;
					xLeft=SetStartColumn(((System.DateTime)rw["Datum"]).DayOfWeek);
					firstRow=false;

					// The pixel offset maps back to a column index, e.g. a Wednesday start gives
					// 130/65 = 2.
					xColumnInRow=xLeft/65;
				}
				// A month change moves down one line but keeps the column. If the old month ended
				// on Wednesday, Thursday sits in column 3 one line lower. If it ended on Sunday,
				// the wrap has already moved down, so a blank line separates the months.
				if(xMonth!=((System.DateTime)rw["Datum"]).Month)
				{
					xTop+=32;
					xMonth=((System.DateTime)rw["Datum"]).Month;
				}

				System.Windows.Forms.Label labDatum = new Label();
				// Rows whose Fk_St_147 equals 617 are highlighted; all others use the default
				// colours.
				labDatum.BackColor=((int)rw["Fk_St_147"]==617)?System.Drawing.Color.Ivory:System.Drawing.SystemColors.Control;
				labDatum.ForeColor=((int)rw["Fk_St_147"]==617)?System.Drawing.Color.IndianRed:System.Drawing.Color.Black;
				labDatum.BorderStyle=System.Windows.Forms.BorderStyle.Fixed3D;
				// A cell 63 by 30 on a 65 by 32 step leaves a 2-pixel gap on each side.
				labDatum.Size=new System.Drawing.Size(63,30);
				labDatum.Location=new System.Drawing.Point(xLeft, xTop);
				labDatum.Font=new System.Drawing.Font("Tahoma",7.5f);
				labDatum.Text=((System.DateTime)rw["Datum"]).ToShortDateString();
				// The row key as text; EpMouseDownLabel passes it to the detail procedure.
				labDatum.Tag=rw["Pk_Id"].ToString();
				labDatum.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
				labDatum.MouseDown+=new MouseEventHandler(EpMouseDownLabel);
				this.panDatumi.Controls.Add(labDatum);

				xLeft+=65;
				xColumnInRow++;

				// After the seventh column the grid wraps. For a Saturday start, Saturday and
				// Sunday take columns 5 and 6, then Monday starts the next line at left 0.
				if(xColumnInRow==7)
				{
					xColumnInRow=0;
					xTop+=32;
					xLeft=0;
				}
			}
		}
		/// <summary>
		/// Returns the pixel offset of a weekday with Monday first, from 0 for Monday to 390 for
		/// Sunday, matching the x positions of labPon through labNed.
		/// </summary>
		private int SetStartColumn(DayOfWeek dow)
		{
			int column=0;
			if(this.DesignMode)
				return 0;

			if(this.DesignMode)
				return 0;
			
			try
			{
				switch (dow)
				{				
					case System.DayOfWeek.Monday:
						column=0; break;
							
					case System.DayOfWeek.Tuesday:
						column=1; break;
					
					case System.DayOfWeek.Wednesday:
						column=2; break;

					case System.DayOfWeek.Thursday:
						column=3; break;

					case System.DayOfWeek.Friday:
						column=4; break;

					case System.DayOfWeek.Saturday:
						column=5; break;

					case System.DayOfWeek.Sunday:
						column=6; break;
				}

				column*=65;
			}
			catch
			{}
			return column;
		}
		private void SetDayNames()
		{
			if(this.DesignMode)
				return;
			 
			try
			{
				// Captions are set Monday to Sunday; if one lookup throws, the labels already set
				// keep their new text and the rest keep the old text.
				this.labPon.Text=BazneKlase.BazneFunkcije.bfMojCaption("1026");
				this.labUto.Text=BazneKlase.BazneFunkcije.bfMojCaption("1027");
				this.labSre.Text=BazneKlase.BazneFunkcije.bfMojCaption("1028");
				this.labCet.Text=BazneKlase.BazneFunkcije.bfMojCaption("1029");
				this.labPetak.Text=BazneKlase.BazneFunkcije.bfMojCaption("1030");
				this.labSub.Text=BazneKlase.BazneFunkcije.bfMojCaption("1031");
				this.labNed.Text=BazneKlase.BazneFunkcije.bfMojCaption("1032");
			}
			catch
			{}
		}
		#endregion
		#region Events
		/// <summary>
		/// Runs for any mouse button; sender must be a label whose Tag is set, which holds for
		/// labels built in SetNeradniDani.
		/// </summary>
		private void EpMouseDownLabel(object sender, MouseEventArgs me)
		{
			if(this.DesignMode)
				return;

			System.Data.DataSet ds= null;
			string xNaslov=string.Empty;

			try
			{
				ds= new Albeno.SistemskeOperacije.BrokerPomocnaSO().IzvrsiStoredProceduru("GALROMEX",
					"sp_PageKalendarNeradnihDanaDetalji",
					new object[] {
									 Albeno.Init.AktivnoPreduzece.Sifra, 
									 Albeno.Init.AktivanJezik.ID, 
									 ((System.Windows.Forms.Label)sender).Tag.ToString()
			
									 });

				// Each detail row adds a line "naziv_stavke [opis]"; the box shows the clicked
				// date above them, and on failure it keeps its previous text.
				foreach (System.Data.DataRow rw in ds.Tables[0].Rows)
					xNaslov+=rw["naziv_stavke"].ToString() + " [" + rw["opis"].ToString() + "]\n";
				
				richTextBox1.Text=((System.Windows.Forms.Label)sender).Text + "\n" + xNaslov;
			}
			catch
			{

			}
		}
		#endregion

		#region Izgled
		/// <summary>
		/// naslov koji se pojavljuje na na panelu kada se klikne na neki neradni dan
		/// moguce je podesiti i u designeru
		/// </summary>
		int xIdLexNaslovNeradnogDana=0;
		public int IdLexNaslovNeradnogDana
		{
			get { return this.xIdLexNaslovNeradnogDana; }
			set
			{
				// Zero is stored but leaves the title text as it is.
				if(value!=0)
				{
					try
					{
						this.labNaslov.Text=BazneKlase.BazneFunkcije.bfMojCaption(value.ToString());
					}
					catch
					{}
				}
				this.xIdLexNaslovNeradnogDana=value;
			}
		}
		#endregion
	}
}
