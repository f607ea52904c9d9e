/*
 * A button whose caption always comes from a lexeme id, painted in one of two modes. When the
 * application's visual style is not Classic, or XCustomPaint is set, focus and mouse handlers
 * update xZenlaRix_InputState and painting goes through BaseControlsUtils.RENDERER. In Classic
 * without custom paint, mouse handlers swap BackColor, ForeColor, FlatStyle and the border colour
 * pBojaOkvira from Setuj, and OnPaint draws that border. Clicks on lexeme ids 17–20 are held back
 * on read-only or read/write-restricted forms, and ids 17–22 hide themselves for users below the
 * form's access level.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using BazneKlase;
using BibliotekaKlasa;
using BibliotekaKlasa.AlbevikUtil;
namespace BazneKontroleNew {
	public class BaznoDugmeNew : System.Windows.Forms.Button, IZenlaRix_ControlRenderer {
		/// <summary>
		/// Captured from the current Font the first time pKoristimFlatStyle is set; GetButtonFont
		/// returns it while XCustomPaint is on.
		/// </summary>
		private System.Drawing.Font ButtonFont_UserDefined;
		private System.ComponentModel.Container components = null;
		private string m_Text;
		private string fKojiRpt;
		private int fIdLexeme;
		private Color xCustomPaintBackColor = EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1;
		private Color xCustomPaintForeColor = EpAplUtilities.ASP_COLORTABLE.Text;
		private bool xSingleLine = true;
		private bool xCustomPaint = false;
		/// <summary>
		/// A non-empty value set here replaces the caption directly, bypassing the lexeme lookup.
		/// </summary>
		private string m_TextAlternative = string.Empty;
		/// <summary>
		/// Border colour that OnPaint draws in Classic mode; mouse handlers keep changing it to
		/// follow the back colour.
		/// </summary>
		private Color mBojaOkvira=Setuj.pBackColorDugmeta;
		private Color mmojDefColor=Setuj.pBackColorDugmetaOB;
		private Color mmojDefForeColor=Setuj.pForeColorDugmetaOB;
		private bool mDefColor=false;
		private bool fKoristimFlatStyle=true;
		/// <summary>
		/// Lexeme ids whose clicks are dropped when the form is an IZenlaRix_ReadOnlyForm in
		/// read-only state.
		/// </summary>
		List<int> XCRUD_Buttons = new List<int> { 17, 18, 19, 20 };
		private bool xSelectFocused = false;
		/// <summary>
		/// Normal, Hover or Pressed, set by the focus and mouse handlers and exposed through
		/// XZenlaRix_InputState for the renderer interface.
		/// </summary>
		[Browsable(false)]protected ZenlaRix_InputState xZenlaRix_InputState;
		private Image xLockedImage = null;
		private Image xButtonImage = null;
		[Browsable(false)]protected ZenlaRix_ControlState xZenlaRix_ControlState = ZenlaRix_ControlState.Normal;
		private ZenlaRix_LocationOfImage xZenlaRix_LocationOfImage = ZenlaRix_LocationOfImage.Left;

		/// <summary>
		/// In the constructor xCustomPaint still holds its initial false, so in Classic style the
		/// extra control styles are applied later, by setting XCustomPaint.
		/// </summary>
		public BaznoDugmeNew()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle != Albeno.Systems.Enums.EpColorStyle.Classic)
			{XZenlaRix_SetControlStyle();}
			else
				if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.Classic)
			{
				if (this.XCustomPaint)
				{XZenlaRix_SetControlStyle();}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ForeColor = System.Drawing.Color.Black;
			this.Size = new System.Drawing.Size(100, 30);
			this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		}
		#endregion

		private Font ButtonFont {get{return this.GetButtonFont();}}
		/// <summary>
		/// Custom paint uses the captured font; otherwise the non-flat and flat fonts come from
		/// Setuj.
		/// </summary>
		private Font GetButtonFont()
		{
			if (this.xCustomPaint) return this.ButtonFont_UserDefined;
			else {if (!this.pKoristimFlatStyle) return Setuj.pFontDugmetaOB; else return Setuj.pFontDugmeta;}
		}

		[System.ComponentModel.Category("Albeno")]
		[DefaultValue(typeof(System.Drawing.Color), "209, 214, 220")]
		public System.Drawing.Color XCustomPaintBackColor {get { return this.xCustomPaintBackColor; }set { this.xCustomPaintBackColor = value; this.Invalidate(true); }}

		[System.ComponentModel.Category("Albeno")]
		[DefaultValue(typeof(System.Drawing.Color), "59,59,59")]
		public System.Drawing.Color XCustomPaintForeColor {get { return this.xCustomPaintForeColor; }set { this.xCustomPaintForeColor = value; this.Invalidate(true); }}

		[System.ComponentModel.Category("Albeno")]
		[DefaultValue(true)]
		public bool XSingleLine {get { return this.xSingleLine; }set { this.xSingleLine = value; this.Invalidate(true); }}

		/// <summary>
		/// Setting true applies the renderer styles, font and a repaint; setting false only stores
		/// the flag.
		/// </summary>
		[System.ComponentModel.Category("Albeno")]
		[DefaultValue(false)]
		public bool XCustomPaint {get { return this.xCustomPaint; }set { this.xCustomPaint = value; this.SetCustomPaint(); }}
		private void SetCustomPaint()
		{
			if (this.XCustomPaint)
			{
				this.XZenlaRix_SetControlStyle();
				this.Font = this.ButtonFont;
				this.Invalidate(true);
			}
		}

		/// <summary>
		/// Za dugmad na bazu
		/// </summary>
		public override string Text
		{
			get{return m_Text;}
			// The assigned value is ignored: the caption is always looked up from pIdLexeme, and
			// ForeColor is reset to match the flat or non-flat colour set.
			set
			{
				m_Text = BazneFunkcije.bfMojCaption(this.pIdLexeme.ToString());
				if (this.fKoristimFlatStyle) { this.ForeColor = Setuj.pForeColorDugmeta; }
				else { this.ForeColor = this.mojDefForeColor; }
			}
		}

		[Browsable(false)]public string TextAlternative
		{
			get{return m_TextAlternative;}
			set
			{
				m_TextAlternative = value;
				// An empty value leaves the current caption unchanged.
				if (value.Length > 0) { m_Text = this.TextAlternative; this.Invalidate(); }
			}
		}

		public System.Drawing.Color pBojaOkvira
		{
			get
			{ return mBojaOkvira; }
			set
			{ mBojaOkvira = value; }
		}
		public Color mojDefColor
		{
			get
			{ return mmojDefColor; }
			set
			{ mmojDefColor = value; }
		}
		public Color mojDefForeColor
		{
			get
			{ return mmojDefForeColor; }
			set
			{ mmojDefForeColor = value; }
		}

		#region Albeno Properties
		[System.ComponentModel.Category("AlbeNo Properties")]
		[System.ComponentModel.Description("Koji izvestaj koristim")]
		public string pKojiRpt 	{get { return this.fKojiRpt; } set { this.fKojiRpt = value; } }
		[System.ComponentModel.Category("AlbeNo Properties")]
		[System.ComponentModel.Description("ID Caption-a u bazi")]
		public int pIdLexeme 	
		{
			get { return this.fIdLexeme; } 
			// Assigning Text here runs the Text setter, so changing the id refreshes both the
			// caption and ForeColor.
			set
			{
				this.fIdLexeme = value;
				this.Text = BazneFunkcije.bfMojCaption(this.pIdLexeme.ToString()); 
			}
		}
		/// <summary>
		/// Da li da dobiju siru boju!
		/// </summary>
		public bool DefColor
		{
			get { return this.mDefColor; }
			// True also switches mojDefColor to grey 164,164,164; false leaves it. The mouse-up
			// and mouse-leave handlers read DefColor to choose the foreground colour.
			set
			{
				this.mDefColor = value;
				if (value) { this.mojDefColor = Color.FromArgb(164, 164, 164); }
			}
		}
		[System.ComponentModel.Category("AlbeNo Properties")]
		[System.ComponentModel.Description("Da li koristim flat dugmice")]
		public bool pKoristimFlatStyle 	
		{
			get { return this.fKoristimFlatStyle; } 
			// The font is captured before the first change so custom paint can return to it. False
			// gives centred text in the mojDef colours; true gives left-aligned text in Setuj's
			// flat colours. In both cases the border is set to the new back colour.
			set 
			{ 
				if (this.ButtonFont_UserDefined == null) { this.ButtonFont_UserDefined = this.Font;}
				this.fKoristimFlatStyle = value;
				if (!value)
				{
					this.BackColor = mojDefColor;
					this.ForeColor = mojDefForeColor;
					this.Font = this.ButtonFont;
					this.TextAlign = ContentAlignment.MiddleCenter;
					this.pBojaOkvira = this.BackColor;
				}
				else
				{
					this.BackColor = Setuj.pBackColorDugmeta;
					this.ForeColor = Setuj.pForeColorDugmeta;
					this.Font = this.ButtonFont;
					this.TextAlign = ContentAlignment.MiddleLeft;
					this.pBojaOkvira = this.BackColor;
				}
				this.Invalidate();
			} 
		}
		#endregion

		/// <summary>
		/// Prepravljeno da deluje kao flat dugme, sa bordurom, koja polako nestaje...
		/// </summary>
		protected override void OnPaint(PaintEventArgs pevent)
		{
			// In Classic without custom paint, the outline uses a pen 10 wide for flat buttons and
			// 2 wide otherwise, centred on the control's full bounds, so part of it falls outside
			// and is clipped.
			base.OnPaint(pevent);
			if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.Classic)
			{
				if (this.XCustomPaint)
				{BaseControlsUtils.RENDERER.OnRenderButton(pevent.Graphics, this);}
				else
				{
					Graphics g = pevent.Graphics;
					int size = 2;
					if (this.fKoristimFlatStyle)
					{size = 10;}
					Pen pen = new Pen(this.pBojaOkvira, size);
					int razX = this.Width;
					int razY = this.Height;
					Rectangle gPos = new Rectangle(0, 0, razX, razY);
					Color col = new Color();
					ButtonBorderStyle style = ButtonBorderStyle.None;
					DrawBorder(g, gPos, col, style);
					g.DrawRectangle(pen, 0, 0, razX, razY);
				}
			}
			else
			{BaseControlsUtils.RENDERER.OnRenderButton(pevent.Graphics, this);}
		}

		public static void DrawBorder(Graphics aGraphics, Rectangle aRectangle, Color aColor, ButtonBorderStyle aButtonBorderStyle)
		{
			aButtonBorderStyle = ButtonBorderStyle.None;
			aGraphics.Flush();
			return;
		}

		/// <summary>
		/// Exceptions from the read-only check are swallowed. In the second block, casting to
		/// BaznaForma fails on other forms or when there is no form, and the catch then still
		/// raises Click. podignut marks that Click was already raised, so an exception from its
		/// handlers is rethrown rather than raising Click twice. Example: id 18 on a restricted
		/// BaznaForma shows the message and raises no Click.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			try
			{
				if (this.FindForm() is IZenlaRix_ReadOnlyForm)
				{
					if (XCRUD_Buttons.Contains(this.pIdLexeme))
					{
						if (((IZenlaRix_ReadOnlyForm)this.FindForm()).IsReadOnly)
						{return;}
					}
				}
			}
			catch
			{}
			bool podignut = false;
			try
			{
				if (((BazneKlase.BaznaForma)this.FindForm()).DaLiUserImaRWOgranicenje && this.pIdLexeme >= 17 && this.pIdLexeme <= 20)
				{
					string mojaporuka = BazneFunkcije.bfMojCaption("1017") + " : " + BazneKlase.Setuj.pImeUsera + "\n" +
						BazneFunkcije.dajTextPoruke("79") + "\n" +
						BazneFunkcije.bfMojCaption("1488") + " : " + this.FindForm().Text;
					string cap = BazneFunkcije.dajTextPoruke("4");
					BazneKlase.EpUtil.EpMessageBox.Show(cap, mojaporuka);
				}
				else
				{podignut = true; base.OnClick (e);}
			}
			catch 
			{if (podignut) throw; base.OnClick(e);}
		}

		/// <summary>
		/// Example: ids 17 to 22 become invisible when Setuj.pNivoUsera is below the form's
		/// pNivoPristupaKorisnikaZaIzmenuPodataka. Failures, such as the form not being a
		/// BaznaForma, are swallowed.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (BazneKlase.Setuj.pRazvoj) return;
			try
			{
				BaznaForma mojaForma = (BaznaForma)this.FindForm();
				if (mojaForma != null)
				{
					if (BazneKlase.Setuj.pNivoUsera < mojaForma.pNivoPristupaKorisnikaZaIzmenuPodataka)
					{
						if (this.pIdLexeme > 16 && this.pIdLexeme < 23)
						{ this.Visible = false; }
					}
				}
			}
			catch {}
		}

		/// <summary>
		/// Focus changes only affect the renderer modes; Classic colour swapping reacts to the
		/// mouse alone.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if ((Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle != Albeno.Systems.Enums.EpColorStyle.Classic) || this.XCustomPaint)
			{
				this.xZenlaRix_InputState = ZenlaRix_InputState.Hover;
				this.Invalidate();
			}
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			if ((Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle != Albeno.Systems.Enums.EpColorStyle.Classic) || this.XCustomPaint)
			{
				this.xZenlaRix_InputState = ZenlaRix_InputState.Normal;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Flat buttons switch to FlatStyle.System while hovered, and OnMouseLeave switches them
		/// back to Flat.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.Classic)
			{
				if (this.XCustomPaint)
				{
					this.xZenlaRix_InputState = ZenlaRix_InputState.Hover;
					this.Invalidate();
				}
				else
				{
					if (this.fKoristimFlatStyle)
					{
						this.FlatStyle = FlatStyle.System;
						this.BackColor = Setuj.pBackColorDugmetaMouE;
						this.pBojaOkvira = this.BackColor;
					}
					else
					{
						this.pBojaOkvira = Color.Black;
						this.FlatStyle = FlatStyle.Popup;
						this.BackColor = Setuj.pBackColorDugmetaMouEOB;
						this.ForeColor = Setuj.pForeColorDugmetaOB;
					}
				}
			}
			else
			{
				this.xZenlaRix_InputState = ZenlaRix_InputState.Hover;
				this.Invalidate();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.Classic)
			{
				if (this.XCustomPaint)
				{
					this.xZenlaRix_InputState = ZenlaRix_InputState.Pressed;
					this.Invalidate();
				}
				else
				{
					if (this.fKoristimFlatStyle)
					{
						// The border keeps the pre-press back colour while the pressed colour is
						// applied.
						this.pBojaOkvira = this.BackColor;
						this.BackColor = Setuj.pBackColorDugmetaMouE;
					}
					else
					{
						this.pBojaOkvira = Color.Black;
						this.BackColor = Setuj.pBackColorDugmetaMouEOB;
					}
					this.ForeColor = Setuj.pForeColorDugmetaOB;
				}
			}
			else
			{
				this.xZenlaRix_InputState = ZenlaRix_InputState.Pressed;
				this.Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.Classic)
			{
				if (this.XCustomPaint)
				{
					this.xZenlaRix_InputState = ZenlaRix_InputState.Normal;
					this.Invalidate();
				}
				else
				{
					if (this.fKoristimFlatStyle)
					{
						this.BackColor = Setuj.pBackColorDugmeta;
						this.pBojaOkvira = this.BackColor;
					}
					else
					{
						// The border takes the pressed colour before BackColor is restored.
						this.pBojaOkvira = this.BackColor;
						this.BackColor = mojDefColor;
						if (DefColor) { this.ForeColor = Setuj.pForeColorDugmetaOB; } else { this.ForeColor = mojDefForeColor; }
					}
				}
			}
			else
			{
				this.xZenlaRix_InputState = ZenlaRix_InputState.Normal;
				this.Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.Classic)
			{
				if (this.XCustomPaint)
				{
					// Hover stays while the button has focus, so leaving with the mouse does not
					// clear the focus highlight.
					if (!this.Focused) {this.xZenlaRix_InputState = ZenlaRix_InputState.Normal;}
					this.Invalidate();
				}
				else
				{
					if (this.fKoristimFlatStyle)
					{
						this.FlatStyle = FlatStyle.Flat;
						this.BackColor = Setuj.pBackColorDugmeta;
						this.pBojaOkvira = this.BackColor;
					}
					else
					{
						this.pBojaOkvira = this.mojDefColor;
						this.BackColor = mojDefColor;
						if (DefColor) { this.ForeColor = Setuj.pForeColorDugmetaOB; } else { this.ForeColor = mojDefForeColor; }
					}
				}
			}
			else
			{
				if (!this.Focused) {this.xZenlaRix_InputState = ZenlaRix_InputState.Normal;}
				this.Invalidate();
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			// Only the renderer modes need an explicit repaint for a new caption.
			if ((Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle != Albeno.Systems.Enums.EpColorStyle.Classic) || this.XCustomPaint)
			{this.Invalidate();}
		}

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			// Only Classic without custom paint reacts, applying Setuj's hover colours after the
			// enter colours.
			if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.Classic)
			{
				if (!this.XCustomPaint)
				{
					if (this.fKoristimFlatStyle)
					{
						this.BackColor = Setuj.pBackColorDugmetaMouH;
					}
					else
					{
						this.BackColor = Setuj.pBackColorDugmetaMouHOB;
						this.ForeColor = Setuj.pForeColorDugmetaOB;
					}
				}
			}
		}

		#region Interfaces implementation
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Category("Albeno: Control properties")]
		public bool XSelectFocused
		{
			get { return this.xSelectFocused; }
			set { this.xSelectFocused = value; }
		}
		[System.ComponentModel.Category("Albeno: Control properties")]
		public System.Drawing.Image XLockedImage
		{
			get { return xLockedImage; }
			set { xLockedImage = value; }
		}
		[System.ComponentModel.Category("Albeno: Control properties")]
		public System.Drawing.Image XButtonImage
		{
			get { return xButtonImage; }
			set { xButtonImage = value; }
		}
		public ZenlaRix_ControlState XZenlaRix_ControlState {get { return xZenlaRix_ControlState; } set { xZenlaRix_ControlState = value; }}
		public ZenlaRix_InputState XZenlaRix_InputState {get { return xZenlaRix_InputState; } set { xZenlaRix_InputState = value; }}
		[System.ComponentModel.Category("Albeno: Control properties")]
		public ZenlaRix_LocationOfImage XZenlaRix_LocationOfImage {get { return xZenlaRix_LocationOfImage; } set { xZenlaRix_LocationOfImage = value; }}

		/// <summary>
		/// Besides the constructor's styles, this also enables SupportsTransparentBackColor.
		/// </summary>
		public void XZenlaRix_SetControlStyle()
		{
			SetStyle(ControlStyles.UserPaint | 
				ControlStyles.ResizeRedraw |
				ControlStyles.SupportsTransparentBackColor |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer, true);
		}

		public Control XRendererOwner	{get { return this; }}
		#endregion
	}

	/// <summary>
	/// Always invokes the renderer after the base paint, including in Classic without custom paint,
	/// where it draws over the border from the base.
	/// </summary>
	public class BaznoDugmeNewImage : BaznoDugmeNew
	{
		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			BaseControlsUtils.RENDERER.OnRenderButton(pevent.Graphics, this);
		}
	}
}
