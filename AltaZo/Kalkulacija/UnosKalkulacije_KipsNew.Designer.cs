namespace AltaZo.Kalkulacija
{
    partial class UnosKalkulacije_KipsNew
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel gbKalkulacija;
        public System.Windows.Forms.GroupBox gbCenovnik;
        private  AltaZo.Base.EpLabelaBase epLabela1;
        private AltaZo.Base.EpLabelaBase tbCenovnikVpCenaDev;
        private AltaZo.Base.EpLabelaBase tbCenovnikMpCenaDev;
        private AltaZo.Base.EpLabelaBase tbCenovnikVpCena;
        private AltaZo.Base.EpLabelaBase tbCenovnikMpCena;
        private AltaZo.Base.EpLabelaBase labCenovnikMpcena;
        private AltaZo.Base.EpLabelaBase labCenovnikVpcena;
        public System.Windows.Forms.CheckBox chkVrednosti;
        public System.Windows.Forms.GroupBox gbDevizni;
        public AltaZo.Base.EpLabelaBase lblKurs;
        public AltaZo.Base.EpLabelaBase lblKojiKurs;
        public System.Windows.Forms.CheckBox chkDevizni;
        public AltaZo.Base.EpLabelaBase labValuta;
        private AltaZo.Base.EpLabelaBase epLabelaVpcPoPakovanju;
        private AltaZo.Base.EpLabelaBase lblNazivArtikla;
        public AltaZo.Base.EpLabelaBase labJme;
        private AltaZo.Base.EpLabelaBase lblKolicina;
        private EpDugmeKalkAll epDugmePonisti;
        private EpDugmeKalkAll epDugmeSacuvaj;
        private System.Windows.Forms.Panel panel1;
        public AltaZo.Base.EpLabelaBase labDatum;
        private System.Windows.Forms.Panel panNazivKalk;
        private AltaZo.Base.EpLabelaBase labDatumJmePodloga;
        private AltaZo.Kontrole.EpImageButton butPredlog;
        private AltaZo.Kontrole.EpImageButton butTrenutna;
        private AltaZo.Base.EpLabelaBase labPredlogKalkCaption;
        private AltaZo.Base.EpLabelaBase labTekucaKalkCaption;
        private System.Windows.Forms.Panel panTekucaPredlog;
        private System.Windows.Forms.Panel PrikazPredlogaKalkulacije;
        private System.Windows.Forms.Panel PrikazTekuceKalkulacije;
        private AltaZo.Base.EpLabelaBase labKalkulacija;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbDugmici;
        private System.Windows.Forms.ToolTip EpToolTip;
        public AltaZo.Base.EpLabelaBase lblKojiDatum;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbCenovnik = new System.Windows.Forms.GroupBox();
            this.epLabela1 = new AltaZo.Base.EpLabelaBase();
            this.tbCenovnikVpCenaDev = new AltaZo.Base.EpLabelaBase();
            this.tbCenovnikMpCenaDev = new AltaZo.Base.EpLabelaBase();
            this.tbCenovnikVpCena = new AltaZo.Base.EpLabelaBase();
            this.tbCenovnikMpCena = new AltaZo.Base.EpLabelaBase();
            this.labCenovnikMpcena = new AltaZo.Base.EpLabelaBase();
            this.labCenovnikVpcena = new AltaZo.Base.EpLabelaBase();
            this.chkVrednosti = new System.Windows.Forms.CheckBox();
            this.gbDevizni = new System.Windows.Forms.GroupBox();
            this.lblKurs = new AltaZo.Base.EpLabelaBase();
            this.lblKojiKurs = new AltaZo.Base.EpLabelaBase();
            this.chkDevizni = new System.Windows.Forms.CheckBox();
            this.labValuta = new AltaZo.Base.EpLabelaBase();
            this.epLabelaVpcPoPakovanju = new AltaZo.Base.EpLabelaBase();
            this.lblNazivArtikla = new AltaZo.Base.EpLabelaBase();
            this.labJme = new AltaZo.Base.EpLabelaBase();
            this.lblKolicina = new AltaZo.Base.EpLabelaBase();
            this.epDugmePonisti = new AltaZo.Kalkulacija.EpDugmeKalkAll();
            this.epDugmeSacuvaj = new AltaZo.Kalkulacija.EpDugmeKalkAll();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labDatum = new AltaZo.Base.EpLabelaBase();
            this.lblKojiDatum = new AltaZo.Base.EpLabelaBase();
            this.gbDugmici = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labDatumJmePodloga = new AltaZo.Base.EpLabelaBase();
            this.panNazivKalk = new System.Windows.Forms.Panel();
            this.labPredlogKalkCaption = new AltaZo.Base.EpLabelaBase();
            this.labTekucaKalkCaption = new AltaZo.Base.EpLabelaBase();
            this.labKalkulacija = new AltaZo.Base.EpLabelaBase();
            this.butPredlog = new AltaZo.Kontrole.EpImageButton();
            this.butTrenutna = new AltaZo.Kontrole.EpImageButton();
            this.panTekucaPredlog = new System.Windows.Forms.Panel();
            this.PrikazPredlogaKalkulacije = new System.Windows.Forms.Panel();
            this.PrikazTekuceKalkulacije = new System.Windows.Forms.Panel();
            this.gbKalkulacija = new System.Windows.Forms.Panel();
            this.EpToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbCenovnik.SuspendLayout();
            this.gbDevizni.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbDugmici.SuspendLayout();
            this.panNazivKalk.SuspendLayout();
            this.panTekucaPredlog.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCenovnik
            // 
            this.gbCenovnik.BackColor = System.Drawing.SystemColors.Control;
            this.gbCenovnik.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.epLabela1,
            this.tbCenovnikVpCenaDev,
            this.tbCenovnikMpCenaDev,
            this.tbCenovnikVpCena,
            this.tbCenovnikMpCena,
            this.labCenovnikMpcena,
            this.labCenovnikVpcena});
            this.gbCenovnik.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbCenovnik.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbCenovnik.ForeColor = System.Drawing.Color.Black;
            this.gbCenovnik.Location = new System.Drawing.Point(240, 488);
            this.gbCenovnik.Name = "gbCenovnik";
            this.gbCenovnik.Size = new System.Drawing.Size(230, 113);
            this.gbCenovnik.TabIndex = 12;
            this.gbCenovnik.TabStop = false;
            this.gbCenovnik.Text = "C e n o v n i k ";
            // 
            // epLabela1
            // 
            this.epLabela1.BackColor = System.Drawing.Color.Transparent;
            this.epLabela1.Enabled = false;
            this.epLabela1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.epLabela1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabela1.ForeColor = System.Drawing.Color.Black;
            this.epLabela1.Location = new System.Drawing.Point(5, 212);
            this.epLabela1.Name = "epLabela1";
            this.epLabela1.pIdLexeme = 0;
            this.epLabela1.Size = new System.Drawing.Size(104, 23);
            this.epLabela1.TabIndex = 6;
            this.epLabela1.Text = "VP Cena #";
            this.epLabela1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.epLabela1.Visible = false;
            // 
            // tbCenovnikVpCenaDev
            // 
            this.tbCenovnikVpCenaDev.BackColor = System.Drawing.SystemColors.Control;
            this.tbCenovnikVpCenaDev.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbCenovnikVpCenaDev.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCenovnikVpCenaDev.ForeColor = System.Drawing.Color.IndianRed;
            this.tbCenovnikVpCenaDev.Location = new System.Drawing.Point(5, 83);
            this.tbCenovnikVpCenaDev.Name = "tbCenovnikVpCenaDev";
            this.tbCenovnikVpCenaDev.pIdLexeme = 0;
            this.tbCenovnikVpCenaDev.Size = new System.Drawing.Size(104, 23);
            this.tbCenovnikVpCenaDev.TabIndex = 4;
            this.tbCenovnikVpCenaDev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCenovnikMpCenaDev
            // 
            this.tbCenovnikMpCenaDev.BackColor = System.Drawing.SystemColors.Control;
            this.tbCenovnikMpCenaDev.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbCenovnikMpCenaDev.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCenovnikMpCenaDev.ForeColor = System.Drawing.Color.IndianRed;
            this.tbCenovnikMpCenaDev.Location = new System.Drawing.Point(112, 83);
            this.tbCenovnikMpCenaDev.Name = "tbCenovnikMpCenaDev";
            this.tbCenovnikMpCenaDev.pIdLexeme = 0;
            this.tbCenovnikMpCenaDev.Size = new System.Drawing.Size(104, 23);
            this.tbCenovnikMpCenaDev.TabIndex = 5;
            this.tbCenovnikMpCenaDev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCenovnikVpCena
            // 
            this.tbCenovnikVpCena.BackColor = System.Drawing.SystemColors.Control;
            this.tbCenovnikVpCena.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbCenovnikVpCena.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCenovnikVpCena.ForeColor = System.Drawing.Color.IndianRed;
            this.tbCenovnikVpCena.Location = new System.Drawing.Point(5, 53);
            this.tbCenovnikVpCena.Name = "tbCenovnikVpCena";
            this.tbCenovnikVpCena.pIdLexeme = 0;
            this.tbCenovnikVpCena.Size = new System.Drawing.Size(104, 23);
            this.tbCenovnikVpCena.TabIndex = 2;
            this.tbCenovnikVpCena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCenovnikMpCena
            // 
            this.tbCenovnikMpCena.BackColor = System.Drawing.SystemColors.Control;
            this.tbCenovnikMpCena.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbCenovnikMpCena.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCenovnikMpCena.ForeColor = System.Drawing.Color.IndianRed;
            this.tbCenovnikMpCena.Location = new System.Drawing.Point(112, 53);
            this.tbCenovnikMpCena.Name = "tbCenovnikMpCena";
            this.tbCenovnikMpCena.pIdLexeme = 0;
            this.tbCenovnikMpCena.Size = new System.Drawing.Size(104, 23);
            this.tbCenovnikMpCena.TabIndex = 3;
            this.tbCenovnikMpCena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labCenovnikMpcena
            // 
            this.labCenovnikMpcena.BackColor = System.Drawing.Color.Transparent;
            this.labCenovnikMpcena.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labCenovnikMpcena.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labCenovnikMpcena.ForeColor = System.Drawing.Color.Black;
            this.labCenovnikMpcena.Location = new System.Drawing.Point(112, 26);
            this.labCenovnikMpcena.Name = "labCenovnikMpcena";
            this.labCenovnikMpcena.pIdLexeme = 0;
            this.labCenovnikMpcena.Size = new System.Drawing.Size(104, 23);
            this.labCenovnikMpcena.TabIndex = 1;
            this.labCenovnikMpcena.Text = "MP Cena";
            this.labCenovnikMpcena.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labCenovnikVpcena
            // 
            this.labCenovnikVpcena.BackColor = System.Drawing.Color.Transparent;
            this.labCenovnikVpcena.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labCenovnikVpcena.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labCenovnikVpcena.ForeColor = System.Drawing.Color.Black;
            this.labCenovnikVpcena.Location = new System.Drawing.Point(5, 26);
            this.labCenovnikVpcena.Name = "labCenovnikVpcena";
            this.labCenovnikVpcena.pIdLexeme = 0;
            this.labCenovnikVpcena.Size = new System.Drawing.Size(104, 23);
            this.labCenovnikVpcena.TabIndex = 0;
            this.labCenovnikVpcena.Text = "VP Cena";
            this.labCenovnikVpcena.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkVrednosti
            // 
            this.chkVrednosti.BackColor = System.Drawing.SystemColors.Control;
            this.chkVrednosti.Checked = true;
            this.chkVrednosti.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVrednosti.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkVrednosti.ForeColor = System.Drawing.Color.Black;
            this.chkVrednosti.Location = new System.Drawing.Point(512, 464);
            this.chkVrednosti.Name = "chkVrednosti";
            this.chkVrednosti.Size = new System.Drawing.Size(122, 24);
            this.chkVrednosti.TabIndex = 10;
            this.chkVrednosti.TabStop = false;
            this.chkVrednosti.Text = "Unosim vrednost";
            this.chkVrednosti.CheckedChanged += new System.EventHandler(this.mechkVrednosti);
            // 
            // gbDevizni
            // 
            this.gbDevizni.BackColor = System.Drawing.SystemColors.Control;
            this.gbDevizni.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblKurs,
            this.lblKojiKurs,
            this.chkDevizni,
            this.labValuta});
            this.gbDevizni.Font = new System.Drawing.Font("Verdana", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gbDevizni.ForeColor = System.Drawing.Color.Black;
            this.gbDevizni.Location = new System.Drawing.Point(512, 520);
            this.gbDevizni.Name = "gbDevizni";
            this.gbDevizni.Size = new System.Drawing.Size(114, 85);
            this.gbDevizni.TabIndex = 11;
            this.gbDevizni.TabStop = false;
            // 
            // lblKurs
            // 
            this.lblKurs.BackColor = System.Drawing.Color.Transparent;
            this.lblKurs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKurs.ForeColor = System.Drawing.Color.Black;
            this.lblKurs.Location = new System.Drawing.Point(6, 34);
            this.lblKurs.Name = "lblKurs";
            this.lblKurs.pIdLexeme = 0;
            this.lblKurs.Size = new System.Drawing.Size(100, 20);
            this.lblKurs.TabIndex = 1;
            this.lblKurs.Text = "Kurs";
            this.lblKurs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKojiKurs
            // 
            this.lblKojiKurs.BackColor = System.Drawing.SystemColors.Control;
            this.lblKojiKurs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKojiKurs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKojiKurs.ForeColor = System.Drawing.Color.IndianRed;
            this.lblKojiKurs.Location = new System.Drawing.Point(5, 58);
            this.lblKojiKurs.Name = "lblKojiKurs";
            this.lblKojiKurs.pIdLexeme = 0;
            this.lblKojiKurs.Size = new System.Drawing.Size(73, 20);
            this.lblKojiKurs.TabIndex = 2;
            this.lblKojiKurs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDevizni
            // 
            this.chkDevizni.BackColor = System.Drawing.Color.Transparent;
            this.chkDevizni.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkDevizni.ForeColor = System.Drawing.Color.Black;
            this.chkDevizni.Location = new System.Drawing.Point(6, 8);
            this.chkDevizni.Name = "chkDevizni";
            this.chkDevizni.Size = new System.Drawing.Size(100, 24);
            this.chkDevizni.TabIndex = 0;
            this.chkDevizni.TabStop = false;
            this.chkDevizni.Text = "Devizni iznosi";
            this.chkDevizni.CheckedChanged += new System.EventHandler(this.mechkDevizni);
            // 
            // labValuta
            // 
            this.labValuta.BackColor = System.Drawing.SystemColors.Control;
            this.labValuta.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labValuta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labValuta.ForeColor = System.Drawing.Color.IndianRed;
            this.labValuta.Location = new System.Drawing.Point(79, 58);
            this.labValuta.Name = "labValuta";
            this.labValuta.pIdLexeme = 0;
            this.labValuta.Size = new System.Drawing.Size(30, 20);
            this.labValuta.TabIndex = 3;
            this.labValuta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // epLabelaVpcPoPakovanju
            // 
            this.epLabelaVpcPoPakovanju.BackColor = System.Drawing.SystemColors.Control;
            this.epLabelaVpcPoPakovanju.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.epLabelaVpcPoPakovanju.Enabled = false;
            this.epLabelaVpcPoPakovanju.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.epLabelaVpcPoPakovanju.ForeColor = System.Drawing.Color.IndianRed;
            this.epLabelaVpcPoPakovanju.Location = new System.Drawing.Point(382, 62);
            this.epLabelaVpcPoPakovanju.Name = "epLabelaVpcPoPakovanju";
            this.epLabelaVpcPoPakovanju.pIdLexeme = 0;
            this.epLabelaVpcPoPakovanju.Size = new System.Drawing.Size(116, 23);
            this.epLabelaVpcPoPakovanju.TabIndex = 4;
            this.epLabelaVpcPoPakovanju.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.epLabelaVpcPoPakovanju.Visible = false;
            // 
            // lblNazivArtikla
            // 
            this.lblNazivArtikla.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(195)))));
            this.lblNazivArtikla.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNazivArtikla.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblNazivArtikla.ForeColor = System.Drawing.Color.Black;
            this.lblNazivArtikla.Location = new System.Drawing.Point(8, 8);
            this.lblNazivArtikla.Name = "lblNazivArtikla";
            this.lblNazivArtikla.pIdLexeme = 0;
            this.lblNazivArtikla.Size = new System.Drawing.Size(366, 113);
            this.lblNazivArtikla.TabIndex = 7;
            this.lblNazivArtikla.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNazivArtikla.UseMnemonic = false;
            // 
            // labJme
            // 
            this.labJme.BackColor = System.Drawing.Color.Transparent;
            this.labJme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labJme.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labJme.ForeColor = System.Drawing.Color.IndianRed;
            this.labJme.Location = new System.Drawing.Point(443, 90);
            this.labJme.Name = "labJme";
            this.labJme.pIdLexeme = 0;
            this.labJme.Size = new System.Drawing.Size(55, 22);
            this.labJme.TabIndex = 6;
            this.labJme.Text = "Kom";
            this.labJme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKolicina
            // 
            this.lblKolicina.BackColor = System.Drawing.SystemColors.Control;
            this.lblKolicina.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKolicina.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKolicina.ForeColor = System.Drawing.Color.IndianRed;
            this.lblKolicina.Location = new System.Drawing.Point(382, 90);
            this.lblKolicina.Name = "lblKolicina";
            this.lblKolicina.pIdLexeme = 0;
            this.lblKolicina.Size = new System.Drawing.Size(58, 22);
            this.lblKolicina.TabIndex = 5;
            this.lblKolicina.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epDugmePonisti
            // 
            this.epDugmePonisti.BackColor = System.Drawing.Color.Gray;
            this.epDugmePonisti.DefColor = true;
            this.epDugmePonisti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.epDugmePonisti.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epDugmePonisti.ForeColor = System.Drawing.Color.White;
            this.epDugmePonisti.Location = new System.Drawing.Point(883, 34);
            this.epDugmePonisti.mojDefColor = System.Drawing.Color.Gray;
            this.epDugmePonisti.mojDefForeColor = System.Drawing.Color.White;
            this.epDugmePonisti.Name = "epDugmePonisti";
            this.epDugmePonisti.pBojaOkvira = System.Drawing.Color.Gray;
            this.epDugmePonisti.pIdLexeme = 21;
            this.epDugmePonisti.pKojiRpt = null;
            this.epDugmePonisti.pKoristimFlatStyle = false;
            this.epDugmePonisti.Size = new System.Drawing.Size(100, 30);
            this.epDugmePonisti.TabIndex = 2;
            this.epDugmePonisti.TabStop = false;
            this.epDugmePonisti.Text = "Poništi";
            // 
            // epDugmeSacuvaj
            // 
            this.epDugmeSacuvaj.BackColor = System.Drawing.Color.Gray;
            this.epDugmeSacuvaj.DefColor = true;
            this.epDugmeSacuvaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.epDugmeSacuvaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epDugmeSacuvaj.ForeColor = System.Drawing.Color.White;
            this.epDugmeSacuvaj.Location = new System.Drawing.Point(883, 74);
            this.epDugmeSacuvaj.mojDefColor = System.Drawing.Color.Gray;
            this.epDugmeSacuvaj.mojDefForeColor = System.Drawing.Color.White;
            this.epDugmeSacuvaj.Name = "epDugmeSacuvaj";
            this.epDugmeSacuvaj.pBojaOkvira = System.Drawing.Color.Gray;
            this.epDugmeSacuvaj.pIdLexeme = 22;
            this.epDugmeSacuvaj.pKojiRpt = null;
            this.epDugmeSacuvaj.pKoristimFlatStyle = false;
            this.epDugmeSacuvaj.Size = new System.Drawing.Size(100, 30);
            this.epDugmeSacuvaj.TabIndex = 1;
            this.epDugmeSacuvaj.Text = "Sacuvaj";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labDatum,
            this.lblKojiDatum,
            this.gbDugmici,
            this.labDatumJmePodloga});
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1018, 128);
            this.panel1.TabIndex = 3;
            // 
            // labDatum
            // 
            this.labDatum.BackColor = System.Drawing.Color.Transparent;
            this.labDatum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labDatum.ForeColor = System.Drawing.Color.Black;
            this.labDatum.Location = new System.Drawing.Point(382, 8);
            this.labDatum.Name = "labDatum";
            this.labDatum.pIdLexeme = 0;
            this.labDatum.Size = new System.Drawing.Size(100, 20);
            this.labDatum.TabIndex = 9;
            this.labDatum.Text = "Datum";
            this.labDatum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKojiDatum
            // 
            this.lblKojiDatum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(195)))));
            this.lblKojiDatum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKojiDatum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKojiDatum.ForeColor = System.Drawing.Color.Black;
            this.lblKojiDatum.Location = new System.Drawing.Point(380, 31);
            this.lblKojiDatum.Name = "lblKojiDatum";
            this.lblKojiDatum.pIdLexeme = 0;
            this.lblKojiDatum.Size = new System.Drawing.Size(116, 20);
            this.lblKojiDatum.TabIndex = 10;
            this.lblKojiDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbDugmici
            // 
            this.gbDugmici.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panel2});
            this.gbDugmici.Location = new System.Drawing.Point(852, 1);
            this.gbDugmici.Name = "gbDugmici";
            this.gbDugmici.Size = new System.Drawing.Size(160, 119);
            this.gbDugmici.TabIndex = 11;
            this.gbDugmici.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.panel2.Location = new System.Drawing.Point(5, 11);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(149, 101);
            this.panel2.TabIndex = 0;
            // 
            // labDatumJmePodloga
            // 
            this.labDatumJmePodloga.BackColor = System.Drawing.Color.Transparent;
            this.labDatumJmePodloga.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labDatumJmePodloga.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labDatumJmePodloga.ForeColor = System.Drawing.Color.IndianRed;
            this.labDatumJmePodloga.Location = new System.Drawing.Point(374, 6);
            this.labDatumJmePodloga.Name = "labDatumJmePodloga";
            this.labDatumJmePodloga.pIdLexeme = 0;
            this.labDatumJmePodloga.Size = new System.Drawing.Size(128, 113);
            this.labDatumJmePodloga.TabIndex = 8;
            this.labDatumJmePodloga.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDatumJmePodloga.UseMnemonic = false;
            // 
            // panNazivKalk
            // 
            this.panNazivKalk.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labPredlogKalkCaption,
            this.labTekucaKalkCaption,
            this.labKalkulacija,
            this.butPredlog,
            this.butTrenutna});
            this.panNazivKalk.Dock = System.Windows.Forms.DockStyle.Top;
            this.panNazivKalk.Location = new System.Drawing.Point(0, 128);
            this.panNazivKalk.Name = "panNazivKalk";
            this.panNazivKalk.Size = new System.Drawing.Size(1018, 29);
            this.panNazivKalk.TabIndex = 8;
            // 
            // labPredlogKalkCaption
            // 
            this.labPredlogKalkCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(170)))));
            this.labPredlogKalkCaption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labPredlogKalkCaption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labPredlogKalkCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labPredlogKalkCaption.ForeColor = System.Drawing.Color.Black;
            this.labPredlogKalkCaption.Location = new System.Drawing.Point(870, 2);
            this.labPredlogKalkCaption.Name = "labPredlogKalkCaption";
            this.labPredlogKalkCaption.pIdLexeme = 0;
            this.labPredlogKalkCaption.Size = new System.Drawing.Size(146, 27);
            this.labPredlogKalkCaption.TabIndex = 4;
            this.labPredlogKalkCaption.Text = "Predlog";
            this.labPredlogKalkCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labTekucaKalkCaption
            // 
            this.labTekucaKalkCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(255)))), ((int)(((byte)(151)))));
            this.labTekucaKalkCaption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labTekucaKalkCaption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labTekucaKalkCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labTekucaKalkCaption.ForeColor = System.Drawing.Color.Black;
            this.labTekucaKalkCaption.Location = new System.Drawing.Point(701, 2);
            this.labTekucaKalkCaption.Name = "labTekucaKalkCaption";
            this.labTekucaKalkCaption.pIdLexeme = 0;
            this.labTekucaKalkCaption.Size = new System.Drawing.Size(146, 27);
            this.labTekucaKalkCaption.TabIndex = 2;
            this.labTekucaKalkCaption.Text = "Tekuća ";
            this.labTekucaKalkCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labKalkulacija
            // 
            this.labKalkulacija.BackColor = System.Drawing.Color.Transparent;
            this.labKalkulacija.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labKalkulacija.Dock = System.Windows.Forms.DockStyle.Left;
            this.labKalkulacija.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labKalkulacija.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.labKalkulacija.ForeColor = System.Drawing.Color.Black;
            this.labKalkulacija.Name = "labKalkulacija";
            this.labKalkulacija.pIdLexeme = 0;
            this.labKalkulacija.Size = new System.Drawing.Size(678, 29);
            this.labKalkulacija.TabIndex = 0;
            this.labKalkulacija.Text = "K A L K U L A C I J A";
            this.labKalkulacija.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // butPredlog
            // 
            this.butPredlog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(170)))));
            this.butPredlog.DefBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(170)))));
            this.butPredlog.DefHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(195)))));
            this.butPredlog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPredlog.Location = new System.Drawing.Point(849, 2);
            this.butPredlog.MenjamImageIndexNaClick = false;
            this.butPredlog.Name = "butPredlog";
            this.butPredlog.pImageIndex = 1;
            this.butPredlog.Size = new System.Drawing.Size(20, 27);
            this.butPredlog.TabIndex = 3;
            this.butPredlog.TabStop = false;
            this.butPredlog.Text = "PREDLOG KALKULACIJE";
            this.butPredlog.Click += new System.EventHandler(this.butPredlog_Click);
            // 
            // butTrenutna
            // 
            this.butTrenutna.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(255)))), ((int)(((byte)(151)))));
            this.butTrenutna.DefBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(255)))), ((int)(((byte)(151)))));
            this.butTrenutna.DefHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(195)))));
            this.butTrenutna.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butTrenutna.Location = new System.Drawing.Point(680, 2);
            this.butTrenutna.MenjamImageIndexNaClick = false;
            this.butTrenutna.Name = "butTrenutna";
            this.butTrenutna.pImageIndex = 1;
            this.butTrenutna.Size = new System.Drawing.Size(20, 27);
            this.butTrenutna.TabIndex = 1;
            this.butTrenutna.TabStop = false;
            this.butTrenutna.Text = "TEKUCA KALKULACIJA";
            this.butTrenutna.Click += new System.EventHandler(this.butTrenutna_Click);
            // 
            // panTekucaPredlog
            // 
            this.panTekucaPredlog.AutoScroll = true;
            this.panTekucaPredlog.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.PrikazPredlogaKalkulacije,
            this.PrikazTekuceKalkulacije});
            this.panTekucaPredlog.Dock = System.Windows.Forms.DockStyle.Right;
            this.panTekucaPredlog.Location = new System.Drawing.Point(677, 157);
            this.panTekucaPredlog.Name = "panTekucaPredlog";
            this.panTekucaPredlog.Size = new System.Drawing.Size(341, 575);
            this.panTekucaPredlog.TabIndex = 9;
            // 
            // PrikazPredlogaKalkulacije
            // 
            this.PrikazPredlogaKalkulacije.AutoScroll = true;
            this.PrikazPredlogaKalkulacije.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(170)))));
            this.PrikazPredlogaKalkulacije.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PrikazPredlogaKalkulacije.Dock = System.Windows.Forms.DockStyle.Left;
            this.PrikazPredlogaKalkulacije.Location = new System.Drawing.Point(170, 0);
            this.PrikazPredlogaKalkulacije.Name = "PrikazPredlogaKalkulacije";
            this.PrikazPredlogaKalkulacije.Size = new System.Drawing.Size(171, 575);
            this.PrikazPredlogaKalkulacije.TabIndex = 1;
            // 
            // PrikazTekuceKalkulacije
            // 
            this.PrikazTekuceKalkulacije.AutoScroll = true;
            this.PrikazTekuceKalkulacije.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(255)))), ((int)(((byte)(151)))));
            this.PrikazTekuceKalkulacije.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PrikazTekuceKalkulacije.Dock = System.Windows.Forms.DockStyle.Left;
            this.PrikazTekuceKalkulacije.Name = "PrikazTekuceKalkulacije";
            this.PrikazTekuceKalkulacije.Size = new System.Drawing.Size(170, 575);
            this.PrikazTekuceKalkulacije.TabIndex = 0;
            // 
            // gbKalkulacija
            // 
            this.gbKalkulacija.AutoScroll = true;
            this.gbKalkulacija.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gbKalkulacija.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbKalkulacija.Location = new System.Drawing.Point(0, 157);
            this.gbKalkulacija.Name = "gbKalkulacija";
            this.gbKalkulacija.Size = new System.Drawing.Size(679, 575);
            this.gbKalkulacija.TabIndex = 0;
            // 
            // UnosKalkulacije_KipsNew
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.chkVrednosti,
            this.gbDevizni,
            this.gbCenovnik,
            this.gbKalkulacija,
            this.panTekucaPredlog,
            this.panNazivKalk,
            this.epDugmeSacuvaj,
            this.epDugmePonisti,
            this.epLabelaVpcPoPakovanju,
            this.lblNazivArtikla,
            this.labJme,
            this.lblKolicina,
            this.panel1});
            this.Name = "UnosKalkulacije_KipsNew";
            this.Size = new System.Drawing.Size(1018, 732);
            this.gbCenovnik.ResumeLayout(false);
            this.gbDevizni.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbDugmici.ResumeLayout(false);
            this.panNazivKalk.ResumeLayout(false);
            this.panTekucaPredlog.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
