namespace AltaZo.Misc.EpEvidencijaRada
{
    partial class EpRadniSati
    {
        private System.ComponentModel.Container components = null;

        private EpSatiCaption EpCaption;
        private EpSatiContainer ContSati;
        private System.Windows.Forms.Button button1;
        private EpVrsteRada VrsteRada;
        private System.Windows.Forms.Button button2;
        private EpOpisSata OpisRadniDan;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.EpCaption = new EpSatiCaption();
            this.ContSati = new EpSatiContainer();
            this.VrsteRada = new EpVrsteRada();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.OpisRadniDan = new EpOpisSata();
            this.SuspendLayout();
            // 
            // EpCaption
            // 
            this.EpCaption.Location = new System.Drawing.Point(4, 5);
            this.EpCaption.Name = "EpCaption";
            this.EpCaption.Size = new System.Drawing.Size(632, 18);
            this.EpCaption.TabIndex = 25;
            this.EpCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EpCaption_MouseDown);
            // 
            // ContSati
            // 
            this.ContSati.AutoScroll = true;
            this.ContSati.Location = new System.Drawing.Point(4, 24);
            this.ContSati.Name = "ContSati";
            this.ContSati.Size = new System.Drawing.Size(652, 328);
            this.ContSati.TabIndex = 26;
            // 
            // VrsteRada
            // 
            this.VrsteRada.Location = new System.Drawing.Point(4, 357);
            this.VrsteRada.Name = "VrsteRada";
            this.VrsteRada.PkIdDefaultSelectedItem = 12133;
            this.VrsteRada.Size = new System.Drawing.Size(652, 22);
            this.VrsteRada.TabIndex = 28;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(640, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(14, 15);
            this.button1.TabIndex = 30;
            this.button1.Text = "button1";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(14, 15);
            this.button2.TabIndex = 31;
            this.button2.Text = "button2";
            this.button2.Visible = false;
            // 
            // OpisRadniDan
            // 
            this.OpisRadniDan.Culture = null;
            this.OpisRadniDan.Location = new System.Drawing.Point(4, 382);
            this.OpisRadniDan.Name = "OpisRadniDan";
            this.OpisRadniDan.Size = new System.Drawing.Size(652, 64);
            this.OpisRadniDan.TabIndex = 32;
            this.OpisRadniDan.Visible = false;
            // 
            // EpRadniSati
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.OpisRadniDan,
            this.button2,
            this.button1,
            this.ContSati,
            this.EpCaption,
            this.VrsteRada});
            this.Name = "EpRadniSati";
            this.Size = new System.Drawing.Size(663, 437);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
