using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Albeno.Fiscal.Srb;
using ESIR_API.Configurator;

namespace ZaldaNor
{
    /// <summary>
    /// Main window of the cash register: the receipt being made, the item list that adds to it, and
    /// the payment dialog that fiscalizes it.
    /// </summary>
    public class Esir2Client : Form
    {
        private Host host;
        private DatabaseSystemConfigurationManager manager = new DatabaseSystemConfigurationManager();
        private IEsirConfiguration configuration;
        private BindingList<ReceiptItem> receipt = new BindingList<ReceiptItem>();
        private DataGridView dgReceipt;
        private Label lbTotal;
        private Button btnItems;
        private Button btnPayment;

        public Esir2Client(Host host)
        {
            InitializeComponent();
            this.host = host;
            configuration = manager.GetConfiguration();
            dgReceipt.DataSource = receipt;
            // ListChanged fires on every add and clear, so the total label follows the list
            // without further calls.
            receipt.ListChanged += (s, e) => lbTotal.Text = Total.ToString("N2");
        }

        /// <summary>Adds a line picked in ItemList; a line without quantity is left out.</summary>
        public void InsertReceiptItem(ReceiptItem item)
        {
            // A null line, or one with zero or negative quantity, is dropped without a message.
            if (item == null || item.Count <= 0)
                return;
            receipt.Add(item);
        }

        public decimal Total
        {
            // Each line is rounded to 2 places before summing, with midpoint away from zero: 3 ×
            // 0.335 = 1.005 gives 1.01.
            get { return receipt.Sum(x => decimal.Round(x.Price * x.Count, 2, MidpointRounding.AwayFromZero)); }
        }

        private void btnItems_Click(object sender, EventArgs e)
        {
            using (ItemList f = new ItemList(host, new Point(Left + 20, Top + 20)))
                f.ShowDialog(this);
        }

        private void btnPayment_Click(object sender, EventArgs e)
        {
            // An empty receipt is never sent for fiscalization.
            if (receipt.Count == 0)
            {
                MessageBox.Show("Nema stavki na računu");
                return;
            }
            InvoiceFiscalizationRequest req = new InvoiceFiscalizationRequest
            {
                invoiceType = InvoiceFiscalizationRequest.InvoiceTypeEnum.Normal,
                transactionType = InvoiceFiscalizationRequest.TransactionTypeEnum.Sale
            };
            // totalAmount is rounded exactly as in Total, so the item amounts add up to the total
            // given to ItemPayment.
            foreach (ReceiptItem item in receipt)
                req.items.Add(new InvoiceFiscalizationRequest.Item
                {
                    gtin = item.Gtin,
                    name = item.Name,
                    quantity = item.Count,
                    unitPrice = item.Price,
                    labels = { item.Label },
                    totalAmount = decimal.Round(item.Price * item.Count, 2, MidpointRounding.AwayFromZero)
                });
            // The payment dialog gets the same manager and the configuration read once when this
            // window was built.
            using (ItemPayment f = new ItemPayment(Total, new FiscalDictionary().GetPaymentTypeList(), req, host, manager, configuration))
            {
                // OK means the receipt was fiscalized; a new one starts.
                if (f.ShowDialog(this) == DialogResult.OK)
                    receipt.Clear();
            }
        }

        private void InitializeComponent()
        {
            this.dgReceipt = new DataGridView();
            this.lbTotal = new Label();
            this.btnItems = new Button();
            this.btnPayment = new Button();
            ((ISupportInitialize)(this.dgReceipt)).BeginInit();
            this.SuspendLayout();
            // 
            // dgReceipt
            // 
            this.dgReceipt.AllowUserToAddRows = false;
            this.dgReceipt.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgReceipt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgReceipt.Location = new Point(12, 12);
            this.dgReceipt.Name = "dgReceipt";
            this.dgReceipt.ReadOnly = true;
            this.dgReceipt.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgReceipt.Size = new Size(600, 300);
            this.dgReceipt.TabIndex = 0;
            // 
            // lbTotal
            // 
            this.lbTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbTotal.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            this.lbTotal.Location = new Point(412, 322);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new Size(200, 28);
            this.lbTotal.Text = "0.00";
            this.lbTotal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnItems
            // 
            this.btnItems.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnItems.Location = new Point(12, 322);
            this.btnItems.Name = "btnItems";
            this.btnItems.Size = new Size(128, 32);
            this.btnItems.TabIndex = 1;
            this.btnItems.Text = "proizvodi (usluge)";
            this.btnItems.UseVisualStyleBackColor = true;
            this.btnItems.Click += new EventHandler(this.btnItems_Click);
            // 
            // btnPayment
            // 
            this.btnPayment.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnPayment.Location = new Point(150, 322);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new Size(128, 32);
            this.btnPayment.TabIndex = 2;
            this.btnPayment.Text = "plaćanje";
            this.btnPayment.UseVisualStyleBackColor = true;
            this.btnPayment.Click += new EventHandler(this.btnPayment_Click);
            // 
            // Esir2Client
            // 
            this.ClientSize = new Size(624, 366);
            this.Controls.Add(this.dgReceipt);
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.btnItems);
            this.Controls.Add(this.btnPayment);
            this.Name = "Esir2Client";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ZaldaNor - račun";
            ((ISupportInitialize)(this.dgReceipt)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
