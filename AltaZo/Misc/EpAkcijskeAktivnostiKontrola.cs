/*
 * User control for choosing an action activity, built from three inner controls: a year combo, an
 * activity combo and a number text box. Load fills the years for the active company and preselects
 * the active year. That selection fires cbGodina_SelectedIndexChanged, which loads that year's
 * activities, optionally limited by pDatumOd and pDatumDo. Pressing Space in the number box
 * reloads the activity list and opens it, and choosing an entry copies its number back into the
 * box. Validating rejects numbers that are not in the loaded list. The FK_* and *_AKTIVNOSTI
 * properties convert between database ids and combo selections through the Godine and Aktivnosti
 * tables and the three hashtables.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using AltaZo.Data;
using AltaZo.Kontrole;
using AltaZo.Base;
using BibliotekaKlasa;
using Albeno.Windows.Controls.GalromexDialogs;

namespace AltaZo.Misc
{
	/// <summary>
	/// Summary description for EpAkcijskaAktivnostKontrola.
	/// </summary>
	public class EpAkcijskeAktivnostiKontrola : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox gbAktivnost;
		private AltaZo.Kontrole.EpComboFillLite cbGodina;
		private AltaZo.Base.EpTextBoxBase tbBroj;
		private AltaZo.Kontrole.EpComboFillLite cbBrojAktivnosti;

		private DataTable Godine = new DataTable();
		private DataTable Aktivnosti = new DataTable();
		/// <summary>
		/// Maps activity number text to its row index in Aktivnosti. NapuniAktivnosti fills this
		/// and the combo items in one loop, so that index is also the combo item index.
		/// </summary>
		private Hashtable htAktivnosti = new Hashtable();
		/// <summary>
		/// Maps year text to its row index in Godine, which is also its cbGodina item index.
		/// </summary>
		private Hashtable htGodine = new Hashtable();
		/// <summary>
		/// Maps year id text to its row index in Godine, which is also its cbGodina item index.
		/// </summary>
		private Hashtable htGodineID = new Hashtable();

		public EpAkcijskeAktivnostiKontrola()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
	
		#region Postavke kontrola

		private void InitializeComponent()
		{
			this.gbAktivnost = new System.Windows.Forms.GroupBox();
			this.tbBroj = new AltaZo.Base.EpTextBoxBase();
			this.cbGodina = new AltaZo.Kontrole.EpComboFillLite();
			this.cbBrojAktivnosti = new AltaZo.Kontrole.EpComboFillLite();
			this.gbAktivnost.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbAktivnost
			// 
			this.gbAktivnost.Controls.Add(this.tbBroj);
			this.gbAktivnost.Controls.Add(this.cbGodina);
			this.gbAktivnost.Controls.Add(this.cbBrojAktivnosti);
			this.gbAktivnost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbAktivnost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.gbAktivnost.ForeColor = System.Drawing.Color.Black;
			this.gbAktivnost.Location = new System.Drawing.Point(0, 0);
			this.gbAktivnost.Name = "gbAktivnost";
			this.gbAktivnost.Size = new System.Drawing.Size(129, 68);
			this.gbAktivnost.TabIndex = 0;
			this.gbAktivnost.TabStop = false;
			this.gbAktivnost.Text = "Akcijska aktivnost";
			// 
			// tbBroj
			// 
			this.tbBroj.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.tbBroj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbBroj.DecimZaokruzenjeNa = 0;
			this.tbBroj.DelBriseCeoText = true;
			this.tbBroj.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.tbBroj.InputOk = false;
			this.tbBroj.KoristimpZakljucajNas = false;
			this.tbBroj.Location = new System.Drawing.Point(3, 40);
			this.tbBroj.Name = "tbBroj";
			this.tbBroj.pKojaDelKomanda = null;
			this.tbBroj.pKojaInsKomanda = null;
			this.tbBroj.pKojaMiJeSelect = null;
			this.tbBroj.pKojaUpdKomanda = null;
			this.tbBroj.pKojiSamRedniBrojIUParametra = 0;
			this.tbBroj.pKoristimProveruPerioda = false;
			this.tbBroj.pTabelaSpSifraNext = "";
			this.tbBroj.pUnosObavezan = false;
			this.tbBroj.pZabraniPristup = false;
			this.tbBroj.pZakObrPer = true;
			this.tbBroj.SelektujemCeoText = true;
			this.tbBroj.Size = new System.Drawing.Size(101, 23);
			this.tbBroj.TabIndex = 1;
			this.tbBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbBroj.zMask = AltaZo.Util.TbMask.Tekst;
			this.tbBroj.Leave += new System.EventHandler(this.tbBroj_Leave);
			this.tbBroj.Enter += new System.EventHandler(this.tbBroj_Enter);
			this.tbBroj.Validating += new System.ComponentModel.CancelEventHandler(this.tbBroj_Validating);
			// 
			// cbGodina
			// 
			this.cbGodina.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGodina.DropDownWidth = 17;
			this.cbGodina.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cbGodina.FormattingEnabled = true;
			this.cbGodina.KoristimEnterZaPrelazNaSledecu = true;
			this.cbGodina.KoristimpZakljucajNas = false;
			this.cbGodina.Location = new System.Drawing.Point(3, 15);
			this.cbGodina.Name = "cbGodina";
			this.cbGodina.pImageIndex = 4;
			this.cbGodina.pKojiSamRedniBrojIUParametra = 0;
			this.cbGodina.Size = new System.Drawing.Size(64, 24);
			this.cbGodina.TabIndex = 0;
			this.cbGodina.XAssociatedLabel = null;
			this.cbGodina.XZenlaRix_ControlState = BibliotekaKlasa.ZenlaRix_ControlState.Enabled;
			this.cbGodina.XZenlaRix_InputState = BibliotekaKlasa.ZenlaRix_InputState.Enabled;
			this.cbGodina.XZenlaRix_LocationOfImage = BibliotekaKlasa.ZenlaRix_LocationOfImage.IspredTeksta;
			this.cbGodina.SelectedIndexChanged += new System.EventHandler(this.cbGodina_SelectedIndexChanged);
			this.cbGodina.Leave += new System.EventHandler(this.cbGodina_Leave);
			// 
			// cbBrojAktivnosti
			// 
			this.cbBrojAktivnosti.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.cbBrojAktivnosti.DropDownWidth = 17;
			this.cbBrojAktivnosti.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.cbBrojAktivnosti.FormattingEnabled = true;
			this.cbBrojAktivnosti.KoristimpZakljucajNas = false;
			this.cbBrojAktivnosti.Location = new System.Drawing.Point(3, 40);
			this.cbBrojAktivnosti.Name = "cbBrojAktivnosti";
			this.cbBrojAktivnosti.pImageIndex = 4;
			this.cbBrojAktivnosti.pKojiSamRedniBrojIUParametra = 0;
			this.cbBrojAktivnosti.Size = new System.Drawing.Size(121, 24);
			this.cbBrojAktivnosti.TabIndex = 345;
			this.cbBrojAktivnosti.TabStop = false;
			this.cbBrojAktivnosti.XAssociatedLabel = null;
			this.cbBrojAktivnosti.XZenlaRix_ControlState = BibliotekaKlasa.ZenlaRix_ControlState.Enabled;
			this.cbBrojAktivnosti.XZenlaRix_InputState = BibliotekaKlasa.ZenlaRix_InputState.Enabled;
			this.cbBrojAktivnosti.XZenlaRix_LocationOfImage = BibliotekaKlasa.ZenlaRix_LocationOfImage.IspredTeksta;
			this.cbBrojAktivnosti.SelectionChangeCommitted += new System.EventHandler(this.cbBrojAktivnosti_SelectionChangeCommitted);
			this.cbBrojAktivnosti.SelectedIndexChanged += new System.EventHandler(this.cbBrojAktivnosti_SelectedIndexChanged);
			// 
			// EpAkcijskeAktivnostiKontrola
			// 
			this.Controls.Add(this.gbAktivnost);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.MinimumSize = new System.Drawing.Size(100, 40);
			this.Name = "EpAkcijskeAktivnostiKontrola";
			this.Size = new System.Drawing.Size(129, 68);
			this.Load += new System.EventHandler(this.EpAkcijskeAktivnostiKontrola_Load);
			this.Resize += new System.EventHandler(this.EpAkcijskeAktivnostiKontrola_Resize);
			this.Enter += new System.EventHandler(this.EpAkcijskeAktivnostiKontrola_Enter);
			this.gbAktivnost.ResumeLayout(false);
			this.gbAktivnost.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		

		#region Properties

		public bool fKoristimpZakljucajNas = false;
		/// <summary>
		/// Da li se koristi zakljucavanje polja
		/// </summary>
		[Category("AlbeNo Properties"), Description("Da li se koristi zakljucavanje polja")]
		public bool KoristimpZakljucajNas
		{
			get { return this.fKoristimpZakljucajNas; }
			set
			{
				this.fKoristimpZakljucajNas = value;
				// The chained assignment gives the same lock setting to all three inner controls.
				this.cbGodina.KoristimpZakljucajNas = this.cbBrojAktivnosti.KoristimpZakljucajNas = this.tbBroj.KoristimpZakljucajNas = this.fKoristimpZakljucajNas;
			}
		}

		public bool fUnosObavezan = false;
		/// <summary>
		/// Da li je polje obavezno za unos
		/// </summary>
		[Category("AlbeNo Properties"), Description("Da li je polje obavezno za unos")]
		public bool pUnosObavezan
		{
			get { return this.fUnosObavezan; }
			set 
			{ 
				this.fUnosObavezan = value;
				// A required field is shown by a red group box caption.
				this.gbAktivnost.ForeColor = this.fUnosObavezan == true ? System.Drawing.Color.IndianRed : System.Drawing.Color.Black;
				this.tbBroj.pUnosObavezan = this.fUnosObavezan;
			}
		}

		public DateTime fDatumOd = DateTime.MinValue;
		/// <summary>
		/// Period za koji se skupljaju aktivnosti - datum od
		/// </summary>
		[Category("AlbeNo Properties"), Description("Period za koji se skupljaju aktivnosti - datum od")]
		public DateTime pDatumOd
		{
			get { return this.fDatumOd; }
			set{ this.fDatumOd = value; }
		}

		public DateTime fDatumDo = DateTime.MinValue;
		/// <summary>
		/// Period za koji se skupljaju aktivnosti - datum do
		/// </summary>
		[Category("AlbeNo Properties"), Description("Period za koji se skupljaju aktivnosti - datum do")]
		public DateTime pDatumDo
		{
			get { return this.fDatumDo; }
			set{ this.fDatumDo = value; }
		}

		private int fIdLexeme = 0;
		/// <summary>
		/// Sifra captiona iz baze koji se ispisuje na labeli
		/// </summary>
		[Category("AlbeNo Properties"), Description("Sifra captiona iz baze koji se ispisuje na labeli")]
		public int pIdLexeme
		{
			get{ return this.fIdLexeme; }
			set
			{
				this.fIdLexeme = value;
				// When the value is zero, a fixed default caption id is used instead.
				if(value != 0)
					this.gbAktivnost.Text = BazneKlase.BazneFunkcije.bfMojCaption(value.ToString());
				else
					this.gbAktivnost.Text = BazneKlase.BazneFunkcije.bfMojCaption("16687");
			}
		}
		
		private bool xEditMod = true;
		/// <summary>
		/// Da li je kontrola u modu izmene
		/// </summary>
		[Category("AlbeNo Properties"), Description("Da li je kontrola u modu izmene")]
		public bool EditMod
		{
			get{ return this.xEditMod; }
			set
			{
				this.xEditMod = value;
				// When locking is in use, only the flag is stored, and the inner controls' Enabled
				// state is left as it is.
				if(!KoristimpZakljucajNas)
				{
					this.cbGodina.Enabled = this.xEditMod;
					this.cbBrojAktivnosti.Enabled = this.xEditMod;
					this.tbBroj.pZabraniPristup = !this.xEditMod;
				}
			}
		}

		public int FK_GODINA_AKTIVNOSTI
		{
			get
			{
				try
				{
					// The combo index is used directly as a Godine row index. With no selection
					// (-1) or no rows, the lookup throws and the property returns 0.
					return AspExt.AspToInt32(this.Godine.Rows[cbGodina.SelectedIndex]["id"]);
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				try
				{
					// The value is a year id, converted to a combo index through htGodineID. Any
					// exception leaves the current selection unchanged.
					cbGodina.SelectedIndex = AspExt.AspToInt32(htGodineID[value.ToString()]);
				}
				catch
				{
					// nista
				}
			}
		}
		
		public int GODINA_AKTIVNOSTI
		{
			get
			{
				try
				{
					return AspExt.AspToInt32(this.Godine.Rows[cbGodina.SelectedIndex]["Godina"]);
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				try
				{
					cbGodina.SelectedIndex = AspExt.AspToInt32(htGodine[value.ToString()]);
				}
				catch
				{
					// nista
				}
			}
		}

		public int BROJ_AKTIVNOSTI
		{
			// Returns whatever number is typed, without checking that it is in the loaded list.
			get {return AspExt.AspToInt32(tbBroj.Text);}
			set
			{
				try
				{
					tbBroj.Text = value.ToString();
					// The list entry is selected only when the number belongs to the currently
					// loaded activities. Otherwise only the text is set.
					if(this.htAktivnosti[this.tbBroj.Text] != null) this.cbBrojAktivnosti.SelectedIndex = AspExt.AspToInt32(this.htAktivnosti[this.tbBroj.Text]);
				}
				catch
				{
					tbBroj.Text = "";
				}
			}
		}

		public int FK_AKTIVNOSTI
		{
			get
			{
				try
				{
					// Returns 0 when the box is empty or the number is not in the current list.
					if(tbBroj.Text == "" || this.htAktivnosti[this.tbBroj.Text] == null) return 0;
					return AspExt.AspToInt32(this.Aktivnosti.Rows[AspExt.AspToInt32(this.htAktivnosti[this.tbBroj.Text])]["id"]);
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				if(!this.DesignMode)
				{
					try
					{
						// Column 1 of the first result row is read as the activity number and
						// column 2 as the year key.
						DataTable dt = epDataObjects.VratiTableExecuteText("SELECT * FROM galromex.dbo.fn_GetAkcijskaAktivnostPodaci("+ Albeno.Init.AktivnoPreduzece.Sifra +", "+ value +")");
						int fkGodina = AspExt.AspToInt32(dt.Rows[0][2]);
						int brojAktivnosti = AspExt.AspToInt32(dt.Rows[0][1]);
						// This setter can run before Load has filled the years, so the years are
						// loaded here on demand.
						if(this.cbGodina.Items.Count == 0)NapuniGodine();
						// The year must be selected first. Its SelectedIndexChanged reloads
						// Aktivnosti and htAktivnosti, and after Load it also clears tbBroj, so
						// the activity combo and text are set only afterwards.
						this.cbGodina.SelectedIndex = AspExt.AspToInt32(this.htGodine[fkGodina.ToString()]);
						this.cbBrojAktivnosti.SelectedIndex = AspExt.AspToInt32(this.htAktivnosti[brojAktivnosti.ToString()]);
						this.tbBroj.Text = brojAktivnosti.ToString();
					}
					catch
					{
						// nema je aktivnosti u bazi
						// izaberi aktivnu godinu iz baze
						if(this.cbGodina.Items.Count > 0)this.cbGodina.SelectedIndex = AspExt.AspToInt32(this.htGodineID[Albeno.Init.AktivnaGodina.ID.ToString()]);
						// brojce prazno
						tbBroj.Text = "";
					}
				}
			}
		}
		#endregion

		#region Methods
		private void EpAkcijskeAktivnostiKontrola_Resize(object sender, System.EventArgs e)
		{
			// Below 68 px the control switches to one row, with the number box at top 15 next to
			// the year combo. For example, Width 100 gives tbBroj a width of 100-94 = 6. At 68 px
			// or more the box sits on a second row; Width 129 gives a combo of 120 and a box of
			// 100.
			if(this.Height < 68)
			{
				tbBroj.Top = cbBrojAktivnosti.Top = 15;
				tbBroj.Left = 68;
				cbBrojAktivnosti.Width = this.Width -9;
				tbBroj.Width = this.Width - 74 - 20;
			}
			else
			{
				tbBroj.Top = cbBrojAktivnosti.Top = 40;
				tbBroj.Left = 3;
				cbBrojAktivnosti.Width = this.Width -9;
				tbBroj.Width = cbBrojAktivnosti.Width - 20;
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Space while the number box has focus fills the activity list, preselects the typed
			// number and opens the dropdown. dali_izbor stays true meanwhile, so the Validating
			// that runs when focus leaves tbBroj skips its check.
			if((keyData.ToString().ToLower() == "space" || keyData == Keys.Space) && this.fokusTbAktivnost == true)
			{
				dali_izbor = true;
				this.NapuniAktivnosti();
				if(this.tbBroj.Text != "")
				{
					try
					{			
						this.cbBrojAktivnosti.SelectedIndex = AspExt.AspToInt32(this.htAktivnosti[this.tbBroj.Text]);
					}
					catch
					{
						// nista
					}
				}
				this.ActiveControl = this.cbBrojAktivnosti;
				this.cbBrojAktivnosti.Focus();
				this.cbBrojAktivnosti.Select();
				this.cbBrojAktivnosti.DroppedDown = true;

				dali_izbor = false;
			}
			if ((keyData.ToString().ToLower() == "enter" || keyData == Keys.Return) && this.fokusTbAktivnost == true)
			{
				// Enter in the number box moves to the next control by simulating Tab.
				SendKeys.Send("{TAB}");
			}
			base.ProcessDialogKey (keyData);
			// The base result is discarded, and the method returns false for every key.
			return false;
		}

		private void NapuniGodine()
		{
			if(!this.DesignMode)
			{
				try
				{
					// A copy of the first table from the business-years procedure for the active
					// company.
					Godine = epDataObjects.KreirajDatasetPodaci("sp_VratiPoslovneGodineUSistemu", 
						new object[,]
						{
							{"@sifra_preduzeca", Albeno.Init.AktivnoPreduzece.Sifra}
						}
						).Tables[0].Copy();
					if(!(Godine.Rows.Count > 0))
					{
						// With no years, the method returns early and leaves the combo and
						// hashtables as they were. On an exception, the error is shown and the
						// lists are rebuilt from the previous Godine table.
						PorukaDlg.PrikaziInfoPoruku("Ne postoje poslovne godine za preduzeće!");
						return;
					}
				}
				catch(Exception ex)
				{
					PorukaDlg.PrikaziGresku(ex.Message);
				}
				// Both hashtables are cleared before refilling, since Hashtable.Add throws on a
				// key that is already present.
				cbGodina.Items.Clear();
				htGodine.Clear();
				htGodineID.Clear();
				for(int i=0;i<Godine.Rows.Count; i++) 
				{
					cbGodina.Items.Add(Godine.Rows[i]["Godina"].ToString());
					htGodine.Add(Godine.Rows[i]["Godina"].ToString(),i);
					htGodineID.Add(Godine.Rows[i]["id"].ToString(),i);
				}
				try
				{
					// Preselects the active business year. This fires
					// cbGodina_SelectedIndexChanged and so loads that year's activities. An
					// unknown id makes the unboxing cast throw, and the selection is left
					// unchanged.
					cbGodina.SelectedIndex = (int)htGodineID[Albeno.Init.AktivnaGodina.ID.ToString()];
				}
				catch
				{
					// nista
				}
			}
		}

		/// <summary>
		/// While true, the activity combo handlers do not overwrite tbBroj. It is set only around
		/// the automatic selection of the first entry after a refill.
		/// </summary>
		bool neSkaci = false;
		private void NapuniAktivnosti()
		{
			if(!this.DesignMode)
			{
				try
				{
					// A date still at DateTime.MinValue is sent as DBNull, leaving that end of the
					// period open. With no selected year, the row lookup throws and the catch
					// leaves the list empty.
					Aktivnosti = epDataObjects.KreirajDatasetPodaci("sp_VratiAktivnostiUPeriodu", 
						new object[,]
						{
							{"@sifra_preduzeca", Albeno.Init.AktivnoPreduzece.Sifra},
							{"@fk_PoslovnaGodina", AspExt.AspToInt32(this.Godine.Rows[cbGodina.SelectedIndex]["id"])},
							{ "@datum_od", (fDatumOd == DateTime.MinValue) ? System.Convert.DBNull : fDatumOd },
							{ "@datum_do", (fDatumDo == DateTime.MinValue) ? System.Convert.DBNull : fDatumDo }
						}
						).Tables[0].Copy();
				}
				catch
				{
					Aktivnosti = new DataTable();
				}
				cbBrojAktivnosti.Items.Clear();
				htAktivnosti.Clear();
				if(Aktivnosti != null && Aktivnosti.Rows.Count > 0)
				{
					int n = Aktivnosti.Rows.Count;
					for(int i=0; i<n; i++)
					{
						// Each item reads "[number] from-date - to-date" in short date format.
						cbBrojAktivnosti.Items.Add("["+Aktivnosti.Rows[i]["Broj"].ToString()+"] "+ AspExt.AspToDateTime(Aktivnosti.Rows[i]["Datum_od"]).ToShortDateString() +" - "+ AspExt.AspToDateTime(Aktivnosti.Rows[i]["Datum_do"]).ToShortDateString());
						htAktivnosti.Add(Aktivnosti.Rows[i]["Broj"].ToString(),i);
					}
					neSkaci = true;
					cbBrojAktivnosti.SelectedIndex = 0;
					neSkaci = false;
				}
			}
		}

		#endregion

		#region Events
		/// <summary>
		/// Stays true until Load finishes, so the first year selection during NapuniGodine does not
		/// clear a number that was already set.
		/// </summary>
		bool xLoad = true;
		private void EpAkcijskeAktivnostiKontrola_Load(object sender, System.EventArgs e)
		{
			NapuniGodine();
			this.cbBrojAktivnosti.DropDownWidth = 220;
			xLoad = false;
		}

		private void cbGodina_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// After loading, any change of year clears the typed number, because it belonged to
			// the previous year's list.
			if(!xLoad)this.tbBroj.Text = "";
			NapuniAktivnosti();
		}
		
		bool fokusTbAktivnost = false;
		bool dali_izbor = false;

		private void cbGodina_Leave(object sender, EventArgs e)
		{
			if(this.xEditMod)
			{
				// In edit mode, leaving the year combo always moves focus to the number box.
				this.ActiveControl = this.tbBroj;
				this.ActiveControl.Focus();
				this.ActiveControl.Select();
			}
		}

		private void cbBrojAktivnosti_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!neSkaci && this.xEditMod)
			{
				try
				{
					this.tbBroj.Text = this.Aktivnosti.Rows[cbBrojAktivnosti.SelectedIndex]["Broj"].ToString();
				}
				catch
				{
					this.tbBroj.Text = "";
				}
			}
		}

		private void tbBroj_Enter(object sender, System.EventArgs e)
		{
			// fokusTbAktivnost tells ProcessDialogKey whether Space and Enter should be handled.
			if(this.xEditMod)
				fokusTbAktivnost = true;
		}

		private void tbBroj_Leave(object sender, System.EventArgs e)
		{
			if(this.xEditMod)
			{
				fokusTbAktivnost = false;
			}
		}

		private void cbBrojAktivnosti_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if(!neSkaci && this.xEditMod)
			{
				try
				{
					this.tbBroj.Text = this.Aktivnosti.Rows[cbBrojAktivnosti.SelectedIndex]["Broj"].ToString();
				}
				catch
				{
					this.tbBroj.Text = "";
				}
			}
			// After a choice, focus goes back to the number box even when not in edit mode.
			this.ActiveControl = this.tbBroj;
			this.tbBroj.Focus();
			this.tbBroj.Select();
		}
		
		private void tbBroj_Validating(object sender, CancelEventArgs e)
		{
			if (this.xEditMod)
			{
				// An empty box is allowed, and the check is skipped while the Space handler moves
				// focus.
				if(this.tbBroj.Text == "" || dali_izbor == true)return;
				try
				{
					// A number outside the loaded list is rejected with a message, cleared, and
					// refocused by hand. e.Cancel is not set.
					object ak = this.htAktivnosti[this.tbBroj.Text];
					if(ak == null) 
					{
						PorukaDlg.PrikaziInfoPoruku(BazneKlase.BazneFunkcije.dajTextPoruke("65"));
						this.tbBroj.Text = "";
						this.ActiveControl = this.tbBroj;
						this.tbBroj.Focus();
						this.tbBroj.Select();
					}
				}
				catch
				{
					PorukaDlg.PrikaziInfoPoruku(BazneKlase.BazneFunkcije.dajTextPoruke("65"));
					this.tbBroj.Text = "";
					this.ActiveControl = this.tbBroj;
					this.tbBroj.Focus();
					this.tbBroj.Select();
				}				
			}
		}

		private void EpAkcijskeAktivnostiKontrola_Enter(object sender, System.EventArgs e)
		{
			try
			{
				if(KoristimpZakljucajNas)
				{
					// Under locking, each entry into the control sets xEditMod to the opposite of
					// the global lock flag. It writes the field directly, so the EditMod setter
					// does not run.
					if(!BibliotekaKlasa.Class1.pZakljucajNas && !this.xEditMod)
					{
						this.xEditMod = true;
					}
					if(BibliotekaKlasa.Class1.pZakljucajNas && this.xEditMod)
					{
						this.xEditMod = false;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		#endregion		

	}
}
