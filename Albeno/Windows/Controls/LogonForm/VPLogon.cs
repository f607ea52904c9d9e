using System;
using System.Drawing;
using System.Windows.Forms;
using Albeno.Systems.EventKlase;

namespace Albeno.Windows.Controls.LogonForm
{
    /// <summary>
    /// Logon form: user name and password. OK hands them to the logon method; the form closes
    /// when the method accepts them and otherwise shows its message and stays open.
    /// </summary>
    public class VPLogon : Form
    {
        public delegate void LogonMetodaHandler(object sender, LogonEventArgs e);

        private LogonMetodaHandler logonMetoda;
        private TextBox tbKorisnickoIme = new TextBox();
        private TextBox tbKorisnickaSifra = new TextBox();
        private Label lblPoruka = new Label();
        private Button btnOk = new Button();
        private Button btnOdustani = new Button();

        /// <summary>
        /// Passing null is allowed: OK then builds the arguments without calling anything, and the
        /// form closes only if the arguments report success on their own.
        /// </summary>
        public VPLogon(LogonMetodaHandler logonMetoda)
        {
            this.logonMetoda = logonMetoda;

            Text = "Prijava korisnika";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 150);

            Label lblIme = new Label();
            lblIme.Text = "Korisničko ime:";
            lblIme.SetBounds(10, 15, 100, 20);
            tbKorisnickoIme.Name = "tbKorisnickoIme";
            tbKorisnickoIme.SetBounds(115, 12, 170, 20);
            Label lblSifra = new Label();
            lblSifra.Text = "Šifra:";
            lblSifra.SetBounds(10, 45, 100, 20);
            tbKorisnickaSifra.Name = "tbKorisnickaSifra";
            tbKorisnickaSifra.UseSystemPasswordChar = true;
            tbKorisnickaSifra.SetBounds(115, 42, 170, 20);
            lblPoruka.Name = "lblPoruka";
            lblPoruka.ForeColor = Color.IndianRed;
            lblPoruka.SetBounds(10, 70, 280, 40);
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.SetBounds(130, 115, 75, 25);
            // OK carries no DialogResult, so pressing it or Enter never closes the form by itself;
            // only an accepted logon closes it.
            btnOk.Click += new EventHandler(btnOk_Click);
            btnOdustani.Name = "btnOdustani";
            btnOdustani.Text = "Odustani";
            // Esc and Odustani both close the form with Cancel without calling the logon method.
            btnOdustani.DialogResult = DialogResult.Cancel;
            btnOdustani.SetBounds(210, 115, 75, 25);

            Controls.AddRange(new Control[] { lblIme, tbKorisnickoIme, lblSifra, tbKorisnickaSifra, lblPoruka, btnOk, btnOdustani });
            AcceptButton = btnOk;
            CancelButton = btnOdustani;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            LogonEventArgs arg = new LogonEventArgs(tbKorisnickoIme.Text, tbKorisnickaSifra.Text);
            if (logonMetoda != null)
                logonMetoda(this, arg);
            if (arg.JeUspesnoLogovan)
            {
                // DialogResult ends a modal ShowDialog; Close also covers the form being shown
                // modelessly.
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            lblPoruka.Text = arg.Poruka;
            // On rejection the password is selected and focused so the next attempt overwrites it,
            // while the user name is kept.
            tbKorisnickaSifra.SelectAll();
            tbKorisnickaSifra.Focus();
        }
    }
}
