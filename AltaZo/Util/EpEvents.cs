using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AltaZo.Racun;

namespace AltaZo.Util.EpEvents
{
    /// <summary>Provera vrednosti polja EpTextBoxBase; Cancel zadrzava fokus u polju.</summary>
    public class EpTextBoxBaseCancelEventArgs : CancelEventArgs
    {
        /// <summary>
        /// The cancel argument only sets the starting value of Cancel; handlers may still change
        /// it.
        /// </summary>
        public EpTextBoxBaseCancelEventArgs(bool cancel) : base(cancel)
        {
        }
    }

    /// <summary>
    /// Crtanje celije kolone EpCustomColumnStyleValueDependencies: obradjivac menja boju, okvir i
    /// tekst, a IsOk kaze da se njegove izmene primene.
    /// </summary>
    public class EpGrid_CustomColumnStyleValueDependenciesEventArgs : System.EventArgs
    {
        /// <summary>
        /// Every value is taken once from the arguments. Afterwards handlers can change only IsOk,
        /// ValueColor, BorderPen, VALUE_TEXT and FillCell, while VALUE, Source and Alignment stay
        /// read-only.
        /// </summary>
        public EpGrid_CustomColumnStyleValueDependenciesEventArgs(bool isOk, Color valueColor, Pen borderPen, object value, string text,
            CurrencyManager source, bool fillCell, HorizontalAlignment alignment)
        {
            IsOk = isOk;
            ValueColor = valueColor;
            BorderPen = borderPen;
            VALUE = value;
            VALUE_TEXT = text;
            Source = source;
            FillCell = fillCell;
            Alignment = alignment;
        }

        public bool IsOk { get; set; }
        public Color ValueColor { get; set; }
        public Pen BorderPen { get; set; }
        /// <summary>
        /// VALUE cannot be changed by a handler, so the displayed text is altered through
        /// VALUE_TEXT alone, and it may then differ from VALUE.
        /// </summary>
        public object VALUE { get; private set; }
        public string VALUE_TEXT { get; set; }
        public CurrencyManager Source { get; private set; }
        public bool FillCell { get; set; }
        public HorizontalAlignment Alignment { get; private set; }
    }

    /// <summary>Promena tekuce stavke panela (null i -1 kada stavki nema).</summary>
    public class EpPanelStavkiCurrentStavkaChangeEventArgs : System.EventArgs
    {
        /// <summary>
        /// These are public readonly fields rather than properties, so stavka and index are fixed
        /// once the constructor returns.
        /// </summary>
        public EpPanelStavkiCurrentStavkaChangeEventArgs(EpStavka stavka, int index)
        {
            this.stavka = stavka;
            this.index = index;
        }

        public readonly EpStavka stavka;
        public readonly int index;
    }

    /// <summary>Klik na stavku panela.</summary>
    public class EpPanelStavkiStavkaClickEventArgs : System.EventArgs
    {
        public EpPanelStavkiStavkaClickEventArgs(EpStavka stavka)
        {
            this.stavka = stavka;
        }

        public readonly EpStavka stavka;
    }

    /// <summary>Taster na stavki panela; Delete brise stavku kada je MozeBrisanje.</summary>
    public class EpPanelStavkiStavkaKeyEventArgs : System.EventArgs
    {
        public EpPanelStavkiStavkaKeyEventArgs(Keys key, EpStavka stavka, bool mozeBrisanje)
        {
            this.key = key;
            this.stavka = stavka;
            MozeBrisanje = mozeBrisanje;
        }

        public readonly Keys key;
        public readonly EpStavka stavka;
        /// <summary>
        /// Unlike key and stavka, this field is writable, so a handler can change whether deletion
        /// is allowed.
        /// </summary>
        public bool MozeBrisanje;
    }

    /// <summary>Promena stanja EpCheckBox-a: DaLiTrue je novo stanje.</summary>
    public class EpCheckBoxEventArgs : System.EventArgs
    {
        public EpCheckBoxEventArgs(bool daLiTrue)
        {
            DaLiTrue = daLiTrue;
        }

        public bool DaLiTrue { get; private set; }
    }

    /// <summary>Korekcija reda: vrsta (BFC/NFC/PRABD), tip (iznos ili procenat) i vrednost.</summary>
    public class EpKorekcijaRedUnosEventArgs : System.EventArgs
    {
        /// <summary>
        /// All properties have private setters, IsOk included, so handlers can read these values
        /// but not change them.
        /// </summary>
        public EpKorekcijaRedUnosEventArgs(bool isOk, AltaZo.Misc.VrstaKorekcije vrstaKorekcije, AltaZo.Misc.TipKorekcije tipKorekcije, decimal vrednost)
        {
            IsOk = isOk;
            VrstaKorekcije = vrstaKorekcije;
            TipKorekcije = tipKorekcije;
            Vrednost = vrednost;
        }

