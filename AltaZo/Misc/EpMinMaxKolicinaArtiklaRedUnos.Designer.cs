namespace AltaZo.Misc
{
    partial class EpMinMaxKolicinaArtiklaRedUnos
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.zagOC = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panPredlogKalkulacije = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panIDArtikal = new System.Windows.Forms.Panel();
            this.chkMinZal = new System.Windows.Forms.RadioButton();
            this.chkMaxZal = new System.Windows.Forms.RadioButton();
            this.panMasovniUnos = new System.Windows.Forms.Panel();
            this.butSacuvajUpis = new System.Windows.Forms.Button();
            this.butOznaciSve = new System.Windows.Forms.Button();
            this.panelCekirajSve = new System.Windows.Forms.Panel();
            this.panTekucaMMKTekuciSlog = new System.Windows.Forms.Panel();
            this.chkOptZal = new System.Windows.Forms.RadioButton();
            this.chkOznaciSve = new AltaZo.Kontrole.EpCheckBox();
            this.chkMasovniUpis = new AltaZo.Kontrole.EpCheckBox();
            this.chkOptZalLabela = new AltaZo.Base.EpLabelaBase();
            this.chkMinZalLabela = new AltaZo.Base.EpLabelaBase();
            this.chkMaxZalLabela = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase1 = new AltaZo.Base.EpLabelaBase();
            this.labJME = new AltaZo.Base.EpLabelaBase();
            this.labSifra = new AltaZo.Base.EpLabelaBase();
            this.epImageButton2 = new AltaZo.Kontrole.EpImageButton();
            this.epImageButton1 = new AltaZo.Kontrole.EpImageButton();
            this.labJMEArtikla = new AltaZo.Base.EpLabelaBase();
            this.labNAzivArtikla = new AltaZo.Base.EpLabelaBase();
            this.labSifraArtikla = new AltaZo.Base.EpLabelaBase();
            this.tbOptKolUpis = new AltaZo.Base.EpTextBoxBase();
            this.tbOptKolUpisRO = new AltaZo.Base.EpLabelaBase();
            this.tbpuE = new AltaZo.Base.EpTextBoxBase();
            this.tbpuD = new AltaZo.Base.EpTextBoxBase();
            this.tbpuC = new AltaZo.Base.EpTextBoxBase();
            this.tbpuA = new AltaZo.Base.EpTextBoxBase();
            this.tbpuB = new AltaZo.Base.EpTextBoxBase();
            this.tbMaxKolUpis = new AltaZo.Base.EpTextBoxBase();
            this.tbMaxKolUpisRO = new AltaZo.Base.EpLabelaBase();
            this.tbMinKolUpis = new AltaZo.Base.EpTextBoxBase();
            this.tbMinKolUpisRO = new AltaZo.Base.EpLabelaBase();
            this.tbPcND_OPT = new AltaZo.Base.EpLabelaBase();
            this.tbPcND = new AltaZo.Base.EpLabelaBase();
            this.tbPcPdvND = new AltaZo.Base.EpLabelaBase();
            this.tbPcTV_OPT = new AltaZo.Base.EpLabelaBase();
            this.tbPcTV = new AltaZo.Base.EpLabelaBase();
            this.tbPcPdvTV = new AltaZo.Base.EpLabelaBase();
            this.labOptKolCaption = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase9 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase4 = new AltaZo.Base.EpLabelaBase();
            this.labPodaciArtikal = new AltaZo.Base.EpLabelaBase();
            this.zagOC.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panPredlogKalkulacije.SuspendLayout();
            this.panIDArtikal.SuspendLayout();
            this.panMasovniUnos.SuspendLayout();
            this.panelCekirajSve.SuspendLayout();
            this.panTekucaMMKTekuciSlog.SuspendLayout();
            this.SuspendLayout();
            // 
            // zagOC
            // 
            this.zagOC.BackColor = System.Drawing.Color.Gray;
            this.zagOC.Controls.Add(this.labOptKolCaption);
            this.zagOC.Controls.Add(this.epLabelaBase9);
            this.zagOC.Controls.Add(this.epLabelaBase4);
            this.zagOC.Controls.Add(this.labPodaciArtikal);
            this.zagOC.Location = new System.Drawing.Point(0, 0);
            this.zagOC.Name = "zagOC";
            this.zagOC.Size = new System.Drawing.Size(881, 52);
            this.zagOC.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Controls.Add(this.tbPcND_OPT);
            this.panel1.Controls.Add(this.tbPcND);
            this.panel1.Controls.Add(this.tbPcPdvND);
            this.panel1.Location = new System.Drawing.Point(546, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(335, 21);
            this.panel1.TabIndex = 3;
            // 
            // panPredlogKalkulacije
            // 
            this.panPredlogKalkulacije.BackColor = System.Drawing.Color.Gray;
            this.panPredlogKalkulacije.Controls.Add(this.tbOptKolUpis);
            this.panPredlogKalkulacije.Controls.Add(this.tbOptKolUpisRO);
            this.panPredlogKalkulacije.Controls.Add(this.tbpuE);
            this.panPredlogKalkulacije.Controls.Add(this.tbpuD);
            this.panPredlogKalkulacije.Controls.Add(this.tbpuC);
            this.panPredlogKalkulacije.Controls.Add(this.tbpuA);
            this.panPredlogKalkulacije.Controls.Add(this.tbpuB);
            this.panPredlogKalkulacije.Controls.Add(this.tbMaxKolUpis);
            this.panPredlogKalkulacije.Controls.Add(this.tbMaxKolUpisRO);
            this.panPredlogKalkulacije.Controls.Add(this.tbMinKolUpis);
            this.panPredlogKalkulacije.Controls.Add(this.tbMinKolUpisRO);
            this.panPredlogKalkulacije.Location = new System.Drawing.Point(546, 71);
            this.panPredlogKalkulacije.Name = "panPredlogKalkulacije";
            this.panPredlogKalkulacije.Size = new System.Drawing.Size(335, 33);
            this.panPredlogKalkulacije.TabIndex = 0;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.ReshowDelay = 100;
            // 
            // panIDArtikal
            // 
            this.panIDArtikal.Controls.Add(this.epLabelaBase1);
            this.panIDArtikal.Controls.Add(this.labJME);
            this.panIDArtikal.Controls.Add(this.labSifra);
            this.panIDArtikal.Controls.Add(this.epImageButton2);
            this.panIDArtikal.Controls.Add(this.epImageButton1);
            this.panIDArtikal.Controls.Add(this.labJMEArtikla);
            this.panIDArtikal.Controls.Add(this.labNAzivArtikla);
            this.panIDArtikal.Controls.Add(this.labSifraArtikla);
            this.panIDArtikal.Location = new System.Drawing.Point(1, 51);
            this.panIDArtikal.Name = "panIDArtikal";
            this.panIDArtikal.Size = new System.Drawing.Size(544, 53);
            this.panIDArtikal.TabIndex = 4;
            // 
            // chkMinZal
            // 
            this.chkMinZal.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkMinZal.Enabled = false;
            this.chkMinZal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkMinZal.ForeColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkMinZal.Location = new System.Drawing.Point(48, 2);
            this.chkMinZal.Name = "chkMinZal";
            this.chkMinZal.Size = new System.Drawing.Size(16, 16);
            this.chkMinZal.TabIndex = 11;
            this.chkMinZal.UseVisualStyleBackColor = false;
            // 
            // chkMaxZal
            // 
            this.chkMaxZal.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkMaxZal.Enabled = false;
            this.chkMaxZal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkMaxZal.ForeColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkMaxZal.Location = new System.Drawing.Point(272, 2);
            this.chkMaxZal.Name = "chkMaxZal";
            this.chkMaxZal.Size = new System.Drawing.Size(16, 16);
            this.chkMaxZal.TabIndex = 12;
            this.chkMaxZal.UseVisualStyleBackColor = false;
            // 
            // panMasovniUnos
            // 
            this.panMasovniUnos.BackColor = System.Drawing.Color.Gray;
            this.panMasovniUnos.Controls.Add(this.chkOptZal);
            this.panMasovniUnos.Controls.Add(this.chkOptZalLabela);
            this.panMasovniUnos.Controls.Add(this.chkMinZal);
            this.panMasovniUnos.Controls.Add(this.chkMaxZal);
            this.panMasovniUnos.Controls.Add(this.chkMinZalLabela);
            this.panMasovniUnos.Controls.Add(this.chkMaxZalLabela);
            this.panMasovniUnos.Location = new System.Drawing.Point(546, 151);
            this.panMasovniUnos.Name = "panMasovniUnos";
            this.panMasovniUnos.Size = new System.Drawing.Size(335, 21);
            this.panMasovniUnos.TabIndex = 2;
            // 
            // butSacuvajUpis
            // 
            this.butSacuvajUpis.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.butSacuvajUpis.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butSacuvajUpis.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.butSacuvajUpis.Location = new System.Drawing.Point(881, 0);
            this.butSacuvajUpis.Name = "butSacuvajUpis";
            this.butSacuvajUpis.Size = new System.Drawing.Size(22, 104);
            this.butSacuvajUpis.TabIndex = 1;
            this.butSacuvajUpis.Text = "U P I Š I";
            this.butSacuvajUpis.UseVisualStyleBackColor = false;
            this.butSacuvajUpis.Click += new System.EventHandler(this.butSacuvajUpis_Click);
            this.butSacuvajUpis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.butSacuvajUpis_KeyPress);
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
            this.butOznaciSve.UseVisualStyleBackColor = false;
            this.butOznaciSve.Click += new System.EventHandler(this.butOznaciSve_Click);
            // 
            // panelCekirajSve
            // 
            this.panelCekirajSve.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.panelCekirajSve.Controls.Add(this.chkOznaciSve);
            this.panelCekirajSve.Controls.Add(this.butOznaciSve);
            this.panelCekirajSve.Location = new System.Drawing.Point(508, 52);
            this.panelCekirajSve.Name = "panelCekirajSve";
            this.panelCekirajSve.Size = new System.Drawing.Size(36, 47);
            this.panelCekirajSve.TabIndex = 7;
            // 
            // panTekucaMMKTekuciSlog
            // 
            this.panTekucaMMKTekuciSlog.BackColor = System.Drawing.Color.Gray;
            this.panTekucaMMKTekuciSlog.Controls.Add(this.tbPcTV_OPT);
            this.panTekucaMMKTekuciSlog.Controls.Add(this.tbPcTV);
            this.panTekucaMMKTekuciSlog.Controls.Add(this.tbPcPdvTV);
            this.panTekucaMMKTekuciSlog.Location = new System.Drawing.Point(328, 152);
            this.panTekucaMMKTekuciSlog.Name = "panTekucaMMKTekuciSlog";
            this.panTekucaMMKTekuciSlog.Size = new System.Drawing.Size(335, 21);
            this.panTekucaMMKTekuciSlog.TabIndex = 2;
            // 
            // chkOptZal
            // 
            this.chkOptZal.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkOptZal.Enabled = false;
            this.chkOptZal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkOptZal.ForeColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkOptZal.Location = new System.Drawing.Point(160, 2);
            this.chkOptZal.Name = "chkOptZal";
            this.chkOptZal.Size = new System.Drawing.Size(16, 16);
            this.chkOptZal.TabIndex = 14;
            this.chkOptZal.UseVisualStyleBackColor = false;
            // 
            // chkOznaciSve
            // 
            this.chkOznaciSve.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.chkOznaciSve.Caption = "";
            this.chkOznaciSve.DaLiTrue = false;
            this.chkOznaciSve.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkOznaciSve.Location = new System.Drawing.Point(11, 29);
            this.chkOznaciSve.Name = "chkOznaciSve";
            this.chkOznaciSve.pKojiSamRedniBrojIUParametra = 0;
            this.chkOznaciSve.Size = new System.Drawing.Size(17, 17);
            this.chkOznaciSve.TabIndex = 13;
            this.chkOznaciSve.TabStop = false;
            this.chkOznaciSve.ToolTipText = null;
            // 
            // chkMasovniUpis
            // 
            this.chkMasovniUpis.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.chkMasovniUpis.Caption = "Masovni upis količina";
            this.chkMasovniUpis.DaLiTrue = false;
            this.chkMasovniUpis.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkMasovniUpis.Location = new System.Drawing.Point(409, 35);
            this.chkMasovniUpis.Name = "chkMasovniUpis";
            this.chkMasovniUpis.pKojiSamRedniBrojIUParametra = 0;
            this.chkMasovniUpis.Size = new System.Drawing.Size(134, 14);
            this.chkMasovniUpis.TabIndex = 6;
            this.chkMasovniUpis.TabStop = false;
            this.chkMasovniUpis.ToolTipText = null;
            this.chkMasovniUpis.EpCheckBoxCheckedChange += new AltaZo.Util.EpEventHandlers.EpCheckBoxEventHandler(this.chkMasovniUpis_EpCheckBoxCheckedChange);
            // 
            // chkOptZalLabela
            // 
            this.chkOptZalLabela.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkOptZalLabela.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkOptZalLabela.ForeColor = System.Drawing.Color.DimGray;
            this.chkOptZalLabela.Location = new System.Drawing.Point(112, 1);
            this.chkOptZalLabela.Name = "chkOptZalLabela";
            this.chkOptZalLabela.pIdLexeme = 0;
            this.chkOptZalLabela.Size = new System.Drawing.Size(111, 19);
            this.chkOptZalLabela.TabIndex = 13;
            this.chkOptZalLabela.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkMinZalLabela
            // 
            this.chkMinZalLabela.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkMinZalLabela.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkMinZalLabela.ForeColor = System.Drawing.Color.DimGray;
            this.chkMinZalLabela.Location = new System.Drawing.Point(0, 1);
            this.chkMinZalLabela.Name = "chkMinZalLabela";
            this.chkMinZalLabela.pIdLexeme = 0;
            this.chkMinZalLabela.Size = new System.Drawing.Size(111, 19);
            this.chkMinZalLabela.TabIndex = 4;
            this.chkMinZalLabela.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkMaxZalLabela
            // 
            this.chkMaxZalLabela.BackColor = System.Drawing.Color.FromArgb(109, 206, 180);
            this.chkMaxZalLabela.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkMaxZalLabela.ForeColor = System.Drawing.Color.DimGray;
            this.chkMaxZalLabela.Location = new System.Drawing.Point(224, 1);
            this.chkMaxZalLabela.Name = "chkMaxZalLabela";
            this.chkMaxZalLabela.pIdLexeme = 0;
            this.chkMaxZalLabela.Size = new System.Drawing.Size(111, 19);
            this.chkMaxZalLabela.TabIndex = 5;
            this.chkMaxZalLabela.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase1
            // 
            this.epLabelaBase1.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.epLabelaBase1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase1.ForeColor = System.Drawing.Color.Black;
            this.epLabelaBase1.Location = new System.Drawing.Point(348, 1);
            this.epLabelaBase1.Name = "epLabelaBase1";
            this.epLabelaBase1.pIdLexeme = 0;
            this.epLabelaBase1.Size = new System.Drawing.Size(197, 20);
            this.epLabelaBase1.TabIndex = 8;
            this.epLabelaBase1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labJME
            // 
            this.labJME.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.labJME.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labJME.ForeColor = System.Drawing.Color.Black;
            this.labJME.Location = new System.Drawing.Point(174, 1);
            this.labJME.Name = "labJME";
            this.labJME.pIdLexeme = 6955;
            this.labJME.Size = new System.Drawing.Size(86, 19);
            this.labJME.TabIndex = 7;
            this.labJME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSifra
            // 
            this.labSifra.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.labSifra.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labSifra.ForeColor = System.Drawing.Color.Black;
            this.labSifra.Location = new System.Drawing.Point(0, 1);
            this.labSifra.Name = "labSifra";
            this.labSifra.pIdLexeme = 25;
            this.labSifra.Size = new System.Drawing.Size(86, 19);
            this.labSifra.TabIndex = 6;
            this.labSifra.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // epImageButton2
            // 
            this.epImageButton2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.epImageButton2.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.epImageButton2.DefBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.epImageButton2.DefHoverColor = System.Drawing.Color.FromArgb(255, 245, 195);
            this.epImageButton2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.epImageButton2.Location = new System.Drawing.Point(521, 128);
            this.epImageButton2.MenjamImageIndexNaClick = false;
            this.epImageButton2.Name = "epImageButton2";
            this.epImageButton2.pImageIndex = 2;
            this.epImageButton2.Size = new System.Drawing.Size(22, 20);
            this.epImageButton2.TabIndex = 5;
            this.epImageButton2.TabStop = false;
            this.epImageButton2.UseVisualStyleBackColor = false;
            this.epImageButton2.Visible = false;
            // 
            // epImageButton1
            // 
            this.epImageButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.epImageButton1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.epImageButton1.DefBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.epImageButton1.DefHoverColor = System.Drawing.Color.FromArgb(255, 245, 195);
            this.epImageButton1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.epImageButton1.Location = new System.Drawing.Point(521, 104);
            this.epImageButton1.MenjamImageIndexNaClick = false;
            this.epImageButton1.Name = "epImageButton1";
            this.epImageButton1.pImageIndex = 2;
            this.epImageButton1.Size = new System.Drawing.Size(22, 20);
            this.epImageButton1.TabIndex = 4;
            this.epImageButton1.TabStop = false;
            this.epImageButton1.UseVisualStyleBackColor = false;
            this.epImageButton1.Visible = false;
            // 
            // labJMEArtikla
            // 
            this.labJMEArtikla.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.labJMEArtikla.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labJMEArtikla.ForeColor = System.Drawing.Color.Black;
            this.labJMEArtikla.Location = new System.Drawing.Point(261, 1);
            this.labJMEArtikla.Name = "labJMEArtikla";
            this.labJMEArtikla.pIdLexeme = 0;
            this.labJMEArtikla.Size = new System.Drawing.Size(86, 19);
            this.labJMEArtikla.TabIndex = 1;
            this.labJMEArtikla.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labNAzivArtikla
            // 
            this.labNAzivArtikla.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.labNAzivArtikla.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labNAzivArtikla.ForeColor = System.Drawing.Color.Black;
            this.labNAzivArtikla.Location = new System.Drawing.Point(0, 21);
            this.labNAzivArtikla.Name = "labNAzivArtikla";
            this.labNAzivArtikla.pIdLexeme = 0;
            this.labNAzivArtikla.Size = new System.Drawing.Size(566, 31);
            this.labNAzivArtikla.TabIndex = 3;
            this.labNAzivArtikla.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSifraArtikla
            // 
            this.labSifraArtikla.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.labSifraArtikla.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labSifraArtikla.ForeColor = System.Drawing.Color.Black;
            this.labSifraArtikla.Location = new System.Drawing.Point(87, 1);
            this.labSifraArtikla.Name = "labSifraArtikla";
            this.labSifraArtikla.pIdLexeme = 0;
            this.labSifraArtikla.Size = new System.Drawing.Size(86, 19);
            this.labSifraArtikla.TabIndex = 0;
            this.labSifraArtikla.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOptKolUpis
            // 
            this.tbOptKolUpis.BackColor = System.Drawing.Color.White;
            this.tbOptKolUpis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOptKolUpis.DecimalPlaces = 3;
            this.tbOptKolUpis.DecimZaokruzenjeNa = 10;
            this.tbOptKolUpis.DelBriseCeoText = true;
            this.tbOptKolUpis.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Bold);
            this.tbOptKolUpis.ForeColor = System.Drawing.Color.Black;
            this.tbOptKolUpis.InputOk = false;
            this.tbOptKolUpis.KoristimpZakljucajNas = true;
            this.tbOptKolUpis.Location = new System.Drawing.Point(112, 10);
            this.tbOptKolUpis.Name = "tbOptKolUpis";
            this.tbOptKolUpis.pKojaDelKomanda = null;
            this.tbOptKolUpis.pKojaInsKomanda = null;
            this.tbOptKolUpis.pKojaMiJeSelect = null;
            this.tbOptKolUpis.pKojaUpdKomanda = null;
            this.tbOptKolUpis.pKojiSamRedniBrojIUParametra = 0;
            this.tbOptKolUpis.pKoristimProveruPerioda = false;
            this.tbOptKolUpis.pTabelaSpSifraNext = "";
            this.tbOptKolUpis.pUnosObavezan = false;
            this.tbOptKolUpis.pZabraniPristup = false;
            this.tbOptKolUpis.pZakObrPer = true;
            this.tbOptKolUpis.SelektujemCeoText = true;
            this.tbOptKolUpis.Size = new System.Drawing.Size(109, 13);
            this.tbOptKolUpis.TabIndex = 22;
            this.tbOptKolUpis.Text = "0.000";
            this.tbOptKolUpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbOptKolUpis.zMask = AltaZo.Util.TbMask.Decimal;
            this.tbOptKolUpis.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.Valid4All);
            // 
            // tbOptKolUpisRO
            // 
            this.tbOptKolUpisRO.BackColor = System.Drawing.Color.White;
            this.tbOptKolUpisRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbOptKolUpisRO.ForeColor = System.Drawing.Color.Black;
            this.tbOptKolUpisRO.Location = new System.Drawing.Point(112, 1);
            this.tbOptKolUpisRO.Name = "tbOptKolUpisRO";
            this.tbOptKolUpisRO.pIdLexeme = 0;
            this.tbOptKolUpisRO.Size = new System.Drawing.Size(111, 31);
            this.tbOptKolUpisRO.TabIndex = 23;
            this.tbOptKolUpisRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.tbpuE.KoristimpZakljucajNas = true;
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
            this.tbpuD.KoristimpZakljucajNas = true;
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
            this.tbpuC.KoristimpZakljucajNas = true;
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
            this.tbpuA.KoristimpZakljucajNas = true;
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
            this.tbpuB.KoristimpZakljucajNas = true;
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
            // tbMaxKolUpis
            // 
            this.tbMaxKolUpis.BackColor = System.Drawing.Color.White;
            this.tbMaxKolUpis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMaxKolUpis.DecimalPlaces = 3;
            this.tbMaxKolUpis.DecimZaokruzenjeNa = 10;
            this.tbMaxKolUpis.DelBriseCeoText = true;
            this.tbMaxKolUpis.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Bold);
            this.tbMaxKolUpis.ForeColor = System.Drawing.Color.Black;
            this.tbMaxKolUpis.InputOk = false;
            this.tbMaxKolUpis.KoristimpZakljucajNas = true;
            this.tbMaxKolUpis.Location = new System.Drawing.Point(224, 10);
            this.tbMaxKolUpis.Name = "tbMaxKolUpis";
            this.tbMaxKolUpis.pKojaDelKomanda = null;
            this.tbMaxKolUpis.pKojaInsKomanda = null;
            this.tbMaxKolUpis.pKojaMiJeSelect = null;
            this.tbMaxKolUpis.pKojaUpdKomanda = null;
            this.tbMaxKolUpis.pKojiSamRedniBrojIUParametra = 0;
            this.tbMaxKolUpis.pKoristimProveruPerioda = false;
            this.tbMaxKolUpis.pTabelaSpSifraNext = "";
            this.tbMaxKolUpis.pUnosObavezan = false;
            this.tbMaxKolUpis.pZabraniPristup = false;
            this.tbMaxKolUpis.pZakObrPer = true;
            this.tbMaxKolUpis.SelektujemCeoText = true;
            this.tbMaxKolUpis.Size = new System.Drawing.Size(109, 13);
            this.tbMaxKolUpis.TabIndex = 24;
            this.tbMaxKolUpis.Text = "0.000";
            this.tbMaxKolUpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMaxKolUpis.zMask = AltaZo.Util.TbMask.Decimal;
            this.tbMaxKolUpis.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.Valid4All);
            // 
            // tbMaxKolUpisRO
            // 
            this.tbMaxKolUpisRO.BackColor = System.Drawing.Color.White;
            this.tbMaxKolUpisRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbMaxKolUpisRO.ForeColor = System.Drawing.Color.Black;
            this.tbMaxKolUpisRO.Location = new System.Drawing.Point(224, 1);
            this.tbMaxKolUpisRO.Name = "tbMaxKolUpisRO";
            this.tbMaxKolUpisRO.pIdLexeme = 0;
            this.tbMaxKolUpisRO.Size = new System.Drawing.Size(111, 31);
            this.tbMaxKolUpisRO.TabIndex = 5;
            this.tbMaxKolUpisRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMinKolUpis
            // 
            this.tbMinKolUpis.BackColor = System.Drawing.Color.White;
            this.tbMinKolUpis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMinKolUpis.DecimalPlaces = 3;
            this.tbMinKolUpis.DecimZaokruzenjeNa = 10;
            this.tbMinKolUpis.DelBriseCeoText = true;
            this.tbMinKolUpis.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Bold);
            this.tbMinKolUpis.ForeColor = System.Drawing.Color.Black;
            this.tbMinKolUpis.InputOk = false;
            this.tbMinKolUpis.KoristimpZakljucajNas = true;
            this.tbMinKolUpis.Location = new System.Drawing.Point(0, 10);
            this.tbMinKolUpis.Name = "tbMinKolUpis";
            this.tbMinKolUpis.pKojaDelKomanda = null;
            this.tbMinKolUpis.pKojaInsKomanda = null;
            this.tbMinKolUpis.pKojaMiJeSelect = null;
            this.tbMinKolUpis.pKojaUpdKomanda = null;
            this.tbMinKolUpis.pKojiSamRedniBrojIUParametra = 0;
            this.tbMinKolUpis.pKoristimProveruPerioda = false;
            this.tbMinKolUpis.pTabelaSpSifraNext = "";
            this.tbMinKolUpis.pUnosObavezan = false;
            this.tbMinKolUpis.pZabraniPristup = false;
            this.tbMinKolUpis.pZakObrPer = true;
            this.tbMinKolUpis.SelektujemCeoText = true;
            this.tbMinKolUpis.Size = new System.Drawing.Size(109, 13);
            this.tbMinKolUpis.TabIndex = 21;
            this.tbMinKolUpis.Text = "0.000";
            this.tbMinKolUpis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMinKolUpis.zMask = AltaZo.Util.TbMask.Decimal;
            this.tbMinKolUpis.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.Valid4All);
            // 
            // tbMinKolUpisRO
            // 
            this.tbMinKolUpisRO.BackColor = System.Drawing.Color.White;
            this.tbMinKolUpisRO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbMinKolUpisRO.ForeColor = System.Drawing.Color.Black;
            this.tbMinKolUpisRO.Location = new System.Drawing.Point(0, 1);
            this.tbMinKolUpisRO.Name = "tbMinKolUpisRO";
            this.tbMinKolUpisRO.pIdLexeme = 0;
            this.tbMinKolUpisRO.Size = new System.Drawing.Size(111, 31);
            this.tbMinKolUpisRO.TabIndex = 4;
            this.tbMinKolUpisRO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPcND_OPT
            // 
            this.tbPcND_OPT.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbPcND_OPT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPcND_OPT.ForeColor = System.Drawing.Color.DimGray;
            this.tbPcND_OPT.Location = new System.Drawing.Point(112, 1);
            this.tbPcND_OPT.Name = "tbPcND_OPT";
            this.tbPcND_OPT.pIdLexeme = 0;
            this.tbPcND_OPT.Size = new System.Drawing.Size(111, 19);
            this.tbPcND_OPT.TabIndex = 6;
            this.tbPcND_OPT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPcND
            // 
            this.tbPcND.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbPcND.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPcND.ForeColor = System.Drawing.Color.DimGray;
            this.tbPcND.Location = new System.Drawing.Point(0, 1);
            this.tbPcND.Name = "tbPcND";
            this.tbPcND.pIdLexeme = 0;
            this.tbPcND.Size = new System.Drawing.Size(111, 19);
            this.tbPcND.TabIndex = 4;
            this.tbPcND.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPcPdvND
            // 
            this.tbPcPdvND.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tbPcPdvND.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPcPdvND.ForeColor = System.Drawing.Color.DimGray;
            this.tbPcPdvND.Location = new System.Drawing.Point(224, 1);
            this.tbPcPdvND.Name = "tbPcPdvND";
            this.tbPcPdvND.pIdLexeme = 0;
            this.tbPcPdvND.Size = new System.Drawing.Size(111, 19);
            this.tbPcPdvND.TabIndex = 5;
            this.tbPcPdvND.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPcTV_OPT
            // 
            this.tbPcTV_OPT.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbPcTV_OPT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPcTV_OPT.ForeColor = System.Drawing.Color.DimGray;
            this.tbPcTV_OPT.Location = new System.Drawing.Point(112, 1);
            this.tbPcTV_OPT.Name = "tbPcTV_OPT";
            this.tbPcTV_OPT.pIdLexeme = 0;
            this.tbPcTV_OPT.Size = new System.Drawing.Size(111, 19);
            this.tbPcTV_OPT.TabIndex = 6;
            this.tbPcTV_OPT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPcTV
            // 
            this.tbPcTV.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbPcTV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPcTV.ForeColor = System.Drawing.Color.DimGray;
            this.tbPcTV.Location = new System.Drawing.Point(0, 1);
            this.tbPcTV.Name = "tbPcTV";
            this.tbPcTV.pIdLexeme = 0;
            this.tbPcTV.Size = new System.Drawing.Size(111, 19);
            this.tbPcTV.TabIndex = 4;
            this.tbPcTV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPcPdvTV
            // 
            this.tbPcPdvTV.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbPcPdvTV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPcPdvTV.ForeColor = System.Drawing.Color.DimGray;
            this.tbPcPdvTV.Location = new System.Drawing.Point(224, 1);
            this.tbPcPdvTV.Name = "tbPcPdvTV";
            this.tbPcPdvTV.pIdLexeme = 0;
            this.tbPcPdvTV.Size = new System.Drawing.Size(111, 19);
            this.tbPcPdvTV.TabIndex = 5;
            this.tbPcPdvTV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labOptKolCaption
            // 
            this.labOptKolCaption.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.labOptKolCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labOptKolCaption.ForeColor = System.Drawing.Color.Black;
            this.labOptKolCaption.Location = new System.Drawing.Point(658, 1);
            this.labOptKolCaption.Name = "labOptKolCaption";
            this.labOptKolCaption.pIdLexeme = 0;
            this.labOptKolCaption.Size = new System.Drawing.Size(111, 50);
            this.labOptKolCaption.TabIndex = 7;
            this.labOptKolCaption.Text = "OPTIMALNA KOLIČINA";
            this.labOptKolCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // epLabelaBase9
            // 
            this.epLabelaBase9.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.epLabelaBase9.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase9.ForeColor = System.Drawing.Color.Black;
            this.epLabelaBase9.Location = new System.Drawing.Point(770, 1);
            this.epLabelaBase9.Name = "epLabelaBase9";
            this.epLabelaBase9.pIdLexeme = 0;
            this.epLabelaBase9.Size = new System.Drawing.Size(111, 50);
            this.epLabelaBase9.TabIndex = 6;
            this.epLabelaBase9.Text = "MAKSIMALNA KOLIČINA";
            this.epLabelaBase9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // epLabelaBase4
            // 
            this.epLabelaBase4.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.epLabelaBase4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase4.ForeColor = System.Drawing.Color.Black;
            this.epLabelaBase4.Location = new System.Drawing.Point(546, 1);
            this.epLabelaBase4.Name = "epLabelaBase4";
            this.epLabelaBase4.pIdLexeme = 0;
            this.epLabelaBase4.Size = new System.Drawing.Size(111, 50);
            this.epLabelaBase4.TabIndex = 5;
            this.epLabelaBase4.Text = "MINIMALNA KOLIČINA";
            this.epLabelaBase4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labPodaciArtikal
            // 
            this.labPodaciArtikal.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.labPodaciArtikal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labPodaciArtikal.ForeColor = System.Drawing.Color.Black;
            this.labPodaciArtikal.Location = new System.Drawing.Point(1, 1);
            this.labPodaciArtikal.Name = "labPodaciArtikal";
            this.labPodaciArtikal.pIdLexeme = 0;
            this.labPodaciArtikal.Size = new System.Drawing.Size(544, 50);
            this.labPodaciArtikal.TabIndex = 0;
            this.labPodaciArtikal.Text = "Podaci o artiklu";
            this.labPodaciArtikal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EpMinMaxKolicinaArtiklaRedUnos
            // 
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.panelCekirajSve);
            this.Controls.Add(this.chkMasovniUpis);
            this.Controls.Add(this.butSacuvajUpis);
            this.Controls.Add(this.panMasovniUnos);
            this.Controls.Add(this.panIDArtikal);
            this.Controls.Add(this.panPredlogKalkulacije);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panTekucaMMKTekuciSlog);
            this.Controls.Add(this.zagOC);
            this.Enabled = false;
            this.Name = "EpMinMaxKolicinaArtiklaRedUnos";
            this.Size = new System.Drawing.Size(903, 195);
            this.zagOC.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panPredlogKalkulacije.ResumeLayout(false);
            this.panPredlogKalkulacije.PerformLayout();
            this.panIDArtikal.ResumeLayout(false);
            this.panMasovniUnos.ResumeLayout(false);
            this.panelCekirajSve.ResumeLayout(false);
            this.panTekucaMMKTekuciSlog.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel zagOC;
        private AltaZo.Base.EpLabelaBase epLabelaBase9;
        private AltaZo.Base.EpLabelaBase epLabelaBase4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panPredlogKalkulacije;
        private AltaZo.Base.EpTextBoxBase tbpuE;
        private AltaZo.Base.EpTextBoxBase tbpuD;
        private AltaZo.Base.EpTextBoxBase tbpuC;
        private AltaZo.Base.EpTextBoxBase tbpuA;
        private AltaZo.Base.EpTextBoxBase tbpuB;
        private AltaZo.Base.EpLabelaBase tbMaxKolUpisRO;
        private AltaZo.Base.EpLabelaBase tbMinKolUpisRO;
        private AltaZo.Base.EpLabelaBase tbPcND;
        private AltaZo.Base.EpLabelaBase tbPcPdvND;
        private AltaZo.Base.EpTextBoxBase tbMaxKolUpis;
        private AltaZo.Base.EpTextBoxBase tbMinKolUpis;
        private AltaZo.Base.EpLabelaBase labPodaciArtikal;
        public System.Windows.Forms.ToolTip toolTip1;
        private AltaZo.Kontrole.EpImageButton epImageButton2;
        private AltaZo.Kontrole.EpImageButton epImageButton1;
        private AltaZo.Base.EpLabelaBase labJMEArtikla;
        private AltaZo.Base.EpLabelaBase labNAzivArtikla;
        private AltaZo.Base.EpLabelaBase labSifraArtikla;
        private System.Windows.Forms.Panel panIDArtikal;
        private System.Windows.Forms.RadioButton chkMinZal;
        private System.Windows.Forms.RadioButton chkMaxZal;
        private AltaZo.Base.EpLabelaBase chkMinZalLabela;
        private AltaZo.Base.EpLabelaBase chkMaxZalLabela;
        private System.Windows.Forms.Panel panMasovniUnos;
        private System.Windows.Forms.Button butSacuvajUpis;
        private AltaZo.Kontrole.EpCheckBox chkMasovniUpis;
        private AltaZo.Kontrole.EpCheckBox chkOznaciSve;
        private System.Windows.Forms.Button butOznaciSve;
        private System.Windows.Forms.Panel panelCekirajSve;
        private AltaZo.Base.EpLabelaBase tbPcTV;
        private AltaZo.Base.EpLabelaBase tbPcPdvTV;
        private System.Windows.Forms.Panel panTekucaMMKTekuciSlog;
        private AltaZo.Base.EpLabelaBase labSifra;
        private AltaZo.Base.EpLabelaBase labJME;
        private AltaZo.Base.EpLabelaBase epLabelaBase1;
        private AltaZo.Base.EpLabelaBase labOptKolCaption;
        private AltaZo.Base.EpLabelaBase tbPcND_OPT;
        private AltaZo.Base.EpTextBoxBase tbOptKolUpis;
        private AltaZo.Base.EpLabelaBase tbOptKolUpisRO;
        private System.Windows.Forms.RadioButton chkOptZal;
        private AltaZo.Base.EpLabelaBase chkOptZalLabela;
        private AltaZo.Base.EpLabelaBase tbPcTV_OPT;
    }
}
