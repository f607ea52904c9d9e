using System.Drawing;
using System.Windows.Forms;

namespace AltaZo.Controls
{
    /// <summary>
    /// Prikaz boniteta partnera pre cuvanja dokumenta: limit, dug, raspolozivo, vrednost dokumenta,
    /// stanje posle dokumenta, blokada sa opisom i dodatni podaci servisa.
    /// EP_PREKORACENJE je stanje posle dokumenta koje pozivalac predaje (kumulativnaVrednost: raspolozivo
    /// umanjeno za dokument; negativno: limit je prekoracen); DaliBlokadaZbogValute kaze da je partner
    /// blokiran iako je u limitu, dakle zbog dospelog duga.
    /// </summary>
    public class EpPrikazBonitet : Form
    {
        public EpPrikazBonitet(int sifra, string naziv, bool blokada, decimal limit, decimal dug, decimal raspolozivo,
            decimal vrednostZavisnihDok, decimal kumulativnaVrednost, string opis)
            : this(sifra, naziv, blokada, limit, dug, raspolozivo, vrednostZavisnihDok, kumulativnaVrednost, opis,
                   string.Empty, string.Empty, string.Empty, string.Empty, string.Empty)
        {
        }

        public EpPrikazBonitet(int sifra, string naziv, bool blokada, decimal limit, decimal dug, decimal raspolozivo,
            decimal vrednostZavisnihDok, decimal kumulativnaVrednost, string opis, string opisBlokade,
            string dodatno1, string dodatno2, string dodatno3, string poruka)
        {
            EP_PREKORACENJE = kumulativnaVrednost;
            DaliBlokadaZbogValute = blokada && limit - dug >= 0;

            Text = "Bonitet partnera";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(460, 330);
            Label podaci = new Label { Dock = DockStyle.Fill, Padding = new Padding(10), Font = new Font(FontFamily.GenericMonospace, 9F) };
            podaci.Text = string.Join("\n", new string[] {
                sifra + " - " + naziv, "",
                string.Format("Limit:               {0,16:N2}", limit),
                string.Format("Dug:                 {0,16:N2}", dug),
                string.Format("Raspolozivo:         {0,16:N2}", raspolozivo),
                string.Format("Dokument {0,-11}{1,16:N2}", opis, vrednostZavisnihDok),
                string.Format("Stanje posle:        {0,16:N2}", EP_PREKORACENJE), "",
                blokada ? "BLOKADA: " + opisBlokade : string.Empty,
                dodatno1, dodatno2, dodatno3, "", poruka });
            podaci.ForeColor = blokada || EP_PREKORACENJE < 0 ? Color.DarkRed : SystemColors.ControlText;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(podaci);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public decimal EP_PREKORACENJE { get; private set; }

        public bool DaliBlokadaZbogValute { get; private set; }
    }
}
