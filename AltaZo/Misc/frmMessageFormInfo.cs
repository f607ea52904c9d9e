using System.Drawing;
using System.Windows.Forms;

namespace AltaZo.Misc
{
    /// <summary>
    /// Prozor sa porukom (npr. tekst greske iz baze) i naslovom; zatvara ga dugme U redu ili Escape.
    /// </summary>
    public class frmMessageFormInfo : BazneKlase.BaznaForma
    {
        private TextBox tbPoruka;
        private Button btnOk;

        public frmMessageFormInfo(string poruka, string naslov)
        {
            this.tbPoruka = new TextBox();
            this.btnOk = new Button();
            this.tbPoruka.Multiline = true;
            this.tbPoruka.ReadOnly = true;
            this.tbPoruka.ScrollBars = ScrollBars.Vertical;
            this.tbPoruka.Dock = DockStyle.Fill;
            this.tbPoruka.Text = poruka;
            this.btnOk.Text = "U redu";
            this.btnOk.Dock = DockStyle.Bottom;
            this.btnOk.DialogResult = DialogResult.OK;
            this.Controls.Add(this.tbPoruka);
            this.Controls.Add(this.btnOk);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.Text = naslov;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 200);
        }

        public string Poruka { get { return this.tbPoruka.Text; } }
    }

    /// <summary>
    /// Autorizacija prava za blokiranog partnera: dijalog EpAuthorization za dato pravo, sa porukom u naslovu.
    /// JE_ODUSTANI je true kada korisnik odustane.
    /// </summary>
    public class xMessBoxBonitet : AltaZo.Controls.EpAuthorization
    {
        public xMessBoxBonitet(int xPravo, string poruka) : base(xPravo)
        {
            this.Text = poruka;
        }
    }
}
