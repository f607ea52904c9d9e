using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using BazneKlase;
using BibliotekaKlasa;
using AltaZo.Base;
using AltaZo.Kontrole;
using RControls.UI;
using AltaZo.Util;
using AltaZo.Util.EpStatic;
using AltaZo.Util.EpObjektiCenovnik;
using AltaZo.Util.EpEvents;
using AltaZo.Util.EpEventHandlers;
using static AltaZo.Util.Static;
using Albeno.Windows.Controls;
using Albeno.Windows.Controls.GalromexDialogs;


namespace AltaZo.Misc
{
    public class EpPredlogCenovnikRedUnos : UserControl
    {
        private EpCenovnikPredlogRedEventHandler kn;
        public event EpCenovnikPredlogRedEventHandler EpCenovnikRedKontrola
        {
            add { kn += value; }
            remove { kn -= value; }
        }
        /// <summary>
        /// All row actions go through this one event; the host tells them apart by the
        /// AkcijeCenovnikRedUnos value.
        /// </summary>
        [Description(""), Category("EpPolje AlbeNo Events")]
        protected virtual void OnEpCenovnikRedKontrola(EpCenovnikPredlogRedEventArgs e)
        {
            if (kn != null) kn(this, e);
        }


        private EpKorekcijaRedUnosPredlogHandler ko;
        public event EpKorekcijaRedUnosPredlogHandler EpKorekcijaValid
        {
            add { ko += value; }
            remove { ko -= value; }
        }
        [Description(""), Category("EpPolje AlbeNo Events")]
        protected virtual void OnEpKorekcijaValid(EpKorekcijaRedUnosPredlogEventArgs e)
        {
            if (ko != null) ko(this, e);
        }

        #region Variables
        /// <summary>
        /// Display format for prices with tax. SetTipCenovnika switches it to five decimals for TC.
        /// </summary>
        string PaternPCPDV = "#0.00";
        /// <summary>
        /// The row being edited. It stays null until SetSlogKalkulacija gets a row, and single-row
        /// saves write back into it.
        /// </summary>
        private DataRow CurrRow = null;
        private EpConvert ec = new EpConvert();
        /// <summary>
        /// The price list kind; SetKojiSamCenovnik sets at most one of these.
        /// </summary>
        bool CC, OC, LC, TC = false;
        /// <summary>
        /// Null unless SetComboBox loaded a list in CC mode. When set, the tax rate comes from the
        /// combo instead of the row.
        /// </summary>
        PodaciCombo SetCboTBR = null;

        private System.ComponentModel.IContainer components;
        private Panel zagOC;
        private EpLabelaBase epLabelaBase9;
        private EpLabelaBase epLabelaBase4;
        private EpLabelaBase epLabelaBase2;
        private EpLabelaBase epLabelaBase1;
        private Panel panTekucaKalkulacija;
        private Panel panel1;
        private Panel panPredlogKalkulacije;
        private EpTextBoxBase tbpuE;
        private EpTextBoxBase tbpuD;
        private EpTextBoxBase tbpuC;
        private EpTextBoxBase tbpuA;
        private EpTextBoxBase tbpuB;
        private EpLabelaBase tbPcPdvUpisRO;
        private EpLabelaBase tbPrcMarUpisRO;
        private EpLabelaBase tbPcUpisRO;
        private EpLabelaBase tbTncUpisRO;
        private EpLabelaBase labJMEArtikla;
        private EpLabelaBase labNAzivArtikla;
        private EpLabelaBase labSifraArtikla;
        private EpCombo cboPredTBR;
        private EpLabelaBase labTBR;
        private Panel panMasovniUnos;
        private RadioButton chkTnc;
        private RadioButton chkPrcMar;
        private RadioButton chkPC;
        private RadioButton chkMPCPDV;
        private EpLabelaBase epLabelaBase31;
        private EpLabelaBase tbTncTV;
        private EpLabelaBase tbPrcMarTV;
        private EpLabelaBase tbPcTV;
        private EpLabelaBase tbPcPdvTV;
        private EpLabelaBase tbTncND;
        private EpLabelaBase tbPrcMarND;
        private EpLabelaBase tbPcND;
        private EpLabelaBase tbPcPdvND;
        private EpTextBoxBase tbPcPdvUpis;
        private EpTextBoxBase tbPcUpis;
        private EpTextBoxBase tbPrcMarUpis;
        private EpTextBoxBase tbTncUpis;
        public CenKalkulacijaPredlog EpKalkElementi;
        private EpLabelaBase labPodaciArtikal;
        private Panel panIDArtikal;
        private Button butSacuvajUpis;
        private EpImageButton epImageButton2;
        private EpImageButton epImageButton1;
        private EpLabelaBase chkIndexLabela;
        private EpLabelaBase chkTncLabela;
        private EpLabelaBase chkPrcMarLabela;
        private EpLabelaBase chkPCLabela;
        private EpLabelaBase chkMPCPDVLabela;
        private EpCheckBox chkMasovniUpis;
        private Panel panelCekirajSve;
        private EpCheckBox chkOznaciSve;
        private Button butOznaciSve;
        private EpCheckBox chkPrimeniTBRnaSve;
        private EpCheckBox chkBezPromenePC;
        public ToolTip toolTip1;
        private EpLabelaBase labDodatakArtiklu;
        private EpLabelaBase epLabelaBase3;
        private EpLabelaBase epLabelaBase5;
        private EpLabelaBase tbTnc_DI_TV;
        private EpLabelaBase tbTnc_IP_TV;
        private EpLabelaBase tbTnc_DI_ND;
        private EpLabelaBase tbTnc_IP_ND;
        private EpLabelaBase tbTnc_DI_UpisRO;
        private EpLabelaBase tbTnc_IP_UpisRO;
        private EpImageButton butPrimeniTNC_DI_NaSve;
        private EpImageButton butPrimeniTNC_IP_NaSve;
        private EpKorekcijaRedUnosPredlogCenovnika KorekcijaUnosPredlog;
        private EpCheckBox chkKorekcija;
        #endregion Variables

