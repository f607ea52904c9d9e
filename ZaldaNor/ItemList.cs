/*
 * Shows the item list returned by host.GetItems in a grid and lets the user search, add, edit,
 * delete, import, export and pick an item for a receipt. The grid is bound through
 * bindingSourceItem to dtAll.DefaultView, and the private properties read the current row by its
 * grid index from that same view. The BindingSource hands its Filter to the DataView it wraps, so
 * grid indexes and view indexes stay aligned. Every action that changes data clears the search
 * box, reloads dtAll from the host and rebinds the grid. A picked row travels as a ReceiptItem
 * through an Item2Receipt dialog to the open Esir2Client form.
 */
using ESIR_API;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZaldaNor
{
    public partial class ItemList : Form
    {
        /// <summary>
        /// Filled by host.GetItems through a ref argument and replaced on each reload; every
        /// property and the export loop read its DefaultView, so they see only the rows the current
        /// search filter lets through.
        /// </summary>
        DataTable dtAll;
        Host host;
        /// <summary>
        /// Set by btnSelectCurrent_Click and exposed read-only through CurrentReceiptItem.
        /// </summary>
        ReceiptItem currentReceiptItem;

        /// <summary>
        /// Name under which the receipt form is looked up in Application.OpenForms; selection does
        /// nothing unless a form with this name is open.
        /// </summary>
        const string ParentFormName = "Esir2Client";
        /// <summary>
        /// Styles the grid before binding, because GridStyle turns off column auto-generation and
        /// the bound columns have to exist first. If GetItems leaves dtAll null, the grid stays
        /// unbound.
        /// </summary>
        internal ItemList(Host host, Point location)
        {
            InitializeComponent();

            // Reading this.Handle creates the window handle. Adding WS_EX_COMPOSITED makes Windows
            // paint the window and its children double-buffered, which reduces flicker while the
            // grid redraws.
            int Style = NativeWinAPI.GetWindowLong(this.Handle, NativeWinAPI.GWL_EXSTYLE);
            Style |= NativeWinAPI.WS_EX_COMPOSITED;
            NativeWinAPI.SetWindowLong(this.Handle, NativeWinAPI.GWL_EXSTYLE, Style);

            GridStyle();

            this.host = host;
            host.GetItems(null, ref dtAll);
            if(dtAll != null)
            {
                // Stops the grid from showing an empty new-row line, since rows are added only
                // through the host.
                dtAll.DefaultView.AllowNew = false;
                bindingSourceItem.DataSource = dtAll.DefaultView;
                dataGridView1.DataSource = bindingSourceItem;
                dataGridView1.Refresh();
            }
            Location = location;
        }
        /// <summary>
        /// Adds exactly four read-only, unsortable, fixed-width columns bound by DataPropertyName.
        /// measureUnit and Pk_id stay out of the grid but remain in the table, where the properties
        /// read them.
        /// </summary>
        void GridStyle()
        {
            Font f = new System.Drawing.Font("Verdana", 7.5f, FontStyle.Italic);


            DataGridViewCellStyle cs = dataGridView1.ColumnHeadersDefaultCellStyle;
            cs.BackColor = Color.Gray;
            cs.ForeColor = Color.WhiteSmoke;
            cs.Font = f;


            dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;


            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // The designer sets AutoSize, which ignores ColumnHeadersHeight, so the mode is
            // switched to EnableResizing, the height is set to 35, and then resizing is locked.
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridView1.ColumnHeadersHeight = 35;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.MultiSelect = false;
            dataGridView1.BackgroundColor = Color.WhiteSmoke;
            dataGridView1.GridColor = Color.DimGray;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.DefaultCellStyle.SelectionForeColor = Color.Black;
            dataGridView1.DefaultCellStyle.SelectionBackColor = Color.FromArgb(200, 200, 200);

            dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridView1.RowHeadersDefaultCellStyle.BackColor = Color.WhiteSmoke;
            dataGridView1.RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(200, 200, 200);
            dataGridView1.RowHeadersWidth = 15;
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;


            // With auto-generation off, the extra table columns produce no grid columns of their
            // own.
            dataGridView1.AutoGenerateColumns = false;
            DataGridViewTextBoxColumn Column;

            Column = new DataGridViewTextBoxColumn();
            Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column.ReadOnly = true;
            Column.DataPropertyName = "name";
            Column.Width = 180;
            Column.HeaderText = "naziv proizvoda/usluge";
            Column.Resizable = DataGridViewTriState.False;
            Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns.Add(Column);

            Column = new DataGridViewTextBoxColumn();
            Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column.ReadOnly = true;
            Column.DataPropertyName = "price";
            Column.Width = 75;
            Column.HeaderText = "cena";
            Column.Resizable = DataGridViewTriState.False;
            Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Shows at least one integer digit and two decimals, so 5 displays as 5.00 and 1234.5
            // as 1234.50.
            Column.DefaultCellStyle.Format = "#0.00";
            dataGridView1.Columns.Add(Column);

            Column = new DataGridViewTextBoxColumn();
            Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column.ReadOnly = true;
            Column.DataPropertyName = "gtin";
            Column.Width = 80;
            Column.HeaderText = "bar kod";
            Column.Resizable = DataGridViewTriState.False;
            Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns.Add(Column);

            Column = new DataGridViewTextBoxColumn();
            Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column.ReadOnly = true;
            Column.DataPropertyName = "label";
            Column.Width = 80;
            Column.HeaderText = "tarifa poreza";
            Column.Resizable = DataGridViewTriState.False;
            Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns.Add(Column);
        }

        /// <summary>
        /// Reloads only when the ItemEdit dialog reports DoRefresh. It then moves to the last row
        /// of the view; with 10 rows the position becomes 9.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            bool doUpdate;
            using (ItemEdit f = new ItemEdit(host))
            {
                f.ShowDialog(this);
                doUpdate = f.DoRefresh;
            }
            if (doUpdate)
            {
                tbPretraga.Text = string.Empty;
                host.GetItems(null, ref dtAll);
                if (dtAll != null)
                {
                    dtAll.DefaultView.AllowNew = false;
                    bindingSourceItem.DataSource = dtAll.DefaultView;
                    dataGridView1.DataSource = bindingSourceItem;
                    dataGridView1.Refresh();
                    int i = dtAll.DefaultView.Count - 1;
                    if(i > -1)
                        bindingSourceItem.Position = i;
                }
            }
        }

        /// <summary>
        /// The row index is captured before the dialog opens and restored after the reload, so the
        /// same grid position stays selected. If CurrentRow is null the index stays -1 and no
        /// position is set.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            bool doUpdate;
            int curentRowIndex = -1;
            try
            {
                curentRowIndex = dataGridView1.CurrentRow.Index;
            }
            catch
            {
                curentRowIndex = -1;
            }
            // pk_id returns 0 whenever the current row or its id can't be read, so this also
            // covers an empty grid.
            if (pk_id <= 0) { MessageBox.Show("Nema podataka za izmenu"); return; }
            using (ItemEdit f = new ItemEdit(host, name, measureUnit, price, gtin, Label, pk_id))
            {
                f.ShowDialog(this);
                doUpdate = f.DoRefresh;
            }
            if (doUpdate)
            {
                tbPretraga.Text = string.Empty;
                host.GetItems(null, ref dtAll);
                if (dtAll != null)
                {
                    dtAll.DefaultView.AllowNew = false;
                    bindingSourceItem.DataSource = dtAll.DefaultView;
                    dataGridView1.DataSource = bindingSourceItem;
                    dataGridView1.Refresh();
                    if(curentRowIndex > -1)
                        bindingSourceItem.Position = curentRowIndex;
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Same guard as for editing: a 0 id means nothing usable is selected.
            if (pk_id <= 0) { MessageBox.Show("Nema podataka za brisanje"); return; }
            // DeleteItem signals success with null. Any returned Errors object counts as failure
            // and leaves the list unchanged.
            if (host.DeleteItem(pk_id) != null) {  MessageBox.Show("Neuspelo brisanje"); return; }
            tbPretraga.Text = string.Empty;
            host.GetItems(null, ref dtAll);
            if (dtAll != null)
            {
                dtAll.DefaultView.AllowNew = false;
                bindingSourceItem.DataSource = dtAll.DefaultView;
                dataGridView1.DataSource = bindingSourceItem;
                dataGridView1.Refresh();
                // Checks that at least one row remains before moving to the first one.
                if(dtAll.DefaultView.Count - 1 > -1)
                    bindingSourceItem.Position = 0;
            }
        }

        /// <summary>
        /// Matches rows whose gtin or name contains the typed text anywhere. For example, 50% is
        /// escaped to 50[%], which gives the filter gtin like '%50[%]%' or name like '%50[%]%'. Any
        /// exception from resetting the position is ignored.
        /// </summary>
        private void tbPretraga_TextChanged(object sender, EventArgs e)
        {
            if (this.DesignMode) { return; }
            string search = EscapeFilterValue(tbPretraga.Text);
            bindingSourceItem.Filter = "gtin like '%" + search + "%' or name like '%" + search + "%'";
            try
            {
                bindingSourceItem.Position = 0;
            }
            catch  { }
        }

        /// <summary>
        /// Makes user text literal inside a DataView LIKE filter. [, ], * and % are wrapped in
        /// brackets, and a single quote is doubled so it cannot end the string literal. For
        /// example, a'b* becomes a''b[*]. A null value yields an empty result.
        /// </summary>
        static string EscapeFilterValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value ?? string.Empty)
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// currentReceiptItem is built from the current row even when no receipt form is open. The
        /// dialog may return a changed item, which is then handed to InsertReceiptItem. Any
        /// exception on this path is swallowed.
        /// </summary>
        private void btnSelectCurrent_Click(object sender, EventArgs e)
        {
            if (this.DesignMode) { return; }
            if (pk_id <= 0) return;
            currentReceiptItem = new ReceiptItem(name, measureUnit, gtin, Label, price, pk_id);
            try
            {
                if (Application.OpenForms[ParentFormName] != null)
                {
                    using (Item2Receipt f = new Item2Receipt(currentReceiptItem, Location))
                    {
                        f.ShowDialog(this);
                        currentReceiptItem = f.Item;
                    }
                    ((Application.OpenForms[ParentFormName] as Esir2Client)).InsertReceiptItem(currentReceiptItem);
                }
            }
            catch { }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.DesignMode) { return; }
            Close();
        }

        /// <summary>
        /// Writes a tab-separated file: a header line, then one line per row visible under the
        /// current filter. The header names match those btnImport_Click recognises, so an export
        /// can be imported again. Prices are written with the current culture's ToString, and
        /// import parses them with the same culture.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (this.DesignMode) { return; }
            if(dtAll.DefaultView == null || dtAll.DefaultView.Count == 0)
            {
                MessageBox.Show("Nema podataka za eksport/izvoz.");
                return;
            }
            string separator = "\t";
            // Column order in the file comes from this header, not from the grid.
            string content = "name" + separator + "measureUnit" + separator + "gtin" + separator + "price" + separator + "Label" + Environment.NewLine;
            foreach(DataRowView drv in dtAll.DefaultView)
            {
                content += drv["name"]?.ToString() + separator +
                    drv["measureUnit"]?.ToString() + separator +
                    drv["gtin"]?.ToString() + separator +
                    drv["price"]?.ToString() + separator +
                    drv["Label"]?.ToString() + Environment.NewLine;
            }
            using (SaveFileDialog sf = new SaveFileDialog())
            {
                sf.FileName = "ItemsExport01.txt";
                sf.Filter = "Text files (*.txt)|*.txt";
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(sf.FileName, content);
                    MessageBox.Show("Export completed!!!");
                }
            }
        }

        #region properties
        /// <summary>
        /// Each of these properties reads one column of the current grid row through the filtered
        /// view. Any failure, such as no current row, no table or a missing column, gives an empty
        /// string or 0 instead of an exception.
        /// </summary>
        string name
        {
            get
            {
                try
                {
                    return dtAll.DefaultView[dataGridView1.CurrentRow.Index]["name"].ToString();
                }
                catch 
                {
                    return string.Empty;
                }
            }
        }
        string measureUnit
        {
            get
            {
                try
                {
                    return dtAll.DefaultView[dataGridView1.CurrentRow.Index]["measureUnit"].ToString();
                }
                catch
                {
                    return string.Empty;
                }
            }
        }
        string gtin
        {
            get
            {
                try
                {
                    return dtAll.DefaultView[dataGridView1.CurrentRow.Index]["gtin"].ToString();
                }
                catch 
                {
                    return string.Empty;
                }
            }
        }
        string Label
        {
            get
            {
                try
                {
                    return dtAll.DefaultView[dataGridView1.CurrentRow.Index]["Label"].ToString();
                }
                catch
                {
                    return string.Empty;
                }
            }
        }
        decimal price
        {
            get
            {
                try
                {
                    // Parses through the string form with the current culture; a value that fails
                    // to parse gives 0.
                    return Convert.ToDecimal(dtAll.DefaultView[dataGridView1.CurrentRow.Index]["price"].ToString());
                }
                catch
                {
                    return 0;
                }
            }
        }
        Int64 pk_id
        {
            get
            {
                try
                {
                    // A 0 result is what the edit, delete and select handlers read as nothing
                    // selected.
                    return Convert.ToInt64(dtAll.DefaultView[dataGridView1.CurrentRow.Index]["Pk_id"].ToString());
                }
                catch
                {
                    return 0;
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads the whole file, treats the first non-empty line as column names and each later
        /// line as one item. Fields are matched to names case-insensitively, so column order is
        /// free and unknown columns are ignored. dtAll.Clear only empties the local copy; the items
        /// are added through host.InsertItem, and the list is then reloaded from the host.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Open txt File";
            openFileDialog.Filter = "Text files (*.txt)|*.txt";
            openFileDialog.InitialDirectory = @"C:\";
            string content = null;
            string invalidResults = string.Empty;
            if(openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using(StreamReader sr = new StreamReader(openFileDialog.OpenFile()))
                    {
                        content = sr.ReadToEnd();
                    }
                }catch(Exception ex)
                {
                    MessageBox.Show("Neuspelo čitanje datoteke sa diska: /error: " + ex.Message);
                }
            }
            // Lines are split on the platform newline, and empty lines are dropped.
            string[] rec = { Environment.NewLine.ToString() };
            if (!string.IsNullOrEmpty(content))
            {
                dtAll.Clear();
                string[] records = content.Split(rec, StringSplitOptions.RemoveEmptyEntries);
                bool first = true;
                string[] fielNames = null;
                foreach(string record in records)
                {
                    // Fields are split on tabs only, matching the export format.
                    string[] fields = record.Split(new char[] { '\t' });
                    if (first)
                    {
                        // The header line is copied once and used to name the fields of every
                        // later line.
                        fielNames = new string[fields.Length];
                        for(int i = 0; i< fields.Length; i++)
                        {
                            fielNames[i] = fields[i];
                        }
                    }
                    else
                    {
                        string name = string.Empty;
                        string measureUnit = string.Empty;
                        string gtin = string.Empty;
                        string price = string.Empty;
                        string label = string.Empty;
                        for(int i = 0; i < fields.Length; i++)
                        {
                            if(fielNames[i].ToLower() == "name")
                            {
                                name = fields[i];
                            }
                            if (fielNames[i].ToLower() == "measureunit")
                            {
                                measureUnit = fields[i];
                            }
                            if (fielNames[i].ToLower() == "gtin")
                            {
                                gtin = fields[i];
                            }
                            if (fielNames[i].ToLower() == "price")
                            {
                                price = fields[i];
                            }
                            if (fielNames[i].ToLower() == "label")
                            {
                                label = fields[i];
                            }
                        }
                        // Each row is inserted separately. Errors returned by InsertItem, and rows
                        // whose price is missing or not a number, are collected and shown together
                        // after the loop, and the other rows are still inserted.
                        decimal cena;
                        // Prices are parsed with the current culture. For example, a line whose
                        // price field is abc is not sent to the host; it adds a message naming
                        // that item instead.
                        Errors error = decimal.TryParse(price, out cena)
                            ? host.InsertItem(name.Trim(), measureUnit.Trim(), cena, gtin.Trim(), label.Trim())
                            : new Errors("unesite podatak: cenu (" + name.Trim() + ")");
                        if(error != null)
                        {
                            invalidResults += error.Message + Environment.NewLine;
                        }
                    }
                    first = false;
                }
                if (!string.IsNullOrEmpty(invalidResults))
                {
                    MessageBox.Show(invalidResults);
                }
                // Clearing the search box runs the TextChanged handler before the reload.
                // Afterwards the last row is selected.
                tbPretraga.Text = string.Empty;
                host.GetItems(null, ref dtAll);
                if (dtAll != null)
                {
                    dtAll.DefaultView.AllowNew = false;
                    bindingSourceItem.DataSource = dtAll.DefaultView;
                    dataGridView1.DataSource = bindingSourceItem;
                    dataGridView1.Refresh();
                    if (dtAll.DefaultView.Count > 0)
                        bindingSourceItem.Position = dtAll.DefaultView.Count - 1;
                }
            }
        }

        /// <summary>
        /// Holds the last item built by the select button, or null if none has been built yet.
        /// </summary>
        internal ReceiptItem CurrentReceiptItem
        {
            get { return currentReceiptItem; }
        }
    }



    /// <summary>
    /// Carries one item's data to the receipt side. Every field is fixed by the constructor except
    /// Price, which has a setter, and Count, which the constructor never sets and so starts at 0.
    /// </summary>
    public class ReceiptItem
    {
        string name;
        string measureUnit;
        string gtin;
        string label;
        decimal price;
        Int64 pk_id;
        

        /// <summary>
        /// Argument order differs from the form's column order: label comes before price, and pk_id
        /// is last.
        /// </summary>
        public ReceiptItem(string name, string measureUnit, string gtin, string label, decimal price, long pk_id)
        {
            this.name = name;
            this.measureUnit = measureUnit;
            this.gtin = gtin;
            this.label = label;
            this.price = price;
            this.pk_id = pk_id;
            
        }
        public string Name
        {
            get { return name; }
        }
        public string MeasureUnit
        {
            get { return measureUnit; }
        }
        public string Gtin
        {
            get { return gtin; }
        }
        public string Label
        {
            get { return label; }
        }
        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }
        public Int64 Pk_id
        {
            get { return pk_id; }
        }
        public decimal Count { get; set; }
    }
}
