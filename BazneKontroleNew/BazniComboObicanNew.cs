/*
 * Extends ComboBox into a drop-down list the user cannot type into, styled from shared static
 * settings in BazneKlase.Setuj at construction. Pressing Enter moves focus onward through the
 * grandparent container. Its enabled state follows the static flag
 * BibliotekaKlasa.Class1.pZakljucajNas: gaining focus while the flag is set disables the control,
 * and while the flag is clear any attempt to disable it is reversed. The insert, update and delete
 * SqlCommand objects, the select string, the parameter string and the position number are only
 * stored here for other code to set and read.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BazneKlase;
using System.Data.SqlClient;

namespace BazneKontroleNew
{
   public class BazniComboObicanNew : ComboBox
   {
        private SqlCommand fKojaInsKomanda;
        private SqlCommand fKojaUpdKomanda;
        private SqlCommand fKojaDelKomanda;

        public SqlCommand pKojaInsKomanda { get { return fKojaInsKomanda; } set { fKojaInsKomanda = value; } }
        public SqlCommand pKojaUpdKomanda { get { return fKojaUpdKomanda; } set { fKojaUpdKomanda = value; } }
        public SqlCommand pKojaDelKomanda { get { return fKojaDelKomanda; } set { fKojaDelKomanda = value; } }
        
       
       private System.ComponentModel.Container components = null;
       public string pKojaMiJeSelect = ""; 

       //5.10.
       public int fKojiSamRedniBrojIUParametra = 0;
       
       public BazniComboObicanNew()
       {
           InitializeComponent();
           
           this.Font = BazneKlase.Setuj.pFontCombo;
           this.BackColor = BazneKlase.Setuj.pBackColorCombo;
           this.ForeColor = BazneKlase.Setuj.pForeColorCombo;


           mojInit();
       }

       protected override void Dispose( bool disposing )
       {
           if( disposing )
           {
               if (components != null) 
                  components.Dispose();
           }
           base.Dispose( disposing );
       }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MaxLength = 100;
        }
        #endregion

        public string pMojIndex = "0";

       //5.10.
        public int pKojiSamRedniBrojIUParametra
        {
            get { return fKojiSamRedniBrojIUParametra; }
            set { fKojiSamRedniBrojIUParametra = value; }
        }


        //5.10.
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            // Base runs first, so KeyDown subscribers see the key before focus moves away.
            base.OnKeyDown(e);

            Keys keys = e.KeyCode;
            switch (keys)
            {
                
                case Keys.Enter:
                    {
                        
                        // Focus moves to the next tab-stop control after this combo's parent
                        // inside the grandparent, entering nested containers and wrapping at the
                        // end. A combo in a panel on a form jumps to whatever follows that panel.
                        // Both Parent levels must be set.
                        this.Parent.Parent.SelectNextControl(this.Parent, true, true, true, true);
                        break;
                    }
                
            }


        }


        //5.10
        private string fParametar = "";

        public string pParametar
        {
            get { return fParametar; }
            set { fParametar = value; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Focusing the control while the flag is set leaves it disabled, and focusing it with
            // the flag clear enables it.
            this.Enabled = !BibliotekaKlasa.Class1.pZakljucajNas;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // While the flag is clear, a disable is undone at once, so Enabled = false has no
            // lasting effect.
            if (!BibliotekaKlasa.Class1.pZakljucajNas) this.Enabled = true;


        }

        public void mojInit()
        {
            
        }

   }
}
