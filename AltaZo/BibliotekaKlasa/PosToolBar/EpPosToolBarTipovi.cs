using System;
using System.Windows.Forms;

namespace BibliotekaKlasa
{
    /// <summary>Akcija dugmadi za listanje slojeva POS tool bar-a.</summary>
    public enum EpToolBarMoveButtonsAction
    {
        GetPreviousLayer,
        GetNextLayer,
        LayOutReturnToParent
    }

    /// <summary>
    /// Stavka POS tool bar-a: sloj, kolona i red u koje je smestena i koliko kolona/redova zauzima;
    /// TB_LayerIndex -1 i TB_Unassigned znace da nije rasporedjena.
    /// </summary>
    public interface IEpPosToolBarItem
    {
        bool InLayer { get; set; }
        int TB_Column { get; set; }
        int TB_Row { get; set; }
        int TB_ColumnSpan { get; set; }
        int TB_RowSpan { get; set; }
        int TB_LayerIndex { get; set; }
        bool TB_Unassigned { get; set; }
    }

    public delegate void ZenlaRix_CheckedChangeEventHandler(object sender, ZenlaRix_CheckedChangeEventArgs e);
    public delegate void ZenlaRix_AkcijaCheckedEventHandler(object sender, ZenlaRix_AkcijaCheckedEventArgs e);
    public delegate void ZenlaRix_AkcijaCheckedCustomEventHandler(object sender, ZenlaRix_AkcijaCheckedCustomEventArgs e);
    public delegate void EpDragDropEvenHandler(object sender, EpDragDropEventArgs e);
    public delegate void EpToolBarRepositionColapseEventHandler(object sender, EpToolBarRepositionColapseEventArgs e);

    /// <summary>Dugme tool bar-a je promenilo stanje Checked.</summary>
    public class ZenlaRix_CheckedChangeEventArgs : EventArgs
    {
        public ZenlaRix_CheckedChangeEventArgs(bool epChecked)
        {
            EpChecked = epChecked;
        }

        public bool EpChecked { get; private set; }
    }

    /// <summary>
    /// Provera akcije pritisnutog dugmeta: obradjivac postavlja ValidacijaProsla i, ako ne prodje,
    /// ErrorMessage koji tool bar prikazuje.
    /// </summary>
    public class ZenlaRix_AkcijaCheckedEventArgs : EventArgs
    {
        public ZenlaRix_AkcijaCheckedEventArgs(bool validacijaProsla, EpPosToolBarControl kontrola, string errorMessage)
        {
            ValidacijaProsla = validacijaProsla;
            Kontrola = kontrola;
            ErrorMessage = errorMessage ?? "";
        }

        public bool ValidacijaProsla { get; set; }
        public EpPosToolBarControl Kontrola { get; private set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>Kao ZenlaRix_AkcijaCheckedEventArgs; CustomValidation = obradjivac je sam obradio akciju.</summary>
    public class ZenlaRix_AkcijaCheckedCustomEventArgs : ZenlaRix_AkcijaCheckedEventArgs
    {
        public ZenlaRix_AkcijaCheckedCustomEventArgs(bool validacijaProsla, EpPosToolBarControl kontrola, string errorMessage, bool customValidation)
            : base(validacijaProsla, kontrola, errorMessage)
        {
            CustomValidation = customValidation;
        }

        public bool CustomValidation { get; set; }
    }

    public class EpDragDropEventArgs : EventArgs
    {
        public EpDragDropEventArgs(DragEventArgs dragEventArgs)
        {
            DragEventArgs = dragEventArgs;
        }

        public DragEventArgs DragEventArgs { get; private set; }
    }

    /// <summary>Lista za preraspodelu je skupljena (Colapsed) ili otvorena; obradjivac bira Dock liste.</summary>
    public class EpToolBarRepositionColapseEventArgs : EventArgs
    {
        public EpToolBarRepositionColapseEventArgs(bool colapsed, DockStyle epDockStyle)
        {
            Colapsed = colapsed;
            EpDockStyle = epDockStyle;
        }

        public bool Colapsed { get; private set; }
        public DockStyle EpDockStyle { get; set; }
    }
}
