using System;
using System.Drawing;
using System.Windows.Forms;

namespace AltaZo.Util
{
    /// <summary>
    /// Poziva se (Invoke na gridu) kad se zatvori dokument otvoren u Excelu, da grid osvezi svoje podatke.
    /// </summary>
    public delegate void EpRefreshAfterExcel(object sender, EventArgs e);

    /// <summary>
    /// Holds only the nested dialog and has no members of its own.
    /// </summary>
    public class EpWordClient
    {
        /// <summary>
        /// Dijalog za datum i opis dokumenta koji se cuva uz prijavu ili task: Ok daje DialogResult.Yes.
        /// </summary>
        public class EpPrijavaTask_Dodatak : Form
        {
            private readonly DateTimePicker dtpDatumDodatak = new DateTimePicker();
            private readonly TextBox tbTextOpisDodatak = new TextBox();

            public EpPrijavaTask_Dodatak(DateTime valueDatum, string valueOpis, string headerText)
            {
                Text = headerText;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = false;
                ClientSize = new Size(314, 200);

                dtpDatumDodatak.Format = DateTimePickerFormat.Short;
                dtpDatumDodatak.Value = valueDatum;
                dtpDatumDodatak.SetBounds(6, 6, 160, 24);
                tbTextOpisDodatak.Multiline = true;
                // The limit applies only to typing. A longer valueOpis set through Text is kept
                // whole.
                tbTextOpisDodatak.MaxLength = 250;
                tbTextOpisDodatak.Text = valueOpis;
                tbTextOpisDodatak.SetBounds(6, 36, 302, 100);

                Button butOk = new Button { Text = "Ok", DialogResult = DialogResult.Yes };
                butOk.SetBounds(6, 144, 148, 40);
                Button butIzlaz = new Button { Text = "Odustani", DialogResult = DialogResult.Cancel };
                butIzlaz.SetBounds(160, 144, 148, 40);
                // Escape closes with Cancel. No AcceptButton is set, so Enter presses Ok only when
                // Ok has focus.
                CancelButton = butIzlaz;
                Controls.AddRange(new Control[] { dtpDatumDodatak, tbTextOpisDodatak, butOk, butIzlaz });
            }

            public DateTime DatumDodatak
            {
                // The time of day is dropped, so callers always get midnight of the chosen date.
                get { return dtpDatumDodatak.Value.Date; }
            }

            public string TextOpisDodatak
            {
                get { return tbTextOpisDodatak.Text; }
            }
        }
    }
}
