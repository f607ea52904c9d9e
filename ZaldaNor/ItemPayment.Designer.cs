namespace ZaldaNor
{
    partial class ItemPayment
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemPayment));
            this.cbDaLiAvans = new System.Windows.Forms.CheckBox();
            this.lbFullAmount = new System.Windows.Forms.Label();
            this.labTotal = new System.Windows.Forms.Label();
            this.lbTotalCaption = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExportJSON = new System.Windows.Forms.Button();
            this.btnFiscalize = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dataGridViewPayment = new System.Windows.Forms.DataGridView();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPaymentType = new System.Windows.Forms.ComboBox();
            this.gbAvans = new System.Windows.Forms.GroupBox();
            this.tbPreostaloZaPlacanje = new RControls.UI.Controls.WEditBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPdvNaAvansa = new RControls.UI.Controls.WEditBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbZbirPrimljenihAvansa = new RControls.UI.Controls.WEditBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbTotal = new RControls.UI.Controls.WEditBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPayment)).BeginInit();
            this.gbAvans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPreostaloZaPlacanje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPdvNaAvansa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZbirPrimljenihAvansa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).BeginInit();
            this.SuspendLayout();
            // 
            // cbDaLiAvans
            // 
            this.cbDaLiAvans.AutoSize = true;
            this.cbDaLiAvans.ForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.cbDaLiAvans.Location = new System.Drawing.Point(358, 17);
            this.cbDaLiAvans.Name = "cbDaLiAvans";
            this.cbDaLiAvans.Size = new System.Drawing.Size(83, 17);
            this.cbDaLiAvans.TabIndex = 67;
            this.cbDaLiAvans.Text = "da li avans?";
            this.cbDaLiAvans.UseVisualStyleBackColor = true;
            this.cbDaLiAvans.CheckedChanged += new System.EventHandler(this.cbDaLiAvans_CheckedChanged);
            // 
            // lbFullAmount
            // 
            this.lbFullAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbFullAmount.ForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.lbFullAmount.Location = new System.Drawing.Point(277, 437);
            this.lbFullAmount.Name = "lbFullAmount";
            this.lbFullAmount.Size = new System.Drawing.Size(117, 17);
            this.lbFullAmount.TabIndex = 66;
            this.lbFullAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labTotal
            // 
            this.labTotal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labTotal.Location = new System.Drawing.Point(193, 437);
            this.labTotal.Name = "labTotal";
            this.labTotal.Size = new System.Drawing.Size(78, 17);
            this.labTotal.TabIndex = 65;
            this.labTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTotalCaption
            // 
            this.lbTotalCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbTotalCaption.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbTotalCaption.Location = new System.Drawing.Point(92, 437);
            this.lbTotalCaption.Name = "lbTotalCaption";
            this.lbTotalCaption.Size = new System.Drawing.Size(95, 17);
            this.lbTotalCaption.TabIndex = 64;
            this.lbTotalCaption.Text = "total :";
            this.lbTotalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(361, 390);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(129, 44);
            this.btnClose.TabIndex = 63;
            this.btnClose.Text = "izlaz";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExportJSON
            // 
            this.btnExportJSON.Location = new System.Drawing.Point(361, 205);
            this.btnExportJSON.Name = "btnExportJSON";
            this.btnExportJSON.Size = new System.Drawing.Size(129, 44);
            this.btnExportJSON.TabIndex = 62;
            this.btnExportJSON.Text = "izvoz u JSON";
            this.btnExportJSON.UseVisualStyleBackColor = true;
            this.btnExportJSON.Click += new System.EventHandler(this.btnExportJSON_Click);
            // 
            // btnFiscalize
            // 
            this.btnFiscalize.Location = new System.Drawing.Point(361, 155);
            this.btnFiscalize.Name = "btnFiscalize";
            this.btnFiscalize.Size = new System.Drawing.Size(129, 44);
            this.btnFiscalize.TabIndex = 61;
            this.btnFiscalize.Text = "fiskalizuj";
            this.btnFiscalize.UseVisualStyleBackColor = true;
            this.btnFiscalize.Click += new System.EventHandler(this.btnFiscalize_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(206, 126);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(129, 23);
            this.btnRemove.TabIndex = 60;
            this.btnRemove.Text = "obrisati plaćanje";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(10, 126);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(129, 23);
            this.btnAdd.TabIndex = 59;
            this.btnAdd.Text = "dodati plaćanje";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dataGridViewPayment
            // 
            this.dataGridViewPayment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPayment.Location = new System.Drawing.Point(9, 155);
            this.dataGridViewPayment.Name = "dataGridViewPayment";
            this.dataGridViewPayment.Size = new System.Drawing.Size(325, 279);
            this.dataGridViewPayment.TabIndex = 58;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(123, 51);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 17);
            this.label10.TabIndex = 57;
            this.label10.Text = "iznos za plaćanje:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 17);
            this.label4.TabIndex = 56;
            this.label4.Text = "vrsta plaćanja:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPaymentType
            // 
            this.cbPaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaymentType.FormattingEnabled = true;
            this.cbPaymentType.Items.AddRange(new object[] {
            "Size57",
            "Size80"});
            this.cbPaymentType.Location = new System.Drawing.Point(121, 15);
            this.cbPaymentType.Name = "cbPaymentType";
            this.cbPaymentType.Size = new System.Drawing.Size(213, 21);
            this.cbPaymentType.TabIndex = 55;
            // 
            // gbAvans
            // 
            this.gbAvans.Controls.Add(this.tbPreostaloZaPlacanje);
            this.gbAvans.Controls.Add(this.label5);
            this.gbAvans.Controls.Add(this.tbPdvNaAvansa);
            this.gbAvans.Controls.Add(this.label3);
            this.gbAvans.Controls.Add(this.tbZbirPrimljenihAvansa);
            this.gbAvans.Controls.Add(this.label2);
            this.gbAvans.Controls.Add(this.label1);
            this.gbAvans.Location = new System.Drawing.Point(341, 19);
            this.gbAvans.Name = "gbAvans";
            this.gbAvans.Size = new System.Drawing.Size(155, 130);
            this.gbAvans.TabIndex = 68;
            this.gbAvans.TabStop = false;
            this.gbAvans.Visible = false;
            // 
            // tbPreostaloZaPlacanje
            // 
            this.tbPreostaloZaPlacanje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPreostaloZaPlacanje.DaLiBrisemSadrzaj = false;
            this.tbPreostaloZaPlacanje.DaLiFocus = false;
            this.tbPreostaloZaPlacanje.DecMaxValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            0});
            this.tbPreostaloZaPlacanje.DecMinValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            -2147483648});
            this.tbPreostaloZaPlacanje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbPreostaloZaPlacanje.IzlazEnter = false;
            this.tbPreostaloZaPlacanje.Location = new System.Drawing.Point(42, 108);
            this.tbPreostaloZaPlacanje.Mask = RControls.UI.Controls.WEditBox_Mask.Decimal;
            this.tbPreostaloZaPlacanje.Name = "tbPreostaloZaPlacanje";
            this.tbPreostaloZaPlacanje.Size = new System.Drawing.Size(110, 18);
            this.tbPreostaloZaPlacanje.TabIndex = 72;
            this.tbPreostaloZaPlacanje.Text = "0.00";
            this.tbPreostaloZaPlacanje.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.label5.Location = new System.Drawing.Point(4, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(147, 2);
            this.label5.TabIndex = 48;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPdvNaAvansa
            // 
            this.tbPdvNaAvansa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPdvNaAvansa.DaLiBrisemSadrzaj = false;
            this.tbPdvNaAvansa.DaLiFocus = false;
            this.tbPdvNaAvansa.DecMaxValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            0});
            this.tbPdvNaAvansa.DecMinValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            -2147483648});
            this.tbPdvNaAvansa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbPdvNaAvansa.IzlazEnter = false;
            this.tbPdvNaAvansa.Location = new System.Drawing.Point(93, 63);
            this.tbPdvNaAvansa.Mask = RControls.UI.Controls.WEditBox_Mask.Decimal;
            this.tbPdvNaAvansa.Name = "tbPdvNaAvansa";
            this.tbPdvNaAvansa.Size = new System.Drawing.Size(59, 18);
            this.tbPdvNaAvansa.TabIndex = 71;
            this.tbPdvNaAvansa.Text = "0.00";
            this.tbPdvNaAvansa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.label3.Location = new System.Drawing.Point(6, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 17);
            this.label3.TabIndex = 46;
            this.label3.Text = "Preostalo za plaćanje:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbZbirPrimljenihAvansa
            // 
            this.tbZbirPrimljenihAvansa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbZbirPrimljenihAvansa.DaLiBrisemSadrzaj = false;
            this.tbZbirPrimljenihAvansa.DaLiFocus = false;
            this.tbZbirPrimljenihAvansa.DecMaxValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            0});
            this.tbZbirPrimljenihAvansa.DecMinValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            -2147483648});
            this.tbZbirPrimljenihAvansa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbZbirPrimljenihAvansa.IzlazEnter = false;
            this.tbZbirPrimljenihAvansa.Location = new System.Drawing.Point(42, 42);
            this.tbZbirPrimljenihAvansa.Mask = RControls.UI.Controls.WEditBox_Mask.Decimal;
            this.tbZbirPrimljenihAvansa.Name = "tbZbirPrimljenihAvansa";
            this.tbZbirPrimljenihAvansa.Size = new System.Drawing.Size(110, 18);
            this.tbZbirPrimljenihAvansa.TabIndex = 70;
            this.tbZbirPrimljenihAvansa.Text = "0.00";
            this.tbZbirPrimljenihAvansa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.label2.Location = new System.Drawing.Point(3, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 17);
            this.label2.TabIndex = 44;
            this.label2.Text = "PDV na avans:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 17);
            this.label1.TabIndex = 43;
            this.label1.Text = "Zbir primljenih avansa:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTotal
            // 
            this.tbTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTotal.DaLiBrisemSadrzaj = false;
            this.tbTotal.DaLiFocus = false;
            this.tbTotal.DecMaxValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            0});
            this.tbTotal.DecMinValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            -2147483648});
            this.tbTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbTotal.IzlazEnter = false;
            this.tbTotal.Location = new System.Drawing.Point(261, 53);
            this.tbTotal.Mask = RControls.UI.Controls.WEditBox_Mask.Decimal;
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.Size = new System.Drawing.Size(75, 18);
            this.tbTotal.TabIndex = 69;
            this.tbTotal.Text = "0.00";
            this.tbTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ItemPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 469);
            this.Controls.Add(this.tbTotal);
            this.Controls.Add(this.cbDaLiAvans);
            this.Controls.Add(this.lbFullAmount);
            this.Controls.Add(this.labTotal);
            this.Controls.Add(this.lbTotalCaption);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExportJSON);
            this.Controls.Add(this.btnFiscalize);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dataGridViewPayment);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbPaymentType);
            this.Controls.Add(this.gbAvans);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ItemPayment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Unos plaćanja";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPayment)).EndInit();
            this.gbAvans.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbPreostaloZaPlacanje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPdvNaAvansa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZbirPrimljenihAvansa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox cbDaLiAvans;
        private System.Windows.Forms.Label lbFullAmount;
        private System.Windows.Forms.Label labTotal;
        private System.Windows.Forms.Label lbTotalCaption;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnExportJSON;
        private System.Windows.Forms.Button btnFiscalize;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridView dataGridViewPayment;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbPaymentType;
        private System.Windows.Forms.GroupBox gbAvans;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private RControls.UI.Controls.WEditBox tbPreostaloZaPlacanje;
        private RControls.UI.Controls.WEditBox tbPdvNaAvansa;
        private RControls.UI.Controls.WEditBox tbZbirPrimljenihAvansa;
        private RControls.UI.Controls.WEditBox tbTotal;
    }
}
