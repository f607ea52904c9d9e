/*
 * Shows one receipt line's name, GTIN and price, and lets the user change its count and price. The
 * constructor that takes an item fills the labels and boxes from it. The save handler parses both
 * boxes and, when both are positive, writes them into the stored item and closes the form, which
 * the caller then reads back through Item.
 */
using ESIR_API;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldaNor
{
    /// <summary>
    /// Dialog that edits the quantity and price of a receipt line in place; the caller reads the
    /// result through Item.
    /// </summary>
    public class Item2Receipt : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnSave;
        private Label lbPrice;
        private Label lbGtin;
        private Label lbNaziv;
        private RControls.UI.Controls.WEditBox tbCount;
        private Label label1;
        private RControls.UI.Controls.WEditBox tbPrice;
        private Label label10;

        public Item2Receipt()
        {
            InitializeComponent();
            this.ActiveControl = tbCount;
            tbCount.Focus();
        }
        /// <summary>
        /// Set only by the item constructor; with the parameterless one it stays null.
        /// </summary>
        private ReceiptItem item;
        public Item2Receipt(ReceiptItem item, System.Drawing.Point location)
            : this()
        {
            this.item = item;
            lbNaziv.Text = item.Name;
            lbGtin.Text = string.Format("gtin:{0}", item.Gtin);
            lbPrice.Text = string.Format("cena:{0}", item.Price.ToString("N2"));
            // The box gets the price unrounded, while the label above shows it rounded to two
            // decimals.
            tbPrice.Text = item.Price.ToString();
            // A zero count opens as 1, so the default value passes the check on save.
            tbCount.Text = item.Count == 0 ? 1.ToString("N3") : item.Count.ToString("N3");
            // Only X comes from the caller. The height is fixed, and StartPosition is Manual so
            // Location is honored.
            location.Y = 390;
            this.Location = location;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;
            // The item changes only after both values are above zero; otherwise it stays as passed
            // in. Text that is not a number counts as zero.
            decimal count, price;
            // This overload parses with the current culture and accepts group separators, so the
            // N3 text written by the constructor, such as "1,234.000" in an English culture, reads
            // back as 1234.
            decimal.TryParse(tbCount.Text, out count);
            decimal.TryParse(tbPrice.Text, out price);
            if (count <= 0)
            {
                MessageBox.Show("količina mora biti veća od nule");
                return;
            }
            else if (price <= 0)
            {
                MessageBox.Show("cena mora biti veća od nule");
                return;
            }
            else
            {
                item.Count = count;
                item.Price = price;
                // The form closes only here, so a rejected value keeps the dialog open for another
                // try.
                this.Close();
                return;
            }
        }

        public ReceiptItem Item { get { return item; } }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose, not when called
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Item2Receipt));
            this.btnSave = new Button();
            this.lbPrice = new Label();
            this.lbGtin = new Label();
            this.lbNaziv = new Label();
            this.tbCount = new RControls.UI.Controls.WEditBox();
            this.label1 = new Label();
            this.tbPrice = new RControls.UI.Controls.WEditBox();
            this.label10 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.tbCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(88, 188);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(128, 32);
            this.btnSave.TabIndex = 47;
            this.btnSave.Text = "Potvrdi";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lbPrice
            // 
            this.lbPrice.BackColor = Color.Silver;
            this.lbPrice.Location = new Point(154, 29);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new Size(130, 17);
            this.lbPrice.TabIndex = 52;
            this.lbPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbGtin
            // 
            this.lbGtin.BackColor = Color.Silver;
            this.lbGtin.Location = new Point(12, 29);
            this.lbGtin.Name = "lbGtin";
            this.lbGtin.Size = new Size(140, 17);
            this.lbGtin.TabIndex = 51;
            this.lbGtin.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbNaziv
            // 
            this.lbNaziv.BackColor = Color.Silver;
            this.lbNaziv.Location = new Point(12, 10);
            this.lbNaziv.Name = "lbNaziv";
            this.lbNaziv.Size = new Size(272, 17);
            this.lbNaziv.TabIndex = 50;
            this.lbNaziv.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbCount
            // 
            this.tbCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbCount.DaLiBrisemSadrzaj = false;
            this.tbCount.DaLiFocus = false;
            this.tbCount.DecimalPlaces = 3;
            this.tbCount.DecMaxValue = new decimal(new int[] { 1316134911, 2328, 0, 0 });
            this.tbCount.DecMinValue = new decimal(new int[] { 1316134911, 2328, 0, int.MinValue });
            this.tbCount.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.tbCount.IzlazEnter = false;
            this.tbCount.Location = new Point(195, 91);
            this.tbCount.Mask = RControls.UI.Controls.WEditBox_Mask.Decimal;
            this.tbCount.Name = "tbCount";
            this.tbCount.Size = new Size(75, 18);
            this.tbCount.TabIndex = 45;
            this.tbCount.Text = "0.000";
            this.tbCount.TextAlign = HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Location = new Point(33, 92);
            this.label1.Name = "label1";
            this.label1.Size = new Size(151, 17);
            this.label1.TabIndex = 49;
            this.label1.Text = "količina:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbPrice
            // 
            this.tbPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbPrice.DaLiBrisemSadrzaj = false;
            this.tbPrice.DaLiFocus = false;
            this.tbPrice.DecMaxValue = new decimal(new int[] { 1316134911, 2328, 0, 0 });
            this.tbPrice.DecMinValue = new decimal(new int[] { 1316134911, 2328, 0, int.MinValue });
            this.tbPrice.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.tbPrice.IzlazEnter = false;
            this.tbPrice.Location = new Point(195, 126);
            this.tbPrice.Mask = RControls.UI.Controls.WEditBox_Mask.Decimal;
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Size = new Size(75, 18);
            this.tbPrice.TabIndex = 46;
            this.tbPrice.Text = "0.00";
            this.tbPrice.TextAlign = HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.Location = new Point(33, 127);
            this.label10.Name = "label10";
            this.label10.Size = new Size(151, 17);
            this.label10.TabIndex = 48;
            this.label10.Text = "cena:";
            this.label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Item2Receipt
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(296, 231);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.lbGtin);
            this.Controls.Add(this.lbNaziv);
            this.Controls.Add(this.tbCount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbPrice);
            this.Controls.Add(this.label10);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Item2Receipt";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Izmena količine/cene";
            ((System.ComponentModel.ISupportInitialize)(this.tbCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrice)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
