using System;
using System.Drawing;
using System.Windows.Forms;

namespace Albeno.Windows.Controls.GalromexDialogs
{
    /// <summary>
    /// The application's message dialog: error, information, yes/no question and an exception,
    /// with an icon, the text and PorukaDlgButton buttons.
    /// </summary>
    public class PorukaDlg : Form
    {
        private const string NASLOV = "Galromex";

        /// <summary>
        /// Buttons of a question dialog.
        /// </summary>
        public enum PorukaDlgDugme
        {
            DaNe
        }

        private readonly Label lblPoruka = new Label();
        private readonly FlowLayoutPanel pnlDugmad = new FlowLayoutPanel();

        private PorukaDlg(string poruka, Icon ikona)
        {
            this.Text = NASLOV;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 160);

            lblPoruka.Text = poruka;
            lblPoruka.Dock = DockStyle.Fill;
            lblPoruka.Padding = new Padding(6);
            lblPoruka.TextAlign = ContentAlignment.MiddleLeft;
            Label lblIkona = new Label { Dock = DockStyle.Left, Width = 56, Image = ikona.ToBitmap() };
            pnlDugmad.Dock = DockStyle.Bottom;
            pnlDugmad.Height = 42;
            pnlDugmad.FlowDirection = FlowDirection.RightToLeft;

            this.Controls.Add(lblPoruka);
            this.Controls.Add(lblIkona);
            this.Controls.Add(pnlDugmad);
        }

        /// <summary>
        /// The message text shown.
        /// </summary>
        public string Poruka
        {
            get { return lblPoruka.Text; }
        }

        /// <summary>
        /// Adds a button; the first added stands rightmost and is the cancel button, the last is the default.
        /// </summary>
        private PorukaDlg Dugme(string tekst, DialogResult rezultat)
        {
            PorukaDlgButton dugme = new PorukaDlgButton { Text = tekst, DialogResult = rezultat, Name = "btn" + rezultat };
            pnlDugmad.Controls.Add(dugme);
            if (this.CancelButton == null) this.CancelButton = dugme;
            this.AcceptButton = dugme;
            return this;
        }

        private static DialogResult Prikazi(PorukaDlg dlg)
        {
            using (dlg)
            {
                return dlg.ShowDialog();
            }
        }

        public static void PrikaziGresku(string poruka)
        {
            Prikazi(new PorukaDlg(poruka, SystemIcons.Error).Dugme("OK", DialogResult.OK));
        }

        public static void PrikaziInfoPoruku(string poruka)
        {
            Prikazi(new PorukaDlg(poruka, SystemIcons.Information).Dugme("OK", DialogResult.OK));
        }

        /// <summary>
        /// Shows the exception's message with the messages of its inner exceptions.
        /// </summary>
        public static void PrikaziDialog(Exception izuzetak)
        {
            string poruka = izuzetak.Message;
            for (Exception unutrasnji = izuzetak.InnerException; unutrasnji != null; unutrasnji = unutrasnji.InnerException)
                poruka += "\n" + unutrasnji.Message;
            PrikaziGresku(poruka);
        }

        public static DialogResult PrikaziDialogPitanjeDaNe(string pitanje)
        {
            return PrikaziDialogPitanjeDaNe(pitanje, PorukaDlgDugme.DaNe);
        }

        public static DialogResult PrikaziDialogPitanjeDaNe(string pitanje, PorukaDlgDugme dugmad)
        {
            return PrikaziDialogPitanjeDaNe(pitanje, "Da", "Ne");
        }

        /// <summary>
        /// A yes/no question with the captions the caller gives to the two buttons.
        /// </summary>
        public static DialogResult PrikaziDialogPitanjeDaNe(string pitanje, string natpisDa, string natpisNe)
        {
            return Prikazi(new PorukaDlg(pitanje, SystemIcons.Question).Dugme(natpisNe, DialogResult.No).Dugme(natpisDa, DialogResult.Yes));
        }
    }
}