        #region Constructor
        public EpPredlogCenovnikRedUnos()
        {
            InitializeComponent();
            if (this.DesignMode == false)
            {
                // Starting from an empty calculation lets SetValues show zeros and empty texts
                // before any row is set.
                EpKalkElementi = new CenKalkulacijaPredlog();
                EpKalkElementi.SetKlakulacija(null);
                SetValues();
                SetToolTips();
                epLabelaBase5.Text = BazneFunkcije.bfMojCaption("11569");
                epLabelaBase3.Text = BazneFunkcije.bfMojCaption("11570");
                this.chkBezPromenePC.Caption = BazneFunkcije.bfMojCaption("11541");
                this.epLabelaBase9.Text = BazneFunkcije.bfMojCaption("11543");
                this.epLabelaBase4.Text = BazneFunkcije.bfMojCaption("299").ToUpper();
                this.epLabelaBase2.Text = BazneFunkcije.bfMojCaption("9626");
                this.epLabelaBase1.Text = BazneFunkcije.bfMojCaption("4852");
                this.labPodaciArtikal.Text = BazneFunkcije.bfMojCaption("11571");
                this.butSacuvajUpis.Text = BazneFunkcije.bfMojCaption("8157");
                this.chkMasovniUpis.Caption = BazneFunkcije.bfMojCaption("11545");
                this.butOznaciSve.Text = BazneFunkcije.bfMojCaption("11546");
                this.chkPrimeniTBRnaSve.Caption = BazneFunkcije.bfMojCaption("11547");
            }
        }
        #endregion Constructor

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Komponente
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            zagOC = new Panel();
            epLabelaBase1 = new EpLabelaBase();
            epLabelaBase2 = new EpLabelaBase();
            epLabelaBase3 = new EpLabelaBase();
            epLabelaBase4 = new EpLabelaBase();
            epLabelaBase5 = new EpLabelaBase();
            epLabelaBase9 = new EpLabelaBase();
            labPodaciArtikal = new EpLabelaBase();
            chkBezPromenePC = new EpCheckBox();
            panTekucaKalkulacija = new Panel();
            tbPcPdvTV = new EpLabelaBase();
            tbPcTV = new EpLabelaBase();
            tbPrcMarTV = new EpLabelaBase();
            tbTncTV = new EpLabelaBase();
            tbTnc_DI_TV = new EpLabelaBase();
            tbTnc_IP_TV = new EpLabelaBase();
            panel1 = new Panel();
            tbPcPdvND = new EpLabelaBase();
            tbPcND = new EpLabelaBase();
            tbPrcMarND = new EpLabelaBase();
            tbTncND = new EpLabelaBase();
            tbTnc_DI_ND = new EpLabelaBase();
            tbTnc_IP_ND = new EpLabelaBase();
            panPredlogKalkulacije = new Panel();
            tbTncUpisRO = new EpLabelaBase();
            tbTncUpis = new EpTextBoxBase();
            tbTnc_IP_UpisRO = new EpLabelaBase();
            tbPcUpisRO = new EpLabelaBase();
            tbPcUpis = new EpTextBoxBase();
            tbTnc_DI_UpisRO = new EpLabelaBase();
            tbPcPdvUpisRO = new EpLabelaBase();
            tbPcPdvUpis = new EpTextBoxBase();
            tbPrcMarUpisRO = new EpLabelaBase();
            tbPrcMarUpis = new EpTextBoxBase();
            tbpuE = new EpTextBoxBase();
            tbpuD = new EpTextBoxBase();
            tbpuC = new EpTextBoxBase();
            tbpuA = new EpTextBoxBase();
            tbpuB = new EpTextBoxBase();
            panIDArtikal = new Panel();
            labDodatakArtiklu = new EpLabelaBase();
            labNAzivArtikla = new EpLabelaBase();
            labJMEArtikla = new EpLabelaBase();
            labTBR = new EpLabelaBase();
            labSifraArtikla = new EpLabelaBase();
            cboPredTBR = new EpCombo();
            epImageButton1 = new EpImageButton();
            epImageButton2 = new EpImageButton();
            panMasovniUnos = new Panel();
            epLabelaBase31 = new EpLabelaBase();
            chkPC = new RadioButton();
            chkMPCPDV = new RadioButton();
            chkPrcMar = new RadioButton();
            chkTnc = new RadioButton();
            chkIndexLabela = new EpLabelaBase();
            chkTncLabela = new EpLabelaBase();
            chkPrcMarLabela = new EpLabelaBase();
            chkPCLabela = new EpLabelaBase();
            chkMPCPDVLabela = new EpLabelaBase();
            butSacuvajUpis = new Button();
            chkMasovniUpis = new EpCheckBox();
            panelCekirajSve = new Panel();
            butOznaciSve = new Button();
            chkOznaciSve = new EpCheckBox();
            chkPrimeniTBRnaSve = new EpCheckBox();
            toolTip1 = new ToolTip(components);
            butPrimeniTNC_DI_NaSve = new EpImageButton();
            butPrimeniTNC_IP_NaSve = new EpImageButton();
            KorekcijaUnosPredlog = new EpKorekcijaRedUnosPredlogCenovnika();
            chkKorekcija = new EpCheckBox();
            zagOC.SuspendLayout();
            panTekucaKalkulacija.SuspendLayout();
            panel1.SuspendLayout();
            panPredlogKalkulacije.SuspendLayout();
            panIDArtikal.SuspendLayout();
            panMasovniUnos.SuspendLayout();
            panelCekirajSve.SuspendLayout();
            this.SuspendLayout();
            // 
            // zagOC
            // 
            this.zagOC.BackColor = System.Drawing.Color.Gray;
            this.zagOC.Controls.Add(this.epLabelaBase5);
            this.zagOC.Controls.Add(this.epLabelaBase3);
            this.zagOC.Controls.Add(this.chkBezPromenePC);
            this.zagOC.Controls.Add(this.epLabelaBase9);
            this.zagOC.Controls.Add(this.epLabelaBase4);
            this.zagOC.Controls.Add(this.epLabelaBase2);
            this.zagOC.Controls.Add(this.epLabelaBase1);
            this.zagOC.Controls.Add(this.labPodaciArtikal);
            this.zagOC.Name = "zagOC";
            this.zagOC.Size = new System.Drawing.Size(1014, 52);
            this.zagOC.TabIndex = 5;
            // 
            // epLabelaBase5
            // 
            this.epLabelaBase5.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.epLabelaBase5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase5.ForeColor = System.Drawing.Color.Black;
            this.epLabelaBase5.Location = new System.Drawing.Point(456, 1);
            this.epLabelaBase5.Name = "epLabelaBase5";
            this.epLabelaBase5.pIdLexeme = 0;
            this.epLabelaBase5.Size = new System.Drawing.Size(111, 50);
            this.epLabelaBase5.TabIndex = 18;
            this.epLabelaBase5.Text = "TNC                  interni prebačaj";
            this.epLabelaBase5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // epLabelaBase3
            // 
            this.epLabelaBase3.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.epLabelaBase3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase3.ForeColor = System.Drawing.Color.Black;
            this.epLabelaBase3.Location = new System.Drawing.Point(344, 1);
            this.epLabelaBase3.Name = "epLabelaBase3";
            this.epLabelaBase3.pIdLexeme = 0;
            this.epLabelaBase3.Size = new System.Drawing.Size(111, 50);
            this.epLabelaBase3.TabIndex = 17;
            this.epLabelaBase3.Text = "TNC               direktna isporuka";
            this.epLabelaBase3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkBezPromenePC
            // 
            this.chkBezPromenePC.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.chkBezPromenePC.Caption = "Zadrži PC";
            this.chkBezPromenePC.DaLiTrue = false;
            this.chkBezPromenePC.Enabled = false;
            this.chkBezPromenePC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkBezPromenePC.Location = new System.Drawing.Point(592, 34);
            this.chkBezPromenePC.Name = "chkBezPromenePC";
            this.chkBezPromenePC.pKojiSamRedniBrojIUParametra = 0;
            this.chkBezPromenePC.Size = new System.Drawing.Size(72, 14);
            this.chkBezPromenePC.TabIndex = 16;
            this.chkBezPromenePC.TabStop = false;
            this.chkBezPromenePC.ToolTipText = null;
            this.chkBezPromenePC.Visible = false;
            // 
            // epLabelaBase9
            // 
            this.epLabelaBase9.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.epLabelaBase9.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase9.ForeColor = System.Drawing.Color.Black;
            this.epLabelaBase9.Location = new System.Drawing.Point(881, 1);
            this.epLabelaBase9.Name = "epLabelaBase9";
            this.epLabelaBase9.pIdLexeme = 0;
            this.epLabelaBase9.Size = new System.Drawing.Size(111, 50);
            this.epLabelaBase9.TabIndex = 6;
            this.epLabelaBase9.Text = "PRODAJNA CENA sa PDV";
            this.epLabelaBase9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // epLabelaBase4
            // 
            this.epLabelaBase4.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.epLabelaBase4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase4.ForeColor = System.Drawing.Color.Black;
            this.epLabelaBase4.Location = new System.Drawing.Point(769, 1);
            this.epLabelaBase4.Name = "epLabelaBase4";
            this.epLabelaBase4.pIdLexeme = 0;
            this.epLabelaBase4.Size = new System.Drawing.Size(111, 50);
            this.epLabelaBase4.TabIndex = 5;
            this.epLabelaBase4.Text = "PRODAJNA CENA";
            this.epLabelaBase4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // epLabelaBase2
            // 
            this.epLabelaBase2.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.epLabelaBase2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase2.ForeColor = System.Drawing.Color.Black;
            this.epLabelaBase2.Location = new System.Drawing.Point(680, 1);
            this.epLabelaBase2.Name = "epLabelaBase2";
            this.epLabelaBase2.pIdLexeme = 0;
            this.epLabelaBase2.Size = new System.Drawing.Size(88, 50);
            this.epLabelaBase2.TabIndex = 4;
            this.epLabelaBase2.Text = "Marža %";
            this.epLabelaBase2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // epLabelaBase1
            // 
            this.epLabelaBase1.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.epLabelaBase1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase1.ForeColor = System.Drawing.Color.Black;
            this.epLabelaBase1.Location = new System.Drawing.Point(568, 1);
            this.epLabelaBase1.Name = "epLabelaBase1";
            this.epLabelaBase1.pIdLexeme = 0;
            this.epLabelaBase1.Size = new System.Drawing.Size(111, 50);
            this.epLabelaBase1.TabIndex = 3;
            this.epLabelaBase1.Text = "TNC";
            this.epLabelaBase1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labPodaciArtikal
            // 
            this.labPodaciArtikal.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.labPodaciArtikal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labPodaciArtikal.ForeColor = System.Drawing.Color.Black;
            this.labPodaciArtikal.Location = new System.Drawing.Point(1, 1);
            this.labPodaciArtikal.Name = "labPodaciArtikal";
            this.labPodaciArtikal.pIdLexeme = 0;
            this.labPodaciArtikal.Size = new System.Drawing.Size(342, 50);
            this.labPodaciArtikal.TabIndex = 0;
            this.labPodaciArtikal.Text = "Podaci o artiklu";
            this.labPodaciArtikal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panTekucaKalkulacija
            // 
            this.panTekucaKalkulacija.BackColor = System.Drawing.Color.Gray;
            this.panTekucaKalkulacija.Controls.Add(this.tbTnc_IP_TV);
            this.panTekucaKalkulacija.Controls.Add(this.tbTnc_DI_TV);
            this.panTekucaKalkulacija.Controls.Add(this.tbTncTV);
            this.panTekucaKalkulacija.Controls.Add(this.tbPrcMarTV);
            this.panTekucaKalkulacija.Controls.Add(this.tbPcTV);
            this.panTekucaKalkulacija.Controls.Add(this.tbPcPdvTV);
            this.panTekucaKalkulacija.Location = new System.Drawing.Point(344, 51);
            this.panTekucaKalkulacija.Name = "panTekucaKalkulacija";
            this.panTekucaKalkulacija.Size = new System.Drawing.Size(648, 21);
            this.panTekucaKalkulacija.TabIndex = 2;
            // 
            // tbPcPdvTV
            // 
            this.tbPcPdvTV.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbPcPdvTV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPcPdvTV.ForeColor = System.Drawing.Color.DimGray;
            this.tbPcPdvTV.Location = new System.Drawing.Point(537, 1);
            this.tbPcPdvTV.Name = "tbPcPdvTV";
            this.tbPcPdvTV.pIdLexeme = 0;
            this.tbPcPdvTV.Size = new System.Drawing.Size(111, 19);
            this.tbPcPdvTV.TabIndex = 5;
            this.tbPcPdvTV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPcTV
            // 
            this.tbPcTV.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbPcTV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPcTV.ForeColor = System.Drawing.Color.DimGray;
            this.tbPcTV.Location = new System.Drawing.Point(425, 1);
            this.tbPcTV.Name = "tbPcTV";
            this.tbPcTV.pIdLexeme = 0;
            this.tbPcTV.Size = new System.Drawing.Size(111, 19);
            this.tbPcTV.TabIndex = 4;
            this.tbPcTV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPrcMarTV
            // 
            this.tbPrcMarTV.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbPrcMarTV.Font = new System.Drawing.Font("Tahoma", 6.5F);
            this.tbPrcMarTV.ForeColor = System.Drawing.Color.DimGray;
            this.tbPrcMarTV.Location = new System.Drawing.Point(336, 1);
            this.tbPrcMarTV.Name = "tbPrcMarTV";
            this.tbPrcMarTV.pIdLexeme = 0;
            this.tbPrcMarTV.Size = new System.Drawing.Size(88, 19);
            this.tbPrcMarTV.TabIndex = 3;
            this.tbPrcMarTV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTncTV
            // 
            this.tbTncTV.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbTncTV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbTncTV.ForeColor = System.Drawing.Color.DimGray;
            this.tbTncTV.Location = new System.Drawing.Point(224, 1);
            this.tbTncTV.Name = "tbTncTV";
            this.tbTncTV.pIdLexeme = 0;
            this.tbTncTV.Size = new System.Drawing.Size(111, 19);
            this.tbTncTV.TabIndex = 2;
            this.tbTncTV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTnc_DI_TV
            // 
            this.tbTnc_DI_TV.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbTnc_DI_TV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbTnc_DI_TV.ForeColor = System.Drawing.Color.DimGray;
            this.tbTnc_DI_TV.Location = new System.Drawing.Point(0, 1);
            this.tbTnc_DI_TV.Name = "tbTnc_DI_TV";
            this.tbTnc_DI_TV.pIdLexeme = 0;
            this.tbTnc_DI_TV.Size = new System.Drawing.Size(111, 19);
            this.tbTnc_DI_TV.TabIndex = 6;
            this.tbTnc_DI_TV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTnc_IP_TV
            // 
            this.tbTnc_IP_TV.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbTnc_IP_TV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbTnc_IP_TV.ForeColor = System.Drawing.Color.DimGray;
            this.tbTnc_IP_TV.Location = new System.Drawing.Point(112, 1);
            this.tbTnc_IP_TV.Name = "tbTnc_IP_TV";
            this.tbTnc_IP_TV.pIdLexeme = 0;
            this.tbTnc_IP_TV.Size = new System.Drawing.Size(111, 19);
            this.tbTnc_IP_TV.TabIndex = 7;
            this.tbTnc_IP_TV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Controls.Add(this.tbTnc_IP_ND);
            this.panel1.Controls.Add(this.tbTnc_DI_ND);
            this.panel1.Controls.Add(this.tbTncND);
            this.panel1.Controls.Add(this.tbPrcMarND);
            this.panel1.Controls.Add(this.tbPcND);
            this.panel1.Controls.Add(this.tbPcPdvND);
            this.panel1.Location = new System.Drawing.Point(344, 71);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(648, 21);
            this.panel1.TabIndex = 3;
            // 
            // tbPcPdvND
            // 
            this.tbPcPdvND.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbPcPdvND.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPcPdvND.ForeColor = System.Drawing.Color.DimGray;
            this.tbPcPdvND.Location = new System.Drawing.Point(537, 1);
            this.tbPcPdvND.Name = "tbPcPdvND";
            this.tbPcPdvND.pIdLexeme = 0;
            this.tbPcPdvND.Size = new System.Drawing.Size(111, 19);
            this.tbPcPdvND.TabIndex = 5;
            this.tbPcPdvND.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPcND
            // 
            this.tbPcND.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbPcND.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPcND.ForeColor = System.Drawing.Color.DimGray;
            this.tbPcND.Location = new System.Drawing.Point(425, 1);
            this.tbPcND.Name = "tbPcND";
            this.tbPcND.pIdLexeme = 0;
            this.tbPcND.Size = new System.Drawing.Size(111, 19);
            this.tbPcND.TabIndex = 4;
            this.tbPcND.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPrcMarND
            // 
            this.tbPrcMarND.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbPrcMarND.Font = new System.Drawing.Font("Tahoma", 6.5F);
            this.tbPrcMarND.ForeColor = System.Drawing.Color.DimGray;
            this.tbPrcMarND.Location = new System.Drawing.Point(336, 1);
            this.tbPrcMarND.Name = "tbPrcMarND";
            this.tbPrcMarND.pIdLexeme = 0;
            this.tbPrcMarND.Size = new System.Drawing.Size(88, 19);
            this.tbPrcMarND.TabIndex = 3;
            this.tbPrcMarND.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTncND
            // 
            this.tbTncND.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbTncND.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbTncND.ForeColor = System.Drawing.Color.DimGray;
            this.tbTncND.Location = new System.Drawing.Point(224, 1);
            this.tbTncND.Name = "tbTncND";
            this.tbTncND.pIdLexeme = 0;
            this.tbTncND.Size = new System.Drawing.Size(111, 19);
            this.tbTncND.TabIndex = 2;
            this.tbTncND.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTnc_DI_ND
            // 
            this.tbTnc_DI_ND.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbTnc_DI_ND.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbTnc_DI_ND.ForeColor = System.Drawing.Color.DimGray;
            this.tbTnc_DI_ND.Location = new System.Drawing.Point(0, 1);
            this.tbTnc_DI_ND.Name = "tbTnc_DI_ND";
            this.tbTnc_DI_ND.pIdLexeme = 0;
            this.tbTnc_DI_ND.Size = new System.Drawing.Size(111, 19);
            this.tbTnc_DI_ND.TabIndex = 6;
            this.tbTnc_DI_ND.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTnc_IP_ND
            // 
            this.tbTnc_IP_ND.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbTnc_IP_ND.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbTnc_IP_ND.ForeColor = System.Drawing.Color.DimGray;
            this.tbTnc_IP_ND.Location = new System.Drawing.Point(112, 1);
            this.tbTnc_IP_ND.Name = "tbTnc_IP_ND";
            this.tbTnc_IP_ND.pIdLexeme = 0;
            this.tbTnc_IP_ND.Size = new System.Drawing.Size(111, 19);
            this.tbTnc_IP_ND.TabIndex = 7;
            this.tbTnc_IP_ND.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panPredlogKalkulacije
            // 
            this.panPredlogKalkulacije.BackColor = System.Drawing.Color.Gray;
            this.panPredlogKalkulacije.Controls.Add(this.tbTnc_IP_UpisRO);
            this.panPredlogKalkulacije.Controls.Add(this.tbTnc_DI_UpisRO);
            this.panPredlogKalkulacije.Controls.Add(this.tbPrcMarUpis);
            this.panPredlogKalkulacije.Controls.Add(this.tbpuE);
            this.panPredlogKalkulacije.Controls.Add(this.tbpuD);
            this.panPredlogKalkulacije.Controls.Add(this.tbpuC);
            this.panPredlogKalkulacije.Controls.Add(this.tbpuA);
            this.panPredlogKalkulacije.Controls.Add(this.tbpuB);
            this.panPredlogKalkulacije.Controls.Add(this.tbPcPdvUpis);
            this.panPredlogKalkulacije.Controls.Add(this.tbPcPdvUpisRO);
            this.panPredlogKalkulacije.Controls.Add(this.tbPcUpis);
            this.panPredlogKalkulacije.Controls.Add(this.tbTncUpis);
            this.panPredlogKalkulacije.Controls.Add(this.tbPrcMarUpisRO);
            this.panPredlogKalkulacije.Controls.Add(this.tbPcUpisRO);
            this.panPredlogKalkulacije.Controls.Add(this.tbTncUpisRO);
            this.panPredlogKalkulacije.Location = new System.Drawing.Point(344, 92);
            this.panPredlogKalkulacije.Name = "panPredlogKalkulacije";
            this.panPredlogKalkulacije.Size = new System.Drawing.Size(648, 33);
            this.panPredlogKalkulacije.TabIndex = 0;
            // 
            // tbTncUpisRO
            // 
            this.tbTncUpisRO.BackColor = System.Drawing.Color.White;
            this.tbTncUpisRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbTncUpisRO.ForeColor = System.Drawing.Color.Black;
            this.tbTncUpisRO.Location = new System.Drawing.Point(224, 1);
            this.tbTncUpisRO.Name = "tbTncUpisRO";
            this.tbTncUpisRO.pIdLexeme = 0;
            this.tbTncUpisRO.Size = new System.Drawing.Size(111, 31);
            this.tbTncUpisRO.TabIndex = 2;
            this.tbTncUpisRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTncUpis
            // 
            this.tbTncUpis.BackColor = System.Drawing.Color.White;
            this.tbTncUpis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbTncUpis.DecimalPlaces = 5;
            this.tbTncUpis.DecimZaokruzenjeNa = 8;
            this.tbTncUpis.DelBriseCeoText = true;
            this.tbTncUpis.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Bold);
            this.tbTncUpis.ForeColor = System.Drawing.Color.Black;
            this.tbTncUpis.InputOk = false;
            this.tbTncUpis.Location = new System.Drawing.Point(225, 10);
            this.tbTncUpis.Name = "tbTncUpis";
            this.tbTncUpis.pKojaDelKomanda = null;
            this.tbTncUpis.pKojaInsKomanda = null;
            this.tbTncUpis.pKojaMiJeSelect = null;
            this.tbTncUpis.pKojaUpdKomanda = null;
            this.tbTncUpis.pKojiSamRedniBrojIUParametra = 0;
            this.tbTncUpis.pKoristimProveruPerioda = false;
            this.tbTncUpis.pTabelaSpSifraNext = "";
            this.tbTncUpis.pUnosObavezan = false;
            this.tbTncUpis.pZabraniPristup = false;
            this.tbTncUpis.pZakObrPer = true;
            this.tbTncUpis.SelektujemCeoText = true;
            this.tbTncUpis.Size = new System.Drawing.Size(109, 13);
            this.tbTncUpis.TabIndex = 19;
            this.tbTncUpis.Text = "0.00000";
            this.tbTncUpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTncUpis.zMask = AltaZo.Util.TbMask.Decimal;
            this.tbTncUpis.EpTextBoxBaseValidating += new EpTextBoxBaseCancelEventHandler(this.Valid4All);
            // 
            // tbTnc_IP_UpisRO
            // 
            this.tbTnc_IP_UpisRO.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.tbTnc_IP_UpisRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbTnc_IP_UpisRO.ForeColor = System.Drawing.Color.Black;
            this.tbTnc_IP_UpisRO.Location = new System.Drawing.Point(112, 1);
            this.tbTnc_IP_UpisRO.Name = "tbTnc_IP_UpisRO";
            this.tbTnc_IP_UpisRO.pIdLexeme = 0;
            this.tbTnc_IP_UpisRO.Size = new System.Drawing.Size(111, 31);
            this.tbTnc_IP_UpisRO.TabIndex = 24;
            this.tbTnc_IP_UpisRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPcUpisRO
            // 
            this.tbPcUpisRO.BackColor = System.Drawing.Color.White;
            this.tbPcUpisRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbPcUpisRO.ForeColor = System.Drawing.Color.Black;
            this.tbPcUpisRO.Location = new System.Drawing.Point(425, 1);
            this.tbPcUpisRO.Name = "tbPcUpisRO";
            this.tbPcUpisRO.pIdLexeme = 0;
            this.tbPcUpisRO.Size = new System.Drawing.Size(111, 31);
            this.tbPcUpisRO.TabIndex = 4;
            this.tbPcUpisRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPcUpis
            // 
            this.tbPcUpis.BackColor = System.Drawing.Color.White;
            this.tbPcUpis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPcUpis.DecimalPlaces = 5;
            this.tbPcUpis.DecimZaokruzenjeNa = 8;
            this.tbPcUpis.DelBriseCeoText = true;
            this.tbPcUpis.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Bold);
            this.tbPcUpis.ForeColor = System.Drawing.Color.Black;
            this.tbPcUpis.InputOk = false;
            this.tbPcUpis.Location = new System.Drawing.Point(426, 10);
            this.tbPcUpis.Name = "tbPcUpis";
            this.tbPcUpis.pKojaDelKomanda = null;
            this.tbPcUpis.pKojaInsKomanda = null;
            this.tbPcUpis.pKojaMiJeSelect = null;
            this.tbPcUpis.pKojaUpdKomanda = null;
            this.tbPcUpis.pKojiSamRedniBrojIUParametra = 0;
            this.tbPcUpis.pKoristimProveruPerioda = false;
            this.tbPcUpis.pTabelaSpSifraNext = "";
            this.tbPcUpis.pUnosObavezan = false;
            this.tbPcUpis.pZabraniPristup = false;
            this.tbPcUpis.pZakObrPer = true;
            this.tbPcUpis.SelektujemCeoText = true;
            this.tbPcUpis.Size = new System.Drawing.Size(109, 13);
            this.tbPcUpis.TabIndex = 21;
            this.tbPcUpis.Text = "0.00000";
            this.tbPcUpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPcUpis.zMask = AltaZo.Util.TbMask.Decimal;
            this.tbPcUpis.EpTextBoxBaseValidating += new EpTextBoxBaseCancelEventHandler(this.Valid4All);
            // 
            // tbTnc_DI_UpisRO
            // 
            this.tbTnc_DI_UpisRO.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.tbTnc_DI_UpisRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbTnc_DI_UpisRO.ForeColor = System.Drawing.Color.Black;
            this.tbTnc_DI_UpisRO.Location = new System.Drawing.Point(0, 1);
            this.tbTnc_DI_UpisRO.Name = "tbTnc_DI_UpisRO";
            this.tbTnc_DI_UpisRO.pIdLexeme = 0;
            this.tbTnc_DI_UpisRO.Size = new System.Drawing.Size(111, 31);
            this.tbTnc_DI_UpisRO.TabIndex = 23;
            this.tbTnc_DI_UpisRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPcPdvUpisRO
            // 
            this.tbPcPdvUpisRO.BackColor = System.Drawing.Color.White;
            this.tbPcPdvUpisRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbPcPdvUpisRO.ForeColor = System.Drawing.Color.Black;
            this.tbPcPdvUpisRO.Location = new System.Drawing.Point(537, 1);
            this.tbPcPdvUpisRO.Name = "tbPcPdvUpisRO";
            this.tbPcPdvUpisRO.pIdLexeme = 0;
            this.tbPcPdvUpisRO.Size = new System.Drawing.Size(111, 31);
            this.tbPcPdvUpisRO.TabIndex = 5;
            this.tbPcPdvUpisRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPcPdvUpis
            // 
            this.tbPcPdvUpis.BackColor = System.Drawing.Color.White;
            this.tbPcPdvUpis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPcPdvUpis.DecimalPlaces = 2;
            this.tbPcPdvUpis.DecimZaokruzenjeNa = 8;
            this.tbPcPdvUpis.DelBriseCeoText = true;
            this.tbPcPdvUpis.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Bold);
            this.tbPcPdvUpis.ForeColor = System.Drawing.Color.Black;
            this.tbPcPdvUpis.InputOk = false;
            this.tbPcPdvUpis.Location = new System.Drawing.Point(538, 10);
            this.tbPcPdvUpis.Name = "tbPcPdvUpis";
            this.tbPcPdvUpis.pKojaDelKomanda = null;
            this.tbPcPdvUpis.pKojaInsKomanda = null;
            this.tbPcPdvUpis.pKojaMiJeSelect = null;
            this.tbPcPdvUpis.pKojaUpdKomanda = null;
            this.tbPcPdvUpis.pKojiSamRedniBrojIUParametra = 0;
            this.tbPcPdvUpis.pKoristimProveruPerioda = false;
            this.tbPcPdvUpis.pTabelaSpSifraNext = "";
            this.tbPcPdvUpis.pUnosObavezan = false;
            this.tbPcPdvUpis.pZabraniPristup = false;
            this.tbPcPdvUpis.pZakObrPer = true;
            this.tbPcPdvUpis.SelektujemCeoText = true;
            this.tbPcPdvUpis.Size = new System.Drawing.Size(109, 13);
            this.tbPcPdvUpis.TabIndex = 22;
            this.tbPcPdvUpis.Text = "0.00";
            this.tbPcPdvUpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPcPdvUpis.zMask = AltaZo.Util.TbMask.Decimal;
            this.tbPcPdvUpis.EpTextBoxBaseValidating += new EpTextBoxBaseCancelEventHandler(this.Valid4All);
            // 
            // tbPrcMarUpisRO
            // 
            this.tbPrcMarUpisRO.BackColor = System.Drawing.Color.White;
            this.tbPrcMarUpisRO.Font = new System.Drawing.Font("Tahoma", 6.5F);
            this.tbPrcMarUpisRO.ForeColor = System.Drawing.Color.Black;
            this.tbPrcMarUpisRO.Location = new System.Drawing.Point(336, 1);
            this.tbPrcMarUpisRO.Name = "tbPrcMarUpisRO";
            this.tbPrcMarUpisRO.pIdLexeme = 0;
            this.tbPrcMarUpisRO.Size = new System.Drawing.Size(88, 31);
            this.tbPrcMarUpisRO.TabIndex = 3;
            this.tbPrcMarUpisRO.Text = "999.99999";
            this.tbPrcMarUpisRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPrcMarUpis
            // 
            this.tbPrcMarUpis.BackColor = System.Drawing.Color.White;
            this.tbPrcMarUpis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPrcMarUpis.DecimalPlaces = 5;
            this.tbPrcMarUpis.DecimZaokruzenjeNa = 8;
            this.tbPrcMarUpis.DelBriseCeoText = true;
            this.tbPrcMarUpis.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.tbPrcMarUpis.ForeColor = System.Drawing.Color.Black;
            this.tbPrcMarUpis.InputOk = false;
            this.tbPrcMarUpis.Location = new System.Drawing.Point(337, 10);
            this.tbPrcMarUpis.Name = "tbPrcMarUpis";
            this.tbPrcMarUpis.pKojaDelKomanda = null;
            this.tbPrcMarUpis.pKojaInsKomanda = null;
            this.tbPrcMarUpis.pKojaMiJeSelect = null;
            this.tbPrcMarUpis.pKojaUpdKomanda = null;
            this.tbPrcMarUpis.pKojiSamRedniBrojIUParametra = 0;
            this.tbPrcMarUpis.pKoristimProveruPerioda = false;
            this.tbPrcMarUpis.pTabelaSpSifraNext = "";
            this.tbPrcMarUpis.pUnosObavezan = false;
            this.tbPrcMarUpis.pZabraniPristup = false;
            this.tbPrcMarUpis.pZakObrPer = true;
            this.tbPrcMarUpis.SelektujemCeoText = true;
            this.tbPrcMarUpis.Size = new System.Drawing.Size(86, 13);
            this.tbPrcMarUpis.TabIndex = 20;
            this.tbPrcMarUpis.Text = "0.00000";
            this.tbPrcMarUpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrcMarUpis.zMask = AltaZo.Util.TbMask.Decimal;
            this.tbPrcMarUpis.EpTextBoxBaseValidating += new EpTextBoxBaseCancelEventHandler(this.Valid4All);
            // 
            // tbpuE
            // 
            this.tbpuE.BackColor = System.Drawing.Color.White;
            this.tbpuE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbpuE.DecimalPlaces = 2;
            this.tbpuE.DecimZaokruzenjeNa = 3;
            this.tbpuE.DelBriseCeoText = true;
            this.tbpuE.Enabled = false;
            this.tbpuE.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbpuE.ForeColor = System.Drawing.Color.Black;
            this.tbpuE.InputOk = false;
            this.tbpuE.Location = new System.Drawing.Point(654, 48);
            this.tbpuE.Name = "tbpuE";
            this.tbpuE.pKojaDelKomanda = null;
            this.tbpuE.pKojaInsKomanda = null;
            this.tbpuE.pKojaMiJeSelect = null;
            this.tbpuE.pKojaUpdKomanda = null;
            this.tbpuE.pKojiSamRedniBrojIUParametra = 0;
            this.tbpuE.pKoristimProveruPerioda = false;
            this.tbpuE.pTabelaSpSifraNext = "";
            this.tbpuE.pUnosObavezan = false;
            this.tbpuE.pZabraniPristup = false;
            this.tbpuE.pZakObrPer = true;
            this.tbpuE.ReadOnly = true;
            this.tbpuE.SelektujemCeoText = true;
            this.tbpuE.Size = new System.Drawing.Size(37, 14);
            this.tbpuE.TabIndex = 17;
            this.tbpuE.TabStop = false;
            this.tbpuE.Text = "0.00";
            this.tbpuE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbpuE.Visible = false;
            this.tbpuE.zMask = AltaZo.Util.TbMask.Decimal;
            // 
            // tbpuD
            // 
            this.tbpuD.BackColor = System.Drawing.Color.White;
            this.tbpuD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbpuD.DecimalPlaces = 2;
            this.tbpuD.DecimZaokruzenjeNa = 3;
            this.tbpuD.DelBriseCeoText = true;
            this.tbpuD.Enabled = false;
            this.tbpuD.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbpuD.ForeColor = System.Drawing.Color.Black;
            this.tbpuD.InputOk = false;
            this.tbpuD.Location = new System.Drawing.Point(614, 48);
            this.tbpuD.Name = "tbpuD";
            this.tbpuD.pKojaDelKomanda = null;
            this.tbpuD.pKojaInsKomanda = null;
            this.tbpuD.pKojaMiJeSelect = null;
            this.tbpuD.pKojaUpdKomanda = null;
            this.tbpuD.pKojiSamRedniBrojIUParametra = 0;
            this.tbpuD.pKoristimProveruPerioda = false;
            this.tbpuD.pTabelaSpSifraNext = "";
            this.tbpuD.pUnosObavezan = false;
            this.tbpuD.pZabraniPristup = false;
            this.tbpuD.pZakObrPer = true;
            this.tbpuD.ReadOnly = true;
            this.tbpuD.SelektujemCeoText = true;
            this.tbpuD.Size = new System.Drawing.Size(37, 14);
            this.tbpuD.TabIndex = 16;
            this.tbpuD.TabStop = false;
            this.tbpuD.Text = "0.00";
            this.tbpuD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbpuD.Visible = false;
            this.tbpuD.zMask = AltaZo.Util.TbMask.Decimal;
            // 
            // tbpuC
            // 
            this.tbpuC.BackColor = System.Drawing.Color.White;
            this.tbpuC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbpuC.DecimalPlaces = 2;
            this.tbpuC.DecimZaokruzenjeNa = 3;
            this.tbpuC.DelBriseCeoText = true;
            this.tbpuC.Enabled = false;
            this.tbpuC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbpuC.ForeColor = System.Drawing.Color.Black;
            this.tbpuC.InputOk = false;
            this.tbpuC.Location = new System.Drawing.Point(574, 48);
            this.tbpuC.Name = "tbpuC";
            this.tbpuC.pKojaDelKomanda = null;
            this.tbpuC.pKojaInsKomanda = null;
            this.tbpuC.pKojaMiJeSelect = null;
            this.tbpuC.pKojaUpdKomanda = null;
            this.tbpuC.pKojiSamRedniBrojIUParametra = 0;
            this.tbpuC.pKoristimProveruPerioda = false;
            this.tbpuC.pTabelaSpSifraNext = "";
            this.tbpuC.pUnosObavezan = false;
            this.tbpuC.pZabraniPristup = false;
            this.tbpuC.pZakObrPer = true;
            this.tbpuC.ReadOnly = true;
            this.tbpuC.SelektujemCeoText = true;
            this.tbpuC.Size = new System.Drawing.Size(37, 14);
            this.tbpuC.TabIndex = 15;
            this.tbpuC.TabStop = false;
            this.tbpuC.Text = "0.00";
            this.tbpuC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbpuC.Visible = false;
            this.tbpuC.zMask = AltaZo.Util.TbMask.Decimal;
            // 
            // tbpuA
            // 
            this.tbpuA.BackColor = System.Drawing.Color.White;
            this.tbpuA.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbpuA.DecimalPlaces = 2;
            this.tbpuA.DecimZaokruzenjeNa = 3;
            this.tbpuA.DelBriseCeoText = true;
            this.tbpuA.Enabled = false;
            this.tbpuA.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbpuA.ForeColor = System.Drawing.Color.Black;
            this.tbpuA.InputOk = false;
            this.tbpuA.Location = new System.Drawing.Point(494, 48);
            this.tbpuA.Name = "tbpuA";
            this.tbpuA.pKojaDelKomanda = null;
            this.tbpuA.pKojaInsKomanda = null;
            this.tbpuA.pKojaMiJeSelect = null;
            this.tbpuA.pKojaUpdKomanda = null;
            this.tbpuA.pKojiSamRedniBrojIUParametra = 0;
            this.tbpuA.pKoristimProveruPerioda = false;
            this.tbpuA.pTabelaSpSifraNext = "";
            this.tbpuA.pUnosObavezan = false;
            this.tbpuA.pZabraniPristup = false;
            this.tbpuA.pZakObrPer = true;
            this.tbpuA.ReadOnly = true;
            this.tbpuA.SelektujemCeoText = true;
            this.tbpuA.Size = new System.Drawing.Size(37, 14);
            this.tbpuA.TabIndex = 13;
            this.tbpuA.TabStop = false;
            this.tbpuA.Text = "0.00";
            this.tbpuA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbpuA.Visible = false;
            this.tbpuA.zMask = AltaZo.Util.TbMask.Decimal;
            // 
            // tbpuB
            // 
            this.tbpuB.BackColor = System.Drawing.Color.White;
            this.tbpuB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbpuB.DecimalPlaces = 2;
            this.tbpuB.DecimZaokruzenjeNa = 3;
            this.tbpuB.DelBriseCeoText = true;
            this.tbpuB.Enabled = false;
            this.tbpuB.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbpuB.ForeColor = System.Drawing.Color.Black;
            this.tbpuB.InputOk = false;
            this.tbpuB.Location = new System.Drawing.Point(534, 48);
            this.tbpuB.Name = "tbpuB";
            this.tbpuB.pKojaDelKomanda = null;
            this.tbpuB.pKojaInsKomanda = null;
            this.tbpuB.pKojaMiJeSelect = null;
            this.tbpuB.pKojaUpdKomanda = null;
            this.tbpuB.pKojiSamRedniBrojIUParametra = 0;
            this.tbpuB.pKoristimProveruPerioda = false;
            this.tbpuB.pTabelaSpSifraNext = "";
            this.tbpuB.pUnosObavezan = false;
            this.tbpuB.pZabraniPristup = false;
            this.tbpuB.pZakObrPer = true;
            this.tbpuB.ReadOnly = true;
            this.tbpuB.SelektujemCeoText = true;
            this.tbpuB.Size = new System.Drawing.Size(37, 14);
            this.tbpuB.TabIndex = 14;
            this.tbpuB.TabStop = false;
            this.tbpuB.Text = "0.00";
            this.tbpuB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbpuB.Visible = false;
            this.tbpuB.zMask = AltaZo.Util.TbMask.Decimal;
            // 
            // panIDArtikal
            // 
            this.panIDArtikal.BackColor = System.Drawing.Color.Gray;
            this.panIDArtikal.Controls.Add(this.cboPredTBR);
            this.panIDArtikal.Controls.Add(this.labTBR);
            this.panIDArtikal.Controls.Add(this.labDodatakArtiklu);
            this.panIDArtikal.Controls.Add(this.epImageButton2);
            this.panIDArtikal.Controls.Add(this.epImageButton1);
            this.panIDArtikal.Controls.Add(this.labJMEArtikla);
            this.panIDArtikal.Controls.Add(this.labNAzivArtikla);
            this.panIDArtikal.Controls.Add(this.labSifraArtikla);
            this.panIDArtikal.Location = new System.Drawing.Point(1, 51);
            this.panIDArtikal.Name = "panIDArtikal";
            this.panIDArtikal.Size = new System.Drawing.Size(342, 74);
            this.panIDArtikal.TabIndex = 4;
            // 
            // labDodatakArtiklu
            // 
            this.labDodatakArtiklu.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.labDodatakArtiklu.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labDodatakArtiklu.ForeColor = System.Drawing.Color.DimGray;
            this.labDodatakArtiklu.Location = new System.Drawing.Point(304, 21);
            this.labDodatakArtiklu.Name = "labDodatakArtiklu";
            this.labDodatakArtiklu.pIdLexeme = 0;
            this.labDodatakArtiklu.Size = new System.Drawing.Size(38, 52);
            this.labDodatakArtiklu.TabIndex = 8;
            this.labDodatakArtiklu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labNAzivArtikla
            // 
            this.labNAzivArtikla.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.labNAzivArtikla.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labNAzivArtikla.ForeColor = System.Drawing.Color.Black;
            this.labNAzivArtikla.Location = new System.Drawing.Point(0, 21);
            this.labNAzivArtikla.Name = "labNAzivArtikla";
            this.labNAzivArtikla.pIdLexeme = 0;
            this.labNAzivArtikla.Size = new System.Drawing.Size(304, 52);
            this.labNAzivArtikla.TabIndex = 3;
            this.labNAzivArtikla.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labJMEArtikla
            // 
            this.labJMEArtikla.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.labJMEArtikla.Font = new System.Drawing.Font("Tahoma", 7F);
            this.labJMEArtikla.ForeColor = System.Drawing.Color.Black;
            this.labJMEArtikla.Location = new System.Drawing.Point(87, 1);
            this.labJMEArtikla.Name = "labJMEArtikla";
            this.labJMEArtikla.pIdLexeme = 0;
            this.labJMEArtikla.Size = new System.Drawing.Size(65, 19);
            this.labJMEArtikla.TabIndex = 1;
            this.labJMEArtikla.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labTBR
            // 
            this.labTBR.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.labTBR.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labTBR.ForeColor = System.Drawing.Color.Black;
            this.labTBR.Location = new System.Drawing.Point(153, 1);
            this.labTBR.Name = "labTBR";
            this.labTBR.pIdLexeme = 0;
            this.labTBR.Size = new System.Drawing.Size(189, 19);
            this.labTBR.TabIndex = 7;
            this.labTBR.Text = "tarifa";
            this.labTBR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSifraArtikla
            // 
            this.labSifraArtikla.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.labSifraArtikla.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.labSifraArtikla.ForeColor = System.Drawing.Color.Black;
            this.labSifraArtikla.Location = new System.Drawing.Point(0, 1);
            this.labSifraArtikla.Name = "labSifraArtikla";
            this.labSifraArtikla.pIdLexeme = 0;
            this.labSifraArtikla.Size = new System.Drawing.Size(86, 19);
            this.labSifraArtikla.TabIndex = 0;
            this.labSifraArtikla.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboPredTBR
            // 
            this.cboPredTBR.BackColor = System.Drawing.Color.White;
            this.cboPredTBR.Enabled = false;
            this.cboPredTBR.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cboPredTBR.ForeColor = System.Drawing.Color.Black;
            this.cboPredTBR.ItemHeight = 13;
            this.cboPredTBR.Location = new System.Drawing.Point(152, 0);
            this.cboPredTBR.Name = "cboPredTBR";
            this.cboPredTBR.pImageIndex = 4;
            this.cboPredTBR.Size = new System.Drawing.Size(191, 21);
            this.cboPredTBR.TabIndex = 2;
            this.cboPredTBR.TabStop = false;
            this.cboPredTBR.Visible = false;
            this.cboPredTBR.SelectionChangeCommitted += new System.EventHandler(this.cboPredTBR_SelectionChangeCommitted);
            // 
            // epImageButton1
            // 
            this.epImageButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.epImageButton1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.epImageButton1.DefBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.epImageButton1.DefHoverColor = System.Drawing.Color.FromArgb(255, 245, 195);
            this.epImageButton1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.epImageButton1.Location = new System.Drawing.Point(319, 104);
            this.epImageButton1.MenjamImageIndexNaClick = false;
            this.epImageButton1.Name = "epImageButton1";
            this.epImageButton1.pImageIndex = 2;
            this.epImageButton1.Size = new System.Drawing.Size(22, 20);
            this.epImageButton1.TabIndex = 4;
            this.epImageButton1.TabStop = false;
            this.epImageButton1.Visible = false;
            // 
            // epImageButton2
            // 
            this.epImageButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.epImageButton2.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.epImageButton2.DefBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.epImageButton2.DefHoverColor = System.Drawing.Color.FromArgb(255, 245, 195);
            this.epImageButton2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.epImageButton2.Location = new System.Drawing.Point(319, 128);
            this.epImageButton2.MenjamImageIndexNaClick = false;
            this.epImageButton2.Name = "epImageButton2";
            this.epImageButton2.pImageIndex = 2;
            this.epImageButton2.Size = new System.Drawing.Size(22, 20);
            this.epImageButton2.TabIndex = 5;
            this.epImageButton2.TabStop = false;
            this.epImageButton2.Visible = false;
            // 
            // panMasovniUnos
            // 
            this.panMasovniUnos.BackColor = System.Drawing.Color.Gray;
            this.panMasovniUnos.Controls.Add(this.epLabelaBase31);
            this.panMasovniUnos.Controls.Add(this.chkPC);
            this.panMasovniUnos.Controls.Add(this.chkMPCPDV);
            this.panMasovniUnos.Controls.Add(this.chkPrcMar);
            this.panMasovniUnos.Controls.Add(this.chkTnc);
            this.panMasovniUnos.Controls.Add(this.chkIndexLabela);
            this.panMasovniUnos.Controls.Add(this.chkTncLabela);
            this.panMasovniUnos.Controls.Add(this.chkPrcMarLabela);
            this.panMasovniUnos.Controls.Add(this.chkPCLabela);
            this.panMasovniUnos.Controls.Add(this.chkMPCPDVLabela);
            this.panMasovniUnos.Location = new System.Drawing.Point(344, 144);
            this.panMasovniUnos.Name = "panMasovniUnos";
            this.panMasovniUnos.Size = new System.Drawing.Size(648, 41);
            this.panMasovniUnos.TabIndex = 2;
            // 
            // epLabelaBase31
            // 
            this.epLabelaBase31.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.epLabelaBase31.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase31.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase31.Location = new System.Drawing.Point(0, 1);
            this.epLabelaBase31.Name = "epLabelaBase31";
            this.epLabelaBase31.pIdLexeme = 0;
            this.epLabelaBase31.Size = new System.Drawing.Size(111, 39);
            this.epLabelaBase31.TabIndex = 0;
            this.epLabelaBase31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkPC
            // 
            this.chkPC.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkPC.Enabled = false;
            this.chkPC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkPC.ForeColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkPC.Location = new System.Drawing.Point(476, 12);
            this.chkPC.Name = "chkPC";
            this.chkPC.Size = new System.Drawing.Size(16, 16);
            this.chkPC.TabIndex = 11;
            // 
            // chkMPCPDV
            // 
            this.chkMPCPDV.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkMPCPDV.Enabled = false;
            this.chkMPCPDV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkMPCPDV.ForeColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkMPCPDV.Location = new System.Drawing.Point(588, 12);
            this.chkMPCPDV.Name = "chkMPCPDV";
            this.chkMPCPDV.Size = new System.Drawing.Size(16, 16);
            this.chkMPCPDV.TabIndex = 12;
            // 
            // chkPrcMar
            // 
            this.chkPrcMar.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkPrcMar.Enabled = false;
            this.chkPrcMar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkPrcMar.ForeColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkPrcMar.Location = new System.Drawing.Point(376, 12);
            this.chkPrcMar.Name = "chkPrcMar";
            this.chkPrcMar.Size = new System.Drawing.Size(16, 16);
            this.chkPrcMar.TabIndex = 10;
            // 
            // chkTnc
            // 
            this.chkTnc.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkTnc.Enabled = false;
            this.chkTnc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkTnc.ForeColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkTnc.Location = new System.Drawing.Point(277, 12);
            this.chkTnc.Name = "chkTnc";
            this.chkTnc.Size = new System.Drawing.Size(16, 16);
            this.chkTnc.TabIndex = 9;
            // 
            // chkIndexLabela
            // 
            this.chkIndexLabela.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.chkIndexLabela.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkIndexLabela.ForeColor = System.Drawing.Color.DimGray;
            this.chkIndexLabela.Location = new System.Drawing.Point(112, 1);
            this.chkIndexLabela.Name = "chkIndexLabela";
            this.chkIndexLabela.pIdLexeme = 0;
            this.chkIndexLabela.Size = new System.Drawing.Size(111, 39);
            this.chkIndexLabela.TabIndex = 1;
            this.chkIndexLabela.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkTncLabela
            // 
            this.chkTncLabela.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkTncLabela.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkTncLabela.ForeColor = System.Drawing.Color.DimGray;
            this.chkTncLabela.Location = new System.Drawing.Point(224, 1);
            this.chkTncLabela.Name = "chkTncLabela";
            this.chkTncLabela.pIdLexeme = 0;
            this.chkTncLabela.Size = new System.Drawing.Size(111, 39);
            this.chkTncLabela.TabIndex = 2;
            this.chkTncLabela.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkPrcMarLabela
            // 
            this.chkPrcMarLabela.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkPrcMarLabela.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkPrcMarLabela.ForeColor = System.Drawing.Color.DimGray;
            this.chkPrcMarLabela.Location = new System.Drawing.Point(336, 1);
            this.chkPrcMarLabela.Name = "chkPrcMarLabela";
            this.chkPrcMarLabela.pIdLexeme = 0;
            this.chkPrcMarLabela.Size = new System.Drawing.Size(88, 39);
            this.chkPrcMarLabela.TabIndex = 3;
            this.chkPrcMarLabela.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkPCLabela
            // 
            this.chkPCLabela.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkPCLabela.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkPCLabela.ForeColor = System.Drawing.Color.DimGray;
            this.chkPCLabela.Location = new System.Drawing.Point(425, 1);
            this.chkPCLabela.Name = "chkPCLabela";
            this.chkPCLabela.pIdLexeme = 0;
            this.chkPCLabela.Size = new System.Drawing.Size(111, 39);
            this.chkPCLabela.TabIndex = 4;
            this.chkPCLabela.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkMPCPDVLabela
            // 
            this.chkMPCPDVLabela.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkMPCPDVLabela.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkMPCPDVLabela.ForeColor = System.Drawing.Color.DimGray;
            this.chkMPCPDVLabela.Location = new System.Drawing.Point(537, 1);
            this.chkMPCPDVLabela.Name = "chkMPCPDVLabela";
            this.chkMPCPDVLabela.pIdLexeme = 0;
            this.chkMPCPDVLabela.Size = new System.Drawing.Size(111, 39);
            this.chkMPCPDVLabela.TabIndex = 5;
            this.chkMPCPDVLabela.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // butSacuvajUpis
            // 
            this.butSacuvajUpis.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.butSacuvajUpis.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butSacuvajUpis.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.butSacuvajUpis.Location = new System.Drawing.Point(992, 0);
            this.butSacuvajUpis.Name = "butSacuvajUpis";
            this.butSacuvajUpis.Size = new System.Drawing.Size(22, 125);
            this.butSacuvajUpis.TabIndex = 1;
            this.butSacuvajUpis.Text = "U P I Š I";
            this.butSacuvajUpis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.butSacuvajUpis_KeyPress);
            this.butSacuvajUpis.Click += new System.EventHandler(this.butSacuvajUpis_Click);
            // 
            // chkMasovniUpis
            // 
            this.chkMasovniUpis.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.chkMasovniUpis.Caption = "Masovni upis cena";
            this.chkMasovniUpis.DaLiTrue = false;
            this.chkMasovniUpis.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkMasovniUpis.Location = new System.Drawing.Point(2, 35);
            this.chkMasovniUpis.Name = "chkMasovniUpis";
            this.chkMasovniUpis.pKojiSamRedniBrojIUParametra = 0;
            this.chkMasovniUpis.Size = new System.Drawing.Size(119, 14);
            this.chkMasovniUpis.TabIndex = 6;
            this.chkMasovniUpis.TabStop = false;
            this.chkMasovniUpis.ToolTipText = null;
            this.chkMasovniUpis.EpCheckBoxCheckedChange += new EpCheckBoxEventHandler(this.chkMasovniUpis_EpCheckBoxCheckedChange);
            // 
            // panelCekirajSve
            // 
            this.panelCekirajSve.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.panelCekirajSve.Controls.Add(this.chkOznaciSve);
            this.panelCekirajSve.Controls.Add(this.butOznaciSve);
            this.panelCekirajSve.Location = new System.Drawing.Point(307, 73);
            this.panelCekirajSve.Name = "panelCekirajSve";
            this.panelCekirajSve.Size = new System.Drawing.Size(36, 47);
            this.panelCekirajSve.TabIndex = 7;
            // 
            // butOznaciSve
            // 
            this.butOznaciSve.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.butOznaciSve.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butOznaciSve.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.butOznaciSve.Location = new System.Drawing.Point(0, 2);
            this.butOznaciSve.Name = "butOznaciSve";
            this.butOznaciSve.Size = new System.Drawing.Size(35, 17);
            this.butOznaciSve.TabIndex = 15;
            this.butOznaciSve.TabStop = false;
            this.butOznaciSve.Text = "S V I";
            this.butOznaciSve.Click += new System.EventHandler(this.butOznaciSve_Click);
            // 
            // chkOznaciSve
            // 
            this.chkOznaciSve.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.chkOznaciSve.Caption = "";
            this.chkOznaciSve.DaLiTrue = false;
            this.chkOznaciSve.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.chkOznaciSve.Location = new System.Drawing.Point(11, 29);
            this.chkOznaciSve.Name = "chkOznaciSve";
            this.chkOznaciSve.pKojiSamRedniBrojIUParametra = 0;
            this.chkOznaciSve.Size = new System.Drawing.Size(17, 17);
            this.chkOznaciSve.TabIndex = 13;
            this.chkOznaciSve.TabStop = false;
            this.chkOznaciSve.ToolTipText = null;
            // 
            // chkPrimeniTBRnaSve
            // 
            this.chkPrimeniTBRnaSve.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.chkPrimeniTBRnaSve.Caption = "Primeni izabrani TBR na sve";
            this.chkPrimeniTBRnaSve.DaLiTrue = false;
            this.chkPrimeniTBRnaSve.Enabled = false;
            this.chkPrimeniTBRnaSve.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkPrimeniTBRnaSve.Location = new System.Drawing.Point(156, 35);
            this.chkPrimeniTBRnaSve.Name = "chkPrimeniTBRnaSve";
            this.chkPrimeniTBRnaSve.pKojiSamRedniBrojIUParametra = 0;
            this.chkPrimeniTBRnaSve.Size = new System.Drawing.Size(156, 14);
            this.chkPrimeniTBRnaSve.TabIndex = 8;
            this.chkPrimeniTBRnaSve.TabStop = false;
            this.chkPrimeniTBRnaSve.ToolTipText = null;
            this.chkPrimeniTBRnaSve.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.ReshowDelay = 100;
            // 
            // butPrimeniTNC_DI_NaSve
            // 
            this.butPrimeniTNC_DI_NaSve.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.butPrimeniTNC_DI_NaSve.DefBackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.butPrimeniTNC_DI_NaSve.DefHoverColor = System.Drawing.Color.FromArgb(255, 245, 195);
            this.butPrimeniTNC_DI_NaSve.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPrimeniTNC_DI_NaSve.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butPrimeniTNC_DI_NaSve.Location = new System.Drawing.Point(438, 2);
            this.butPrimeniTNC_DI_NaSve.MenjamImageIndexNaClick = false;
            this.butPrimeniTNC_DI_NaSve.Name = "butPrimeniTNC_DI_NaSve";
            this.butPrimeniTNC_DI_NaSve.pImageIndex = 2;
            this.butPrimeniTNC_DI_NaSve.Size = new System.Drawing.Size(16, 20);
            this.butPrimeniTNC_DI_NaSve.TabIndex = 50;
            this.butPrimeniTNC_DI_NaSve.TabStop = false;
            this.butPrimeniTNC_DI_NaSve.Tag = "479";
            this.butPrimeniTNC_DI_NaSve.Text = "X";
            this.butPrimeniTNC_DI_NaSve.Click += new System.EventHandler(this.butPrimeniTNC_NaSve_Click);
            // 
            // butPrimeniTNC_IP_NaSve
            // 
            this.butPrimeniTNC_IP_NaSve.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.butPrimeniTNC_IP_NaSve.DefBackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.butPrimeniTNC_IP_NaSve.DefHoverColor = System.Drawing.Color.FromArgb(255, 245, 195);
            this.butPrimeniTNC_IP_NaSve.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPrimeniTNC_IP_NaSve.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butPrimeniTNC_IP_NaSve.Location = new System.Drawing.Point(550, 2);
            this.butPrimeniTNC_IP_NaSve.MenjamImageIndexNaClick = false;
            this.butPrimeniTNC_IP_NaSve.Name = "butPrimeniTNC_IP_NaSve";
            this.butPrimeniTNC_IP_NaSve.pImageIndex = 2;
            this.butPrimeniTNC_IP_NaSve.Size = new System.Drawing.Size(16, 20);
            this.butPrimeniTNC_IP_NaSve.TabIndex = 51;
            this.butPrimeniTNC_IP_NaSve.TabStop = false;
            this.butPrimeniTNC_IP_NaSve.Tag = "479";
            this.butPrimeniTNC_IP_NaSve.Text = "X";
            this.butPrimeniTNC_IP_NaSve.Click += new System.EventHandler(this.butPrimeniTNC_NaSve_Click);
            // 
            // KorekcijaUnosPredlog
            // 
            this.KorekcijaUnosPredlog.BackColor = System.Drawing.Color.Gray;
            this.KorekcijaUnosPredlog.EpDaLiCenovnikDobavljaca = false;
            this.KorekcijaUnosPredlog.Location = new System.Drawing.Point(680, 192);
            this.KorekcijaUnosPredlog.Name = "KorekcijaUnosPredlog";
            this.KorekcijaUnosPredlog.Size = new System.Drawing.Size(201, 122);
            this.KorekcijaUnosPredlog.TabIndex = 0;
            // 
            // chkKorekcija
            // 
            this.chkKorekcija.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.chkKorekcija.Caption = "Korekcija";
            this.chkKorekcija.DaLiTrue = false;
            this.chkKorekcija.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkKorekcija.Location = new System.Drawing.Point(272, 2);
            this.chkKorekcija.Name = "chkKorekcija";
            this.chkKorekcija.pKojiSamRedniBrojIUParametra = 0;
            this.chkKorekcija.Size = new System.Drawing.Size(66, 14);
            this.chkKorekcija.TabIndex = 52;
            this.chkKorekcija.TabStop = false;
            this.chkKorekcija.ToolTipText = null;
            this.chkKorekcija.EpCheckBoxCheckedChange += new EpCheckBoxEventHandler(this.chkKorekcija_EpCheckBoxCheckedChange);
            // 
            // EpPredlogCenovnikRedUnos
            // 
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.chkKorekcija);
            this.Controls.Add(this.KorekcijaUnosPredlog);
            this.Controls.Add(this.butPrimeniTNC_IP_NaSve);
            this.Controls.Add(this.butPrimeniTNC_DI_NaSve);
            this.Controls.Add(this.chkPrimeniTBRnaSve);
            this.Controls.Add(this.panelCekirajSve);
            this.Controls.Add(this.chkMasovniUpis);
            this.Controls.Add(this.butSacuvajUpis);
            this.Controls.Add(this.panMasovniUnos);
            this.Controls.Add(this.panIDArtikal);
            this.Controls.Add(this.panPredlogKalkulacije);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panTekucaKalkulacija);
            this.Controls.Add(this.zagOC);
            this.Name = "EpPredlogCenovnikRedUnos";
            this.Size = new System.Drawing.Size(1014, 440);
            this.zagOC.ResumeLayout(false);
            this.panTekucaKalkulacija.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panPredlogKalkulacije.ResumeLayout(false);
            this.panIDArtikal.ResumeLayout(false);
            this.panMasovniUnos.ResumeLayout(false);
            this.panelCekirajSve.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private void SetToolTips()
        {
            if (this.DesignMode == false)
            {
                // ShowAlways lets the tips appear even while the parent form is not active.
                toolTip1.ShowAlways = true;
                toolTip1.Active = true;
                toolTip1.SetToolTip(panTekucaKalkulacija, BazneFunkcije.bfMojCaption("5287"));
                toolTip1.SetToolTip(panPredlogKalkulacije, BazneFunkcije.bfMojCaption("5288"));
                toolTip1.SetToolTip(chkBezPromenePC, BazneFunkcije.dajTextPoruke("5545") + "\n" + BazneFunkcije.dajTextPoruke("5546"));
            }
        }
        /// <summary>
        /// Starts with every input hidden, locked and out of the tab order, then opens the inputs
        /// for the current kind. CC, OC and TC open all four. LC opens the margin and both selling
        /// prices but never TNC. Without update rights nothing is opened. The 'keep PC' checkbox is
        /// always switched off and hidden here.
        /// </summary>
        private void SetCenovnikPrava(bool PravoAzuriranja)
        {
            this.chkTnc.Visible = false;
            this.chkPrcMar.Visible = false;
            this.chkPC.Visible = false;
            this.chkMPCPDV.Visible = false;
            this.tbTncUpis.pZabraniPristup = true;
            this.tbPrcMarUpis.pZabraniPristup = true;
            this.tbPcUpis.pZabraniPristup = true;
            this.tbPcPdvUpis.pZabraniPristup = true;
            this.tbTncUpis.TabStop = false;
            this.tbPrcMarUpis.TabStop = false;
            this.tbPcUpis.TabStop = false;
            this.tbPcPdvUpis.TabStop = false;
            this.tbTncUpis.Visible = false;
            this.tbPrcMarUpis.Visible = false;
            this.tbPcUpis.Visible = false;
            this.tbPcPdvUpis.Visible = false;


            this.tbTncUpisRO.BackColor = EpARGB.EpKrem;
            this.tbPrcMarUpisRO.BackColor = EpARGB.EpKrem;
            this.tbPcUpisRO.BackColor = EpARGB.EpKrem;
            this.tbPcPdvUpisRO.BackColor = EpARGB.EpKrem;
            this.chkIndexLabela.BackColor = EpARGB.EpKrem;
            this.chkTncLabela.BackColor = EpARGB.EpSeeGreen;
            this.chkPrcMarLabela.BackColor = EpARGB.EpSeeGreen;
            this.chkPCLabela.BackColor = EpARGB.EpSeeGreen;
            this.chkMPCPDVLabela.BackColor = EpARGB.EpSeeGreen;

            this.chkBezPromenePC.Enabled = false;
            this.chkBezPromenePC.Visible = false;
            this.chkBezPromenePC.DaLiTrue = false;

            if (PravoAzuriranja == true)
            {
                if (CC == true)
                {
                    this.chkTnc.Visible = true;
                    this.chkPrcMar.Visible = true;
                    this.chkPC.Visible = true;
                    this.chkMPCPDV.Visible = true;
                    this.tbTncUpis.pZabraniPristup = false;
                    this.tbPrcMarUpis.pZabraniPristup = false;
                    this.tbPcUpis.pZabraniPristup = false;
                    this.tbPcPdvUpis.pZabraniPristup = false;
                    this.tbTncUpis.TabStop = true;
                    this.tbPrcMarUpis.TabStop = true;
                    this.tbPcUpis.TabStop = true;
                    this.tbPcPdvUpis.TabStop = true;
                    this.tbTncUpis.Visible = true;
                    this.tbPrcMarUpis.Visible = true;
                    this.tbPcUpis.Visible = true;
                    this.tbPcPdvUpis.Visible = true;

                    this.tbTncUpisRO.BackColor = Color.FromArgb((int)255, (int)255, (int)255);
                    this.tbPrcMarUpisRO.BackColor = Color.FromArgb((int)255, (int)255, (int)255);
                    this.tbPcUpisRO.BackColor = Color.FromArgb((int)255, (int)255, (int)255);
                    this.tbPcPdvUpisRO.BackColor = Color.FromArgb((int)255, (int)255, (int)255);
                }
                else
                    if (OC == true || TC == true)
                    {
                        this.chkTnc.Visible = true;
                        this.tbTncUpis.pZabraniPristup = false;
                        this.tbTncUpis.TabStop = true;
                        this.tbTncUpis.Visible = true;

                        this.tbTncUpisRO.BackColor = Color.FromArgb((int)255, (int)255, (int)255);

                        this.chkPrcMar.Visible = true;
                        this.chkPC.Visible = true;
                        this.chkMPCPDV.Visible = true;
                        this.tbPrcMarUpis.pZabraniPristup = false;
                        this.tbPcUpis.pZabraniPristup = false;
                        this.tbPcPdvUpis.pZabraniPristup = false;
                        this.tbPrcMarUpis.TabStop = true;
                        this.tbPcUpis.TabStop = true;
                        this.tbPcPdvUpis.TabStop = true;
                        this.tbPrcMarUpis.Visible = true;
                        this.tbPcUpis.Visible = true;
                        this.tbPcPdvUpis.Visible = true;

                        this.tbPrcMarUpisRO.BackColor = Color.FromArgb((int)255, (int)255, (int)255);
                        this.tbPcUpisRO.BackColor = Color.FromArgb((int)255, (int)255, (int)255);
                        this.tbPcPdvUpisRO.BackColor = Color.FromArgb((int)255, (int)255, (int)255);
                    }
                    else
                        if (LC == true)
                        {
                            this.chkPrcMar.Visible = true;
                            this.chkPC.Visible = true;
                            this.chkMPCPDV.Visible = true;
                            this.tbPrcMarUpis.pZabraniPristup = false;
                            this.tbPcUpis.pZabraniPristup = false;
                            this.tbPcPdvUpis.pZabraniPristup = false;
                            this.tbPrcMarUpis.TabStop = true;
                            this.tbPcUpis.TabStop = true;
                            this.tbPcPdvUpis.TabStop = true;
                            this.tbPrcMarUpis.Visible = true;
                            this.tbPcUpis.Visible = true;
                            this.tbPcPdvUpis.Visible = true;

                            this.tbPrcMarUpisRO.BackColor = Color.FromArgb((int)255, (int)255, (int)255);
                            this.tbPcUpisRO.BackColor = Color.FromArgb((int)255, (int)255, (int)255);
                            this.tbPcPdvUpisRO.BackColor = Color.FromArgb((int)255, (int)255, (int)255);
                            this.chkIndexLabela.BackColor = EpARGB.EpKrem;
                            this.chkTncLabela.BackColor = EpARGB.EpKrem;
                        }
            }
            // 30.05.2012.
            this.tbTncUpisRO.ForeColor = (this.tbTncUpis.Visible == true) ? this.tbTncUpisRO.BackColor : Color.Black;
            // Each read-only label takes its back color as text color while the edit box on top of
            // it is visible, so its value does not show around the box. With the box hidden, the
            // label shows the value in black.
            this.tbPrcMarUpisRO.ForeColor = (this.tbPrcMarUpis.Visible == true) ? this.tbPrcMarUpisRO.BackColor : Color.Black;
            this.tbPcUpisRO.ForeColor = (this.tbPcUpis.Visible == true) ? this.tbPcUpisRO.BackColor : Color.Black;
            this.tbPcPdvUpisRO.ForeColor = (this.tbPcPdvUpis.Visible == true) ? this.tbPcPdvUpisRO.BackColor : Color.Black;
        }
        #endregion Komponente

        #region Settings
        /// <summary>
        /// Selects the price list kind and applies the access rules. Call it before SetComboBox,
        /// which fills the rate combo only in CC mode. Also call it before SetSlogKalkulacija,
        /// whose display uses the price-with-tax format chosen here.
        /// </summary>
        public void SetKojiSamCenovnik(int fkTipCenovnika, bool PravoAzuriranja)
        {
            if (this.DesignMode == false)
            {
                // The flags are cleared first so at most one is set. An unknown code leaves all
                // four false, and SetCenovnikPrava then keeps every input hidden and locked.
                CC = OC = LC = TC = false;

                switch (fkTipCenovnika)
                {
                    case 9999:
                        TC = true;
                        break;
                    case 1044:
                        CC = true;
                        break;
                    case 1045:
                        OC = true;
                        break;
                    case 1046:
                        LC = true;
                        break;
                    default:
                        break;
                }
                // SetTipCenovnika reads TC, so the flags must be set before it runs.
                SetTipCenovnika(OC);
                SetCenovnikPrava(PravoAzuriranja);
            }
        }
        /// <summary>
        /// Shows or hides the bulk-entry checkboxes. In bulk mode the panel is moved up over the
        /// current and proposed rows. Otherwise it is moved below them and hidden.
        /// </summary>
        public void SetMasovniUnos(bool MasovniUnos)
        {
            if (this.DesignMode == false)
            {
                panMasovniUnos.Location = new Point(344, (MasovniUnos == true) ? 51 : 144+40);
                chkTnc.Enabled = MasovniUnos;
                // Every checkbox is cleared on each switch, so TNCDa, ProcMarzeDa and the others
                // never carry a choice over from an earlier bulk session.
                chkTnc.Checked = false;
                if (this.ZadrziNeVazi == true)
                {
                    // With ZadrziNeVazi the Zadrzavam setting is ignored and all three can be
                    // chosen. Their visibility set here overrides what SetCenovnikPrava set.
                    chkPrcMar.Enabled = chkPrcMar.Visible = MasovniUnos;
                    chkPrcMar.Checked = false;
                    chkPC.Enabled = chkPC.Visible = MasovniUnos;
                    chkPC.Checked = false;
                    chkMPCPDV.Enabled = chkMPCPDV.Visible = MasovniUnos;
                    chkMPCPDV.Checked = false;
                    chkPrcMarLabela.BackColor = EpARGB.EpSeeGreen;
                    chkPCLabela.BackColor = EpARGB.EpSeeGreen;
                    chkMPCPDVLabela.BackColor = EpARGB.EpSeeGreen;
                }
                else
                {
                    // Zadrzavam 1 or 3 rules out the margin; 0 or 2 rules out both selling prices.
                    // A ruled-out checkbox is hidden and its label turns cream.
                    chkPrcMar.Enabled = (this.Zadrzavam == 1 || this.Zadrzavam == 3) ? false : MasovniUnos;
                    chkPrcMar.Visible = chkPrcMar.Enabled;
                    chkPrcMar.Checked = false;
                    chkPrcMarLabela.BackColor = (chkPrcMar.Visible == true) ? EpARGB.EpSeeGreen : EpARGB.EpKrem;
                    chkPC.Enabled = (this.Zadrzavam == 0 || this.Zadrzavam == 2) ? false : MasovniUnos;
                    chkPC.Visible = chkPC.Enabled;
                    chkPC.Checked = false;
                    chkPCLabela.BackColor = (chkPC.Visible == true) ? EpARGB.EpSeeGreen : EpARGB.EpKrem;
                    chkMPCPDV.Enabled = (this.Zadrzavam == 0 || this.Zadrzavam == 2) ? false : MasovniUnos;
                    chkMPCPDV.Visible = chkMPCPDV.Enabled;
                    chkMPCPDV.Checked = false;
                    chkMPCPDVLabela.BackColor = (chkMPCPDV.Visible == true) ? EpARGB.EpSeeGreen : EpARGB.EpKrem;
                }
                panMasovniUnos.Visible = MasovniUnos;
                chkBezPromenePC.DaLiTrue = false;
            }
        }

        /// <summary>
        /// A null row empties the calculation and shows zeros. Saving then does nothing until a row
        /// is set again.
        /// </summary>
        public void SetSlogKalkulacija(DataRow dr)
        {
            if (this.DesignMode == false)
            {
                CurrRow = null;
                if (dr != null)
                {
                    CurrRow = dr;
                }

                EpKalkElementi.SetKlakulacija(CurrRow);
                SetValues();

            }
        }
        #endregion Settings

        #region Helpers

        /// <summary>
        /// Fills three rows: current (TV), proposed (ND) and the input row. The direct-delivery and
        /// internal-transfer TNC appear only in the input row.
        /// </summary>
        private void SetValues()
        {
            if (this.DesignMode == false)
            {
                // 05.02.2012.
                labSifraArtikla.Text = EpKalkElementi.Sifra_Artikal.ToString();
                labJMEArtikla.Text = EpKalkElementi.Naziv_JME;
                labNAzivArtikla.Text = EpKalkElementi.Naziv_Artikal;

                tbTncTV.Text = EpKalkElementi.TNC_TekuciVazeci.ToString("#0.00000");
                tbTncND.Text = EpKalkElementi.TNC_Predlog.ToString("#0.00000");
                tbTncUpis.SetValue = EpKalkElementi.TNC;
                tbTncUpisRO.Text = EpKalkElementi.TNC.ToString("#0.00000");

                tbTnc_DI_ND.Text = string.Empty;
                tbTnc_DI_TV.Text = string.Empty;
                tbTnc_DI_UpisRO.Text = EpKalkElementi.TNCDirektna.ToString("#0.00000");

                tbTnc_IP_ND.Text = string.Empty;
                tbTnc_IP_TV.Text = string.Empty;
                tbTnc_IP_UpisRO.Text = EpKalkElementi.TNCPrebacaj.ToString("#0.00000");

                tbPrcMarTV.Text = EpKalkElementi.ProcMarze_TekuciVazeci.ToString("#0.00000");
                tbPrcMarND.Text = EpKalkElementi.ProcMarze_Predlog.ToString("#0.00000");
                tbPrcMarUpis.SetValue = EpKalkElementi.ProcMarze;
                tbPrcMarUpisRO.Text = EpKalkElementi.ProcMarze.ToString("#0.00000");

                tbPcTV.Text = EpKalkElementi.ProdajnaCenaBezPDV_TekuciVazeci.ToString("#0.00000");
                tbPcND.Text = EpKalkElementi.ProdajnaCenaBezPDV_Predlog.ToString("#0.00000");
                // 02.02.2012.
                tbPcUpis.SetValue = EpKalkElementi.ProdajnaCenaBezPDV;
                tbPcUpisRO.Text = EpKalkElementi.ProdajnaCenaBezPDV.ToString("#0.00000");

                tbPcPdvTV.Text = EpKalkElementi.ProdajnaCenaPDV_TekuciVazeci.ToString(PaternPCPDV);
                tbPcPdvND.Text = EpKalkElementi.ProdajnaCenaPDV_Predlog.ToString(PaternPCPDV);
                tbPcPdvUpis.SetValue = EpKalkElementi.ProdajnaCenaPDV;
                tbPcPdvUpisRO.Text = EpKalkElementi.ProdajnaCenaPDV.ToString(PaternPCPDV);

                if (SetCboTBR != null)
                {
                    // The combo keeps its previous selection when no list item carries the row's
                    // rate id.
                    foreach (ComboPodatak cp in SetCboTBR)
                    {
                        if (cp.Fk_Podatak == EpKalkElementi.Fk_PoreskaStopa)
                        {
                            cboPredTBR.SelectedIndex = cp.SelektovaniCboPodatak;
                        }
                    }
                }
                else
                {
                    // Without a rate list the rate is only shown, not chosen.
                    labTBR.Text = EpKalkElementi.Naziv_PoreskaStopa;
                }
            }
        }

        /// <summary>
        /// Saves the current row in one of three ways: a correction, a single row written into
        /// CurrRow, or bulk entry reported to the host. Does nothing while no row is set.
        /// </summary>
        private void UpdateSlogKalkulacijeLokalno()
        {
            if (this.DesignMode == false)
            {
                if (CurrRow != null)
                {
                    try
                    {
                        if (chkKorekcija.DaLiTrue == true)
                        {
                            // A correction needs a kind, a type and a nonzero value, checked in
                            // that order. At the first one missing, an error is shown and focus
                            // goes to the correction control.
                            if (KorekcijaUnosPredlog.EpVrstaKorekcije == VrstaKorekcije.Nista)
                            {
                                PorukaDlg.PrikaziGresku(BazneFunkcije.dajTextPoruke("5550"));
                                this.ActiveControl = this.KorekcijaUnosPredlog;
                            }
                            else
                            {
                                if (KorekcijaUnosPredlog.EpTipKorekcije == TipKorekcije.Nista)
                                {
                                    PorukaDlg.PrikaziGresku(BazneFunkcije.dajTextPoruke("5551"));
                                    this.ActiveControl = this.KorekcijaUnosPredlog;
                                }
                                else
                                {
                                    if (KorekcijaUnosPredlog.EpKorekcijaValue == 0M)
                                    {
                                        string s = BazneFunkcije.bfMojCaption("4015") + " " + ((KorekcijaUnosPredlog.EpTipKorekcije == TipKorekcije.PROC) ? (BazneFunkcije.bfMojCaption("11572")) + " !!!" : BazneFunkcije.bfMojCaption("7821").ToLower() + " !!!");
                                        PorukaDlg.PrikaziGresku(s);
                                        this.ActiveControl = this.KorekcijaUnosPredlog;
                                    }
                                    else
                                    {
                                        // On success two events are raised: the correction values
                                        // go out first, then the row action. The checkbox is
                                        // cleared only after both handlers have returned.
                                        OnEpKorekcijaValid(new EpKorekcijaRedUnosPredlogEventArgs(true, KorekcijaUnosPredlog.EpVrstaKorekcije, KorekcijaUnosPredlog.EpTipKorekcije, KorekcijaUnosPredlog.EpKorekcijaValue));
                                        OnEpCenovnikRedKontrola(new EpCenovnikPredlogRedEventArgs(true, EpKalkElementi, AkcijeCenovnikRedUnos.KorekcijaIznosProcenat));

                                        chkKorekcija.DaLiTrue = false;
                                        chkKorekcija.Invalidate(true);
                                    }
                                }
                            }
                        }
                        else
                        {


                            if (!ChkMasovniUpisDaLiTrue)
                            {
                                // Values are read from the edit boxes, not from EpKalkElementi,
                                // which still holds the row as it was loaded.
                                CurrRow["TNC"] = ec.Convert2Decimal(tbTncUpis.Value.ToString());
                                CurrRow["ProcMarze"] = ec.Convert2Decimal(tbPrcMarUpis.Value.ToString());
                                CurrRow["ProdajnaCenaBezPDV"] = ec.Convert2Decimal(tbPcUpis.Value.ToString());
                                CurrRow["ProdajnaCenaPDV"] = ec.Convert2Decimal(tbPcPdvUpis.Value.ToString());
                                if (SetCboTBR != null && cboPredTBR.SelectedIndex >= 0)
                                {
                                    // Tax columns are written only when a rate list is loaded. The
                                    // combo items were added in SetCboTBR order, so SelectedIndex
                                    // picks the matching entry.
                                    CurrRow["Fk_PoreskaStopa"] = SetCboTBR[cboPredTBR.SelectedIndex].Fk_Podatak;
                                    CurrRow["Sifra_PoreskaStopa"] = SetCboTBR[cboPredTBR.SelectedIndex].Sifra_Podatak;
                                    CurrRow["Naziv_PoreskaStopa"] = SetCboTBR[cboPredTBR.SelectedIndex].Naziv_Podatak;
                                    CurrRow["ProcenatPoreskaStopa"] = ec.Convert2Decimal(SetCboTBR[cboPredTBR.SelectedIndex].DodatniPodatak1);
                                }
                                // AcceptChanges leaves the row Unchanged, so its RowState does not
                                // show the edit. The host learns of it only through the
                                // PojedinacniUnos event.
                                CurrRow.AcceptChanges();
                                OnEpCenovnikRedKontrola(new EpCenovnikPredlogRedEventArgs(true, EpKalkElementi, AkcijeCenovnikRedUnos.PojedinacniUnos));
                            }
                            else
                            {
                                // In bulk mode the row is not touched. The host reads the values
                                // and the *Da flags from this control.
                                OnEpCenovnikRedKontrola(new EpCenovnikPredlogRedEventArgs(true, EpKalkElementi, AkcijeCenovnikRedUnos.MasovniUnos));
                            }




                            // Focus goes back to the first editable box: TNC for CC and OC, the
                            // margin for LC. For TC ActiveControl is not reassigned.
                            if (CC == true)
                            {
                                ActiveControl = tbTncUpis;
                            }
                            else
                                if (OC == true)
                                {
                                    ActiveControl = tbTncUpis;
                                }
                                else
                                    if (LC == true)
                                    {
                                        ActiveControl = tbPrcMarUpis;
                                    }

                        }
                        ActiveControl.Focus();
                        ActiveControl.Select();
                    }
                    catch (Exception ex)
                    {
                        PorukaDlg.PrikaziGresku(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Resets the article column widths on every call. For OC only the select-all panel is
        /// raised, and the price-with-tax format keeps whatever an earlier call set. Other kinds
        /// show that price with 2 decimals, TC with 5.
        /// </summary>
        private void SetTipCenovnika(bool DaLiOC)
        {
            labPodaciArtikal.Width = 342;
            panIDArtikal.Width = 342;
            labNAzivArtikla.Width = 304;
            labDodatakArtiklu.Left = 304;
            labTBR.Width = 189;
            if (DaLiOC == true)
            {
                panelCekirajSve.BringToFront();
            }
            else
            {
                panIDArtikal.BringToFront();
                labPodaciArtikal.BringToFront();
                panelCekirajSve.BringToFront();
                PaternPCPDV = "#0.00";

                tbPcPdvUpis.DecimalPlaces = 2;
                tbPcPdvUpis.DecimZaokruzenjeNa = 8;
                if (TC == true)
                {
                    PaternPCPDV = "#0.00000";
                    tbPcPdvUpis.DecimalPlaces = 5;
                    tbPcPdvUpis.DecimZaokruzenjeNa = 8;
                }
            }
            this.Invalidate(true);
        }
        /// <summary>
        /// In CC mode with 'apply rate to all' checked, the button applies the chosen rate to all
        /// rows instead of saving this one. The checkbox is cleared after the event.
        /// </summary>
        private void butSacuvajUpis_Click(object sender, EventArgs e)
        {
            if (CC == true && chkPrimeniTBRnaSve.DaLiTrue == true)
            {
                //17.11.2011.
                if (this.FkStopaPoreza == 0)
                {
                    // A rate id of 0 means no rate is chosen, so the error is shown and nothing is
                    // sent.
                    PorukaDlg.PrikaziGresku(BazneFunkcije.dajTextPoruke("5544"));
                }
                else
                {
                    OnEpCenovnikRedKontrola(new EpCenovnikPredlogRedEventArgs(chkPrimeniTBRnaSve.DaLiTrue, EpKalkElementi, AkcijeCenovnikRedUnos.PrimeniTBRNaSve));
                    chkPrimeniTBRnaSve.DaLiTrue = false;
                }
            }
            else
            {
                UpdateSlogKalkulacijeLokalno();
            }
        }
        #endregion
        #region - Properties
        public bool ChkMasovniUpisDaLiTrue
        {
            get
            {
                return chkMasovniUpis.DaLiTrue;
            }
            set
            {
                chkMasovniUpis.DaLiTrue = value;
            }
        }
        public bool ChkMasovniUpisEnabled
        {
            get
            {
                return chkMasovniUpis.Enabled;
            }
            set
            {
                chkMasovniUpis.Enabled = value;
            }
        }
        /// <summary>
        /// Taken from the loaded row; there is no input box for the factor.
        /// </summary>
        public decimal Faktor
        {
            get
            {
                return ec.Convert2Decimal(EpKalkElementi.Faktor.ToString());
            }
        }
        /// <summary>
        /// This and the next three properties read the edit boxes, so they include values typed but
        /// not yet saved.
        /// </summary>
        public decimal TNC
        {
            get
            {
                return ec.Convert2Decimal(tbTncUpis.Value.ToString());
            }
        }
        public decimal ProcMarze
        {
            get
            {
                return ec.Convert2Decimal(tbPrcMarUpis.Value.ToString());
            }
        }
        public decimal ProdajnaCenaBezPDV
        {
            get
            {
                return ec.Convert2Decimal(tbPcUpis.Value.ToString());
            }
        }
        public decimal ProdajnaCenaPDV
        {
            get
            {
                return ec.Convert2Decimal(tbPcPdvUpis.Value.ToString());
            }
        }
        /// <summary>
        /// Always false, so the factor is never part of bulk entry.
        /// </summary>
        public bool FaktorDa
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// The *Da flags mirror the bulk-entry checkboxes, which SetMasovniUnos clears on every
        /// mode change.
        /// </summary>
        public bool TNCDa
        {
            get
            {
                return chkTnc.Checked;
            }
        }
        public bool ProcMarzeDa
        {
            get
            {
                return chkPrcMar.Checked;
            }
        }
        public bool ProdajnaCenaBezPDVDa
        {
            get
            {
                return chkPC.Checked;
            }
        }
        public bool ProdajnaCenaPDVDa
        {
            get
            {
                return chkMPCPDV.Checked;
            }
        }

        //02.02.2012.
        public bool NeMenjamPCPrilikomPromeneTNC
        {
            get
            {
                return chkBezPromenePC.DaLiTrue;
            }
            set
            {
                chkBezPromenePC.DaLiTrue = value;
            }
        }

        /// <summary>
        /// With a rate list loaded, the combo selection overrides the row's rate. The same holds
        /// for the three properties below.
        /// </summary>
        public int FkStopaPoreza
        {
            get
            {
                int temp = EpKalkElementi.Fk_PoreskaStopa;
                if (SetCboTBR != null && cboPredTBR.SelectedIndex >= 0)
                {
                    temp = SetCboTBR[cboPredTBR.SelectedIndex].Fk_Podatak;
                }
                return temp;
            }
        }
        public int SifraPoreskaStopa
        {
            get
            {
                int temp = EpKalkElementi.Sifra_PoreskaStopa;
                if (SetCboTBR != null && cboPredTBR.SelectedIndex >= 0)
                {
                    temp = SetCboTBR[cboPredTBR.SelectedIndex].Sifra_Podatak;
                }
                return temp;
            }
        }
        public string NazivStopaPoreza
        {
            get
            {
                string temp = EpKalkElementi.Naziv_PoreskaStopa;
                if (SetCboTBR != null && cboPredTBR.SelectedIndex >= 0)
                {
                    temp = SetCboTBR[cboPredTBR.SelectedIndex].Naziv_Podatak;
                }
                return temp;
            }
        }
        public decimal ProcenatStopaPoreza
        {
            get
            {
                decimal temp = EpKalkElementi.ProcenatPoreskaStopa;
                if (SetCboTBR != null && cboPredTBR.SelectedIndex >= 0)
                {
                    temp = ec.Convert2Decimal(SetCboTBR[cboPredTBR.SelectedIndex].DodatniPodatak1);
                }
                return temp;
            }
        }

        public VrstaKorekcije EpVrstaKorekcije
        {
            get
            {
                return KorekcijaUnosPredlog.EpVrstaKorekcije;
            }
        }
        public TipKorekcije EpTipKorekcije
        {
            get
            {
                return KorekcijaUnosPredlog.EpTipKorekcije;
            }
        }
        public decimal EpKorekcijaValue
        {
            get
            {
                return KorekcijaUnosPredlog.EpKorekcijaValue;
            }
        }

        public bool ChkKorekcijaDaLiTrue
        {
            get
            {
                return chkKorekcija.DaLiTrue;
            }
            set
            {
                chkKorekcija.DaLiTrue = value;
            }
        }
        public bool ChkKorekcijaEnabled
        {
            get
            {
                return chkKorekcija.Enabled;
            }
            set
            {
                chkKorekcija.Enabled = value;
            }
        }
        private bool xZadrziNeVazi = false;
        public bool ZadrziNeVazi { get { return xZadrziNeVazi; } }
        /// <summary>
        /// The value is passed on to the correction control as well.
        /// </summary>
        public void SetZadrziNeVazi(bool zadrziNeVazi)
        {
            xZadrziNeVazi = zadrziNeVazi;

            // 31.10.2012.
            this.KorekcijaUnosPredlog.SetZadrziNeVazi(zadrziNeVazi);
        }
        private short xZadrzi = (short)0;
        public short Zadrzavam { get { return xZadrzi; } }
        public void SetZadrzi(short staZadrzavam)
        {
            if (this.DesignMode == false)
            {
                xZadrzi = (short)0;
                try
                {
                    xZadrzi = staZadrzavam;
                }
                catch { }
                // 31.10.2012.
                this.KorekcijaUnosPredlog.SetZadrzi(xZadrzi);
            }
        }
        /// <summary>
        /// Clears and hides the rate combo on every call. It is filled and shown only in CC mode
        /// with a non-null list. Items are added in list order, which the rest of the class relies
        /// on when it indexes SetCboTBR by SelectedIndex.
        /// </summary>
        public void SetComboBox(PodaciCombo cbo)
        {
            if (this.DesignMode == false)
            {
                SetCboTBR = null;
                cboPredTBR.Items.Clear();
                cboPredTBR.Visible = false;
                cboPredTBR.Enabled = false;
                chkPrimeniTBRnaSve.Visible = false;
                chkPrimeniTBRnaSve.Enabled = false;
                if (CC == true)   // 15.12.2012. - > VAN PDV
                {
                    if (cbo != null)
                    {
                        SetCboTBR = cbo;
                        if (SetCboTBR.Count > 0)
                        {
                            foreach (ComboPodatak cp in SetCboTBR)
                            {
                                cboPredTBR.Items.Add(cp.ToString());
                            }
                        }
                        cboPredTBR.Visible = true;
                        cboPredTBR.Enabled = true;
                        chkPrimeniTBRnaSve.Visible = true;
                        chkPrimeniTBRnaSve.Enabled = true;
                    }
                }
            }
        }
        #endregion
        #region -Events
        #region - TB
        /// <summary>
        /// Runs when any of the four input boxes is validated and recalculates the other three from
        /// the edited one. The values chain as PC = TNC·(1 + margin/100) and PC with tax = PC·(1 +
        /// rate/100). Example: TNC 100, margin 20 and rate 20 give PC 120 and PC with tax 144.
        /// </summary>
        private void Valid4All(object sender, AltaZo.Util.EpEvents.EpTextBoxBaseCancelEventArgs e)
        {

            if (this.DesignMode == false)
            {
                {
                    decimal decTncUpis = 0.00000M;
                    decimal decTncOld = 0.00000M;
                    decimal decFaktorOld = 0.00000M;


                    decimal decPrcMarUpis = 0.00000M;
                    decimal decPcUpis = 0.00000M;
                    decimal decPcPdvUpis = 0.00000M;
                    decimal decKonstanta = 100.00000M;
                    decimal decStopa = 0.00000M;

                    // The base purchase price is CC_TNC from the loaded row, or the value set
                    // through Set_CC_TNC. It is not the value shown in the TNC box.
                    decTncOld = ec.Convert2Decimal(EpKalkElementi.CC_TNC.ToString());
                    decFaktorOld = ec.Convert2Decimal(EpKalkElementi.Faktor.ToString());
                    decTncUpis = ec.Convert2Decimal(tbTncUpis.Value.ToString());
                    decPrcMarUpis = ec.Convert2Decimal(tbPrcMarUpis.Value.ToString());
                    decPcUpis = ec.Convert2Decimal(tbPcUpis.Value.ToString());
                    decPcPdvUpis = ec.Convert2Decimal(tbPcPdvUpis.Value.ToString());
                    // 18.10.2012.
                    if (SetCboTBR != null && this.cboPredTBR.SelectedIndex >= 0)
                    {
                        // With a rate list loaded, the rate comes from the combo's current
                        // selection, so it follows a rate that was picked but not yet saved.
                        // Otherwise the row's own rate is used.
                        decStopa = ec.Convert2Decimal(SetCboTBR[this.cboPredTBR.SelectedIndex].DodatniPodatak1);
                    }
                    else
                    {
                        decStopa = EpKalkElementi.ProcenatPoreskaStopa;
                    }

                    EpTextBoxBase tb = (EpTextBoxBase)sender;
                    // In CC mode a row with no base purchase price takes the TNC just entered as
                    // its base, so the recalculation below still runs.
                    if (decTncOld == 0.00000M)
                        if (CC == true)
                            decTncOld = decTncUpis;

                    // Without a positive base nothing is recalculated. The edited box keeps its
                    // typed value, and the other boxes and the read-only labels stay as they were.
                    if (decTncOld > 0.00000M)
                    {
                        // Recalculation picks its branch by control Name, so a renamed input box
                        // no longer triggers any recalculation.
                        switch (tb.Name)
                        {
                            case "tbIndUvUpis":
                                decTncUpis = (decTncOld + decFaktorOld * (decTncOld / decKonstanta));
                                decPcUpis = (decTncUpis + decTncUpis * decPrcMarUpis / decKonstanta);
                                decPcPdvUpis = (decPcUpis + decPcUpis * decStopa / decKonstanta);
                                break;
                            case "tbTncUpis":
                                // With 'keep PC' checked, both selling prices stay and only the
                                // margin follows the new TNC. Example: PC 120 over TNC 110 gives
                                // 100·10/110 ≈ 9.09091.
                                if (NeMenjamPCPrilikomPromeneTNC == true)
                                {
                                    decPrcMarUpis = decKonstanta * (decPcUpis - decTncUpis) / decTncUpis;
                                }
                                else
                                {
                                    decFaktorOld = decKonstanta * (decTncUpis - decTncOld) / decTncOld;
                                    decPcUpis = (decTncUpis + decTncUpis * decPrcMarUpis / decKonstanta);
                                    decPcPdvUpis = (decPcUpis + decPcUpis * decStopa / decKonstanta);
                                }
                                break;
                            case "tbPrcMarUpis":
                                // When the margin is edited, both selling prices follow from TNC
                                // and the new margin.
                                decPcUpis = (decTncUpis + decTncUpis * decPrcMarUpis / decKonstanta);
                                decPcPdvUpis = (decPcUpis + decPcUpis * decStopa / decKonstanta);
                                break;
                            case "tbPcUpis":
                                {
                                    decFaktorOld = decKonstanta * (decTncUpis - decTncOld) / decTncOld;
                                    decTncUpis = (decTncOld + decFaktorOld * (decTncOld / decKonstanta));
                                }
                                // The margin follows the entered selling price: PC 130 over TNC
                                // 100 gives 30. PC with tax then adds the rate on top.
                                if (decTncUpis != 0.00000M) decPrcMarUpis = decKonstanta * (decPcUpis - decTncUpis) / decTncUpis;                                    
                                decPcPdvUpis = decPcUpis + decPcUpis * decStopa / decKonstanta;
                                break;
                            case "tbPcPdvUpis":
                                // When the price with tax is edited, the tax part is taken out as
                                // PCPDV·rate/(100+rate), which equals PCPDV·100/(100+rate).
                                // Example: 144 at rate 20 gives 144 − 24 = 120, and with TNC 100
                                // the margin is 20. TNC is left as it is.
                                decPcUpis = decPcPdvUpis - decPcPdvUpis * (decStopa / (decKonstanta + decStopa));
                                if (decTncUpis != 0.00000M) decPrcMarUpis = (decPcUpis - decTncUpis) * decKonstanta / decTncUpis;
                                break;
                            default:
                                break;
                        }

                        // All four boxes and their read-only labels are rewritten, the edited one
                        // included, so a typed value ends up in the same format as the derived
                        // ones. PC with tax uses PaternPCPDV.
                        tbTncUpis.SetValue = decTncUpis;
                        tbTncUpisRO.Text = decTncUpis.ToString("#0.00000");
                        tbPrcMarUpis.SetValue = decPrcMarUpis;
                        tbPrcMarUpisRO.Text = decPrcMarUpis.ToString("#0.00000");
                        tbPcUpis.SetValue = decPcUpis;
                        tbPcUpisRO.Text = decPcUpis.ToString("#0.00000");
                        tbPcPdvUpis.SetValue = decPcPdvUpis;
                        tbPcPdvUpisRO.Text = decPcPdvUpis.ToString(PaternPCPDV);
                    }
                }
            }
        }
        #endregion
        private void cboPredTBR_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.DesignMode == false)
            {
                // A changed tax rate goes through the same path as an edit of TNC, so PC with tax
                // is recomputed at the new rate. With 'keep PC' checked that path only recomputes
                // the margin, and PC with tax keeps its old value.
                Valid4All(tbTncUpis, new Util.EpEvents.EpTextBoxBaseCancelEventArgs(true));
            }
        }
        #region - Button
        private void butSacuvajUpis_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // 01.10.2012.
                this.butSacuvajUpis.PerformClick();
            }
        }
        #endregion
        #region - CheckBox
        /// <summary>
        /// Bulk entry and correction exclude each other: turning one on turns the other off. In
        /// bulk mode the save button turns green and the direct and transfer apply-to-all buttons
        /// are disabled.
        /// </summary>
        private void chkMasovniUpis_EpCheckBoxCheckedChange(object sender, EpCheckBoxEventArgs e)
        {
            if (this.DesignMode == false)
            {
                if (chkMasovniUpis.DaLiTrue)
                {
                    if (chkKorekcija.DaLiTrue)
                    {
                        chkKorekcija.DaLiTrue = false;
                    }
                }
                butSacuvajUpis.BackColor = (chkMasovniUpis.DaLiTrue == true) ? Color.FromArgb(109, 206, 180) : Color.FromArgb(255, 255, 192);
                butPrimeniTNC_DI_NaSve.Enabled = butPrimeniTNC_IP_NaSve.Enabled = !(chkMasovniUpis.DaLiTrue);
                SetMasovniUnos(chkMasovniUpis.DaLiTrue);
                OnEpCenovnikRedKontrola(new EpCenovnikPredlogRedEventArgs(true, EpKalkElementi, AkcijeCenovnikRedUnos.CheckBoxMasovniUnos));
            }
        }
        #endregion
        #region - ImageButton
        private void butOznaciSve_Click(object sender, EventArgs e)
        {
            if (this.DesignMode == false)
            {
                OnEpCenovnikRedKontrola(new EpCenovnikPredlogRedEventArgs(chkOznaciSve.DaLiTrue, EpKalkElementi, AkcijeCenovnikRedUnos.OznaciSve));
            }
        }
        /// <summary>
        /// Shared by both apply-to-all buttons, which are told apart by control Name. The host is
        /// notified only after a Yes and only with a row loaded. Focus is restored even after a No.
        /// </summary>
        private void butPrimeniTNC_NaSve_Click(object sender, EventArgs e)
        {
            if (this.DesignMode == false)
            {
                EpImageButton epib = null;
                if (sender is EpImageButton)
                {
                    epib = (EpImageButton)sender;
                }
                if (epib != null)
                {

                    switch (epib.Name)
                    {
                        case "butPrimeniTNC_DI_NaSve":
                            if (PorukaDlg.PrikaziDialogPitanjeDaNe(BazneFunkcije.dajTextPoruke("5552"), BazneFunkcije.bfMojCaption("139"), BazneFunkcije.bfMojCaption("350")) == System.Windows.Forms.DialogResult.Yes)
                            {
                                try
                                {
                                    if (CurrRow != null)
                                    {
                                        OnEpCenovnikRedKontrola(new EpCenovnikPredlogRedEventArgs(true, EpKalkElementi, AkcijeCenovnikRedUnos.PrimeniTnc_DI));
                                    }
                                }
                                catch
                                {
                                }
                            }
                            break;
                        case "butPrimeniTNC_IP_NaSve":
                            if (PorukaDlg.PrikaziDialogPitanjeDaNe(BazneFunkcije.dajTextPoruke("5553"), BazneFunkcije.bfMojCaption("139"), BazneFunkcije.bfMojCaption("350")) == System.Windows.Forms.DialogResult.Yes)
                            {
                                try
                                {
                                    if (CurrRow != null)
                                    {
                                        OnEpCenovnikRedKontrola(new EpCenovnikPredlogRedEventArgs(true, EpKalkElementi, AkcijeCenovnikRedUnos.PrimeniTnc_IP));
                                    }
                                }
                                catch
                                {
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    if (CC == true)
                    {
                        ActiveControl = tbTncUpis;
                    }
                    else
                        if (OC == true)
                        {
                            ActiveControl = tbTncUpis;
                        }
                        else
                            if (LC == true)
                            {
                                ActiveControl = tbPrcMarUpis;
                            }
                    ActiveControl.Focus();
                    ActiveControl.Select();
                }
            }
        }
        #endregion
        #region - CheckBox
        /// <summary>
        /// While a correction is entered, the input panel and the apply-to-all buttons are
        /// disabled, so only the correction values can be changed.
        /// </summary>
        private void chkKorekcija_EpCheckBoxCheckedChange(object sender, EpCheckBoxEventArgs e)
        {
            if (this.DesignMode == false)
            {
                if (chkKorekcija.DaLiTrue)
                {
                    if (chkMasovniUpis.DaLiTrue)
                    {
                        chkMasovniUpis.DaLiTrue = false;
                    }
                }
                this.KorekcijaUnosPredlog.EpSetKorekcija(chkKorekcija.DaLiTrue);
                this.butPrimeniTNC_DI_NaSve.Enabled = this.butPrimeniTNC_IP_NaSve.Enabled = this.panPredlogKalkulacije.Enabled = !chkKorekcija.DaLiTrue;
            }
        }

        #endregion
        #endregion
        #region Klase
        /// <summary>
        /// Read-only snapshot of one proposal row, filled by SetKlakulacija. Edits in the control
        /// do not change it; only Set_CC_TNC does afterwards.
        /// </summary>
        public class CenKalkulacijaPredlog
        {
            #region Variables
            private int xFk_CenovnikArtikal_TekuciVazeci = 0;
            private decimal xTNC_TekuciVazeci = 0.00000M;
            private decimal xFaktor_TekuciVazeci = 0.00000M;
            private decimal xProcMarze_TekuciVazeci = 0.00000M;
            private decimal xProdajnaCenaBezPDV_TekuciVazeci = 0.00000M;
            private decimal xProdajnaCenaPDV_TekuciVazeci = 0.00000M;
            private bool xZaUpis = false;
            private decimal xCC_TNC = 0.00000M;
            int xFk_Artikal = 0;
            int xSifra_Artikal = 0;
            string xNaziv_Artikal = string.Empty;
            int xFk_JME = 0;
            int xSifra_JME = 0;
            string xNaziv_JME = string.Empty;
            int xFk_Cenovnik = 0;
            int xFk_ST_186 = 0;
            int xFk_Cenovnik_Predlog = 0;
            int xFk_ST_186_Predlog = 0;
            int xFk_PoreskaStopa = 0;
            int xSifra_PoreskaStopa = 0;
            string xNaziv_PoreskaStopa = string.Empty;
            decimal xProcenatPoreskaStopa = 0.00000M;
            int xFk_CenovnikArtikal = 0;
            int xFk_CenovnikArtikal_Predlog = 0;
            decimal xTNC = 0.00000M;
            decimal xFaktor = 0.00000M;
            decimal xProcMarze = 0.00000M;
            decimal xProdajnaCenaBezPDV = 0.00000M;
            decimal xProdajnaCenaPDV = 0.00000M;
            decimal xTNC_Predlog = 0.00000M;
            decimal xFaktor_Predlog = 0.00000M;
            decimal xProcMarze_Predlog = 0.00000M;
            decimal xProdajnaCenaBezPDV_Predlog = 0.00000M;
            decimal xProdajnaCenaPDV_Predlog = 0.00000M;
            decimal xMinMarza = 0.00000M;
            decimal xMinMarzaTranzit = 0.00000M;
            int xFk_VrstaProdUslova = 0;
            string xNaziv_VrstaProdUslova = string.Empty;
            decimal xRabA = 0.00000M;
            decimal xRabB = 0.00000M;
            decimal xRabC = 0.00000M;
            decimal xRabD = 0.00000M;
            decimal xRabE = 0.00000M;
            DateTime xDatum_Vaznosti_Od = DateTime.MinValue;
            decimal xTNCDirektna = 0.00000M;
            decimal xTNCPrebacaj = 0.00000M;

            private int xFk_St_425 = 0;

            EpConvert ec = new EpConvert();
            #endregion Variables

            #region Constructor
            public CenKalkulacijaPredlog()
            {
            }
            #endregion Constructor
            #region Helpers
            private void AnulirajKalkulacija()
            {
                xFk_Artikal = 0;
                xSifra_Artikal = 0;
                xNaziv_Artikal = string.Empty;
                xFk_JME = 0;
                xSifra_JME = 0;
                xNaziv_JME = string.Empty;
                xFk_Cenovnik = 0;
                xFk_ST_186 = 0;
                xFk_Cenovnik_Predlog = 0;
                xFk_ST_186_Predlog = 0;
                xFk_PoreskaStopa = 0;
                xSifra_PoreskaStopa = 0;
                xNaziv_PoreskaStopa = string.Empty;
                xProcenatPoreskaStopa = 0.00000M;
                xFk_CenovnikArtikal = 0;
                xFk_CenovnikArtikal_Predlog = 0;
                xTNC = 0.00000M;
                xFaktor = 0.00000M;
                xProcMarze = 0.00000M;
                xProdajnaCenaBezPDV = 0.00000M;
                xProdajnaCenaPDV = 0.00000M;
                xTNC_Predlog = 0.00000M;
                xFaktor_Predlog = 0.00000M;
                xProcMarze_Predlog = 0.00000M;
                xProdajnaCenaBezPDV_Predlog = 0.00000M;
                xProdajnaCenaPDV_Predlog = 0.00000M;
                xMinMarza = 0.00000M;
                xMinMarzaTranzit = 0.00000M;
                xFk_VrstaProdUslova = 0;
                xNaziv_VrstaProdUslova = string.Empty;
                xRabA = 0.00000M;
                xRabB = 0.00000M;
                xRabC = 0.00000M;
                xRabD = 0.00000M;
                xRabE = 0.00000M;
                xFk_CenovnikArtikal_TekuciVazeci = 0;
                xTNC_TekuciVazeci = 0.00000M;
                xFaktor_TekuciVazeci = 0.00000M;
                xProcMarze_TekuciVazeci = 0.00000M;
                xProdajnaCenaBezPDV_TekuciVazeci = 0.00000M;
                xProdajnaCenaPDV_TekuciVazeci = 0.00000M;
                xZaUpis = false;
                xCC_TNC = 0.00000M;
                xDatum_Vaznosti_Od = DateTime.MinValue;
                xTNCDirektna = 0.00000M;
                xTNCPrebacaj = 0.00000M;
                xFk_St_425 = 0;
            }
            /// <summary>
            /// Replaces the base TNC that Valid4All recalculates from.
            /// </summary>
            public void Set_CC_TNC(decimal newCCTNC)
            {
                xCC_TNC = newCCTNC;
            }
            /// <summary>
            /// Every field is reset first, so a null row gives an all-zero calculation. Columns are
            /// read in order, and a missing column ends the read, leaving it and every later field
            /// at its reset value.
            /// </summary>
            public void SetKlakulacija(DataRow dr)
            {

                AnulirajKalkulacija();
                if (dr != null)
                {
                    try
                    {
                        //02.02.2012.
                        xFk_Artikal = ec.Convert2Int32(dr["Fk_Artikal"].ToString());
                        xSifra_Artikal = ec.Convert2Int32(dr["Sifra_Artikal"].ToString());
                        xNaziv_Artikal = dr["Naziv_Artikal"].ToString();
                        xFk_JME = ec.Convert2Int32(dr["Fk_JME"].ToString());
                        xSifra_JME = ec.Convert2Int32(dr["Sifra_JME"].ToString());
                        xNaziv_JME = dr["Naziv_JME"].ToString();
                        xFk_Cenovnik = ec.Convert2Int32(dr["Fk_Cenovnik"].ToString());
                        xFk_ST_186 = ec.Convert2Int32(dr["Fk_ST_186"].ToString());
                        xFk_Cenovnik_Predlog = ec.Convert2Int32(dr["Fk_Cenovnik_Predlog"].ToString());
                        xFk_ST_186_Predlog = ec.Convert2Int32(dr["Fk_ST_186_Predlog"].ToString());
                        xFk_PoreskaStopa = ec.Convert2Int32(dr["Fk_PoreskaStopa"].ToString());
                        xSifra_PoreskaStopa = ec.Convert2Int32(dr["Sifra_PoreskaStopa"].ToString());
                        xNaziv_PoreskaStopa = dr["Naziv_PoreskaStopa"].ToString();
                        xProcenatPoreskaStopa = ec.Convert2Decimal(dr["ProcenatPoreskaStopa"].ToString());
                        xFk_CenovnikArtikal = ec.Convert2Int32(dr["Fk_CenovnikArtikal"].ToString());
                        xFk_CenovnikArtikal_Predlog = ec.Convert2Int32(dr["Fk_CenovnikArtikal_Predlog"].ToString());
                        xTNC = ec.Convert2Decimal(dr["TNC"].ToString());
                        xFaktor = ec.Convert2Decimal(dr["Faktor"].ToString());
                        xProcMarze = ec.Convert2Decimal(dr["ProcMarze"].ToString());
                        xProdajnaCenaBezPDV = ec.Convert2Decimal(dr["ProdajnaCenaBezPDV"].ToString());
                        xProdajnaCenaPDV = ec.Convert2Decimal(dr["ProdajnaCenaPDV"].ToString());
                        xTNC_Predlog = ec.Convert2Decimal(dr["TNC_Predlog"].ToString());
                        xFaktor_Predlog = ec.Convert2Decimal(dr["Faktor_Predlog"].ToString());
                        xProcMarze_Predlog = ec.Convert2Decimal(dr["ProcMarze_Predlog"].ToString());
                        xProdajnaCenaBezPDV_Predlog = ec.Convert2Decimal(dr["ProdajnaCenaBezPDV_Predlog"].ToString());
                        xProdajnaCenaPDV_Predlog = ec.Convert2Decimal(dr["ProdajnaCenaPDV_Predlog"].ToString());
                        xMinMarza = ec.Convert2Decimal(dr["MinMarza"].ToString());
                        xMinMarzaTranzit = ec.Convert2Decimal(dr["MinMarzaTranzit"].ToString());
                        xFk_VrstaProdUslova = ec.Convert2Int32(dr["Fk_VrstaProdUslova"].ToString());
                        xNaziv_VrstaProdUslova = dr["Naziv_VrstaProdUslova"].ToString();
                        xRabA = ec.Convert2Decimal(dr["RabA"].ToString());
                        xRabB = ec.Convert2Decimal(dr["RabB"].ToString());
                        xRabC = ec.Convert2Decimal(dr["RabC"].ToString());
                        xRabD = ec.Convert2Decimal(dr["RabD"].ToString());
                        xRabE = ec.Convert2Decimal(dr["RabE"].ToString());
                        //02.02.2012.
                        xFk_CenovnikArtikal_TekuciVazeci = ec.Convert2Int32(dr["Fk_CenovnikArtikal_TekuciVazeci"].ToString());
                        xTNC_TekuciVazeci = ec.Convert2Decimal(dr["TNC_TekuciVazeci"].ToString());
                        xFaktor_TekuciVazeci = ec.Convert2Decimal(dr["Faktor_TekuciVazeci"].ToString());
                        xProcMarze_TekuciVazeci = ec.Convert2Decimal(dr["ProcMarze_TekuciVazeci"].ToString());
                        xProdajnaCenaBezPDV_TekuciVazeci = ec.Convert2Decimal(dr["ProdajnaCenaBezPDV_TekuciVazeci"].ToString());
                        xProdajnaCenaPDV_TekuciVazeci = ec.Convert2Decimal(dr["ProdajnaCenaPDV_TekuciVazeci"].ToString());
                        xZaUpis = ec.Convert2Boolean(dr["ZaUpis"].ToString());
                        xCC_TNC = ec.Convert2Decimal(dr["CC_TNC"].ToString());
                        xDatum_Vaznosti_Od = ec.Convert2DateTime(dr["Datum_Vaznosti_Od"].ToString());
                        xTNCDirektna = ec.Convert2Decimal(dr["TNCDirektna"].ToString());
                        xTNCPrebacaj = ec.Convert2Decimal(dr["TNCPrebacaj"].ToString());
                        try
                        {
                            // A row without this column leaves the field at 0.
                            xFk_St_425 = ec.Convert2Int32(dr["Fk_St_425"].ToString());
                        }
                        catch { }
                    }
                    catch
                    {
                    }
                }
            }

            #endregion Helpers
            #region - Properties
            public int Fk_Artikal
            {
                get
                {
                    return xFk_Artikal;
                }
            }
            public int Sifra_Artikal
            {
                get
                {
                    return xSifra_Artikal;
                }
            }
            public string Naziv_Artikal
            {
                get
                {
                    return xNaziv_Artikal;
                }
            }
            public int Fk_JME
            {
                get
                {
                    return xFk_JME;
                }
            }
            public int Sifra_JME
            {
                get
                {
                    return xSifra_JME;
                }
            }
            public string Naziv_JME
            {
                get
                {
                    return xNaziv_JME;
                }
            }
            public int Fk_Cenovnik
            {
                get
                {
                    return xFk_Cenovnik;
                }
            }
            public int Fk_ST_186
            {
                get
                {
                    return xFk_ST_186;
                }
            }
            public int Fk_Cenovnik_Predlog
            {
                get
                {
                    return xFk_Cenovnik_Predlog;
                }
            }
            public int Fk_ST_186_Predlog
            {
                get
                {
                    return xFk_ST_186_Predlog;
                }
            }
            public int Fk_PoreskaStopa
            {
                get
                {
                    return xFk_PoreskaStopa;
                }
            }
            public int Sifra_PoreskaStopa
            {
                get
                {
                    return xSifra_PoreskaStopa;
                }
            }
            public string Naziv_PoreskaStopa
            {
                get
                {
                    return xNaziv_PoreskaStopa;
                }
            }
            public decimal ProcenatPoreskaStopa
            {
                get
                {
                    return xProcenatPoreskaStopa;
                }
            }
            public int Fk_CenovnikArtikal
            {
                get
                {
                    return xFk_CenovnikArtikal;
                }
            }
            public int Fk_CenovnikArtikal_Predlog
            {
                get
                {
                    return xFk_CenovnikArtikal_Predlog;
                }
            }
            public decimal TNC
            {
                get
                {
                    return xTNC;
                }
            }
            public decimal Faktor
            {
                get
                {
                    return xFaktor;
                }
            }
            public decimal ProcMarze
            {
                get
                {
                    return xProcMarze;
                }
            }
            public decimal ProdajnaCenaBezPDV
            {
                get
                {
                    return xProdajnaCenaBezPDV;
                }
            }
            public decimal ProdajnaCenaPDV
            {
                get
                {
                    return xProdajnaCenaPDV;
                }
            }
            public decimal TNC_Predlog
            {
                get
                {
                    return xTNC_Predlog;
                }
            }
            public decimal Faktor_Predlog
            {
                get
                {
                    return xFaktor_Predlog;
                }
            }
            public decimal ProcMarze_Predlog
            {
                get
                {
                    return xProcMarze_Predlog;
                }
            }
            public decimal ProdajnaCenaBezPDV_Predlog
            {
                get
                {
                    return xProdajnaCenaBezPDV_Predlog;
                }
            }
            public decimal ProdajnaCenaPDV_Predlog
            {
                get
                {
                    return xProdajnaCenaPDV_Predlog;
                }
            }
            public decimal MinMarza
            {
                get
                {
                    return xMinMarza;
                }
            }
            public decimal MinMarzaTranzit
            {
                get
                {
                    return xMinMarzaTranzit;
                }
            }
            public int Fk_VrstaProdUslova
            {
                get
                {
                    return xFk_VrstaProdUslova;
                }
            }
            public string Naziv_VrstaProdUslova
            {
                get
                {
                    return xNaziv_VrstaProdUslova;
                }
            }
            public decimal RabA
            {
                get
                {
                    return xRabA;
                }
            }
            public decimal RabB
            {
                get
                {
                    return xRabB;
                }
            }
            public decimal RabC
            {
                get
                {
                    return xRabC;
                }
            }
            public decimal RabD
            {
                get
                {
                    return xRabD;
                }
            }
            public decimal RabE
            {
                get
                {
                    return xRabE;
                }
            }
            //02.02.2012.
            public int Fk_CenovnikArtikal_TekuciVazeci
            {
                get
                {
                    return xFk_CenovnikArtikal_TekuciVazeci;
                }
            }
            public decimal TNC_TekuciVazeci
            {
                get
                {
                    return xTNC_TekuciVazeci;
                }
            }
            public decimal Faktor_TekuciVazeci
            {
                get
                {
                    return xFaktor_TekuciVazeci;
                }
            }
            public decimal ProcMarze_TekuciVazeci
            {
                get
                {
                    return xProcMarze_TekuciVazeci;
                }
            }
            public decimal ProdajnaCenaBezPDV_TekuciVazeci
            {
                get
                {
                    return xProdajnaCenaBezPDV_TekuciVazeci;
                }
            }
            public decimal ProdajnaCenaPDV_TekuciVazeci
            {
                get
                {
                    return xProdajnaCenaPDV_TekuciVazeci;
                }
            }
            public bool ZaUpis
            {
                get
                {
                    return xZaUpis;
                }
            }
            public decimal CC_TNC
            {
                get
                {
                    return xCC_TNC;
                }
            }

            public DateTime Datum_Vaznosti_Od
            {
                get
                {
                    return xDatum_Vaznosti_Od;
                }
            }
            public decimal TNCDirektna
            {
                get
                {
                    return xTNCDirektna;
                }
            }
            public decimal TNCPrebacaj
            {
                get
                {
                    return xTNCPrebacaj;
                }
            }
            public int Fk_St_425
            {
                get
                {
                    return xFk_St_425;
                }
            }
            #endregion - Properties
        }
        #endregion Klase
    }
}
