/*
 * Builds a tabular report from caller-filled collections and prints it, or previews it, through a
 * System.Drawing PrintDocument. Callers fill the title, column-header, detail and title-footer
 * collections and the ReportBehavior settings through the properties, then call ReportExecute.
 * That call can add a summary row of column sums, runs the print job and then empties every
 * collection. OnPrintPage runs once per page. It draws the title block and column header, then
 * detail rows starting at mI, and breaks the page when the cursor nears the bottom margin. The
 * last page adds the summary, title footer and a footer line showing the print time. Shared float
 * fields (xPos, yPos, LineHeight, the margins, x1..y2) and PrintFont form one drawing cursor that
 * nearly every helper reads and rewrites, so the order of helper calls decides where things land.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace AltaZo.Misc.Reports
{
    public class EpReport
    {
        private const string DETAIL_FONT = "Tahoma";
        /// <summary>
        /// Default detail font size in points. RptExecute resets DetailFontSize to this before
        /// every run.
        /// </summary>
        private const Int16 DETAIL_FONT_SIZE_160 = 6;
        /// <summary>
        /// Size used for every detail, column-header and summary font. Column widths are multiplied
        /// by the font's SizeInPoints, so this value also scales the horizontal layout.
        /// </summary>
        private Int16 DetailFontSize = DETAIL_FONT_SIZE_160;
        private const bool DETAIL_FONT_BOLD = true;

        /// <summary>
        /// Index of the last detail row (Count - 1), set by RptExecute. The page loop runs p up to
        /// and including this value.
        /// </summary>
        private int DetailRowsCount = 0;
        /// <summary>
        /// Index of the first detail row for the next page. It is set to p + 1 on a page break and
        /// reset to 0 at the start of a run and after the last page.
        /// </summary>
        private int mI = 0;
        /// <summary>
        /// Current font, replaced by many helpers. Column x positions use its SizeInPoints, so each
        /// drawing pass first restores the regular detail font.
        /// </summary>
        private Font PrintFont;

        /// <summary>
        /// x1..y2 hold the endpoints of the last line drawn. PrintFooterLine sets only y1/y2, so
        /// its line reuses the x1/x2 left by the previous line helper.
        /// </summary>
        float x1 = 0;
        float y1 = 0;
        float x2 = 0;
        float y2 = 0;
        /// <summary>
        /// Width of "M" in the detail font, measured at each page start. PrintPageNumber uses it to
        /// place the page number ten characters left of the right margin.
        /// </summary>
        float CharWidth = 0;
        /// <summary>
        /// Y just below the title's double line. Vertical column lines are drawn from here down to
        /// the end of the rows.
        /// </summary>
        float yPosColumnSeparator = 0;
        SizeF sz;
        PrintPreviewDialog previewDialog;

        /// <summary>
        /// LineWidth is RightMargin + LeftMargin, so (LineWidth - TextWidth) / 2 centres text
        /// between the margins. Example: margins 20 and 762 with text 100 wide give x = 341, so the
        /// text centre is 391.
        /// </summary>
        private float LineHeight = 0;
        private float LineWidth = 0;
        private float TextWidth = 0;
        private float xPos = 0;
        private float yPos = 0;

        /// <summary>
        /// Recomputed from the page bounds on every OnPrintPage call.
        /// </summary>
        private float LeftMargin = 0;
        private float RightMargin = 0;
        private float TopMargin = 0;
        private float BottomMargin = 0;

        private bool Portrait = true;
        /// <summary>
        /// Rebuilt with the current time by each RptExecute call and drawn by PrintFooterLine.
        /// </summary>
        private string FooterText = "Vreme štampanja : ";
        private PrintDocument PrintDoc;
        /// <summary>
        /// Incremented by PrintTitle once per page and reset to 0 after the last page, so a later
        /// pass starts again at page 1.
        /// </summary>
        private int PageNbr = 0;

        private ReportBehavior setovanje = new ReportBehavior();
        private EpReportTitleHeader naslovIzvestaja = new EpReportTitleHeader();
        private EpReportTitleHeader titleHeader = new EpReportTitleHeader();
        private EpDetailRows detailRowHeader = new EpDetailRows();
        private EpDetailRows detailRows = new EpDetailRows();
        /// <summary>
        /// Company name and address rows, filled only by SetAktivnoPreduzece and drawn first in the
        /// title.
        /// </summary>
        private EpReportTitleHeader aktivnoPreduzeceHeader = new EpReportTitleHeader();
        private EpDetailRows reportSummary = new EpDetailRows();
        private EpRepotrtTitleFooter titleFooter = new EpRepotrtTitleFooter();

        /// <summary>
        /// Decides whether PrintTitle draws aktivnoPreduzeceHeader. It stays true after
        /// ClearReport, but the rows are cleared, so the setter must be called again before each
        /// run to show the company block.
        /// </summary>
        private bool aktivnoPreduzece = true;

        public EpReport()
        {
        }

        public ReportBehavior Setovanje
        {
            get { return setovanje; }
        }
        public EpReportTitleHeader NaslovIzvestaja
        {
            get { return naslovIzvestaja; }
        }
        public EpReportTitleHeader TitleHeader
        {
            get { return titleHeader; }
        }
        public EpDetailRows DetaliRowHeader
        {
            get { return detailRowHeader; }
        }
        public EpDetailRows DetaliRows
        {
            get { return detailRows; }
        }
        private EpDetailRows ReportSummary
        {
            get { return reportSummary; }
        }
        public EpRepotrtTitleFooter TitleFooter
        {
            get { return titleFooter; }
        }

        /// <summary>
        /// Write-only. Setting true appends the company rows, so setting it twice before one run
        /// adds them twice.
        /// </summary>
        public bool AktivnoPreduzece
        {
            set
            {
                aktivnoPreduzece = value;
                SetAktivnoPreduzece(value);
            }
        }
        /// <summary>
        /// Adds two to four company rows taken from Albeno.Init.AktivanKorisnik.PoslovniPartner.
        /// The rows are name, address, postal number with city, and tax number. One stampaStyle
        /// object is adjusted before each row: bold 8 for the name, regular 7 for the address,
        /// italic 7 for the city, italic 6.25 for the tax number.
        /// </summary>
        private void SetAktivnoPreduzece(bool stampamPodatkeoPreduzecu)
        {
            if (stampamPodatkeoPreduzecu)
            {

                #region Aktivno preduzece
                StyleOfColumn stampaStyle = new StyleOfColumn();
                stampaStyle.EpColumnAlignment = HorizontalAlignment.Left;
                stampaStyle.EpColumnFontStyle = FontStyle.Bold;
                stampaStyle.EpColumnForeColor = Color.Black;
                // Only the size and style of this font matter. PrintTitle always draws with the
                // Tahoma family and takes Size and EpColumnFontStyle from the column style.
                stampaStyle.EpColumnFont = new Font(stampaStyle.EpColumnFont.FontFamily, 8);

                EpReportTitleHeaderRow naziv = new EpReportTitleHeaderRow();
                // Each row has one column with width 100, holding the trimmed value.
                naziv.EpTitleHeaderColumns.AddColumn(Albeno.Init.AktivanKorisnik.PoslovniPartner.Naziv.Originalni.Trim(), 100);
                naziv.SetColumnStyle(naziv.EpTitleHeaderColumns.Count - 1, stampaStyle);

                stampaStyle.EpColumnFont = new Font(stampaStyle.EpColumnFont.FontFamily, 7);
                stampaStyle.EpColumnFontStyle = FontStyle.Regular;

                EpReportTitleHeaderRow adresa = new EpReportTitleHeaderRow();
                adresa.EpTitleHeaderColumns.AddColumn(Albeno.Init.AktivanKorisnik.PoslovniPartner.Adresa.UlicaIBroj.Trim(), 100);
                adresa.SetColumnStyle(adresa.EpTitleHeaderColumns.Count - 1, stampaStyle);

                aktivnoPreduzeceHeader.AddRange(new EpReportTitleHeaderRow[]{naziv, adresa});

                // City line is the postal number, a space, then the trimmed city name.
                String grad = Albeno.Init.AktivanKorisnik.PoslovniPartner.Adresa.Grad.Ptt_broj.ToString() + " " + Albeno.Init.AktivanKorisnik.PoslovniPartner.Adresa.Grad.Naziv.Originalni.Trim();

                if (grad != String.Empty)
                {
                    stampaStyle.EpColumnFont = new Font(stampaStyle.EpColumnFont.FontFamily, 7);
                    stampaStyle.EpColumnFontStyle = FontStyle.Italic;

                    EpReportTitleHeaderRow mestonarednih = new EpReportTitleHeaderRow();
                    mestonarednih.EpTitleHeaderColumns.AddColumn(grad, 100);
                    mestonarednih.SetColumnStyle(mestonarednih.EpTitleHeaderColumns.Count - 1, stampaStyle);

                    aktivnoPreduzeceHeader.Add(mestonarednih);
                }
                // Tax-number row is added only when the number is non-empty; its text gets the
                // "Pib : " prefix.
                if (Albeno.Init.AktivanKorisnik.PoslovniPartner.PoreskiBroj != String.Empty)
                {
                    String pib = "Pib : " + Albeno.Init.AktivanKorisnik.PoslovniPartner.PoreskiBroj.Trim();

                    stampaStyle.EpColumnFont = new Font(stampaStyle.EpColumnFont.FontFamily, 6.25f);
                    stampaStyle.EpColumnFontStyle = FontStyle.Italic;

                    EpReportTitleHeaderRow pnoib = new EpReportTitleHeaderRow();
                    pnoib.EpTitleHeaderColumns.AddColumn(pib, 100);
                    pnoib.SetColumnStyle(pnoib.EpTitleHeaderColumns.Count - 1, stampaStyle);

                    aktivnoPreduzeceHeader.Add(pnoib);
                }

                #endregion
            }
        }
        /// <summary>
        /// Empties every collection so the same instance can be filled again for another report. It
        /// runs only after the preview dialog closes or Print returns, because the page handler
        /// reads these collections while pages are produced.
        /// </summary>
        private void ClearReport()
        {
            this.aktivnoPreduzeceHeader.Clear();
            this.NaslovIzvestaja.Clear();
            this.TitleHeader.Clear();
            this.DetaliRowHeader.Clear();
            this.DetaliRows.Clear();
            this.TitleFooter.Clear();
            this.ReportSummary.Clear();
        }

        /// <summary>
        /// The overloads fill in the default Preview and Portrait values and all forward to
        /// RptExecute.
        /// </summary>
        public void ReportExecute()
        {
            RptExecute(EpPrintPreview.Preview, EpPrintOrientation.Portrait);
        }
        public void ReportExecute(EpPrintPreview PVOption, EpPrintOrientation PVOrientation)
        {
            RptExecute(PVOption, PVOrientation);
        }
        public void ReportExecute(EpPrintPreview PVOption)
        {
            RptExecute(PVOption, EpPrintOrientation.Portrait);
        }
        public void ReportExecute(EpPrintOrientation PVOrientation)
        {
            RptExecute(EpPrintPreview.Preview, PVOrientation);
        }
        
        /// <summary>
        /// Runs one report job. The summary row is built before the empty check, which is why the
        /// early-return branch clears ReportSummary. The other collections keep their contents in
        /// that case.
        /// </summary>
        private void RptExecute(EpPrintPreview PVOption, EpPrintOrientation Layout)
        {
            CreateReportSummaryRow();
            Portrait = (Layout == EpPrintOrientation.Portrait);
            FooterText = "Vreme štampanja : " + DateTime.Now.ToString();

            DetailFontSize = DETAIL_FONT_SIZE_160;
            // With no detail rows this becomes -1, but the early return below prevents any page
            // from being produced.
            DetailRowsCount = DetaliRows.Count - 1;

            if (DetaliRows.Count == 0)
            {
                MessageBox.Show("Nema podataka za štampu !!!");
                this.ReportSummary.Clear();
                return;
            }
            else
            {
                // Restart from the first detail row in case an earlier job stopped mid-way.
                mI = 0;
                // A new PrintDocument per run means the PrintPage handler is attached exactly once
                // to each document.
                PrintDoc = new PrintDocument();

                #region Change eventHandler on Every Report

                PrintDoc.PrintPage += new PrintPageEventHandler(this.OnPrintPage);

                #endregion Change eventHandler on Every Report

                // Only Landscape is set on the page settings. Portrait is the PrintDocument
                // default.
                PrintDoc.DefaultPageSettings.Landscape = (Layout == EpPrintOrientation.Landscape);
                PrintDoc.DocumentName = "Report_" + DateTime.Now.ToString();
                // The preview dialog raises PrintPage for every page while rendering the preview.
                // ShowDialog blocks, so ClearReport runs only after the user closes it.
                if (PVOption == EpPrintPreview.Preview)
                {
                    previewDialog = new PrintPreviewDialog();
                    previewDialog.Document = PrintDoc;
                    previewDialog.WindowState = FormWindowState.Maximized;
                    previewDialog.StartPosition = FormStartPosition.CenterParent;
                    previewDialog.ShowDialog(previewDialog.Owner);
                    previewDialog.Dispose();

                    this.ClearReport();
                    return;
                }
                else
                {
                    PrintDoc.Print();
                    this.ClearReport();
                    return;
                }
            }
        }

        /// <summary>
        /// When PrintSummaryRow is on, builds one extra row that copies width, decimals, style,
        /// formula and sum flag from each column of the first column-header row. This requires
        /// DetaliRowHeader to hold at least one row. Columns flagged EpColumnSum get
        /// DetaliRows.ColumnSum for their column index; the others get DBNull, which
        /// PrintReportSummary turns into an empty string and skips.
        /// </summary>
        private void CreateReportSummaryRow()
        {
            if (this.Setovanje.PrintSummaryRow)
            {
                EpDetailRow sumRow = new EpDetailRow();
                EpColumn tmpCol;

                //na osnovu zaglavlja izvestaja treba praviti rekapitulaciju
                foreach (EpColumn column in this.DetaliRowHeader[0].Clumns)
                {
                    tmpCol = new EpColumn(column.EpValue, column.EpColumnWidth, column.EpNumberOfDecimals);
                    tmpCol.ColumnStyle.SetStyle(column.ColumnStyle);
                    tmpCol.EpColumnFormula = column.EpColumnFormula;
                    tmpCol.EpColumnSum = column.EpColumnSum;

                    tmpCol.EpSetValue = DBNull.Value;

                    if (tmpCol.EpColumnSum)
                    {
                        tmpCol.EpSetValue = this.DetaliRows.ColumnSum(column.EpColumnIndex);
                    }

                    sumRow.Clumns.Add(tmpCol);
                }

                this.ReportSummary.Add(sumRow);
            }
        }

        #region Print Functions
        /// <summary>
        /// PrintPage handler, called once per page. It sets margins, draws the title and header,
        /// then detail rows from mI until the rows run out or the page fills. It sets
        /// e.HasMorePages accordingly.
        /// </summary>
        private void OnPrintPage(System.Object sender, PrintPageEventArgs e)
        {
            PrintFont = new Font(DETAIL_FONT, DetailFontSize);

            // "M" is measured as a wide character for CharWidth, which positions the page number.
            sz = e.Graphics.MeasureString("M", PrintFont);
            CharWidth = sz.Width;

            float marginLeva = 5;//leva margina u odnosu na ivicu lista
            float marginDesna = 5;//desna margina u odnosu na ivicu lista

            float marginTop = 5;//gornja margina u odnosu na ivicu dokumenta
            float marginBottom = 5;//donja margina u odnosu na ivicu

            // Insets the page bounds by 20 on the left and top and shrinks width by 85 and height
            // by 80. Example: bounds 827 x 1169 give Left 20, Top 20, Right 762, Bottom 1109.
            Rectangle pMarg = new Rectangle((int)(e.PageBounds.X + 15 + marginLeva), (int)(e.PageBounds.Y + 15 + marginTop), (int)(e.PageBounds.Width - (80 + marginDesna)), (int)(e.PageBounds.Height - (75 + marginBottom)));
            RightMargin = pMarg.Right;
            LeftMargin = pMarg.Left;
            TopMargin = pMarg.Top;
            BottomMargin = pMarg.Bottom;
            xPos = LeftMargin;
            yPos = TopMargin;
            if (Setovanje.DrawBox)
            {
                e.Graphics.DrawRectangle(Setovanje.DrawBoxPen, pMarg);
            }
            // Leaves yPos just below the column-header block and sets yPosColumnSeparator.
            PrintTitle(e);
            bool emptyRow = false;
            EpDetailRow row = null;
            // p starts at mI, so each page resumes right after the last row drawn on the previous
            // page.
            for (int p = mI; p <= DetailRowsCount; p++)
            {
                try
                {
                    // An indexing failure shows the message and ends the handler without setting
                    // HasMorePages, which stops the job at this page.
                    row = DetaliRows[p];
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }

                // A row with no columns draws nothing. yPos still advances by the current
                // LineHeight, giving a blank line, and its separator line is skipped.
                if (row == null || row.Clumns.Count == 0)
                {
                    emptyRow = true;
                }
                else
                {
                    LineHeight = PrintFont.GetHeight(e.Graphics);
                    xPos = LeftMargin;
                    emptyRow = false;
                }
                // Cells start one unit inside the left margin. Each column then advances by 1 +
                // width × font size. Example: width 10 at 6 points moves x by 61.
                float nNewxPos = LeftMargin + 1;
                float sepLinePosLeft = 0;
                foreach (EpColumn col in row.Clumns)
                {
                    PrintFont = new Font(DETAIL_FONT, DetailFontSize, FontStyle.Regular);
                    LineHeight = PrintFont.GetHeight(e.Graphics);

                    // The separator line under this row starts at the column whose index matches
                    // SeparatorLineLeftMostColumn. If none matches, sepLinePosLeft stays 0 and
                    // PrintSeparatorLine falls back to LeftMargin.
                    if (col.EpColumnIndex == row.SeparatorLineLeftMostColumn)
                    {
                        sepLinePosLeft = nNewxPos;
                    }
                    PrintDetailRow(nNewxPos, col, e);
                    nNewxPos += 1 + (col.EpColumnWidth * PrintFont.SizeInPoints);

                }
                // PrintDetailRow reset LineHeight for each cell, so the row height is that of the
                // last column's font.
                yPos = yPos + LineHeight;
                // Taken before the separator line moves yPos, so vertical column lines on a page
                // break end just under this row's text.
                float nextyPos = yPos + 1;

                if (Setovanje.SeparatorLines && (!emptyRow))
                {
                    PrintSeparatorLine(e, ref xPos, ref yPos, LeftMargin, sepLinePosLeft);
                }

                // Breaks the page once the cursor is within three line heights of the bottom.
                // Example: Bottom 1109 and LineHeight 9.6 trigger at yPos ≥ 1080.2.
                if (yPos >= BottomMargin - (3 * LineHeight))
                {
                    yPos = BottomMargin - (3 * LineHeight);

                    EndPage(e);

                    if (p <= DetailRowsCount)
                    {
                        // The next page starts at row p + 1. If p was the last row, the next
                        // page's loop is skipped and that page holds only the title, summary and
                        // title footer.
                        e.HasMorePages = true;
                        PrintColumnSeparatorLine(e, yPosColumnSeparator, nextyPos);
                        //pozicija za iscrtavanje sledece stranice
                        mI = p + 1;
                        return;
                    }
                    else
                    {
                        e.HasMorePages = false;
                        PrintColumnSeparatorLine(e, yPosColumnSeparator, nextyPos);
                        yPos = BottomMargin - (2 * LineHeight);
                        PrintFooterLine(e, ref xPos, ref yPos, LeftMargin);
                        PageNbr = 0;
                        p = 0;
                        mI = 0;
                        return;
                    }

                }
            }
            // Reached when every remaining row fitted, so this is the last page. Vertical column
            // lines end two units above the cursor.
            e.HasMorePages = false;
            PrintColumnSeparatorLine(e, yPosColumnSeparator, yPos - 2);

            if (this.Setovanje.PrintSummaryRow)
            {
                // Moves the cursor up 3.25 so the summary's separator lines sit close under the
                // last row.
                yPos = yPos - 3.25f;
                PrintReportFooter(e);
            }
            if (this.TitleFooter.Count > 0)
            {
                PrintTitleFooter(e);
            }
            // Footer line two line heights above the bottom margin. Resetting PageNbr and mI lets
            // a later pass over the same document start again at page 1, row 0.
            yPos = BottomMargin - (2 * LineHeight);
            PrintFooterLine(e, ref xPos, ref yPos, LeftMargin);
            PageNbr = 0;
            mI = 0;
        }

        /// <summary>
        /// Draws each TitleFooter row under the summary. Cells are drawn in bold through
        /// PrintReportSummary, with a vertical line at each cell's left edge, and each row advances
        /// yPos by one text height. A box is then drawn from the current xPos at the starting yPos
        /// + 1. Its width is the printable width divided by the column count of the last row, and
        /// its height is the summed row heights plus one more, minus 4.
        /// </summary>
        private void PrintTitleFooter(PrintPageEventArgs e)
        {
            float singleColumnWidth = RightMargin - LeftMargin;
            float odakle = 0;
            float lineHeightTmp = this.yPos;
            float lineHeightTmpVertikalno = 0;
            
            // Measured with the font in use before the detail font is recreated. Inside the loop
            // it is re-measured with the detail font.
            float textHeight = this.PrintFont.GetHeight(e.Graphics);
            float nNewxPos = LeftMargin;

            PrintFont = new Font(DETAIL_FONT, DetailFontSize, FontStyle.Regular);
            for (int rrr = 0; rrr < this.TitleFooter.Count; rrr++)
            {
                EpDetailRow TitleFooterDetailRow = this.TitleFooter[rrr];

                odakle = singleColumnWidth / this.TitleFooter[rrr].Clumns.Count;
                yPos = yPos +  1;
                nNewxPos = LeftMargin + 1;
                foreach (EpColumn col in TitleFooterDetailRow.Clumns)
                {
                    textHeight = this.PrintFont.GetHeight(e.Graphics);
                    PrintReportSummary(nNewxPos, col, e);
                    e.Graphics.DrawLine(Setovanje.VerticalLinePen, nNewxPos, yPos , nNewxPos , yPos + textHeight  );
                    nNewxPos += 1 + (col.EpColumnWidth * PrintFont.SizeInPoints);
                }
                yPos = yPos + textHeight;
                lineHeightTmpVertikalno = lineHeightTmpVertikalno + textHeight;
            }
            lineHeightTmpVertikalno = lineHeightTmpVertikalno + textHeight;
            e.Graphics.DrawRectangle(Setovanje.DrawBoxPen, xPos, lineHeightTmp + 1, odakle, lineHeightTmpVertikalno - 4);
        }

        /// <summary>
        /// Print out the report title
        /// </summary>
        /// <param name="e"></param>
        private void PrintTitle(PrintPageEventArgs e)
        {
            PageNbr = PageNbr + 1;
            PrintPageNumber(e.Graphics);



            xPos = LeftMargin;

            //naziv preduzeca
            if (aktivnoPreduzece)
            {
                // Company rows are left-aligned at LeftMargin + 1. Each row advances by the line
                // height of its last column's font, plus one unit.
                foreach (EpReportTitleHeaderRow row in aktivnoPreduzeceHeader)
                {
                    yPos = yPos + 1;
                    foreach (EpColumn col in row.EpTitleHeaderColumns)
                    {
                        Font titlePF = new Font(DETAIL_FONT, col.ColumnStyle.EpColumnFont.Size, col.ColumnStyle.EpColumnFontStyle);
                        LineHeight = titlePF.GetHeight(e.Graphics);
                        sz = e.Graphics.MeasureString(col.EpValue.ToString(), titlePF);
                        TextWidth = sz.Width;
                        LineWidth = RightMargin + LeftMargin;
                        e.Graphics.DrawString(col.EpValue.ToString(), titlePF, col.ColumnStyle.EpColumnForeColorDrawBrush, xPos + 1, yPos, new StringFormat());
                        xPos = LeftMargin;

                    }
                    yPos = yPos + LineHeight;
                }
            }

            //naslov izvestaja
            foreach (EpReportTitleHeaderRow row in NaslovIzvestaja)
            {
                yPos = yPos + 1;
                foreach (EpColumn col in row.EpTitleHeaderColumns)
                {
                    Font titlePF = new Font(DETAIL_FONT, col.ColumnStyle.EpColumnFont.Size, col.ColumnStyle.EpColumnFontStyle);
                    LineHeight = titlePF.GetHeight(e.Graphics);
                    sz = e.Graphics.MeasureString(col.EpValue.ToString(), titlePF);
                    TextWidth = sz.Width;
                    LineWidth = RightMargin + LeftMargin;
                    // Centres each title column between the margins using the LineWidth rule on
                    // the field above.
                    xPos = (LineWidth - TextWidth) / 2;
                    e.Graphics.DrawString(col.EpValue.ToString(), titlePF, col.ColumnStyle.EpColumnForeColorDrawBrush, xPos + 1, yPos, new StringFormat());
                    xPos = LeftMargin;

                }
                yPos = yPos + LineHeight;
            }

            //naziv izvestaja
            float odakle = 0;
            float lineHeightTmp = this.yPos;
            float lineHeightTmpVertikalno = 0;

            float nNewxPos = LeftMargin;
            // Each TitleHeader row splits the printable width into equal slots. Example: Left 20,
            // Right 762 and two columns give 371 per slot, with text at x 21 and 392. A
            // LineSeparator row draws one full-width line instead of text, but its LineHeight is
            // still added to the box height.
            foreach (EpReportTitleHeaderRow titleVar in TitleHeader)
            {
                odakle = (RightMargin - nNewxPos) / titleVar.EpTitleHeaderColumns.Count;

                yPos = yPos + 1;
                xPos = LeftMargin;
                if (titleVar.LineSeparator)
                {
                    PrintHorizontalLine(e, 1);
                }
                else
                {
                    foreach (EpColumn col in titleVar.EpTitleHeaderColumns)
                    {
                        Font titlePF = new Font(DETAIL_FONT, col.ColumnStyle.EpColumnFont.Size, col.ColumnStyle.EpColumnFontStyle);
                        LineHeight = titlePF.GetHeight(e.Graphics);
                        sz = e.Graphics.MeasureString(col.EpValue.ToString(), titlePF);
                        TextWidth = sz.Width;
                        LineWidth = RightMargin + LeftMargin;
                        e.Graphics.DrawString(col.EpValue.ToString(), titlePF, col.ColumnStyle.EpColumnForeColorDrawBrush, xPos + 1, yPos, new StringFormat());
                        xPos = xPos + odakle;
                    }
                    yPos = yPos + LineHeight;
                }
                lineHeightTmpVertikalno = lineHeightTmpVertikalno + LineHeight;
            }
            xPos = LeftMargin;
            // The two boxes span the first two slots of the last TitleHeader row's division, from
            // the block top to its summed height minus 4.
            e.Graphics.DrawRectangle(Setovanje.DrawBoxPen, xPos, lineHeightTmp + 1, odakle, lineHeightTmpVertikalno - 4);
            e.Graphics.DrawRectangle(Setovanje.DrawBoxPen, xPos + odakle, lineHeightTmp + 1, odakle, lineHeightTmpVertikalno - 4);

            

            PrintHorizontalLine(e, 2);

            // At this point PrintFont is still the italic page-number font set by PrintPageNumber.
            LineHeight = PrintFont.GetHeight(e.Graphics);
            nNewxPos = LeftMargin;
            // Vertical column lines start here, just under the title's double line.
            yPosColumnSeparator = yPos;

            PrintFont = new Font(DETAIL_FONT, DetailFontSize, FontStyle.Regular);

            yPos += 1;
            foreach (EpDetailRow singleDetailRow in DetaliRowHeader)
            {
                // Column-header cells use the same x stepping as detail cells, so headers and data
                // columns line up.
                nNewxPos = LeftMargin + 1;
                foreach (EpColumn col in singleDetailRow.Clumns)
                {
                    LineHeight = PrintFont.GetHeight(e.Graphics);
                    PrintColumnRedZaglavlja(nNewxPos, col, e);
                    if (col.LineSeparator)
                    {
                        // Columns flagged LineSeparator get a horizontal line through the middle
                        // of their cell.
                        PrintLineFromTo(e, nNewxPos, col.EpColumnWidth);
                    }
                    nNewxPos += 1 + (col.EpColumnWidth * PrintFont.SizeInPoints);

                }
                yPos = yPos + LineHeight;
            }
            // Pulls the cursor up one unit before the closing double line.
            yPos = yPos - 1;
            PrintHorizontalLine(e, 2);
        }

        /// <summary>
        /// Draws one detail cell, with its background fill, clipped to the right margin. Decimal
        /// values use the "N" format with the column's decimal count and number format info, so
        /// 1234.5 with 2 decimals and comma grouping shows as 1,234.50. A value of exactly 0 prints
        /// blank. Any exception leaves the cell undrawn and lets the page continue.
        /// </summary>
        private void PrintDetailRow(float nNewxPos, EpColumn col, PrintPageEventArgs e)
        {
            try
            {
                string myString = string.Empty;
                decimal numb;
                if (col.EpValue.GetType().FullName == "System.Decimal")
                {
                    numb = (decimal)col.EpValue;
                    myString = numb == 0 ? "" : numb.ToString("N" + col.EpNumberOfDecimals.ToString(), col.ColumnStyle.PrintNumberFormatInfo);

                }
                else
                {
                    myString = col.EpValue.ToString();
                }

                Font myPreFnt = new Font(DETAIL_FONT, DetailFontSize, col.ColumnStyle.EpColumnFontStyle);
                // Overwrites the shared LineHeight, which OnPrintPage then uses to advance to the
                // next row.
                LineHeight = myPreFnt.GetHeight(e.Graphics);
                float x = nNewxPos;
                float y = yPos;

                float width = (float)(col.EpColumnWidth * myPreFnt.SizeInPoints) - 1;

                // Keeps the last cell inside the right margin by shrinking its width.
                if (nNewxPos + width > RightMargin)
                {
                    width = RightMargin - nNewxPos - 1;
                }
                float height = LineHeight;
                RectangleF rect = new RectangleF(x, y, width, height);
                SolidBrush myFontBrush = new SolidBrush(col.ColumnStyle.EpColumnForeColor);
                e.Graphics.FillRectangle(col.ColumnStyle.EpColumnBackColorDrawBrush, rect);
                StringFormat format = new StringFormat();
                // Any alignment other than Left, Right or Center keeps the StringFormat default,
                // which is near alignment.
                if (col.ColumnStyle.EpColumnAlignment == HorizontalAlignment.Left)
                {
                    format.Alignment = StringAlignment.Near;
                }
                else if (col.ColumnStyle.EpColumnAlignment == HorizontalAlignment.Right)
                {
                    format.Alignment = StringAlignment.Far;
                }
                else if (col.ColumnStyle.EpColumnAlignment == HorizontalAlignment.Center)
                {
                    format.Alignment = StringAlignment.Center;
                }
                e.Graphics.DrawString(myString, myPreFnt, myFontBrush, rect, format);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each line is drawn two units below the previous one across the full printable width, and
        /// yPos ends two units lower per line.
        /// </summary>
        private void PrintHorizontalLine(PrintPageEventArgs e, int numberOfLines)
        {
            for (int l = 1; l <= numberOfLines; l++)
            {
                yPos = yPos + 2;
                x1 = LeftMargin;
                y1 = yPos;
                x2 = RightMargin;
                y2 = yPos;
                e.Graphics.DrawLine(Setovanje.HorizontalLinePen, x1, y1, x2, y2);
            }
        }

        /// <summary>
        /// Draws across one header cell at half the current line height. The width uses the same 1
        /// + width × size step as the cells, capped at RightMargin.
        /// </summary>
        private void PrintLineFromTo(PrintPageEventArgs e, float odakle, int dokle)
        {
            x1 = odakle;
            y1 = yPos + LineHeight / 2;
            x2 = x1 + 1 + (dokle * PrintFont.SizeInPoints);
            if (x2 > RightMargin)
            {
                x2 = RightMargin;
            }
            y2 = y1;
            e.Graphics.DrawLine(Setovanje.HorizontalLinePen, x1, y1, x2, y2);
        }

        /// <summary>
        /// Adds four units per row: two before the line and two after. Only yPos is changed through
        /// the ref parameters.
        /// </summary>
        private void PrintSeparatorLine(PrintPageEventArgs e, ref float xPos, ref float yPos, float LeftMargin, float sepLineLeft)
        {
            yPos = yPos + 2;
            x1 = (sepLineLeft <= 0) ? LeftMargin : sepLineLeft;
            y1 = yPos;
            x2 = RightMargin;
            y2 = yPos;
            e.Graphics.DrawLine(Setovanje.HorizontalLinePen, x1, y1, x2, y2);
            yPos = yPos + 2;
        }

        /// <summary>
        /// Draws one vertical line at the left edge of each header column, from nTop to nBottom.
        /// These lines start at LeftMargin while cells start at LeftMargin + 1, so each line sits
        /// one unit left of its cell. No line is drawn after the last column.
        /// </summary>
        private void PrintColumnSeparatorLine(PrintPageEventArgs e, float nTop, float nBottom)
        {

            PrintFont = new Font(DETAIL_FONT, DetailFontSize, FontStyle.Regular);

            foreach (EpDetailRow headerRow in DetaliRowHeader)
            {
                float nNewxPos = LeftMargin;
                foreach (EpColumn headerCol in headerRow.Clumns)
                {
                    e.Graphics.DrawLine(Setovanje.VerticalLinePen, nNewxPos, nTop, nNewxPos, nBottom);
                    nNewxPos += 1 + (headerCol.EpColumnWidth * PrintFont.SizeInPoints);
                }
            }
        }

        private void EndPage(PrintPageEventArgs e)
        {
            // Sets x1/x2 to the full width, which the following PrintFooterLine uses for its
            // horizontal line. The footer is drawn only when PrintFooter is on.
            yPos = BottomMargin - (3 * LineHeight);
            yPos += 10;
            x1 = LeftMargin;
            y1 = yPos;
            x2 = RightMargin;
            y2 = yPos;
            if (Setovanje.PrintFooter)
            {
                PrintFooterLine(e, ref xPos, ref yPos, LeftMargin);
            }
        }

        /// <summary>
        /// Draws one column-header cell, truncated to EpColumnWidth characters. Example:
        /// "ABCDEFGHIJ" with width 6 prints "ABCDEF". Alignment and clipping follow the detail-cell
        /// rules.
        /// </summary>
        private void PrintColumnRedZaglavlja(float nNewxPos, EpColumn col, PrintPageEventArgs e)
        {
            string myString = col.EpValue.ToString();
            if (myString.Length > col.EpColumnWidth)
            {
                myString = myString.Substring(0, col.EpColumnWidth);
            }
            Font myFont = new Font(DETAIL_FONT, DetailFontSize, col.ColumnStyle.EpColumnFontStyle);
            float x = nNewxPos;
            float y = yPos;
            float width = (float)(col.EpColumnWidth * myFont.SizeInPoints) - 1;
            if (nNewxPos + width > RightMargin)
            {
                width = RightMargin - nNewxPos - 1;
            }
            float height = LineHeight;
            RectangleF rect = new RectangleF(x, y, width, height);
            e.Graphics.FillRectangle(col.ColumnStyle.EpColumnBackColorDrawBrush, rect);
            StringFormat format = new StringFormat();
            if (col.ColumnStyle.EpColumnAlignment == HorizontalAlignment.Left)
            {
                format.Alignment = StringAlignment.Near;
            }
            else if (col.ColumnStyle.EpColumnAlignment == HorizontalAlignment.Right)
            {
                format.Alignment = StringAlignment.Far;
            }
            else if (col.ColumnStyle.EpColumnAlignment == HorizontalAlignment.Center)
            {
                format.Alignment = StringAlignment.Center;
            }
            SolidBrush myFontBrush = new SolidBrush(col.ColumnStyle.EpColumnForeColor);
            e.Graphics.DrawString(myString, myFont, myFontBrush, rect, format);
        }

        private void PrintPageNumber(Graphics g)
        {
            // Replaces the shared PrintFont with a 6-point italic font, which later measurements
            // in PrintTitle pick up.
            PrintFont = new Font(DETAIL_FONT, 6, FontStyle.Italic);

            xPos = RightMargin - (10 * CharWidth);

            g.DrawString("Strana br : " + PageNbr.ToString(), PrintFont, Brushes.Black, xPos, yPos, new StringFormat());
        }

        /// <summary>
        /// Draws the horizontal footer line at yPos using the x1/x2 left by the previous line
        /// helper, then the print-time text four units below it. The current PrintFont is disposed
        /// and replaced with a 6.25-point font.
        /// </summary>
        private void PrintFooterLine(PrintPageEventArgs e, ref float xPos, ref float yPos, float LeftMargin)
        {
            y1 = yPos;
            y2 = yPos;
            e.Graphics.DrawLine(Setovanje.HorizontalLinePen, x1, y1, x2, y2);
            yPos = yPos + 4;

            PrintFont.Dispose();
            PrintFont = new Font(DETAIL_FONT, 6.25f);

            xPos = LeftMargin;

            e.Graphics.DrawString(FooterText, PrintFont, Brushes.Black, xPos + 1, yPos, new StringFormat());
        }

        /// <summary>
        /// Frames the single summary row with two full-width lines above and two below, each adding
        /// three units to yPos. Cells are aligned with the detail columns.
        /// </summary>
        private void PrintReportFooter(PrintPageEventArgs e)
        {
            PrintTotalSeparatorLine(e, ref xPos, ref yPos, LeftMargin);
            PrintTotalSeparatorLine(e, ref xPos, ref yPos, LeftMargin);
            float lineHeight = PrintFont.GetHeight(e.Graphics);
            float nNewxPos = LeftMargin;
            PrintFont = new Font(DETAIL_FONT, DetailFontSize, FontStyle.Regular);
            yPos += 1;
            nNewxPos = LeftMargin + 1;
            // Only the first summary row is drawn; CreateReportSummaryRow adds exactly one per
            // run.
            foreach (EpColumn col in ReportSummary[0].Clumns)
            {
                lineHeight = PrintFont.GetHeight(e.Graphics);
                PrintReportSummary(nNewxPos, col, e);
                nNewxPos += 1 + (col.EpColumnWidth * PrintFont.SizeInPoints);
            }
            yPos += lineHeight;
            PrintTotalSeparatorLine(e, ref xPos, ref yPos, LeftMargin);
            PrintTotalSeparatorLine(e, ref xPos, ref yPos, LeftMargin);
        }

        /// <summary>
        /// Advances yPos by 2, draws a full-width line with the vertical-line pen, then advances by
        /// 1 more.
        /// </summary>
        private void PrintTotalSeparatorLine(PrintPageEventArgs e, ref float xPos, ref float yPos, float LeftMargin)
        {
            yPos = yPos + 2;
            x1 = LeftMargin;
            y1 = yPos;
            x2 = RightMargin;
            y2 = yPos;
            e.Graphics.DrawLine(Setovanje.VerticalLinePen, x1, y1, x2, y2);
            yPos = yPos + 1;
        }

        /// <summary>
        /// Draws a summary or title-footer cell in bold. Empty text is skipped entirely, with no
        /// background fill; this covers DBNull values and decimal zeros, which format as empty.
        /// Summed columns also get a dark gray frame 1 unit wider on each side and 2 units taller
        /// above and below the cell.
        /// </summary>
        private void PrintReportSummary(float nNewxPos, EpColumn col, PrintPageEventArgs e)
        {
            string myString = string.Empty;
            decimal numb;

            if (col.EpValue.GetType().FullName == "System.Decimal")
            {
                numb = (decimal)col.EpValue;
                myString = numb == 0 ? "" : numb.ToString("N" + col.EpNumberOfDecimals.ToString(), col.ColumnStyle.PrintNumberFormatInfo);

            }
            else
            {
                myString = col.EpValue.ToString();
            }
            if (myString != String.Empty)
            {
                Font mPreFnt = new Font(DETAIL_FONT, DetailFontSize, FontStyle.Bold);
                LineHeight = mPreFnt.GetHeight(e.Graphics);
                float x = nNewxPos;
                float y = yPos;
                float width = (float)(col.EpColumnWidth * mPreFnt.SizeInPoints) - 1;
                if (nNewxPos + width > RightMargin)
                {
                    width = RightMargin - nNewxPos - 1;
                }
                float height = LineHeight;
                RectangleF rect = new RectangleF(x, y, width, height);

                e.Graphics.FillRectangle(col.ColumnStyle.EpColumnBackColorDrawBrush, rect);
                StringFormat format = new StringFormat();
                if (col.ColumnStyle.EpColumnAlignment == HorizontalAlignment.Left)
                {
                    format.Alignment = StringAlignment.Near;
                }
                else if (col.ColumnStyle.EpColumnAlignment == HorizontalAlignment.Right)
                {
                    format.Alignment = StringAlignment.Far;
                }
                else if (col.ColumnStyle.EpColumnAlignment == HorizontalAlignment.Center)
                {
                    format.Alignment = StringAlignment.Center;
                }
                e.Graphics.DrawString(myString, mPreFnt, col.ColumnStyle.EpColumnForeColorDrawBrush, rect, format);

                if (col.EpColumnSum)
                {
                    Pen linia = new Pen(Color.DarkGray);
                    e.Graphics.DrawRectangle(linia, rect.X - 1, rect.Y - 2, rect.Width + 2, rect.Height + 4);
                }
            }
        }
        #endregion  

    }
}
