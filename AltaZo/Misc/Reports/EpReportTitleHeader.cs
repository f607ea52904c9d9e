/*
 * Builds the title block of a report as a list of EpReportTitleHeaderRow objects, each holding its
 * own EpColumns of cells. Most helpers create one row with a single 160-wide text cell, number it
 * by the current count and append it. The styled variants also copy a font size and style into
 * that cell. A row can evaluate a formula over its cells, much as a detail row does.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using AltaZo.Base.Kolekcije;

namespace AltaZo.Misc.Reports
{
/// <summary>
/// Summary description for EpReportTitleHeader.
/// </summary>
 public class EpReportTitleHeader : EpBaseCollection
 {
  /// <summary>
  /// Add report title separator row
  /// </summary>
  public void AddReportNaslovSeparator()
  {
   //added separate method for adding report title separators 
   EpReportTitleHeaderRow reportTitleHeader = new EpReportTitleHeaderRow(true);
   // The separator flag lives on the row; its single cell is an ordinary empty-text cell, not a
   // separator cell.
   reportTitleHeader.EpTitleHeaderRowIndex = this.Count;
   EpColumn newNaslov = new EpColumn("", 160);
   reportTitleHeader.EpTitleHeaderColumns.Add(newNaslov);
   this.List.Add(reportTitleHeader);
  }

  /// <summary>
  /// Add report title header
  /// </summary>
  /// <param name="tekstNaslova"></param>
  public void AddReportNaslov(string tekstNaslova)
  {
   EpReportTitleHeaderRow reportTitleHeader = new EpReportTitleHeaderRow();
   reportTitleHeader.EpTitleHeaderRowIndex = this.Count;
   EpColumn newNaslov = new EpColumn(tekstNaslova, 160);
   reportTitleHeader.EpTitleHeaderColumns.Add(newNaslov);
   this.List.Add(reportTitleHeader);
  }

  /// <summary>
  /// Add report title header with font settings
  /// </summary>
  /// <param name="tekstNaslova"></param>
  /// <param name="fontSize"></param>
  /// <param name="fontStyle"></param>
  public void AddReportNaslov(string tekstNaslova, float fontSize, FontStyle fontStyle)
  {
   // Builds a throwaway style whose font keeps the default family at the new size; the requested
   // style goes to EpColumnFontStyle, not into the Font itself.
   StyleOfColumn sc = new StyleOfColumn(); 
   sc.EpColumnFont = new Font(sc.EpColumnFont.FontFamily, fontSize);
   sc.EpColumnFontStyle = fontStyle;
   
   EpReportTitleHeaderRow reportTitleHeader = new EpReportTitleHeaderRow();
   reportTitleHeader.EpTitleHeaderRowIndex = this.Count;
   EpColumn newNaslov = new EpColumn(tekstNaslova, 160);
   reportTitleHeader.EpTitleHeaderColumns.Add(newNaslov);
   // The row has just one cell, so Count-1 is 0, the EpColumnIndex that EpColumns.Add gave it, and
   // the style is copied onto that cell.
   reportTitleHeader.SetColumnStyle(reportTitleHeader.EpTitleHeaderColumns.Count-1,sc);
   this.List.Add(reportTitleHeader);
  }
  
  /// <summary>
  /// Add head report text
  /// </summary>
  /// <param name="headerText"></param>
  public void AddTitleHeader(string headerText)
  {
   EpReportTitleHeaderRow reportTitleHeader = new EpReportTitleHeaderRow();
   reportTitleHeader.EpTitleHeaderRowIndex = this.Count;
   EpColumn newNaslov = new EpColumn(headerText, 160);
   reportTitleHeader.EpTitleHeaderColumns.Add(newNaslov);
   this.List.Add(reportTitleHeader);
  }
  /// <summary>
  /// Add head report text with font settings 
  /// </summary>
  /// <param name="headerText"></param>
  /// <param name="fontSize"></param>
  /// <param name="fontStyle"></param>
  public void AddTitleHeader(string headerText, float fontSize, FontStyle fontStyle)
  {
   StyleOfColumn sc = new StyleOfColumn(); 
   sc.EpColumnFont = new Font(sc.EpColumnFont.FontFamily, fontSize);
   sc.EpColumnFontStyle = fontStyle;
   
   EpReportTitleHeaderRow reportTitleHeader = new EpReportTitleHeaderRow();
   reportTitleHeader.EpTitleHeaderRowIndex = this.Count;
   EpColumn newNaslov = new EpColumn(headerText, 160);
   reportTitleHeader.EpTitleHeaderColumns.Add(newNaslov);
   reportTitleHeader.SetColumnStyle(reportTitleHeader.EpTitleHeaderColumns.Count-1,sc);
   this.List.Add(reportTitleHeader);
  }

  /// <summary>
  /// Add rows and columns
  /// </summary>
  /// <param name="headerRows"></param>
  /// <param name="headerRowColumns"></param>
  public void AddTitleHeaderRowsColumns(int headerRows,int headerRowColumns)
  {
   // Creates a grid of blank rows: arguments 2 and 3 give two rows, each with cells A, B and C
   // that have no value, empty text and width 0.
   for (int i = 0; i < headerRows; i++)
   {
    EpReportTitleHeaderRow reportTitleHeader = new EpReportTitleHeaderRow();
    reportTitleHeader.EpTitleHeaderRowIndex = this.Count;
    for(int indx = 0; indx < headerRowColumns; indx++ )
    {
     EpColumn col = new EpColumn();
     reportTitleHeader.EpTitleHeaderColumns.Add(col);
    }
    this.List.Add(reportTitleHeader);
   }
  }

  /// <summary>
  /// Overwrites the row's index with the current count before appending.
  /// </summary>
  public EpReportTitleHeaderRow Add(EpReportTitleHeaderRow value)
  {
   value.EpTitleHeaderRowIndex = this.Count;
   this.List.Add(value);
   return value;
  }

  public void AddRange(EpReportTitleHeaderRow [] values)
  {
   foreach (EpReportTitleHeaderRow value in values)
   {
    value.EpTitleHeaderRowIndex = this.Count;
    this.Add(value);
   }
  }

  public void Remove(EpReportTitleHeaderRow value)
  {
   List.Remove(value);
  }

  public void Insert(int index, EpReportTitleHeaderRow value)
  {
   value.EpTitleHeaderRowIndex = index;
   List.Insert(index, value);
  }

  public bool Contains(EpReportTitleHeaderRow value)
  {
   return List.Contains(value);
  }

  public new EpReportTitleHeaderRow this[int index]
  {
   get
   {
    return List[index] as EpReportTitleHeaderRow;
   }
  }

  public int IndexOf(EpReportTitleHeaderRow value)
  {
   return List.IndexOf(value);
  }
 }

 /// <summary>
 /// A title row: a separator flag fixed at construction, its cells, and its position in the header.
 /// </summary>
 public class EpReportTitleHeaderRow
 {
  private bool lineSeparator = false; 
  private EpColumns epTitleHeaderColumns = null;
  private int epTitleHeaderRowIndex = 0;
  JScript.Eval epEval = new JScript.Eval();

  public EpReportTitleHeaderRow()
  {
   epTitleHeaderColumns = new EpColumns();
   lineSeparator = false;
  }

  public EpReportTitleHeaderRow(bool sepLine)
  {
   lineSeparator = sepLine;
   epTitleHeaderColumns = new EpColumns();
  }
  
  public bool LineSeparator
  {
   get
   {
    return lineSeparator;
   }
  }
  public EpColumns EpTitleHeaderColumns
  {
   get
   {
    return epTitleHeaderColumns;
   }
  }

  public int EpTitleHeaderRowIndex
  {
    set
    {
     epTitleHeaderRowIndex = value;
    }
    get
    {
     return epTitleHeaderRowIndex;
    }
  }

  /// <summary>
  /// Declares every cell as a script variable, not only the decimal ones, then evaluates the target
  /// cell's formula and writes the parsed result back into that cell. Values are written without
  /// rounding, so A = 10m and B = 3m with formula A*B give "var A = 10;\nvar B = 3;\nA*B" and store
  /// 30. Any failure shows a dialog and returns "0".
  /// </summary>
  public string FormulaExecute(int columnIndex)
  {
   decimal result = 0;
   string jsScript = string.Empty;
   try
   {
    foreach (EpColumn column in this.EpTitleHeaderColumns)
    {
     // Values are written in the invariant culture, so a decimal is a plain script number; a
     // text value would not be one.
     jsScript += "var " +  column.EpColumnName.Trim() + " = " + System.Convert.ToString(column.EpValue, System.Globalization.CultureInfo.InvariantCulture)  + ";\n";
    }
              
    jsScript += this.EpTitleHeaderColumns[columnIndex].EpColumnFormula.Trim();
    result = Decimal.Parse(this.epEval.DoEval(jsScript), System.Globalization.CultureInfo.InvariantCulture);
    this.EpTitleHeaderColumns[columnIndex].EpSetValue = result;
   }
   catch(Exception cachedException)
   {
    System.Windows.Forms.MessageBox.Show(cachedException.Message);
   }
   return result.ToString();
  }

  /// <summary>
  /// Matches cells by EpColumnIndex and copies the style into each match's own style object.
  /// </summary>
  public void SetColumnStyle(int columnIndex, StyleOfColumn columnStyle)
  {
   foreach (EpColumn column in this.EpTitleHeaderColumns)
   {
    if (column.EpColumnIndex == columnIndex)
    {
     column.ColumnStyle.SetStyle(columnStyle);
    }
   }
  }
 }
}
