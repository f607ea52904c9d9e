/*
 * A fixed-size dialog shows the rows of the first table of a supplied DataSet in a three-column
 * list and can print them as a report. The data-taking constructor stores the data set and title,
 * then fills the list through Napunigreske, which wraps each row in a LviErrorImport item.
 * PrintReport reads the rows again from the same data set, not from the list. The print button and
 * the close button both end by closing the form; the close button first asks whether to print.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BazneKlase;

using Albeno.DomenskiModel;
using Albeno.Init;
using Albeno.PoslovneKlase;
using Albeno.Windows.Controls.GalromexDialogs;

using AltaZo.Base;
using AltaZo.Kontrole;
using AltaZo.Reports;
using AltaZo.Util;


namespace AltaZo.Misc.Reports
{
	
	public class EpErrorMessagesPreview : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView LvError;
		private System.Windows.Forms.ColumnHeader cSifra;
		private System.Windows.Forms.ColumnHeader cNaziv;
		private AltaZo.Kontrole.EpImageButton btnIzlaz;
		private System.Windows.Forms.Label labNasov;
		private System.Windows.Forms.GroupBox gbPorPodaci;
		private System.Windows.Forms.Panel panel1;
		private AltaZo.Base.EpDugmeBase butStampa;
		private System.Windows.Forms.Panel panPorPodaci;
		private System.Windows.Forms.Panel zagErrorImport;
		private System.Windows.Forms.Label labsArt;
		private System.Windows.Forms.Label labErrText;
		private System.Windows.Forms.ColumnHeader cError;
		private System.Windows.Forms.Label labNaziv;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

//----------------------------------------------------------------------------------------------------------------------------
      #region ============= << Polja (PRIVATE) >> =============
      #region ============= << dsErrors: DataSet >> =============
      private DataSet dsErrors = null;
      #endregion
      #region ============= << NaslovZaReport: string >> ================
      /// <summary>
      /// Holds the title passed to the constructor; PrintReport uses it as the report's secondary
      /// title.
      /// </summary>
      private string NaslovZaReport = string.Empty;
      #endregion
      #region ============= << ec(ccMem): EpConvert >> =================
      /**
      * Objekat klase EpConvert 
      * preko koga se vrši konvertovanje ciriličnog sadržaja u odgovarajući latinični sadržaj i obrnuto
      */
      private EpConvert ec = new EpConvert();
      #endregion
      #endregion

      #region ============= << Konstruktor >> ===========
      /// <summary>
      /// Konstruktor klase EpErrorMessagesPreview
      /// </summary>
      public EpErrorMessagesPreview()
      {
         InitializeComponent();
      }
      #endregion ============= << Konstruktor >> ===========

      #region ============= << Konstruktor >> ===========
       /// <summary>
      /// Konstruktor klase EpErrorMessagesPreview
      /// </summary>
		public EpErrorMessagesPreview(DataSet dsEr,string naslovForme) : this() 
		{
         // dsErrors must be assigned before Napunigreske runs, because that method reads the field
         // rather than taking a parameter.
         labNasov.Text = naslovForme;
         NaslovZaReport = naslovForme;
         dsErrors = dsEr;
         // Napunigreske returns false only when an exception is caught while filling the list. A
         // null data set, a set with no tables and a table with no rows all count as success and
         // leave the list empty.
         if ( Napunigreske() == true )
         {
           this.DialogResult = DialogResult.OK;
         }
		}
		#endregion ============= << Konstruktor >> ===========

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

		#region Windows Form Designer generated code
