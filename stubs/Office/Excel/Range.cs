// Stand-in for Microsoft Office (host program): Excel's Range with its font, fill and borders, on a ClosedXML
// range, so values and formatting are kept in the workbook and written with it. Copy without a destination
// puts the range on the application's clipboard; Insert then inserts copies of its rows, as Excel does.
using System;
using System.Reflection;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        internal readonly _Worksheet List;
        internal readonly IXLRange Xl;

        internal Range(_Worksheet list, IXLRange xl)
        {
            List = list;
            Xl = xl;
        }

        /// <summary>The cell at a 1-based row and column of this range; setting it sets the cell's value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(List, Xl.Cell(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)).AsRange()); }
            set { ((Range)this[RowIndex, ColumnIndex]).Value = value; }
        }

        public int Row => Xl.RangeAddress.FirstAddress.RowNumber;

        public Range EntireRow => new Range(List, List.Xl.Range(Row, 1, Xl.RangeAddress.LastAddress.RowNumber, XLHelper.MaxColumnNumber));

        /// <summary>
        /// One cell's value, or a 1-based two-dimensional array for several. An assigned two-dimensional array fills
        /// the range from its first element; cells the array does not reach get #N/A. Any other value fills every cell.
        /// </summary>
        public object Value
        {
            get
            {
                int redova = Xl.RowCount(), kolona = Xl.ColumnCount();
                if (redova == 1 && kolona == 1)
                    return Vrednost(Xl.FirstCell());
                Array niz = Array.CreateInstance(typeof(object), new[] { redova, kolona }, new[] { 1, 1 });
                for (int r = 1; r <= redova; r++)
                    for (int k = 1; k <= kolona; k++)
                        niz.SetValue(Vrednost(Xl.Cell(r, k)), r, k);
                return niz;
            }
            set
            {
                Array niz = value as Array;
                for (int r = 1; r <= Xl.RowCount(); r++)
                    for (int k = 1; k <= Xl.ColumnCount(); k++)
                    {
                        // A one-dimensional array goes whole to each cell here, while Excel
                        // spreads its elements along the row.
                        if (niz == null || niz.Rank != 2)
                            Postavi(Xl.Cell(r, k), value);
                        else if (r <= niz.GetLength(0) && k <= niz.GetLength(1))
                            Postavi(Xl.Cell(r, k), niz.GetValue(niz.GetLowerBound(0) + r - 1, niz.GetLowerBound(1) + k - 1));
                        else
                            Xl.Cell(r, k).Value = XLError.NoValueAvailable;
                    }
            }
        }

        private static void Postavi(IXLCell celija, object vrednost)
        {
            celija.Value = vrednost == null || vrednost is DBNull || vrednost is Missing ? Blank.Value : XLCellValue.FromObject(vrednost);
        }

        private static object Vrednost(IXLCell celija)
        {
            XLCellValue v = celija.Value;
            switch (v.Type)
            {
                case XLDataType.Boolean: return v.GetBoolean();
                case XLDataType.Number: return v.GetNumber();
                case XLDataType.Text: return v.GetText();
                case XLDataType.DateTime: return v.GetDateTime();
                case XLDataType.TimeSpan: return v.GetTimeSpan();
                // An error comes back as text here, while Excel's interop gives an int error code.
                case XLDataType.Error: return v.ToString();
                default: return null;
            }
        }

        public Font Font => new Font(Xl);

        public Interior Interior => new Interior(Xl);

        public Borders Borders => new Borders(Xl);

        public object HorizontalAlignment
        {
            get
            {
                // Only left, centre and right map here, and other alignments read as general (1),
                // while Excel returns their own constants.
                switch (Xl.Style.Alignment.Horizontal)
                {
                    case XLAlignmentHorizontalValues.Left: return (int)XlHAlign.xlHAlignLeft;
                    case XLAlignmentHorizontalValues.Center: return -4108;
                    case XLAlignmentHorizontalValues.Right: return -4152;
                    default: return 1;
                }
            }
            set
            {
                switch (Convert.ToInt32(value))
                {
                    case (int)XlHAlign.xlHAlignLeft: Xl.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; break;
                    case -4108: Xl.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center; break;
                    case -4152: Xl.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; break;
                    default: Xl.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General; break;
                }
            }
        }

        /// <summary>Merges the range into one cell, or with Across = true each of its rows separately.</summary>
        public void Merge(object Across = null)
        {
            if (Across is bool poRedovima && poRedovima)
            {
                if (Xl.ColumnCount() > 1)
                    foreach (IXLRangeRow red in Xl.Rows())
                        red.Merge();
            }
            else if (Xl.RowCount() > 1 || Xl.ColumnCount() > 1)
                Xl.Merge();
        }

        /// <summary>Copies the range to Destination, or without one to the application's clipboard.</summary>
        public object Copy(object Destination = null)
        {
            Range odrediste = Destination as Range;
            if (odrediste != null)
                Xl.CopyTo(odrediste.Xl.FirstCell());
            else
                List.Knjiga.Aplikacija.Clipboard = this;
            return true;
        }

        /// <summary>
        /// Shifts the range's cells down: by the clipboard's rows, which are copied into the gap, or with an empty
        /// clipboard by the range's own height.
        /// </summary>
        public object Insert(object Shift = null, object CopyOrigin = null)
        {
            // Shift and CopyOrigin are ignored and cells always move down, while Excel moves them
            // right for xlShiftToRight.
            Range kopija = List.Knjiga.Aplikacija.Clipboard;
            int prviRed = Row;
            Xl.InsertRowsAbove(kopija != null ? kopija.Xl.RowCount() : Xl.RowCount());
            if (kopija != null)
                kopija.Xl.CopyTo(List.Xl.Cell(prviRed, Xl.RangeAddress.FirstAddress.ColumnNumber));
            return true;
        }
    }

    public class Font
    {
        private readonly IXLRange xl;

        internal Font(IXLRange xl)
        {
            this.xl = xl;
        }

        public object Bold
        {
            get { return xl.Style.Font.Bold; }
            set { xl.Style.Font.Bold = Convert.ToBoolean(value); }
        }
    }

    /// <summary>The fill; colours are indexes into Excel's palette, xlAutomatic is the automatic colour.</summary>
    public class Interior
    {
        private readonly IXLRange xl;

        internal Interior(IXLRange xl)
        {
            this.xl = xl;
        }

        public object ColorIndex
        {
            get { return Indeks(xl.Style.Fill.BackgroundColor); }
            set { xl.Style.Fill.BackgroundColor = Boja(value); }
        }

        public object PatternColorIndex
        {
            get { return Indeks(xl.Style.Fill.PatternColor); }
            set { xl.Style.Fill.PatternColor = Boja(value); }
        }

        public object Pattern
        {
            get { return xl.Style.Fill.PatternType == XLFillPatternValues.Solid ? (int)XlPattern.xlPatternSolid : -4142; }
            set
            {
                int uzorak = Convert.ToInt32(value);
                // Patterns other than solid and automatic clear the fill here, and any non-solid
                // fill reads as none (-4142), while Excel keeps its other patterns.
                xl.Style.Fill.PatternType = uzorak == (int)XlPattern.xlPatternSolid || uzorak == (int)XlPattern.xlPatternAutomatic
                    ? XLFillPatternValues.Solid : XLFillPatternValues.None;
            }
        }

        internal static XLColor Boja(object indeks)
        {
            int i = Convert.ToInt32(indeks);
            return XLColor.FromIndex(i == (int)Constants.xlAutomatic ? 64 : i);
        }

        internal static object Indeks(XLColor boja)
        {
            return boja.ColorType == XLColorType.Indexed && boja.Indexed != 64 ? boja.Indexed : (int)Constants.xlAutomatic;
        }
    }

    public class Borders
    {
        private readonly IXLRange xl;

        internal Borders(IXLRange xl)
        {
            this.xl = xl;
        }

        public Border this[XlBordersIndex Index] => new Border(xl, Index);
    }

    /// <summary>One edge of the range's outline, or a diagonal of its cells. Line style and weight make one border style.</summary>
    public class Border
    {
        private readonly IXLRangeBase strana;
        private readonly XlBordersIndex indeks;

        internal Border(IXLRange xl, XlBordersIndex indeks)
        {
            this.indeks = indeks;
            switch (indeks)
            {
                case XlBordersIndex.xlEdgeLeft: strana = xl.FirstColumn(); break;
                case XlBordersIndex.xlEdgeRight: strana = xl.LastColumn(); break;
                case XlBordersIndex.xlEdgeTop: strana = xl.FirstRow(); break;
                case XlBordersIndex.xlEdgeBottom: strana = xl.LastRow(); break;
                default: strana = xl; break;
            }
        }

        private XLBorderStyleValues Stil
        {
            get
            {
                IXLBorder okvir = strana.Style.Border;
                switch (indeks)
                {
                    case XlBordersIndex.xlEdgeLeft: return okvir.LeftBorder;
                    case XlBordersIndex.xlEdgeRight: return okvir.RightBorder;
                    case XlBordersIndex.xlEdgeTop: return okvir.TopBorder;
                    case XlBordersIndex.xlEdgeBottom: return okvir.BottomBorder;
                    default: return (indeks == XlBordersIndex.xlDiagonalUp ? okvir.DiagonalUp : okvir.DiagonalDown) ? okvir.DiagonalBorder : XLBorderStyleValues.None;
                }
            }
            set
            {
                IXLBorder okvir = strana.Style.Border;
                switch (indeks)
                {
                    case XlBordersIndex.xlEdgeLeft: okvir.LeftBorder = value; break;
                    case XlBordersIndex.xlEdgeRight: okvir.RightBorder = value; break;
                    case XlBordersIndex.xlEdgeTop: okvir.TopBorder = value; break;
                    case XlBordersIndex.xlEdgeBottom: okvir.BottomBorder = value; break;
                    default:
                        if (indeks == XlBordersIndex.xlDiagonalUp) okvir.DiagonalUp = value != XLBorderStyleValues.None;
                        else okvir.DiagonalDown = value != XLBorderStyleValues.None;
                        if (value != XLBorderStyleValues.None) okvir.DiagonalBorder = value;
                        break;
                }
            }
        }

        public object LineStyle
        {
            get { return Stil == XLBorderStyleValues.None ? (int)XlLineStyle.xlLineStyleNone : (int)XlLineStyle.xlContinuous; }
            // Any style but none becomes a plain line of the current weight here, while Excel
            // keeps dashed, dotted and double lines.
            set { Stil = Convert.ToInt32(value) == (int)XlLineStyle.xlLineStyleNone ? XLBorderStyleValues.None : StilZaTezinu((int)Weight); }
        }

        /// <summary>Excel's weights: 1 hairline, 2 thin, -4138 medium, 4 thick.</summary>
        public object Weight
        {
            get
            {
                switch (Stil)
                {
                    case XLBorderStyleValues.Hair: return 1;
                    case XLBorderStyleValues.Medium: return -4138;
                    case XLBorderStyleValues.Thick: return 4;
                    default: return (int)XlBorderWeight.xlThin;
                }
            }
            set { Stil = StilZaTezinu(Convert.ToInt32(value)); }
        }

        private static XLBorderStyleValues StilZaTezinu(int tezina)
        {
            switch (tezina)
            {
                case 1: return XLBorderStyleValues.Hair;
                case -4138: return XLBorderStyleValues.Medium;
                case 4: return XLBorderStyleValues.Thick;
                default: return XLBorderStyleValues.Thin;
            }
        }

        public object ColorIndex
        {
            get
            {
                IXLBorder okvir = strana.Style.Border;
                switch (indeks)
                {
                    case XlBordersIndex.xlEdgeLeft: return Interior.Indeks(okvir.LeftBorderColor);
                    case XlBordersIndex.xlEdgeRight: return Interior.Indeks(okvir.RightBorderColor);
                    case XlBordersIndex.xlEdgeTop: return Interior.Indeks(okvir.TopBorderColor);
                    case XlBordersIndex.xlEdgeBottom: return Interior.Indeks(okvir.BottomBorderColor);
                    default: return Interior.Indeks(okvir.DiagonalBorderColor);
                }
            }
            set
            {
                IXLBorder okvir = strana.Style.Border;
                XLColor boja = Interior.Boja(value);
                switch (indeks)
                {
                    case XlBordersIndex.xlEdgeLeft: okvir.LeftBorderColor = boja; break;
                    case XlBordersIndex.xlEdgeRight: okvir.RightBorderColor = boja; break;
                    case XlBordersIndex.xlEdgeTop: okvir.TopBorderColor = boja; break;
                    case XlBordersIndex.xlEdgeBottom: okvir.BottomBorderColor = boja; break;
                    default: okvir.DiagonalBorderColor = boja; break;
                }
            }
        }
    }
}
