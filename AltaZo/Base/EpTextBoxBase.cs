using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Albeno.Windows.Controls.GalromexDialogs;
using AltaZo.Util;
using AltaZo.Util.EpEvents;
using AltaZo.Util.EpEventHandlers;
using BazneKlase;
using BibliotekaKlasa;

namespace AltaZo.Base
{
    /// <summary>
    /// Polje za unos sa maskom (zMask): maska odredjuje koje tastere prima (ProveriVrednostTextBoxMask)
    /// i kako Value cita i SetValue pise tekst (decimale, celi brojevi, datum dd.MM.yyyy, vreme).
    /// Kao polja BazneKontroleNew upisuje svoju vrednost u parametar pKojiSamRedniBrojIUParametra
    /// insert i update komande forme (BaznaForma), a na Validating proverava obavezan unos i datum,
    /// javlja EpTextBoxBaseValidating i zadrzava fokus kada je Cancel postavljen.
    /// </summary>
    public class EpTextBoxBase : TextBox
    {
        private const string FormatDatuma = "dd.MM.yyyy";
        private readonly ProveriVrednostTextBoxMask provera = new ProveriVrednostTextBoxMask();
        private readonly EpConvert ec = new EpConvert();
        private TbMask mMask = TbMask.Tekst;
        private int mDecimalPlaces = 2;
        private bool mZabraniPristup;
        private Color mBackColorTextBox = Color.White;

        public SqlCommand pKojaInsKomanda { get; set; }
        public SqlCommand pKojaUpdKomanda { get; set; }
        public SqlCommand pKojaDelKomanda { get; set; }
        public string pKojaMiJeSelect { get; set; } = "";
        public string pTabelaSpSifraNext { get; set; } = "";

        [Category("AlbeNo Properties"), Description("Koji je redni broj u parametrima Insert i Update komandi podatak ovog polja")]
        public int pKojiSamRedniBrojIUParametra { get; set; }

        [Category("AlbeNo Properties"), Description("Da li je polje obavezno za unos")]
        public bool pUnosObavezan { get; set; }

        [Category("AlbeNo Properties"), Description("Da li kontrola u svom radu treba da proverava zakljucan obracunski period")]
        public bool pKoristimProveruPerioda { get; set; }

        [Category("AlbeNo Properties"), Description("Da li je validacija obracunskog perioda Ok")]
        public bool pZakObrPer { get; set; } = true;

        /// <summary>Zabranjen pristup: polje je samo za citanje.</summary>
        public bool pZabraniPristup
        {
            get { return mZabraniPristup; }
            set
            {
                if (mZabraniPristup == value)
                    return;
                mZabraniPristup = value;
                ReadOnly = value;
            }
        }

        /// <summary>Polje se zakljucava zajedno sa formom (Class1.pZakljucajNas) pri svakom tasteru.</summary>
        public bool KoristimpZakljucajNas { get; set; }

        public bool SelektujemCeoText { get; set; } = true;
        public bool DelBriseCeoText { get; set; } = true;

        /// <summary>Da li je poslednja provera polja prosla.</summary>
        public bool InputOk { get; set; }

        /// <summary>Osnovna boja pozadine polja.</summary>
        public Color BackColorTextBox
        {
            get { return mBackColorTextBox; }
            set
            {
                mBackColorTextBox = value;
                BackColor = value;
            }
        }

        public TbMask zMask
        {
            get { return mMask; }
            set { mMask = value; }
        }

        /// <summary>Broj decimala koje se unose i prikazuju (maska Decimal).</summary>
        public int DecimalPlaces
        {
            get { return mDecimalPlaces; }
            set
            {
                mDecimalPlaces = value;
                if (mMask == TbMask.Decimal && TextLength > 0)
                    SetValue = Value;
            }
        }

        /// <summary>Na koliko decimala se zaokruzuje Value (maska Decimal).</summary>
        public byte DecimZaokruzenjeNa { get; set; } = 8;

        [Category("AlbeNo")]
        public event EpTextBoxBaseCancelEventHandler EpTextBoxBaseValidating;

