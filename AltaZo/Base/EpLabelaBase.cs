/*
 * Shows a label whose text can come from a caption lookup by numeric id and whose colors follow
 * the application visual style. Unless that style is PLAVA, background assignments become
 * Transparent and text colors become the theme's text color, unless EpForceBackForeColor is set or
 * the color is the mandatory-field color. The constructor runs InitializeComponent and then
 * assigns colors again, so every default passes through the overridden BackColor and ForeColor
 * setters. Once pIdLexeme is positive, every later Text assignment is replaced by that id's
 * caption.
 */
using System.Drawing;
using System.Windows.Forms;
using Albeno.Systems.Configurations;
using Albeno.Systems.Enums;
using BazneKlase;
using BibliotekaKlasa;

namespace AltaZo.Base
{
    public class EpLabelaBase:Label
    {
        #region Glavna klasa
        public EpLabelaBase() : base()
	    {
            this.InitializeComponent();

            if (AppSettingsHelper.ApplicationVisualStyle != EpColorStyle.PLAVA)
            {
              this.BackColor = System.Drawing.Color.Transparent;
              this.ForeColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Text;
            }
            
        }
        #endregion


        #region Misc
        /// <summary>
        /// Only Dispose uses this container, and it stays null here, so Dispose has nothing extra
        /// to release.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private bool epForceBackForeColor = false;
        #endregion

        #region Misc properties

        /// <summary>
        /// The setter only stores the flag and reapplies nothing, so it affects only BackColor and
        /// ForeColor assignments made after it is set.
        /// </summary>
        [System.ComponentModel.Description("Ukoliko je ovaj property TRUE, zanemaruju se sve boje aplikacije i uzima se izabrani Back i Fore Color")]
        [System.ComponentModel.Category("Misc")]
        [System.ComponentModel.DefaultValue(false)]
        public bool EpForceBackForeColor
        {
            get { return epForceBackForeColor; }
            set { epForceBackForeColor = value; }
        }

        #endregion
    
        #region Properties

        /// <summary>
        /// Backing value for pIdLexeme; zero, the default, means no caption lookup.
        /// </summary>
        private int fIdLexeme;
        public int pIdLexeme
        {
            get
            {
                return fIdLexeme;
            }
            set
            {
                fIdLexeme = value;
                // At design time the id is stored without any lookup, so the designer keeps
                // whatever Text was typed.
                if (!this.DesignMode)
                {
                    if (value != 0)
                    {
                        // For a negative id the caption is still looked up here, but the Text
                        // setter sees pIdLexeme <= 0 and keeps the value it is given, which is
                        // that caption.
                        this.Text = BazneKlase.BazneFunkcije.bfMojCaption(fIdLexeme.ToString());
                    }
                }
            }
        }
        #endregion

        #region Metode
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        #region Properties over bindable
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // A positive id wins over the assigned value: with pIdLexeme = 15, any Text
                // assignment stores bfMojCaption("15"). This also happens in design mode.
                base.Text = pIdLexeme > 0 ? BazneFunkcije.bfMojCaption(pIdLexeme.ToString()) : value; ;
            }
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // Outside PLAVA, an assigned color is kept only when EpForceBackForeColor is true
                // and becomes Transparent otherwise. Under PLAVA it is kept as given.
                base.BackColor = AppSettingsHelper.ApplicationVisualStyle != EpColorStyle.PLAVA ? EpForceBackForeColor ? value : System.Drawing.Color.Transparent : value;
            }
        }
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {                
                // A color equal to Setuj.pForeColorLabeleAkoJeObaveznoPolje is always kept, so the
                // mandatory-field color survives theming. Any other color follows the BackColor
                // rule but falls back to the theme text color instead of Transparent.
                base.ForeColor = value == BazneKlase.Setuj.pForeColorLabeleAkoJeObaveznoPolje ? (BazneKlase.Setuj.pForeColorLabeleAkoJeObaveznoPolje) : (AppSettingsHelper.ApplicationVisualStyle != EpColorStyle.PLAVA ? EpForceBackForeColor ? value : BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Text : value);
              
                
            }
        }
        #endregion

        /// <summary>
        /// These assignments go through the overridden setters, so outside PLAVA the Black set here
        /// is replaced by the theme text color.
        /// </summary>
        private void InitializeComponent()
        {
            this.BackColor = System.Drawing.Color.Transparent;
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Size = new System.Drawing.Size(100, 20);
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }
    }
}
