using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace Albeno.Forme.Util
{
    /// <summary>
    /// Static helpers for Windows Forms data grids and forms; the private constructor keeps the
    /// class from being instantiated.
    /// </summary>
    public class UIHelper
    {
        private UIHelper()
        {
        }

        /// <summary>
        /// Imamo nameru da ispraznimo celu formu u smislu polja sa podacima kao sto su textbox-ovi, combobox-ovi i slicno.
        /// Prethodno su se svi Textboxovi morali eksplicitno ciscstiti pre nego sto se forma zatvori
        /// </summary>
        public static void IsprazniFormu(Control ctrl)
        {
            // Only direct children are visited, so text boxes inside panels or group boxes are
            // left as they are.
            foreach (Control control in ctrl.Controls)
            {
                // An exact type match, so controls derived from TextBox are skipped.
                if (control.GetType() == typeof(TextBox))
                    ((TextBox)control).Clear();                
            }
        }

        /// <summary>
        /// Returns -1 both when there is no data source and when no row is current, so callers
        /// cannot tell that apart from a column that really holds -1.
        /// </summary>
        public static object GetVrednostKolone(DataGrid grid, string columnName)
        {
            if( grid.DataSource == null )
                return -1;

            BindingManagerBase bmb = grid.BindingContext[grid.DataSource, grid.DataMember];

            // Position is -1 when the bound list is empty.
            if (bmb.Position < 0)
                return -1;   
            
            // The cast assumes the grid is bound to a DataTable or DataView; other sources throw
            // here.
            DataRow dr = ((DataRowView)bmb.Current).Row;
            return dr[columnName];      
        }

        /// <summary>
        /// Vraca red koji je trenutno selektovan u gridu. Red sadrzi sve kolone
        /// </summary>
        public static DataRow GetSelectedRow(DataGrid grid)
        {
            // The catch only rethrows, so any exception still reaches the caller.
            try
            {
                if (grid == null)
                    throw new ArgumentNullException("grid");

                BindingManagerBase bmb = grid.BindingContext[grid.DataSource, grid.DataMember];
                // When the current item is not a DataRowView the "as" gives null and reading Row
                // throws NullReferenceException.
                return (bmb.Current as DataRowView).Row;
            }
            catch { throw; }

        }

        /// <summary>
        /// Builds only the colours and a 5 pixel row header; the caller must set MappingName and
        /// add the columns.
        /// </summary>
        public static DataGridTableStyle KreirajTableStylePoGalromexStandardu()
        {
            DataGridTableStyle tsStavka = new DataGridTableStyle();
            tsStavka.SelectionBackColor = Color.Ivory;
            tsStavka.SelectionForeColor = Color.IndianRed;
            // The same header colour is used by the grid initialisers below so that all grids look
            // alike.
            tsStavka.HeaderBackColor = Color.FromArgb(58,110,165);
            tsStavka.HeaderForeColor = Color.White;
            tsStavka.RowHeaderWidth = 5;
            return tsStavka;
        }

        /// <summary>
        /// Na ovaj nacin se moze inicijalizovati grid    
        /// </summary>
        public static void InicijalizujGridSaTableStyle(DataGrid grid, KeyEventHandler TextBoxColumn_DoubleClick)
        {          
            if (grid == null)
                throw new ArgumentNullException("grid");
            if (grid.DataSource == null)
                throw new Exception("Vrednost DataSource-a je null");

            DataGridTableStyle ts = new DataGridTableStyle();
            // The data source must be a DataTable itself; a DataView or DataSet throws
            // InvalidCastException here.
            DataTable dtTableToMapp = (DataTable)grid.DataSource;

            DataGridColumnStyle columnStyle;

            ts.AlternatingBackColor = Color.White;
            ts.SelectionBackColor = Color.Ivory;
            ts.SelectionForeColor = Color.IndianRed;
            ts.DataGrid = grid;
            // The style only takes effect when MappingName matches the bound table's TableName.
            ts.MappingName = dtTableToMapp.TableName;
            ts.HeaderBackColor = Color.FromArgb(58, 110, 165);
            ts.HeaderForeColor = Color.White;

            foreach (DataColumn column in dtTableToMapp.Columns)
            {
                // Key columns are hidden: PK_ID in any case, and columns starting with a lowercase
                // "fk" only.
                if (column.ColumnName.ToUpper().Equals("PK_ID"))
                    continue;
                if (column.ColumnName.ToString().StartsWith("fk"))
                    continue;

                #region Dodavanje DatagridColumn
                columnStyle = new DataGridTextBoxColumn();
                columnStyle.MappingName = column.ColumnName;
                columnStyle.HeaderText = column.ColumnName;

                #region Tip datagrid kolone
                if (column.DataType == typeof(string))
                    columnStyle.NullText = string.Empty;                   

                // Null dates are shown as the date the grid was set up, not the date the cell is
                // drawn.
                if (column.DataType == typeof(DateTime))
                    columnStyle.NullText = DateTime.Now.ToShortDateString();
              
                // Every type other than string and DateTime, bool included, first gets "0"; a bool
                // column is then replaced by its own column style below.
                if (column.DataType != typeof(string) && column.DataType != typeof(DateTime))
                    columnStyle.NullText = (0).ToString();

                // For bool the text column built above is thrown away and a check box column takes
                // its place.
                if (column.DataType == typeof(bool))
                {
                    columnStyle = new DataGridBoolColumn();
                    columnStyle.NullText = "false";
                    columnStyle.MappingName = column.ColumnName;
                    columnStyle.HeaderText = column.ColumnName;
                } 

           
                #endregion

                // Despite the parameter name, the handler is hooked to KeyDown of the cell editor,
                // and only on text columns.
                if (TextBoxColumn_DoubleClick != null)
                {
                    if (columnStyle is DataGridTextBoxColumn)
                    {
                        ((DataGridTextBoxColumn)columnStyle).TextBox.AcceptsReturn = true;
                        ((DataGridTextBoxColumn)columnStyle).TextBox.KeyDown += new KeyEventHandler(TextBoxColumn_DoubleClick);
                    }
                }
                // All columns are read-only, and together with AllowNew = false below the grid is
                // for display only.
                columnStyle.ReadOnly = true;
                ts.GridColumnStyles.Add(columnStyle);
                #endregion
            }

            // Adding a second style with the same MappingName throws, so this method is meant to
            // run once per grid and table.
            grid.TableStyles.Add(ts);
            #region Onemogucava se dodavanje novog sloga u tabelu
            ((DataTable)grid.DataSource).DefaultView.AllowNew = false;
            #endregion
        }
        

        /// <summary>
        /// Na ovaj nacin se moze inicijalizovati grid    
        /// </summary>
        public static void InicijalizujGridSaTableStyle(DataGrid grid, EventHandler TextBoxColumn_DoubleClick, DataTable tabelaZaMapiranje)
        {
            // Unlike the other overload, a null grid gives NullReferenceException rather than
            // ArgumentNullException.
            if (grid.DataSource == null)
                throw new Exception("Vrednost DataSource-a je null");
            
            DataGridTableStyle ts = new DataGridTableStyle();
            DataTable dtTableToMapp = tabelaZaMapiranje;
            DataTable binDataSource = (DataTable)grid.DataSource;

            DataGridColumnStyle kolonaZaDodavanje;

            ts.AlternatingBackColor = Color.White;
            ts.SelectionBackColor = Color.Ivory;
            ts.SelectionForeColor = Color.IndianRed;
            ts.DataGrid = grid;
            // tabelaZaMapiranje must have the same TableName as the bound table, or the style is
            // never applied.
            ts.MappingName = dtTableToMapp.TableName;
            ts.HeaderBackColor = Color.FromArgb(58, 110, 165);
            ts.HeaderForeColor = Color.White;

            foreach (DataColumn colum in dtTableToMapp.Columns)
            {
                if (!binDataSource.Columns.Contains(colum.ColumnName))
                    continue;

                if (colum.ColumnName.ToUpper().Equals("PK_ID"))
                    continue;

                #region Dodavanje DatagridColumn
                kolonaZaDodavanje = new DataGridTextBoxColumn();
                kolonaZaDodavanje.MappingName = colum.ColumnName;
                kolonaZaDodavanje.HeaderText = colum.ColumnName;

                #region Tip datagrid kolone
                if (colum.DataType == typeof(string))
                    kolonaZaDodavanje.NullText = string.Empty;

                if (colum.DataType == typeof(DateTime))
                    kolonaZaDodavanje.NullText = DateTime.Now.ToShortDateString();

                // Bool columns stay text columns here, so they show True or False as text.
                if ((colum.DataType != typeof(string) && colum.DataType != typeof(DateTime)))
                    kolonaZaDodavanje.NullText = (0).ToString();

                #endregion

                // The cast is safe because every column built in this loop is a
                // DataGridTextBoxColumn.
                if (TextBoxColumn_DoubleClick != null)
                    ((DataGridTextBoxColumn)kolonaZaDodavanje).TextBox.DoubleClick += new EventHandler(TextBoxColumn_DoubleClick);
                kolonaZaDodavanje.ReadOnly = true;
                ts.GridColumnStyles.Add(kolonaZaDodavanje);
                #endregion
            }

            grid.TableStyles.Add(ts);
            #region Onemogucava se dodavanje novog sloga u tabelu
            ((DataTable)grid.DataSource).DefaultView.AllowNew = false;
            #endregion
        }

        /// <summary>
        /// Metoda koja omogucava automatsko podesavanja sirine kolone u odnosu na sadrzaj koji je u koloni
        /// Metoda prvo pita da li postoji scroll bar za vertikalni prikaz grida. Ako postoji, uzima sirinu scroll bara
        /// posto je sirina scroll bara uracunata u sirini grida
        /// Takodje, neophodno je proveriti da li datagrid uopste sadrzi table style i nazivTabele iz prosledjenih parametara
        /// sadrzi u okviru telastyle-a
        /// </summary>
        public static void AutoSizeGrid(DataGrid grid, string nazivTabeleUTableStyle)
        {
            if( grid.DataSource is DataTable)
            {
                if (grid.TableStyles.Count == 0)
                    throw new InvalidOperationException("DataGrid ne sadrži bar jedan TableStyle. Ubacite TableStyle u DataGrid");
                if (!grid.TableStyles.Contains(nazivTabeleUTableStyle))
                    throw new ArgumentException("Naziv tabele ne postoji u TableStyle-u prosleđenog DataGrid-a", "nazivTabeleUTableStyle");

           
                int colNum = grid.TableStyles[nazivTabeleUTableStyle].GridColumnStyles.Count;
                // Usable width is the client width minus a vertical scroll bar and 4 border
                // pixels, whether or not the bar is shown; for example 500 - 17 - 4 = 479.
                int dataGridWidth =  grid.ClientSize.Width - SystemInformation.VerticalScrollBarWidth -4;//uzmimao 2 piksela ivice
                int tableWidth = grid.TableStyles[nazivTabeleUTableStyle].RowHeaderWidth;

                #region SizeColums
                // All columns but the last are fitted to their content; the last one gets whatever
                // width is left.
                for (int i = 0; i < colNum - 1; i++)
                {
                   AutoSizeCol(i, grid, nazivTabeleUTableStyle);
                   // The column indexes are those of the style, so columns the style hides are
                   // not sized.
                   tableWidth += grid.TableStyles[nazivTabeleUTableStyle].GridColumnStyles[i].Width;
                }
                #endregion

                #region SizeLast column
                // The last column is only widened to fill the grid and is never shrunk; with
                // widths summing to 400 of 479, it gets 79.
                if(tableWidth < dataGridWidth)
                    grid.TableStyles[nazivTabeleUTableStyle].GridColumnStyles[colNum - 1].Width = dataGridWidth - tableWidth; 
                #endregion
            }
            else
            {
                throw new ArgumentException("DataSource nije tipa DataTable. Ova funkcija podržava DataTable tip datasource-a","grid");
            }
           
        }

        /// <summary>
        /// Sets the column width to its widest cell text plus 8 pixels.
        /// </summary>
        public static void AutoSizeCol(int col, DataGrid dataGrid1, string nazivTabele)
        {
            //generisanje "custom-izovanog" grafickog konteksta na hendelu datagrida 
            //(podrazumevalo - TextRenderingHint.ClearTypeGridFit) ??
            //ta opcija kojom smo pokusali da zaokruzimo skoro sve visece vrednosti postavljajuci AntiAlias.
            //Rezultat je povecavanje sirine skoro svih kolona za jos 1-2 piksela. 
            //Za sada nemamo pojma zbobi el zasto. Posto nema vise rezolucije pretrage i poredjenja, a
            //ovde nas vise i ne zanima koja je tacno sirina slova lociranih na desnoj strani celija
            //ostavicemo umesto Graphics g - Graphics g.FromHwnd (.)

            float maxSize = 0;
            // Only table rows are measured; header text is not, so a header wider than every value
            // gets cut off.
            int numRows = ((DataTable)dataGrid1.DataSource).Rows.Count;

            Graphics g = Graphics.FromHwnd(dataGrid1.Handle);

            //prvo ustanovimo sirinu u pikselima najsireg teksta u grafickom kontekstu 
            //najveceg sto stane u 500 piksela sirine  za dati font i sve redove u prosledjenoj koloni
            StringFormat f = new StringFormat(StringFormat.GenericTypographic);

            SizeF size;
            // This value is overwritten in the loop and never read; an empty grid starts it at 0.
            int rightMargin = numRows > 0 ? dataGrid1.GetCellBounds(0, 0).X : 0;

            for (int i = 0; i < numRows; i++)
            {
                // Text is measured wrapped at 500 pixels, so no column grows wider than 508.
                size = g.MeasureString(dataGrid1[i, col].ToString(), dataGrid1.Font, 500, f);
                rightMargin = dataGrid1.TableStyles[nazivTabele].GridColumnStyles[col].Width;
                if (size.Width > maxSize)
                    maxSize = size.Width;                
            }
            // Dispose is not in a finally block, so an exception while measuring leaves the
            // Graphics object undisposed.
            g.Dispose();
            //dodamo ovde ovih nekoliko piksela za razmak sa leve strane teksta ('ajd sta izgleda)
            //i eto sirine najsire kolone  
            dataGrid1.TableStyles[nazivTabele].GridColumnStyles[col].Width =
            ((int)maxSize + 8);
        }

        /// <summary>
        /// Shares the grid width evenly, and the last column takes the remainder left by integer
        /// division.
        /// </summary>
        public static void SizeEqually(DataGridTableStyle ts, DataGrid grid)
        {
            int colNum = ts.GridColumnStyles.Count;
            // we need to account for the row headers too.
            int rowHdrWidth = 20;

            if (colNum == 0)
                return;

            // The real row header width can only be read when at least one row exists; otherwise
            // 20 is assumed.
            if (((DataTable)grid.DataSource).Rows.Count > 0)
                rowHdrWidth = grid.GetCellBounds(0, 0).X;

            // compute available width, excluding borders
            //na kraju uzimam jos 4 piksela 

            if (ts == null)
                return;
            GridColumnStylesCollection cs = ts.GridColumnStyles;
            // With a grid 600 wide, header 20, 4 border pixels and no scroll bar: 576 across 5
            // columns gives 115 each and 116 for the last.
            int grdWidth = grid.Size.Width - rowHdrWidth - 4;

            if (IsScrollBarVisible(grid))
                grdWidth -= SystemInformation.VerticalScrollBarWidth;

            int LastColIndex = colNum - 1;
            // set the width of the last column to
            // zero so that it can get whatever space is left
            cs[LastColIndex].Width = 0;

            // average width for each column
            int avgWidth = grdWidth / colNum;

            int i;
            for (i = 0; i < LastColIndex; i++)
                cs[i].Width = avgWidth;
            // the last column gets the average width plus any extra space left
            cs[LastColIndex].Width = grdWidth - (colNum - 1) * avgWidth;
        }

        /// <summary>
        /// Applies the given widths only when their count matches the column count and otherwise
        /// does nothing; the available width worked out here is not used.
        /// </summary>
        public static void SizeEqually(DataGridTableStyle ts, DataGrid grid, int[] sirineKolona)
        {
            int colNum = ts.GridColumnStyles.Count;
            // we need to account for the row headers too.
            int rowHdrWidth = 15;// width of row header je fiksna 15 piksela

            if (colNum == 0)
                return;

            if (((DataTable)grid.DataSource).Rows.Count > 0)
                rowHdrWidth = grid.GetCellBounds(0, 0).X;

            // compute available width, excluding borders
            //na kraju uzimam jos 4 piksela 

            if (ts == null)
                return;

            if (colNum != sirineKolona.Length)
                return;

            GridColumnStylesCollection cs = ts.GridColumnStyles;
            int grdWidth = rowHdrWidth - 4;

            if (IsScrollBarVisible(grid))
                grdWidth -= SystemInformation.VerticalScrollBarWidth;
           
            int i;
            for (i = 0; i < colNum; i++)
                cs[i].Width = sirineKolona[i];           
        }

        /// <summary>
        /// Returns the visibility of the grid's first VScrollBar child, and false if the grid has
        /// none.
        /// </summary>
        private static bool IsScrollBarVisible(Control aControl)
        {
            foreach (Control cntrol in aControl.Controls)
            {
                if (cntrol.GetType().Equals(typeof(VScrollBar)))
                {
                    return cntrol.Visible;
                }
            }
            return false;
        }

        #region PretraHelper
        /// <summary>
        /// Placeholder text for empty search boxes; callers can compare against it to tell the hint
        /// from real input.
        /// </summary>
        public static string GetDefaultPretragaTekst()
        {
            return "<unesite tekst za pretragu>";
        }
	    #endregion
    }
}
