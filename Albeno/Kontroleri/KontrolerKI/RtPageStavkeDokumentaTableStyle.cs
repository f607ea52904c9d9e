/*
 * Defines the grid columns for the items of a single document: article code and name, quantity,
 * unit of measure, EAN code and last change date. The six columns are added in display order. Each
 * MappingName has to equal a column name of the bound item table for that column to bind.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using VPKasa;

namespace Albeno.Kontroleri.KontrolerKI
{
    public class RtPageStavkeDokumentaTableStyle : TableStyleApstraktna
    {
        /// <summary>
        /// Method which maps columns of data table
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="ts"></param>
        protected override void MapirajKolone(ref System.Windows.Forms.DataGrid grid, ref System.Windows.Forms.DataGridTableStyle ts, EventHandler click)
        {
            DataGridTextBoxColumn col = new DataGridTextBoxColumn();
            col.MappingName = "Sifra_Artikal";
            col.HeaderText = "Sifra artikla";
            ts.GridColumnStyles.Add(col);

            col = new DataGridTextBoxColumn();
            col.MappingName = "Naziv_FK_Artikal";
            col.HeaderText = "Naziv artikla";
            ts.GridColumnStyles.Add(col);

            col = new DataGridTextBoxColumn();
            // The quantity shown is taken from the outgoing quantity column.
            col.MappingName = "Kolicina_Izlaz";
            col.HeaderText = "Kolicina";
            ts.GridColumnStyles.Add(col);

            col = new DataGridTextBoxColumn();
            col.MappingName = "JME";
            col.HeaderText = "Jedinica mere";
            ts.GridColumnStyles.Add(col);

            col = new DataGridTextBoxColumn();
            col.MappingName = "Ean_Kod";
            col.HeaderText = "Ean kod";
            ts.GridColumnStyles.Add(col);

            col = new DataGridTextBoxColumn();
            col.MappingName = "D_Ins";
            col.HeaderText = "Datum poslednje izmene";
            // The format is the short date pattern of the current thread's culture at the time the
            // mapping runs.
            col.Format = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
            ts.GridColumnStyles.Add(col);
        }
    }
}
