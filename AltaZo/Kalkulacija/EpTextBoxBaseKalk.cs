using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using AltaZo.Util.EpEvents;
using AltaZo.Util.EpEventHandlers;

namespace AltaZo.Kalkulacija
{
    /// <summary>
    /// Polje za unos iznosa kalkulacije. Po maski (zMask) Value je decimal (Decimal), Int32
    /// (NumerikInt32) ili tekst; prazno ili neispravno polje daje 0. Pri napustanju polja se tekst
    /// pretvara u Value, prikazuje sa DecimalPlaces decimala i javlja EpTextBoxBaseValidating
    /// (ako je tekst menjan ili je ForsirajValidacijuPolja); pri ulasku/izlasku boji red kalkulacije.
    /// </summary>
    public class EpTextBoxBaseKalk : TextBox
    {
        private object mValue = null;
        private AltaZo.Util.TbMask xMask = AltaZo.Util.TbMask.Tekst;
        private string tekstPriUlasku = null;

        public event EpTextBoxBaseCancelEventHandler EpTextBoxBaseValidating;

        public EpTextBoxBaseKalk()
        {
            DecimalPlaces = 2;
        }

        [Category("AlbeNo Properties")]
        public AltaZo.Util.TbMask zMask
        {
            get { return xMask; }
            // Changing the mask re-reads the current text in the new type, so Value matches the
            // mask at once.
            set { xMask = value; mValue = Procitaj(Text); }
        }

        [Category("AlbeNo Properties")] public int DecimalPlaces { get; set; }
        [Category("AlbeNo Properties")] public int DecimZaokruzenjeNa { get; set; }
        [Category("AlbeNo Properties")] public bool ForsirajValidacijuPolja { get; set; }
        [Category("AlbeNo Properties")] public bool SelektujemCeoText { get; set; }
        [Category("AlbeNo Properties")] public bool DelBriseCeoText { get; set; }
        [Category("AlbeNo Properties")] public bool InputOk { get; set; }
        [Category("AlbeNo Properties")] public bool pZabraniPristup { get; set; }
        [Category("AlbeNo Properties")] public bool pUnosObavezan { get; set; }
        [Category("AlbeNo Properties")] public bool pZakObrPer { get; set; }
        [Category("AlbeNo Properties")] public bool pKoristimProveruPerioda { get; set; }
        [Category("AlbeNo Properties")] public int pKojiSamRedniBrojIUParametra { get; set; }
        [Category("AlbeNo Properties")] public int pIdLexeme { get; set; }
        [Category("AlbeNo Properties")] public string pTabelaSpSifraNext { get; set; }
        [Category("AlbeNo Properties")] public string pKojaDelKomanda { get; set; }
        [Category("AlbeNo Properties")] public string pKojaInsKomanda { get; set; }
        [Category("AlbeNo Properties")] public string pKojaUpdKomanda { get; set; }
        [Category("AlbeNo Properties")] public string pKojaMiJeSelect { get; set; }

        /// <summary>Vrednost polja u tipu maske (decimal, Int32 ili string).</summary>
        [Browsable(false)]
        public object Value
        {
            // Until the first mask change, SetValue or validation, every read parses the current
            // text.
            get { return mValue ?? Procitaj(Text); }
        }

        /// <summary>Upisuje vrednost i prikazuje je u obliku maske.</summary>
        [Browsable(false)]
        public object SetValue
        {
            set
            {
                // The value passes through current-culture text so it is typed and rounded by the
                // same rules as typed input. With a Decimal mask and DecimZaokruzenjeNa 2, the
                // value 3.14159 becomes 3.14.
                mValue = Procitaj(Convert.ToString(value, CultureInfo.CurrentCulture));
                Text = Prikazi(mValue);
                // Recording the shown text means leaving the box without editing does not count as
                // a change.
                tekstPriUlasku = Text;
            }
        }

        private object Procitaj(string tekst)
        {
            tekst = (tekst ?? "").Trim();
            switch (xMask)
            {
                case AltaZo.Util.TbMask.Decimal:
                    decimal d;
                    // The current culture is tried first and the invariant culture second. Text
                    // that neither accepts, empty text included, reads as 0.
                    if (!decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.CurrentCulture, out d)
                        && !decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                        d = 0;
                    // Math.Round rounds midpoints to even, so 2.345 to 2 places gives 2.34.
                    return DecimZaokruzenjeNa > 0 ? Math.Round(d, DecimZaokruzenjeNa) : d;
                case AltaZo.Util.TbMask.NumerikInt32:
                case AltaZo.Util.TbMask.NumerikInt:
                    int i;
                    // Both integer masks parse as Int32. Out-of-range or fractional text gives 0,
                    // so 1.5 reads as 0.
                    return int.TryParse(tekst, NumberStyles.Integer, CultureInfo.CurrentCulture, out i) ? i : 0;
                default:
                    return tekst;
            }
        }

        private string Prikazi(object vrednost)
        {
            if (vrednost is decimal)
                return ((decimal)vrednost).ToString("F" + Math.Max(0, DecimalPlaces), CultureInfo.CurrentCulture);
            return Convert.ToString(vrednost, CultureInfo.CurrentCulture);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // The text on entry is the baseline for deciding at validation whether anything was
            // changed.
            tekstPriUlasku = Text;
            if (SelektujemCeoText) SelectAll();
            KalElementObject red = Parent as KalElementObject;
            if (red != null) red.mePromeniBojuLabele(true);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Delete clears the whole text only when the option is on and the box is editable.
            // Otherwise the normal delete runs.
            if (e.KeyCode == Keys.Delete && DelBriseCeoText && !ReadOnly && !pZabraniPristup)
            {
                Text = "";
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (pZabraniPristup)
            {
                e.Handled = true;
            }
            else if (xMask != AltaZo.Util.TbMask.Tekst && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-'
                && !(xMask == AltaZo.Util.TbMask.Decimal && (e.KeyChar == '.' || e.KeyChar == ',')))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            // If a base Validating handler cancelled, the text stays as typed and nothing is
            // raised.
            if (e.Cancel) return;
            // The comparison uses the raw text before reformatting, so typing 1.5 over a shown
            // 1.50 counts as a change.
            bool menjan = Text != tekstPriUlasku;
            mValue = Procitaj(Text);
            Text = Prikazi(mValue);
            tekstPriUlasku = Text;
            InputOk = true;
            if ((menjan || ForsirajValidacijuPolja) && EpTextBoxBaseValidating != null)
            {
                EpTextBoxBaseCancelEventArgs args = new EpTextBoxBaseCancelEventArgs(false);
                EpTextBoxBaseValidating(this, args);
                // A cancelling listener keeps focus in the box, but the text has already been
                // reformatted by then.
                e.Cancel = args.Cancel;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            KalElementObject red = Parent as KalElementObject;
            if (red != null) red.mePromeniBojuLabele(false);
        }
    }
}
