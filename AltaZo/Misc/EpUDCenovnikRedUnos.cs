/*
 * A WinForms user control that shows one row of a price list next to editable contract values for
 * the same row. SetPodaciCenovnik takes a DataRow and copies its columns into a nested
 * SlogKalkulacije snapshot. SetValues then puts the price-list values into read-only labels and
 * the contract values into three input boxes. The write button, clicked or given Enter, copies the
 * box values back into that same DataRow and raises EpUDCenovnikRedKontrola. A row must be loaded
 * first, and the write only happens when the price-list price is above zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using AltaZo.Base;
using AltaZo.Util;
using AltaZo.Util.EpEvents;
using AltaZo.Util.EpEventHandlers;

namespace AltaZo.Misc
{
	public class EpUDCenovnikRedUnos : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Subscribers of the EpUDCenovnikRedKontrola event.
		/// </summary>
		private EpUDCenovnikRedEventHandler epUDCenovnikRedHandler = null;

		/// <summary>
		/// The EpUDCenovnikRedKontrola event.
		/// </summary>
		public event EpUDCenovnikRedEventHandler EpUDCenovnikRedKontrola
		{
			// Synchronized add and remove lock on the instance, so concurrent subscribe and
			// unsubscribe calls cannot lose a delegate from the combined handler.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add // Subscribe to the event.
			{
				epUDCenovnikRedHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove // Unsubscribe from the event.
			{
				epUDCenovnikRedHandler -= value;
			}
		}

		[Description(""), Category("EpPolje AlbeNo Events")]
		protected virtual void OnEpUDCenovnikRedKontrola(EpUDCenovnikRedEventArgs e)
		{
			// Call the method to raise the event.
			if (epUDCenovnikRedHandler != null)
			{
				// The sender is always this control; with no subscribers the call is skipped.
				epUDCenovnikRedHandler(this, e);
			}
		}

		///Required designer variable.
		private System.ComponentModel.Container components = null;

		AltaZo.Base.EpTextBoxBase tbUDCVremeTrajanja;
		private System.Windows.Forms.Label labCenovnikCenaPodatak;
		private System.Windows.Forms.Label labCenovnikBrojObjekataPodatak;
		private System.Windows.Forms.Button butSacuvajUpis;
		private System.Windows.Forms.Label labTipObjektaPodatak;
		private System.Windows.Forms.Label labTipObjektaCaption;
		private System.Windows.Forms.Label labUDCCaption;
		private System.Windows.Forms.Label labCenovnikCaption;
		AltaZo.Base.EpTextBoxBase tbUDCCena;
		AltaZo.Base.EpTextBoxBase tbUDCBrojObjekata;
		private System.Windows.Forms.Label labCenovnikVremeTrajanjaPodatak;
		private System.Windows.Forms.Label labUDCCenaPodloga;
		private System.Windows.Forms.Label labUDCBrojObjekataPodloga;
		private System.Windows.Forms.Label labUDCVremeTrajanjaPodloga;
		private System.Windows.Forms.Panel panUnos;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labVremeTrajanjaCaption;
		private System.Windows.Forms.Label labBrojObjekataCaption;
		private System.Windows.Forms.Label labCenaCaption;

		/// <summary>
		/// Snapshot of the loaded row; it is reset before every load, so values from an earlier row
		/// never carry over.
		/// </summary>
		private SlogKalkulacije CurrKalk = new SlogKalkulacije();

		private EpConvert ec = new EpConvert();
		/// <summary>
		/// Writes go straight into this row object, so the caller's table sees the edited values;
		/// it stays null until a non-null row is passed in.
		/// </summary>
		private DataRow CurrRow = null;

		public EpUDCenovnikRedUnos()
		{
			InitializeComponent();

			if (!this.DesignMode)
			{
				SetCaptions();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.panUnos = new System.Windows.Forms.Panel();
			this.tbUDCBrojObjekata = new AltaZo.Base.EpTextBoxBase();
			this.tbUDCVremeTrajanja = new AltaZo.Base.EpTextBoxBase();
			this.tbUDCCena = new AltaZo.Base.EpTextBoxBase();
			this.labUDCVremeTrajanjaPodloga = new System.Windows.Forms.Label();
			this.labUDCCenaPodloga = new System.Windows.Forms.Label();
			this.labUDCBrojObjekataPodloga = new System.Windows.Forms.Label();
			this.labUDCCaption = new System.Windows.Forms.Label();
			this.labCenovnikCenaPodatak = new System.Windows.Forms.Label();
			this.labCenovnikBrojObjekataPodatak = new System.Windows.Forms.Label();
			this.butSacuvajUpis = new System.Windows.Forms.Button();
			this.labTipObjektaPodatak = new System.Windows.Forms.Label();
			this.labTipObjektaCaption = new System.Windows.Forms.Label();
			this.labCenovnikCaption = new System.Windows.Forms.Label();
			this.labCenovnikVremeTrajanjaPodatak = new System.Windows.Forms.Label();
			this.labVremeTrajanjaCaption = new System.Windows.Forms.Label();
			this.labBrojObjekataCaption = new System.Windows.Forms.Label();
			this.labCenaCaption = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.panUnos.SuspendLayout();
			this.SuspendLayout();
			// 
			// panUnos
			// 
			this.panUnos.BackColor = System.Drawing.Color.Gray;
			this.panUnos.Controls.AddRange(new System.Windows.Forms.Control[] {
           this.tbUDCBrojObjekata,
           this.tbUDCVremeTrajanja,
           this.tbUDCCena,
           this.labUDCVremeTrajanjaPodloga,
           this.labUDCCenaPodloga,
           this.labUDCBrojObjekataPodloga,
           this.labUDCCaption});
			this.panUnos.Location = new System.Drawing.Point(1, 66);
			this.panUnos.Name = "panUnos";
			this.panUnos.Size = new System.Drawing.Size(346, 20);
			this.panUnos.TabIndex = 0;
			// 
			// tbUDCBrojObjekata
			// 
			this.tbUDCBrojObjekata.BackColor = System.Drawing.Color.White;
			this.tbUDCBrojObjekata.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbUDCBrojObjekata.DecimZaokruzenjeNa = 0;
			this.tbUDCBrojObjekata.DelBriseCeoText = true;
			this.tbUDCBrojObjekata.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.tbUDCBrojObjekata.InputOk = false;
			this.tbUDCBrojObjekata.Location = new System.Drawing.Point(187, 3);
			this.tbUDCBrojObjekata.Name = "tbUDCBrojObjekata";
			this.tbUDCBrojObjekata.pKojaDelKomanda = null;
			this.tbUDCBrojObjekata.pKojaInsKomanda = null;
			this.tbUDCBrojObjekata.pKojaMiJeSelect = null;
			this.tbUDCBrojObjekata.pKojaUpdKomanda = null;
			this.tbUDCBrojObjekata.pKojiSamRedniBrojIUParametra = 0;
			this.tbUDCBrojObjekata.pKoristimProveruPerioda = false;
			this.tbUDCBrojObjekata.pTabelaSpSifraNext = "";
			this.tbUDCBrojObjekata.pUnosObavezan = false;
			this.tbUDCBrojObjekata.pZabraniPristup = false;
			this.tbUDCBrojObjekata.pZakObrPer = true;
			this.tbUDCBrojObjekata.SelektujemCeoText = true;
			this.tbUDCBrojObjekata.Size = new System.Drawing.Size(77, 14);
			this.tbUDCBrojObjekata.TabIndex = 1;
			this.tbUDCBrojObjekata.Text = "";
			this.tbUDCBrojObjekata.zMask = AltaZo.Util.TbMask.Tekst;
			this.tbUDCBrojObjekata.EpTextBoxBaseValidating += new EpTextBoxBaseCancelEventHandler(tbValidaAll);
			// 
			// tbUDCVremeTrajanja
			// 
			this.tbUDCVremeTrajanja.BackColor = System.Drawing.Color.White;
			this.tbUDCVremeTrajanja.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbUDCVremeTrajanja.DecimZaokruzenjeNa = 0;
			this.tbUDCVremeTrajanja.DelBriseCeoText = true;
			this.tbUDCVremeTrajanja.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.tbUDCVremeTrajanja.InputOk = false;
			this.tbUDCVremeTrajanja.Location = new System.Drawing.Point(107, 3);
			this.tbUDCVremeTrajanja.Name = "tbUDCVremeTrajanja";
			this.tbUDCVremeTrajanja.pKojaDelKomanda = null;
			this.tbUDCVremeTrajanja.pKojaInsKomanda = null;
			this.tbUDCVremeTrajanja.pKojaMiJeSelect = null;
			this.tbUDCVremeTrajanja.pKojaUpdKomanda = null;
			this.tbUDCVremeTrajanja.pKojiSamRedniBrojIUParametra = 0;
			this.tbUDCVremeTrajanja.pKoristimProveruPerioda = false;
			this.tbUDCVremeTrajanja.pTabelaSpSifraNext = "";
			this.tbUDCVremeTrajanja.pUnosObavezan = false;
			this.tbUDCVremeTrajanja.pZabraniPristup = false;
			this.tbUDCVremeTrajanja.pZakObrPer = true;
			this.tbUDCVremeTrajanja.SelektujemCeoText = true;
			this.tbUDCVremeTrajanja.Size = new System.Drawing.Size(77, 14);
			this.tbUDCVremeTrajanja.TabIndex = 0;
			this.tbUDCVremeTrajanja.Text = "";
			this.tbUDCVremeTrajanja.zMask = AltaZo.Util.TbMask.Tekst;
			this.tbUDCVremeTrajanja.EpTextBoxBaseValidating += new EpTextBoxBaseCancelEventHandler(tbValidaAll);
			// 
			// tbUDCCena
			// 
			this.tbUDCCena.BackColor = System.Drawing.Color.White;
			this.tbUDCCena.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbUDCCena.DecimalPlaces = 2;
			this.tbUDCCena.DecimZaokruzenjeNa = 2;
			this.tbUDCCena.DelBriseCeoText = true;
			this.tbUDCCena.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.tbUDCCena.InputOk = false;
			this.tbUDCCena.Location = new System.Drawing.Point(267, 3);
			this.tbUDCCena.Name = "tbUDCCena";
			this.tbUDCCena.pKojaDelKomanda = null;
			this.tbUDCCena.pKojaInsKomanda = null;
			this.tbUDCCena.pKojaMiJeSelect = null;
			this.tbUDCCena.pKojaUpdKomanda = null;
			this.tbUDCCena.pKojiSamRedniBrojIUParametra = 0;
			this.tbUDCCena.pKoristimProveruPerioda = false;
			this.tbUDCCena.pTabelaSpSifraNext = "";
			this.tbUDCCena.pUnosObavezan = false;
			this.tbUDCCena.pZabraniPristup = false;
			this.tbUDCCena.pZakObrPer = true;
			this.tbUDCCena.SelektujemCeoText = true;
			this.tbUDCCena.Size = new System.Drawing.Size(77, 14);
			this.tbUDCCena.TabIndex = 2;
			this.tbUDCCena.Text = "0.00";
			this.tbUDCCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbUDCCena.zMask = AltaZo.Util.TbMask.Decimal;
			this.tbUDCCena.EpTextBoxBaseValidating += new EpTextBoxBaseCancelEventHandler(tbValidaAll);
			// 
			// labUDCVremeTrajanjaPodloga
			// 
			this.labUDCVremeTrajanjaPodloga.BackColor = System.Drawing.Color.White;
			this.labUDCVremeTrajanjaPodloga.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.labUDCVremeTrajanjaPodloga.Location = new System.Drawing.Point(106, 0);
			this.labUDCVremeTrajanjaPodloga.Name = "labUDCVremeTrajanjaPodloga";
			this.labUDCVremeTrajanjaPodloga.Size = new System.Drawing.Size(79, 21);
			this.labUDCVremeTrajanjaPodloga.TabIndex = 5;
			this.labUDCVremeTrajanjaPodloga.Text = "Cenovnik";
			this.labUDCVremeTrajanjaPodloga.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labUDCCenaPodloga
			// 
			this.labUDCCenaPodloga.BackColor = System.Drawing.Color.White;
			this.labUDCCenaPodloga.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.labUDCCenaPodloga.Location = new System.Drawing.Point(266, 0);
			this.labUDCCenaPodloga.Name = "labUDCCenaPodloga";
			this.labUDCCenaPodloga.Size = new System.Drawing.Size(79, 21);
			this.labUDCCenaPodloga.TabIndex = 3;
			this.labUDCCenaPodloga.Text = "Cenovnik";
			this.labUDCCenaPodloga.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labUDCBrojObjekataPodloga
			// 
			this.labUDCBrojObjekataPodloga.BackColor = System.Drawing.Color.White;
			this.labUDCBrojObjekataPodloga.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.labUDCBrojObjekataPodloga.Location = new System.Drawing.Point(186, 0);
			this.labUDCBrojObjekataPodloga.Name = "labUDCBrojObjekataPodloga";
			this.labUDCBrojObjekataPodloga.Size = new System.Drawing.Size(79, 21);
			this.labUDCBrojObjekataPodloga.TabIndex = 4;
			this.labUDCBrojObjekataPodloga.Text = "Cenovnik";
			this.labUDCBrojObjekataPodloga.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labUDCCaption
			// 
			this.labUDCCaption.BackColor = System.Drawing.Color.White;
			this.labUDCCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.labUDCCaption.Name = "labUDCCaption";
			this.labUDCCaption.Size = new System.Drawing.Size(105, 21);
			this.labUDCCaption.TabIndex = 6;
			this.labUDCCaption.Text = "Ugovor";
			this.labUDCCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labCenovnikCenaPodatak
			// 
			this.labCenovnikCenaPodatak.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.labCenovnikCenaPodatak.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.labCenovnikCenaPodatak.Location = new System.Drawing.Point(267, 44);
			this.labCenovnikCenaPodatak.Name = "labCenovnikCenaPodatak";
			this.labCenovnikCenaPodatak.Size = new System.Drawing.Size(79, 21);
			this.labCenovnikCenaPodatak.TabIndex = 7;
			this.labCenovnikCenaPodatak.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labCenovnikBrojObjekataPodatak
			// 
			this.labCenovnikBrojObjekataPodatak.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.labCenovnikBrojObjekataPodatak.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.labCenovnikBrojObjekataPodatak.Location = new System.Drawing.Point(187, 44);
			this.labCenovnikBrojObjekataPodatak.Name = "labCenovnikBrojObjekataPodatak";
			this.labCenovnikBrojObjekataPodatak.Size = new System.Drawing.Size(79, 21);
			this.labCenovnikBrojObjekataPodatak.TabIndex = 6;
			this.labCenovnikBrojObjekataPodatak.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// butSacuvajUpis
			// 
			this.butSacuvajUpis.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.butSacuvajUpis.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSacuvajUpis.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
			this.butSacuvajUpis.Location = new System.Drawing.Point(346, 0);
			this.butSacuvajUpis.Name = "butSacuvajUpis";
			this.butSacuvajUpis.Size = new System.Drawing.Size(18, 87);
			this.butSacuvajUpis.TabIndex = 1;
			this.butSacuvajUpis.Text = "U P I Š I";
			this.butSacuvajUpis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.butSacuvajUpis_KeyPress);
			this.butSacuvajUpis.Click += new System.EventHandler(this.butSacuvajUpis_Click);
			// 
			// labTipObjektaPodatak
			// 
			this.labTipObjektaPodatak.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
			this.labTipObjektaPodatak.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labTipObjektaPodatak.Location = new System.Drawing.Point(107, 23);
			this.labTipObjektaPodatak.Name = "labTipObjektaPodatak";
			this.labTipObjektaPodatak.Size = new System.Drawing.Size(239, 20);
			this.labTipObjektaPodatak.TabIndex = 3;
			this.labTipObjektaPodatak.Text = "tip objekta";
			this.labTipObjektaPodatak.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labTipObjektaCaption
			// 
			this.labTipObjektaCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
			this.labTipObjektaCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.labTipObjektaCaption.Location = new System.Drawing.Point(1, 23);
			this.labTipObjektaCaption.Name = "labTipObjektaCaption";
			this.labTipObjektaCaption.Size = new System.Drawing.Size(105, 20);
			this.labTipObjektaCaption.TabIndex = 2;
			this.labTipObjektaCaption.Text = "tip objekta";
			this.labTipObjektaCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labCenovnikCaption
			// 
			this.labCenovnikCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.labCenovnikCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.labCenovnikCaption.Location = new System.Drawing.Point(1, 44);
			this.labCenovnikCaption.Name = "labCenovnikCaption";
			this.labCenovnikCaption.Size = new System.Drawing.Size(105, 21);
			this.labCenovnikCaption.TabIndex = 4;
			this.labCenovnikCaption.Text = "Cenovnik";
			this.labCenovnikCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labCenovnikVremeTrajanjaPodatak
			// 
			this.labCenovnikVremeTrajanjaPodatak.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.labCenovnikVremeTrajanjaPodatak.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.labCenovnikVremeTrajanjaPodatak.Location = new System.Drawing.Point(107, 44);
			this.labCenovnikVremeTrajanjaPodatak.Name = "labCenovnikVremeTrajanjaPodatak";
			this.labCenovnikVremeTrajanjaPodatak.Size = new System.Drawing.Size(79, 21);
			this.labCenovnikVremeTrajanjaPodatak.TabIndex = 5;
			this.labCenovnikVremeTrajanjaPodatak.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labVremeTrajanjaCaption
			// 
			this.labVremeTrajanjaCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
			this.labVremeTrajanjaCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.labVremeTrajanjaCaption.ForeColor = System.Drawing.Color.Black;
			this.labVremeTrajanjaCaption.Location = new System.Drawing.Point(107, 1);
			this.labVremeTrajanjaCaption.Name = "labVremeTrajanjaCaption";
			this.labVremeTrajanjaCaption.Size = new System.Drawing.Size(79, 21);
			this.labVremeTrajanjaCaption.TabIndex = 9;
			this.labVremeTrajanjaCaption.Text = "vr tr";
			this.labVremeTrajanjaCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labBrojObjekataCaption
			// 
			this.labBrojObjekataCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
			this.labBrojObjekataCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.labBrojObjekataCaption.ForeColor = System.Drawing.Color.Black;
			this.labBrojObjekataCaption.Location = new System.Drawing.Point(187, 1);
			this.labBrojObjekataCaption.Name = "labBrojObjekataCaption";
			this.labBrojObjekataCaption.Size = new System.Drawing.Size(79, 21);
			this.labBrojObjekataCaption.TabIndex = 10;
			this.labBrojObjekataCaption.Text = "br ob";
			this.labBrojObjekataCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labCenaCaption
			// 
			this.labCenaCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
			this.labCenaCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.labCenaCaption.ForeColor = System.Drawing.Color.Black;
			this.labCenaCaption.Location = new System.Drawing.Point(267, 1);
			this.labCenaCaption.Name = "labCenaCaption";
			this.labCenaCaption.Size = new System.Drawing.Size(79, 21);
			this.labCenaCaption.TabIndex = 11;
			this.labCenaCaption.Text = "cena";
			this.labCenaCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
			this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(1, 1);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(105, 22);
			this.label4.TabIndex = 8;
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// EpUDCenovnikRedUnos
			// 
			this.BackColor = System.Drawing.Color.Gray;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
           this.butSacuvajUpis,
           this.labVremeTrajanjaCaption,
           this.labBrojObjekataCaption,
           this.labCenaCaption,
           this.label4,
           this.panUnos,
           this.labCenovnikVremeTrajanjaPodatak,
           this.labCenovnikBrojObjekataPodatak,
           this.labTipObjektaPodatak,
           this.labTipObjektaCaption,
           this.labCenovnikCenaPodatak,
           this.labCenovnikCaption});
			this.Name = "EpUDCenovnikRedUnos";
			this.Size = new System.Drawing.Size(364, 87);
			this.panUnos.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Replaces the designer placeholder texts with captions fetched by numeric id; label4 and
		/// the three background labels behind the input boxes keep their designer text.
		/// </summary>
		private void SetCaptions()
		{
			labTipObjektaCaption.Text = GetCaption(5812);
			labUDCCaption.Text = GetCaption(1272);
			labCenovnikCaption.Text = GetCaption(583);

			labVremeTrajanjaCaption.Text = GetCaption(6196);
			labBrojObjekataCaption.Text = GetCaption(6195);
			labCenaCaption.Text = GetCaption(316);
		}

		/// <summary>
		/// Any exception from the lookup is swallowed, so a failed lookup leaves that label blank
		/// instead of throwing out of the constructor.
		/// </summary>
		private string GetCaption(int IdLex)
		{
			string Caption = string.Empty;

			try
			{
				Caption = BazneKlase.BazneFunkcije.bfMojCaption(IdLex.ToString());
			}
			catch
			{
				// ne bi trebalo dostici ovde ali
				// metod ce svakako vratiti prazan string u slucaju greske
			}

			return Caption;
		}

		public void SetPodaciCenovnik(DataRow dr)
		{
			if (!this.DesignMode)
			{
				// Clearing first means passing null detaches the control from the previous row,
				// and the write button then does nothing.
				CurrRow = null;
				if (dr != null)
				{
					CurrRow = dr;
				}
				// The snapshot is reset even for a null row, so the labels show empty text and
				// 0.00.
				CurrKalk.SetSlogKalkulacije(CurrRow);
				SetValues();
			}
		}

		private void SetValues()
		{
			if (!this.DesignMode)
			{
				// iz cenovnika

				labTipObjektaPodatak.Text = CurrKalk.Naziv_TipObjekta;
				labCenovnikBrojObjekataPodatak.Text = CurrKalk.BrojObjekata;
				labCenovnikVremeTrajanjaPodatak.Text = CurrKalk.VremeTrajanja;
				// Two decimals with a leading digit: 1234.5 shows as "1234.50" and 0.5 as "0.50".
				labCenovnikCenaPodatak.Text = CurrKalk.Cena.ToString("#0.00");

				// iz ugovora

				tbUDCBrojObjekata.SetValue = CurrKalk.BrojObjekata_UC;
				tbUDCVremeTrajanja.SetValue = CurrKalk.VremeTrajanja_UC;
				tbUDCCena.SetValue = CurrKalk.Cena_UC;
			}
		}

		private void butSacuvajUpis_Click(object sender, System.EventArgs e)
		{
			if (!this.DesignMode)
			{
				// Writing is skipped entirely while pZakljucajNas is true.
				if (!BibliotekaKlasa.Class1.pZakljucajNas)
				{
					UpdateSlogKalkulacije();
				}
			}
		}

		private void UpdateSlogKalkulacije()
		{
			if (!this.DesignMode)
			{
				// Without a loaded row nothing happens, and no event is raised.
				if (CurrRow != null)
				{
					// porukica ako je cena u cenovniku 0.00 ?!

					try
					{
						// A price of zero or less blocks the write. This includes a row whose Cena
						// failed to convert and so stayed at the reset 0. The user sees an error,
						// and the boxes are cleared instead.
						if (CurrKalk.Cena > 0)
						{
							CurrRow["BrojObjekata_UC"] = tbUDCBrojObjekata.Value.ToString();
							CurrRow["VremeTrajanja_UC"] = tbUDCVremeTrajanja.Value.ToString();
							// Only the price is converted to decimal; the count and duration are
							// stored as text.
							CurrRow["Cena_UC"] = ec.Convert2Decimal(tbUDCCena.Value.ToString());
							// AcceptChanges leaves the row Unchanged, so these edits are not
							// tracked as pending changes in the table.
							CurrRow.AcceptChanges();
						}
						else
						{
							Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku("Ne postoji cena u cenovniku\nmarketing aktivnosti !!!\nUnos nije dozvoljen.");

							tbUDCCena.SetValue = 0m;
							tbUDCVremeTrajanja.SetValue = string.Empty;
							tbUDCBrojObjekata.SetValue = string.Empty;
						}

						// The event fires with true on both paths, after a write and after a
						// rejection. Focus then returns to the duration box. An exception in any
						// step, including a subscriber, ends the method silently, and focus stays
						// where it was.
						OnEpUDCenovnikRedKontrola(new EpUDCenovnikRedEventArgs(true));

						this.ActiveControl = tbUDCVremeTrajanja;
						this.ActiveControl.Focus();
						this.ActiveControl.Select();
					}
					catch
					{
					}
				}
			}
		}

		private void tbValidaAll(object sender, EpTextBoxBaseCancelEventArgs e)
		{
			if (!this.DesignMode)
			{
			}
		}

		private void butSacuvajUpis_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter on the focused button goes through PerformClick, the same path as a mouse
			// click.
			if (e.KeyChar == '\r')
			{
				butSacuvajUpis.PerformClick();
			}
		}

		/// <summary>
		/// Holds one row's values: the plain-named fields come from the price list, and the _UC
		/// fields hold the contract values. The read-only properties expose them.
		/// </summary>
		private class SlogKalkulacije
		{
			/// <summary>
			/// Sets every field to zero or empty. It is called by the constructor and before each
			/// load.
			/// </summary>
			private void AnulirajSlogKalkulacije()
			{
				xFk_TipObjekta = 0;
				xSifra_TipObjekta = 0;
				xNaziv_TipObjekta = string.Empty;

				xFk_CenovnikMarketingAktivnost = 0;
				xBrojObjekata = string.Empty;
				xVremeTrajanja = string.Empty;
				xCena = 0.0000000000m;

				xFk_UgovorCenovnikMarketingAktivnost = 0;
				xBrojObjekata_UC = string.Empty;
				xVremeTrajanja_UC = string.Empty;
				xCena_UC = 0.0000000000m;
			}

			private int xFk_TipObjekta = 0;
			private int xSifra_TipObjekta = 0;
			private string xNaziv_TipObjekta = string.Empty;

			private int xFk_CenovnikMarketingAktivnost = 0;
			private string xBrojObjekata = string.Empty;
			private string xVremeTrajanja = string.Empty;
			private decimal xCena = 0.0000000000m;

			private int xFk_UgovorCenovnikMarketingAktivnost = 0;
			private string xBrojObjekata_UC = string.Empty;
			private string xVremeTrajanja_UC = string.Empty;
			private decimal xCena_UC = 0.0000000000m;

			private EpConvert ec = new EpConvert();

			public SlogKalkulacije()
			{
				AnulirajSlogKalkulacije();
			}

			public void SetSlogKalkulacije(DataRow dr)
			{
				AnulirajSlogKalkulacije();

				if (dr != null)
				{
					// Columns are read in order inside one try. If a column is missing or a
					// conversion throws, the fields before it keep their values and the rest stay
					// at the reset defaults. For example, if Cena_UC is missing, every field
					// except xCena_UC is filled.
					try
					{
						xFk_TipObjekta = ec.Convert2Int32(dr["Fk_TipObjekta"].ToString());
						xSifra_TipObjekta = ec.Convert2Int32(dr["Sifra_TipObjekta"].ToString());
						xNaziv_TipObjekta = dr["Naziv_TipObjekta"].ToString();

						xFk_CenovnikMarketingAktivnost = ec.Convert2Int32(dr["Fk_CenovnikMarketingAktivnost"].ToString());
						xBrojObjekata = dr["BrojObjekata"].ToString();
						xVremeTrajanja = dr["VremeTrajanja"].ToString();
						xCena = ec.Convert2Decimal(dr["Cena"].ToString());

						xFk_UgovorCenovnikMarketingAktivnost = ec.Convert2Int32(dr["Fk_UgovorCenovnikMarketingAktivnost"].ToString());
						xBrojObjekata_UC = dr["BrojObjekata_UC"].ToString();
						xVremeTrajanja_UC = dr["VremeTrajanja_UC"].ToString();
						xCena_UC = ec.Convert2Decimal(dr["Cena_UC"].ToString());
					}
					catch
					{
					}
				}
			}

			public int Fk_TipObjekta
			{
				get
				{
					return xFk_TipObjekta;
				}
			}

			public int Sifra_TipObjekta
			{
				get
				{
					return xSifra_TipObjekta;
				}
			}

			public string Naziv_TipObjekta
			{
				get
				{
					return xNaziv_TipObjekta;
				}
			}

			public int Fk_CenovnikMarketingAktivnost
			{
				get
				{
					return xFk_CenovnikMarketingAktivnost;
				}
			}

			public string BrojObjekata
			{
				get
				{
					return xBrojObjekata;
				}
			}

			public string VremeTrajanja
			{
				get
				{
					return xVremeTrajanja;
				}
			}

			public decimal Cena
			{
				get
				{
					return xCena;
				}
			}

			public int Fk_UgovorCenovnikMarketingAktivnost
			{
				get
				{
					return xFk_UgovorCenovnikMarketingAktivnost;
				}
			}

			public string BrojObjekata_UC
			{
				get
				{
					return xBrojObjekata_UC;
				}
			}

			public string VremeTrajanja_UC
			{
				get
				{
					return xVremeTrajanja_UC;
				}
			}

			public decimal Cena_UC
			{
				get
				{
					return xCena_UC;
				}
			}
		}
	}
}
