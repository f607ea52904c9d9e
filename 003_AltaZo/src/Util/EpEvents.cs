using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AltaZo.Racun;

namespace AltaZo.Util.EpEvents
{
    /// <summary>Provera vrednosti polja EpTextBoxBase; Cancel zadrzava fokus u polju.</summary>
    public class EpTextBoxBaseCancelEventArgs : CancelEventArgs
    {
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
        public object VALUE { get; private set; }
        public string VALUE_TEXT { get; set; }
        public CurrencyManager Source { get; private set; }
        public bool FillCell { get; set; }
        public HorizontalAlignment Alignment { get; private set; }
    }

    /// <summary>Promena tekuce stavke panela (null i -1 kada stavki nema).</summary>
    public class EpPanelStavkiCurrentStavkaChangeEventArgs : System.EventArgs
    {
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
}
