/*
 * Keeps an ordered list of report header rows and writes each header's position into its RowIndex
 * when it is added or inserted. EpReportHeader and EpReportFooter each own a new EpKolone created
 * in their constructors, plus a settable RowIndex.
 */
using System;
using System.Collections.Generic;
using AltaZo.Base.Kolekcije;

namespace AltaZo.Reports
{
    public class EpReportHeaders : EpBaseCollection
    {

        /// <summary>
        /// AddHeader and Add behave identically. RowIndex takes Count before the append, so the
        /// third header added gets 2.
        /// </summary>
        public EpReportHeader AddHeader(EpReportHeader value)
        {
            value.RowIndex = Count;
            List.Add(value);
            return value;
        }

        public EpReportHeader Add(EpReportHeader value)
        {
            value.RowIndex = Count;
            List.Add(value);
            return value;
        }

        public void AddRange(EpReportHeader[] values)
        {
            foreach (EpReportHeader tmp in values)
            {
                tmp.RowIndex = Count;
                Add(tmp);
            }
        }
        
        /// <summary>
        /// Later items keep their old RowIndex, so once something is removed their RowIndex can
        /// differ from their actual position.
        /// </summary>
        public void Remove(EpReportHeader value)
        {
            List.Remove (value);
        }

        /// <summary>
        /// Items at or after index are shifted but are not renumbered, so two headers can end up
        /// sharing a RowIndex.
        /// </summary>
        public void Insert(int index, EpReportHeader value)
        {
            value.RowIndex = index;
            List.Insert(index, value);
        }

        public bool Contains(EpReportHeader value)
        {
            return List.Contains(value);
        }

        public EpReportHeader this[int index]
        {
            get
            {
                return List[index] as EpReportHeader;
            }
        }

        public int IndexOf(EpReportHeader value)
        {
            return List.IndexOf(value);
        }

    }
    
    public class EpReportHeader
    {
        int rowIndex = 0;

        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }
        EpKolone kolone = null;

        public EpReportHeader()
        {
            kolone = new EpKolone();
        }

        public EpKolone Kolone
        {
            get { return kolone; }
        }
    }

    /// <summary>
    /// No code shown here assigns a footer's RowIndex, so it stays 0 unless a caller sets it.
    /// </summary>
    public class EpReportFooter
    {
        int rowIndex = 0;

        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }
        EpKolone kolone = null;

        public EpReportFooter()
        {
            kolone = new EpKolone();
        }

        public EpKolone Kolone
        {
            get { return kolone; }
        }
    }
}
