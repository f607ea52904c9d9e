using System.Drawing;
using AltaZo.Base.Kolekcije;

namespace AltaZo.Reports
{
    /// <summary>Poravnanje teksta u koloni izvestaja.</summary>
    public enum Poravnanje
    {
        Left,
        Right,
        Center
    }

    /// <summary>Stil fonta naslova izvestaja.</summary>
    public enum TitleStyle
    {
        Regular,
        Bold,
        Italic,
        BoldItalic
    }

    /// <summary>
    /// Redovi zaglavlja kolona detaljnog reda (nazivi kolona koji se stampaju iznad stavki).
    /// </summary>
    public class EpZaglavljeDetaljnogReda : EpBaseCollection
    {
        public EpRedZaglavlja Add(EpRedZaglavlja value)
        {
            List.Add(value);
            return value;
        }
    }

    /// <summary>Jedan red zaglavlja kolona; boje i stil reda vaze za sve njegove kolone.</summary>
    public class EpRedZaglavlja
    {
        private readonly EpHeaders columnHeaders = new EpHeaders();

        public EpRedZaglavlja(Color backColor)
        {
            RowBackColor = backColor;
        }

        public EpHeaders ColumnHeaders
        {
            get { return columnHeaders; }
        }

        public Color RowBackColor { get; set; }
        public Color RowForeColor { get; set; } = Color.Black;
        public FontStyle RowFontStyle { get; set; } = FontStyle.Bold;
    }

    /// <summary>Kolone jednog reda zaglavlja.</summary>
    public class EpHeaders : EpBaseCollection
    {
        public EpHeader AddColumn(string text, int width, Poravnanje alignment)
        {
            EpHeader h = new EpHeader();
            h.ColumnText = text;
            h.ColumnWidth = width;
            h.ColumnAlignment = alignment;
            List.Add(h);
            return h;
        }
    }

    /// <summary>Naziv kolone u zaglavlju: tekst, sirina u znakovima, poravnanje, boje i stil fonta.</summary>
    public class EpHeader
    {
        public string ColumnText { get; set; } = string.Empty;
        public int ColumnWidth { get; set; }
        public Poravnanje ColumnAlignment { get; set; }
        public Color ColumnBackColor { get; set; } = Color.White;
        public Color ColumnForeColor { get; set; } = Color.Black;
        public FontStyle ColumnFontStyle { get; set; } = FontStyle.Bold;
    }
}
