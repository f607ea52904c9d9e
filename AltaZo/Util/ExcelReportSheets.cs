using Excel = Microsoft.Office.Interop.Excel;
using BibliotekaKlasa.Kolekcije;

namespace AltaZo.Util
{
    public partial class ExcelReport
    {
        /// <summary>
        /// Radna knjiga od sablona dobija list za svaki dokument iz EpSheets (list ObjectIndex + 1); dokument
        /// bez naziva zadrzava naziv svog lista iz sablona.
        /// </summary>
        private void SetSheets()
        {
            foreach (ExcelDocumentCollection Dokument in EpSheets)
            {
                while (ExWbook.Sheets.Count < Dokument.ObjectIndex + 1)
                    ExWbook.Sheets.Add(After: ExWbook.Sheets[ExWbook.Sheets.Count]);
                if (string.IsNullOrEmpty(Dokument.SheetName))
                    Dokument.SheetName = ((Excel._Worksheet)ExWbook.Sheets[Dokument.ObjectIndex + 1]).Name;
            }
        }
    }

    public partial class ExcelReportMatrix
    {
        /// <summary>
        /// Radna knjiga od sablona (i kopija njegovih listova) dobija list za svaku matricu iz EpSheets
        /// (list ObjectIndex + 1); matrica bez naziva zadrzava naziv svog lista.
        /// </summary>
        private void SetSheets()
        {
            foreach (ExcelMatrix Matrica in EpSheets)
            {
                while (ExWbook.Sheets.Count < Matrica.ObjectIndex + 1)
                    ExWbook.Sheets.Add(After: ExWbook.Sheets[ExWbook.Sheets.Count]);
                if (string.IsNullOrEmpty(Matrica.SheetName))
                    Matrica.SheetName = ((Excel._Worksheet)ExWbook.Sheets[Matrica.ObjectIndex + 1]).Name;
            }
        }
    }
}
