/*
 * A checkbox drawn as a small flat button that stands for one day of the week and shows that day's
 * name as its text. Its colors follow its checked state: ivory with indian-red text when checked,
 * the default control color with black text when not. Mouse-up is passed on to the base checkbox
 * only while DozvoliPristup is true, so mouse clicks toggle it only when access is allowed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AltaZo.Misc.Kalendar
{
    public class EpNazivDana : CheckBox
    {
        private System.ComponentModel.Container components = null;
        private DayOfWeek danuNedelji = DayOfWeek.Monday;
        private bool dozvoliPristup = false;
        private bool ponistiStateChecked = false;

        public EpNazivDana()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                {
                    components.Dispose();
                }
            base.Dispose(disposing);
        }

        #region Component InitializeComponent
        private void InitializeComponent()
        {

            base.Appearance = Appearance.Button;
            base.FlatStyle = FlatStyle.Popup;
            base.Font = new System.Drawing.Font("Tahoma", 6.25f);
            base.Size = new System.Drawing.Size(60, 20);
            base.TextAlign = ContentAlignment.MiddleCenter;
            base.CheckedChanged += new EventHandler(EpNazivDana_CheckedChanged);
        }
        #endregion

        public bool DozvoliPristup
        {
            get
            {
                return dozvoliPristup;
            }
            set
            {
                dozvoliPristup = value;
            }
        }
        public bool PonistiStateChecked
        {
            get
            {
                return ponistiStateChecked;
            }
            set
            {
                ponistiStateChecked = value;
            }
        }

        public DayOfWeek DanuNedelji
        {
            get
            {
                return danuNedelji;
            }
            set
            {
                danuNedelji = value;
                // The text is the enum name, so DayOfWeek.Monday shows "Monday".
                base.Text = value.ToString();
            }
        }

        private void EpNazivDana_CheckedChanged(object sender, EventArgs e)
        {
            // This runs on every Checked change, including one set from code, so the colors always
            // match the state.
            base.BackColor = (base.Checked == true) ? Color.Ivory : System.Drawing.SystemColors.Control;
            base.ForeColor = (base.Checked == true) ? Color.IndianRed : System.Drawing.Color.Black;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // The base handler is where a mouse click completes and toggles the box, so skipping
            // it leaves Checked unchanged by the mouse.
            if (dozvoliPristup == true)
                base.OnMouseUp(mevent);
        }

    }
}
