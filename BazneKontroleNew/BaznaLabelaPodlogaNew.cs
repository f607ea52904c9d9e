/*
 * An owner-drawn label: OnPaint fills its area with the colour chosen by the BojaPodloge palette
 * value, optionally draws a border, and draws the text. The text uses alignment flags from its own
 * TextAlign and a colour that depends on the palette and IsRequired. Each setter that changes the
 * look calls Invalidate, so the next paint picks up the change. The Custom palette paints with the
 * pair last passed to SetCustomBojaPodloge. Caption text follows the lexeme rule: a positive
 * pIdLexeme makes the Text setter replace any assigned string with the looked-up caption.
 */
using System.Windows.Forms;
using System.Drawing;
using BazneKlase;

namespace BazneKontroleNew
{
    /// <summary>
    /// METOD
    /// Da li je Albeno Default 
    /// Kakva oboja labele, pozadine itd
    /// ako je Albeno 
    /// podaci iz koloract
    /// </summary>

    public class BaznaLabelaPodlogaNew : Label
    {
        #region Fields (2) 

        private int fIdLexeme;
        private System.ComponentModel.IContainer components = null;

        #endregion Fields 

        #region Constructors (1) 

        public BaznaLabelaPodlogaNew()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Under the Default style the designer colours are left as set; otherwise base
            // BackColor and ForeColor are reset. OnPaint paints with the palette colours and never
            // reads ForeColor.
            if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.Default) return;
            this.BackColor = Color.Transparent;
            this.ForeColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Text;
        }

        #endregion Constructors 

        #region Destructors (1) 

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

        #endregion Destructors 

        #region Properties (8) 

        /// <summary>
        /// Sifra lekseme za tekst labele.<CR><LF> NAPOMENA: Da bi se tekst labele uvek ispravno prikazivao neophodno je da se property Text bude PRAZAN!
        /// </summary>
        [
        System.ComponentModel.Category("Albeno"),
        System.ComponentModel.Description("Šifra lekseme za tekst labele.\nNAPOMENA: Da bi se tekst labele uvek ispravno prikazivao neophodno je da se property Text bude PRAZAN!"),
        System.ComponentModel.DefaultValue(0)
        ]
        public int pIdLexeme
        {
            get { return fIdLexeme; }
            set
            {
                fIdLexeme = value;
                // Assigning Text passes through the Text override, so for a positive code the
                // caption is looked up from fIdLexeme; for zero or less the result of bfMojCaption
                // for that code is stored as given.
                this.Text = BazneFunkcije.bfMojCaption(fIdLexeme.ToString());
            }
        }

        /// <summary>
        /// Palette choice read by each colour helper; GalromexDefault selects fixed colours (Ivory
        /// background, black text, gray border, IndianRed required text) instead of colour-table
        /// entries.
        /// </summary>
        private BackColorLabelePodloga xBojaPodloge = BackColorLabelePodloga.GalromexDefault;
        [
        System.ComponentModel.Category("Albeno"),
        System.ComponentModel.DefaultValue(BackColorLabelePodloga.GalromexDefault),
        System.ComponentModel.Description("Tip boje pozadine labele")
        ]
        public BackColorLabelePodloga BojaPodloge
        {
            get { return xBojaPodloge; }
            set
            {
                xBojaPodloge = value;
                this.Invalidate();
            }
        }

        [
        System.ComponentModel.Category("Albeno"),
        System.ComponentModel.DefaultValue(BackColorLabelePodloga.GalromexDefault),
        System.ComponentModel.Description("Boja pozadine labele"),
        ]
        public System.Drawing.Color BojaPodlogePrikaz
        {
            // Computed on each read from the current palette, so it always matches what OnPaint
            // fills with; it has no setter.
            get { return GetBackColor(xBojaPodloge); }
        }


        [
        System.ComponentModel.Category("Albeno"),
        System.ComponentModel.DefaultValue(BackColorLabelePodloga.GalromexDefault),
        System.ComponentModel.Description("Boja fonta labele")
        ]
        public System.Drawing.Color BojaTekstaPodlogePrikaz
        {
            // Text colour for the current palette when the label is not required; IsRequired
            // overrides it in OnPaint.
            get { return GetForeColor(xBojaPodloge); }
        }

        /// <summary>
        /// Da li crtam border oko labele
        /// </summary>
        [
        System.ComponentModel.Category("Albeno"),
        System.ComponentModel.DefaultValue(true),
        System.ComponentModel.Description("Da li crtam border oko labele")
        ]
        public bool DrawBorder
        {
            get { return drawBorder; }
            set
            {
                drawBorder = value;
                Invalidate();
            }
        }

        

        [
        System.ComponentModel.Category("Albeno"),
        System.ComponentModel.DefaultValue(TextLabelePodloga.LevoCentar),
        System.ComponentModel.Description("Poravnanje teksta labele")
        ]
        public TextLabelePodloga TextAlign
        {
            get { return textAlign; }
            set
            {
                textAlign = value;
                Invalidate();
            }
        }


        [
        System.ComponentModel.Category("Albeno"),
        System.ComponentModel.DefaultValue(false),
        System.ComponentModel.Description("Da li je podatak obavezan")
        ]
        public bool IsRequired
        {
            get { return isRequired; }
            set
            {
                // Switches the text to the required-field colour on the next paint.
                isRequired = value;
                Invalidate();
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                // A positive fIdLexeme replaces any assigned string with bfMojCaption of that
                // code; only with a code of zero or less is the assigned string kept.
                base.Text = fIdLexeme > 0 ? BazneFunkcije.bfMojCaption(fIdLexeme.ToString()) : value;
            }
        }


        #endregion Properties 

        #region Methods (7) 

        // Private Methods (5) 

        private Color GetForeColorRequired()
        {
            Color clrRequiredForeColor = Color.IndianRed;
            // The GalromexDefault palette keeps the fixed IndianRed for required fields; every other
            // palette takes index 1 of the colour-table RequiredForeColor entry.
            if (xBojaPodloge != BackColorLabelePodloga.GalromexDefault)
            {
                clrRequiredForeColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.RequiredForeColor[1];
            }
            return clrRequiredForeColor;
        }

        /// <summary>
        /// Border colour: fixed gray for GalromexDefault, the colour-table inner border colour for
        /// every other palette.
        /// </summary>
        private Color GetBorderColor()
        {
            Color clrForeColor = Color.Gray;
            if (xBojaPodloge != BackColorLabelePodloga.GalromexDefault)
            {
                clrForeColor =  BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.BorderInner;
            }
            return clrForeColor;
        }

        private Color GetForeColor(BackColorLabelePodloga bojaTekstaPodloge)
        {
            // The colour-table text colour is the starting value, so any palette value without a
            // case below gets it.
            Color foreColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Text;

            switch (bojaTekstaPodloge)
            {
                case BackColorLabelePodloga.GalromexDefault:
                    foreColor = Color.Black;
                    break;
                case BackColorLabelePodloga.Color1:
                    foreColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ComboBoxNormalForeColor; // ispod loginForme ono sto dodeli labeli
                    break;
                case BackColorLabelePodloga.Color2:
                    foreColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ComboBoxNormalForeColor;  // ispod loginForme pozadinabela
                    break;
                case BackColorLabelePodloga.Color3:
                    foreColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ComboBoxNormalForeColor;
                    break;
                case BackColorLabelePodloga.Color4:
                    foreColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Text;
                    break;
                case BackColorLabelePodloga.Color5:
                    foreColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ComboBoxNormalForeColor;
                    break;
                case BackColorLabelePodloga.ApplicationColorDefault:
                    foreColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Text;
                    break;
                case BackColorLabelePodloga.BackGround:
                    foreColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Text;
                    break;
                case BackColorLabelePodloga.Custom:
                    // Custom uses the fore colour stored by SetCustomBojaPodloge, black until that
                    // is called.
                    foreColor = xCustomForeColor;
                    break;
                case BackColorLabelePodloga.Dark:
                    foreColor = System.Drawing.Color.White;
                    break;
            }

            return foreColor;
        }

        private Color GetBackColor(BackColorLabelePodloga bojaPodloge)
        {
            // Transparent is the result for any palette value without a case, both here and in the
            // default branch.
            Color backColor = Color.Transparent;

            switch (bojaPodloge)
            {
                case BackColorLabelePodloga.GalromexDefault:
                    backColor = System.Drawing.Color.Ivory;
                    break;
                case BackColorLabelePodloga.Color1:
                    backColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.CollapseButtonClickedColor2; // ispod loginForme ono sto dodeli labeli
                    break;
                case BackColorLabelePodloga.Color2:
                    backColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.CollapseButtonHoveredColor1; // ispod loginForme pozadinabela
                    break;
                case BackColorLabelePodloga.Color3:
                    backColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.CollapseButtonHoveredColor2;
                    break;
                case BackColorLabelePodloga.Color4:
                    backColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.GroupColor1;
                    break;
                case BackColorLabelePodloga.Color5:
                    // Color5 is a strongly lightened version of the same table entry that Color1
                    // uses directly.
                    backColor = ControlPaint.LightLight(BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.CollapseButtonClickedColor2);
                    break;
                case BackColorLabelePodloga.ApplicationColorDefault:
                    // ApplicationColorDefault is a lightened application background, while
                    // BackGround below uses it unchanged.
                    backColor = ControlPaint.Light(BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Background);
                    break;
                case BackColorLabelePodloga.BackGround:
                    backColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Background;
                    break;
                case BackColorLabelePodloga.Custom:
                    backColor = xCustomBackColor;
                    break;
                case BackColorLabelePodloga.Dark:
                    // Dark pairs this fixed colour with white text in GetForeColor.
                    backColor = System.Drawing.Color.FromArgb(128, 137, 145);
                    break;
                default:
                    backColor = System.Drawing.Color.Transparent;
                    break;
            }

            return backColor;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the clip rectangle is filled, so a partial repaint touches just the invalidated
            // area. base.OnPaint is not called, so Label's own text drawing does not run and all
            // text drawing happens here.
            Rectangle rect = e.ClipRectangle;

            e.Graphics.FillRectangle(new SolidBrush(BojaPodlogePrikaz), rect);
            // Border and text use the whole client area, whichever part is being repainted.
            Rectangle BorderRect = this.ClientRectangle;
            if (DrawBorder)
                e.Graphics.DrawRectangle(
                    BibliotekaKlasa.ZenlaRix_ColorExtensions.ZenlaRix_PenFromColor(GetBorderColor()),
                    BorderRect);

            // Text is drawn when a lexeme code is set or Text is non-empty, so an empty label
            // shows only background and border.
            if (pIdLexeme > 0 || Text.Length > 0)
            {
                // The required-field colour replaces the palette text colour whenever IsRequired
                // is true.
                Color ForeColorTekst = IsRequired ? GetForeColorRequired() : GetForeColor(xBojaPodloge);
                // These flags are the LevoCentar layout: left-aligned, vertically centred, ending
                // in an ellipsis when too long; the cases below replace them.
                TextFormatFlags tff = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
                switch (TextAlign)
                {
                    case TextLabelePodloga.LevoCentar:
                        break;
                    case TextLabelePodloga.CentarCentar:
                        tff = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter |
                              TextFormatFlags.VerticalCenter;
                        break;
                    case TextLabelePodloga.TopCentar:
                        tff = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter;

                        break;
                    case TextLabelePodloga.TopLeft:
                        // With neither horizontal nor vertical flags, TextRenderer places the text
                        // at the top left.
                        tff = TextFormatFlags.EndEllipsis;

                        break;
                    case TextLabelePodloga.TopRight:
                        tff = TextFormatFlags.EndEllipsis | TextFormatFlags.Right;

                        break;
                    case TextLabelePodloga.DesnoCentar:
                        tff = TextFormatFlags.EndEllipsis | TextFormatFlags.Right |
                              TextFormatFlags.VerticalCenter;

                        break;
                    default:
                        break;
                }

                TextRenderer.DrawText(e.Graphics, Text, this.Font, BorderRect, ForeColorTekst, tff);
            }
        }

        /// <summary>
        /// Stores the colours the Custom palette paints with; it does not change BojaPodloge, so
        /// they show only once that is set to Custom.
        /// </summary>
        public void SetCustomBojaPodloge(Color backColor, Color ForeColor)
        {
            xCustomBackColor = backColor;
            xCustomForeColor = ForeColor;
            this.Invalidate();
        }

        /// <summary>
        /// These backing fields start at the designer defaults named in the DefaultValue
        /// attributes: not required, border on, LevoCentar alignment.
        /// </summary>
        private bool isRequired = false;

        private bool drawBorder = true;

        private TextLabelePodloga textAlign = TextLabelePodloga.LevoCentar;

        /// <summary>
        /// Custom palette colours until SetCustomBojaPodloge replaces them: transparent background
        /// and black text.
        /// </summary>
        private Color xCustomBackColor = Color.Transparent;

        private Color xCustomForeColor = Color.Black;

        #endregion Methods 
    }
}