        public bool IsOk { get; private set; }
        public AltaZo.Misc.VrstaKorekcije VrstaKorekcije { get; private set; }
        public AltaZo.Misc.TipKorekcije TipKorekcije { get; private set; }
        public decimal Vrednost { get; private set; }
    }

    /// <summary>Korekcija reda predloga cenovnika: vrsta (TNC/PROCMAR/PC), tip (iznos ili procenat) i vrednost.</summary>
    public class EpKorekcijaRedUnosPredlogEventArgs : EpKorekcijaRedUnosEventArgs
    {
        /// <summary>
        /// This type adds no members. It carries the same four values as
        /// EpKorekcijaRedUnosEventArgs under a separate event type.
        /// </summary>
        public EpKorekcijaRedUnosPredlogEventArgs(bool isOk, AltaZo.Misc.VrstaKorekcije vrstaKorekcije, AltaZo.Misc.TipKorekcije tipKorekcije, decimal vrednost)
            : base(isOk, vrstaKorekcije, tipKorekcije, vrednost)
        {
        }
    }

    /// <summary>Akcija nad redom predloga cenovnika, sa kalkulacijom reda.</summary>
    public class EpCenovnikPredlogRedEventArgs : System.EventArgs
    {
        public EpCenovnikPredlogRedEventArgs(bool isOk, AltaZo.Misc.EpPredlogCenovnikRedUnos.CenKalkulacijaPredlog kalkulacija, AltaZo.Util.EpStatic.AkcijeCenovnikRedUnos akcija)
        {
            IsOk = isOk;
            Kalkulacija = kalkulacija;
            Akcija = akcija;
        }

        public bool IsOk { get; private set; }
        public AltaZo.Misc.EpPredlogCenovnikRedUnos.CenKalkulacijaPredlog Kalkulacija { get; private set; }
        public AltaZo.Util.EpStatic.AkcijeCenovnikRedUnos Akcija { get; private set; }
    }

    /// <summary>Akcija nad redom min/max kolicina artikla, sa tekucim slogom.</summary>
    public class EpMinMaxKolicinaRedEventArgs : System.EventArgs
    {
        /// <summary>
        /// This uses the same action enumeration, AkcijeCenovnikRedUnos, as the price list row
        /// events.
        /// </summary>
        public EpMinMaxKolicinaRedEventArgs(bool isOk, AltaZo.Misc.EpMinMaxKolicinaArtiklaRedUnos.MinMaxKolTekuciSlog tekuciSlog, AltaZo.Util.EpStatic.AkcijeCenovnikRedUnos akcija)
        {
            IsOk = isOk;
            TekuciSlog = tekuciSlog;
            Akcija = akcija;
        }

        public bool IsOk { get; private set; }
        public AltaZo.Misc.EpMinMaxKolicinaArtiklaRedUnos.MinMaxKolTekuciSlog TekuciSlog { get; private set; }
        public AltaZo.Util.EpStatic.AkcijeCenovnikRedUnos Akcija { get; private set; }
    }

    /// <summary>Red cenovnika ugovorenih vrednosti je upisan (IsOk).</summary>
    public class EpUDCenovnikRedEventArgs : System.EventArgs
    {
        public EpUDCenovnikRedEventArgs(bool isOk)
        {
            IsOk = isOk;
        }

        public bool IsOk { get; private set; }
    }

    /// <summary>Inicijalizacija filtera: cetiri combo-a vrste sifre (st195) i podrazumevana vrsta.</summary>
    public class EpFilterCbo195InitEventArgs : System.EventArgs
    {
        public EpFilterCbo195InitEventArgs(bool isOk, AltaZo.Kontrole.EpComboStSt k1, AltaZo.Kontrole.EpComboStSt k2, AltaZo.Kontrole.EpComboStSt k3, AltaZo.Kontrole.EpComboStSt k4, int defaultFkSt195)
        {
            IsOk = isOk;
            K1 = k1;
            K2 = k2;
            K3 = k3;
            K4 = k4;
            DefaultFkSt195 = defaultFkSt195;
        }

        public bool IsOk { get; private set; }
        public AltaZo.Kontrole.EpComboStSt K1 { get; private set; }
        public AltaZo.Kontrole.EpComboStSt K2 { get; private set; }
        public AltaZo.Kontrole.EpComboStSt K3 { get; private set; }
        public AltaZo.Kontrole.EpComboStSt K4 { get; private set; }
        public int DefaultFkSt195 { get; private set; }
    }
}
