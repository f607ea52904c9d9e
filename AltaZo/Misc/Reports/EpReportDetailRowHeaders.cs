/*
 * Models the data of a tabular report: EpDetailRows and EpDetailRowHeaders hold EpDetailRow
 * objects, each row owns an EpColumns list of EpColumn cells, and each cell owns its own
 * StyleOfColumn. Adding a row or cell stamps it with its position at that moment, and EpColumns
 * also names each cell with a letter taken from that position, which FormulaExecute uses as script
 * variable names. A cell's value is set through a constructor or EpColumnSetUp, which stores the
 * typed value and its display text together. ColumnSum and FormulaExecute then read those values
 * back, using only decimal ones.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;
using AltaZo.Base.Kolekcije;

namespace AltaZo.Misc.Reports
{
 public class EpDetailRowHeaders : EpBaseCollection
 {
  /// <summary>
  /// Stamps RowIndex with the current count before appending, so a row added to an empty collection
  /// gets 0 and the next one gets 1.
  /// </summary>
  public EpDetailRow Add(EpDetailRow value)
  {
   value.RowIndex = this.Count;
   this.List.Add(value);
   return value;
  }

  public void AddRange(EpDetailRow [] values)
  {
   foreach (EpDetailRow value in values)
   {
    value.RowIndex = this.Count;
    this.Add(value);
   }
  }

  public void Remove(EpDetailRow value)
  {
   List.Remove(value);
  }

  public void Insert(int index, EpDetailRow value)
  {
   value.RowIndex = index;
   List.Insert(index, value);
  }

  public bool Contains(EpDetailRow value)
  {
   return List.Contains(value);
  }

  /// <summary>
  /// Hides the base indexer; the `as` cast yields null when the item at that index is not an
  /// EpDetailRow.
  /// </summary>
  public new EpDetailRow this[int index]
  {
   get
   {
    return List[index] as EpDetailRow;
   }
  }

  public int IndexOf(EpDetailRow value)
  {
   return List.IndexOf(value);
  }
 }

 public class EpDetailRows : EpBaseCollection
 {
  /// <summary>
  /// Group header rows derive from EpDetailRow, so the compiler picks this more specific overload
  /// for them; it numbers and appends them exactly as the detail-row Add does.
  /// </summary>
  public EpGroupHeaderRow Add(EpGroupHeaderRow value)
  {
   value.RowIndex = this.Count;
   this.List.Add(value);
   return value;
  }

  public EpDetailRow Add(EpDetailRow value)
  {
   value.RowIndex = this.Count;
   this.List.Add(value);
   return value;
  }

  public void AddRange(EpDetailRow [] values)
  {
   foreach (EpDetailRow value in values)
   {
    value.RowIndex = this.Count;
    this.Add(value);
   }
  }

  public void Remove(EpDetailRow value)
  {
   List.Remove(value);
  }

  public void Insert(int index, EpDetailRow value)
  {
   value.RowIndex = index;
   List.Insert(index, value);
  }

  public bool Contains(EpDetailRow value)
  {
   return List.Contains(value);
  }

  public new EpDetailRow this[int index]
  {
   get
   {
    return List[index] as EpDetailRow;
   }
  }

  public int IndexOf(EpDetailRow value)
  {
   return List.IndexOf(value);
  }
  
  /// <summary>
  /// Totals one column over the rows by unboxing each cell's EpValue as decimal. A value that is
  /// not a boxed decimal (an int, a string, null) throws inside the try and adds nothing, so values
  /// 1.5m, "x" and 2m give 3.5.
  /// </summary>
  public decimal ColumnSum(int nColumn)
  {
   decimal columnSum = 0;
   foreach (EpDetailRow row in this)
   {
    try
    {
     columnSum =  columnSum + (decimal) row.Clumns[nColumn].EpValue;
    }
    catch
    {
     columnSum = columnSum;
    }
   }
   return columnSum;
  }
 }

 /// <summary>
 /// A report row: its cells live in the EpColumns created by the constructor and exposed through
 /// Clumns, and the row carries its own script evaluator for FormulaExecute.
 /// </summary>
 public class EpDetailRow 
 {
  private int rowIndex = 0; 
  private EpColumns columns = null;

  float separatorLineLeft = 0;
  int separatorLineLeftColumn = 0;
  JScript.Eval epEval = new JScript.Eval();
   
  public EpDetailRow()
  {
   columns = new EpColumns();
  }

  public int SeparatorLineLeftMostColumn
  {
   get
   {
    return separatorLineLeftColumn;
   }
   set
   {
    separatorLineLeftColumn = value;
   }
  }
  public float SeparatorLineLeft
  {
   get
   {
    return separatorLineLeft;
   }
   set
   {
    separatorLineLeft = value;
   }
  }
  
  public int RowIndex
  {
    set
    {
     rowIndex = value;
    }
    get
    {
     return rowIndex;
    }
  }

  public EpColumns Clumns
  {
    get
    {
     return columns;
    }
  }
  
  /// <summary>
  /// Builds a script that declares one variable per decimal cell, named by the cell's letter and
  /// written with that cell's decimal count, then appends the target cell's formula and evaluates
  /// it. With A = 10m and B = 3m at two decimals and formula A*B, the script is "var A =
  /// 10.00;\nvar B = 3.00;\nA*B" and 30 is stored. The parsed number is written back into the
  /// target cell and returned as text in the current culture. Any failure, including a cell whose
  /// value is null, shows the message in a dialog and returns "0".
  /// </summary>
  public string FormulaExecute(int columnIndex)
  {
   decimal result = 0;
   string jsScript = string.Empty;
   try
   {
    foreach (EpColumn column in this.Clumns)
    {
     // Cells holding text, dates or integers are left out of the script, so a formula can refer
     // only to decimal cells.
     if (column.EpValue.GetType().FullName == "System.Decimal")
     {
      // EvalNumberFormatInfo uses "." and an empty group separator, so 1234.5m at two decimals is
      // written as 1234.50, a plain script number under any current culture.
      jsScript += "var " +  column.EpColumnName.Trim() + " = " + (  (decimal) column.EpValue).ToString("N" + column.EpNumberOfDecimals.ToString(), column.ColumnStyle.EvalNumberFormatInfo )  + ";\n";
     }
    }
              
    jsScript += this.Clumns[columnIndex].EpColumnFormula.Trim();
    // The script's result is a JScript number ("." decimal separator).
    result = Decimal.Parse(this.epEval.DoEval(jsScript), System.Globalization.CultureInfo.InvariantCulture);
    // EpSetValue updates both the stored value and EpValue, so later formulas and ColumnSum see
    // the computed result; EpColumnText is left as it was.
    this.Clumns[columnIndex].EpSetValue = result;
   }
   catch(Exception cachedException)
   {
    System.Windows.Forms.MessageBox.Show(cachedException.Message);
   }
   return result.ToString();
  }
  
  /// <summary>
  /// Matches cells by their EpColumnIndex rather than by position and copies the style's settings
  /// into each match's own StyleOfColumn.
  /// </summary>
  public void SetColumnStyle(int columnIndex, StyleOfColumn columnStyle)
  {
   foreach (EpColumn column in this.Clumns)
   {
    if (column.EpColumnIndex == columnIndex)
    {
     column.ColumnStyle.SetStyle(columnStyle);
    }
   }
  }

  /// <summary>
  /// Copies the same style settings into every cell of the row.
  /// </summary>
  public void SetColumnStyle(StyleOfColumn columnStyle)
  {
   foreach (EpColumn column in this.Clumns)
   {
    column.ColumnStyle.SetStyle(columnStyle);
   }
  }
 }

 public class EpColumns : EpBaseCollection
 {
  /// <summary>
  /// Cell names are this value plus the position cast to a char, so positions 0, 1 and 2 give "A",
  /// "B" and "C".
  /// </summary>
  private const int SLOVO = 65;

  /// <summary>
  /// Appends a separator cell that is numbered and lettered like any other cell, so the letters of
  /// later cells still follow their positions.
  /// </summary>
  public void AddColumnSeparator(int columnWidth)
  {
   //added separate method for adding columns separators  
   EpColumn epCoulmn = new EpColumn(true,columnWidth);
   epCoulmn.EpColumnIndex = this.Count;
   epCoulmn.EpColumnName =  ((char) (((int) SLOVO) + this.Count) ).ToString();
   this.List.Add(epCoulmn);
  }

  /// <summary>
  /// Overwrites any index and name the caller set: the third cell added gets index 2 and name "C".
  /// </summary>
  public EpColumn Add(EpColumn value)
  {
   value.EpColumnIndex = this.Count;
   value.EpColumnName =  ((char) (((int) SLOVO) + this.Count) ).ToString();
   this.List.Add(value);
   return value;
  }

  public EpColumn AddColumn(object columnValue, int nWidth)
  {
   EpColumn epCoulmn = new EpColumn(columnValue, nWidth);
   epCoulmn.EpColumnIndex = this.Count;
   epCoulmn.EpColumnName =  ((char) (((int) SLOVO) + this.Count) ).ToString();
   this.List.Add(epCoulmn);
   return epCoulmn;
  }

  public EpColumn AddColumn(object columnValue, int nWidth, int decimalPlaces)
  {
   EpColumn epCoulmn = new EpColumn(columnValue, nWidth, decimalPlaces);
   epCoulmn.EpColumnIndex = this.Count;
   epCoulmn.EpColumnName =  ((char) (((int) SLOVO) + this.Count) ).ToString();
   this.List.Add(epCoulmn);
   return epCoulmn;
  }
  public void AddRange(EpColumn [] values)
  {
   foreach (EpColumn value in values)
   {
    value.EpColumnIndex = this.Count;
    value.EpColumnName =  ((char) (((int) SLOVO) + this.Count) ).ToString();
    this.Add(value);
   }
  }

  public void Remove(EpColumn value)
  {
   List.Remove(value);
  }

  /// <summary>
  /// Only the inserted cell is numbered and named, both taken from index.
  /// </summary>
  public void Insert(int index, EpColumn value)
  {
   value.EpColumnIndex = index;
   value.EpColumnName =  ((char) (((int) SLOVO) + index) ).ToString();
   List.Insert(index, value);
  }

  public bool Contains(EpColumn value)
  {
   return List.Contains(value);
  }

  public new EpColumn this[int index]
  {
   get
   {
    return List[index] as EpColumn;
   }
  }

  public int IndexOf(EpColumn value)
  {
   return List.IndexOf(value);
  }
 }

 /// <summary>
 /// A single cell: PostaviVrednostKolone fills its value and display text together, while width,
 /// decimals, formula, sum flag and style are held alongside them.
 /// </summary>
 public class EpColumn
 {
  public bool LineSeparator
  {
   get
   {
    return lineSeparator;
   }
  }
  
  private bool lineSeparator = false;

  private StyleOfColumn columnStyle = new StyleOfColumn();
  private int epColumnIndex = 0;
  private int epColumnWidth = 0;
  private string epColumnText = string.Empty;
  private object epValue = null;
  private object epSetValue = null;
  private bool epColumnSum = false;
  private string epColumnFormula = string.Empty;
  private string epColumnName = string.Empty;
  private int epNumberOfDecimals = 2;

  public EpColumn()
  {
   lineSeparator = false;
  }

  //added constructor for line separator
  public EpColumn(bool sepLine, int nWidth)
  {
   // Gives the separator cell an empty string as value and text, with zero decimals.
   lineSeparator = true;
   this.EpColumnWidth = nWidth;
   this.epNumberOfDecimals = 0;
   this.PostaviVrednostKolone(string.Empty, 0);
  }

  public  EpColumn(object columnValue, int nWidth)
  {
   lineSeparator = false;
   this.EpColumnWidth = nWidth;
   this.epNumberOfDecimals = 2;
   this.PostaviVrednostKolone(columnValue, 2);
  }

  public EpColumn(object columnValue, int nWidth, int decimalPlaces)
  {
   lineSeparator = false;
   this.EpColumnWidth = nWidth;
   this.epNumberOfDecimals = decimalPlaces;
   this.PostaviVrednostKolone(columnValue, decimalPlaces);
  }

  private void SetUpColumn(object columnValue, int nWidth, int decimalPlaces)
  {
   this.EpColumnWidth = nWidth;
   this.epNumberOfDecimals = decimalPlaces;
   this.PostaviVrednostKolone(columnValue, decimalPlaces);
  }

  /// <summary>
  /// Resets an existing cell to an empty string value, width 10 and two decimals.
  /// </summary>
  public void EpColumnSetUp()  //метод для корекције вредности кроз постојећу инстнацу
  {
   this.SetUpColumn(string.Empty, 10, 2);
  }

  public void  EpColumnSetUp(object columnValue, int nWidth)
  {
   this.SetUpColumn(columnValue, nWidth, 2);
  }

  public void  EpColumnSetUp(object columnValue, int nWidth, int decimalPlaces)
  {
   this.SetUpColumn(columnValue, nWidth, decimalPlaces);
  }

  /// <summary>
  /// Switches on the value's runtime type name, storing the typed value through EpSetValue and a
  /// formatted text in EpColumnText. Integers use "#", so 0 shows as empty text. Decimals use N
  /// with decimalPlaces in the current culture, so 1234.5m at two places reads 1,234.50 under an
  /// English culture. Singles always show two places. Any other type, string included, is stored as
  /// its ToString text. A null value throws at GetType.
  /// </summary>
  private void PostaviVrednostKolone(object columnValue, int decimalPlaces)
  {
   System.Type columnType =  columnValue.GetType();
    
   System.Int16 column_int16     = 0;
   System.Int32 column_int32     = 0;
   System.Int64 column_int64     = 0;
   System.Decimal column_decimal = 0;
   System.DateTime column_date   = System.DateTime.Now;
   System.Boolean  column_bool   = false;  
   System.Single   column_single = 0;
      
   switch(columnValue.GetType().FullName)
   {
    case "System.Int16":
     this.EpSetValue = (System.Int16) columnValue;
     column_int16    = (System.Int16) columnValue;
     this.EpColumnText = column_int16.ToString("#");
     break;
    case "System.Int32":
     this.EpSetValue = (System.Int32) columnValue;
     column_int32    = (System.Int32) columnValue;
     this.EpColumnText = column_int32.ToString("#");
     break;
    case "System.Int64":
     this.EpSetValue = (System.Int64) columnValue;
     column_int64    = (System.Int64) columnValue;
     this.EpColumnText = column_int64.ToString("#");
     break;
    case "System.Decimal":
     this.EpSetValue = (System.Decimal) columnValue;
     column_decimal  = (System.Decimal) columnValue;
     this.EpColumnText = column_decimal.ToString("N"+decimalPlaces.ToString());
     break; 
    case "System.DateTime":
     this.EpSetValue = (System.DateTime) columnValue;
     column_date     = (System.DateTime) columnValue;
     this.EpColumnText = column_date.ToShortDateString();
     break;
    case "System.Boolean":
     this.EpSetValue = (System.Boolean) columnValue;
     column_bool     = (System.Boolean) columnValue;
     this.EpColumnText = column_bool.ToString();
     break;
    case "System.Single":
     this.EpSetValue = (System.Single) columnValue;
     column_single = (System.Single) columnValue;
     this.EpColumnText = column_single.ToString("#0.00");
     break;
    // Cells set here hold strings, so ColumnSum and FormulaExecute skip them.
    default:
     this.EpSetValue = columnValue.ToString();
     this.EpColumnText = columnValue.ToString();
     break;
   }
  }
  public int EpNumberOfDecimals
  {
   get
   {
    return epNumberOfDecimals;
   }
  }

  public StyleOfColumn ColumnStyle
  {
   get
   {
    return columnStyle;
   }
  }
  
  public bool EpColumnSum
  {
    get
    {
     return epColumnSum;
    }
    set
    {
     epColumnSum = value;
    }
  }

  public object EpValue
  {
    get
    {
     return epValue;
    }
  }

  /// <summary>
  /// Write-only; it sets the raw value and the readable EpValue together.
  /// </summary>
  public object EpSetValue
  {
    set
    {
     epSetValue = value;
     epValue = value;
    }
  }

  public int EpColumnIndex
  {
    set
    {
     epColumnIndex = value;
    }
    get
    {
     return epColumnIndex;
    }
  }

  public int EpColumnWidth
  {
    set
    {
     epColumnWidth = value;
    }
    get
    {
     return epColumnWidth;
    }
  }

  public string EpColumnText
  {
    set
    {
     epColumnText = value;
    }
    get
    {
     return epColumnText;
    }
  }
  
  public string EpColumnFormula
  {
    set
    {
     epColumnFormula = value;
    }
    get
    {
     return epColumnFormula;
    }
  }

  public string EpColumnName
  {
    set
    {
     epColumnName = value;
    }
    get
    {
     return epColumnName;
    }
  }
 }

 /// <summary>
 /// Adds no members; EpDetailRows accepts it through its own Add overload.
 /// </summary>
 public class EpGroupHeaderRow : EpDetailRow
 {
  public EpGroupHeaderRow()
  {
  }
 }
 //Стил који одређује карактеристике колоне (касније дизајнера)
 public class StyleOfColumn
 {
  /// <summary>
  /// Defaults are black text on white in Tahoma 8. The brush fields declared further down are
  /// initialized before the constructor body runs, and their colors match these.
  /// </summary>
  Color epColumnForeColor = Color.Black;
  Color epColumnBackColor = Color.White;
  FontStyle epColumnFontStyle = FontStyle.Regular;
  HorizontalAlignment epColumnAlignment = HorizontalAlignment.Left;
  Font epColumnFont = new Font("Tahoma", 8f , FontStyle.Regular);
  /// <summary>
  /// The eval format feeds the script variables in FormulaExecute; the print format is only exposed
  /// through PrintNumberFormatInfo.
  /// </summary>
  System.Globalization.NumberFormatInfo evalNumberFormatInfo = new System.Globalization.NumberFormatInfo();
  System.Globalization.NumberFormatInfo printNumberFormatInfo = new System.Globalization.NumberFormatInfo();

  /// <summary>
  /// Only the eval format gets its separators here; the print format keeps the NumberFormatInfo
  /// defaults until SetStyle runs.
  /// </summary>
  public StyleOfColumn()
  {
   evalNumberFormatInfo.NumberDecimalSeparator = ".";
   evalNumberFormatInfo.NumberGroupSeparator = "";
  }

  /// <summary>
  /// Copies colors, font style, alignment and font from another style, and resets both number
  /// formats to "." decimals, the print one with "," grouping. The colors go through their setters
  /// so the brushes are rebuilt, while the Font object is shared by reference.
  /// </summary>
  public void SetStyle(StyleOfColumn style)
  {
   this.evalNumberFormatInfo.NumberDecimalSeparator = ".";
   this.evalNumberFormatInfo.NumberGroupSeparator = "";
   this.printNumberFormatInfo.NumberDecimalSeparator = ".";
   this.printNumberFormatInfo.NumberGroupSeparator = ",";
   
   this.EpColumnForeColor = style.EpColumnForeColor;
   this.EpColumnBackColor = style.EpColumnBackColor;
   this.EpColumnFontStyle = style.EpColumnFontStyle;
   this.EpColumnAlignment = style.EpColumnAlignment;
   this.epColumnFont      = style.EpColumnFont;
  }



  public System.Globalization.NumberFormatInfo EvalNumberFormatInfo
  {
   get
   {
    return evalNumberFormatInfo;
   }
  }
  public System.Globalization.NumberFormatInfo PrintNumberFormatInfo
  {
   get
   {
    return printNumberFormatInfo;
   }
  }

  public Font EpColumnFont
  {
   get
   {
    return epColumnFont;
   }
   set
   {
    epColumnFont = value;
   }
  }

  /// <summary>
  /// Setting a color also replaces its brush, so the brush paints the current color.
  /// </summary>
  public Color EpColumnForeColor
  {
   set
   {
    epColumnForeColor = value;
    epColumnForeColorDrawBrush = new SolidBrush(value);
   }
   get
   {
    return epColumnForeColor;
   }
  }
  
  public Color EpColumnBackColor
  {
   set
   {
    epColumnBackColor = value;
    epColumnBackColorDrawBrush = new SolidBrush(value);
   }
   get
   {
    return epColumnBackColor;
   }
  }
  
  public FontStyle EpColumnFontStyle
  {
   set
   {
    epColumnFontStyle = value;
   }
   get
   {
    return epColumnFontStyle;
   }
  }

  SolidBrush epColumnForeColorDrawBrush	= new SolidBrush(System.Drawing.Color.Black);
  public SolidBrush EpColumnForeColorDrawBrush
  {
   get
   {
    return epColumnForeColorDrawBrush;
   }
  }

  SolidBrush epColumnBackColorDrawBrush	= new SolidBrush(System.Drawing.Color.White);
  public SolidBrush EpColumnBackColorDrawBrush
  {
   get
   {
    return epColumnBackColorDrawBrush;
   }
  }

  public HorizontalAlignment EpColumnAlignment
  {
   get
   {
    return epColumnAlignment;
   }
   set
   {
    epColumnAlignment = value;
   }
  }

 }


}
