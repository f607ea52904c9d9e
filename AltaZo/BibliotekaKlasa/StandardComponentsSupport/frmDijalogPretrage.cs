/*
 * Shows a fixed-size modal prompt for a search term and hands the typed text back to the caller.
 * The constructor stores the captions and initial value, builds the controls, copies the captions
 * into them and enables OK only when the value is non-empty. Every edit refreshes the value and
 * the OK state. After ShowDialog returns, the caller reads getIzlazOK and getVrednost.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BibliotekaKlasa.StandardComponentsSupport
{
    /// <summary>
    /// Dijalog za pretragu u bazi podataka
    /// </summary>
    public class frmDijalogPretrage : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblKomentar;
        private TextBox txtPretraga;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnOtkazi;

        /// <summary>
        /// Indikator da li je pritisnuto OK dugme
        /// </summary>
        private bool izlazOK = false;
        /// <summary>
        /// Naslov dijaloga
        /// </summary>
        private string naslovDijaloga = "";
        /// <summary>
        /// Tekst dijaloga
        /// </summary>
        private string tekstDijaloga = "";
        /// <summary>
        /// Vrednost varijable koja se može pretraživati
        /// </summary>
        private string vrednost = "";
        /// <summary>
        /// (OK) Natpis OK dugmeta na dijalogu
        /// </summary>
        private string natpisOK = "";
        /// <summary>
        /// (Otkazi) Natpis Otkazi dugmeta na dijalogu
        /// </summary>
        private string natpisOtkazi = "";

        /// <summary>
        /// Konstruktor forme
        /// </summary>
        public frmDijalogPretrage(string naslovDijaloga, string tekstDijaloga, string podrazVrednost, string natpisOK, string natpisOtkazi)
        {
            this.naslovDijaloga = naslovDijaloga;
            this.tekstDijaloga = tekstDijaloga;
            vrednost = podrazVrednost;
            this.natpisOK = natpisOK;
            this.natpisOtkazi = natpisOtkazi;
            // InitializeComponent must run before postaviFormu, because the controls are null
            // until it creates them. The designer captions it sets are then overwritten by the
            // constructor's arguments.
            InitializeComponent();
            postaviFormu();
            postaviDugmad();
        }

        /// <summary>
        /// Postavlja izgled i vrednosti na formi
        /// </summary>
        private void postaviFormu()
        {
            this.Text = naslovDijaloga;
            lblKomentar.Text = tekstDijaloga;
            // Setting the text can raise TextChanged, which runs the handler below and so runs
            // postaviDugmad as well.
            txtPretraga.Text = vrednost;
            btnOK.Text = natpisOK;
            btnOtkazi.Text = natpisOtkazi;
        }

        /// <summary>
        /// Postavlja dugmad na formi
        /// </summary>
        private void postaviDugmad()
        {
            // An empty value leaves OK disabled, so it cannot be clicked. This reads
            // vrednost.Length, so the initial value must not be null.
            if (vrednost.Length > 0)
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// Promena vrednosti pri tekstu
        /// </summary>
        private void txtPretraga_TextChanged(object sender, EventArgs e)
        {
            // Keeps vrednost in step with the box, so getVrednost returns the last text typed even
            // when the dialog was closed without OK.
            vrednost = txtPretraga.Text;
            postaviDugmad();
        }

        /// <summary>
        /// OK dugme dijaloga
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // izlazOK records OK separately from DialogResult, which also ends the modal loop. Any
            // other way of closing leaves it false.
            this.izlazOK = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Metoda za ispitivenje da li je na dijalogu kliknuto OK dugme
        /// </summary>
        public bool getIzlazOK()
        {
            return izlazOK;
        }

        /// <summary>
        /// Vraca vrednost unetu u dijalogu
        /// </summary>
        public string getVrednost()
        {
            return vrednost;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer container when one exists, then lets Form dispose the controls.
        /// </summary>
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


        #region Designer compatibility code
        /// <summary>
        /// Builds the label, text box and two buttons, wires TextChanged and Click, and makes btnOK
        /// the Enter button and btnOtkazi the Esc button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblKomentar = new System.Windows.Forms.Label();
            this.txtPretraga = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnOtkazi = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKomentar
            // 
            this.lblKomentar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKomentar.Location = new System.Drawing.Point(12, 10);
            this.lblKomentar.Name = "lblKomentar";
            this.lblKomentar.Size = new System.Drawing.Size(237, 109);
            this.lblKomentar.TabIndex = 0;
            this.lblKomentar.Text = "Унесите шта се тражи у таблици, у ма којој колони";
            // 
            // txtPretraga
            // 
            this.txtPretraga.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPretraga.Location = new System.Drawing.Point(12, 129);
            this.txtPretraga.Name = "txtPretraga";
            this.txtPretraga.Size = new System.Drawing.Size(357, 22);
            this.txtPretraga.TabIndex = 1;
            this.txtPretraga.TextChanged += new System.EventHandler(this.txtPretraga_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(255, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(114, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "ОК";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnOtkazi
            // 
            this.btnOtkazi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOtkazi.Location = new System.Drawing.Point(255, 34);
            this.btnOtkazi.Name = "btnOtkazi";
            this.btnOtkazi.Size = new System.Drawing.Size(114, 25);
            this.btnOtkazi.TabIndex = 3;
            this.btnOtkazi.Text = "Откажи";
            this.btnOtkazi.UseVisualStyleBackColor = true;
            // 
            // frmDijalogPretrage
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOtkazi;
            this.ClientSize = new System.Drawing.Size(381, 167);
            this.Controls.Add(this.btnOtkazi);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPretraga);
            this.Controls.Add(this.lblKomentar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDijalogPretrage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Претрага";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
