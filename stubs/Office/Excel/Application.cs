// Stand-in for Microsoft Office (host program): Excel's Application and its Workbooks. There is no Excel
// window: a workbook lives in memory (ClosedXML). Showing Excel (Visible = true) writes each workbook that
// has no file of its own to the temporary folder as <name>.xlsx, where the user can open it; WindowState and
// DisplayFullScreen only hold their values, and Quit closes the workbooks without saving.
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private bool visible;
        internal int brojNovihKnjiga;
        internal _Workbook AktivnaKnjiga;
        internal Range Clipboard;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        public XlWindowState WindowState { get; set; }

        public bool DisplayFullScreen { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (visible)
                {
                    foreach (_Workbook knjiga in Workbooks.Knjige)
                        if (knjiga.Putanja == null)
                            knjiga.Upisi(Path.Combine(Path.GetTempPath(), knjiga.Naziv + ".xlsx"));
                }
            }
        }

        /// <summary>The sheets of the active workbook.</summary>
        public Sheets Sheets => AktivnaKnjiga.Sheets;

        /// <summary>The cells of the active sheet of the active workbook.</summary>
        public Range Cells => AktivnaKnjiga.AktivniList.Cells;

        public double InchesToPoints(double Inches)
        {
            return Inches * 72;
        }

        public void Quit()
        {
            Workbooks.Knjige.Clear();
            AktivnaKnjiga = null;
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly Application aplikacija;
        internal readonly List<_Workbook> Knjige = new List<_Workbook>();

        internal Workbooks(Application aplikacija)
        {
            this.aplikacija = aplikacija;
        }

        /// <summary>
        /// A new workbook from the template file (an Open XML workbook or template), or with no file named an
        /// empty one with three sheets. Its name is the template's name, or "Book", with a running number.
        /// A template file that isn't there fails, as in Excel.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            string sablon = Template as string;
            if (!string.IsNullOrEmpty(sablon) && !File.Exists(sablon))
                throw new COMException("'" + sablon + "' could not be found.");
            string naziv = (string.IsNullOrEmpty(sablon) ? "Book" : Path.GetFileNameWithoutExtension(sablon)) + (++aplikacija.brojNovihKnjiga);
            Workbook knjiga = new Workbook(aplikacija, string.IsNullOrEmpty(sablon) ? null : sablon, naziv);
            Knjige.Add(knjiga);
            aplikacija.AktivnaKnjiga = knjiga;
            return knjiga;
        }
    }
}
