// Small working replacement for RControls.UI.Controls.WEditBox, an outside edit-box control, on a Windows Forms
// TextBox: with Mask Decimal it takes only a number, keeps it within DecMinValue..DecMaxValue and shows it with
// DecimalPlaces decimals when left; DaLiBrisemSadrzaj clears and DaLiFocus selects the text on entering;
// IzlazEnter moves on to the next control on Enter. Only the members ZaldaNor (011) uses.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace RControls.UI.Controls
{
    public enum WEditBox_Mask
    {
        None,
        Decimal
    }

    public class WEditBox : TextBox, ISupportInitialize
    {
        public bool DaLiBrisemSadrzaj { get; set; }
        public bool DaLiFocus { get; set; }
        public int DecimalPlaces { get; set; } = 2;
        public decimal DecMaxValue { get; set; } = decimal.MaxValue;
        public decimal DecMinValue { get; set; } = decimal.MinValue;
        public bool IzlazEnter { get; set; }
        public WEditBox_Mask Mask { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (DaLiBrisemSadrzaj)
                Text = string.Empty;
            else if (DaLiFocus)
                SelectAll();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter && IzlazEnter)
            {
                e.Handled = true;
                Parent?.SelectNextControl(this, true, true, true, true);
                return;
            }
            if (Mask == WEditBox_Mask.Decimal && !char.IsControl(e.KeyChar))
            {
                NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
                string s = e.KeyChar.ToString();
                bool ok = char.IsDigit(e.KeyChar)
                    || (s == nf.NumberDecimalSeparator && DecimalPlaces > 0 && !Text.Contains(s))
                    || (s == nf.NegativeSign && DecMinValue < 0 && SelectionStart == 0 && !Text.Contains(s));
                if (!ok)
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Mask == WEditBox_Mask.Decimal)
            {
                decimal value;
                if (!decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                    value = 0;
                value = Math.Min(DecMaxValue, Math.Max(DecMinValue, value));
                Text = value.ToString("N" + DecimalPlaces);
            }
            base.OnLeave(e);
        }
    }
}
