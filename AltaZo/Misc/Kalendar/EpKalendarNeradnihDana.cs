/*
 * Shows one month of day controls from an EpKalendar in a seven-column grid and tracks which days
 * the user changes. SetKalendar builds the grid and replaces ListaIzmenjenihDana, a table keyed by
 * each day's InterniID. Days are added to that table when they get a non-right mouse-up, when a
 * weekday header toggles them, or when their description is edited. A right mouse-up opens the
 * lower panel with that day's detail names, and edits there are written back into the selected
 * detail. The navigation buttons reload the grid and raise EpKalendarShow. Akcija decides which
 * parts accept input, and a message filter hides the lower panel once the mouse leaves it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Resources;
using Albeno.Windows.Controls.GalromexDialogs;
using Albeno.Windows.Controls;

using BazneKlase;

using BibliotekaKlasa;

using System.Globalization;

using AltaZo.Util;
using AltaZo.Util.EpEventHandlers;
using AltaZo.Util.EpEvents;


namespace AltaZo.Misc.Kalendar
{
	/// <summary>
	/// Zove se sa : <b>panelRight.Controls.Add()</b>, a kreira se sa:
	/// <br></br><b>System.Globalization.CultureInfo <b>cInfo</b> = new CultureInfo("sr-SP-Latn",true);</b>
	/// <br></br><b>ekN.Culture = cInfo;</b>
	/// <br></br><b>ekN.Dock = DockStyle.Fill;</b>
	/// <br></br><b>panelRight.Controls.Add(ekN);</b>
	/// </summary>
	public class EpKalendarNeradnihDana : System.Windows.Forms.UserControl, System.Windows.Forms.IMessageFilter
	{
		/// <summary>
		/// SetKalendar only adds day controls here, so every caller that changes month clears this
		/// panel first.
		/// </summary>
		private System.Windows.Forms.Panel PanelDani;
		/// <summary>
		/// The seven weekday header buttons. CheckedChangedAll and CaptionDani find each one by its
		/// DanuNedelji, not by its position in ContNazivDana.
		/// </summary>
		private AltaZo.Misc.Kalendar.EpNazivDana LabPonedeljak;
		private AltaZo.Misc.Kalendar.EpNazivDana LabUtorak;
		private AltaZo.Misc.Kalendar.EpNazivDana LabCetvrtak;
		private AltaZo.Misc.Kalendar.EpNazivDana LabSreda;
		private AltaZo.Misc.Kalendar.EpNazivDana LabPetak;
		private AltaZo.Misc.Kalendar.EpNazivDana LabSubota;
		private AltaZo.Misc.Kalendar.EpNazivDana LabNedelja;
		private System.Windows.Forms.Panel ContNazivDana;
		private System.Windows.Forms.Label LabMesecGodina;
		private AltaZo.Misc.Kalendar.ButtonScroll MesecNazad;
		private AltaZo.Misc.Kalendar.ButtonScroll MesecNapred;
		private AltaZo.Misc.Kalendar.ButtonScroll GodinaNazad;
		private AltaZo.Misc.Kalendar.ButtonScroll GodinaNapred;
		private System.Windows.Forms.Panel ContFunkcijskiTasteri;
		/// <summary>
		/// Filled from the right-clicked day's Detalji in the same order, so SelectedIndex is also
		/// the index into that list.
		/// </summary>
		private System.Windows.Forms.ListBox LbVrsteNeradnihDana;
		private AltaZo.Base.EpLabelaBase labVrsteNeradnihDanaOstaliPodaci;
		private AltaZo.Base.EpTextBoxBase TbOpisNeradnogDana;
		private AltaZo.Base.EpLabelaBase LabOpisOstaliPodaci;
		/// <summary>
		/// Shown by a right mouse-up on a day, and hidden by the Pregled behavior or by
		/// PreFilterMessage.
		/// </summary>
		private System.Windows.Forms.Panel PanelOstaliPodaci;
		private AltaZo.Base.EpLabelaBase LabDatumVrednost;

		private System.ComponentModel.Container components = null;

		#region Events

		public event EpKalendarEventHandler EpKalendarShow;

		/// <summary>
		/// Only invoked from the four navigation handlers, after the new month is already on
		/// screen.
		/// </summary>
		[Description("")]
		[Category("EpPolje AlbeNo Events")]
		protected virtual void OnEpKalendarShow(EpKalendarEventArgs e)
		{
			if (EpKalendarShow != null)
			{
				EpKalendarShow(this, e);
			}
		}

		/// <summary>
		/// Raised on every Culture assignment, including a null one and one whose thread culture
		/// could not be set.
		/// </summary>
		public event EventHandler CultureChanged;
		#endregion

		#region	Properties

		/// <summary>
		/// SetKalendar swaps in a new Hashtable on every month load, so a reference taken earlier
		/// keeps the old month's entries. The table stays null until the first load outside design
		/// mode.
		/// </summary>
		public Hashtable ListaIzmenjenihDana
		{
			get { return listaIzmenjenihDana; }
		}

		/// <summary>
		/// Language, Currency, etc...
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Description("Koja kultura se koristi za kalendar")]
		public System.Globalization.CultureInfo Culture
		{
			get { return culture; }
			set
			{
				try
				{
					if (value != null)
					{
						// The culture is set on the whole UI thread, so it changes formatting for
						// everything on that thread, not just this control.
						System.Threading.Thread.CurrentThread.CurrentCulture = value;
						dateTimeFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo;
					}
				}
				catch (Exception ex)
				{
					Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku("CultureInfo Set " + ex.Message);
				}
				finally
				{

					// Runs even after a failure above. The captions are then rebuilt with whatever
					// dateTimeFormat still holds.
					if (value != null)
					{
						culture = value;
						CaptionDani();
					}

					if (CultureChanged != null)
						CultureChanged(this, new EventArgs());
				}
			}
		}

		public bool PanelOstaliPodaciVisible
		{
			// Returns the stored flag, which can differ from the panel's real visibility because
			// other code sets PanelOstaliPodaci.Visible directly.
			get { return panelOstaliPodaciVisible;}
			set 
			{
				panelOstaliPodaciVisible = value;
				PanelOstaliPodaci.Visible = value;
			}
		}

		public EpKalendar TestKalendar
		{
			get { return testKalendar;}
		}
		
		public Util.FormAction Akcija
		{
			get { return akcija; }
			set 
			{ 
				// Every assignment reapplies SetControlBehavior, even if the value is the same.
				// PreFilterMessage also reads this value.
				akcija = value;
				SetControlBehavior(value);
			}
		}
		#endregion //Properties
		#region Attributes
		private Hashtable listaIzmenjenihDana;
		private System.Globalization.CultureInfo culture;
		[Browsable(true)]
		private bool panelOPRectMouseEnter = false;
		/// <summary>
		/// Created without a culture, so month and day names come from this instance until Culture
		/// is assigned.
		/// </summary>
		internal System.Globalization.DateTimeFormatInfo dateTimeFormat = new DateTimeFormatInfo();
		private bool panelOstaliPodaciVisible =false;
		private EpKalendar testKalendar = new EpKalendar();
		private FormAction akcija = FormAction.Pregled;

		/// <summary>
		/// Stays null until the first right-click on a day. PrikaziSlog and the description handler
		/// read it inside try blocks.
		/// </summary>
		private EpDan selektovaniDan = null;
		#endregion //Attributes

		#region Constructor
		public EpKalendarNeradnihDana()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			BibliotekaKlasa.Class1.pZakljucajNas = false;
			// The filter sees every message of the application's message loop, not only this
			// control's. Dispose removes it, and PreFilterMessage also checks IsDisposed.
			Application.AddMessageFilter(this);
		}
		#endregion
		

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				Application.RemoveMessageFilter(this);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// The header buttons sit at 97-pixel steps from x=4, which matches the day columns that
		/// SetKalendar lays out. All seven report to CheckedChangedAll.
		/// </summary>
		private void InitializeComponent()
		{
			this.PanelDani = new System.Windows.Forms.Panel();
			this.LabPonedeljak = new AltaZo.Misc.Kalendar.EpNazivDana();
			this.LabUtorak = new AltaZo.Misc.Kalendar.EpNazivDana();
			this.LabCetvrtak = new AltaZo.Misc.Kalendar.EpNazivDana();
			this.LabSreda = new AltaZo.Misc.Kalendar.EpNazivDana();
			this.LabPetak = new AltaZo.Misc.Kalendar.EpNazivDana();
			this.LabSubota = new AltaZo.Misc.Kalendar.EpNazivDana();
			this.LabNedelja = new AltaZo.Misc.Kalendar.EpNazivDana();
			this.ContNazivDana = new System.Windows.Forms.Panel();
			this.ContFunkcijskiTasteri = new System.Windows.Forms.Panel();
			this.GodinaNapred = new AltaZo.Misc.Kalendar.ButtonScroll();
			this.GodinaNazad = new AltaZo.Misc.Kalendar.ButtonScroll();
			this.MesecNazad = new AltaZo.Misc.Kalendar.ButtonScroll();
			this.MesecNapred = new AltaZo.Misc.Kalendar.ButtonScroll();
			this.LabMesecGodina = new System.Windows.Forms.Label();
			this.LbVrsteNeradnihDana = new System.Windows.Forms.ListBox();
			this.labVrsteNeradnihDanaOstaliPodaci = new AltaZo.Base.EpLabelaBase();
			this.TbOpisNeradnogDana = new AltaZo.Base.EpTextBoxBase();
			this.PanelOstaliPodaci = new System.Windows.Forms.Panel();
			this.LabOpisOstaliPodaci = new AltaZo.Base.EpLabelaBase();
			this.LabDatumVrednost = new AltaZo.Base.EpLabelaBase();
			this.ContNazivDana.SuspendLayout();
			this.ContFunkcijskiTasteri.SuspendLayout();
			this.PanelOstaliPodaci.SuspendLayout();
			this.SuspendLayout();
			// 
			// PanelDani
			// 
			this.PanelDani.BackColor = System.Drawing.SystemColors.Control;
			this.PanelDani.Location = new System.Drawing.Point( 3, 60 );
			this.PanelDani.Name = "PanelDani";
			this.PanelDani.Size = new System.Drawing.Size( 683, 377 );
			this.PanelDani.TabIndex = 0;
			// 
			// LabPonedeljak
			// 
			this.LabPonedeljak.Appearance = System.Windows.Forms.Appearance.Button;
			this.LabPonedeljak.DanuNedelji = System.DayOfWeek.Monday;
			this.LabPonedeljak.DozvoliPristup = false;
			this.LabPonedeljak.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.LabPonedeljak.Font = new System.Drawing.Font( "Tahoma", 6.7F );
			this.LabPonedeljak.Location = new System.Drawing.Point( 4, 2 );
			this.LabPonedeljak.Name = "LabPonedeljak";
			this.LabPonedeljak.Size = new System.Drawing.Size( 95, 20 );
			this.LabPonedeljak.TabIndex = 0;
			this.LabPonedeljak.Text = "Monday";
			this.LabPonedeljak.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LabPonedeljak.CheckedChanged += new System.EventHandler( this.CheckedChangedAll );
			// 
			// LabUtorak
			// 
			this.LabUtorak.Appearance = System.Windows.Forms.Appearance.Button;
			this.LabUtorak.DanuNedelji = System.DayOfWeek.Tuesday;
			this.LabUtorak.DozvoliPristup = false;
			this.LabUtorak.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.LabUtorak.Font = new System.Drawing.Font( "Tahoma", 6.7F );
			this.LabUtorak.Location = new System.Drawing.Point( 101, 2 );
			this.LabUtorak.Name = "LabUtorak";
			this.LabUtorak.Size = new System.Drawing.Size( 95, 20 );
			this.LabUtorak.TabIndex = 1;
			this.LabUtorak.Text = "Tuesday";
			this.LabUtorak.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LabUtorak.CheckedChanged += new System.EventHandler( this.CheckedChangedAll );
			// 
			// LabCetvrtak
			// 
			this.LabCetvrtak.Appearance = System.Windows.Forms.Appearance.Button;
			this.LabCetvrtak.DanuNedelji = System.DayOfWeek.Thursday;
			this.LabCetvrtak.DozvoliPristup = false;
			this.LabCetvrtak.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.LabCetvrtak.Font = new System.Drawing.Font( "Tahoma", 6.7F );
			this.LabCetvrtak.Location = new System.Drawing.Point( 295, 2 );
			this.LabCetvrtak.Name = "LabCetvrtak";
			this.LabCetvrtak.Size = new System.Drawing.Size( 95, 20 );
			this.LabCetvrtak.TabIndex = 2;
			this.LabCetvrtak.Text = "Thursday";
			this.LabCetvrtak.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LabCetvrtak.CheckedChanged += new System.EventHandler( this.CheckedChangedAll );
			// 
			// LabSreda
			// 
			this.LabSreda.Appearance = System.Windows.Forms.Appearance.Button;
			this.LabSreda.DanuNedelji = System.DayOfWeek.Wednesday;
			this.LabSreda.DozvoliPristup = false;
			this.LabSreda.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.LabSreda.Font = new System.Drawing.Font( "Tahoma", 6.7F );
			this.LabSreda.Location = new System.Drawing.Point( 198, 2 );
			this.LabSreda.Name = "LabSreda";
			this.LabSreda.Size = new System.Drawing.Size( 95, 20 );
			this.LabSreda.TabIndex = 3;
			this.LabSreda.Text = "Wednesday";
			this.LabSreda.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LabSreda.CheckedChanged += new System.EventHandler( this.CheckedChangedAll );
			// 
			// LabPetak
			// 
			this.LabPetak.Appearance = System.Windows.Forms.Appearance.Button;
			this.LabPetak.DanuNedelji = System.DayOfWeek.Friday;
			this.LabPetak.DozvoliPristup = false;
			this.LabPetak.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.LabPetak.Font = new System.Drawing.Font( "Tahoma", 6.7F );
			this.LabPetak.Location = new System.Drawing.Point( 392, 2 );
			this.LabPetak.Name = "LabPetak";
			this.LabPetak.Size = new System.Drawing.Size( 95, 20 );
			this.LabPetak.TabIndex = 4;
			this.LabPetak.Text = "Friday";
			this.LabPetak.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LabPetak.CheckedChanged += new System.EventHandler( this.CheckedChangedAll );
			// 
			// LabSubota
			// 
			this.LabSubota.Appearance = System.Windows.Forms.Appearance.Button;
			this.LabSubota.DanuNedelji = System.DayOfWeek.Saturday;
			this.LabSubota.DozvoliPristup = false;
			this.LabSubota.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.LabSubota.Font = new System.Drawing.Font( "Tahoma", 6.7F );
			this.LabSubota.Location = new System.Drawing.Point( 489, 2 );
			this.LabSubota.Name = "LabSubota";
			this.LabSubota.Size = new System.Drawing.Size( 95, 20 );
			this.LabSubota.TabIndex = 5;
			this.LabSubota.Text = "Saturday";
			this.LabSubota.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LabSubota.CheckedChanged += new System.EventHandler( this.CheckedChangedAll );
			// 
			// LabNedelja
			// 
			this.LabNedelja.Appearance = System.Windows.Forms.Appearance.Button;
			this.LabNedelja.DanuNedelji = System.DayOfWeek.Sunday;
			this.LabNedelja.DozvoliPristup = false;
			this.LabNedelja.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.LabNedelja.Font = new System.Drawing.Font( "Tahoma", 6.7F );
			this.LabNedelja.Location = new System.Drawing.Point( 586, 2 );
			this.LabNedelja.Name = "LabNedelja";
			this.LabNedelja.Size = new System.Drawing.Size( 95, 20 );
			this.LabNedelja.TabIndex = 6;
			this.LabNedelja.Text = "Sunday";
			this.LabNedelja.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LabNedelja.CheckedChanged += new System.EventHandler( this.CheckedChangedAll );
			// 
			// ContNazivDana
			// 
			this.ContNazivDana.Controls.AddRange( new System.Windows.Forms.Control[] {
                                                                                         this.LabSreda,
                                                                                         this.LabPonedeljak,
                                                                                         this.LabPetak,
                                                                                         this.LabSubota,
                                                                                         this.LabUtorak,
                                                                                         this.LabCetvrtak,
                                                                                         this.LabNedelja} );
			this.ContNazivDana.Location = new System.Drawing.Point( 2, 32 );
			this.ContNazivDana.Name = "ContNazivDana";
			this.ContNazivDana.Size = new System.Drawing.Size( 683, 24 );
			this.ContNazivDana.TabIndex = 7;
			// 
			// ContFunkcijskiTasteri
			// 
			this.ContFunkcijskiTasteri.Controls.AddRange( new System.Windows.Forms.Control[] {
                                                                                                 this.GodinaNapred,
                                                                                                 this.GodinaNazad,
                                                                                                 this.MesecNazad,
                                                                                                 this.MesecNapred,
                                                                                                 this.LabMesecGodina} );
			this.ContFunkcijskiTasteri.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)) );
			this.ContFunkcijskiTasteri.Location = new System.Drawing.Point( 3, 1 );
			this.ContFunkcijskiTasteri.Name = "ContFunkcijskiTasteri";
			this.ContFunkcijskiTasteri.Size = new System.Drawing.Size( 683, 35 );
			this.ContFunkcijskiTasteri.TabIndex = 8;
			// 
			// GodinaNapred
			// 
			this.GodinaNapred.ButtonToolTipText = "Godina napred";
			this.GodinaNapred.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.GodinaNapred.Font = new System.Drawing.Font( "Tahoma", 6F );
			this.GodinaNapred.IdToolTipText = 0;
			this.GodinaNapred.IndexOfImage = 8;
			this.GodinaNapred.Location = new System.Drawing.Point( 635, 5 );
			this.GodinaNapred.Name = "GodinaNapred";
			this.GodinaNapred.Size = new System.Drawing.Size( 46, 23 );
			this.GodinaNapred.TabIndex = 12;
			this.GodinaNapred.Click += new System.EventHandler( this.GodinaNapred_Click );
			// 
			// GodinaNazad
			// 
			this.GodinaNazad.ButtonToolTipText = "Godina nazad";
			this.GodinaNazad.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.GodinaNazad.Font = new System.Drawing.Font( "Tahoma", 6F );
			this.GodinaNazad.IdToolTipText = 0;
			this.GodinaNazad.IndexOfImage = 7;
			this.GodinaNazad.Location = new System.Drawing.Point( 4, 5 );
			this.GodinaNazad.Name = "GodinaNazad";
			this.GodinaNazad.Size = new System.Drawing.Size( 46, 23 );
			this.GodinaNazad.TabIndex = 11;
			this.GodinaNazad.Click += new System.EventHandler( this.GodinaNazad_Click );
			// 
			// MesecNazad
			// 
			this.MesecNazad.ButtonToolTipText = "Mesec nazad";
			this.MesecNazad.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.MesecNazad.Font = new System.Drawing.Font( "Tahoma", 6F );
			this.MesecNazad.IdToolTipText = 0;
			this.MesecNazad.IndexOfImage = 1;
			this.MesecNazad.Location = new System.Drawing.Point( 53, 5 );
			this.MesecNazad.Name = "MesecNazad";
			this.MesecNazad.Size = new System.Drawing.Size( 46, 23 );
			this.MesecNazad.TabIndex = 9;
			this.MesecNazad.Click += new System.EventHandler( this.DatumNazad_Click );
			// 
			// MesecNapred
			// 
			this.MesecNapred.ButtonToolTipText = "Mesec napred";
			this.MesecNapred.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.MesecNapred.Font = new System.Drawing.Font( "Tahoma", 6F );
			this.MesecNapred.IdToolTipText = 0;
			this.MesecNapred.IndexOfImage = 2;
			this.MesecNapred.Location = new System.Drawing.Point( 586, 5 );
			this.MesecNapred.Name = "MesecNapred";
			this.MesecNapred.Size = new System.Drawing.Size( 46, 23 );
			this.MesecNapred.TabIndex = 10;
			this.MesecNapred.Click += new System.EventHandler( this.DatumNapred_Click );
			// 
			// LabMesecGodina
			// 
			this.LabMesecGodina.BackColor = System.Drawing.Color.Ivory;
			this.LabMesecGodina.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.LabMesecGodina.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Bold );
			this.LabMesecGodina.Location = new System.Drawing.Point( 101, 5 );
			this.LabMesecGodina.Name = "LabMesecGodina";
			this.LabMesecGodina.Size = new System.Drawing.Size( 483, 23 );
			this.LabMesecGodina.TabIndex = 9;
			this.LabMesecGodina.Text = "Maj, 2006";
			this.LabMesecGodina.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LabMesecGodina.EnabledChanged += new System.EventHandler( this.LabMesecGodina_EnabledChanged );
			// 
			// LbVrsteNeradnihDana
			// 
			this.LbVrsteNeradnihDana.BackColor = System.Drawing.Color.Ivory;
			this.LbVrsteNeradnihDana.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LbVrsteNeradnihDana.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)) );
			this.LbVrsteNeradnihDana.IntegralHeight = false;
			this.LbVrsteNeradnihDana.Location = new System.Drawing.Point( 16, 46 );
			this.LbVrsteNeradnihDana.Name = "LbVrsteNeradnihDana";
			this.LbVrsteNeradnihDana.Size = new System.Drawing.Size( 288, 80 );
			this.LbVrsteNeradnihDana.TabIndex = 15;
			this.LbVrsteNeradnihDana.SelectedIndexChanged += new System.EventHandler( this.LbVrsteNeradnihDana_SelectedIndexChanged );
			// 
			// labVrsteNeradnihDanaOstaliPodaci
			// 
			this.labVrsteNeradnihDanaOstaliPodaci.BackColor = System.Drawing.Color.Transparent;
			this.labVrsteNeradnihDanaOstaliPodaci.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)) );
			this.labVrsteNeradnihDanaOstaliPodaci.ForeColor = System.Drawing.Color.Black;
			this.labVrsteNeradnihDanaOstaliPodaci.Location = new System.Drawing.Point( 16, 30 );
			this.labVrsteNeradnihDanaOstaliPodaci.Name = "labVrsteNeradnihDanaOstaliPodaci";
			this.labVrsteNeradnihDanaOstaliPodaci.pIdLexeme = 0;
			this.labVrsteNeradnihDanaOstaliPodaci.Size = new System.Drawing.Size( 112, 13 );
			this.labVrsteNeradnihDanaOstaliPodaci.TabIndex = 14;
			this.labVrsteNeradnihDanaOstaliPodaci.Text = "Vrste neradnih dana";
			this.labVrsteNeradnihDanaOstaliPodaci.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TbOpisNeradnogDana
			// 
			this.TbOpisNeradnogDana.AutoSize = false;
			this.TbOpisNeradnogDana.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TbOpisNeradnogDana.DecimZaokruzenjeNa = ((System.Byte)(0));
			this.TbOpisNeradnogDana.DelBriseCeoText = true;
			this.TbOpisNeradnogDana.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)) );
            this.TbOpisNeradnogDana.InputOk = false;
			this.TbOpisNeradnogDana.Location = new System.Drawing.Point( 376, 46 );
			this.TbOpisNeradnogDana.MaxLength = 200;
			this.TbOpisNeradnogDana.Multiline = true;
			this.TbOpisNeradnogDana.Name = "TbOpisNeradnogDana";
			this.TbOpisNeradnogDana.pKojaDelKomanda = null;
			this.TbOpisNeradnogDana.pKojaInsKomanda = null;
			this.TbOpisNeradnogDana.pKojaMiJeSelect = null;
			this.TbOpisNeradnogDana.pKojaUpdKomanda = null;
			this.TbOpisNeradnogDana.pKojiSamRedniBrojIUParametra = 0;
			this.TbOpisNeradnogDana.pKoristimProveruPerioda = false;
			this.TbOpisNeradnogDana.pTabelaSpSifraNext = "";
			this.TbOpisNeradnogDana.pUnosObavezan = false;
			this.TbOpisNeradnogDana.pZabraniPristup = false;
			this.TbOpisNeradnogDana.pZakObrPer = true;
			this.TbOpisNeradnogDana.SelektujemCeoText = true;
			this.TbOpisNeradnogDana.Size = new System.Drawing.Size( 288, 80 );
			this.TbOpisNeradnogDana.TabIndex = 13;
			this.TbOpisNeradnogDana.Text = "";
			this.TbOpisNeradnogDana.zMask = AltaZo.Util.TbMask.Tekst;
			this.TbOpisNeradnogDana.TextChanged += new System.EventHandler( this.TbOpisNeradnogDana_TextChanged );
			// 
			// PanelOstaliPodaci
			// 
			this.PanelOstaliPodaci.BackColor = System.Drawing.Color.Transparent;
			this.PanelOstaliPodaci.Controls.AddRange( new System.Windows.Forms.Control[] {
                                                                                             this.TbOpisNeradnogDana,
                                                                                             this.labVrsteNeradnihDanaOstaliPodaci,
                                                                                             this.LbVrsteNeradnihDana,
                                                                                             this.LabOpisOstaliPodaci,
                                                                                             this.LabDatumVrednost} );
			this.PanelOstaliPodaci.Location = new System.Drawing.Point( 3, 438 );
			this.PanelOstaliPodaci.Name = "PanelOstaliPodaci";
			this.PanelOstaliPodaci.Size = new System.Drawing.Size( 683, 132 );
			this.PanelOstaliPodaci.TabIndex = 16;
			this.PanelOstaliPodaci.Visible = false;
			// 
			// LabOpisOstaliPodaci
			// 
			this.LabOpisOstaliPodaci.BackColor = System.Drawing.Color.Transparent;
			this.LabOpisOstaliPodaci.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)) );
			this.LabOpisOstaliPodaci.ForeColor = System.Drawing.Color.Black;
			this.LabOpisOstaliPodaci.Location = new System.Drawing.Point( 376, 30 );
			this.LabOpisOstaliPodaci.Name = "LabOpisOstaliPodaci";
			this.LabOpisOstaliPodaci.pIdLexeme = 0;
			this.LabOpisOstaliPodaci.Size = new System.Drawing.Size( 112, 13 );
			this.LabOpisOstaliPodaci.TabIndex = 16;
			this.LabOpisOstaliPodaci.Text = "Opis";
			this.LabOpisOstaliPodaci.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabDatumVrednost
			// 
			this.LabDatumVrednost.BackColor = System.Drawing.Color.Ivory;
			this.LabDatumVrednost.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.LabDatumVrednost.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)) );
			this.LabDatumVrednost.ForeColor = System.Drawing.Color.IndianRed;
			this.LabDatumVrednost.Name = "LabDatumVrednost";
			this.LabDatumVrednost.pIdLexeme = 0;
			this.LabDatumVrednost.Size = new System.Drawing.Size( 683, 23 );
			this.LabDatumVrednost.TabIndex = 20;
			this.LabDatumVrednost.Text = "29.12.1961 ";
			this.LabDatumVrednost.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// EpKalendarNeradnihDana
			// 
			this.Controls.AddRange( new System.Windows.Forms.Control[] {
                                                                           this.PanelDani,
                                                                           this.ContNazivDana,
                                                                           this.ContFunkcijskiTasteri,
                                                                           this.PanelOstaliPodaci} );
			this.Name = "EpKalendarNeradnihDana";
			this.Size = new System.Drawing.Size( 684, 570 );
			this.ContNazivDana.ResumeLayout( false );
			this.ContFunkcijskiTasteri.ResumeLayout( false );
			this.PanelOstaliPodaci.ResumeLayout( false );
			this.ResumeLayout( false );
		}
		#endregion

		#region OnLoad
		protected override void OnLoad(EventArgs e)
		{
			// The grid is built before base.OnLoad, so Load subscribers already see the days and a
			// non-null change list.
			SetKalendar(System.DateTime.Now.Year, System.DateTime.Now.Month);
			GodinaNapred.ButtonToolTipText		= BazneFunkcije.dajTextPoruke("3959");
			GodinaNazad.ButtonToolTipText		= BazneFunkcije.dajTextPoruke("3960");
			MesecNazad.ButtonToolTipText			= BazneFunkcije.dajTextPoruke("3961");
			MesecNapred.ButtonToolTipText		= BazneFunkcije.dajTextPoruke("3962");
			
			labVrsteNeradnihDanaOstaliPodaci.Text	= BazneFunkcije.bfMojCaption("8756");
			LabOpisOstaliPodaci.Text				= BazneFunkcije.bfMojCaption("28");
			
			base.OnLoad (e);
			this.Width = 690;
			// Runs after the grid exists. SetControlBehavior does nothing but disable navigation
			// while TekuciMesec is null.
			Akcija = FormAction.Pregled;
		}
		#endregion	OnLoad

		#region On Paint
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// The separator at y=59 lies just above PanelDani, which starts at y=60.
			e.Graphics.DrawRectangle(new Pen(Color.DarkGray, 2), 0,0, this.Width, this.Height);

			//neka linija odvaja nazive od dana
			e.Graphics.DrawLine(new Pen(Color.DarkGray, 1), new Point(0,59), new Point(this.Width, 59));
			
		}
		#endregion

		#region Procedures
		
		#region SetControlBehavior

		private void SetControlBehavior(Util.FormAction tipPonasanja)
		{
			// Only the Pregled/default branch turns navigation back on. If TekuciMesec is null,
			// the buttons stay disabled.
			ContFunkcijskiTasteri.Enabled = false;

			if (TestKalendar.TekuciMesec != null)
			{
				try
				{
					foreach (Control lab in ContNazivDana.Controls)
					{
						if (lab is AltaZo.Misc.Kalendar.EpNazivDana)
						{
							((EpNazivDana)lab).DozvoliPristup = true;
						}
					}

					
					switch (tipPonasanja)
					{
						// In these modes the days are locked while the weekday headers, enabled
						// just above, stay usable.
						case Util.FormAction.Kopiraj:
						case Util.FormAction.Novi:
						case Util.FormAction.Stampa:
						{
							foreach (EpDan dan in TestKalendar.TekuciMesec.DaniMeseca)
							{
								dan.DozvoliPristup = false;
							}
							break;
						}
							
						// Both the days and the headers accept input.
						case Util.FormAction.Brisanje:
						case Util.FormAction.Izmena:
						{
							foreach (EpDan dan in TestKalendar.TekuciMesec.DaniMeseca)
							{
								dan.DozvoliPristup = true;
							}
							break;
						}
						default:
						// Everything is locked, navigation is enabled again and the lower panel is
						// hidden. The PanelOstaliPodaciVisible flag is not updated.
						case Util.FormAction.Pregled:
						{
							ContFunkcijskiTasteri.Enabled = true;

							foreach (EpDan dan in TestKalendar.TekuciMesec.DaniMeseca)
							{
								dan.DozvoliPristup = false;
							}

							foreach(Control lab in ContNazivDana.Controls)
							{
								if (lab is AltaZo.Misc.Kalendar.EpNazivDana)
								{
									((EpNazivDana)lab).DozvoliPristup = false;
								}
							}

							PanelOstaliPodaci.Visible = false;

							break;
						}
					}

				}
					
				catch (Exception ex)
				{
					PorukaDlg.PrikaziGresku("SetControlBehavior " + ex.Message );
				}
			}
		}
		#endregion //SetControlBehavior
		
		#region Set Kalendar
		
		/// <summary>
		/// Clears the change list, asks TestKalendar to build the month, then places each day
		/// control and hooks its MouseUp.
		/// </summary>
		public void SetKalendar(int godina, int mesec)
		{
			if(!this.DesignMode)
			{
				listaIzmenjenihDana = new Hashtable();
				TestKalendar.SetTekuciMesec(godina, mesec);
				int xNext = 4;
				int yNext = 4;

				// The 97 here must match the 97 used for the first column. For example,
				// StartColumn 3 puts day 1 at x=3*97+4=295, under the Thursday header.
				int widthForEpDan = 94 + 3;
				int heightForEpDan = 62;

				//prvi dan u mesecu 
				int sxNext = testKalendar.TekuciMesec.StartColumn*97 + 4;

				xNext = sxNext;
					
				foreach (EpDan ep in TestKalendar.TekuciMesec.DaniMeseca)
				{
					ep.MouseUp += new MouseEventHandler(PrikaziOstalePodatke);
					
					ep.Location = new Point(xNext, yNext);
					PanelDani.Controls.Add(ep);
					xNext	+= widthForEpDan;

					// Columns fall at x=4, 101, 198, 295, 392, 489 and 586. After 586, x becomes
					// 683, which is at least 660, so the next day starts a new row 62 pixels
					// lower.
					if (xNext >= 660)
					{
						yNext	+= heightForEpDan;
						xNext	= 4;
					}
				}
				LabMesecGodina.Text = dateTimeFormat.GetMonthName(mesec).ToString() + ", " + godina.ToString();
			}
		
		}

		/// <summary>
		/// If the requested month throws, it rebuilds the month of TestKalendar.KalendarDatum. A
		/// second failure is not caught.
		/// </summary>
		public void KalendarReFill(int godina, int mesec)
		{
			this.PanelDani.Controls.Clear();
			try
			{
				SetKalendar(godina, mesec);
			}
			catch
			{
				this.SetKalendar(testKalendar.KalendarDatum.Year, testKalendar.KalendarDatum.Month);
			}
		}
		#endregion
		#region CaptionDani

		/// <summary>
		/// Called from the Culture setter. It relabels the month caption and each header for the
		/// current dateTimeFormat.
		/// </summary>
		private void CaptionDani()
		{
			LabMesecGodina.Text = dateTimeFormat.GetMonthName(TestKalendar.KalendarDatum.Month) +  ", " + TestKalendar.KalendarDatum.Year.ToString();
			
			object vrednostLokalizacije = null;
			foreach (Control lab in ContNazivDana.Controls)
			{
				if (lab is EpNazivDana)
				{
					switch (((EpNazivDana)lab).DanuNedelji)
					{
						case DayOfWeek.Monday :
						{
							// DayNames starts at Sunday, so Monday is index 1 and Sunday, below,
							// is index 0.
							vrednostLokalizacije = dateTimeFormat.DayNames.GetValue (1);
							break;
						}

						case DayOfWeek.Tuesday:
						{
							vrednostLokalizacije = dateTimeFormat.DayNames.GetValue(2);
							break;
						}
					
						case DayOfWeek.Wednesday:
						{
							vrednostLokalizacije = dateTimeFormat.DayNames.GetValue(3);
							break;
						}
						case DayOfWeek.Thursday:
						{
							vrednostLokalizacije = dateTimeFormat.DayNames.GetValue(4);
							break;
						}
						case DayOfWeek.Friday:
						{
							vrednostLokalizacije = dateTimeFormat.DayNames.GetValue(5);
							break;
						}
						case DayOfWeek.Saturday:
						{
							vrednostLokalizacije = dateTimeFormat.DayNames.GetValue(6);
							break;
						}
						case DayOfWeek.Sunday:
						{
							vrednostLokalizacije = dateTimeFormat.DayNames.GetValue(0);
							break;
						}
					}
					((EpNazivDana)lab).Text = vrednostLokalizacije.ToString();
				}
			}
		}

		/// <summary>
		/// With onoff true, the suppress flag is set while each header is unchecked, so
		/// CheckedChangedAll leaves the days alone, and it is cleared afterwards. With onoff false,
		/// headers are checked without suppression, so the days follow and are recorded, and
		/// suppression is left on. Every control in ContNazivDana is cast to EpNazivDana.
		/// </summary>
		public void SetCaptionDani(bool onoff)
		{
			foreach (Control lab in ContNazivDana.Controls)
			{
				((EpNazivDana) lab).PonistiStateChecked = onoff;
				((EpNazivDana) lab).Checked = !onoff;
				((EpNazivDana) lab).PonistiStateChecked = !onoff;
			}
		}
		#endregion //Caption Dani
		
		#region CheckedChangedAll

		/// <summary>
		/// When the header is not suppressed, its Checked value is copied to every day in the grid
		/// with the same DanuNedelji. Each such day is recorded once, because Hashtable.Add would
		/// throw on a duplicate key.
		/// </summary>
		private void CheckedChangedAll(object sender, EventArgs e)
		{
			if(!this.DesignMode)
			{
				if (!((EpNazivDana)sender).PonistiStateChecked)
				{
					foreach (Control ep in PanelDani.Controls)
					{
						if (ep is EpDan)
						{
							if (((EpDan)ep).DanuNedelji == ((EpNazivDana)sender).DanuNedelji)
							{
								((EpDan)ep).Checked = ((EpNazivDana)sender).Checked;
								EpDan _item = (EpDan)ep;
								if(!listaIzmenjenihDana.ContainsKey(_item.InterniID))
								{
									listaIzmenjenihDana.Add(_item.InterniID, _item);
								}
							}
						}
					}
				}
			}
		}
		#endregion
		#region Mesec NAPRED Click

		private void DatumNapred_Click(object sender, EventArgs e)
		{
			// AddMonths clamps the day, so 31 Jan becomes 28 or 29 Feb, and only the year and
			// month are used. Reloading replaces the change list, so earlier entries are no longer
			// held by this control.
			DateTime _temp = TestKalendar.KalendarDatum.AddMonths(1);
			this.PanelDani.Controls.Clear();

			SetKalendar(_temp.Year, _temp.Month);

			EpKalendarEventArgs args = new EpKalendarEventArgs(false, _temp.Year, _temp.Month);
			OnEpKalendarShow(args);
		}
		#endregion
		#region Mesec NAZAD Click
		private void DatumNazad_Click(object sender, EventArgs e)
		{
			DateTime _temp = TestKalendar.KalendarDatum.AddMonths(-1);
			this.PanelDani.Controls.Clear();

			SetKalendar(_temp.Year, _temp.Month);

			EpKalendarEventArgs args = new EpKalendarEventArgs(false, _temp.Year, _temp.Month);
			OnEpKalendarShow(args);

		}
		#endregion
		#region Godina NAPRED
		private void GodinaNapred_Click(object sender, EventArgs e)
		{
			// Only the year changes and the month stays; 29 Feb moving to a non-leap year becomes
			// 28 Feb, with the same month.
			DateTime _temp = TestKalendar.KalendarDatum.AddYears(1);
			this.PanelDani.Controls.Clear();

			SetKalendar(_temp.Year, _temp.Month);

			EpKalendarEventArgs args = new EpKalendarEventArgs(false, _temp.Year, _temp.Month);
			OnEpKalendarShow(args);

		}
		#endregion
		#region Godina NAZAD
		private void GodinaNazad_Click(object sender, EventArgs e)
		{
			DateTime _temp = TestKalendar.KalendarDatum.AddYears(-1);
			this.PanelDani.Controls.Clear();

			SetKalendar(_temp.Year, _temp.Month);

			EpKalendarEventArgs args = new EpKalendarEventArgs(false, _temp.Year, _temp.Month);
			OnEpKalendarShow(args);
		}
		#endregion
		#region Prikazivanje ostalih podataka o danu
		/// <summary>
		/// A right-click with no details leaves the previous date text and description in place.
		/// </summary>
		private void PrikaziOstalePodatke(object sender, MouseEventArgs e)
		{
			if (!this.DesignMode)
			{
				// A left-click keeps the day shown in the details panel selected for later
				// edits of the description; a right-click selects the clicked day.

				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					LbVrsteNeradnihDana.Items.Clear();
					selektovaniDan = ((EpDan)sender);

					if (selektovaniDan != null)
					{
						foreach (DanDetalji dan in selektovaniDan.Detalji)
						{
							LbVrsteNeradnihDana.Items.Add(dan.NazivNeradnogDana_FkSt203);
						}

						if (selektovaniDan.Detalji != null && selektovaniDan.Detalji.Count > 0)
						{
							LabDatumVrednost.Text = selektovaniDan.Detalji[0].DatumDetalji.ToLongDateString();
						}

						if (LbVrsteNeradnihDana.Items.Count > 0)
						{
							// Selecting index 0 raises SelectedIndexChanged, so PrikaziSlog loads
							// that detail's Opis. Its TextChanged then finds the text equal, so
							// nothing is recorded.
							LbVrsteNeradnihDana.SelectedIndex = 0;
							TbOpisNeradnogDana.Select();
						}

						FindForm().ActiveControl = this.TbOpisNeradnogDana;
						FindForm().ActiveControl.Focus();
						FindForm().ActiveControl.Select();

						PanelOstaliPodaci.Visible = true;

						Invalidate(true);
					}
				}
				else
				{
					EpDan _item = (EpDan)sender;
					if(!listaIzmenjenihDana.ContainsKey(_item.InterniID))
					{
						listaIzmenjenihDana.Add(_item.InterniID, _item);
					}
				}
			}
		}
		#endregion
		#region Prikazi slog u TbOpisNeradnogDana
		/// <summary>
		/// Errors such as index -1 after the list is cleared, or no day selected yet, are ignored
		/// and the text box keeps its text.
		/// </summary>
		private void PrikaziSlog(int selectedIndex)
		{
			if (!this.DesignMode)
			{
				try
				{
					TbOpisNeradnogDana.Text = selektovaniDan.Detalji[selectedIndex].Opis;
					
					FindForm().ActiveControl = this.TbOpisNeradnogDana;
					FindForm().ActiveControl.Select();
				}
				catch
				{}
			}
		}
		#endregion

		#endregion //Procedures

		#region Events

		#region LbVrsteNeradnihDana_SelectedIndexChanged

		private void LbVrsteNeradnihDana_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				PrikaziSlog(LbVrsteNeradnihDana.SelectedIndex);
			}
		}
		#endregion

		#region TbOpisNeradnogDana_TextChanged

		/// <summary>
		/// Only a text that differs from the detail's Opis counts as an edit. The day is then added
		/// to this control's list and the detail to the day's ListaIzmenjenihDetalja, each once,
		/// before Opis is overwritten.
		/// </summary>
		private void TbOpisNeradnogDana_TextChanged(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				try
				{
					if (selektovaniDan.Detalji[LbVrsteNeradnihDana.SelectedIndex].Opis != TbOpisNeradnogDana.Text)
					{
						if(!listaIzmenjenihDana.ContainsKey(selektovaniDan.InterniID))
						{
							listaIzmenjenihDana.Add(selektovaniDan.InterniID, selektovaniDan);
						}


						DanDetalji _item = selektovaniDan.Detalji[LbVrsteNeradnihDana.SelectedIndex];
						if (!selektovaniDan.ListaIzmenjenihDetalja.ContainsKey(_item.InterniID))
						{
							selektovaniDan.ListaIzmenjenihDetalja.Add(_item.InterniID, _item);
						}

						selektovaniDan.Detalji[LbVrsteNeradnihDana.SelectedIndex].Opis = TbOpisNeradnogDana.Text;
					}
				}
				catch (Exception x)
				{
					PorukaDlg.PrikaziGresku(x.Message);
				}
			}
		}
		#endregion

		#region LabMesecGodina_EnabledChanged

		private void LabMesecGodina_EnabledChanged(object sender, EventArgs e)
		{
			// Also fires when ContFunkcijskiTasteri is enabled or disabled by SetControlBehavior,
			// and resets the color to black each time.
			LabMesecGodina.ForeColor = System.Drawing.Color.Black;
		}
		#endregion

		#endregion
	
		#region	IMessageFilter Members

		/// <summary>
		/// Always returns false, so every message is still dispatched normally. In Izmena mode the
		/// panel is never auto-hidden, and exceptions are ignored.
		/// </summary>
		public bool PreFilterMessage(ref Message msg)
		{
            try
            {
                if (!IsDisposed)
                {
                    if( Akcija != FormAction.Izmena )
                    {
                        if (msg.Msg == 0x200) //WM_MOUSEMOVE
                        {
                            POINT pp;
                            // lParam holds client coordinates of msg.HWnd, whichever window is
                            // under the mouse. For example, 0x00C80064 gives x=100 (low word) and
                            // y=200 (high word).
                            pp.x = (int)msg.LParam & 0xFFFF;
                            pp.y = (int)((uint)((int)msg.LParam & -65536) >> 16);

                            User32.ClientToScreen(msg.HWnd, ref pp);

                            // The test is done in screen coordinates, because the message may come
                            // from any child window.
                            if (PanelOstaliPodaci.RectangleToScreen(PanelOstaliPodaci.ClientRectangle).Contains(new System.Drawing.Point(pp.x, pp.y)))
                            {
                                panelOPRectMouseEnter = true;
                            }
                            else
                            {
                                if (panelOPRectMouseEnter)
                                {
                                    PanelOstaliPodaci.Visible = false;
                                    panelOPRectMouseEnter = false;
                                    this.Invalidate(true);
                                }

                            }
                        }
                    }
                }

            }
            catch
            {
            }

			return false;
		}

		#endregion
	}
}
