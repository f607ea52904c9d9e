using System;
using System.Windows.Forms;
using System.Drawing;
using BazneKlase;

namespace BazneKontroleNew
{
    public class BazniListBoxNew : ListBox
    {
        private  int fLCID;
        public int LCID
        {
            get
            {
                return fLCID;
            }
            set
            {
                fLCID = value;
            }
        }
        private System.ComponentModel.Container components = null;

        public BazniListBoxNew()
        {
            InitializeComponent();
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



        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BackColor = System.Drawing.Color.Ivory;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font("Tahoma", 9F);
        }
        #endregion
       /// <summary>
       /// Replaces default wheel scrolling while the list is focused. Each wheel event sends one
       /// arrow key, so the selection moves one item per event. A Delta of zero counts as down.
       /// When the list is not focused, base handles the wheel.
       /// </summary>
       protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
       {
           // SendKeys posts to whichever control has focus, so this only moves this list while it
           // is focused.
           if (!this.Focused)
           {
               base.OnMouseWheel(e);
               return;
           }
           if (e.Delta > 0)
               SendKeys.Send("{UP}");
           else
               SendKeys.Send("{DOWN}");
       }
       protected override void OnGotFocus(EventArgs e)
       {
           // The keyboard language is switched only when Setuj.pRazvoj is false.
           if (!BazneKlase.Setuj.pRazvoj)
           {
               BazneKlase.BazneFunkcije.SetJezikTastatura(this.LCID);
           }
           // The layout switches before base raises GotFocus, so focus handlers already see the
           // new layout.
           base.OnGotFocus(e);
       }
    }
}
