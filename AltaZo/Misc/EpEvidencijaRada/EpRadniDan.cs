/*
 * A WinForms label that shows a date followed by its weekday name, spelled and title-cased through
 * a chosen culture. Assigning RadniDan stores the date and rebuilds Text at once through Prikazi.
 * Changing Culture does not redraw, so set Culture before RadniDan, or assign RadniDan again
 * afterwards. Hovering tints the background while the label is enabled, and leaving restores
 * Ivory. Every window message first passes through EpFn.EpWndProc, which decides whether the base
 * label handles it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BazneKlase;
using System.Globalization;
using static AltaZo.Misc.EpEvidencijaRada.EpSatiUtil;
using BibliotekaKlasa;

namespace AltaZo.Misc.EpEvidencijaRada
{
    public class EpRadniDan : System.Windows.Forms.Label
    {
        private System.Globalization.CultureInfo culture;   //zemlja sa aktivnim kalendarom

        /// <summary>
        /// Re-read from the shared global flag on every message, so a change to that flag applies
        /// to the next message without touching this control.
        /// </summary>
        private bool FrmControlMode
        {
            get { return BibliotekaKlasa.Class1.pKontrolaDugmica; }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public EpSatiUtil.EpNeradniDan NeradniDan = null;

        /// <summary>
        /// Until RadniDan is assigned, Prikazi never runs and Text keeps its default.
        /// </summary>
        private System.DateTime xRadniDan = DateTime.MinValue;

        //#####################
        //  METODE i DOGADJAJI
        //#####################        
        public EpRadniDan()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        public System.DateTime RadniDan
        {
            get { return xRadniDan; }
            set
            {
                // The field must be stored first because Prikazi reads the date back through the
                // getter.
                xRadniDan = value;
                Prikazi();
            }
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
        private void InitializeComponent()
        {
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Font = new Font("Tahoma", 8);
            this.Size = new Size(3, 3);
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.MouseEnter += new System.EventHandler(this.EpRadniDan_MouseEnter);
            this.MouseHover += new System.EventHandler(this.EpRadniDan_MouseHover);
            this.MouseLeave += new System.EventHandler(this.EpRadniDan_MouseLeave);
        }
        #endregion

        private void Prikazi()
        {
            // While Setuj.pRazvoj is true, the label keeps whatever text it had before.
            if (!Setuj.pRazvoj)
            {
                string xxNaziv1 = "";
                try
                {
                    // The result is the short date, then " ,", then the day name, so a culture
                    // returning "monday" shows "Monday". A null Culture throws here and lands in
                    // the catch.
                    xxNaziv1 = RadniDan.ToShortDateString() + " ," +
                        Culture.TextInfo.ToTitleCase(
                         Culture.DateTimeFormat.GetDayName(RadniDan.DayOfWeek).ToString());
                }
                catch
                {
                    // Fallback uses the enum name of the weekday, so the day appears in English
                    // regardless of culture. A null culture uses the current culture's casing here.
                    xxNaziv1 = RadniDan.ToShortDateString() + " ," +
                        (Culture ?? CultureInfo.CurrentCulture).TextInfo.ToTitleCase(
                         RadniDan.DayOfWeek.ToString());
                }
                Text = xxNaziv1;
            }
        }


        #region Dogadjaji
        private void EpRadniDan_MouseHover(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                // MouseEnter applies the same color, so the tint appears whichever of the two
                // events arrives first.
                this.BackColor = Setuj.pBackColorDugmetaMouEOB;
            }

        }
        private void EpRadniDan_MouseLeave(object sender, System.EventArgs e)
        {
            // This runs even when disabled, so leaving always resets the color.
            this.BackColor = System.Drawing.Color.Ivory;
        }
        private void EpRadniDan_MouseEnter(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                this.BackColor = Setuj.pBackColorDugmetaMouEOB;
            }
        }
        #endregion

        #region Properties

        [Category("AlbeNo Propeties")]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Koja kultura se koristi za kalendar")]
        public CultureInfo Culture
        {
            get { return culture; }
            set
            {
                try
                {
                    if (value != null)
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("CultureInfo Set " + ex.Message);
                }
                finally
                {
                    // A null value is ignored and the previous culture is kept.
                    if (value != null) culture = value;
                }
            }
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // When the helper returns false, the message never reaches the base Label and is
            // dropped.
            if (EpFn.EpWndProc(ref m, FrmControlMode))
            {
                base.WndProc(ref m);
            }
            else
            {
            }
        }
        #endregion

    }
}
