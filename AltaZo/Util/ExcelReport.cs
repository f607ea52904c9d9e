/*
 * Builds an Excel workbook from a template and shows it to the user through COM interop. A
 * constructor fills EpSheets with one ExcelDocumentCollection per requested sheet. Callers then
 * fill those collections and set the page and footer properties before calling ShowExcelDokument.
 * That method runs SetExcelDokument, which starts Excel, creates a workbook from the template,
 * applies the same page setup and optional three-line header from Setuj to every sheet, then
 * writes each collected object into its row and column with its formatting. The Excel application,
 * workbook and worksheet references are fields shared by the two methods, and they are released
 * and cleared once Excel is visible.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using BazneKlase;
using BibliotekaKlasa.Kolekcije;

namespace AltaZo.Util
{
   public partial class ExcelReport
    {
        
          
        /// <summary>
        /// Sets only the default footer captions. EpSheets stays empty, so SetExcelDokument writes
        /// no cell content unless collections are added to it later.
        /// </summary>
        public ExcelReport()
        {

            // The caption arrays come from field initializers that run before this body, so
            // indexes 0 and 1 exist. Any exception here is swallowed.
            try
            {
                FooterStranicaCaptions[0] = "Strana Br.";
                FooterStranicaCaptions[1] = "od";
                FooterDatumCaptions[0] = "Štampano";
                FooterDatumCaptions[1] = "u";
            }
            catch
            {}
        }
        /// <summary>
        /// Adds one empty ExcelDocumentCollection to EpSheets per sheet. SheetsNumber 3 gives three
        /// entries, while 0 or a negative value gives none.
        /// </summary>
        public ExcelReport(string cTemplateName, bool lImaZaglavlje,int SheetsNumber)
        {
            //Define Default Captions for Templates
            try
            {
                FooterStranicaCaptions[0] = "Strana Br.";
                FooterStranicaCaptions[1] = "od";
                FooterDatumCaptions[0] = "Štampano";
                FooterDatumCaptions[1] = "u";
            }
            catch
            { }
            
            TempalteName = cTemplateName;
            ImaZaglavlje = lImaZaglavlje;
            NumberOfSheets = SheetsNumber;
            for (int i = 1; i <= NumberOfSheets; i++)
            {
                EpSheets.Add(new ExcelDocumentCollection());
                
            }

            
        }
        /// <summary>
        /// Runs the three-argument constructor first, then overrides the default letter paper size
        /// and portrait orientation.
        /// </summary>
        public ExcelReport(string cTemplateName, bool lImaZaglavlje, int SheetsNumber, Excel.XlPaperSize Paper_Size, Excel.XlPageOrientation Page_Orientation)
            : this(cTemplateName,lImaZaglavlje,SheetsNumber)
        {
            PaperSize = Paper_Size;
            PageOrientation = Page_Orientation;
        }

        // EXCEL 
        Excel.Application ExApp;
        /// <summary>
        /// These references are shared with ShowExcelDokument. ExWsheet is reassigned for each
        /// sheet and ends on the last sheet that had data written to it.
        /// </summary>
        Excel._Workbook ExWbook;
        Excel._Worksheet ExWsheet;
        /// <summary>
        /// Holds one entry per output sheet, filled by the constructor and by callers. Each entry's
        /// ObjectIndex decides which workbook sheet receives its data.
        /// </summary>
        public  ExcelSheetsCollection EpSheets = new ExcelSheetsCollection();
        private int xNumberOfSheets=1;
        /// <summary>
        /// This is the last row repeated at the top of each printed page, so 12 yields the title
        /// range $1:$12.
        /// </summary>
        private int xTitleRowBottom=12;
        private string xTempalteName=string.Empty;
        private bool xDaLiPrikazDatumaStampe=true;
        private bool xDaLiPrikazStranica=true;
        private bool xImaZaglavlje=true;
        /// <summary>
        /// In both caption arrays, index 0 is placed before the page or date code and index 1
        /// before the total-pages or time code.
        /// </summary>
        private string[] xFooterDatumCaptions = new string[2];
        private string[] xFooterStranicaCaptions = new string[2];
        private Excel.XlPageOrientation pageOrientation=Excel.XlPageOrientation.xlPortrait;
        private Excel.XlPaperSize paperSize=Excel.XlPaperSize.xlPaperLetter;

        [DefaultValue(0)]
        public int NumberOfSheets
        {
            get { return xNumberOfSheets; }
            set { xNumberOfSheets = value; }
        } 
        [DefaultValue(12)]
        public int TitleRowBottom
        {
            get { return xTitleRowBottom; }
            set { xTitleRowBottom = value; }
        } 

        public string TempalteName
        {
            get { return xTempalteName; }
            set { xTempalteName= value; }
        }
        [DefaultValue(true)]
        public bool DaLiPrikazDatumaStampe
        {
            get { return xDaLiPrikazDatumaStampe; }
            set { xDaLiPrikazDatumaStampe = value; }
        } 
        [DefaultValue(true)]
        public bool DaLiPrikazStranica
        {
            get { return xDaLiPrikazStranica; }
            set { xDaLiPrikazStranica = value; }
        } 
        [DefaultValue(true)]
        public bool ImaZaglavlje
        {
            get { return xImaZaglavlje; }
            set { xImaZaglavlje = value; }
        }

        /// <summary>
        /// Only the array reference is read-only. Callers change a caption by assigning an element,
        /// such as FooterDatumCaptions[0].
        /// </summary>
        public string[] FooterDatumCaptions
        {
            get { return xFooterDatumCaptions; }
           
        }
        
        public string[] FooterStranicaCaptions
        {
            get { return xFooterStranicaCaptions; }
           
        }

        public Excel.XlPageOrientation PageOrientation 
        {
            get { return pageOrientation; }
            set { pageOrientation = value; }
           
        }

        public Excel.XlPaperSize PaperSize 
        {
            get { return paperSize; }
            set { paperSize = value; }
           
        }
        private void ExcelDocumentPrintSetup()
        {

        }

        /// <summary>
        /// Populates ExApp, ExWbook and ExWsheet, which ShowExcelDokument uses right after this
        /// call. Each call creates a new Excel application instance.
        /// </summary>
        private void SetExcelDokument()
        {
          
            GC.Collect();
            ExApp = new Excel.Application();

            //Define Template. 
            string cTemplatName;
            
            // With TempalteName "Report" the path is the startup folder plus
            // \Templates\Report.xlt. Workbooks.Add creates a new unsaved workbook based on that
            // template rather than opening the template file itself.
            cTemplatName = Application.StartupPath.ToString() + "\\Templates\\" + TempalteName + ".xlt";
            ExWbook = ExApp.Workbooks.Add(cTemplatName);
            // Sheets.Count is read only after SetSheets returns.
            SetSheets();
         




            // Sheets are 1-based, so the loop runs from Count down to 1 and finishes with sheet 1
            // as the activated sheet.
            for (int i = ExWbook.Sheets.Count; i > 0; i--)
            {
                ExWsheet = (Excel._Worksheet)ExWbook.Sheets[i];

                double inch = 0.25; //inch = 0.25"

                ExWsheet.PageSetup.PrintTitleRows = "$1:$" + TitleRowBottom.ToString();
                // InchesToPoints uses 72 points per inch, so the 0.5 inch bottom margin becomes 36
                // points and each 0.25 inch margin becomes 18 points.
                ExWsheet.PageSetup.BottomMargin = ExApp.InchesToPoints( inch * 2);
                ExWsheet.PageSetup.TopMargin = ExApp.InchesToPoints(inch);
                ExWsheet.PageSetup.LeftMargin = ExApp.InchesToPoints(inch);
                ExWsheet.PageSetup.RightMargin = ExApp.InchesToPoints(inch);
            /*
             PRIKAZ FOOTER-a = lijevo: Strana Br. 1 od N - desno: Štampano 1.5.2012 u 13:58
             
                //&N – total page count
                //&P – current page count
                //&D – day of printing
                //&T – time of printing
             */
                ExWsheet.PageSetup.LeftFooter =  xDaLiPrikazStranica ? FooterStranicaCaptions[0].Trim() + " &P " + FooterStranicaCaptions[1].Trim() + " &N": "";
                // With the default captions and both flags true, the left footer becomes "Strana
                // Br. &P od &N" and the right footer "Štampano &D u &T". A false flag leaves that
                // side blank.
                ExWsheet.PageSetup.RightFooter = xDaLiPrikazDatumaStampe ? FooterDatumCaptions[0].Trim() + " &D " + FooterDatumCaptions[1].Trim() + " &T" : "";

               
                //no headings, no gridlines
                ExWsheet.PageSetup.PrintHeadings = false;
                ExWsheet.PageSetup.PrintGridlines = false;

                //center horizontaly not vertically
                ExWsheet.PageSetup.CenterHorizontally = true;
                ExWsheet.PageSetup.CenterVertically = false;

                //page orientation
                ExWsheet.PageSetup.Orientation =pageOrientation;
                ExWsheet.PageSetup.Draft = false;

                //paper size
                ExWsheet.PageSetup.PaperSize = paperSize;
                
                // Pages are ordered down the rows first, then across the columns.
                ExWsheet.PageSetup.Order = Excel.XlOrder.xlDownThenOver;
                ExWsheet.PageSetup.BlackAndWhite = false;
                ExWsheet.PageSetup.Zoom = 100;

                // Activation must come before the header writes, because ExApp.Cells addresses the
                // active sheet.
                ExWsheet.Activate();

               
                //check to see if you want a header 
                if (ImaZaglavlje)
                {
                    try
                    {
                        // An exception from any of the three writes skips the writes after it and
                        // is ignored, so the sheet keeps whatever was already written.
                        ExApp.Cells[1, 1] = Setuj.pNazivAktivnogPreduzeca.Trim();
                        ExApp.Cells[2, 1] = Setuj.pAdresaAktivnogPreduzeca.Trim();
                        ExApp.Cells[3, 1] = Setuj.pMestoAktivnogPreduzeca.Trim() ;
                    }
                    catch { }
                }
            }


          
            foreach (ExcelDocumentCollection Dokument in EpSheets)
            {
                //select the correct worksheet  
                ExWsheet = (Excel._Worksheet)ExWbook.Sheets[Dokument.ObjectIndex+1];
                ExWsheet.Name = Dokument.SheetName;

                     foreach (ExcelDocumentObject X in Dokument)
                         {
                             ((Excel._Worksheet)ExApp.Sheets[ExWsheet.Index]).Cells[X.DocumentRow, X.DocumentCol] = X.Value;
                                                         // The value has just been written. The same cell is
                                                         // fetched as a Range so that formatting can be
                                                         // applied to it.
                                                         Excel.Range oRange = (Excel.Range)((Excel._Worksheet)ExApp.Sheets[ExWsheet.Index]).Cells[X.DocumentRow, X.DocumentCol];
                             oRange.Font.Bold=X.FontBold;
                                             if (X.ImaBackColor)
                                                                                              {

                                        // Cells with a back color get a solid interior of color
                                        // index 19, no diagonal lines, and a thin continuous
                                        // border of color index 15 on all four edges.
                                        oRange.Interior.ColorIndex = 19;
                                        oRange.Interior.PatternColorIndex = Excel.XlPattern.xlPatternAutomatic;
                                        oRange.Interior.Pattern = Excel.XlPattern.xlPatternSolid;
                                        oRange.Borders[Excel.XlBordersIndex.xlDiagonalUp].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                                        oRange.Borders[Excel.XlBordersIndex.xlDiagonalDown].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                                        
                                        
                                        oRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle= Excel.XlLineStyle.xlContinuous;
                                        oRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight= Excel.XlBorderWeight.xlThin;
                                        oRange.Borders[Excel.XlBordersIndex.xlEdgeLeft].ColorIndex=15;

                                        oRange.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle= Excel.XlLineStyle.xlContinuous;
                                        oRange.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight= Excel.XlBorderWeight.xlThin;
                                        oRange.Borders[Excel.XlBordersIndex.xlEdgeTop].ColorIndex=15;

                                        oRange.Borders[Excel.XlBordersIndex.xlEdgeRight].LineStyle= Excel.XlLineStyle.xlContinuous;
                                        oRange.Borders[Excel.XlBordersIndex.xlEdgeRight].Weight= Excel.XlBorderWeight.xlThin;
                                        oRange.Borders[Excel.XlBordersIndex.xlEdgeRight].ColorIndex=15;

                                        oRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle= Excel.XlLineStyle.xlContinuous;
                                        oRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight= Excel.XlBorderWeight.xlThin;
                                        oRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].ColorIndex = 15;

                                         }

                             //\/ Merge where required /\

                                         if (X.DaLiMerge)
                                         {
                                             // Merge(true) merges across each row of the range
                                             // separately, and the content is then left-aligned.
                                             oRange.Merge(true);
                                             oRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                                         }

                         }
                }

        }

        /// <summary>
        /// This is the public entry point: it builds the workbook, then leaves a maximized, visible
        /// Excel window for the user. Exceptions thrown by SetExcelDokument are not caught here and
        /// reach the caller.
        /// </summary>
        public void ShowExcelDokument ()
        {
           SetExcelDokument();

            ExApp.DisplayFullScreen = false;
            ExApp.WindowState = Excel.XlWindowState.xlMaximized;

            ExApp.Visible = true;

            try
            {
                try
                {
                    if (ExApp != null && ExWsheet != null && ExWbook != null && Marshal.IsComObject(ExApp))
                    {
                        // Only these COM references are released. The release runs only when all
                        // three are non-null COM objects, but the fields are cleared either way, so Excel
                        // stays open for the user once the form no longer holds it.
                        Marshal.ReleaseComObject(ExApp);
                        Marshal.ReleaseComObject(ExWsheet);
                        Marshal.ReleaseComObject(ExWbook);
                    }
                    ExWsheet = null;
                    ExWbook = null;
                    ExApp = null;

                    // The collection runs after the fields are cleared, so it can include COM
                    // wrappers that are no longer referenced.
                    GC.Collect();
                }
                catch (Exception err)
                {
                    string errorMessage;
                    errorMessage = "Error: ";
                    // The text after " Line: " is the exception's Source, not a line number.
                    errorMessage = errorMessage + err.Message + " Line: " + err.Source;
                    MessageBox.Show(errorMessage);
                }
            }
            finally
            {

            }

           
        }




    }
}
