using System;
using System.Drawing;
using System.Windows.Forms;

namespace AltaZo.Misc
{
    public class EpKorekcijaRedUnosPredlogCenovnika : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public TipKorekcije EpTipKorekcije = TipKorekcije.Nista;
        public VrstaKorekcije EpVrstaKorekcije = VrstaKorekcije.Nista;

        Util.EpARGBBojeAplikacije EpARGB = new Util.EpARGBBojeAplikacije();

        private bool xDaLiCenovnikDobavljaca = false;
        public bool EpDaLiCenovnikDobavljaca
        {
            get { return xDaLiCenovnikDobavljaca; }
            set { xDaLiCenovnikDobavljaca = value; }
        }

        public EpKorekcijaRedUnosPredlogCenovnika()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #region Korekcija cene prilikom unosa
        public decimal EpKorekcijaValue
        {
            get
            {
                decimal result = 0;
                try
                {
                    if (EpVrstaKorekcije == VrstaKorekcije.TNC)
                    {
                        result = (decimal)tbIznosTNC.Value;
                    }
                    else if (EpVrstaKorekcije == VrstaKorekcije.PROCMAR)
                    {
                        result = (decimal)tbIznosPROCMAR.Value;
                    }
                    else if (EpVrstaKorekcije == VrstaKorekcije.PC)
                    {
                        result = (decimal)tbIznosPC.Value;
                    }
                }
                catch { }
                return result;
            }
        }

        private AltaZo.Util.EpEventHandlers.EpKorekcijaRedUnosPredlogHandler rv;
        public event AltaZo.Util.EpEventHandlers.EpKorekcijaRedUnosPredlogHandler EpKorekcijaValid
        {
            add
            {
                rv += value;
            }
            remove
            {
                rv -= value;
            }

        }

        [System.ComponentModel.Description("")]
        [System.ComponentModel.Category("EpPolje AlbeNo Events")]
        protected virtual void OnEpKorekcijaValid(Util.EpEvents.EpKorekcijaRedUnosPredlogEventArgs e)
        {
            if (rv != null)
            {
                rv(this, e);
            }
        }
        #endregion