        /// <summary>
        /// Vrednost teksta po masci: decimal (zaokruzen na DecimZaokruzenjeNa), Int16/Int32/Int64,
        /// DateTime (DateTime.MinValue za neispravan datum), ili tekst; prazan broj je 0.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get
            {
                string t = Text.Trim();
                switch (mMask)
                {
                    case TbMask.Decimal:
                        return Math.Round(ec.Convert2Decimal(t), Math.Min((int)DecimZaokruzenjeNa, 28));
                    case TbMask.NumerikInt16:
                        return ec.Convert2Int16(t);
                    case TbMask.NumerikInt64:
                        return ec.Convert2Int64(t);
                    case TbMask.NumerikInt:
                    case TbMask.NumerikInt32:
                        return ec.Convert2Int32(t);
                    case TbMask.Datum:
                    case TbMask.DateTime:
                    case TbMask.Vreme:
                        DateTime d;
                        if (DateTime.TryParseExact(t, new[] { FormatDatuma, FormatDatuma + " HH:mm", FormatDatuma + " HH:mm:ss", "HH:mm" },
                            CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                            return d;
                        return ec.Convert2DateTime(t);
                    default:
                        return Text;
                }
            }
        }

        /// <summary>Upisuje vrednost u tekst u obliku maske; null i DBNull brisu tekst.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SetValue
        {
            set
            {
                if (value == null || value == DBNull.Value)
                {
                    Text = "";
                    return;
                }
                switch (mMask)
                {
                    case TbMask.Decimal:
                        Text = Convert.ToDecimal(value).ToString("F" + mDecimalPlaces);
                        break;
                    case TbMask.NumerikInt:
                    case TbMask.NumerikInt16:
                    case TbMask.NumerikInt32:
                    case TbMask.NumerikInt64:
                        Text = Convert.ToInt64(value).ToString();
                        break;
                    case TbMask.Datum:
                        Text = Convert.ToDateTime(value).ToString(FormatDatuma, CultureInfo.InvariantCulture);
                        break;
                    case TbMask.DateTime:
                        Text = Convert.ToDateTime(value).ToString(FormatDatuma + " HH:mm", CultureInfo.InvariantCulture);
                        break;
                    case TbMask.Vreme:
                        Text = value is TimeSpan ? ((TimeSpan)value).ToString(@"hh\:mm") : Convert.ToDateTime(value).ToString("HH:mm");
                        break;
                    default:
                        Text = value.ToString();
                        break;
                }
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (SelektujemCeoText)
                SelectAll();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (KoristimpZakljucajNas && !mZabraniPristup)
                ReadOnly = Class1.pZakljucajNas;
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    if (DelBriseCeoText && !ReadOnly)
                    {
                        Text = "";
                        e.Handled = true;
                    }
                    break;
                case Keys.Return:
                    if (!Multiline && TopLevelControl != null)
                        TopLevelControl.SelectNextControl(this, true, true, true, true);
                    break;
            }
            base.OnKeyDown(e);
        }

        /// <summary>Taster prolazi po masci (provera projekta, ProveriVrednostTextBoxMask).</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || ReadOnly)
                return;
            switch (mMask)
            {
                case TbMask.Decimal:
                    e.Handled = !provera.DecimalnaVrednostOK(this, e.KeyChar, mDecimalPlaces);
                    break;
                case TbMask.NumerikInt:
                case TbMask.NumerikInt16:
                case TbMask.NumerikInt32:
                case TbMask.NumerikInt64:
                    e.Handled = !provera.DecimalnaVrednostOK(this, e.KeyChar, 0);
                    break;
                case TbMask.Datum:
                    // Cifre upisuje sama provera (preko postojecih na mestu kursora).
                    if (!char.IsControl(e.KeyChar))
                    {
                        provera.EpDatumKeyPress(this, e.KeyChar);
                        e.Handled = true;
                    }
                    break;
                case TbMask.DateTime:
                case TbMask.Vreme:
                    e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || ":. ".IndexOf(e.KeyChar) >= 0);
                    break;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Setuj.pRazvoj || pKojaInsKomanda == null || pKojaUpdKomanda == null || pKojiSamRedniBrojIUParametra <= 0)
                return;
            BaznaForma mojaForma = FindForm() as BaznaForma;
            if (mojaForma == null || pKojaMiJeSelect != mojaForma.pKojaSpSelect || DataBindings["Text"] == null)
                return;
            object vrednost = TextLength == 0 ? Convert.DBNull : Value;
            if (pKojaInsKomanda.CommandText != string.Empty)
                pKojaInsKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = vrednost;
            if (pKojaUpdKomanda.CommandText != string.Empty)
                pKojaUpdKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = vrednost;
        }

        protected virtual void OnEpTextBoxBaseValidating(EpTextBoxBaseCancelEventArgs e)
        {
            if (EpTextBoxBaseValidating != null)
                EpTextBoxBaseValidating(this, e);
        }

        /// <summary>
        /// Datum mora biti ispravan (inace provera upisuje danasnji dan), broj se prikazuje u obliku
        /// maske, obavezno polje ne sme biti prazno (poruka 14). Zatim EpTextBoxBaseValidating; Cancel
        /// zadrzava fokus i selektuje tekst.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            bool ok = true;
            if (!ReadOnly)
            {
                if (mMask == TbMask.Datum)
                    ok = provera.EpDatumValidating(this, !pUnosObavezan);
                else if (mMask != TbMask.Tekst && mMask != TbMask.DateTime && mMask != TbMask.Vreme && TextLength > 0)
                    SetValue = Value;
                if (ok && pUnosObavezan && Text.Trim().Length == 0)
                {
                    ok = false;
                    PorukaDlg.PrikaziGresku(BazneFunkcije.dajTextPoruke("14"));
                }
            }
            EpTextBoxBaseCancelEventArgs args = new EpTextBoxBaseCancelEventArgs(!ok);
            OnEpTextBoxBaseValidating(args);
            e.Cancel = args.Cancel;
            InputOk = !args.Cancel;
            if (e.Cancel)
                SelectAll();
            base.OnValidating(e);
        }
    }
}
