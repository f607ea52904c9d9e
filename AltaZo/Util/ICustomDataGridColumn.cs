using System.Drawing;

namespace AltaZo.Util
{
    /// <summary>
    /// Kolona DataGrid-a sa sopstvenim crtanjem: polozaj i sirina, tekuci red, nacin crtanja.
    /// </summary>
    public interface ICustomDataGridColumn
    {
        int ColumnWidth { get; }
        Rectangle ColumnBounds { get; }
        int ColumnX { get; set; }
        int RowIndex { get; }
        int ColumnIndex { get; }
        bool MarkCurrentCell { get; set; }
        bool Locate { get; set; }
        EpCustomDataGridColumnPaintType ColumnPaintType { get; }
        bool FillColumn { get; set; }
    }

    /// <summary>Kako kolona crta celiju.</summary>
    public enum EpCustomDataGridColumnPaintType
    {
        NormalniTekst,
        CheckBoxUslovno,
        ObojiPozadinuUslovno,
        ObojiPozadinuUslovnoHex,
        SlikaIzObjekta,
        Advanced
    }

    /// <summary>Izgled kvadrata logicke kolone.</summary>
    public enum EpCustomDataGridBoolColumnCheckBoxType
    {
        cb2D,
        cbs3D
    }

    /// <summary>Oznaka cekirane vrednosti logicke kolone.</summary>
    public enum EpCustomDataGridBoolColumnCheckBoxMarkerType
    {
        Default,
        ImageChecked,
        LineChecked
    }
}