        #region InitializeComponent
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panKorekcijaIzbor = new System.Windows.Forms.Panel();
            this.rbKorPC = new System.Windows.Forms.RadioButton();
            this.rbKorPROCMAR = new System.Windows.Forms.RadioButton();
            this.korTNC = new System.Windows.Forms.Panel();
            this.rbProcenatTNC = new System.Windows.Forms.RadioButton();
            this.rbIznosTNC = new System.Windows.Forms.RadioButton();
            this.tbIznosTNC = new AltaZo.Base.EpTextBoxBase();
            this.labPodlogaIznos = new AltaZo.Base.EpLabelaBase();
            this.labPodlogaTip = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase10 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase8 = new AltaZo.Base.EpLabelaBase();
            this.rbKorTNC = new System.Windows.Forms.RadioButton();
            this.epLabelaBase1 = new AltaZo.Base.EpLabelaBase();
            this.labrbKorTNC = new AltaZo.Base.EpLabelaBase();
            this.panelObjMarzaAll = new System.Windows.Forms.Panel();
            this.korPROCMAR = new System.Windows.Forms.Panel();
            this.rbProcenatPROCMAR = new System.Windows.Forms.RadioButton();
            this.rbIznosPROCMAR = new System.Windows.Forms.RadioButton();
            this.tbIznosPROCMAR = new AltaZo.Base.EpTextBoxBase();
            this.epLabelaBase4 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase5 = new AltaZo.Base.EpLabelaBase();
            this.tbTncTV = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase12 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase14 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase2 = new AltaZo.Base.EpLabelaBase();
            this.labrbKorPROCMAR = new AltaZo.Base.EpLabelaBase();
            this.panObjPcAll = new System.Windows.Forms.Panel();
            this.korPC = new System.Windows.Forms.Panel();
            this.rbProcenatPC = new System.Windows.Forms.RadioButton();
            this.rbIznosPC = new System.Windows.Forms.RadioButton();
            this.tbIznosPC = new AltaZo.Base.EpTextBoxBase();
            this.epLabelaBase6 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase7 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase16 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase9 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase15 = new AltaZo.Base.EpLabelaBase();
            this.labrbKorPC = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase3 = new AltaZo.Base.EpLabelaBase();
            this.panKorekcijaIzbor.SuspendLayout();
            this.korTNC.SuspendLayout();
            this.panelObjMarzaAll.SuspendLayout();
            this.korPROCMAR.SuspendLayout();
            this.panObjPcAll.SuspendLayout();
            this.korPC.SuspendLayout();
            this.SuspendLayout();
            // 
            // panKorekcijaIzbor
            // 
            this.panKorekcijaIzbor.Controls.Add(this.rbKorPC);
            this.panKorekcijaIzbor.Controls.Add(this.rbKorPROCMAR);
            this.panKorekcijaIzbor.Controls.Add(this.korTNC);
            this.panKorekcijaIzbor.Controls.Add(this.epLabelaBase10);
            this.panKorekcijaIzbor.Controls.Add(this.epLabelaBase8);
            this.panKorekcijaIzbor.Controls.Add(this.rbKorTNC);
            this.panKorekcijaIzbor.Controls.Add(this.epLabelaBase1);
            this.panKorekcijaIzbor.Controls.Add(this.labrbKorTNC);
            this.panKorekcijaIzbor.Controls.Add(this.panelObjMarzaAll);
            this.panKorekcijaIzbor.Controls.Add(this.panObjPcAll);
            this.panKorekcijaIzbor.Name = "panKorekcijaIzbor";
            this.panKorekcijaIzbor.Size = new System.Drawing.Size(201, 124);
            this.panKorekcijaIzbor.TabIndex = 53;
            // 
            // rbKorPC
            // 
            this.rbKorPC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.rbKorPC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbKorPC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(206)))), ((int)(((byte)(180)))));
            this.rbKorPC.Location = new System.Drawing.Point(139, 5);
            this.rbKorPC.Name = "rbKorPC";
            this.rbKorPC.Size = new System.Drawing.Size(16, 12);
            this.rbKorPC.TabIndex = 11;
            this.rbKorPC.CheckedChanged += new System.EventHandler(this.rbKorekcijaAll_CheckedChanged);
            // 
            // rbKorPROCMAR
            // 
            this.rbKorPROCMAR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.rbKorPROCMAR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbKorPROCMAR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(206)))), ((int)(((byte)(180)))));
            this.rbKorPROCMAR.Location = new System.Drawing.Point(39, 5);
            this.rbKorPROCMAR.Name = "rbKorPROCMAR";
            this.rbKorPROCMAR.Size = new System.Drawing.Size(16, 12);
            this.rbKorPROCMAR.TabIndex = 9;
            this.rbKorPROCMAR.CheckedChanged += new System.EventHandler(this.rbKorekcijaAll_CheckedChanged);
            // 
            // korTNC
            // 
            this.korTNC.BackColor = System.Drawing.Color.Gray;
            this.korTNC.Controls.Add(this.rbProcenatTNC);
            this.korTNC.Controls.Add(this.rbIznosTNC);
            this.korTNC.Controls.Add(this.tbIznosTNC);
            this.korTNC.Controls.Add(this.labPodlogaIznos);
            this.korTNC.Controls.Add(this.labPodlogaTip);
            this.korTNC.Enabled = false;
            this.korTNC.Location = new System.Drawing.Point(-100, 49);
            this.korTNC.Name = "korTNC";
            this.korTNC.Size = new System.Drawing.Size(83, 59);
            this.korTNC.TabIndex = 60;
            this.korTNC.TabStop = true;
            this.korTNC.Visible = false;
            // 
            // rbProcenatTNC
            // 
            this.rbProcenatTNC.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbProcenatTNC.BackColor = System.Drawing.SystemColors.Control;
            this.rbProcenatTNC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbProcenatTNC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbProcenatTNC.Location = new System.Drawing.Point(42, 1);
            this.rbProcenatTNC.Name = "rbProcenatTNC";
            this.rbProcenatTNC.Size = new System.Drawing.Size(39, 17);
            this.rbProcenatTNC.TabIndex = 13;
            this.rbProcenatTNC.Text = "%";
            this.rbProcenatTNC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbProcenatTNC.CheckedChanged += new System.EventHandler(this.rbTipTNCAll_CheckedChanged);
            // 
            // rbIznosTNC
            // 
            this.rbIznosTNC.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbIznosTNC.BackColor = System.Drawing.SystemColors.Control;
            this.rbIznosTNC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbIznosTNC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbIznosTNC.Location = new System.Drawing.Point(1, 1);
            this.rbIznosTNC.Name = "rbIznosTNC";
            this.rbIznosTNC.Size = new System.Drawing.Size(39, 17);
            this.rbIznosTNC.TabIndex = 12;
            this.rbIznosTNC.Text = "Iznos";
            this.rbIznosTNC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIznosTNC.CheckedChanged += new System.EventHandler(this.rbTipTNCAll_CheckedChanged);
            // 
            // tbIznosTNC
            // 
            this.tbIznosTNC.BackColor = System.Drawing.Color.White;
            this.tbIznosTNC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbIznosTNC.DecimalPlaces = 5;
            this.tbIznosTNC.DecimZaokruzenjeNa = ((byte)(8));
            this.tbIznosTNC.DelBriseCeoText = true;
            this.tbIznosTNC.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Bold);
            this.tbIznosTNC.ForeColor = System.Drawing.Color.Black;
            this.tbIznosTNC.InputOk = false;
            this.tbIznosTNC.Location = new System.Drawing.Point(1, 33);
            this.tbIznosTNC.Name = "tbIznosTNC";
            this.tbIznosTNC.pKojaDelKomanda = null;
            this.tbIznosTNC.pKojaInsKomanda = null;
            this.tbIznosTNC.pKojaMiJeSelect = null;
            this.tbIznosTNC.pKojaUpdKomanda = null;
            this.tbIznosTNC.pKojiSamRedniBrojIUParametra = 0;
            this.tbIznosTNC.pKoristimProveruPerioda = false;
            this.tbIznosTNC.pTabelaSpSifraNext = "";
            this.tbIznosTNC.pUnosObavezan = false;
            this.tbIznosTNC.pZabraniPristup = false;
            this.tbIznosTNC.pZakObrPer = true;
            this.tbIznosTNC.SelektujemCeoText = true;
            this.tbIznosTNC.Size = new System.Drawing.Size(79, 13);
            this.tbIznosTNC.TabIndex = 10;
            this.tbIznosTNC.Text = "0.00000";
            this.tbIznosTNC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIznosTNC.zMask = AltaZo.Util.TbMask.Decimal;
            this.tbIznosTNC.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.tbIznosAll_EpTextBoxBaseValidating);
            // 
            // labPodlogaIznos
            // 
            this.labPodlogaIznos.BackColor = System.Drawing.Color.White;
            this.labPodlogaIznos.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labPodlogaIznos.ForeColor = System.Drawing.Color.DimGray;
            this.labPodlogaIznos.Location = new System.Drawing.Point(0, 21);
            this.labPodlogaIznos.Name = "labPodlogaIznos";
            this.labPodlogaIznos.pIdLexeme = ((int)(0));
            this.labPodlogaIznos.Size = new System.Drawing.Size(82, 36);
            this.labPodlogaIznos.TabIndex = 11;
            this.labPodlogaIznos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labPodlogaTip
            // 
            this.labPodlogaTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.labPodlogaTip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labPodlogaTip.ForeColor = System.Drawing.Color.DimGray;
            this.labPodlogaTip.Name = "labPodlogaTip";
            this.labPodlogaTip.pIdLexeme = ((int)(0));
            this.labPodlogaTip.Size = new System.Drawing.Size(82, 19);
            this.labPodlogaTip.TabIndex = 4;
            this.labPodlogaTip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase10
            // 
            this.epLabelaBase10.BackColor = System.Drawing.Color.White;
            this.epLabelaBase10.Font = new System.Drawing.Font("Tahoma", 8F);
            this.epLabelaBase10.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase10.Location = new System.Drawing.Point(-100, 70);
            this.epLabelaBase10.Name = "epLabelaBase10";
            this.epLabelaBase10.pIdLexeme = ((int)(0));
            this.epLabelaBase10.Size = new System.Drawing.Size(82, 36);
            this.epLabelaBase10.TabIndex = 62;
            this.epLabelaBase10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase8
            // 
            this.epLabelaBase8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.epLabelaBase8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase8.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase8.Location = new System.Drawing.Point(-100, 49);
            this.epLabelaBase8.Name = "epLabelaBase8";
            this.epLabelaBase8.pIdLexeme = ((int)(0));
            this.epLabelaBase8.Size = new System.Drawing.Size(82, 19);
            this.epLabelaBase8.TabIndex = 61;
            this.epLabelaBase8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbKorTNC
            // 
            this.rbKorTNC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.rbKorTNC.Enabled = false;
            this.rbKorTNC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbKorTNC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(206)))), ((int)(((byte)(180)))));
            this.rbKorTNC.Location = new System.Drawing.Point(-135, 4);
            this.rbKorTNC.Name = "rbKorTNC";
            this.rbKorTNC.Size = new System.Drawing.Size(16, 12);
            this.rbKorTNC.TabIndex = 7;
            this.rbKorTNC.TabStop = true;
            this.rbKorTNC.CheckedChanged += new System.EventHandler(this.rbKorekcijaAll_CheckedChanged);
            // 
            // epLabelaBase1
            // 
            this.epLabelaBase1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.epLabelaBase1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase1.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase1.Location = new System.Drawing.Point(-110, 0);
            this.epLabelaBase1.Name = "epLabelaBase1";
            this.epLabelaBase1.pIdLexeme = ((int)(0));
            this.epLabelaBase1.Size = new System.Drawing.Size(82, 15);
            this.epLabelaBase1.TabIndex = 6;
            this.epLabelaBase1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labrbKorTNC
            // 
            this.labrbKorTNC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.labrbKorTNC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labrbKorTNC.ForeColor = System.Drawing.Color.Black;
            this.labrbKorTNC.Location = new System.Drawing.Point(-110, 2);
            this.labrbKorTNC.Name = "labrbKorTNC";
            this.labrbKorTNC.pIdLexeme = ((int)(6414));
            this.labrbKorTNC.Size = new System.Drawing.Size(82, 46);
            this.labrbKorTNC.TabIndex = 57;
            this.labrbKorTNC.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labrbKorTNC.Click += new System.EventHandler(this.LabKorALL_Click);
            // 
            // panelObjMarzaAll
            // 
            this.panelObjMarzaAll.BackColor = System.Drawing.Color.Gray;
            this.panelObjMarzaAll.Controls.Add(this.korPROCMAR);
            this.panelObjMarzaAll.Controls.Add(this.tbTncTV);
            this.panelObjMarzaAll.Controls.Add(this.epLabelaBase12);
            this.panelObjMarzaAll.Controls.Add(this.epLabelaBase14);
            this.panelObjMarzaAll.Controls.Add(this.epLabelaBase2);
            this.panelObjMarzaAll.Controls.Add(this.labrbKorPROCMAR);
            this.panelObjMarzaAll.Location = new System.Drawing.Point(0, 0);
            this.panelObjMarzaAll.Name = "panelObjMarzaAll";
            this.panelObjMarzaAll.Size = new System.Drawing.Size(88, 124);
            this.panelObjMarzaAll.TabIndex = 54;
            // 
            // korPROCMAR
            // 
            this.korPROCMAR.BackColor = System.Drawing.Color.Gray;
            this.korPROCMAR.Controls.Add(this.rbProcenatPROCMAR);
            this.korPROCMAR.Controls.Add(this.rbIznosPROCMAR);
            this.korPROCMAR.Controls.Add(this.tbIznosPROCMAR);
            this.korPROCMAR.Controls.Add(this.epLabelaBase4);
            this.korPROCMAR.Controls.Add(this.epLabelaBase5);
            this.korPROCMAR.Location = new System.Drawing.Point(0, 71);
            this.korPROCMAR.Name = "korPROCMAR";
            this.korPROCMAR.Size = new System.Drawing.Size(88, 53);
            this.korPROCMAR.TabIndex = 52;
            this.korPROCMAR.Visible = false;
            // 
            // rbProcenatPROCMAR
            // 
            this.rbProcenatPROCMAR.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbProcenatPROCMAR.BackColor = System.Drawing.SystemColors.Control;
            this.rbProcenatPROCMAR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbProcenatPROCMAR.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbProcenatPROCMAR.Location = new System.Drawing.Point(47, 1);
            this.rbProcenatPROCMAR.Name = "rbProcenatPROCMAR";
            this.rbProcenatPROCMAR.Size = new System.Drawing.Size(40, 17);
            this.rbProcenatPROCMAR.TabIndex = 13;
            this.rbProcenatPROCMAR.Text = "%";
            this.rbProcenatPROCMAR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbProcenatPROCMAR.CheckedChanged += new System.EventHandler(this.rbTipPROCMARAll_CheckedChanged);
            // 
            // rbIznosPROCMAR
            // 
            this.rbIznosPROCMAR.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbIznosPROCMAR.BackColor = System.Drawing.SystemColors.Control;
            this.rbIznosPROCMAR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbIznosPROCMAR.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbIznosPROCMAR.Location = new System.Drawing.Point(1, 1);
            this.rbIznosPROCMAR.Name = "rbIznosPROCMAR";
            this.rbIznosPROCMAR.Size = new System.Drawing.Size(44, 17);
            this.rbIznosPROCMAR.TabIndex = 12;
            this.rbIznosPROCMAR.Text = "Iznos";
            this.rbIznosPROCMAR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIznosPROCMAR.CheckedChanged += new System.EventHandler(this.rbTipPROCMARAll_CheckedChanged);
            // 
            // tbIznosPROCMAR
            // 
            this.tbIznosPROCMAR.BackColor = System.Drawing.Color.White;
            this.tbIznosPROCMAR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbIznosPROCMAR.DecimalPlaces = 5;
            this.tbIznosPROCMAR.DecimZaokruzenjeNa = ((byte)(8));
            this.tbIznosPROCMAR.DelBriseCeoText = true;
            this.tbIznosPROCMAR.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Bold);
            this.tbIznosPROCMAR.ForeColor = System.Drawing.Color.Black;
            this.tbIznosPROCMAR.InputOk = false;
            this.tbIznosPROCMAR.Location = new System.Drawing.Point(1, 30);
            this.tbIznosPROCMAR.Name = "tbIznosPROCMAR";
            this.tbIznosPROCMAR.pKojaDelKomanda = null;
            this.tbIznosPROCMAR.pKojaInsKomanda = null;
            this.tbIznosPROCMAR.pKojaMiJeSelect = null;
            this.tbIznosPROCMAR.pKojaUpdKomanda = null;
            this.tbIznosPROCMAR.pKojiSamRedniBrojIUParametra = 0;
            this.tbIznosPROCMAR.pKoristimProveruPerioda = false;
            this.tbIznosPROCMAR.pTabelaSpSifraNext = "";
            this.tbIznosPROCMAR.pUnosObavezan = false;
            this.tbIznosPROCMAR.pZabraniPristup = false;
            this.tbIznosPROCMAR.pZakObrPer = true;
            this.tbIznosPROCMAR.SelektujemCeoText = true;
            this.tbIznosPROCMAR.Size = new System.Drawing.Size(85, 13);
            this.tbIznosPROCMAR.TabIndex = 10;
            this.tbIznosPROCMAR.Text = "0.00000";
            this.tbIznosPROCMAR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIznosPROCMAR.zMask = AltaZo.Util.TbMask.Decimal;
            this.tbIznosPROCMAR.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.tbIznosAll_EpTextBoxBaseValidating);
            // 
            // epLabelaBase4
            // 
            this.epLabelaBase4.BackColor = System.Drawing.Color.White;
            this.epLabelaBase4.Font = new System.Drawing.Font("Tahoma", 8F);
            this.epLabelaBase4.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase4.Location = new System.Drawing.Point(0, 21);
            this.epLabelaBase4.Name = "epLabelaBase4";
            this.epLabelaBase4.pIdLexeme = ((int)(0));
            this.epLabelaBase4.Size = new System.Drawing.Size(88, 31);
            this.epLabelaBase4.TabIndex = 11;
            this.epLabelaBase4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase5
            // 
            this.epLabelaBase5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.epLabelaBase5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase5.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase5.Name = "epLabelaBase5";
            this.epLabelaBase5.pIdLexeme = ((int)(0));
            this.epLabelaBase5.Size = new System.Drawing.Size(92, 19);
            this.epLabelaBase5.TabIndex = 4;
            this.epLabelaBase5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTncTV
            // 
            this.tbTncTV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tbTncTV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbTncTV.ForeColor = System.Drawing.Color.DimGray;
            this.tbTncTV.Location = new System.Drawing.Point(0, 51);
            this.tbTncTV.Name = "tbTncTV";
            this.tbTncTV.pIdLexeme = ((int)(0));
            this.tbTncTV.Size = new System.Drawing.Size(88, 19);
            this.tbTncTV.TabIndex = 67;
            this.tbTncTV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase12
            // 
            this.epLabelaBase12.BackColor = System.Drawing.Color.White;
            this.epLabelaBase12.Font = new System.Drawing.Font("Tahoma", 8F);
            this.epLabelaBase12.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase12.Location = new System.Drawing.Point(0, 92);
            this.epLabelaBase12.Name = "epLabelaBase12";
            this.epLabelaBase12.pIdLexeme = ((int)(0));
            this.epLabelaBase12.Size = new System.Drawing.Size(88, 31);
            this.epLabelaBase12.TabIndex = 64;
            this.epLabelaBase12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase14
            // 
            this.epLabelaBase14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.epLabelaBase14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase14.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase14.Location = new System.Drawing.Point(0, 71);
            this.epLabelaBase14.Name = "epLabelaBase14";
            this.epLabelaBase14.pIdLexeme = ((int)(0));
            this.epLabelaBase14.Size = new System.Drawing.Size(88, 19);
            this.epLabelaBase14.TabIndex = 63;
            this.epLabelaBase14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase2
            // 
            this.epLabelaBase2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.epLabelaBase2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase2.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase2.Name = "epLabelaBase2";
            this.epLabelaBase2.pIdLexeme = ((int)(0));
            this.epLabelaBase2.Size = new System.Drawing.Size(88, 15);
            this.epLabelaBase2.TabIndex = 8;
            this.epLabelaBase2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labrbKorPROCMAR
            // 
            this.labrbKorPROCMAR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.labrbKorPROCMAR.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labrbKorPROCMAR.ForeColor = System.Drawing.Color.Black;
            this.labrbKorPROCMAR.Location = new System.Drawing.Point(0, 2);
            this.labrbKorPROCMAR.Name = "labrbKorPROCMAR";
            this.labrbKorPROCMAR.pIdLexeme = ((int)(451));
            this.labrbKorPROCMAR.Size = new System.Drawing.Size(88, 48);
            this.labrbKorPROCMAR.TabIndex = 58;
            this.labrbKorPROCMAR.Text = "Marža %";
            this.labrbKorPROCMAR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labrbKorPROCMAR.Click += new System.EventHandler(this.LabKorALL_Click);
            // 
            // panObjPcAll
            // 
            this.panObjPcAll.BackColor = System.Drawing.Color.Gray;
            this.panObjPcAll.Controls.Add(this.korPC);
            this.panObjPcAll.Controls.Add(this.epLabelaBase16);
            this.panObjPcAll.Controls.Add(this.epLabelaBase9);
            this.panObjPcAll.Controls.Add(this.epLabelaBase15);
            this.panObjPcAll.Controls.Add(this.labrbKorPC);
            this.panObjPcAll.Controls.Add(this.epLabelaBase3);
            this.panObjPcAll.Location = new System.Drawing.Point(89, 0);
            this.panObjPcAll.Name = "panObjPcAll";
            this.panObjPcAll.Size = new System.Drawing.Size(111, 123);
            this.panObjPcAll.TabIndex = 55;
            // 
            // korPC
            // 
            this.korPC.BackColor = System.Drawing.Color.Gray;
            this.korPC.Controls.Add(this.rbProcenatPC);
            this.korPC.Controls.Add(this.rbIznosPC);
            this.korPC.Controls.Add(this.tbIznosPC);
            this.korPC.Controls.Add(this.epLabelaBase6);
            this.korPC.Controls.Add(this.epLabelaBase7);
            this.korPC.Location = new System.Drawing.Point(0, 71);
            this.korPC.Name = "korPC";
            this.korPC.Size = new System.Drawing.Size(112, 53);
            this.korPC.TabIndex = 53;
            this.korPC.Visible = false;
            // 
            // rbProcenatPC
            // 
            this.rbProcenatPC.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbProcenatPC.BackColor = System.Drawing.SystemColors.Control;
            this.rbProcenatPC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbProcenatPC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbProcenatPC.Location = new System.Drawing.Point(57, 1);
            this.rbProcenatPC.Name = "rbProcenatPC";
            this.rbProcenatPC.Size = new System.Drawing.Size(53, 17);
            this.rbProcenatPC.TabIndex = 13;
            this.rbProcenatPC.Text = "%";
            this.rbProcenatPC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbProcenatPC.CheckedChanged += new System.EventHandler(this.rbTipPCAll_CheckedChanged);
            // 
            // rbIznosPC
            // 
            this.rbIznosPC.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbIznosPC.BackColor = System.Drawing.SystemColors.Control;
            this.rbIznosPC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbIznosPC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbIznosPC.Location = new System.Drawing.Point(1, 1);
            this.rbIznosPC.Name = "rbIznosPC";
            this.rbIznosPC.Size = new System.Drawing.Size(54, 17);
            this.rbIznosPC.TabIndex = 12;
            this.rbIznosPC.Text = "Iznos";
            this.rbIznosPC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIznosPC.CheckedChanged += new System.EventHandler(this.rbTipPCAll_CheckedChanged);
            // 
            // tbIznosPC
            // 
            this.tbIznosPC.BackColor = System.Drawing.Color.White;
            this.tbIznosPC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbIznosPC.DecimalPlaces = 5;
            this.tbIznosPC.DecimZaokruzenjeNa = ((byte)(8));
            this.tbIznosPC.DelBriseCeoText = true;
            this.tbIznosPC.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Bold);
            this.tbIznosPC.ForeColor = System.Drawing.Color.Black;
            this.tbIznosPC.InputOk = false;
            this.tbIznosPC.Location = new System.Drawing.Point(1, 30);
            this.tbIznosPC.Name = "tbIznosPC";
            this.tbIznosPC.pKojaDelKomanda = null;
            this.tbIznosPC.pKojaInsKomanda = null;
            this.tbIznosPC.pKojaMiJeSelect = null;
            this.tbIznosPC.pKojaUpdKomanda = null;
            this.tbIznosPC.pKojiSamRedniBrojIUParametra = 0;
            this.tbIznosPC.pKoristimProveruPerioda = false;
            this.tbIznosPC.pTabelaSpSifraNext = "";
            this.tbIznosPC.pUnosObavezan = false;
            this.tbIznosPC.pZabraniPristup = false;
            this.tbIznosPC.pZakObrPer = true;
            this.tbIznosPC.SelektujemCeoText = true;
            this.tbIznosPC.Size = new System.Drawing.Size(107, 13);
            this.tbIznosPC.TabIndex = 10;
            this.tbIznosPC.Text = "0.00000";
            this.tbIznosPC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIznosPC.zMask = AltaZo.Util.TbMask.Decimal;
            this.tbIznosPC.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.tbIznosAll_EpTextBoxBaseValidating);
            // 
            // epLabelaBase6
            // 
            this.epLabelaBase6.BackColor = System.Drawing.Color.White;
            this.epLabelaBase6.Font = new System.Drawing.Font("Tahoma", 8F);
            this.epLabelaBase6.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase6.Location = new System.Drawing.Point(0, 21);
            this.epLabelaBase6.Name = "epLabelaBase6";
            this.epLabelaBase6.pIdLexeme = ((int)(0));
            this.epLabelaBase6.Size = new System.Drawing.Size(111, 31);
            this.epLabelaBase6.TabIndex = 11;
            this.epLabelaBase6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase7
            // 
            this.epLabelaBase7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.epLabelaBase7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase7.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase7.Name = "epLabelaBase7";
            this.epLabelaBase7.pIdLexeme = ((int)(0));
            this.epLabelaBase7.Size = new System.Drawing.Size(111, 19);
            this.epLabelaBase7.TabIndex = 4;
            this.epLabelaBase7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase16
            // 
            this.epLabelaBase16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.epLabelaBase16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase16.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase16.Location = new System.Drawing.Point(0, 71);
            this.epLabelaBase16.Name = "epLabelaBase16";
            this.epLabelaBase16.pIdLexeme = ((int)(0));
            this.epLabelaBase16.Size = new System.Drawing.Size(111, 19);
            this.epLabelaBase16.TabIndex = 65;
            this.epLabelaBase16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase9
            // 
            this.epLabelaBase9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.epLabelaBase9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase9.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase9.Location = new System.Drawing.Point(0, 51);
            this.epLabelaBase9.Name = "epLabelaBase9";
            this.epLabelaBase9.pIdLexeme = ((int)(0));
            this.epLabelaBase9.Size = new System.Drawing.Size(111, 19);
            this.epLabelaBase9.TabIndex = 68;
            this.epLabelaBase9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase15
            // 
            this.epLabelaBase15.BackColor = System.Drawing.Color.White;
            this.epLabelaBase15.Font = new System.Drawing.Font("Tahoma", 8F);
            this.epLabelaBase15.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase15.Location = new System.Drawing.Point(0, 92);
            this.epLabelaBase15.Name = "epLabelaBase15";
            this.epLabelaBase15.pIdLexeme = ((int)(0));
            this.epLabelaBase15.Size = new System.Drawing.Size(111, 31);
            this.epLabelaBase15.TabIndex = 66;
            this.epLabelaBase15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labrbKorPC
            // 
            this.labrbKorPC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.labrbKorPC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labrbKorPC.ForeColor = System.Drawing.Color.Black;
            this.labrbKorPC.Location = new System.Drawing.Point(0, 2);
            this.labrbKorPC.Name = "labrbKorPC";
            this.labrbKorPC.pIdLexeme = ((int)(1394));
            this.labrbKorPC.Size = new System.Drawing.Size(111, 48);
            this.labrbKorPC.TabIndex = 59;
            this.labrbKorPC.Text = "PRODAJNA CENA";
            this.labrbKorPC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labrbKorPC.Click += new System.EventHandler(this.LabKorALL_Click);
            // 
            // epLabelaBase3
            // 
            this.epLabelaBase3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.epLabelaBase3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase3.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase3.Name = "epLabelaBase3";
            this.epLabelaBase3.pIdLexeme = ((int)(0));
            this.epLabelaBase3.Size = new System.Drawing.Size(111, 15);
            this.epLabelaBase3.TabIndex = 10;
            this.epLabelaBase3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EpKorekcijaRedUnosPredlogCenovnika
            // 
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.panKorekcijaIzbor);
            this.Name = "EpKorekcijaRedUnosPredlogCenovnika";
            this.Size = new System.Drawing.Size(201, 123);
            this.panKorekcijaIzbor.ResumeLayout(false);
            this.korTNC.ResumeLayout(false);
            this.panelObjMarzaAll.ResumeLayout(false);
            this.korPROCMAR.ResumeLayout(false);
            this.panObjPcAll.ResumeLayout(false);
            this.korPC.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void rbKorekcijaAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                //SAKRIVANJE PANELA
                korTNC.Visible = false; korTNC.Enabled = false;
                korPROCMAR.Visible = false; korPROCMAR.Enabled = false;
                korPC.Visible = false; korPC.Enabled = false;

                RadioButton rbThis = null;
                if (sender is RadioButton)
                {
                    rbThis = (RadioButton)sender;
                }
                if (rbThis != null && rbThis.Checked)
                {
                    switch (rbThis.Name)
                    {
                        case "rbKorTNC":
                            korTNC.Visible = true; korTNC.Enabled = true;
                            EpVrstaKorekcije = VrstaKorekcije.TNC;
                            rbIznosTNC.Checked = false; rbProcenatTNC.Checked = false;
                            tbIznosTNC.SetValue = 0m;
                            rbIznosTNC.BackColor = EpARGB.EpDefaultControl;
                            rbProcenatTNC.BackColor = EpARGB.EpDefaultControl;
                            break;
                        case "rbKorPROCMAR":
                            korPROCMAR.Visible = true; korPROCMAR.Enabled = true;
                            EpVrstaKorekcije = VrstaKorekcije.PROCMAR;
                            rbIznosPROCMAR.Checked = false; rbProcenatPROCMAR.Checked = false;
                            tbIznosPROCMAR.SetValue = 0m;
                            rbIznosPROCMAR.BackColor = EpARGB.EpDefaultControl;
                            rbProcenatPROCMAR.BackColor = EpARGB.EpDefaultControl;
                            break;
                        case "rbKorPC":
                            korPC.Visible = true; korPC.Enabled = true;
                            EpVrstaKorekcije = VrstaKorekcije.PC;
                            rbIznosPC.Checked = false; rbProcenatPC.Checked = false;
                            tbIznosPC.SetValue = 0m;
                            rbIznosPC.BackColor = EpARGB.EpDefaultControl;
                            rbProcenatPC.BackColor = EpARGB.EpDefaultControl;
                            break;
                    }
                }
            }
        }

        #region zadrzi realtivno kori sve hendlere jer je identicno
        private bool xZadrziNeVazi = false;
        public bool ZadrziNeVazi
        {
            get { return xZadrziNeVazi; }
        }
        public void SetZadrziNeVazi(bool zadrziNeVazi)
        {
            xZadrziNeVazi = zadrziNeVazi;
        }

        private short xZadrzi = 0;
        public short Zadrzavam
        {
            get { return xZadrzi; }
        }
        public void SetZadrzi(short staZadrzavam)
        {
            if (!DesignMode)
            {
                xZadrzi = 0;
                try
                {
                    xZadrzi = staZadrzavam;
                }
                catch { }
            }
        }
        #endregion
        public void EpSetKorekcija(bool korekcija)
        {
            Visible = korekcija;
            Enabled = korekcija;
            Location = new Point(680, (korekcija ? 1 : 192));

            rbKorTNC.Enabled = korekcija;

            korTNC.Enabled = korekcija;
            korPROCMAR.Enabled = korekcija;
            korPC.Enabled = korekcija;

            if (!korekcija)
            {
                EpAnulirajKorekcija();
            }

            #region zadrzi realtivno sve hendlere jer je identicno
            if (ZadrziNeVazi)
            {
                rbKorPC.Visible = korekcija;
                rbKorPROCMAR.Visible = korekcija;
                panelObjMarzaAll.Location = new Point(0, 0);
                panObjPcAll.Location = new Point(89, 0);

                panKorekcijaIzbor.Size = new Size(201, 124);
                Size = new Size(201, 123);
                Location = new Point(680, Top);

                panObjPcAll.Visible = (korekcija);
                panelObjMarzaAll.Visible = (korekcija);
            }

            else
            {
                rbKorPC.Visible = !(Zadrzavam != 0 && Zadrzavam != 2) ? false : korekcija;
                panObjPcAll.Visible = !(Zadrzavam != 0 && Zadrzavam != 2) ? false : korekcija;

                rbKorPROCMAR.Visible = !(Zadrzavam != 1 && Zadrzavam != 3) ? false : korekcija;
                panelObjMarzaAll.Visible = !(Zadrzavam != 1 && Zadrzavam != 3) ? false : korekcija;

                if (Zadrzavam == 0 || Zadrzavam == 2)
                {
                    panelObjMarzaAll.Location = new Point(0, 0);
                    panObjPcAll.Location = new Point(89, 0);

                    rbKorPC.Location = new Point(139, 5);

                    panKorekcijaIzbor.Size = new Size(89, 124);
                    Size = new Size(89, 123);
                    Location = new Point(680, Top);

                    rbKorPROCMAR.PerformClick();
                }
                if (Zadrzavam == 1 || Zadrzavam == 3)
                {
                    panObjPcAll.Location = new Point(0, 0);
                    rbKorPC.Location = new Point(50, 5);

                    panKorekcijaIzbor.Size = new Size(112, 124);
                    Size = new Size(112, 123);
                    Location = new Point(769, Top);

                    rbKorPC.PerformClick();
                }
            }
            #endregion
        }

        public void EpAnulirajKorekcija()
        {
            if (!DesignMode)
            {
                EpTipKorekcije = TipKorekcije.Nista;
                EpVrstaKorekcije = VrstaKorekcije.Nista;

                korTNC.Visible = false; korTNC.Enabled = false;
                rbKorTNC.Checked = false;
                rbIznosTNC.Checked = false; rbProcenatTNC.Checked = false;
                tbIznosTNC.SetValue = 0m; rbIznosTNC.BackColor = EpARGB.EpDefaultControl;
                rbProcenatTNC.BackColor = EpARGB.EpDefaultControl;

                korPROCMAR.Visible = false; korPROCMAR.Enabled = false;
                rbKorPROCMAR.Checked = false;
                rbIznosPROCMAR.Checked = false; rbProcenatPROCMAR.Checked = false;
                tbIznosPROCMAR.SetValue = 0m; rbIznosPROCMAR.BackColor = EpARGB.EpDefaultControl;
                rbProcenatPROCMAR.BackColor = EpARGB.EpDefaultControl;

                korPC.Visible = false; korPC.Enabled = false;
                rbKorPC.Checked = false;
                rbIznosPC.Checked = false; rbProcenatPC.Checked = false;
                tbIznosPC.SetValue = 0m; rbIznosPC.BackColor = EpARGB.EpDefaultControl;
                rbProcenatPC.BackColor = EpARGB.EpDefaultControl;
            }
        }

        private void LabKorALL_Click(object sender, EventArgs e)
        {
            Label labThisClick = null;
            if (sender is Label)
            {
                labThisClick = (Label)sender;
            }
            if (labThisClick != null)
            {
                switch (labThisClick.Name)
                {
                    case "labrbKorTNC":
                        rbKorTNC.PerformClick();
                        break;
                    case "labrbKorPROCMAR":
                        rbKorPROCMAR.PerformClick();
                        break;
                    case "labrbKorPC":
                        rbKorPC.PerformClick();
                        break;
                }
            }
        }
        private void rbTipTNCAll_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbThis = null;
            EpTipKorekcije = TipKorekcije.Nista;
            if (sender is RadioButton)
            {
                rbThis = (RadioButton)sender;
            }
            if (rbThis != null)
            {
                rbIznosTNC.Checked = false;
                rbProcenatTNC.Checked = false;
                tbIznosTNC.SetValue = 0m;
                rbIznosTNC.BackColor = EpARGB.EpDefaultControl;
                rbProcenatTNC.BackColor = EpARGB.EpDefaultControl;

                switch (rbThis.Name)
                {
                    //iznos
                    case "rbIznosTNC":
                        rbIznosTNC.BackColor = EpARGB.EpBordo;
                        EpTipKorekcije = TipKorekcije.Iznos;
                        tbIznosTNC.DecimalPlaces = 5;
                        tbIznosTNC.Invalidate(true);
                        break;
                    //procenat
                    case "rbProcenatTNC":
                        EpTipKorekcije = TipKorekcije.Procenat;
                        rbProcenatTNC.BackColor = EpARGB.EpBordo;
                        tbIznosTNC.DecimalPlaces = 3;
                        tbIznosTNC.Invalidate(true);
                        break;

                }
            }
        }
        private void rbTipPROCMARAll_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbThis = null;
            EpTipKorekcije = TipKorekcije.Nista;
            if (sender is RadioButton)
            {
                rbThis = (RadioButton)sender;
            }
            if (rbThis != null)
            {
                rbIznosPROCMAR.Checked = false;
                rbProcenatPROCMAR.Checked = false;
                tbIznosPROCMAR.SetValue = 0m;
                rbIznosPROCMAR.BackColor = EpARGB.EpDefaultControl;
                rbProcenatPROCMAR.BackColor = EpARGB.EpDefaultControl;

                switch (rbThis.Name)
                {
                    //iznos
                    case "rbIznosPROCMAR":
                        rbIznosPROCMAR.BackColor = EpARGB.EpBordo;
                        EpTipKorekcije = TipKorekcije.Iznos;
                        tbIznosPROCMAR.DecimalPlaces = 5;
                        tbIznosPROCMAR.Invalidate(true);
                        break;
                    //procenat
                    case "rbProcenatPROCMAR":
                        EpTipKorekcije = TipKorekcije.Procenat;
                        rbProcenatPROCMAR.BackColor = EpARGB.EpBordo;
                        tbIznosPROCMAR.DecimalPlaces = 3;
                        tbIznosPROCMAR.Invalidate(true);
                        break;

                }
            }
        }
        private void rbTipPCAll_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbThis = null;
            EpTipKorekcije = TipKorekcije.Nista;
            if (sender is RadioButton)
            {
                rbThis = (RadioButton)sender;
            }
            if (rbThis != null)
            {
                rbIznosPC.Checked = false;
                rbProcenatPC.Checked = false;
                tbIznosPC.SetValue = 0m;
                rbIznosPC.BackColor = EpARGB.EpDefaultControl;
                rbProcenatPC.BackColor = EpARGB.EpDefaultControl;

                switch (rbThis.Name)
                {
                    //iznos
                    case "rbIznosPC":
                        rbIznosPC.BackColor = EpARGB.EpBordo;
                        EpTipKorekcije = TipKorekcije.Iznos;
                        tbIznosPC.DecimalPlaces = 5;
                        tbIznosPC.Invalidate(true);
                        break;
                    //procenat
                    case "rbProcenatPC":
                        EpTipKorekcije = TipKorekcije.Procenat;
                        rbProcenatPC.BackColor = EpARGB.EpBordo;
                        tbIznosPC.DecimalPlaces = 3;
                        tbIznosPC.Invalidate(true);
                        break;

                }
            }
        }

        private void tbIznosAll_EpTextBoxBaseValidating(object sender, AltaZo.Util.EpEvents.EpTextBoxBaseCancelEventArgs e)
        {

            if (!DesignMode)
            {
                AltaZo.Base.EpTextBoxBase tbThis = null;
                if (sender is AltaZo.Base.EpTextBoxBase)
                {
                    tbThis = (AltaZo.Base.EpTextBoxBase)sender;
                }
                if (tbThis != null)
                {
                    OnEpKorekcijaValid(new Util.EpEvents.EpKorekcijaRedUnosPredlogEventArgs(true, EpVrstaKorekcije, EpTipKorekcije, (decimal)tbThis.Value));
                }
            }
        }

        private System.Windows.Forms.Panel panKorekcijaIzbor;
        private System.Windows.Forms.Panel korTNC;
        private AltaZo.Base.EpLabelaBase labPodlogaIznos;
        private AltaZo.Base.EpLabelaBase labPodlogaTip;
        private System.Windows.Forms.Panel korPC;
        private AltaZo.Base.EpLabelaBase epLabelaBase6;
        private AltaZo.Base.EpLabelaBase epLabelaBase7;
        private System.Windows.Forms.Panel korPROCMAR;
        private AltaZo.Base.EpLabelaBase epLabelaBase4;
        private AltaZo.Base.EpLabelaBase epLabelaBase5;
        private AltaZo.Base.EpLabelaBase epLabelaBase15;
        private AltaZo.Base.EpLabelaBase epLabelaBase16;
        private AltaZo.Base.EpLabelaBase epLabelaBase12;
        private AltaZo.Base.EpLabelaBase epLabelaBase14;
        private AltaZo.Base.EpLabelaBase epLabelaBase10;
        private AltaZo.Base.EpLabelaBase epLabelaBase8;
        private System.Windows.Forms.RadioButton rbKorPC;
        private System.Windows.Forms.RadioButton rbKorPROCMAR;
        private System.Windows.Forms.RadioButton rbKorTNC;
        private AltaZo.Base.EpLabelaBase epLabelaBase1;
        private AltaZo.Base.EpLabelaBase epLabelaBase2;
        private AltaZo.Base.EpLabelaBase epLabelaBase3;
        private AltaZo.Base.EpTextBoxBase tbIznosPC;
        private AltaZo.Base.EpTextBoxBase tbIznosPROCMAR;
        private AltaZo.Base.EpTextBoxBase tbIznosTNC;
        private AltaZo.Base.EpLabelaBase labrbKorPC;
        private AltaZo.Base.EpLabelaBase labrbKorPROCMAR;
        private AltaZo.Base.EpLabelaBase labrbKorTNC;
        private System.Windows.Forms.RadioButton rbProcenatPC;
        private System.Windows.Forms.RadioButton rbIznosPC;
        private System.Windows.Forms.RadioButton rbProcenatPROCMAR;
        private System.Windows.Forms.RadioButton rbIznosPROCMAR;
        private System.Windows.Forms.RadioButton rbProcenatTNC;
        private System.Windows.Forms.RadioButton rbIznosTNC;
        private AltaZo.Base.EpLabelaBase tbTncTV;
        private AltaZo.Base.EpLabelaBase epLabelaBase9;
        private System.Windows.Forms.Panel panelObjMarzaAll;
        private System.Windows.Forms.Panel panObjPcAll;
    }
}
