/*
 * Provides a Windows Forms dialog that collects an item's name, measure unit, GTIN, price and tax
 * label, checks them, and hands them to the host to insert or update. The first constructor builds
 * an empty form and fills the tax choices from the current tax types. The second constructor
 * chains to it, prefills the fields and locks unit and GTIN. On save, a stored id above zero calls
 * UpdateItem and otherwise InsertItem; on success DoRefresh becomes true and the form closes, so
 * the caller reads DoRefresh once the dialog has ended.
 */
using ESIR_API;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldaNor
{
    public class ItemEdit : Form
    {
        private Host host;
        /// <summary>
        /// Set only after the host reports no error; exposed through DoRefresh.
        /// </summary>
        private bool doRefresh = false;
        /// <summary>
        /// Zero means insert mode; the editing constructor stores the record id here, and any value
        /// above zero makes save call UpdateItem.
        /// </summary>
        private long Pk_Id_Edit = 0;
        private System.ComponentModel.IContainer components = null;
        private ComboBox cbTax;
        private Label label3;
        private Button btnSave;
        private Button btnClose;
        private TextBox tbGtin;
        private Label label2;
        private ComboBox cbMeasureUnit;
        private Label label1;
        private RControls.UI.Controls.WEditBox tbPrice;
        private TextBox tbName;
        private Label label10;
        private Label label8;
        /// <summary>
        /// Maps each fiscal label to its rate as a fraction, e.g. a rate of 20 is stored as 0.20;
        /// save accepts only combo text found among these keys.
        /// </summary>
        private IDictionary<string, decimal> taxList = new Dictionary<string, decimal>();
       
        public ItemEdit(Host host)
        {            
            InitializeComponent();
            // Adds WS_EX_COMPOSITED to the extended window style so the form and its children are
            // painted double-buffered.
            int itmp = NativeWinAPI.GetWindowLong(this.Handle, NativeWinAPI.GWL_EXSTYLE);
            itmp |= NativeWinAPI.WS_EX_COMPOSITED;
            NativeWinAPI.SetWindowLong(this.Handle, NativeWinAPI.GWL_EXSTYLE, itmp);

            cbMeasureUnit.Items.Add("kom");
            cbMeasureUnit.Items.Add("lit");
            cbMeasureUnit.Items.Add("KG");
            cbMeasureUnit.SelectedIndex = 0;
            this.host = host;
            foreach (var taxType in ESIR_API.Configuration.GetAllTaxes)
            {
                if (taxType.Current)
                {
                    foreach (var taxGroup in taxType.TaxGroups)
                    {
                        foreach (var tax in taxGroup.Taxes)
                        {
                            // Dictionary.Add throws if two current taxes share a fiscal label.
                            this.taxList.Add(tax.FiscalLabel, tax.Rate / 100M);
                            cbTax.Items.Add(tax.FiscalLabel);
                        }
                    }
                }
            }
            // Throws if no current tax added any item to the combo.
            cbTax.SelectedIndex = 0;
            this.ActiveControl = tbName;
            tbName.Focus();
        }

        public ItemEdit(Host host, string name, string measureUnit, decimal price, string gtin, string tax, long pk_id)
            : this(host)
        {
            tbName.Text = name;
            cbMeasureUnit.Text = measureUnit;
            // Unit and GTIN are locked because UpdateItem receives only name, price and tax, so
            // changes to them would not be saved.
            cbMeasureUnit.Enabled = false;
            tbPrice.Text = price.ToString();
            tbGtin.Text = gtin;
            tbGtin.Enabled = false;
            cbTax.Text = tax;
            Pk_Id_Edit = pk_id;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;
            if (string.IsNullOrEmpty(tbName.Text))
            {
                MessageBox.Show("unesite podatak: naziv proizvoda (usluge)");
                return;
            }
            if (string.IsNullOrEmpty(cbMeasureUnit.Text))
            {
                MessageBox.Show("unesite podatak: jedinica mere");
                return;
            }
            if (string.IsNullOrEmpty(tbGtin.Text))
            {
                MessageBox.Show("unesite podatak: gtin");
                return;
            }
            // A parse failure and an entered zero both leave price at 0, and both show the same
            // price prompt.
            decimal price = 0;
            try
            {
                price = decimal.Parse(tbPrice.Text);
            }
            catch { price = 0; }
            if (price == 0)
            {
                MessageBox.Show("unesite podatak: cenu");
                return;
            }
            // Also rejects an empty or unmatched tax selection.
            if (!taxList.ContainsKey(cbTax.Text))
            {
                MessageBox.Show("unesite podatak: tarifa poreza");
                return;
            }
      
            Errors err = null;
            if (Pk_Id_Edit > 0)
                err = host.UpdateItem(tbName.Text.Trim(), price, cbTax.Text.Trim(), Pk_Id_Edit);
            else
                err = host.InsertItem(tbName.Text.Trim(), cbMeasureUnit.Text, price, tbGtin.Text.Trim(), cbTax.Text.Trim());
           
            // A non-null Errors result keeps the dialog open after showing its message.
            if (err != null)
            {
                MessageBox.Show(err.Message);
                return;
            }

            doRefresh = true;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;
            this.Close();
        }

        /// <summary>
        /// Stays false when the dialog is left through the close button or a failed save.
        /// </summary>
        public bool DoRefresh
        {
            get { return doRefresh; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemEdit));
            this.cbTax = new ComboBox();
            this.label3 = new Label();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.tbGtin = new TextBox();
            this.label2 = new Label();
            this.cbMeasureUnit = new ComboBox();
            this.label1 = new Label();
            this.tbPrice = new RControls.UI.Controls.WEditBox();
            this.tbName = new TextBox();
            this.label10 = new Label();
            this.label8 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // cbTax
            // 
            this.cbTax.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTax.FormattingEnabled = true;
            this.cbTax.Location = new Point(196, 200);
            this.cbTax.Name = "cbTax";
            this.cbTax.Size = new Size(75, 21);
            this.cbTax.TabIndex = 51;
            // 
            // label3
            // 
            this.label3.Location = new Point(34, 201);
            this.label3.Name = "label3";
            this.label3.Size = new Size(151, 17);
            this.label3.TabIndex = 58;
            this.label3.Text = "tarifa poreza:";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.ForeColor = Color.FromArgb(65, 65, 65);
            this.btnSave.Location = new Point(324, 234);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(86, 28);
            this.btnSave.TabIndex = 52;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "sačuvaj";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.ForeColor = Color.FromArgb(65, 65, 65);
            this.btnClose.Location = new Point(435, 234);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(86, 28);
            this.btnClose.TabIndex = 53;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "izlaz";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // tbGtin
            // 
            this.tbGtin.Location = new Point(196, 114);
            this.tbGtin.Name = "tbGtin";
            this.tbGtin.Size = new Size(165, 20);
            this.tbGtin.TabIndex = 49;
            // 
            // label2
            // 
            this.label2.Location = new Point(34, 114);
            this.label2.Name = "label2";
            this.label2.Size = new Size(151, 17);
            this.label2.TabIndex = 57;
            this.label2.Text = "gtin:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbMeasureUnit
            // 
            this.cbMeasureUnit.FormattingEnabled = true;
            this.cbMeasureUnit.Location = new Point(196, 70);
            this.cbMeasureUnit.Name = "cbMeasureUnit";
            this.cbMeasureUnit.Size = new Size(75, 21);
            this.cbMeasureUnit.TabIndex = 48;
            // 
            // label1
            // 
            this.label1.Location = new Point(34, 71);
            this.label1.Name = "label1";
            this.label1.Size = new Size(151, 17);
            this.label1.TabIndex = 56;
            this.label1.Text = "jedinica mere:";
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
            this.tbPrice.Location = new Point(196, 158);
            this.tbPrice.Mask = RControls.UI.Controls.WEditBox_Mask.Decimal;
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Size = new Size(75, 18);
            this.tbPrice.TabIndex = 50;
            this.tbPrice.Text = "0.00";
            this.tbPrice.TextAlign = HorizontalAlignment.Right;
            // 
            // tbName
            // 
            this.tbName.Location = new Point(196, 30);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(325, 20);
            this.tbName.TabIndex = 47;
            // 
            // label10
            // 
            this.label10.Location = new Point(34, 159);
            this.label10.Name = "label10";
            this.label10.Size = new Size(151, 17);
            this.label10.TabIndex = 55;
            this.label10.Text = "cena:";
            this.label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Location = new Point(34, 31);
            this.label8.Name = "label8";
            this.label8.Size = new Size(151, 17);
            this.label8.TabIndex = 54;
            this.label8.Text = "naziv proizvoda (usluge):";
            this.label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ItemEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(554, 292);
            this.Controls.Add(this.cbTax);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tbGtin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbMeasureUnit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbPrice);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ItemEdit";
            this.Text = "Ažuriranje proizvoda (usluge)";
            ((System.ComponentModel.ISupportInitialize)(this.tbPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
