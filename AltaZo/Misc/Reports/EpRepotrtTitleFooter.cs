/*
 * Holds the footer rows of a report as EpDetailRow objects, numbers each by the count when it is
 * added, and totals a column over them the same way detail rows do.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using AltaZo.Base.Kolekcije;

namespace AltaZo.Misc.Reports
{
/// <summary>
/// Summary description for EpRepotrtTitleFooter.
/// </summary>
public class EpRepotrtTitleFooter : EpBaseCollection
 {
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
  /// Adds a row's cell value only when it is a boxed decimal; any other value is skipped by the
  /// catch.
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
}