//----------------------------------------------------------------------------------------------------------------------------
      #region ============= << InitializeComponent >> =========
      /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
         this.btnIzlaz = new AltaZo.Kontrole.EpImageButton();
         this.labNasov = new System.Windows.Forms.Label();
         this.gbPorPodaci = new System.Windows.Forms.GroupBox();
         this.panel1 = new System.Windows.Forms.Panel();
         this.butStampa = new AltaZo.Base.EpDugmeBase();
         this.panPorPodaci = new System.Windows.Forms.Panel();
         this.cSifra = new System.Windows.Forms.ColumnHeader();
         this.cNaziv = new System.Windows.Forms.ColumnHeader();
         this.LvError = new System.Windows.Forms.ListView();
         this.cError = new System.Windows.Forms.ColumnHeader();
         this.zagErrorImport = new System.Windows.Forms.Panel();
         this.labNaziv = new System.Windows.Forms.Label();
         this.labErrText = new System.Windows.Forms.Label();
         this.labsArt = new System.Windows.Forms.Label();
         this.gbPorPodaci.SuspendLayout();
         this.panel1.SuspendLayout();
         this.zagErrorImport.SuspendLayout();
         this.SuspendLayout();
         this.btnIzlaz.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
         this.btnIzlaz.DefBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
         this.btnIzlaz.DefHoverColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(245)), ((System.Byte)(195)));
         this.btnIzlaz.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnIzlaz.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
         this.btnIzlaz.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.btnIzlaz.Location = new System.Drawing.Point(767, 6);
         this.btnIzlaz.Name = "btnIzlaz";
         this.btnIzlaz.Size = new System.Drawing.Size(20, 20);
         this.btnIzlaz.TabIndex = 46;
         this.btnIzlaz.Tag = "479";
         this.btnIzlaz.Text = "X";
         this.btnIzlaz.Click += new System.EventHandler(this.btnIzlaz_Click);
         this.labNasov.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
         this.labNasov.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
         this.labNasov.Location = new System.Drawing.Point(2, 5);
         this.labNasov.Name = "labNasov";
         this.labNasov.Size = new System.Drawing.Size(987, 24);
         this.labNasov.TabIndex = 45;
         this.gbPorPodaci.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.panel1,
                                                                                  this.panPorPodaci});
         this.gbPorPodaci.Location = new System.Drawing.Point(0, 30);
         this.gbPorPodaci.Name = "gbPorPodaci";
         this.gbPorPodaci.Size = new System.Drawing.Size(794, 64);
         this.gbPorPodaci.TabIndex = 47;
         this.gbPorPodaci.TabStop = false;
         this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
         this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                             this.butStampa});
         this.panel1.Location = new System.Drawing.Point(672, 11);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(116, 47);
         this.panel1.TabIndex = 44;
         this.butStampa.BackColor = System.Drawing.Color.Gray;
         this.butStampa.DefColor = true;
         this.butStampa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.butStampa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
         this.butStampa.ForeColor = System.Drawing.Color.White;
         this.butStampa.Location = new System.Drawing.Point(8, 8);
         this.butStampa.mojDefColor = System.Drawing.Color.Gray;
         this.butStampa.mojDefForeColor = System.Drawing.Color.White;
         this.butStampa.Name = "butStampa";
         this.butStampa.pBojaOkvira = System.Drawing.Color.Gray;
         this.butStampa.pIdLexeme = 16;
         this.butStampa.pKojiRpt = null;
         this.butStampa.pKoristimFlatStyle = false;
         this.butStampa.Size = new System.Drawing.Size(100, 30);
         this.butStampa.TabIndex = 0;
         this.butStampa.Text = "Štampa";
         this.butStampa.Click += new System.EventHandler(this.butStampa_Click);
         this.panPorPodaci.Location = new System.Drawing.Point(3, 11);
         this.panPorPodaci.Name = "panPorPodaci";
         this.panPorPodaci.Size = new System.Drawing.Size(667, 47);
         this.panPorPodaci.TabIndex = 43;
         this.cSifra.Text = "sifra";
         this.cSifra.Width = 120;
         this.cNaziv.Text = "naziv";
         this.cNaziv.Width = 273;
         this.LvError.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.LvError.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                  this.cSifra,
                                                                                  this.cNaziv,
                                                                                  this.cError});
         this.LvError.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.LvError.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.LvError.FullRowSelect = true;
         this.LvError.GridLines = true;
         this.LvError.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
         this.LvError.Location = new System.Drawing.Point(0, 98);
         this.LvError.Name = "LvError";
         this.LvError.Size = new System.Drawing.Size(794, 496);
         this.LvError.TabIndex = 0;
         this.LvError.View = System.Windows.Forms.View.Details;
         this.cError.Text = "Error";
         this.cError.Width = 400;
         this.zagErrorImport.BackColor = System.Drawing.Color.Gray;
         this.zagErrorImport.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.labNaziv,
                                                                                     this.labErrText,
                                                                                     this.labsArt});
         this.zagErrorImport.Location = new System.Drawing.Point(0, 92);
         this.zagErrorImport.Name = "zagErrorImport";
         this.zagErrorImport.Size = new System.Drawing.Size(794, 21);
         this.zagErrorImport.TabIndex = 48;
         this.labNaziv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.labNaziv.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.labNaziv.ForeColor = System.Drawing.Color.White;
         this.labNaziv.Location = new System.Drawing.Point(121, -1);
         this.labNaziv.Name = "labNaziv";
         this.labNaziv.Size = new System.Drawing.Size(273, 23);
         this.labNaziv.TabIndex = 2;
         this.labNaziv.Text = "Naziv";
         this.labNaziv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.labErrText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.labErrText.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.labErrText.ForeColor = System.Drawing.Color.White;
         this.labErrText.Location = new System.Drawing.Point(392, -1);
         this.labErrText.Name = "labErrText";
         this.labErrText.Size = new System.Drawing.Size(400, 23);
         this.labErrText.TabIndex = 1;
         this.labErrText.Text = "Galromex - Albeno poruka";
         this.labErrText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.labsArt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.labsArt.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.labsArt.ForeColor = System.Drawing.Color.White;
         this.labsArt.Name = "labsArt";
         this.labsArt.Size = new System.Drawing.Size(121, 23);
         this.labsArt.TabIndex = 0;
         this.labsArt.Text = "Šifra";
         this.labsArt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.CancelButton = this.btnIzlaz;
         this.ClientSize = new System.Drawing.Size(794, 594);
         this.ControlBox = false;
         this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	   this.zagErrorImport,
																	   this.gbPorPodaci,
																	   this.btnIzlaz,
																	   this.labNasov,
																	   this.LvError});
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximumSize = new System.Drawing.Size(800, 600);
         this.MinimumSize = new System.Drawing.Size(800, 600);
         this.Name = "EpErrorMessagesPreview";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.gbPorPodaci.ResumeLayout(false);
         this.panel1.ResumeLayout(false);
         this.zagErrorImport.ResumeLayout(false);
         this.ResumeLayout(false);
		}
      #endregion ============= << InitializeComponent >> =========
		#endregion

      #region ============= << Napunigreske(): bool >> ==========
      /// <summary>
      /// Clears the list, then adds one item per row of the first table, in row order. If an
      /// exception occurs partway through, the items already added stay in the list and the method
      /// returns false.
      /// </summary>
      private bool Napunigreske()
      {
         bool parm = true;

         // Does nothing in design mode, so the designer never touches the data set; the method
         // then returns true.
         if ( !DesignMode )
         {
            LvError.Items.Clear();
            try
            {
               if ( dsErrors != null )
               {
                 if ( dsErrors.Tables.Count > 0 )
                 {
                   if ( dsErrors.Tables[0].Rows.Count > 0 )
                   {
                     LviErrorImport lError;
                     foreach ( DataRow dr in dsErrors.Tables[0].Rows )
                     {
                         lError = new LviErrorImport(dr);
                         LvError.Items.Add(lError);
                     }
                   }
                 }
               }
            }catch{ parm = false;}
         }
         return parm;
      }
      #endregion ============= << Napunigreske(): bool >> ==========

      #region =============== << Zatvaranje forme >> ==============
      /// <summary>
      /// This button is also the form's CancelButton, so pressing Escape runs this same handler.
      /// Answering Yes prints and then closes the form; any other answer just closes it.
      /// </summary>
      private void btnIzlaz_Click(object sender, System.EventArgs e)
      {
         if ( PorukaDlg.PrikaziDialogPitanjeDaNe("Niste odštampali izveštaj !!!\n" 
            +"Da li želite da ga odštampate ?") == DialogResult.Yes)
         {
            this.PrintReport();
         }
         this.Close();
      }
      #endregion ============== << Zatvaranje forme >> ==============

      #region =============== << Štampa >> =======================
      /// <summary>
      /// Close runs even when printing fails, because PrintReport shows its own error and does not
      /// rethrow.
      /// </summary>
      private void butStampa_Click(object sender, System.EventArgs e)
      {
         this.PrintReport();
         this.Close();
      }

      /// <summary>
      /// Builds and runs a report of all rows of the first table, headed with the active company's
      /// name, address and city. Any exception is shown to the user in a message box before the
      /// caller closes the form.
      /// </summary>
      private void PrintReport()
      {
         try
         {
            EpPrintDocReport prn = new EpPrintDocReport();
            prn.AdresaFirme      = AktivanKorisnik.GetAktivnoPreduzece().Adresa.UlicaIBroj; 
            // Builds the postal code and the city name joined by a space. For example, code 11000
            // and city Beograd give "11000 Beograd".
            prn.MestoFirme       = AktivanKorisnik.GetAktivnoPreduzece().Adresa.Grad.Ptt_broj.ToString()
                                   +" "+ AktivanKorisnik.GetAktivnoPreduzece().Adresa.Grad.Naziv.Originalni;
            prn.NazivFirme       = AktivanKorisnik.GetAktivnoPreduzece().Naziv.Originalni;
            prn.PomocniTitle     = NaslovZaReport;
            prn.Title            = "Lista grešaka";
            prn.TitleFontSize    = 28;
            prn.TitleFontStyle   = TitleStyle.Bold;

            EpReportHeader head  = new EpReportHeader();
            // Adds a single bold header column with an empty title and width 30.
            head.Kolone.AddColumn("", 30, Poravnanje.Left).ColumnFontStyle = FontStyle.Bold;
            prn.ReportHeader.AddHeader(head);

            // The header widths 15, 40 and 200 match the widths of the detail columns added below,
            // so the headings line up with the data. Change both sets together.
            EpRedZaglavlja zagl  = new EpRedZaglavlja(Color.Ivory);
            zagl.ColumnHeaders.AddColumn("Šifra", 15, Poravnanje.Center);
            zagl.ColumnHeaders.AddColumn("Naziv", 40, Poravnanje.Center);
            zagl.ColumnHeaders.AddColumn("Error Message", 200, Poravnanje.Center);
            prn.ZaglavljeDetaljnogReda.Add(zagl);
            
            // Unlike Napunigreske, this loop has no null or table checks; with no data set or no
            // tables it throws and the catch below reports it.
            foreach ( DataRow dr in dsErrors.Tables[0].Rows)
            {
               EpDetaljniRed det = new EpDetaljniRed();
               // The column names are looked up in each row here. The list item reads the same
               // three values, but spells the first column name as "Sifra".
               det.Kolone.AddColumn(dr["sifra"],
                                    15, Poravnanje.Left, Color.Black, FontStyle.Regular, false);
               det.Kolone.AddColumn(dr["Naziv"],
                                    40, Poravnanje.Left, Color.Black, FontStyle.Regular, false);
               det.Kolone.AddColumn(dr["ErrorMessage"],
                                    200, Poravnanje.Left, Color.Black, FontStyle.Regular, false);

               prn.DetaljniRedovi.Add(det);
            }
            // Runs only after every detail row has been added, so the report contains the full
            // table.
            prn.ReportExecute();
         }
         catch ( Exception ex )
         {
            PorukaDlg.PrikaziGresku(ex.Message);
         }
      }
      #endregion ========== << Štampa >> =====================================

      #region ================= LviErrorImport ====================
      /// <summary>
      /// A list item built from one error row. Text holds the Sifra value and the two subitems hold
      /// Naziv and ErrorMessage, in the same order as the list columns cSifra, cNaziv and cError.
      /// </summary>
      private class LviErrorImport : ListViewItem
      {
         #region ================ << Polja (PRIVATE) >> ================
         #region ============= << ec(ccMem): EpConvert >> =================
         /**
         * Objekat klase EpConvert 
         * preko koga se vrši konvertovanje ciriličnog sadržaja u odgovarajući latinični sadržaj i obrnuto
         */
         private EpConvert ec = new EpConvert();
         #endregion
         #region ============= << xSifra: string >> =================
         /**
         * Šifra 
         */
         private string xSifra = string.Empty;
         #endregion
         #region ============= << xNaziv: string >> =================
         /**
         * Naziv
         */
         private string xNaziv = string.Empty;
         #endregion
         #region ============= << xErrorMessage: string >> =================
         /**
         * Error Message 
         */
         private string xErrorMessage = string.Empty;
         #endregion
         #endregion ============ << Polja (PRIVATE) >> ================

         #region ================== << LviErrorImport >> ==================
         /// <summary>
         /// Konstruktor klase LviErrorImport
         /// </summary>
         public LviErrorImport(DataRow dr)
         {
            xSifra = string.Empty;
            xErrorMessage = string.Empty;
            xNaziv = string.Empty;
            // Subitems take the item's font and colors instead of their own.
            UseItemStyleForSubItems = true;

            // When Setuj.pRazvoj is true the row is not read at all. The item then has no text or
            // subitems, and all three properties return empty strings.
            if ( !Setuj.pRazvoj )
            {
               // The empty catch means a missing column or a failing ToString still produces an
               // item. Any fields read before the failure keep their values. Text and the subitems
               // are set only after all three reads succeed, so such an item shows as a blank row.
               try
               {
                  if ( dr != null )
                  {
                     xSifra = dr["Sifra"].ToString();
                     xNaziv = dr["Naziv"].ToString();
                     xErrorMessage = dr["ErrorMessage"].ToString();
                     
                     Text = xSifra;
                     SubItems.Add(xNaziv);
                     SubItems.Add(xErrorMessage);
                  }
               }catch{}
            }
         }
         #endregion ================== << LviErrorImport >> ==================

         /// <summary>
         /// These properties return the values captured in the constructor. Later changes to the
         /// DataRow do not affect them.
         /// </summary>
         public string Sifra
         {
            get{ return xSifra; }
         }
         public string Naziv
         {
            get{ return xNaziv; }
         }
         public string ErrorMessage
         {
            get{ return xErrorMessage; }
         }
      }
      #endregion ============ LviErrorImport =================
	}
}
