/*
 * A drop-down-list combo box whose selection is written as the string pMojIndex into one parameter
 * slot of attached insert and update SqlCommands, and whose validation keeps a required-field
 * counter on the owning BaznaForma. Writing happens on both value change and committed selection,
 * but only while enabled, outside Setuj.pRazvoj, and with an active Text binding. Validation
 * recomputes fEmpty and uses fObelezen so the form's pKolikoObaveznihPoljaUneto counts this
 * control at most once. Mouse and key input pass through IsInputKey, which checks
 * Class1.pZakljucajNas to decide whether input reaches the base control and whether the list drops
 * down.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using BazneKlase;
using BibliotekaKlasa;
namespace BazneKontroleNew
{
	public class BazniComboNew : System.Windows.Forms.ComboBox
	{
		/// <summary>
		/// Insert and update commands both receive pMojIndex at parameter index
		/// pKojiSamRedniBrojIUParametra; neither is written unless both are non-null, and a command
		/// with empty CommandText is skipped.
		/// </summary>
		public SqlCommand pKojaInsKomanda;
		public SqlCommand pKojaUpdKomanda;
		public SqlCommand pKojaDelKomanda;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public string pKojaMiJeSelect="";
		/// <summary>
		/// Starts true and is recomputed by meMojaValidacija; the catch in OnValidating reads it to
		/// undo the counter decrement.
		/// </summary>
		private bool fEmpty=true;
		/// <summary>
		/// Set once this control has added itself to the form's required-field counter, so repeated
		/// successful validations do not count it twice; cleared when the binding context changes.
		/// </summary>
		private bool fObelezen = false;
		private bool fUnosObavezan=false;
		/// <summary>
		/// Zero disables parameter writing, because both selection handlers require a value above
		/// 0.
		/// </summary>
		public int fKojiSamRedniBrojIUParametra=0;
		/// <summary>
		/// Blank, "0" or null here counts as no selection during validation.
		/// </summary>
		public string pMojIndex="0";
		private string fParametar = "";
		
		public BazniComboNew()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			this.Font = Setuj.pFontCombo;
			this.BackColor = Setuj.pBackColorCombo;
			this.ForeColor = Setuj.pForeColorCombo;
			
			this.mojInit();
		
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MaxLength = 100;
		}
		#endregion

		#region Albeno Properties
		[System.ComponentModel.Category("AlbeNo Properties")]
		[System.ComponentModel.Description("Da li je polje obavezno za unos")]
		public bool pUnosObavezan 	
		{
			get { return this.fUnosObavezan; } 
			set 
			{ 
				this.fUnosObavezan = value;
			} 
		}
		public int pKojiSamRedniBrojIUParametra 	
		{
			get { return this.fKojiSamRedniBrojIUParametra; } 
			set 
			{ 
				this.fKojiSamRedniBrojIUParametra = value;
			} 
		}
		/// <summary>
		/// Example: with pKojiSamRedniBrojIUParametra = 3 and pMojIndex "12", Parameters[3].Value
		/// becomes "12" on each command whose CommandText is non-empty. When disabled, even the
		/// base event is not raised.
		/// </summary>
		protected override void OnSelectedValueChanged(EventArgs e)
		{
			if (this.Enabled)
			{
				base.OnSelectedValueChanged (e);
				if ( ! Setuj.pRazvoj)
				{
					if ( (this.pKojaInsKomanda != null) && (this.pKojaUpdKomanda != null))
					{
						if (this.pKojiSamRedniBrojIUParametra > 0)
						{
							if (this.DataBindings["Text"] != null && this.DataBindings["Text"].IsBinding)
							{
								if (this.pKojaInsKomanda.CommandText != String.Empty)
								{
									this.pKojaInsKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = this.pMojIndex.ToString();}
								if (this.pKojaUpdKomanda.CommandText != String.Empty)
								{
									this.pKojaUpdKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = this.pMojIndex.ToString();}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Repeats the parameter write for a user-committed selection, so the commands are updated
		/// whichever of the two events arrives.
		/// </summary>
		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			if (this.Enabled)
			{
				base.OnSelectionChangeCommitted (e);
				if ( ! Setuj.pRazvoj)
				{
					if ( (this.pKojaInsKomanda != null) && (this.pKojaUpdKomanda != null))
					{
						if (this.pKojiSamRedniBrojIUParametra > 0)
						{
							if (this.DataBindings["Text"] != null && this.DataBindings["Text"].IsBinding)
							{
								if (this.pKojaInsKomanda.CommandText != String.Empty)
								{
									this.pKojaInsKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = this.pMojIndex.ToString();}
								if (this.pKojaUpdKomanda.CommandText != String.Empty)
								{
									this.pKojaUpdKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = this.pMojIndex.ToString();}
							}
						}
					}
				}
			}
		}
		#endregion

		public string pParametar
		{
			get {return this.fParametar;}
			set {this.fParametar = value;}
		}
		protected override void OnEnabledChanged(EventArgs e)
		{
		}

		/// <summary>Moja inicijalizacija svega!!</summary>
		public void mojInit() {}

		/// <summary>
		/// Worked counter trace for a required field: when valid and not yet marked, +1 and marked.
		/// When empty and unmarked, the helper does -1 and throws, and the catch does +1, for a net
		/// 0. When empty and previously marked, the helper does -2 and clears the mark, and the
		/// catch does +1, for a net -1 that removes the earlier count.
		/// </summary>
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			if (Setuj.pRazvoj) {return;}
			BaznaForma mojaForma = this.FindForm() as BaznaForma;
			if (mojaForma == null || mojaForma.pControlMode) {return;}
			try
			{
				this.meMojaValidacija(mojaForma);
				e.Cancel = false;
				if (this.pUnosObavezan && !this.fEmpty && ! fObelezen) {mojaForma.pKolikoObaveznihPoljaUneto++; fObelezen = true;}
			}
			catch (Exception mojaGreska)
			{
				e.Cancel = true;
				string caption = BazneFunkcije.dajTextPoruke("4");
				MessageBox.Show(mojaGreska.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (this.fEmpty) mojaForma.pKolikoObaveznihPoljaUneto++;
			}
		}

		/// <summary>
		/// A null pMojIndex makes Trim throw, and the catch turns that into an empty string, so
		/// null is treated like blank. Only required fields throw, and the thrown message text is
		/// what OnValidating shows.
		/// </summary>
		private void meMojaValidacija(BaznaForma mojaForma)
		{
			if (Setuj.pRazvoj) {return;}
			this.fEmpty = false;
			string pomS = this.pMojIndex;
			string mojS = string.Empty;
			try {mojS = Convert.ToString(pomS).Trim();}
			catch {mojS = string.Empty;}
			if (mojS == string.Empty || mojS == "0") {this.fEmpty = true;}
			if (this.pUnosObavezan)
			{
				if (this.fEmpty)
				{
					if (this.fObelezen) {mojaForma.pKolikoObaveznihPoljaUneto--; this.fObelezen = false;}
					mojaForma.pKolikoObaveznihPoljaUneto--;
					string msg = BazneFunkcije.dajTextPoruke("14");
					throw new Exception(msg);
				}
			}
		}

		/// <summary>
		/// Resetting the mark lets the next validation count this control afresh against newly
		/// bound data.
		/// </summary>
		protected override void OnBindingContextChanged(EventArgs e)
		{
			if (Setuj.pRazvoj) {return;}
			if (this.fObelezen) this.fObelezen = false;
			base.OnBindingContextChanged (e);
		}

		/// <summary>
		/// The lock flag both disables the control and keeps the list closed, and the base handler
		/// only runs when the list is open. Return moves focus to the control after this one's
		/// parent within the grandparent, so both parents must exist.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			this.Enabled = !Class1.pZakljucajNas;
			this.DroppedDown = !Class1.pZakljucajNas;
			if (this.DroppedDown)
			{base.OnKeyDown(e);}
			Keys kojiKey = e.KeyCode;
			switch (kojiKey)
			{
				case Keys.Return: {this.Parent.Parent.SelectNextControl(this.Parent, true, true, true, true); break;}
				default: { break; }
			}
		}

		/// <summary>
		/// The mouse button from the last press, stored as a Keys value so IsInputKey can accept or
		/// reject it; reset to None on release.
		/// </summary>
		private Keys kojeDugme = Keys.None;
		/// <summary>
		/// Raises Click instead of the base mouse-up when the stored button is accepted.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (this.IsInputKey(this.kojeDugme))
			{base.OnClick(e); this.kojeDugme = Keys.None;}
			else
			{this.kojeDugme = Keys.None;}
		}

		protected override void OnClick(EventArgs e)
		{
			if (this.IsInputKey(this.kojeDugme))
			{base.OnClick(e);}
			else
			{

			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			switch (e.Button)
			{
				case MouseButtons.Left: {this.kojeDugme = Keys.LButton; break;}
				case MouseButtons.Middle: {this.kojeDugme = Keys.MButton; break;}
				case MouseButtons.Right: {this.kojeDugme = Keys.RButton; break;}
			}
			if (this.IsInputKey(this.kojeDugme))
			{base.OnMouseDown(e);}
			else
			{
				
			}
		}

		/// <summary>
		/// When locked, only Return and Escape defer to the base check; mouse buttons also close
		/// the list, and everything else is rejected. When unlocked, every call opens the list as a
		/// side effect, so a mouse press drops it down.
		/// </summary>
		protected override bool IsInputKey(Keys pKojiTaster)
		{
			if (Class1.pZakljucajNas)
			{
				switch (pKojiTaster)
				{
					case Keys.Return:
					case Keys.Escape:
						return base.IsInputKey(pKojiTaster);
					default:
						if (pKojiTaster == Keys.LButton || pKojiTaster == Keys.RButton || pKojiTaster == Keys.MButton)
						{this.DroppedDown = false;}
						return false;
				}
			}
			else
			{
				this.DroppedDown = true;
				return base.IsInputKey(pKojiTaster);
			}
		}
	}
}
