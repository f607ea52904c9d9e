/*
 * Moves a DataGrid to a wanted row or cell. The search methods walk a DataView and find the
 * position of the first row whose key column equals the given id. The positioning methods set the
 * CurrencyManager position, clear row selections and highlight the target row. The focus helper
 * sets the current cell and puts focus in that column's text box editor. Errors in positioning and
 * selecting are caught and ignored, so a failure can leave these steps partly done.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace AltaZo.Init
{
    public class DataGridLocateRow
    {
        public DataGridLocateRow()
        {

        }

        /// <summary>
        /// Focus - dataGrid na editable polje - textBox - po parametrima Kolona i red
        /// </summary>
        /// <param name="xGrid">DataGrid</param>
        /// <param name="xColumn">int kolona</param>
        /// <param name="xRow">int red</param>
        public static void FocusEditableTextBoxDataGridByIndex(DataGrid xGrid, int xColumn, int xRow)
        {
            // The grid is focused first and the cell is made current before the column's editor
            // text box gets focus. The cast needs a first table style whose column at xColumn is a
            // DataGridTextBoxColumn, otherwise it throws.
            xGrid.Focus();

            DataGridCell dgc = new DataGridCell(xRow, xColumn);
            xGrid.CurrentCell = dgc;
            DataGridTextBoxColumn gtbc = (DataGridTextBoxColumn)xGrid.TableStyles[0].GridColumnStyles[xColumn];
            gtbc.TextBox.Focus();
        }

        public static void FocusEditableTextBoxDataGrid(DataGridTextBoxColumn xGridTextBoxColumn, DataGridCell dgc)
        {
            xGridTextBoxColumn.TextBox.Focus();
        }

        /// <summary>
        /// Returns the zero-based position of the first row whose column converts to Pk_id. If no
        /// row matches, it returns dtbl.Count. Example: ids 5, 7, 9 with Pk_id 7 give 1, and with
        /// Pk_id 8 give 3. Values that fail to convert, such as DBNull, count as 0.
        /// </summary>
        public static int VratiCurrentRows(DataGrid dgr, DataView dtbl, Int64 Pk_id, string NazivKolone)
        {
            Int64 IDfromList = 0;
            int Indeks = 0;

            foreach (DataRowView dr in dtbl)
            {
                try
                {
                    IDfromList = Convert.ToInt64(dr[NazivKolone]);
                }
                catch
                {
                    IDfromList = 0;
                }

                if (Pk_id == IDfromList)
                {
                    break;
                }

                Indeks++;
            }

            return Indeks;
        }

        /// <summary>
        /// Clamps an index that is too large to the last row. Example: Count 4 and Ind 10 set
        /// Position 3, and row 3 is selected. An empty view skips positioning.
        /// </summary>
        public static void SelectCurrentRow(DataGrid dgr, DataView dtbl, int Ind)
        {
            try
            {
                // A grid without a data source or binding context fails here, and the outer catch
                // skips everything below.
                CurrencyManager cm = (CurrencyManager)dgr.BindingContext[dgr.DataSource];
                for (int i = 0; i < dtbl.Count; i++)
                    if (dgr.IsSelected(i))
                        dgr.UnSelect(i);

                if (dtbl.Count > 0)
                {
                    if (dtbl.Count == 1)
                        cm.Position = 0;
                    else
                    {
                        if (dtbl.Count - 1 < Ind)
                        {
                            cm.Position = dtbl.Count - 1;
                            Ind = cm.Position;
                        }
                        else
                            cm.Position = Ind;
                    }
                }

                try
                {
                    dgr.Select(Ind);
                }
                catch
                {
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Uses the same search as VratiCurrentRows, but converts with ToInt32. An id outside the
        /// int range therefore throws, is caught and counts as 0. When no row matches, Indeks
        /// equals dtbl.Count, one past the last row.
        /// </summary>
        public static void LocateCurrentRows(DataGrid dgr, DataView dtbl, Int64 Pk_id, string NazivKolone, bool xJeMojaForma, CurrencyManager cm)
        {
            Int64 IDfromList = 0;
            int Indeks = 0;

            foreach (DataRowView dr in dtbl)
            {
                try
                {
                    IDfromList = Convert.ToInt32(dr[NazivKolone]);
                }
                catch
                {
                    IDfromList = 0;
                }

                if (Pk_id == IDfromList)
                {
                    break;
                }

                Indeks++;
            }
            try
            {
                // When true, only rows that are already selected are unselected. When false,
                // UnSelect is called on every row.
                if (xJeMojaForma == true)
                {
                    for (int i = 0; i < dtbl.Count; i++)
                        if (dgr.IsSelected(i))
                            dgr.UnSelect(i);
                }
                else
                {
                    for (int i = 0; i < dtbl.Count; i++)
                        dgr.UnSelect(i);
                }

                if (dtbl.Count > 0)
                {
                    // A one-row view always gets position 0, even when the id was not found.
                    if (dtbl.Count == 1)
                        cm.Position = 0;
                    else
                        cm.Position = Indeks;
                }

                try
                {
                    // If setting the current row or selecting throws, the remaining step is
                    // skipped without notice.
                    dgr.CurrentRowIndex = Indeks; 
                    dgr.Select(Indeks);
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes the CurrencyManager from the grid's BindingContext for its DataSource, and
        /// otherwise works like the overload above.
        /// </summary>
        public static void LocateCurrentRows(DataGrid dgr, DataView dtbl, Int64 Pk_id, string NazivKolone, bool xJeMojaForma)
        {
            Int64 IDfromList = 0;
            int Indeks = 0;

            foreach (DataRowView dr in dtbl)
            {
                try
                {
                    IDfromList = Convert.ToInt32(dr[NazivKolone]);
                }
                catch
                {
                    IDfromList = 0;
                }

                if (Pk_id == IDfromList)
                {
                    break;
                }

                Indeks++;
            }
            try
            {
                CurrencyManager cm = (CurrencyManager)dgr.BindingContext[dgr.DataSource];
                if (xJeMojaForma == true)
                {
                    for (int i = 0; i < dtbl.Count; i++)
                        if (dgr.IsSelected(i))
                            dgr.UnSelect(i);
                }
                else
                {
                    for (int i = 0; i < dtbl.Count; i++)
                        dgr.UnSelect(i);
                }

                if (dtbl.Count > 0)
                {
                    if (dtbl.Count == 1)
                        cm.Position = 0;
                    else
                        cm.Position = Indeks;
                }

                try
                {
                    dgr.CurrentRowIndex = Indeks;
                    dgr.Select(Indeks);
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
    }
}
