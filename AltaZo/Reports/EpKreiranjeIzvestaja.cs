/*
 * Holds the in-memory rows and cells of a report. EpDetaljniRedovi is an ordered list of
 * EpDetaljniRed rows, and each row owns an EpKolone list of EpKolona cells. The collection Add
 * methods stamp each item with its zero-based position, and for rows they also record whether it
 * is a header row. Callers therefore build a report by adding rows in order and then adding cells
 * to each row's Kolone. Each cell turns its value into display text when constructed, and it
 * carries width, alignment, colors, font style, a sum flag and a drawing brush built from its fore
 * color.
 */
namespace AltaZo.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Rows are kept in the order added; header and data rows share one sequence and are told apart
    /// only by DaLiZaglavlje.
    /// </summary>
    public class EpDetaljniRedovi : AltaZo.Base.Kolekcije.EpBaseCollection
    {
        /// <summary>
        /// Adds a header row and returns the same instance, so the caller can fill its Kolone right
        /// away.
        /// </summary>
        public EpDetaljniRed AddZaglavlje(EpDetaljniRed value)
        {
            // Count is read before the add, so RowIndex is the row's zero-based position: with two
            // rows already present, the new header gets 2.
            value.RowIndex = Count;
            value.DaLiZaglavlje = true;
            List.Add(value);
            return value;
        }
        public EpDetaljniRed Add(EpDetaljniRed value)
        {
            value.RowIndex = Count;
            // The flag is forced to false, so a row already marked as a header is stored as a data
            // row when it is added here.
            value.DaLiZaglavlje = false;
            List.Add(value);
            return value;
        }
        public void AddRange(EpDetaljniRed[] values)
        {
            // Rows are appended in array order, and Add sets RowIndex and clears DaLiZaglavlje on
            // each one, so header rows cannot be added through this method; a null array throws at
            // the foreach.
            foreach (EpDetaljniRed detRow in values)
            {
                detRow.RowIndex = Count;
                Add(detRow);
            }
        }
        public void Remove(EpDetaljniRed value)
        {
            List.Remove(value);
        }
        public void Insert(int index, EpDetaljniRed value)
        {
            // Only the inserted row gets its RowIndex set, and its DaLiZaglavlje is left as the
            // caller set it; the RowIndex values of the other rows are not changed.
            value.RowIndex = index;
            List.Insert(index, value);
        }
        public bool Contains(EpDetaljniRed value)
        {
            return List.Contains(value);
        }

        public EpDetaljniRed this[int index]
        {
            // The as cast yields null instead of throwing if the stored item is not an
            // EpDetaljniRed.
            get { return List[index] as EpDetaljniRed; }
        }
        public int IndexOf(EpDetaljniRed value)
        {
            return List.IndexOf(value);
        }
    }

    /// <summary>
    /// One report row; its cell list is created in the constructor and has no setter, so Kolone is
    /// never null and belongs to this row.
    /// </summary>
    public class EpDetaljniRed
    {
        private int rowIndex = 0;
        private EpKolone kolone = null;
        private bool daLiZaglavlje = false;
        public EpDetaljniRed()
        {
            kolone = new EpKolone();
        }
        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }
        public EpKolone Kolone
        {
            get { return kolone; }
        }
        public bool DaLiZaglavlje
        {
            get { return daLiZaglavlje; }
            set { daLiZaglavlje = value; }
        }
    }

    /// <summary>
    /// Cells of one row, in left-to-right order of adding; each AddColumn overload builds an
    /// EpKolona with the given formatting and stamps ColumnIndex from Count, just as Add does.
    /// </summary>
    public class EpKolone : AltaZo.Base.Kolekcije.EpBaseCollection
    {
        public EpKolona Add(EpKolona value)
        {
            // ColumnIndex is the zero-based position at the time of adding: the first cell gets 0
            // and the fourth gets 3.
            value.ColumnIndex = Count;
            List.Add(value);
            return value;
        }
        /// <summary>
        /// The overloads differ only in which EpKolona constructor they call; properties they don't
        /// pass keep the EpKolona defaults (left alignment, black text, regular font, no sum).
        /// </summary>
        public EpKolona AddColumn(object columnValue, int nWidth)
        {
            EpKolona kol = new EpKolona(columnValue, nWidth);
            kol.ColumnIndex = Count;
            List.Add(kol);
            return kol;
        }
        public EpKolona AddColumn(object columnValue, int nWidth, Poravnanje pAlign)
        {
            EpKolona kol = new EpKolona(columnValue, nWidth, pAlign);
            kol.ColumnIndex = Count;
            List.Add(kol);
            return kol;
        }
        public EpKolona AddColumn(object columnValue, int nWidth, Poravnanje pAlign, Color pForeColor)
        {
            EpKolona kol = new EpKolona(columnValue, nWidth, pAlign, pForeColor);
            kol.ColumnIndex = Count;
            List.Add(kol);
            return kol;
        }
        public EpKolona AddColumn(object columnValue, int nWidth, Poravnanje pAlign, Color pForeColor, FontStyle pFontStyle)
        {
            EpKolona kol = new EpKolona(columnValue, nWidth, pAlign, pForeColor, pFontStyle);
            kol.ColumnIndex = Count;
            List.Add(kol);
            return kol;
        }
        public EpKolona AddColumn(object columnValue, int nWidth, Poravnanje pAlign, Color pForeColor, FontStyle pFontStyle, bool daLiSum)
        {
            EpKolona kol = new EpKolona(columnValue, nWidth, pAlign, pForeColor, pFontStyle, daLiSum);
            kol.ColumnIndex = Count;
            List.Add(kol);
            return kol;
        }



        public void AddRange(EpKolona[] values)
        {
            foreach (EpKolona kol in values)
            {
                kol.ColumnIndex = Count;
                Add(kol);
            }
        }
        public void Remove(EpKolona value)
        {
            List.Remove(value);
        }
        public void Insert(int index, EpKolona value)
        {
            // Sets only the inserted cell's ColumnIndex; the cells it shifts keep their old
            // ColumnIndex values.
            value.ColumnIndex = index;
            List.Insert(index, value);
        }
        public bool Contains(EpKolona value)
        {
            return List.Contains(value);
        }

        public EpKolona this[int index]
        {
            get { return List[index] as EpKolona; }
        }
        public int IndexOf(EpKolona value)
        {
            return List.IndexOf(value);
        }
    }
    /// <summary>
    /// One report cell: Value keeps the value given at construction (a decimal or DateTime as it
    /// is, anything else as its string), while ColumnText holds the text to display.
    /// </summary>
    public class EpKolona
    {
        /// <summary>
        /// Starts as a black brush to match the default fore color; the ColumnForeColor setter
        /// replaces it, so brush and color stay in step.
        /// </summary>
        private System.Drawing.SolidBrush columnDrawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
        private System.Drawing.Color columnForeColor = System.Drawing.Color.Black;
        private System.Drawing.Color columnBackColor = System.Drawing.Color.White;
        private System.Drawing.FontStyle columnFontStyle = System.Drawing.FontStyle.Regular;
        private int columnIndex = 0;
        private int columnWidth = 0;
        private string columnText = String.Empty;
        private Poravnanje columnAlignment = Poravnanje.Left;

        /// <summary>
        /// xValue backs the read-only Value, and SetValue writes the same object into setValue as
        /// well; both stay null for a cell made with the parameterless constructor.
        /// </summary>
        private object xValue = null;
        private object setValue = null;

        #region "Constructors"
        /// <summary>
        /// Leaves ColumnText empty and Value null, so the properties have to be set one by one.
        /// </summary>
        public EpKolona()
        {
        }
        public EpKolona(object columnValue, int nWidth)
        {
            ColumnWidth = nWidth;
            PostaviVrednostKolone(columnValue);
        }
        public EpKolona(object columnValue, int nWidth, Poravnanje pAlign)
        {
            ColumnWidth = nWidth;
            PostaviVrednostKolone(columnValue);
            ColumnAlignment = pAlign;
        }
        public EpKolona(object columnValue, int nWidth, Poravnanje pAlign, Color pForeColor)
        {
            ColumnWidth = nWidth;
            ColumnAlignment = pAlign;
            ColumnForeColor = pForeColor;
            // The order of these steps doesn't matter: PostaviVrednostKolone only touches Value
            // and ColumnText, not the formatting set above.
            PostaviVrednostKolone(columnValue);
        }
       public EpKolona(object columnValue, int nWidth, Poravnanje pAlign, Color pForeColor, FontStyle pFontStyle)
        {
            ColumnWidth = nWidth;
            ColumnAlignment = pAlign;
            ColumnForeColor = pForeColor;
            ColumnFontStyle = pFontStyle;
            PostaviVrednostKolone(columnValue);
        }

        public EpKolona(object columnValue, int nWidth, Poravnanje pAlign, Color pForeColor, FontStyle pFontStyle, bool daLiSum)
        {
            ColumnWidth = nWidth;
            ColumnAlignment = pAlign;
            ColumnForeColor = pForeColor;
            ColumnFontStyle = pFontStyle;
            ColumnSum = daLiSum;
            PostaviVrednostKolone(columnValue);
        }
        #endregion "Constructors"




        #region "Privatne funkcije"
        private void PostaviVrednostKolone(object columnValue)
        {
            // The branch is chosen by the runtime type's full name, so a boxed decimal or DateTime
            // keeps its type in Value; a null columnValue throws NullReferenceException here.
            switch (columnValue.GetType().FullName)
            {
                case "System.Decimal":
                    SetValue = (decimal)columnValue;
                    // The format gives at least one integer digit and exactly three rounded
                    // decimals, with the current culture's decimal separator: 5m becomes 5.000 and
                    // 0.12345m becomes 0.123.
                    ColumnText = ((decimal)columnValue).ToString("#0.000");
                    break;
                case "System.DateTime":
                    SetValue = (DateTime)columnValue;
                    // Only the date part is shown, in the current culture's short date pattern,
                    // while the full value including the time stays in Value.
                    ColumnText = ((DateTime)columnValue).ToShortDateString();
                    break;
                default:
                    // Any other type, such as int or double, is stored in Value as its string: 42
                    // gives "42" for both Value and ColumnText.
                    SetValue = columnValue.ToString();
                    ColumnText = columnValue.ToString();
                    break;
            }
        }
        #endregion "Privatne funkcije"


        public bool ColumnSum
        {
            get { return columnSum; }
            set { columnSum = value; }
        }
        private bool columnSum = false;
        public object Value
        {
            get { return xValue; }
        }
        /// <summary>
        /// Write-only, and the only way to change Value; it writes the same object to both backing
        /// fields.
        /// </summary>
        public object SetValue
        {
            set
            {
                setValue = value;
                xValue = value;
            }
        }

        public System.Drawing.Color ColumnForeColor
        {
            get { return columnForeColor; }
            set
            {
                columnForeColor = value;
                // A new brush is made on each set, so ColumnDrawBrush draws in the current fore
                // color.
                columnDrawBrush = new System.Drawing.SolidBrush(value);
            }
        }
        /// <summary>
        /// Nothing in this class derives anything from the back color; it is only stored for
        /// readers of the property.
        /// </summary>
        public System.Drawing.Color ColumnBackColor
        {
            get { return columnBackColor; }
            set { columnBackColor = value; ; }
        }

        public System.Drawing.FontStyle ColumnFontStyle
        {
            get { return columnFontStyle; }
            set { columnFontStyle = value; }
        }

        public System.Drawing.SolidBrush ColumnDrawBrush
        {
            get { return columnDrawBrush; }
        }
        public int ColumnIndex
        {
            get { return columnIndex; }
            set { columnIndex = value; }
        }
        /// <summary>
        /// The width is stored as given; nothing here checks it for zero or negative values.
        /// </summary>
        public int ColumnWidth
        {
            get { return columnWidth; }
            set { columnWidth = value; }
        }
        public string ColumnText
        {
            get { return columnText; }
            set { columnText = value; }
        }
        public Poravnanje ColumnAlignment
        {
            get { return columnAlignment; }
            set { columnAlignment = value; }
        }
    }
}
