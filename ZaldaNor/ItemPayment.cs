/*
 * A dialog that collects the payments for one invoice total. Once they add up to that total, it
 * writes them into an InvoiceFiscalizationRequest and either sends the serialized JSON to
 * ESIR_API.Fiscalization.Fiscalize or saves it to a file. Payments are kept in DT_PAYMENT, a
 * DataTable with the columns payment (display key), PaymentType (the enum as text) and total, and
 * the grid shows its DefaultView. The constructor fills the payment-type combo from the dictionary
 * and reloads any payments already on the request. TotalsItems recomputes the sum and updates
 * labTotal; adding, removing and both final actions rely on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Albeno.Fiscal.Srb;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESIR_API.Configurator;
using RControls.UI.Controls;
using static Albeno.Fiscal.Srb.InvoiceFiscalizationRequest;

namespace ZaldaNor
{
    public partial class ItemPayment : Form
    {
        /// <summary>
        /// Target sum. Adding is capped at total minus TotalsItems(), and the final actions require
        /// the two to be exactly equal.
        /// </summary>
        private decimal total; // iznos koji mora biti placen 
        private BindingSource bindingSourcePayment = new BindingSource();
        private DataTable DT_PAYMENT;
        /// <summary>
        /// Maps each display name to its enum value. The combo shows the Key and returns the Value
        /// as SelectedValue.
        /// </summary>
        internal Dictionary<string, PaymentTypeEnum> PaymentTypeList;
        /// <summary>
        /// Changed in place: Fiscalizacija replaces its payment list before serializing it.
        /// </summary>
        private InvoiceFiscalizationRequest req;
        private Host host;

        private DatabaseSystemConfigurationManager manager;
        private IEsirConfiguration configuration;
        private string LANGUAGE = "sr-Cyrl-RS";

        /// <summary>
        /// Builds the controls. The main constructor chains here through this(), so every control
        /// exists before it is configured.
        /// </summary>
        public ItemPayment()
        {
            InitializeComponent();
        }

        public ItemPayment(decimal total, Dictionary<string, PaymentTypeEnum> paymentTypeList, InvoiceFiscalizationRequest req, Host host, DatabaseSystemConfigurationManager manager, IEsirConfiguration configuration) : this()
        {
            this.total = total;
            PaymentTypeList = paymentTypeList;

            // A BindingSource over the dictionary exposes KeyValuePair items. btnAdd_Click casts
            // SelectedValue straight to PaymentTypeEnum.
            cbPaymentType.DataSource = new System.Windows.Forms.BindingSource(PaymentTypeList, null);
            cbPaymentType.DisplayMember = "Key";
            cbPaymentType.ValueMember = "Value";

            lbTotalCaption.Text = "Total:";
            lbFullAmount.Text = string.Format(" /{0}", total.ToString("N2"));
            // Prefilled with the full amount, so a single add pays the whole invoice with the
            // selected type.
            tbTotal.Text = total.ToString();

            // The table must exist before GridStylePayment, which binds the grid to its
            // DefaultView.
            DT_PAYMENT = INIT_DT_PAYMENT();
            GridStylePayment();

            this.req = req;
            this.host = host;
            this.manager = manager;
            this.configuration = configuration;

            // Payments already on the request become rows. Unlike btnAdd_Click, two payments of
            // the same type here give two separate rows.
            if (req.payment != null && req.payment.Count > 0)
            {
                foreach (Payment pay in req.payment)
                {
                    DataRow row = DT_PAYMENT.NewRow();
                    // The display name is the first dictionary key whose value equals the
                    // payment's type.
                    row["payment"] = paymentTypeList.Where(x => x.Value == pay.paymentType).FirstOrDefault().Key;
                    // The column is typed string, so the enum is stored as its name; Fiscalizacija
                    // turns it back with Enum.Parse.
                    row["PaymentType"] = pay.paymentType;
                    row["total"] = pay.amount;
                    DT_PAYMENT.Rows.Add(row);
                }

                if (DT_PAYMENT != null)
                {
                    var defaultView = DT_PAYMENT.DefaultView;
                    defaultView.AllowNew = false;
                    // Rebinding through bindingSourcePayment lets the current row be set by
                    // Position.
                    bindingSourcePayment.DataSource = defaultView;

                    dataGridViewPayment.DataSource = bindingSourcePayment;
                    dataGridViewPayment.Refresh();
                }
                bindingSourcePayment.Position = 0;
                TotalsItems();
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            // Remaining amount, e.g. total 1000 with 600 entered leaves 400.
            decimal ostatak = total - TotalsItems();
            if (ostatak == 0)
            {
                MessageBox.Show("iznos preostalog plaćanja je nula. Možete preći na sledeći korak");
                return;
            }

            // decimal.TryParse parses with the current culture; text that is not a number counts
            // as zero and is refused below.
            decimal totals;
            // decimal.TryParse parses with the current culture. Text that is not a number counts
            // as zero and is refused below.
            if (!decimal.TryParse(tbTotal.Text, out totals))
                totals = 0;
            if (totals <= 0)
            {
                MessageBox.Show("iznos vrste plaćanja mora biti veći od nule");
                return;
            }

            // With 400 remaining, entering 500 is refused and the box is reset to "400.00", so the
            // user can confirm the exact rest.
            if (totals > ostatak)
            {
                MessageBox.Show("iznos premašuje dozvoljeni iznos");
                tbTotal.Text = ostatak.ToString("N2");
                this.ActiveControl = tbTotal;
                tbTotal.Focus();
                return;
            }

            // Adds to an existing row with the same display name and returns its index, or -1 when
            // there is none and a new row is needed.
            int ind = UpdateCount(cbPaymentType.Text, totals);

            if (ind == -1)
            {
                DataRow row = DT_PAYMENT.NewRow();
                row["payment"] = cbPaymentType.Text;
                row["PaymentType"] = (PaymentTypeEnum)cbPaymentType.SelectedValue;
                row["total"] = totals;
                DT_PAYMENT.Rows.Add(row);
            }

            if (DT_PAYMENT != null)
            {
                var defaultView = DT_PAYMENT.DefaultView;
                defaultView.AllowNew = false;
                this.bindingSourcePayment.DataSource = defaultView;

                this.dataGridViewPayment.DataSource = this.bindingSourcePayment;
                this.dataGridViewPayment.Refresh();
            }

            // After a merge, selects the row that was increased.
            if (ind > -1)
                bindingSourcePayment.Position = ind;
            TotalsItems();
        }

        //proverava da li postoji vrsta placanja, ukoliko da + iznos
        private int UpdateCount(string payment, decimal totals)
        {
            bool pronadji = false;
            int count = -1;
            foreach (DataRowView record in DT_PAYMENT.DefaultView)
            {
                count++;
                if (record["payment"].ToString() == payment.ToString())
                {
                    record["total"] = System.Convert.ToDecimal(record["total"]) + totals;
                    DT_PAYMENT.AcceptChanges();
                    pronadji = true;
                    break;
                }
            }

            if (pronadji == false)
                return -1;
            else
                return count;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            try
            {
                // Uses the grid's current row as an index into DefaultView, which matches because
                // both show the same rows in the same order. With no current cell the exception is
                // swallowed by the empty catch and nothing happens.
                DataRowView row = DT_PAYMENT.DefaultView[dataGridViewPayment.CurrentCell.RowIndex];
                if (row != null)
                {
                    if (MessageBox.Show(row["payment"].ToString() + Environment.NewLine +
                        " * iznos: " + row["total"].ToString() + Environment.NewLine + Environment.NewLine +
                                      "Ukloniti stavku?", "Brisanje vrsti plaćanja", MessageBoxButtons.YesNo) ==
                        System.Windows.Forms.DialogResult.Yes)
                    {
                        // A deleted row drops out of DefaultView, so TotalsItems no longer counts
                        // it.
                        row.Delete();
                        TotalsItems();
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Puts the payments entered into the request once they cover the total, then hands the
        /// request to the fiscal host (fiscalize) or writes it as JSON to a file.
        /// </summary>
        private void Fiscalizacija(bool fiscalize)
        {
            // Requires an exact match after TotalsItems rounds the sum to two decimals. Any
            // difference, over or under, stops here.
            if (total - TotalsItems() != 0)
            {
                MessageBox.Show("iznos plaćanja mora biti jednak iznosu računa");
                return;
            }
            // A fresh list each call, so repeated clicks or an export followed by fiscalizing
            // never duplicate payments.
            req.payment = new List<Payment>();
            foreach (DataRowView row in DT_PAYMENT.DefaultView)
                req.payment.Add(new Payment
                {
                    paymentType = (PaymentTypeEnum)Enum.Parse(typeof(PaymentTypeEnum), row["PaymentType"].ToString()),
                    amount = Convert.ToDecimal(row["total"])
                });
            // StringEnumConverter writes enum members by name instead of by number.
            string json = JsonConvert.SerializeObject(req, Formatting.Indented, new StringEnumConverter());

            // Export leaves DialogResult unset, so the form stays open. Cancelling the save dialog
            // writes nothing.
            if (!fiscalize)
            {
                using (SaveFileDialog sf = new SaveFileDialog())
                {
                    sf.FileName = "Racun.json";
                    sf.Filter = "JSON files (*.json)|*.json";
                    if (sf.ShowDialog() == DialogResult.OK)
                        File.WriteAllText(sf.FileName, json);
                }
                return;
            }
            // Shows the value returned for the fiscalized invoice. Setting DialogResult then
            // closes the form when it was opened with ShowDialog.
            MessageBox.Show("Račun fiskalizovan, broj: " + ESIR_API.Fiscalization.Fiscalize(configuration, json));
            DialogResult = DialogResult.OK;
        }

        private void btnFiscalize_Click(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            Fiscalizacija(true);
        }

        private void btnExportJSON_Click(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            Fiscalizacija(false);
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the three columns added here appear. Each one binds
        /// to a table column through DataPropertyName.
        /// </summary>
        private void GridStylePayment()
        {
            System.Drawing.Font myFont = new System.Drawing.Font(
                "Verdana", 7.5f, FontStyle.Italic);

            DataGridViewCellStyle dataGridViewCellStyle = this.dataGridViewPayment.ColumnHeadersDefaultCellStyle;
            dataGridViewCellStyle.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle.Font = myFont;

            dataGridViewPayment.EditMode = DataGridViewEditMode.EditProgrammatically; //readonly

            dataGridViewPayment.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;

            dataGridViewPayment.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            // Set the ColumnHeadersDefaultCellStyle and ColumnHeadersHeightSizeMode 
            // and ColumnHeadersHeight properties.
            dataGridViewPayment.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridViewPayment.ColumnHeadersHeight = 35;
            dataGridViewPayment.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            dataGridViewPayment.CellBorderStyle = DataGridViewCellBorderStyle.Single;

            dataGridViewPayment.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dataGridViewPayment.MultiSelect = false;
            dataGridViewPayment.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewPayment.GridColor = System.Drawing.Color.DimGray;

            dataGridViewPayment.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewPayment.DefaultCellStyle.SelectionForeColor = Color.Black;
            dataGridViewPayment.DefaultCellStyle.SelectionBackColor = Color.FromArgb(200, 200, 200);

            dataGridViewPayment.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single; //left y
            // Set RowHeadersDefaultCellStyle.SelectionBackColor so that its default
            // value won't override DataGridView.DefaultCellStyle.SelectionBackColor.
            dataGridViewPayment.RowHeadersDefaultCellStyle.BackColor = Color.WhiteSmoke;
            dataGridViewPayment.RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(200, 200, 200);
            dataGridViewPayment.RowHeadersWidth = 15;
            dataGridViewPayment.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            dataGridViewPayment.AutoGenerateColumns = false;

            //columns
            //payment
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.ReadOnly = true;
            column.DataPropertyName = "payment";
            column.Width = 180;
            column.HeaderText = "plaćanje";
            column.Resizable = DataGridViewTriState.False;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewPayment.Columns.Add(column);

            //total
            column = new DataGridViewTextBoxColumn();
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.ReadOnly = true;
            column.DataPropertyName = "total";
            column.Width = 75;
            column.HeaderText = "iznos";
            column.Resizable = DataGridViewTriState.False;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Shows two decimals without grouping, e.g. 1234.5 as 1234.50.
            column.DefaultCellStyle.Format = "#0.00";
            dataGridViewPayment.Columns.Add(column);

            //PaymentType
            column = new DataGridViewTextBoxColumn();
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.ReadOnly = true;
            column.DataPropertyName = "PaymentType";
            column.Width = 120;
            column.HeaderText = "PaymentType";
            column.Resizable = DataGridViewTriState.False;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft; //skrivena kolona
            dataGridViewPayment.Columns.Add(column);
            // Hides the enum-text column. It is still read from the row by Fiscalizacija and the
            // remove prompt's row lookup.
            dataGridViewPayment.Columns[2].Visible = false;

            //fill out grid 
            DT_PAYMENT.DefaultView.AllowNew = false;
            // The initial binding is direct. The constructor and btnAdd_Click later rebind through
            // bindingSourcePayment.
            dataGridViewPayment.DataSource = DT_PAYMENT.DefaultView;

        }

        private DataTable INIT_DT_PAYMENT()
        {
            // total is decimal so amounts add without floating-point error. PaymentType is string
            // and holds the enum name.
            DataTable dt = new DataTable("payment")
            {
                Columns = {
                        { "payment", typeof(string) },
                        { "PaymentType", typeof(string) },
                        { "total", typeof(decimal) }
                    }
            };
            return dt;
        }

        /// <summary>
        /// Sums the amounts of rows still in DefaultView, which excludes deleted rows. If any value
        /// fails to convert, the whole sum becomes 0. The result is rounded away from zero, e.g.
        /// 10.005 gives 10.01, shown in labTotal and returned.
        /// </summary>
        private decimal TotalsItems() //of grid
        {
            decimal totals = decimal.Zero;
            try
            {
                foreach (DataRowView row in DT_PAYMENT.DefaultView)
                {
                    totals += Convert.ToDecimal(row["total"]);
                }
            }
            catch
            {
                totals = 0;
            }
            totals = decimal.Round(totals, 2, MidpointRounding.AwayFromZero);
            labTotal.Text = totals.ToString("N2");
            return totals;
        }

        /// <summary>
        /// Each toggle resets the three fields to 0. The group is shown only while the box is
        /// checked, and focus moves to its first field.
        /// </summary>
        private void cbDaLiAvans_CheckedChanged(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            tbZbirPrimljenihAvansa.Text = "0";
            tbPdvNaAvansa.Text = "0";
            tbPreostaloZaPlacanje.Text = "0";
            gbAvans.Visible = cbDaLiAvans.Checked;
            if (cbDaLiAvans.Checked)
            {
                this.ActiveControl = tbZbirPrimljenihAvansa;
                tbZbirPrimljenihAvansa.Focus();
            }
        }
    }
}
