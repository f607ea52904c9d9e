/*
 * Fills an Excel workbook made from a template with the cell objects held in EpSheets, then hands
 * the visible workbook to the user. ShowExcelDokument runs SetExcelDokument, which starts Excel
 * and can clone one sheet. It gives every sheet the same page setup and optional A1:A3 header,
 * then fills each sheet in two passes over its ExcelMatrix rows. The first pass widens each block
 * between a Pozicija and a KrajDetalja cell with InsertRows. The second writes detail values in
 * bulk through object arrays and writes Zaglavlje cells one by one with their formatting. The
 * application, workbook and current sheet are shared through three fields that ShowExcelDokument
 * releases after showing Excel.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using BibliotekaKlasa.Kolekcije;

namespace AltaZo.Util
{
    /// <summary>
    /// Two public row numbers, both 0 until set, with no behaviour of their own.
    /// </summary>
    public class DetaljniRedovi
    {
        public int pocetniRed = 0;
        public int krajnjiRed = 0;
    }

    public partial class ExcelReportMatrix
    {

        /// <summary>
        /// Set by SetExcelDokument and released and cleared by ShowExcelDokument, so they are
        /// usable only between those steps. ExWsheet is reassigned for each sheet.
        /// </summary>
        Excel.Application ExApp;
        Excel._Workbook ExWbook;
        Excel._Worksheet ExWsheet;

        /// <summary>
        /// When true, the first pass of SetExcelDokument skips the collection row whose index
        /// equals TitleRowBottom while it looks for block markers; the second pass ignores this
        /// flag.
        /// </summary>
        public bool ISKLJUCUJEM_PRVI_RED
        {
            set { IskljucujemPrviRedDetaljnogReda = value;}
            get { return IskljucujemPrviRedDetaljnogReda; }
        }

        bool IskljucujemPrviRedDetaljnogReda = false;
        /// <summary>
        /// One ExcelMatrix per target sheet. Each is written to Excel sheet ObjectIndex + 1.
        /// </summary>
        public BibliotekaKlasa.Kolekcije.ExcelMatrixSheetsCollection EpSheets = new BibliotekaKlasa.Kolekcije.ExcelMatrixSheetsCollection();

        /// <summary>
        /// The parameterised constructor reads it as the number of ExcelMatrix objects to add to
        /// EpSheets.
        /// </summary>
        private System.Int32 xNumberOfSheets = 1;
        [System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
        public System.Int32 NumberOfSheets
        {
            set { xNumberOfSheets = value; }
            get { return xNumberOfSheets; }
        }

        /// <summary>
        /// Last row repeated at the top of every printed page; the default 12 gives PrintTitleRows
        /// "$1:$12".
        /// </summary>
        private System.Int32 xTitleRowBottom = 12;
        [System.ComponentModel.DefaultValue(typeof(System.Int32), "12")]
        public System.Int32 TitleRowBottom
        {
            set { xTitleRowBottom = value; }
            get { return xTitleRowBottom; }
        }

        /// <summary>
        /// Template name without extension, looked up in the Templates folder under
        /// Application.StartupPath, with .xltx tried before .xlt.
        /// </summary>
        private string xTempalteName = String.Empty;
        public System.String TempalteName
        {
            set { xTempalteName = value; }
            get { return xTempalteName; }
        }

        private System.Boolean xDaLiPrikazDatumaStampe = true;
        [System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
        public System.Boolean DaLiPrikazDatumaStampe
        {
            set { xDaLiPrikazDatumaStampe = value; }
            get { return xDaLiPrikazDatumaStampe; }
        }

        private System.Boolean xDaLiPrikazStranica = true;
        [System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
        public System.Boolean DaLiPrikazStranica
        {
            set { xDaLiPrikazStranica = value; }
            get { return xDaLiPrikazStranica; }
        }

        private System.Boolean xImaZaglavlje = true;
        [System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
        public System.Boolean ImaZaglavlje
        {
            set { xImaZaglavlje = value; }
            get { return xImaZaglavlje; }
        }

        /// <summary>
        /// Text placed around Excel's &amp;D (date) and &amp;T (time) codes in the right footer.
        /// The getter returns the array itself, so callers change captions by writing its elements.
        /// A null element makes Trim throw while the footer is built.
        /// </summary>
        private string[] xFooterDatumCaptions = new string[2];
        public string[] FooterDatumCaptions
        {
            get { return xFooterDatumCaptions; }
        }

        /// <summary>
        /// The same for the left footer around &amp;P (page) and &amp;N (page count), giving by
        /// default "Strana Br. &amp;P od &amp;N".
        /// </summary>
        private string[] xFooterStranicaCaptions = new string[2];
        public string[] FooterStranicaCaptions
        {
            get { return xFooterStranicaCaptions; }
        }

        Excel.XlPageOrientation pageOrientation = Excel.XlPageOrientation.xlPortrait;
        public Excel.XlPageOrientation PageOrientation
        {

            set { pageOrientation = value; }
            get { return pageOrientation; }
        }

        Excel.XlPaperSize paperSize = Excel.XlPaperSize.xlPaperA4;
        public Excel.XlPaperSize PaperSize
        {

            set { paperSize = value; }
            get { return paperSize; }
        }

       
        /// <summary>
        /// Fills only the footer captions; EpSheets and TempalteName stay empty until a caller sets
        /// them.
        /// </summary>
        public ExcelReportMatrix()
        {
            try
            {
                FooterStranicaCaptions[0] = "Strana Br.";
                FooterStranicaCaptions[1] = "od";

                FooterDatumCaptions[0] = "Štampano";
                FooterDatumCaptions[1] = "u";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds SheetsNumber ExcelMatrix objects, the i-th built from KoloneOdInteresa[i-1]. The
        /// array therefore needs at least SheetsNumber entries or an IndexOutOfRangeException is
        /// thrown. A count of zero or less adds none.
        /// </summary>
        public ExcelReportMatrix(String cTemplateName, bool lImaZaglavlje, int SheetsNumber, int[] KoloneOdInteresa)
        {
            try
            {
                FooterStranicaCaptions[0] = "Strana Br.";
                FooterStranicaCaptions[1] = "od";

                FooterDatumCaptions[0] = "Štampano";
                FooterDatumCaptions[1] = "u";
            }
            catch
            {
            }
            TempalteName = cTemplateName;
            ImaZaglavlje = lImaZaglavlje;
            NumberOfSheets = SheetsNumber;
            for (int i = 1; i <= NumberOfSheets; i++)
                EpSheets.Add(new BibliotekaKlasa.Kolekcije.ExcelMatrix(KoloneOdInteresa[i-1]));
        }

        /// <summary>
        /// Runs the four-argument constructor first, then replaces the A4 and portrait defaults.
        /// </summary>
        public ExcelReportMatrix(String cTemplateName, bool lImaZaglavlje, int SheetsNumber, int[] KoloneOdInteresa, Excel.XlPaperSize Paper_Size, Excel.XlPageOrientation Page_Orientation)
            : this(cTemplateName, lImaZaglavlje, SheetsNumber, KoloneOdInteresa)
        {
            this.PaperSize = Paper_Size;
            this.PageOrientation = Page_Orientation;
        }

        void ExcelDocumentPrintSetup()
        {
        }

        /// <summary>
        /// Both arguments are 1-based Excel sheet indexes. Only when sourceposition &lt;
        /// repeatuntil is the source sheet copied, repeatuntil - sourceposition times; for example
        /// (2, 5) appends three copies.
        /// </summary>
        void SetExcelDokument(int sourceposition, int repeatuntil)
        {
            GC.Collect();
            ExApp = new Excel.ApplicationClass();

            String cHoce = Application.StartupPath.ToString() + @"\Templates\" + TempalteName + ".xlt";
            // Appending "x" makes Name.xltx win over Name.xlt when both exist.
            if (System.IO.File.Exists(cHoce + "x"))
            {
                cHoce += "x";
            }

            // Adding a workbook from a template path creates a new, unsaved workbook based on it
            // rather than opening the template file.
            ExWbook = (Excel._Workbook)ExApp.Workbooks.Add(cHoce);

            if (sourceposition < repeatuntil)
            {
                Excel._Worksheet src_worksheet = (Excel._Worksheet)ExWbook.Sheets[sourceposition];
                // Sheets[Sheets.Count] is read again on each pass, so every copy lands after the
                // previous one at the end of the workbook.
                for (int i = 0; i < (repeatuntil - sourceposition); i++)
                    src_worksheet.Copy(Type.Missing, ExWbook.Sheets[ExWbook.Sheets.Count]);
            }

            SetSheets();

            // Runs from the last sheet down to the first, so sheet 1 is left active when the loop
            // ends.
            for (int j = ExWbook.Sheets.Count; j > 0; j--)
            {

                ExWsheet = (Excel._Worksheet)ExWbook.Sheets[j];

                //podesavanje stampe
                double cmInch = 0.25;
                // With cmInch = 0.25, the margins below come to 0.5 inch (36 points) at the bottom
                // and 0.25 inch (18 points) on the other sides.
                ExWsheet.PageSetup.PrintTitleRows = "$1:$" + this.TitleRowBottom;
                //podesavanje bottom
                ExWsheet.PageSetup.BottomMargin = ExApp.InchesToPoints((1 * cmInch) * 2);
                //podesavanje top
                ExWsheet.PageSetup.TopMargin = ExApp.InchesToPoints((1 * cmInch));
                //podesavanje left
                ExWsheet.PageSetup.LeftMargin = ExApp.InchesToPoints((1 * cmInch));
                //podesavanje right
                ExWsheet.PageSetup.RightMargin = ExApp.InchesToPoints((1 * cmInch));
                //podesavanje strane stranice
                ExWsheet.PageSetup.LeftFooter = xDaLiPrikazStranica == true ? FooterStranicaCaptions[0].Trim() + " &P " + FooterStranicaCaptions[1].Trim() + " &N" : "";
                //podesavanje desne stranice 
                ExWsheet.PageSetup.RightFooter = xDaLiPrikazDatumaStampe == true ? FooterDatumCaptions[0].Trim() + " &D " + FooterDatumCaptions[1].Trim() + " &T" : "";

                //podesavanje print kolona i red da mozda
                ExWsheet.PageSetup.PrintHeadings = false;
                ExWsheet.PageSetup.PrintGridlines = false;
                ExWsheet.PageSetup.CenterHorizontally = true;
                ExWsheet.PageSetup.CenterVertically = false;
                ExWsheet.PageSetup.Orientation = pageOrientation;
                ExWsheet.PageSetup.Draft = false;

                ExWsheet.PageSetup.PaperSize = paperSize;

                // Pages are numbered down the sheet first, then across.
                ExWsheet.PageSetup.Order = Excel.XlOrder.xlDownThenOver;
                ExWsheet.PageSetup.BlackAndWhite = false;
                ExWsheet.PageSetup.Zoom = 100;

                // Activation is needed because the header lines below write through ExApp.Cells,
                // which addresses the active sheet.
                ExWsheet.Activate();

                if (this.ImaZaglavlje)
                {
                    // Any exception, such as a null value in BazneKlase.Setuj, is swallowed and
                    // leaves the remaining header cells unwritten.
                    try
                    {
                        ExApp.Cells[1, 1] = BazneKlase.Setuj.pNazivAktivnogPreduzeca.Trim();
                        ExApp.Cells[2, 1] = BazneKlase.Setuj.pAdresaAktivnogPreduzeca.Trim();
                        ExApp.Cells[3, 1] = BazneKlase.Setuj.pMestoAktivnogPreduzeca.Trim();
                    }
                    catch { }
                }

            }

            
            int drrow_pocetni_1 = 0;
            int drrow_krajnji_1 = 0;
            int brojredovaukoleckiji = 0;
            bool brakovazakvoceetarec = false;
            BibliotekaKlasa.Kolekcije.ExcelDocumentObject xDokObj_1 = new BibliotekaKlasa.Kolekcije.ExcelDocumentObject();

            foreach (BibliotekaKlasa.Kolekcije.ExcelMatrix x in EpSheets)
            {
                ExWsheet = (Excel._Worksheet)ExWbook.Sheets[x.ObjectIndex + 1];
                ExWsheet.Name = x.SheetName;

                brojredovaukoleckiji = x.Rows.Count;
                int brojkolona = x.Columns.Count;
                
                drrow_pocetni_1 = 0;
                drrow_krajnji_1 = 0;
                // Reset for each sheet so that an open block on one sheet does not carry over to
                // the next.
                brakovazakvoceetarec = false;

                // Placeholder only; a Pozicija cell always replaces it with its entire row before
                // InsertRows can receive it.
                Excel.Range inSheet = ExWsheet.get_Range("A1", "A1");

                for (int i = 0; i < brojredovaukoleckiji; i++)
                {
                    for (int j = 0; j < brojkolona; j++)
                    {
                        // Null and DBNull entries mark empty positions in the matrix and are
                        // skipped.
                        if (x.Rows[i][j] != DBNull.Value && x.Rows[i][j] != null && (!IskljucujemPrviRedDetaljnogReda || i != this.TitleRowBottom))
                        {
                            xDokObj_1 = (ExcelDocumentObject)x.Rows[i][j];
                            // Only the first Pozicija of a block counts. Later Pozicija cells are
                            // ignored until the closing KrajDetalja, and a KrajDetalja with no
                            // open block does nothing.
                            if (xDokObj_1.DETALJNIRED == BibliotekaKlasa.Kolekcije.DetaljniRed.Pozicija && !brakovazakvoceetarec)
                            {
                                drrow_pocetni_1 = xDokObj_1.DocumentRow;
                                inSheet = ExWsheet.get_Range(ExWsheet.Cells[xDokObj_1.DocumentRow, xDokObj_1.DocumentCol], ExWsheet.Cells[xDokObj_1.DocumentRow, xDokObj_1.DocumentCol]).EntireRow;
                                brakovazakvoceetarec = true;
                            }
                            else if (xDokObj_1.DETALJNIRED == BibliotekaKlasa.Kolekcije.DetaljniRed.KrajDetalja && brakovazakvoceetarec)
                            {
                                drrow_krajnji_1 = xDokObj_1.DocumentRow;
                                // A block from row 14 to row 18 gives rowCount 5, so InsertRows
                                // adds four copies of row 14 below it.
                                this.InsertRows(ExWsheet, inSheet, drrow_krajnji_1 - drrow_pocetni_1 + 1);
                                brakovazakvoceetarec = false;
                            }

                        }
                    }
                }



                // Sized to the whole matrix so any run fits; it is replaced after every flush.
                object[,] dataArray = new object[brojredovaukoleckiji, brojkolona];
                Excel.Range range1_1 = (Excel.Range)ExWsheet.Cells[1, 1];
                Excel.Range range2_1 = (Excel.Range)ExWsheet.Cells[1, 1];
                Excel.Range range_1 = ExWsheet.get_Range(range1_1, range2_1);

                int brojtekucerec_1 = 0;
                drrow_pocetni_1 = 0;
                drrow_krajnji_1 = 0;
                int drrow_krajnji_2 = 0;
                for (int i = 0; i < x.Rows.Count; i++)
                {

                    for (int j = 0; j < x.Columns.Count; j++)
                    {
                        if (x.Rows[i][j] != DBNull.Value && x.Rows[i][j] != null) // u sluaju da kolona ne postoji, onda je DBNull.Value
                        {

                            xDokObj_1 = (ExcelDocumentObject)x.Rows[i][j];

                            if (xDokObj_1.DETALJNIRED != BibliotekaKlasa.Kolekcije.DetaljniRed.Zaglavlje)
                            {
                                // The first detail value of a run fixes drrow_pocetni_1, the Excel
                                // row where the bulk write for that run starts.
                                if (brojtekucerec_1 == 0)
                                {
                                    drrow_pocetni_1 = xDokObj_1.DocumentRow;
                                }

                                // The buffer row is i - drrow_pocetni_1 + 1, which is 0 when
                                // DocumentRow equals i + 1 (i = 13 at row 14). Rows that break
                                // that pattern can index outside the array.
                                dataArray[i - drrow_pocetni_1 + 1, j] = xDokObj_1.Value;
                                brojtekucerec_1++;
                            }
                            else
                            {
                                if (brojtekucerec_1 > 0)
                                {
                                    //iz dataArray kopira u novi array, do reda koji je sada (dUSTAMPANJA zadnji red)
                                    //bitno za prepoznavanje ostalih redova.
                                    int brojredovazaostalo = (xDokObj_1.DocumentRow - drrow_pocetni_1);
                                    object[,] dataArray_novi = new object[brojredovazaostalo, brojkolona];
                                    for (int poredu = 0; poredu < brojredovazaostalo; poredu++)
                                        for (int pokoloni = 0; pokoloni < brojkolona; pokoloni++)
                                            dataArray_novi[poredu, pokoloni] = dataArray[poredu, pokoloni];

                                    // Flushes the run before the header cell. With a start at row
                                    // 14 and a header at row 20, six buffer rows are copied and
                                    // written from row 14 to drrow_krajnji_2 across columns 1 to
                                    // brojkolona.
                                    range1_1 = (Excel.Range)ExWsheet.Cells[drrow_pocetni_1, 1];
                                    range2_1 = (Excel.Range)ExWsheet.Cells[drrow_krajnji_2, brojkolona];
                                    range_1 = ExWsheet.get_Range(range1_1, range2_1);
                                    range_1.Value = dataArray_novi;

                                    dataArray = new object[brojredovaukoleckiji, brojkolona];
                                    brojtekucerec_1 = 0;
                                }


                                // Zaglavlje cells skip the buffer and go straight to their own
                                // DocumentRow and DocumentCol, then receive their bold, fill,
                                // border and merge settings.
                                ExWsheet.Cells[xDokObj_1.DocumentRow, xDokObj_1.DocumentCol] = xDokObj_1.Value;
                                Excel.Range range_3 = (Excel.Range)ExWsheet.Cells[xDokObj_1.DocumentRow, xDokObj_1.DocumentCol];
                           
                                range_3.Font.Bold = xDokObj_1.FontBold;

                                if (xDokObj_1.ImaBackColor)
                                {
                                    
                                    // Palette index 19 is used for the solid fill and 15 for the
                                    // thin edges; diagonals are cleared.
                                    range_3.Interior.ColorIndex = 19;
                                    range_3.Interior.PatternColorIndex = Excel.Constants.xlAutomatic;
                                    range_3.Interior.Pattern = Excel.XlPattern.xlPatternSolid;

                                 
                                    range_3.Borders[Excel.XlBordersIndex.xlDiagonalUp].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                                    range_3.Borders[Excel.XlBordersIndex.xlDiagonalDown].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                                    range_3.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Excel.XlLineStyle.xlContinuous;
                                    range_3.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = Excel.XlBorderWeight.xlThin;
                                    range_3.Borders[Excel.XlBordersIndex.xlEdgeLeft].ColorIndex = 15;

                                    range_3.Borders[Excel.XlBordersIndex.xlEdgeRight].LineStyle = Excel.XlLineStyle.xlContinuous;
                                    range_3.Borders[Excel.XlBordersIndex.xlEdgeRight].Weight = Excel.XlBorderWeight.xlThin;
                                    range_3.Borders[Excel.XlBordersIndex.xlEdgeRight].ColorIndex = 15;

                                    

                                    range_3.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
                                    range_3.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
                                    range_3.Borders[Excel.XlBordersIndex.xlEdgeBottom].ColorIndex = 15;

                                    range_3.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
                                    range_3.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlThin;
                                    range_3.Borders[Excel.XlBordersIndex.xlEdgeTop].ColorIndex = 15;


                                }

                                if (xDokObj_1.DaLiMerge)
                                {
                                    range_3.Merge(true);
                                    range_3.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                                }
                                    

                            }

                            // Updated for every non-empty cell, so at a flush it holds the row of
                            // the cell just before the header.
                            drrow_krajnji_2 = xDokObj_1.DocumentRow;
                        }

                    }
                }

                //ovde mora da hoce stampanje ostalih redova.
                if (brojtekucerec_1 > 0 && xDokObj_1.DETALJNIRED == BibliotekaKlasa.Kolekcije.DetaljniRed.KrajDetalja)
                {
                    // A trailing run is written only when the last object processed is a
                    // KrajDetalja cell. The write covers rows drrow_pocetni_1 through that
                    // object's row and takes its values from dataArray.
                    int brojredovazaostalo = (xDokObj_1.DocumentRow - drrow_pocetni_1);
                    object[,] dataArray_novi = new object[brojredovazaostalo, brojkolona];
                    for (int poredu = 0; poredu < brojredovazaostalo; poredu++)
                        for (int pokoloni = 0; pokoloni < brojkolona; pokoloni++)
                            if (dataArray[poredu, pokoloni] != null)
                                dataArray_novi[poredu, pokoloni] = dataArray[poredu, pokoloni];

                    range1_1 = (Excel.Range)ExWsheet.Cells[drrow_pocetni_1, 1];
                    range2_1 = (Excel.Range)ExWsheet.Cells[xDokObj_1.DocumentRow, brojkolona];
                    range_1 = ExWsheet.get_Range(range1_1, range2_1);
                    range_1.Value = dataArray;
                }

            }

        }

        /// <summary>
        /// Exceptions from SetExcelDokument reach the caller; only the release step below reports
        /// errors, in a message box.
        /// </summary>
        public void ShowExcelDokument(int KopirajSheetIndex, int KopirajNaSheetoveDoIndexa)
        {
            SetExcelDokument(KopirajSheetIndex, KopirajNaSheetoveDoIndexa);

            ExApp.DisplayFullScreen = false;
            ExApp.WindowState = Excel.XlWindowState.xlMaximized;
            ExApp.Visible = true;

            try
            {
                // The wrappers are released only when all three are set. The fields are nulled in
                // either case, which leaves Excel open in the user's hands.
                if (this.ExApp != null && this.ExWsheet != null && this.ExWbook != null && System.Runtime.InteropServices.Marshal.IsComObject(this.ExApp))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.ExApp);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.ExWsheet);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.ExWbook);
                }
                this.ExWsheet = null;
                this.ExWbook = null;
                this.ExApp = null;
                GC.Collect();
            }
            catch (Exception excp)
            {
                String xStrr = "Error: ";
                xStrr = xStrr + excp.Message + " Line: " + excp.Source;
                MessageBox.Show(xStrr);
            }
            finally
            {
            }


        }

        public void ShowExcelDokument()
        {
            // (0, 0) copies no sheets, because 0 < 0 is false.
            this.ShowExcelDokument(0, 0);
        }

        /// <summary>
        /// Grows a block to rowCount rows by pasting growing groups of its first rows below
        /// firstRow; the row count of the sheet rises by rowCount - 1.
        /// </summary>
        private void InsertRows(Excel._Worksheet worksheet, Excel.Range firstRow, int rowCount)
        {
            Excel.Range r = worksheet.get_Range(worksheet.Cells[firstRow.Row + 1,1], worksheet.Cells[firstRow.Row + 1,1]).EntireRow;

            int inserted = 1;
            int power = 1;

            while (inserted < rowCount)
            {
                // Copies the first power rows of the block to the clipboard. Insert at r pastes
                // them as whole rows and shifts the rest down.
                worksheet.get_Range("$" + firstRow.Row + ":$" + (firstRow.Row + power - 1), Type.Missing).Copy(Type.Missing);

                r.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
                inserted += power;

                int remaining = rowCount - inserted;
                // For rowCount 5, power goes 1, 2, 1 and inserted goes 2, 4, 5, so four rows are
                // added. A rowCount of 1 or less inserts nothing.
                if (remaining > power * 2) power *= 2; else power = remaining;
            }
        }
    }
}
