/*
 * A Label that can take its caption from a lexeme code through BazneFunkcije.bfMojCaption, and
 * that filters every assigned colour through the application visual style. The Text, BackColor and
 * ForeColor overrides apply these rules on each assignment, including those made in
 * InitializeComponent. As a result, under a non-Default style or with a positive lexeme code,
 * values are not always stored as given, and EpForceBackForeColor lets assigned colours through.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace BazneKontroleNew
{
	public class BaznaLabelaNew : System.Windows.Forms.Label
	{
		#region Fields (3) 

        private int fIdLexeme;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// When true, the BackColor and ForeColor setters keep the assigned colour even under a
        /// non-Default visual style.
        /// </summary>
        private bool epForceBackForeColor = false;

        #endregion Fields 

		#region Constructors (2) 

        public BaznaLabelaNew()
        {
            InitializeComponent();

            // Under the Default style the colours set by InitializeComponent stay; otherwise the
            // label is reset to a transparent background and the colour-table text colour.
            if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.Default)
                return;

            this.BackColor = System.Drawing.Color.Transparent;
            this.ForeColor = BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Text;
        }

        public BaznaLabelaNew(int pKojiLex)
        {
            // The lexeme code is stored, and its caption looked up, before InitializeComponent
            // sets colours, font, size and alignment.
            pIdLexeme = pKojiLex;
            InitializeComponent();
        }

        #endregion Constructors 

		#region Destructors (1) 

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if (components != null) 
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion Destructors 

		#region Properties (5) 

        /// <summary>
        ///  Sifra lekseme za tekst labele.<CR><LF> NAPOMENA: Da bi se tekst labele uvek ispravno prikazivao neophodno je da se property Text bude PRAZAN!
        /// </summary>
        [
        System.ComponentModel.Category("Misc"),
        System.ComponentModel.DefaultValue(0),
        System.ComponentModel.Description("Šifra lekseme za tekst labele.\nNAPOMENA: Da bi se tekst labele uvek ispravno prikazivao neophodno je da se property Text bude PRAZAN!")
        ]
        public int pIdLexeme
        {
            get { return fIdLexeme; }
            // Assigning Text goes through the Text override. For a positive code that override
            // looks the caption up again from the stored code; for zero or less it keeps whatever
            // bfMojCaption returned for that code.
            set { fIdLexeme = value; this.Text = BazneKlase.BazneFunkcije.bfMojCaption(value.ToString()); } // Capton iz baze... sa prosledjenom sifrom lekseme            
        }

        [
        System.ComponentModel.Category("Misc"),
        System.ComponentModel.DefaultValue(false),
        System.ComponentModel.Description("Ukoliko je ovaj property TRUE, zanemaruju se sve boje aplikacije i uzima se izabrani Back i Fore Color")
        ]
        public bool EpForceBackForeColor
        {
            get { return epForceBackForeColor; }
            set { epForceBackForeColor = value; }
        }


        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // A positive lexeme code wins over any assigned string: with pIdLexeme 15, setting
                // Text to "Abc" stores bfMojCaption("15"); with pIdLexeme 0 it stores "Abc".
                base.Text = (pIdLexeme > 0) ? BazneKlase.BazneFunkcije.bfMojCaption(pIdLexeme.ToString()) : value;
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

                // Example: under a non-Default style with EpForceBackForeColor false, assigning
                // Color.White stores Color.Transparent; with the flag true, or under the Default
                // style, White is kept.
                base.BackColor = Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.Default ? value :
                    EpForceBackForeColor ? value : Color.Transparent;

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
                // The required-field colour from BazneKlase.Setuj is checked first and always
                // kept, so that highlight survives any style. Next the Default style or the force
                // flag keeps the value; otherwise the colour-table text colour replaces it.
                base.ForeColor = value == BazneKlase.Setuj.pForeColorLabeleAkoJeObaveznoPolje ? BazneKlase.Setuj.pForeColorLabeleAkoJeObaveznoPolje :
                    Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.Default ? value :
                    EpForceBackForeColor ? value : BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Text;
            }
        }
        

        #endregion Properties 

		#region Methods (1) 

		// Private Methods (1) 

        private void InitializeComponent()
        {
            BackColor = BazneKlase.Setuj.pBackColorLabele;
            this.Font = (BazneKlase.Setuj.pFontLabele);
            ForeColor = BazneKlase.Setuj.pForeColorLabele;
            this.Size = new Size(100, 20);
            TextAlign = ContentAlignment.MiddleLeft;
        }

        #endregion Methods 
	}
}
