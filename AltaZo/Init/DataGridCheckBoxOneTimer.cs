/*
 * Lets a bool column in a DataGrid flip with one click. MouseDown records the row when the press
 * lands on a cell in the chosen column, and MouseUp negates that cell only if the release is on
 * the same row and column. SetOneTimer must be called for each grid to store its column and attach
 * both handlers. The recorded row is static and shared by every hooked grid.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace AltaZo.Init
{
    public class DataGridCheckBoxOneTimer
    {
        /// <summary>
        /// The column of each hooked grid is kept per grid; the handlers load the grid and column
        /// of the sender into the static fields on every event.
        /// </summary>
        static DataGrid _datagrid;
        static int _KojaKolona;
        /// <summary>
        /// Maps each grid to its checkbox column index; calling SetOneTimer again for the same grid
        /// replaces the stored column.
        /// </summary>
        static Hashtable _kolone = new Hashtable();

        public DataGridCheckBoxOneTimer()
        {

        }

        public static void SetOneTimer(DataGrid xDataGrid, int xKojaKolona)
        {
            _datagrid = xDataGrid;
            _KojaKolona = xKojaKolona;
            _kolone[xDataGrid] = xKojaKolona;

            _datagrid.MouseUp += new MouseEventHandler(dataGrid_MouseUp);
            _datagrid.MouseDown += new MouseEventHandler(dataGrid_MouseDown);
        }

        /// <summary>
        /// Stays -1 until a press lands on a cell in a hooked column.
        /// </summary>
        static int kojiDatared = -1;
        /// <summary>
        ///  Check event for First click for boolCheckBox
        /// </summary>
        private static void dataGrid_MouseUp(object sender, MouseEventArgs e)
        {
            _datagrid = (DataGrid)sender;
            _KojaKolona = (int)_kolone[sender];
            DataGrid.HitTestInfo myHitTest = _datagrid.HitTest(e.X, e.Y);
            try
            {
                if (kojiDatared != myHitTest.Row)
                    return;
                // A cell holding DBNull or a non-bool value fails the cast, and the empty catch
                // leaves the cell unchanged.
                if (myHitTest.Type == DataGrid.HitTestType.Cell && myHitTest.Column == _KojaKolona)
                    _datagrid[myHitTest.Row, myHitTest.Column] = !((bool)_datagrid[myHitTest.Row, myHitTest.Column]);
            }
            catch
            {
            }

        }

        private static void dataGrid_MouseDown(object sender, MouseEventArgs e)
        {
            _datagrid = (DataGrid)sender;
            _KojaKolona = (int)_kolone[sender];
            DataGrid.HitTestInfo myHitTest = _datagrid.HitTest(e.X, e.Y);
            try
            {
                if (myHitTest.Type == DataGrid.HitTestType.Cell && myHitTest.Column == _KojaKolona)
                {
                    kojiDatared = myHitTest.Row;
                }
            }
            catch
            {
            }
        }
    }
}
