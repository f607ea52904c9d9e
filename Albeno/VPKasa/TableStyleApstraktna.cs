/*
 * Builds a read-only, styled WinForms DataGrid over a DataTable and leaves the choice of columns
 * to subclasses. IspuniDataGridPageRtDokument checks the grid and its data source, then has
 * PripremiDataGrid create a table style and call the abstract MapirajKolone to fill it. It next
 * locks the view through OznaciKoloneReadOnly. Finally it wires the double-click handler to each
 * column's text box and sizes the columns.
 */
using System;
using System.Windows.Forms;
using Albeno.Forme.Util;
using System.Drawing;
using System.Data;

namespace VPKasa
{
    public abstract class TableStyleApstraktna
    {
        /// <summary>
        /// Sve koje se prate za promenu moraju da se ucitaju
        /// </summary>
        /// <param name="grid">celikom se menja</param>
        protected abstract void MapirajKolone(ref DataGrid grid, ref DataGridTableStyle ts, EventHandler click);
        
        public TableStyleApstraktna()
            : base()
        {
        }
        public void IspuniDataGridPageRtDokument(ref DataGrid dg, EventHandler doubleClick)
        {
            if (dg == null)
            {
                throw new ArgumentNullException("dg");
            }
            if (dg.DataSource == null)
            {
                throw new ArgumentNullException("dg.DataSource");
            }
            this.PripremiDataGrid(ref dg, doubleClick);
            OznaciKoloneReadOnly(ref dg, doubleClick);

            DataGridTableStyle ts = null;
            if (dg.TableStyles.Count != 0)
            {
                ts = dg.TableStyles[0];
            }
            else
            {                
                return;
            }
            // Each column style is cast to DataGridTextBoxColumn, so MapirajKolone must add only
            // that type; any other column style throws InvalidCastException here.
            foreach (DataGridTextBoxColumn col in ts.GridColumnStyles)
            {
                if (doubleClick != null)
                {
                    col.TextBox.DoubleClick += doubleClick;
                }
            }
            UIHelper.SizeEqually(dg.TableStyles[0], dg);
        }
        /// <summary>
        /// Methoda se inicira nakon sto se sve mapiraju
        /// </summary>
        protected virtual void OznaciKoloneReadOnly(ref DataGrid dg, EventHandler doubleClick)
        {
            // DataSource must be a DataTable, because a DataSet or DataView makes this cast throw;
            // an override that skips the base call leaves the view editable.
            DataView dv = ((DataTable)dg.DataSource).DefaultView;
            dv.AllowNew = false;
            dv.AllowEdit = false;
            dv.AllowDelete = false;            
        }
        private void PripremiDataGrid(ref DataGrid grid, EventHandler TextBoxColumn_DoubleClick)
        {
            DataGridTableStyle ts = new DataGridTableStyle();
            DataTable dt = (DataTable)grid.DataSource;            
            ts.AlternatingBackColor = Color.White;
            ts.SelectionBackColor = System.Drawing.Color.Ivory;
            ts.SelectionForeColor = System.Drawing.Color.IndianRed;
            ts.DataGrid = grid;
            // MappingName is set to the table's name so the grid applies this style to the bound
            // table; MapirajKolone fills the style before it is added to the grid.
            ts.MappingName = dt.TableName;
            ts.HeaderBackColor = Color.FromArgb(58, 110, 165);
            ts.HeaderForeColor = Color.White;
            MapirajKolone(ref grid, ref ts, TextBoxColumn_DoubleClick);
            grid.TableStyles.Add(ts);
            ((DataTable)grid.DataSource).DefaultView.AllowNew = false;
        }
    }
}
