/*
 * Lays out and prints a tabular report through a WinForms PrintDocument, either in a maximized
 * preview dialog or straight to the printer. Callers fill the subtitle, column-header and
 * detail-row collections, set the title and company lines, then call ReportExecute, whose
 * overloads all reach RptExecute, which wires OnPrintPage to the document's PrintPage event. Each
 * OnPrintPage call draws the frame, title block, subtitle rows and column headers, then detail
 * rows starting at the shared index mI until the page fills, adding sum columns into the footer
 * row as it goes. Drawing state such as yPos, LineHeight, PrintFont and the x1..y2 line ends lives
 * in fields, so the helpers depend on the order in which OnPrintPage calls them. The footer row's
 * columns are built from the first detail row inserted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using AltaZo.Base.Kolekcije;
using BibliotekaKlasa.Types;

namespace AltaZo.Reports
{
  public class EpPrintDocReport
  {
    private const string DETAIL_FONT = "Tahoma";
    /// <summary>
    /// RptExecute fixes the detail size at DETAIL_FONT_SIZE_160; DETAIL_FONT_SIZE_96 sizes subtitle
    /// rows and DETAIL_FONT_SIZE_120 the company name and report-header text.
    /// </summary>
    private const int DETAIL_FONT_SIZE_80 = 10;
    private const int DETAIL_FONT_SIZE_96 = 9;
    private const int DETAIL_FONT_SIZE_120 = 8;
    private const int DETAIL_FONT_SIZE_160 = 6;
    private const bool DETAIL_FONT_BOLD = true;
    private string nazivFirme = string.Empty;
    private string adresaFirme = string.Empty;
    private string mestoFirme = string.Empty;
    private string pomocniTitle = string.Empty;
    /// <summary>
    /// Top y of the vertical column lines, recorded by PrintExtantColumnHeaders on each page before
    /// PrintColumnSeparatorLine draws down from it.
    /// </summary>
    private float yPosColumnSeparator = 0;

    private PrintDocument PrintDoc;
    private EpDetaljniRedovi detaljniRedovi = new EpDetaljniRedovi();
    private EpZaglavljeDetaljnogReda zaglavljeDetaljnogReda = new EpZaglavljeDetaljnogReda();
    private EpReportHeaders reportHeader = new EpReportHeaders();
    private EpReportFooter reportFooter = new EpReportFooter();

    /// <summary>
    /// mI is the index of the next detail row to draw and carries over between PrintPage calls;
    /// miNL is the row count captured when the run starts.
    /// </summary>
    private int miNL, mI, miChrPerLine;
    /// <summary>
    /// Incremented by PrintTitle once per page and set back to 0 when the last page is finished.
    /// </summary>
    private int PageNbr;
    private float DetailFontSize;
    private string sFooter;
    /// <summary>
    /// LineHeight is overwritten by most drawing helpers, and later steps advance yPos by whatever
    /// height the last font left in it.
    /// </summary>
    private float LineHeight, LineWidth;
    /// <summary>
    /// Current pen position; every drawing helper reads yPos and most move it down.
    /// </summary>
    private float xPos, yPos;
    private Font PrintFont;
    private float CharWidth;
    private string _Title = string.Empty;
    private bool _SepLines = true;
    private float _TitleFontSize = 14;
    private TitleStyle _TitleFontStyle = TitleStyle.Bold;
    private bool _PrintFooter = true;
    private bool _DrawBox = true;
    private SizeF sz;
    private float TextWidth;
    private string sPageNbr;
    /// <summary>
    /// With the OneTenthInch default, GetOneMarginExtender pulls each edge of the page frame in by
    /// 5 more units.
    /// </summary>
    private MarginExtender _LeftMarginExtender =
    MarginExtender.OneTenthInch;
    private MarginExtender _RightMarginExtender =
    MarginExtender.OneTenthInch;
    private MarginExtender _TopMarginExtender =
    MarginExtender.OneTenthInch;
    private MarginExtender _BottomMarginExtender =
    MarginExtender.OneTenthInch;
  
    public EpReportFooter ReportFooter
    {
      get { return reportFooter; }
    }

    public EpReportHeaders ReportHeader
    {
      get { return reportHeader; }
    }

    public EpZaglavljeDetaljnogReda ZaglavljeDetaljnogReda
    {
      get { return zaglavljeDetaljnogReda; }
    }

    public EpDetaljniRedovi DetaljniRedovi
    {
      get { return detaljniRedovi; }
    }

    public string PomocniTitle
    {
      get { return pomocniTitle; }
      set { pomocniTitle = value; }
    }
    public string NazivFirme
    {
      get { return nazivFirme; }
      set { nazivFirme = value; }
    }

    public string AdresaFirme
    {
      get { return adresaFirme; }
      set { adresaFirme = value; }
    }

    public string MestoFirme
    {
      get { return mestoFirme; }
      set { mestoFirme = value; }
    }
    

    public string Title
    {
      get { return _Title; }
      set { _Title = value; }
    }

    public bool SepLines
    {
      get { return _SepLines; }
      set { _SepLines = value; }
    }

    public float TitleFontSize
    {
      get { return _TitleFontSize; }
      set { _TitleFontSize = value; }
    }

    public TitleStyle TitleFontStyle
    {
      get { return _TitleFontStyle; }
      set { _TitleFontStyle = value; }
    }

    public bool PrintFooter
    {
      get { return _PrintFooter; }
      set { _PrintFooter = value; }
    }

    public bool DrawBox
    {
      get { return _DrawBox; }
      set { _DrawBox = value; }
    }

    private bool Portrait = true;
    private float x1, y1, x2, y2;
    private float LeftMargin, RightMargin;
    private float TopMargin, BottomMargin;
    /// <summary>
    /// Shared dark-gray pen for the horizontal rules, the footer line and the vertical column
    /// lines.
    /// </summary>
    private Pen drPen = new Pen(Color.DarkGray, 1);
    /// <summary>
    /// Subscribing here means the footer layout follows whichever detail row is inserted at index
    /// 0.
    /// </summary>
    public EpPrintDocReport()
    {
      DetaljniRedovi.Inserted += new AltaZo.Base.Kolekcije.CollectionChange(OnInsertedStavka);
    }

    /// <summary>
    /// Builds the footer row from the first detail row: one footer column per detail column,
    /// copying width, alignment, colors, font style and the sum flag, with empty text. Columns are
    /// appended, so another insertion at index 0 adds another full set.
    /// </summary>
    protected virtual void OnInsertedStavka(int index, object value)
    {
      if (index == 0)
      {
        foreach (EpKolona col in ((EpDetaljniRed)value).Kolone)
        {
          EpKolona reportFooterCol = new EpKolona(col.Value, col.ColumnWidth, col.ColumnAlignment, col.ColumnForeColor, col.ColumnFontStyle, col.ColumnSum);
          reportFooterCol.ColumnText = string.Empty;
          reportFooterCol.ColumnBackColor = col.ColumnBackColor;

          // The placeholder keeps the source column's type family (0 for decimal,
          // DateTime.MinValue for dates, empty string otherwise), which decides how
          // DrawStringReportFooter formats it.
          string fullName = reportFooterCol.Value.GetType().FullName;
          switch (fullName)
          {
            case "System.Decimal":
              reportFooterCol.SetValue = 0;
              break;
            case "System.DateTime":
              reportFooterCol.SetValue = DateTime.MinValue;
              break;
            default:
              reportFooterCol.SetValue = string.Empty;
              break;
          }

          // Footer position n pairs with column n of the first row; OnPrintPage finds the footer
          // column through the detail column's ColumnIndex, so those indexes must match positions.
          ReportFooter.Kolone.Add(reportFooterCol);
        }
      }
    }

    /// <summary>
    /// Defaults to preview in portrait orientation.
    /// </summary>
    public void ReportExecute()
    {
      RptExecute(PrintPreview.Preview, PrintOrientation.Portrait);
    }

    public void ReportExecute(PrintPreview PVOption, PrintOrientation PVOrientation)
    {
      RptExecute(PVOption, PVOrientation);
    }

    public void ReportExecute(PrintPreview PVOption)
    {
      RptExecute(PVOption, PrintOrientation.Portrait);
    }

    public void ReportExecute(PrintOrientation PVOrientation)
    {
      RptExecute(PrintPreview.Preview, PVOrientation);
    }

    /// <summary>
    /// Sets up one print run: resets the row cursor, creates a fresh PrintDocument bound to
    /// OnPrintPage and either previews or prints it.
    /// </summary>
    private void RptExecute(PrintPreview PVOption, PrintOrientation Layout)
    {
      Portrait = (Layout == PrintOrientation.Portrait);
      // miChrPerLine only seeds a local in OnPrintPage.
      miChrPerLine = 160;
      // Captured once per run, so every page shows the same print time.
      sFooter = "Vreme štampanja: " + System.DateTime.Now.ToString();

      // Every detail, column-header and footer cell is drawn at this 6 pt size, and column widths
      // scale with it.
      DetailFontSize = DETAIL_FONT_SIZE_160;
      miNL = DetaljniRedovi.Count;

      // With no rows the user gets a message box and no print job is created.
      if (DetaljniRedovi.Count == 0)
      {
        MessageBox.Show("No lines to print in report string.");
      }
      else
      {
        mI = 0;
        PrintDoc = new PrintDocument();
        PrintDoc.PrintPage += new PrintPageEventHandler(OnPrintPage);
        // Orientation is applied through the default page settings, so every page of the run
        // shares it.
        PrintDoc.DefaultPageSettings.Landscape = Layout == PrintOrientation.Landscape;
        PrintDoc.DocumentName = _Title;
        if (PVOption == PrintPreview.Preview)
        {
          PrintPreviewDialog pr = new PrintPreviewDialog();
          pr.Document = PrintDoc;
          pr.WindowState = FormWindowState.Maximized;
          pr.StartPosition = FormStartPosition.CenterParent;
          // ShowDialog blocks until the preview is closed; the dialog renders the pages by raising
          // OnPrintPage.
          pr.ShowDialog(pr.Owner);
          pr.Dispose();
        }
        else
        {
          // Print raises OnPrintPage once per page until HasMorePages comes back false.
          PrintDoc.Print();
        }
      }
    }

    /// <summary>
    /// Detaljni red je spisak dokumenata sa iznosima i svim podacima koji se prikazuju kao
    /// detalj u okviru izvestaja
    /// </summary>
    /// <param name="nNewxPos"></param>
    /// <param name="col"></param>
    /// <param name="e"></param>
    private void DrawStringDetaljniRed(float nNewxPos, EpKolona col, PrintPageEventArgs e)
    {
      // Any exception while formatting or drawing is swallowed, leaving this cell blank or partly
      // drawn while the rest of the page goes on.
      try
      {
        string mSTR = string.Empty;
        string fullName = col.Value.GetType().FullName;
        // Decimals get three fixed decimals (1234.5 prints as 1234.500), dates the current
        // culture's short date, anything else ToString.
        switch (fullName)
        {
          case "System.Decimal":
            mSTR = ((decimal)col.Value).ToString("#0.000");
            break;
          case "System.DateTime":
            mSTR = ((DateTime)col.Value).ToShortDateString();
            break;
          default:
            mSTR = col.Value.ToString();
            break;
        }

        Font fRed = new Font(DETAIL_FONT, DetailFontSize, col.ColumnFontStyle);
        // LineHeight is taken from this cell's font, so the caller's row advance uses the height
        // of the last cell drawn.
        LineHeight = fRed.GetHeight(e.Graphics);
        float x = nNewxPos;
        float y = yPos;
        // Width is ColumnWidth times the font's point size minus one: ColumnWidth 12 at 6 pt gives
        // 71, while callers step 73 to the next cell, leaving a 2-unit gap.
        float width = (col.ColumnWidth * fRed.SizeInPoints) - 1;

        // A cell that would cross the right margin is cut to end one unit before it; at x 760 with
        // width 71 and RightMargin 785 the width becomes 24.
        if (nNewxPos + width > RightMargin)
        {
          width = RightMargin - nNewxPos - 1;
        }

        float Height = LineHeight;
        RectangleF rect = new RectangleF(x, y, width, Height);

        SolidBrush backColor = new SolidBrush(col.ColumnBackColor);
        e.Graphics.FillRectangle(backColor, rect);

        StringFormat sfor = new StringFormat();
        // Any alignment other than these three keeps StringFormat's default Near.
        if (col.ColumnAlignment == Poravnanje.Left)
          sfor.Alignment = StringAlignment.Near;
        else if (col.ColumnAlignment == Poravnanje.Right)
          sfor.Alignment = StringAlignment.Far;
        else if (col.ColumnAlignment == Poravnanje.Center)
          sfor.Alignment = StringAlignment.Center;

        e.Graphics.DrawString(mSTR, fRed, col.ColumnDrawBrush, rect, sfor);
      }
      catch { }
    }

    /// <summary>
    /// Red zaglavlja je uvek header u okviru kolona detaljnog reda
    /// </summary>
    /// <param name="nNewxPos"></param>
    /// <param name="col"></param>
    /// <param name="e"></param>
    private void DrawStringRedZaglavlja(float nNewxPos, EpHeader col, PrintPageEventArgs e)
    {
      // Draws one column-header cell; the text is cut to ColumnWidth characters, so "Datum
      // dokumenta" with width 5 prints "Datum".
      string mSTR = col.ColumnText;
      if (mSTR.Length > col.ColumnWidth)
        mSTR = mSTR.Substring(0, col.ColumnWidth);

      Font fDetaljniRed = new Font(DETAIL_FONT, DetailFontSize, col.ColumnFontStyle);
      float x = nNewxPos;
      float y = yPos;
      float width = (col.ColumnWidth * fDetaljniRed.SizeInPoints) - 1;

      if (nNewxPos + width > RightMargin)
      {
        width = RightMargin - nNewxPos - 1;
      }

      // The height is the LineHeight left by the previous drawing step, because this method does
      // not measure its own font.
      float Height = LineHeight;
      RectangleF rect = new RectangleF(x, y, width, Height);

      SolidBrush backColor = new SolidBrush(col.ColumnBackColor);
      e.Graphics.FillRectangle(backColor, rect);

      StringFormat sfor = new StringFormat();
      if (col.ColumnAlignment == Poravnanje.Left)
        sfor.Alignment = StringAlignment.Near;
      else if (col.ColumnAlignment == Poravnanje.Right)
        sfor.Alignment = StringAlignment.Far;
      else if (col.ColumnAlignment == Poravnanje.Center)
        sfor.Alignment = StringAlignment.Center;

      // The fore color here is the row color that PrintExtantColumnHeaders copied onto the cell
      // just before the call.
      SolidBrush foreColor = new SolidBrush(col.ColumnForeColor);
      e.Graphics.DrawString(mSTR, fDetaljniRed, foreColor, rect, sfor);
    }

    /// <summary>
    /// Report header koji se implementira ispred kolona detaljnog reda i
    /// predstavlja eventualne podnaslove koji mogu da indikuju spisak kupca
    /// ili pogodbu i slicno
    /// </summary>
    /// <param name="nNewxPos"></param>
    /// <param name="col"></param>
    /// <param name="e"></param>
    private void DrawStringReportHeader(float nNewxPos, EpKolona col, PrintPageEventArgs e)
    {
      // Draws a report-header cell: text is trimmed, cut to ColumnWidth characters and trimmed
      // again, so the cut cannot leave trailing spaces.
      string mSTR = col.ColumnText;
      mSTR = mSTR.Trim();

      if (mSTR.Length > col.ColumnWidth)
        mSTR = mSTR.Substring(0, col.ColumnWidth);
      mSTR = mSTR.Trim();

      // Size is fixed at DETAIL_FONT_SIZE_120, so the cell width is ColumnWidth times 8 pt minus
      // one, independent of DetailFontSize.
      Font fRedZaglavlja = new Font(DETAIL_FONT, DETAIL_FONT_SIZE_120, col.ColumnFontStyle);
      float x = nNewxPos;
      float y = yPos;
      float width = (col.ColumnWidth * fRedZaglavlja.SizeInPoints) - 1;

      if (nNewxPos + width > RightMargin)
      {
        width = RightMargin - nNewxPos - 1;
      }

      float Height = LineHeight;
      RectangleF rect = new RectangleF(x, y, width, Height);
      StringFormat sfor = new StringFormat();
      // Text that still overflows the rectangle ends with an ellipsis; unlike the other cell
      // drawers no background is filled.
      sfor.Trimming = StringTrimming.EllipsisCharacter;
      if (col.ColumnAlignment == Poravnanje.Left)
        sfor.Alignment = StringAlignment.Near;
      else if (col.ColumnAlignment == Poravnanje.Right)
        sfor.Alignment = StringAlignment.Far;
      else if (col.ColumnAlignment == Poravnanje.Center)
        sfor.Alignment = StringAlignment.Center;

      e.Graphics.DrawString(mSTR, fRedZaglavlja, col.ColumnDrawBrush, rect, sfor);
    }

    /// <summary>
    /// Report footer predstavlja sumarni red detaljnog spiska
    /// </summary>
    /// <param name="nNewxPos"></param>
    /// <param name="col"></param>
    /// <param name="e"></param>
    private void DrawStringReportFooter(float nNewxPos, EpKolona col, PrintPageEventArgs e)
    {
      // Draws one footer (totals) cell; the value's type picks the format, and anything that fails
      // to format becomes empty.
      string mSTR = System.String.Empty;
      try
      {
        string fullName = col.Value.GetType().FullName;
        switch (fullName)
        {
          case "System.Decimal":
            mSTR = ((decimal)col.Value).ToString("#0.000");
            break;
          case "System.DateTime":
            // The DateTime.MinValue placeholder set by OnInsertedStavka prints as blank.
            if ((DateTime)col.Value == DateTime.MinValue)
              mSTR = string.Empty;
            else
              mSTR = ((DateTime)col.Value).ToShortDateString();
            break;
          default:
            // A value that is not a string makes this cast throw, and the catch below turns that
            // into an empty cell.
            mSTR = (string)col.Value;
            break;
        }
      }
      catch 
      {
        mSTR = string.Empty;   
      }

      // Empty cells are skipped entirely, background included.
      if (mSTR != string.Empty)
      {
        Font fRedZaglavlja = new Font(DETAIL_FONT, DetailFontSize, FontStyle.Bold);
        LineHeight = fRedZaglavlja.GetHeight(e.Graphics);
        float x = nNewxPos;
        float y = yPos;
        float width = (col.ColumnWidth * fRedZaglavlja.SizeInPoints) - 1;

        if (nNewxPos + width > RightMargin)
        {
          width = RightMargin - nNewxPos - 1;
        }

        float Height = LineHeight;
        RectangleF rect = new RectangleF(x, y, width, Height);

        SolidBrush backColor = new SolidBrush(col.ColumnBackColor);
        e.Graphics.FillRectangle(backColor, rect);

        StringFormat sfor = new StringFormat();
        if (col.ColumnAlignment == Poravnanje.Left)
          sfor.Alignment = StringAlignment.Near;
        else if (col.ColumnAlignment == Poravnanje.Right)
          sfor.Alignment = StringAlignment.Far;
        else if (col.ColumnAlignment == Poravnanje.Center)
          sfor.Alignment = StringAlignment.Center;

        e.Graphics.DrawString(mSTR, fRedZaglavlja, col.ColumnDrawBrush, rect, sfor);

        // Sum cells get a gray box one unit wider each side and two units taller each side: a cell
        // at (100, 500, 71, 10) gets a box at (99, 498, 73, 14).
        if (col.ColumnSum)
        {
          Pen rectanglePen = new Pen(Color.DarkGray);
          e.Graphics.DrawRectangle(rectanglePen, rect.X - 1, rect.Y - 2, rect.Width + 2, rect.Height + 4);
        }
      }
    }

    /// <summary>
    /// Draws one page: frame, title block, subtitles and column headers, then detail rows from mI
    /// until the page is full or the rows run out, keeping the footer totals up to date; the last
    /// page also gets the totals row.
    /// </summary>
    private void OnPrintPage(object sender, PrintPageEventArgs e)
    {
      // The totals restart with the first page of a run only: they add up the rows of every page.
      if (mI == 0 && ReportFooter.Kolone.Count > 0)
      {
        foreach (EpKolona col in ReportFooter.Kolone)
        {
          // Sum columns start at 0 with text "0.000", which is the text the row loop parses and
          // adds to.
          if (col.Value != null)
          {
            if (col.ColumnSum)
            {
              // resetuje se uvek footer pre njegovog popunjavanja...
              decimal zbir = 0m;
              col.SetValue = zbir;
              col.ColumnText = zbir.ToString("#0.000");
            }
          }
        }
      }

      int ChrPerLine = miChrPerLine;
      PrintFont = new Font(DETAIL_FONT, DetailFontSize);
      // Width of "M" in the detail font; PrintPageNumber positions the page number with it.
      sz = e.Graphics.MeasureString("M", PrintFont);
      CharWidth = sz.Width;

      float leftXt = 0;
      float rightXt = 0;
      float topYt = 0;
      float bottomYt = 0;
      GetMarginExtenders(ref leftXt, ref rightXt, ref topYt, ref bottomYt);
      // The frame is the page bounds pulled in by fixed offsets plus the extenders: bounds (0, 0,
      // 850, 1100) with 5 on every side give X 20, Y 20, width 765, height 1020, so RightMargin
      // 785 and BottomMargin 1040.
      Rectangle R = new Rectangle((int)(e.PageBounds.X + 15 + leftXt),
      (int)(e.PageBounds.Y + 15 + topYt), (int)(e.PageBounds.Width - (15 + 65 + rightXt)),
      (int)(e.PageBounds.Height - (15 + 60 + bottomYt)));

      RightMargin = R.Right;
      LeftMargin = R.Left;
      TopMargin = R.Top;
      BottomMargin = R.Bottom;

      xPos = LeftMargin;
      yPos = TopMargin;

      if (_DrawBox)
      {
        Pen RedPen = new Pen(System.Drawing.Color.DarkGray, 1);
        e.Graphics.DrawRectangle(RedPen, R);
      }

      // Order matters: each of these moves yPos down, and PrintExtantColumnHeaders records where
      // the vertical column lines start.
      PrintTitle(e);
      PrintAllExtantSubTitles(e);

      PrintFont = new Font(DETAIL_FONT, DetailFontSize, FontStyle.Bold);
      PrintExtantColumnHeaders(e);

      EpDetaljniRed redDetaljnog = null;
      bool isFinalLine = false;
      // Continues from the row after the last one drawn on the previous page.
      for (int i = mI; i < miNL; i++)
      {
        try
        {
          redDetaljnog = DetaljniRedovi[i];
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message);
          return;
        }
        // A row with no columns sets isFinalLine, which leaves out the separator line under it.
        if (redDetaljnog == null || redDetaljnog.Kolone.Count == 0)
          isFinalLine = true;
        else
        {
          LineHeight = PrintFont.GetHeight(e.Graphics);
          xPos = LeftMargin;
          isFinalLine = false;
        }

        // Cells start one unit right of the frame so the frame line stays visible.
        float zeroPos = LeftMargin + 1;
        foreach (EpKolona col in redDetaljnog.Kolone)
        {
          PrintFont = new Font(DETAIL_FONT, DetailFontSize, FontStyle.Regular);
          LineHeight = PrintFont.GetHeight(e.Graphics);
          DrawStringDetaljniRed(zeroPos, col, e);
          zeroPos += (col.ColumnWidth * PrintFont.SizeInPoints) + 1;

          if (ReportFooter.Kolone.Count > 0)
          {
            if (col.Value != null)
            {
              if (col.ColumnSum)
              {
                decimal zbir = 0m;
                try
                {
                  // The running total lives in the footer's text: "12.500" plus a value of 3.25
                  // becomes 15.75, stored as value and text "15.750". Text that fails to parse
                  // restarts the sum from 0.
                  zbir = Convert.ToDecimal(ReportFooter.Kolone[col.ColumnIndex].ColumnText);
                }
                catch { }
                // Values of sum columns must be boxed decimals; any other type makes this cast
                // throw out of the page handler.
                decimal sum = (decimal)col.Value;
                zbir += sum;
                ReportFooter.Kolone[col.ColumnIndex].SetValue = zbir;
                ReportFooter.Kolone[col.ColumnIndex].ColumnText = zbir.ToString("#0.000");
              }
            }
          }//if(ReportFooter.Kolone.Count > 0)
        }

        yPos = yPos + LineHeight;

        // Bottom of the row before its separator, where the vertical column lines stop if the page
        // breaks here.
        float yPosj = yPos + 1;
        if (_SepLines && !isFinalLine)
          PrintSeparatorLine(e, ref xPos, ref yPos, LeftMargin);

        // Breaks the page once yPos is within three line heights of the bottom margin: with
        // BottomMargin 1040 and LineHeight 9 that is at yPos 1013 or more.
        if (yPos >= (BottomMargin - (3 * LineHeight)))
        {
          yPos = BottomMargin - (3 * LineHeight);
          EndPage(e);
          if (i < miNL)
          {
            // Asks for another page; mI points past the row just drawn, and the next call redraws
            // title, subtitles and headers before continuing.
            e.HasMorePages = true;
            PrintColumnSeparatorLine(e, yPosColumnSeparator, yPosj);
            mI = i + 1;
            return;
          }
          else
          {
            e.HasMorePages = false;
            PrintColumnSeparatorLine(e, yPosColumnSeparator, yPosj);
            yPos = BottomMargin - (2 * LineHeight);
            PrintFooterLine(e, ref xPos, ref yPos, LeftMargin);
            PageNbr = 0;
            i = 0;
            mI = 0;
            return;
          }
        }
      }//for(int i = mI; i < miNL; i++)

      // Reached when all rows fit; this is the last page.
      e.HasMorePages = false;
      // Column lines stop 2 units above the current position.
      PrintColumnSeparatorLine(e, yPosColumnSeparator, yPos - 2);

      // Pulls the position up 3.25 units before the totals block and its double rules.
      yPos = yPos - (3.25f);
      PrintReportFooter(e);

      // The footer line sits two line heights above the bottom margin, regardless of where the
      // rows ended.
      yPos = BottomMargin - (2 * LineHeight);
      PrintFooterLine(e, ref xPos, ref yPos, LeftMargin);
      // Resetting the page number and row cursor lets a later run of the same document start again
      // at page 1 and row 0.
      PageNbr = 0;
      mI = 0;
    }

    /// <summary>
    /// Places the footer line near the bottom of a full page: BottomMargin 1040 and LineHeight 9
    /// give 1040 - 27 + 10 = 1023.
    /// </summary>
    private void EndPage(PrintPageEventArgs e)
    {
      yPos = BottomMargin - (3 * LineHeight);
      yPos = yPos + 10;
      // x1 and x2 are set here because PrintFooterLine draws between them without setting them.
      x1 = LeftMargin;
      y1 = yPos;
      x2 = RightMargin;
      y2 = yPos;

      if (_PrintFooter)
        PrintFooterLine(e, ref xPos, ref yPos, LeftMargin);
    }

    /// <summary>
    /// Draws a full-width rule 2 units below the position and leaves yPos 3 units lower in all; the
    /// totals block uses two of these above and two below.
    /// </summary>
    private void PrintTotalSeparatorLine(PrintPageEventArgs e, ref float xPos,
    ref float yPos, float LeftMargin)
    {
      yPos = yPos + 2;
      x1 = LeftMargin;
      y1 = yPos;
      x2 = RightMargin;
      y2 = yPos;
      e.Graphics.DrawLine(drPen, x1, y1, x2, y2);
      yPos = yPos + 1;
    }

    /// <summary>
    /// Same as PrintTotalSeparatorLine but moves 4 units in all, used between detail rows.
    /// </summary>
    private void PrintSeparatorLine(PrintPageEventArgs e, ref float xPos,
    ref float yPos, float LeftMargin)
    {
      yPos = yPos + 2;
      x1 = LeftMargin;
      y1 = yPos;
      x2 = RightMargin;
      y2 = yPos;
      e.Graphics.DrawLine(drPen, x1, y1, x2, y2);
      yPos = yPos + 2;
    }

    /// <summary>
    /// Draws a vertical line at the left edge of each header column from nTop to nBottom, with no
    /// line after the last column. With widths 10 and 20 at 6 pt the lines fall at LeftMargin and
    /// LeftMargin + 61.
    /// </summary>
    private void PrintColumnSeparatorLine(PrintPageEventArgs e, float nTop, float nBottom)
    {
      PrintFont = new Font(DETAIL_FONT, DetailFontSize, FontStyle.Regular);
      // The lines are drawn once per header row; rows with the same widths draw over the same x
      // positions.
      foreach (EpRedZaglavlja red in ZaglavljeDetaljnogReda)
      {
        float zeroPos = LeftMargin;
        foreach (EpHeader col in red.ColumnHeaders)
        {
          e.Graphics.DrawLine(drPen, zeroPos, nTop, zeroPos, nBottom);
          zeroPos += col.ColumnWidth * PrintFont.SizeInPoints + 1;
        }
      }
    }

    /// <summary>
    /// Draws the company block with the page number, then the centered title and optional subtitle.
    /// It increments PageNbr, so it must run exactly once per page.
    /// </summary>
    private void PrintTitle(PrintPageEventArgs e)
    {
      PageNbr++;
      if (NazivFirme != string.Empty)
      {
        yPos++;
        Font fDetaljniRed = new Font(DETAIL_FONT, DETAIL_FONT_SIZE_120, FontStyle.Bold);
        LineHeight = fDetaljniRed.GetHeight(e.Graphics);
        sz = e.Graphics.MeasureString(NazivFirme, fDetaljniRed);
        TextWidth = sz.Width;
        LineWidth = RightMargin + LeftMargin;
        e.Graphics.DrawString(NazivFirme, fDetaljniRed, Brushes.IndianRed, xPos + 1, yPos,
        new StringFormat());
        // The page number shares the company-name line, at the right.
        PrintPageNumber(e.Graphics);
        xPos = LeftMargin;
        yPos = yPos + LineHeight;

        if (AdresaFirme != string.Empty)
        {
          Font fAdresaFirme = new Font(DETAIL_FONT, 7, FontStyle.Regular);
          LineHeight = fAdresaFirme.GetHeight(e.Graphics);
          sz = e.Graphics.MeasureString(AdresaFirme, fAdresaFirme);
          TextWidth = sz.Width;
          LineWidth = RightMargin + LeftMargin;
          e.Graphics.DrawString(AdresaFirme, fAdresaFirme, Brushes.Black, xPos + 1, yPos,
          new StringFormat());
          yPos = yPos + LineHeight;
        }

        if (MestoFirme != string.Empty)
        {
          Font fMestoFirme = new Font(DETAIL_FONT, 7, FontStyle.Italic);
          LineHeight = fMestoFirme.GetHeight(e.Graphics);
          sz = e.Graphics.MeasureString(MestoFirme, fMestoFirme);
          TextWidth = sz.Width;
          LineWidth = RightMargin + LeftMargin;
          e.Graphics.DrawString(MestoFirme, fMestoFirme, Brushes.Black, xPos + 1, yPos,
          new StringFormat());
          yPos = yPos + LineHeight;
        }
      }
      else
      { 
        // Without a company name the page number stands alone on the first line, and the advance
        // uses whatever LineHeight the previous step left.
        yPos++;
        PrintPageNumber(e.Graphics);
        xPos = LeftMargin;
        yPos = yPos + LineHeight;
      }

      // Any TitleStyle other than the three checked falls back to the regular style.
      if(_TitleFontStyle == TitleStyle.BoldItalic)
      {
        PrintFont = new Font(DETAIL_FONT, _TitleFontSize, FontStyle.Bold | FontStyle.Italic);
      }
      else if(_TitleFontStyle == TitleStyle.Bold)
      {
        PrintFont = new Font(DETAIL_FONT, _TitleFontSize, FontStyle.Bold);
      }
      else if (_TitleFontStyle == TitleStyle.Italic)
      {
        PrintFont = new Font(DETAIL_FONT, _TitleFontSize, FontStyle.Italic);
      }
      else
      {
        PrintFont = new Font(DETAIL_FONT, _TitleFontSize);
      }
      LineHeight = PrintFont.GetHeight(e.Graphics);
      sz = e.Graphics.MeasureString(_Title, PrintFont);
      TextWidth = sz.Width;
      LineWidth = RightMargin + LeftMargin;
      // Centers between the margins: with LeftMargin 20, RightMargin 785 and a title 200 wide, x
      // is (805 - 200) / 2 = 302.5, so the text spans 302.5 to 502.5, around the midpoint 402.5.
      xPos = (LineWidth - TextWidth) / 2;
      e.Graphics.DrawString(_Title, PrintFont, Brushes.Black, xPos,
      yPos, new StringFormat());
      yPos = yPos + LineHeight;

      // The auxiliary title goes on its own centered line in 9 pt bold, only when it is non-empty.
      if (pomocniTitle.Length > 0)
      {
        PrintFont = new Font(DETAIL_FONT, 9, FontStyle.Bold);
        LineHeight = PrintFont.GetHeight(e.Graphics);
        sz = e.Graphics.MeasureString(pomocniTitle, PrintFont);
        TextWidth = sz.Width;
        LineWidth = RightMargin + LeftMargin;
        xPos = (LineWidth - TextWidth) / 2;
        e.Graphics.DrawString(pomocniTitle, PrintFont, Brushes.Black, xPos,
        yPos, new StringFormat());
        yPos = yPos + LineHeight;
      }
    }

    /// <summary>
    /// Draws the footer rule between x1 and x2 as set by the previous caller, then the print-time
    /// text 4 units below in 6.25 pt. It disposes the current PrintFont and replaces it, so callers
    /// must not hold on to that font.
    /// </summary>
    private void PrintFooterLine(PrintPageEventArgs e, ref float xPos, ref float yPos,
    float LeftMargin)
    {
      y1 = yPos;
      y2 = yPos;
      e.Graphics.DrawLine(drPen, x1, y1, x2, y2);
      yPos = yPos + 4;
      PrintFont.Dispose();
      PrintFont = new Font(DETAIL_FONT, 6.25f);
      xPos = LeftMargin;
      e.Graphics.DrawString(sFooter, PrintFont, Brushes.Black, xPos + 1, yPos,
      new StringFormat());
    }

    /// <summary>
    /// Draws each column-header row, then a double rule under the headers.
    /// </summary>
    private void PrintExtantColumnHeaders(PrintPageEventArgs e)
    {
      float fDetaljniRedHeight = PrintFont.GetHeight(e.Graphics);

      float zeroPos = LeftMargin;
      // The vertical column lines start here, just above the header rows.
      yPosColumnSeparator = yPos;
      PrintFont = new Font(DETAIL_FONT, DetailFontSize, FontStyle.Regular);
      yPos++;
      foreach (EpRedZaglavlja red in ZaglavljeDetaljnogReda)
      {
        zeroPos = LeftMargin + 1;
        foreach (EpHeader col in red.ColumnHeaders)
        {
          // The row's colors and font style are copied onto each header cell, so the cell's own
          // settings are overwritten on every page.
          col.ColumnBackColor = red.RowBackColor;
          col.ColumnForeColor = red.RowForeColor;
          col.ColumnFontStyle = red.RowFontStyle;

          fDetaljniRedHeight = PrintFont.GetHeight(e.Graphics);
          DrawStringRedZaglavlja(zeroPos, col, e);
          zeroPos += (col.ColumnWidth * PrintFont.SizeInPoints) + 1;
        }
        // Each header row advances by the regular detail font height.
        yPos = yPos + fDetaljniRedHeight;
      }

      // Two rules 2 units apart close the header block, and yPos ends 2 units below the second.
      yPos += 2;
      x1 = LeftMargin;
      y1 = yPos;
      x2 = RightMargin;
      y2 = yPos;
      e.Graphics.DrawLine(drPen, x1, y1, x2, y2);
      yPos = yPos + 2;

      x1 = LeftMargin;
      y1 = yPos;
      x2 = RightMargin;
      y2 = yPos;
      e.Graphics.DrawLine(drPen, x1, y1, x2, y2);
      yPos = yPos + 2;
    }

    /// <summary>
    /// Draws the totals row between double rules at the top and bottom; cells step by the same
    /// widths as detail rows so totals line up under their columns.
    /// </summary>
    private void PrintReportFooter(PrintPageEventArgs e)
    {
      PrintTotalSeparatorLine(e, ref xPos, ref yPos, LeftMargin);

      PrintTotalSeparatorLine(e, ref xPos, ref yPos, LeftMargin);

      float fDetaljniRedHeight = PrintFont.GetHeight(e.Graphics);
      float zeroPos = LeftMargin;
      PrintFont = new Font(DETAIL_FONT, DetailFontSize, FontStyle.Regular);

      yPos++;

      zeroPos = LeftMargin + 1;
      foreach (EpKolona col in ReportFooter.Kolone)
      {
        fDetaljniRedHeight = PrintFont.GetHeight(e.Graphics);
        DrawStringReportFooter(zeroPos, col, e);
        zeroPos += (col.ColumnWidth * PrintFont.SizeInPoints) + 1;
      }
      // Advances by the regular detail font height after the totals row.
      yPos = yPos + fDetaljniRedHeight;

      PrintTotalSeparatorLine(e, ref xPos, ref yPos, LeftMargin);

      PrintTotalSeparatorLine(e, ref xPos, ref yPos, LeftMargin);
    }

    /// <summary>
    /// Draws each report-header row as subtitle lines, then a rule under them without moving yPos.
    /// </summary>
    private void PrintAllExtantSubTitles(PrintPageEventArgs e)
    {
      float fDetaljniRedHeight = PrintFont.GetHeight(e.Graphics);
      float zeroPos = LeftMargin;
      PrintFont = new Font(DETAIL_FONT, DETAIL_FONT_SIZE_96, FontStyle.Bold);

      yPos++;

      foreach (EpReportHeader red in ReportHeader)
      {
        zeroPos = LeftMargin + 1;
        foreach (EpKolona col in red.Kolone)
        {
          fDetaljniRedHeight = PrintFont.GetHeight(e.Graphics);
          // Subtitle cells use the detail-row drawer, so they take DetailFontSize and fill their
          // background, while the step to the next cell uses the 9 pt bold font's size.
          DrawStringDetaljniRed(zeroPos, col, e);
          zeroPos += (col.ColumnWidth * PrintFont.SizeInPoints) + 1;
        }
        // Each subtitle row advances by the 9 pt bold height.
        yPos = yPos + fDetaljniRedHeight;
      }

      x1 = LeftMargin;
      y1 = yPos;
      x2 = RightMargin;
      y2 = yPos;
      e.Graphics.DrawLine(drPen, x1, y1, x2, y2);
    }

    /// <summary>
    /// Draws "Strana br : " and the page number at the current yPos, leaving PrintFont set to the 6
    /// pt italic font.
    /// </summary>
    private void PrintPageNumber(Graphics g)
    {
      PrintFont = new Font(DETAIL_FONT, DETAIL_FONT_SIZE_160, FontStyle.Italic);
      sPageNbr = PageNbr.ToString();
      // Starts ten "M" widths left of the right margin: with CharWidth 8 and RightMargin 785 the
      // text begins at 705.
      xPos = RightMargin - (10 * CharWidth);
      g.DrawString("Strana br : " + sPageNbr, PrintFont, Brushes.Black, xPos,
      yPos, new StringFormat());
    }

    /// <summary>
    /// Converts the four margin settings into offsets that OnPrintPage adds when building the page
    /// frame.
    /// </summary>
    private void GetMarginExtenders(ref float lmExt, ref float rmExt,
    ref float tmExt, ref float bmExt)
    {
      lmExt = GetOneMarginExtender(_LeftMarginExtender);
      rmExt = GetOneMarginExtender(_RightMarginExtender);
      tmExt = GetOneMarginExtender(_TopMarginExtender);
      bmExt = GetOneMarginExtender(_BottomMarginExtender);
    }

    /// <summary>
    /// Maps a margin setting to an offset in page units; None and any unlisted value give 0.
    /// </summary>
    private float GetOneMarginExtender(MarginExtender ext)
    {
      switch (ext)
      {
        case MarginExtender.None:
          return 0;
        case MarginExtender.OneTenthInch:
          return 5;
        case MarginExtender.OneQuarterInch:
          return 15;
        case MarginExtender.OneHalfInch:
          return 30;
        case MarginExtender.ThreeQuarterInch:
          return 45;
        case MarginExtender.OneInch:
          return 60;
        default:
          return 0;
      }
    }

  }//class EpPrintDocReport
}
