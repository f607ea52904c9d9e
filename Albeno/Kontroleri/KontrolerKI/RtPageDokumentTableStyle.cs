/*
 * Defines the grid columns for a list of documents: number, date, partner name, worker name and
 * last change date. Each MappingName has to match a column name of the bound DataTable for that
 * column to bind. Once the columns are added, every column style is made read-only and wired to
 * the optional double-click handler.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using VPKasa;

namespace Albeno.Kontroleri.KontrolerKI
{
    public class RtPageDokumentTableStyle : TableStyleApstraktna
    
    {
        /// <summary>
        /// Method which maps columns of data table
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="ts"></param>
        protected override void MapirajKolone(ref System.Windows.Forms.DataGrid grid, ref System.Windows.Forms.DataGridTableStyle ts, EventHandler doubleClick)
        {
            DataGridTextBoxColumn col = new DataGridTextBoxColumn();
            col.MappingName = "broj_dokumenta";
            col.HeaderText = "Broj dokumenta";
            ts.GridColumnStyles.Add(col);

            col = new DataGridTextBoxColumn();
            col.MappingName = "Datum_Dokumenta";
            col.HeaderText = "Datum dokumenta";
            // The format is the short date pattern of the current thread's culture at the time the
            // mapping runs.
            col.Format = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
            ts.GridColumnStyles.Add(col);

            col = new DataGridTextBoxColumn();
            col.MappingName = "Naziv_fk_id_fk_st_28_2";
            col.HeaderText = "Naziv partnera";
            ts.GridColumnStyles.Add(col);

            col = new DataGridTextBoxColumn();
            col.MappingName = "naziv_fk_radnik1";
            col.HeaderText = "Ime radnika";
            ts.GridColumnStyles.Add(col);

            col = new DataGridTextBoxColumn();
            col.MappingName = "D_Ins";
            col.HeaderText = "Datum poslednje izmene";
            col.Format = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
            ts.GridColumnStyles.Add(col);
            

            // The loop covers every style in ts, including any added before this call. Each one
            // must therefore be a DataGridTextBoxColumn, or the foreach cast throws.
            foreach (DataGridTextBoxColumn item in ts.GridColumnStyles)
            {
                item.ReadOnly = true;
                // With a null handler the columns are only made read-only. Otherwise each column's
                // text box receives the same handler.
                if (doubleClick != null)
                {
                    item.TextBox.DoubleClick += doubleClick;
                }
            }
        }
    }
}
