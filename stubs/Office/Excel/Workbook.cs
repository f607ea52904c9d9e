// Stand-in for Microsoft Office (host program): Excel's workbook and its sheets, held in memory in a ClosedXML
// workbook. Close(true[, file]) writes the workbook as .xlsx to the given file or to the one it came from,
// SaveCopyAs(file) writes a copy.
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class _Workbook
    {
        internal readonly Application Aplikacija;
        internal readonly XLWorkbook Xl;
        internal readonly string Naziv;
        internal string Putanja;
        internal _Worksheet AktivniList;
        private readonly Dictionary<IXLWorksheet, Worksheet> listovi = new Dictionary<IXLWorksheet, Worksheet>();

        internal _Workbook(Application aplikacija, string sablon, string naziv)
        {
            Aplikacija = aplikacija;
            Naziv = naziv;
            if (sablon != null)
            {
                // ClosedXML reads the stream it was loaded from again when it saves, so it stays open.
                Xl = new XLWorkbook(new MemoryStream(File.ReadAllBytes(sablon)));
            }
            else
            {
                Xl = new XLWorkbook();
                for (int i = 1; i <= 3; i++)
                    Xl.AddWorksheet("Sheet" + i);
            }
            Sheets = new Sheets(this);
            AktivniList = List(Xl.Worksheet(1));
        }

        public Sheets Sheets { get; }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            string putanja = Filename as string;
            if (SaveChanges is bool sacuvaj && sacuvaj && (!string.IsNullOrEmpty(putanja) || Putanja != null))
                Upisi(string.IsNullOrEmpty(putanja) ? Putanja : putanja);

            Aplikacija.Workbooks.Knjige.Remove(this);
            if (Aplikacija.AktivnaKnjiga == this)
                Aplikacija.AktivnaKnjiga = Aplikacija.Workbooks.Knjige.Count > 0 ? Aplikacija.Workbooks.Knjige[Aplikacija.Workbooks.Knjige.Count - 1] : null;
        }

        /// <summary>Writes a copy of the workbook as .xlsx to the file; the workbook keeps its own file.</summary>
        public void SaveCopyAs(object Filename)
        {
            string putanja = Putanja;
            Upisi((string)Filename);
            Putanja = putanja;
        }

        internal void Upisi(string putanja)
        {
            // ClosedXML reads the stream it last saved to again when it saves once more, so it stays open.
            MemoryStream tok = new MemoryStream();
            Xl.SaveAs(tok);
            File.WriteAllBytes(putanja, tok.ToArray());
            Putanja = putanja;
        }

        internal Worksheet List(IXLWorksheet xl)
        {
            Worksheet list;
            if (!listovi.TryGetValue(xl, out list))
                listovi[xl] = list = new Worksheet(this, xl);
            return list;
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application aplikacija, string sablon, string naziv)
            : base(aplikacija, sablon, naziv)
        {
        }
    }

    /// <summary>The workbook's sheets in their order; an index is 1-based, or a sheet's name.</summary>
    public class Sheets
    {
        private readonly _Workbook knjiga;

        internal Sheets(_Workbook knjiga)
        {
            this.knjiga = knjiga;
        }

        public int Count => knjiga.Xl.Worksheets.Count;

        public object this[object Index]
        {
            get
            {
                string naziv = Index as string;
                return knjiga.List(naziv != null ? knjiga.Xl.Worksheet(naziv) : knjiga.Xl.Worksheet(System.Convert.ToInt32(Index)));
            }
        }

        /// <summary>
        /// A new empty sheet ("SheetN") before the sheet Before, else after the sheet After, else before the active
        /// sheet; it becomes the active sheet.
        /// </summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            _Worksheet pre = Before as _Worksheet, posle = After as _Worksheet;
            int pozicija = pre != null ? pre.Index : posle != null ? posle.Index + 1 : knjiga.AktivniList.Index;
            int n = this.Count + 1;
            while (knjiga.Xl.Worksheets.Contains("Sheet" + n))
                n++;
            _Worksheet list = knjiga.List(knjiga.Xl.Worksheets.Add("Sheet" + n, pozicija));
            list.Activate();
            return list;
        }
    }
}
