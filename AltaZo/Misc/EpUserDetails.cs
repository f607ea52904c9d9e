/*
 * Shows who entered, changed and concluded a record, and when, in three group boxes that each pair
 * caption labels with ivory value labels for a name and a time. Callers fill the value labels
 * through read-only properties that return the label controls themselves, and use ZakljucenaCena
 * to choose whether the third box is shown. OnLoad replaces the captions with texts from
 * BazneFunkcije.bfMojCaption, and the X button in the top panel closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BazneKlase;


namespace AltaZo.Misc
{
    public class EpUserDetails : Form
    {
        private Base.EpLabelaBase labRadDateTimeUneo;
        private Base.EpLabelaBase labRadImeUneo;
        private GroupBox gbUneoOperater;
        private GroupBox gbIzmenioOperater;
        private Base.EpLabelaBase labVremeIzmenio;
        private Base.EpLabelaBase labImeIzmenio;
        private GroupBox gbZakljucioOperater;
        private Base.EpLabelaBase labVremeZakljucio;
        private Base.EpLabelaBase labImeZakljucio;
        private Base.EpLabelaBase labRadDateTimeIzmenio;
        private Base.EpLabelaBase labRadImeIzmenio;
        private Base.EpLabelaBase labRadDateTimeZakljucio;
        private Base.EpLabelaBase labRadImeZakljucio;
        private Base.EpLabelaBase labImeUneo;
        private Base.EpLabelaBase labVremeUneo;
        private Panel panel1;
        private Base.EpLabelaBase labNaslov;
        private Button btnIzlaz;
        private System.ComponentModel.Container components = null;

        public EpUserDetails()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Browsable(false) keeps these label accessors out of the designer's property grid.
        /// Callers set Text on the returned label, for example CaptionForme.Text for the heading in
        /// the top panel.
        /// </summary>
        [Browsable(false)]
        public Base.EpLabelaBase CaptionForme
        {
            get
            {
                return this.labNaslov;
            }
        }

        [Browsable(false)]
        public Base.EpLabelaBase UneoIme
        {
            get
            {
                return this.labRadImeUneo;
            }
        }

        [Browsable(false)]
        public Base.EpLabelaBase UneoDateTime
        {
            get
            {
                return this.labRadDateTimeUneo;
            }
        }

        [Browsable(false)]
        public Base.EpLabelaBase IzmenioIme
        {
            get
            {
                return this.labRadImeIzmenio;
            }
        }

        [Browsable(false)]
        public Base.EpLabelaBase IzmenioDateTime
        {
            get
            {
                return this.labRadDateTimeIzmenio;
            }
        }

        [Browsable(false)]
        public Base.EpLabelaBase ZakljucioIme
        {
            get
            {
                return this.labRadImeZakljucio;
            }
        }

        [Browsable(false)]
        public Base.EpLabelaBase ZakljucioDateTime
        {
            get
            {
                return this.labRadDateTimeZakljucio;
            }
        }

        /// <summary>
        /// The property has no getter, so the form does not keep the choice. It sets Height
        /// directly, so set it before the form is shown.
        /// </summary>
        [Browsable(false)]
        public bool ZakljucenaCena { set {
            gbZakljucioOperater.Visible = value;
            // 282 leaves room for the third box, which starts at y 192 and is 79 high. 194 ends
            // the form just past the second box, which ends at y 183.
            if (value == true)
                this.Height = 282;
            else
                this.Height = 194;
        }}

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labImeUneo = new AltaZo.Base.EpLabelaBase();
            this.labVremeUneo = new AltaZo.Base.EpLabelaBase();
            this.labRadDateTimeUneo = new AltaZo.Base.EpLabelaBase();
            this.labRadImeUneo = new AltaZo.Base.EpLabelaBase();
            this.gbUneoOperater = new System.Windows.Forms.GroupBox();
            this.gbIzmenioOperater = new System.Windows.Forms.GroupBox();
            this.labRadDateTimeIzmenio = new AltaZo.Base.EpLabelaBase();
            this.labVremeIzmenio = new AltaZo.Base.EpLabelaBase();
            this.labImeIzmenio = new AltaZo.Base.EpLabelaBase();
            this.labRadImeIzmenio = new AltaZo.Base.EpLabelaBase();
            this.gbZakljucioOperater = new System.Windows.Forms.GroupBox();
            this.labRadDateTimeZakljucio = new AltaZo.Base.EpLabelaBase();
            this.labVremeZakljucio = new AltaZo.Base.EpLabelaBase();
            this.labImeZakljucio = new AltaZo.Base.EpLabelaBase();
            this.labRadImeZakljucio = new AltaZo.Base.EpLabelaBase();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnIzlaz = new System.Windows.Forms.Button();
            this.labNaslov = new AltaZo.Base.EpLabelaBase();
            this.gbUneoOperater.SuspendLayout();
            this.gbIzmenioOperater.SuspendLayout();
            this.gbZakljucioOperater.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // labImeUneo
            //
            this.labImeUneo.BackColor = System.Drawing.Color.Transparent;
            this.labImeUneo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            this.labImeUneo.ForeColor = System.Drawing.Color.Black;
            this.labImeUneo.Location = new System.Drawing.Point(8, 24);
            this.labImeUneo.Name = "labImeUneo";
            this.labImeUneo.pIdLexeme = 1;
            this.labImeUneo.Size = new System.Drawing.Size(100, 20);
            this.labImeUneo.TabIndex = 0;
            this.labImeUneo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labVremeUneo
            //
            this.labVremeUneo.BackColor = System.Drawing.Color.Transparent;
            this.labVremeUneo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            this.labVremeUneo.ForeColor = System.Drawing.Color.Black;
            this.labVremeUneo.Location = new System.Drawing.Point(8, 49);
            this.labVremeUneo.Name = "labVremeUneo";
            this.labVremeUneo.pIdLexeme = 66;
            this.labVremeUneo.Size = new System.Drawing.Size(100, 20);
            this.labVremeUneo.TabIndex = 1;
            this.labVremeUneo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labRadDateTimeUneo
            //
            this.labRadDateTimeUneo.BackColor = System.Drawing.Color.Ivory;
            this.labRadDateTimeUneo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labRadDateTimeUneo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            this.labRadDateTimeUneo.ForeColor = System.Drawing.Color.Black;
            this.labRadDateTimeUneo.Location = new System.Drawing.Point(120, 49);
            this.labRadDateTimeUneo.Name = "labRadDateTimeUneo";
            this.labRadDateTimeUneo.pIdLexeme = 0;
            this.labRadDateTimeUneo.Size = new System.Drawing.Size(136, 23);
            this.labRadDateTimeUneo.TabIndex = 2;
            this.labRadDateTimeUneo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labRadImeUneo
            //
            this.labRadImeUneo.BackColor = System.Drawing.Color.Ivory;
            this.labRadImeUneo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labRadImeUneo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            this.labRadImeUneo.ForeColor = System.Drawing.Color.Black;
            this.labRadImeUneo.Location = new System.Drawing.Point(120, 22);
            this.labRadImeUneo.Name = "labRadImeUneo";
            this.labRadImeUneo.pIdLexeme = 0;
            this.labRadImeUneo.Size = new System.Drawing.Size(232, 23);
            this.labRadImeUneo.TabIndex = 3;
            this.labRadImeUneo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // gbUneoOperater
            //
            this.gbUneoOperater.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labRadDateTimeUneo,
            this.labVremeUneo,
            this.labImeUneo,
            this.labRadImeUneo});
            this.gbUneoOperater.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.gbUneoOperater.Location = new System.Drawing.Point(3, 24);
            this.gbUneoOperater.Name = "gbUneoOperater";
            this.gbUneoOperater.Size = new System.Drawing.Size(358, 79);
            this.gbUneoOperater.TabIndex = 5;
            this.gbUneoOperater.TabStop = false;
            this.gbUneoOperater.Text = "Uneo operater";
            //
            // gbIzmenioOperater
            //
            this.gbIzmenioOperater.BackColor = System.Drawing.Color.Transparent;
            this.gbIzmenioOperater.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labRadDateTimeIzmenio,
            this.labVremeIzmenio,
            this.labImeIzmenio,
            this.labRadImeIzmenio});
            this.gbIzmenioOperater.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.gbIzmenioOperater.Location = new System.Drawing.Point(3, 104);
            this.gbIzmenioOperater.Name = "gbIzmenioOperater";
            this.gbIzmenioOperater.Size = new System.Drawing.Size(358, 79);
            this.gbIzmenioOperater.TabIndex = 6;
            this.gbIzmenioOperater.TabStop = false;
            this.gbIzmenioOperater.Text = "Izmenio operater";
            //
            // labRadDateTimeIzmenio
            //
            this.labRadDateTimeIzmenio.BackColor = System.Drawing.Color.Ivory;
            this.labRadDateTimeIzmenio.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labRadDateTimeIzmenio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            this.labRadDateTimeIzmenio.ForeColor = System.Drawing.Color.Black;
            this.labRadDateTimeIzmenio.Location = new System.Drawing.Point(120, 49);
            this.labRadDateTimeIzmenio.Name = "labRadDateTimeIzmenio";
            this.labRadDateTimeIzmenio.pIdLexeme = 0;
            this.labRadDateTimeIzmenio.Size = new System.Drawing.Size(136, 23);
            this.labRadDateTimeIzmenio.TabIndex = 2;
            this.labRadDateTimeIzmenio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labVremeIzmenio
            //
            this.labVremeIzmenio.BackColor = System.Drawing.Color.Transparent;
            this.labVremeIzmenio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            this.labVremeIzmenio.ForeColor = System.Drawing.Color.Black;
            this.labVremeIzmenio.Location = new System.Drawing.Point(8, 49);
            this.labVremeIzmenio.Name = "labVremeIzmenio";
            this.labVremeIzmenio.pIdLexeme = 66;
            this.labVremeIzmenio.Size = new System.Drawing.Size(100, 20);
            this.labVremeIzmenio.TabIndex = 1;
            this.labVremeIzmenio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labImeIzmenio
            //
            this.labImeIzmenio.BackColor = System.Drawing.Color.Transparent;
            this.labImeIzmenio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            this.labImeIzmenio.ForeColor = System.Drawing.Color.Black;
            this.labImeIzmenio.Location = new System.Drawing.Point(8, 24);
            this.labImeIzmenio.Name = "labImeIzmenio";
            this.labImeIzmenio.pIdLexeme = 1;
            this.labImeIzmenio.Size = new System.Drawing.Size(100, 20);
            this.labImeIzmenio.TabIndex = 0;
            this.labImeIzmenio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labRadImeIzmenio
            //
            this.labRadImeIzmenio.BackColor = System.Drawing.Color.Ivory;
            this.labRadImeIzmenio.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labRadImeIzmenio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            this.labRadImeIzmenio.ForeColor = System.Drawing.Color.Black;
            this.labRadImeIzmenio.Location = new System.Drawing.Point(120, 22);
            this.labRadImeIzmenio.Name = "labRadImeIzmenio";
            this.labRadImeIzmenio.pIdLexeme = 0;
            this.labRadImeIzmenio.Size = new System.Drawing.Size(232, 23);
            this.labRadImeIzmenio.TabIndex = 3;
            this.labRadImeIzmenio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // gbZakljucioOperater
            //
            this.gbZakljucioOperater.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labRadDateTimeZakljucio,
            this.labVremeZakljucio,
            this.labImeZakljucio,
            this.labRadImeZakljucio});
            this.gbZakljucioOperater.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.gbZakljucioOperater.Location = new System.Drawing.Point(3, 192);
            this.gbZakljucioOperater.Name = "gbZakljucioOperater";
            this.gbZakljucioOperater.Size = new System.Drawing.Size(358, 79);
            this.gbZakljucioOperater.TabIndex = 7;
            this.gbZakljucioOperater.TabStop = false;
            this.gbZakljucioOperater.Text = "Zakljucio operater";
            //
            // labRadDateTimeZakljucio
            //
            this.labRadDateTimeZakljucio.BackColor = System.Drawing.Color.Ivory;
            this.labRadDateTimeZakljucio.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labRadDateTimeZakljucio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            this.labRadDateTimeZakljucio.ForeColor = System.Drawing.Color.Black;
            this.labRadDateTimeZakljucio.Location = new System.Drawing.Point(120, 49);
            this.labRadDateTimeZakljucio.Name = "labRadDateTimeZakljucio";
            this.labRadDateTimeZakljucio.pIdLexeme = 0;
            this.labRadDateTimeZakljucio.Size = new System.Drawing.Size(136, 23);
            this.labRadDateTimeZakljucio.TabIndex = 2;
            this.labRadDateTimeZakljucio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labVremeZakljucio
            //
            this.labVremeZakljucio.BackColor = System.Drawing.Color.Transparent;
            this.labVremeZakljucio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            this.labVremeZakljucio.ForeColor = System.Drawing.Color.Black;
            this.labVremeZakljucio.Location = new System.Drawing.Point(8, 49);
            this.labVremeZakljucio.Name = "labVremeZakljucio";
            this.labVremeZakljucio.pIdLexeme = 66;
            this.labVremeZakljucio.Size = new System.Drawing.Size(100, 20);
            this.labVremeZakljucio.TabIndex = 1;
            this.labVremeZakljucio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labImeZakljucio
            //
            this.labImeZakljucio.BackColor = System.Drawing.Color.Transparent;
            this.labImeZakljucio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            this.labImeZakljucio.ForeColor = System.Drawing.Color.Black;
            this.labImeZakljucio.Location = new System.Drawing.Point(8, 24);
            this.labImeZakljucio.Name = "labImeZakljucio";
            this.labImeZakljucio.pIdLexeme = 1;
            this.labImeZakljucio.Size = new System.Drawing.Size(100, 20);
            this.labImeZakljucio.TabIndex = 0;
            this.labImeZakljucio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labRadImeZakljucio
            //
            this.labRadImeZakljucio.BackColor = System.Drawing.Color.Ivory;
            this.labRadImeZakljucio.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labRadImeZakljucio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            this.labRadImeZakljucio.ForeColor = System.Drawing.Color.Black;
            this.labRadImeZakljucio.Location = new System.Drawing.Point(120, 22);
            this.labRadImeZakljucio.Name = "labRadImeZakljucio";
            this.labRadImeZakljucio.pIdLexeme = 0;
            this.labRadImeZakljucio.Size = new System.Drawing.Size(232, 23);
            this.labRadImeZakljucio.TabIndex = 3;
            this.labRadImeZakljucio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.LightSeaGreen;
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnIzlaz,
            this.labNaslov});
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(364, 19);
            this.panel1.TabIndex = 8;
            //
            // btnIzlaz
            //
            this.btnIzlaz.BackColor = System.Drawing.Color.Transparent;
            this.btnIzlaz.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnIzlaz.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnIzlaz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((Byte)(238)));
            this.btnIzlaz.ForeColor = System.Drawing.Color.White;
            this.btnIzlaz.Location = new System.Drawing.Point(346, 2);
            this.btnIzlaz.Name = "btnIzlaz";
            this.btnIzlaz.Size = new System.Drawing.Size(15, 15);
            this.btnIzlaz.TabIndex = 1;
            this.btnIzlaz.Text = "X";
            this.btnIzlaz.Click += new System.EventHandler(this.btnIzlaz_Click);
            //
            // labNaslov
            //
            this.labNaslov.BackColor = System.Drawing.Color.Transparent;
            this.labNaslov.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            this.labNaslov.ForeColor = System.Drawing.Color.White;
            this.labNaslov.Name = "labNaslov";
            this.labNaslov.pIdLexeme = 0;
            this.labNaslov.Size = new System.Drawing.Size(369, 20);
            this.labNaslov.TabIndex = 2;
            this.labNaslov.Text = "<Naslov>";
            this.labNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // EpUserDetails
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(364, 274);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panel1,
            this.gbZakljucioOperater,
            this.gbIzmenioOperater,
            this.gbUneoOperater});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EpUserDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.gbUneoOperater.ResumeLayout(false);
            this.gbIzmenioOperater.ResumeLayout(false);
            this.gbZakljucioOperater.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            gbUneoOperater.Text = BazneFunkcije.bfMojCaption("64");
            gbIzmenioOperater.Text = BazneFunkcije.bfMojCaption("65");
            gbZakljucioOperater.Text = BazneFunkcije.bfMojCaption("2100");
            // The chained assignment gives the name captions of all three boxes the same text, and
            // the next line does the same for the time captions.
            labImeIzmenio.Text = labImeUneo.Text = labImeZakljucio.Text = BazneFunkcije.bfMojCaption("162");
            labVremeIzmenio.Text = labVremeUneo.Text = labVremeZakljucio.Text = BazneFunkcije.bfMojCaption("66");
            btnIzlaz.Text = BazneFunkcije.bfMojCaption("2172").ToUpper();
            // Called last, so handlers of the Load event already see the replaced captions.
            base.OnLoad(e);
        }

        /// <summary>
        /// btnIzlaz also has DialogResult Cancel, so a ShowDialog call returns Cancel. Close still
        /// shuts the form when it was opened with Show.
        /// </summary>
        private void btnIzlaz_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
