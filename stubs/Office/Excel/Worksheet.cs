// Stand-in for Microsoft Office (host program): Excel's worksheet and its page setup, kept on a ClosedXML
// worksheet (so they are in the .xlsx the workbook is written to). Margins are given in points, as in Excel.
using System;
using System.Reflection;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class _Worksheet
    {
        internal readonly _Workbook Knjiga;
        internal readonly IXLWorksheet Xl;

        internal _Worksheet(_Workbook knjiga, IXLWorksheet xl)
        {
            Knjiga = knjiga;
            Xl = xl;
            PageSetup = new PageSetup(xl.PageSetup);
        }

        public string Name
        {
            get { return Xl.Name; }
            set { Xl.Name = value; }
        }

        /// <summary>The sheet's 1-based position in its workbook.</summary>
        public int Index => Xl.Position;

        public PageSetup PageSetup { get; }

        public Range Cells => new Range(this, Xl.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber));

        public void Activate()
        {
            Xl.SetTabActive();
            Knjiga.AktivniList = this;
            Knjiga.Aplikacija.AktivnaKnjiga = Knjiga;
        }

        /// <summary>The range given by an address ("A1", "A1:C3", "$5:$7") or a Range, or the range spanning both.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            IXLRange prvi = Opseg(Cell1);
            if (Cell2 == null || Cell2 is Missing)
                return new Range(this, prvi);
            IXLRange drugi = Opseg(Cell2);
            return new Range(this, Xl.Range(
                Math.Min(prvi.RangeAddress.FirstAddress.RowNumber, drugi.RangeAddress.FirstAddress.RowNumber),
                Math.Min(prvi.RangeAddress.FirstAddress.ColumnNumber, drugi.RangeAddress.FirstAddress.ColumnNumber),
                Math.Max(prvi.RangeAddress.LastAddress.RowNumber, drugi.RangeAddress.LastAddress.RowNumber),
                Math.Max(prvi.RangeAddress.LastAddress.ColumnNumber, drugi.RangeAddress.LastAddress.ColumnNumber)));
        }

        private IXLRange Opseg(object celija)
        {
            Range opseg = celija as Range;
            return opseg != null ? opseg.Xl : Xl.Range((string)celija);
        }

        /// <summary>Copies the sheet, named "Name (2)", before the sheet Before or else after the sheet After.</summary>
        public void Copy(object Before = null, object After = null)
        {
            _Worksheet pre = Before as _Worksheet;
            // With neither Before nor After, Excel copies into a new workbook, but this stub needs
            // one of them.
            int pozicija = pre != null ? pre.Index : ((_Worksheet)After).Index + 1;
            int n = 2;
            while (Knjiga.Xl.Worksheets.Contains(Name + " (" + n + ")"))
                n++;
            Xl.CopyTo(Name + " (" + n + ")", pozicija);
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(_Workbook knjiga, IXLWorksheet xl)
            : base(knjiga, xl)
        {
        }
    }

    public class PageSetup
    {
        private readonly IXLPageSetup ps;

        internal PageSetup(IXLPageSetup ps)
        {
            this.ps = ps;
        }

        /// <summary>Rows repeated at the top of each printed page, as "$1:$12".</summary>
        public string PrintTitleRows
        {
            get { return ps.FirstRowToRepeatAtTop > 0 ? "$" + ps.FirstRowToRepeatAtTop + ":$" + ps.LastRowToRepeatAtTop : ""; }
            set
            {
                // Excel clears the title rows when given an empty string, but here the value must
                // name rows.
                string[] redovi = value.Replace("$", "").Split(':');
                ps.SetRowsToRepeatAtTop(int.Parse(redovi[0]), int.Parse(redovi[redovi.Length - 1]));
            }
        }

        public double TopMargin { get { return ps.Margins.Top * 72; } set { ps.Margins.Top = value / 72; } }
        public double BottomMargin { get { return ps.Margins.Bottom * 72; } set { ps.Margins.Bottom = value / 72; } }
        public double LeftMargin { get { return ps.Margins.Left * 72; } set { ps.Margins.Left = value / 72; } }
        public double RightMargin { get { return ps.Margins.Right * 72; } set { ps.Margins.Right = value / 72; } }

        /// <summary>Footer text with Excel's codes (&amp;P page, &amp;N pages, &amp;D date, &amp;T time).</summary>
        public string LeftFooter { get { return Tekst(ps.Footer.Left); } set { Tekst(ps.Footer.Left, value); } }
        public string RightFooter { get { return Tekst(ps.Footer.Right); } set { Tekst(ps.Footer.Right, value); } }

        private static string Tekst(IXLHFItem deo)
        {
            return deo.GetText(XLHFOccurrence.OddPages);
        }

        private static void Tekst(IXLHFItem deo, string tekst)
        {
            deo.Clear();
            if (!string.IsNullOrEmpty(tekst))
                deo.AddText(tekst);
        }

        public bool PrintHeadings { get { return ps.ShowRowAndColumnHeadings; } set { ps.ShowRowAndColumnHeadings = value; } }
        public bool PrintGridlines { get { return ps.ShowGridlines; } set { ps.ShowGridlines = value; } }
        public bool CenterHorizontally { get { return ps.CenterHorizontally; } set { ps.CenterHorizontally = value; } }
        public bool CenterVertically { get { return ps.CenterVertically; } set { ps.CenterVertically = value; } }
        public bool Draft { get { return ps.DraftQuality; } set { ps.DraftQuality = value; } }
        public bool BlackAndWhite { get { return ps.BlackAndWhite; } set { ps.BlackAndWhite = value; } }

        public XlPageOrientation Orientation
        {
            get { return ps.PageOrientation == XLPageOrientation.Landscape ? (XlPageOrientation)2 : XlPageOrientation.xlPortrait; }
            set { ps.PageOrientation = value == XlPageOrientation.xlPortrait ? XLPageOrientation.Portrait : XLPageOrientation.Landscape; }
        }

        public XlPaperSize PaperSize
        {
            get { return (XlPaperSize)(int)ps.PaperSize; }
            set { ps.PaperSize = (XLPaperSize)(int)value; }
        }

        public XlOrder Order
        {
            get { return ps.PageOrder == XLPageOrderValues.DownThenOver ? XlOrder.xlDownThenOver : (XlOrder)2; }
            set { ps.PageOrder = value == XlOrder.xlDownThenOver ? XLPageOrderValues.DownThenOver : XLPageOrderValues.OverThenDown; }
        }

        /// <summary>Print scale in percent.</summary>
        public object Zoom { get { return ps.Scale; } set { ps.Scale = Convert.ToInt32(value); } }
    }
}
