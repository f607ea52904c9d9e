using System;
using System.Drawing;
using System.Windows.Forms;

namespace BazneKlase
{
    /// <summary>
    /// Modalna poruka za EpUtil.EpMessageBox: naslov, tekst, ikona i dugmad OK ili Da/Ne.
    /// Tekstovi se mogu zadati i leksemama (IdLexemeCaption, IdLexemeMessage).
    /// </summary>
    public class EpMessage : Form
    {
        private Label lblIkona = new Label();
        private Label lblPoruka = new Label();
        private FlowLayoutPanel pnlDugmad = new FlowLayoutPanel();
        private Button btnOK = new Button();
        private Button btnDa = new Button();
        private Button btnNe = new Button();
        private Button btnOdustani = new Button();

        public EpMessage()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(380, 150);

            lblIkona.Dock = DockStyle.Left;
            lblIkona.Width = 56;
            lblPoruka.Dock = DockStyle.Fill;
            lblPoruka.Padding = new Padding(6);
            pnlDugmad.Dock = DockStyle.Bottom;
            pnlDugmad.Height = 40;
            pnlDugmad.FlowDirection = FlowDirection.RightToLeft;

            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnDa.Text = "Da";
            btnDa.DialogResult = DialogResult.Yes;
            btnNe.Text = "Ne";
            btnNe.DialogResult = DialogResult.No;
            btnOdustani.Text = "Odustani";
            btnOdustani.DialogResult = DialogResult.Cancel;
            btnOdustani.Visible = false;
            // FlowDirection is RightToLeft, so the first control added sits at the right edge. On
            // screen the order reads OK, Da, Ne, Odustani from left to right, and reordering this
            // array reorders the buttons.
            pnlDugmad.Controls.AddRange(new Control[] { btnOdustani, btnNe, btnDa, btnOK });

            // Docking is laid out from the last added control to the first, so the Fill label must
            // be added first. It then takes only the space left after the bottom panel and the
            // icon column.
            this.Controls.Add(lblPoruka);
            this.Controls.Add(lblIkona);
            this.Controls.Add(pnlDugmad);
        }

        public string Caption
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public string Message
        {
            get { return lblPoruka.Text; }
            set { lblPoruka.Text = value; }
        }

        /// <summary>
        /// Prikazuje se labela sa ikonom.
        /// </summary>
        public bool ShowLabel { get; set; } = true;

        public EpUtil.EpMessageBoxType EpMbType { get; set; } = EpUtil.EpMessageBoxType.OK;

        /// <summary>
        /// Dugmad po broju: 1 OK, 2 i 4 Da/Ne, 3 Da/Ne/Odustani.
        /// </summary>
        public int ButtonVisible
        {
            set
            {
                // Any value other than 1, including 0, selects DaNe, and only 3 shows Odustani.
                // OnLoad never touches btnOdustani, so its visibility is whatever the last
                // assignment here left.
                EpMbType = value == 1 ? EpUtil.EpMessageBoxType.OK : EpUtil.EpMessageBoxType.DaNe;
                btnOdustani.Visible = value == 3;
            }
        }

        public EpUtil.EpMessageBoxIcon EpMbIcon { get; set; } = EpUtil.EpMessageBoxIcon.Stop;

        /// <summary>
        /// Tekst poruke centriran.
        /// </summary>
        public bool MessageCenter { get; set; } = true;

        public int IdLexemeCaption
        {
            set { Caption = BazneFunkcije.dajTextPoruke(value.ToString()).Trim(); }
        }

        public int IdLexemeMessage
        {
            set { Message = BazneFunkcije.dajTextPoruke(value.ToString()); }
        }

        /// <summary>
        /// Buttons, alignment and icon are read from the properties only here, so they must be set
        /// before ShowDialog. Whichever of EpMbType and ButtonVisible was assigned last wins.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            bool daNe = EpMbType == EpUtil.EpMessageBoxType.DaNe;
            btnOK.Visible = !daNe;
            btnDa.Visible = daNe;
            btnNe.Visible = daNe;
            this.AcceptButton = daNe ? btnDa : btnOK;
            // In OK mode Enter and Esc both press OK. Odustani is never the CancelButton, even
            // when it is shown.
            this.CancelButton = daNe ? btnNe : btnOK;
            lblPoruka.TextAlign = MessageCenter ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            Icon ikona = Ikona();
            // None, or any value outside the listed cases, gives no icon and hides the label even
            // when ShowLabel is true. The Fill message label then widens into the freed space.
            lblIkona.Visible = ShowLabel && ikona != null;
            if (ikona != null) lblIkona.Image = ikona.ToBitmap();
            base.OnLoad(e);
        }

        private Icon Ikona()
        {
            switch (EpMbIcon)
            {
                case EpUtil.EpMessageBoxIcon.Stop: return SystemIcons.Error;
                case EpUtil.EpMessageBoxIcon.Exclamation: return SystemIcons.Warning;
                case EpUtil.EpMessageBoxIcon.Information: return SystemIcons.Information;
                case EpUtil.EpMessageBoxIcon.Question:
                case EpUtil.EpMessageBoxIcon.Confirm: return SystemIcons.Question;
                default: return null;
            }
        }
    }
}
