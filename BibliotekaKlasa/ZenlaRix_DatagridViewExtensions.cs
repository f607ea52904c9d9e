using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BibliotekaKlasa
{
    public static class ZenlaRix_DatagridViewExtensions
    {
        /// <summary>
        /// DataTable iza izvora podataka grida (DataTable, DataView, BindingSource nad njima ili DataSet + DataMember); inace null.
        /// </summary>
        public static DataTable ZenlaRix_GetDataTableFromDataSource(this DataGridView dgv)
        {
            object izvor = dgv.DataSource;
            string clan = dgv.DataMember;
            BindingSource bs = izvor as BindingSource;
            if (bs != null)
            {
                izvor = bs.DataSource;
                clan = bs.DataMember;
            }
            if (izvor is DataTable) return (DataTable)izvor;
            if (izvor is DataView) return ((DataView)izvor).Table;
            DataSet ds = izvor as DataSet;
            if (ds != null && !string.IsNullOrEmpty(clan) && ds.Tables.Contains(clan)) return ds.Tables[clan];
            return null;
        }

        /// <summary>
        /// Oznacava red i postavlja tekucu celiju na (red, kolona).
        /// </summary>
        public static void ZenlaRix_SetSpecificRow(this DataGridView dgv, int rowIndex, int columnIndex)
        {
            dgv.ClearSelection();
            dgv.CurrentCell = dgv.Rows[rowIndex].Cells[columnIndex];
            dgv.Rows[rowIndex].Selected = true;
        }

        /// <summary>
        /// Kolona detalja u master-detail gridu.
        /// </summary>
        public class ZenlaRix_MasterDetailColumn
        {
            public string XDetailColumnDataPropertyName { get; set; }
        }

        /// <summary>
        /// Podesavanje master-detail grida: kolone detalja i kolone agregata.
        /// </summary>
        public class ZenlaRix_MasterDetailInitializeEventArgs : EventArgs
        {
            public List<ZenlaRix_MasterDetailColumn> XMASTER_DETAIL_COLUMNS_LIST { get; set; } = new List<ZenlaRix_MasterDetailColumn>();
            public List<string> XAGGREGATE_COLUMNS_LIST { get; set; } = new List<string>();
        }
    }
}
