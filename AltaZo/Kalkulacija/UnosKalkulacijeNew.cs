/*
 * A WinForms user control that loads a calculation from a stored procedure, shows one field
 * control per calculation row and lets the user save or cancel it. The host sets dc and
 * EpProperties and then calls meStartujKalkulaciju. That method raises EpKalkulacijaLoad, then
 * meNapuniDataSet runs the procedure, raising EpKalkulacijaDeriveParameters so handlers can add
 * parameters. It maps each row into EpKalkulativniElementi and one field into EpPoljaKalkulacije.
 * The fields are placed in gbKalkulacija, the side panel is filled from EpProperties, EpJava is
 * built over both collections and focus is set. Save checks mandatory fields before raising
 * EpSacuvajKalkulaciju with true, and cancel raises it with false and restores the loaded values.
 */
using System;
using System.Windows.Forms;
using BazneKlase;
using Albeno.Windows.Controls.GalromexDialogs;
using AltaZo.Kalkulacija.Events;
using System.Data;
using AltaZo.Base;

namespace AltaZo.Kalkulacija
{
    public class UnosKalkulacijeNew : System.Windows.Forms.UserControl
    {
        #region Delegati i dogadjaji koji se zovu iz obe klase

        /// <summary>
        /// Raised by meSacuvajKalkulacija with true after the mandatory-field check passes, and by
        /// mePonistiKalkulacija with false before the fields are reset.
        /// </summary>
        public delegate void EpSacuvajKalkEventHandler(object sender, AltaZo.Kalkulacija.Events.EpSacuvajKalkEventArgs skea);
        [System.ComponentModel.Category("AlbeNo Events")]
        [System.ComponentModel.Description("Da li je dozvoljeno sacuvati kalkulaciju")]
        public event UnosKalkulacijeNew.EpSacuvajKalkEventHandler EpSacuvajKalkulaciju;
        /// <summary>
        /// Invokes the handlers only when at least one is attached, so raising with no subscribers
        /// does nothing.
        /// </summary>
        protected virtual void OnEpSacuvajKalkulaciju(AltaZo.Kalkulacija.Events.EpSacuvajKalkEventArgs skea)
        {
            if (EpSacuvajKalkulaciju != null)
            {
                EpSacuvajKalkulaciju(this, skea);
            }
        }

        //EventHandler za derive parameters
        public delegate void EpKalkulacijaEventHandler(object sender, EpKalkulacijaEventArgs e);
        /// <summary>
        /// Raised by meNapuniDataSet with dc after its command type and procedure name are set and
        /// before ExecuteQuery runs, so handlers can attach the procedure's parameters to that same
        /// client.
        /// </summary>
        [System.ComponentModel.Category("AlbeNo Events")]
        [System.ComponentModel.Description("Derive parameters za Sp")]
        public event UnosKalkulacijeNew.EpKalkulacijaEventHandler EpKalkulacijaDeriveParameters;
        protected virtual void OnEpKalkulacijaDeriveParameters(EpKalkulacijaEventArgs e)
        {
            if (EpKalkulacijaDeriveParameters != null)
            {
                EpKalkulacijaDeriveParameters(this, e);
            }
        }

        //EventHandler za parametre kalkulacije
        public delegate void EpKalkulacijaLoadEventHandler(object sender, EpKalkulacijaLoadEventArgs e);
        /// <summary>
        /// Raised first in meStartujKalkulaciju, with the EpProperties object, before
        /// meNapuniDataSet or meSrediNaziveObjekata read any of its values.
        /// </summary>
        [System.ComponentModel.Description("Parametri kalkulacije")]
        [System.ComponentModel.Category("AlbeNo Events")]
        public event UnosKalkulacijeNew.EpKalkulacijaLoadEventHandler EpKalkulacijaLoad;
        protected virtual void OnEpKalkulacijaLoad(EpKalkulacijaLoadEventArgs e)
        {
            if (EpKalkulacijaLoad != null)
            {
                EpKalkulacijaLoad(this, e);
            }
        }
        #endregion

        private AltaZo.Base.EpLabelaBase tbCenovnikVpCena;
        private AltaZo.Base.EpLabelaBase tbCenovnikMpCena;
        private AltaZo.Base.EpLabelaBase labCenovnikMpcena;
        private AltaZo.Base.EpLabelaBase labCenovnikVpcena;
        public System.Windows.Forms.CheckBox chkVrednosti;
        private AltaZo.Base.EpLabelaBase lblNazivArtikla;
        public System.Windows.Forms.Panel gbKalkulacija;
        private EpDugmeKalkAll epDugmePonisti;
        private EpDugmeKalkAll epDugmeSacuvaj;
        private System.Windows.Forms.Panel panel1;
        public AltaZo.Base.EpLabelaBase labDatum;
        public AltaZo.Base.EpLabelaBase tbDatumVaznostiOd;
        public AltaZo.Base.EpLabelaBase labDatumVaznostiOd;
        private AltaZo.Base.EpLabelaBase edJme;
        private AltaZo.Base.EpLabelaBase edKolicina;
        public AltaZo.Base.EpLabelaBase lblKojiDatum;

        /// <summary>
        /// The three public fields below must be assigned by the host before meStartujKalkulaciju,
        /// which dereferences dc and EpProperties without null checks.
        /// </summary>
        private System.ComponentModel.Container components = null;
        //Kolekcija kalkulativnih elemenata na formi
        //Kad se iz DB povuku podaci popuni se ova kolekcija
        //Na formi se smesta onoliko polja u koliki vrednost Da_Li_Se_Prikazuje je true
        //sva ostala prebacuju u polje tipa PoljeKontraRacun
        //i smestaju u kolekciju EpPoljaKalkulacije
        public EpKalElCollection EpKalkulativniElementi = null;
        //Kolekcija kalkulacionih polja koji predstavljaju kalkulaciju na formi
        public EpObjectCollection EpPoljaKalkulacije = null;
        //Objekat klase EpKalkProperties koji sadrzi najrazlicitije parametre kalkulacije
        public EpKalkProperties EpProperties = null;
        //data client klasa
        public DataClient dc = null;
        /// <summary>
        /// Built only after the fields are placed in the panel, from EpPoljaKalkulacije and
        /// EpKalkulativniElementi.
        /// </summary>
        public EpJava EpJavaVS = null;

        /// <summary>
        /// The button captions from the designer are replaced here by bfMojCaption results. The
        /// same keys are set as pIdLexeme on the buttons.
        /// </summary>
        public UnosKalkulacijeNew()
        {
            this.InitializeComponent();
            this.epDugmePonisti.Text = BazneKlase.BazneFunkcije.bfMojCaption("21");
            this.epDugmeSacuvaj.Text = BazneKlase.BazneFunkcije.bfMojCaption("22");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out gbKalkulacija as the scrolling area that will hold the field controls, plus a
        /// right-hand panel of read-only labels. chkVrednosti starts checked and is wired to
        /// mechkVrednosti, so a later uncheck in meSrediNaziveObjekata raises CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkVrednosti = new System.Windows.Forms.CheckBox();
            this.gbKalkulacija = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.epDugmeSacuvaj = new AltaZo.Kalkulacija.EpDugmeKalkAll();
            this.epDugmePonisti = new AltaZo.Kalkulacija.EpDugmeKalkAll();
            this.edJme = new AltaZo.Base.EpLabelaBase();
            this.edKolicina = new AltaZo.Base.EpLabelaBase();
            this.tbDatumVaznostiOd = new AltaZo.Base.EpLabelaBase();
            this.labDatumVaznostiOd = new AltaZo.Base.EpLabelaBase();
            this.lblKojiDatum = new AltaZo.Base.EpLabelaBase();
            this.tbCenovnikMpCena = new AltaZo.Base.EpLabelaBase();
            this.lblNazivArtikla = new AltaZo.Base.EpLabelaBase();
            this.labCenovnikMpcena = new AltaZo.Base.EpLabelaBase();
            this.tbCenovnikVpCena = new AltaZo.Base.EpLabelaBase();
            this.labDatum = new AltaZo.Base.EpLabelaBase();
            this.labCenovnikVpcena = new AltaZo.Base.EpLabelaBase();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkVrednosti
            // 
            this.chkVrednosti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVrednosti.BackColor = System.Drawing.SystemColors.Control;
            this.chkVrednosti.Checked = true;
            this.chkVrednosti.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVrednosti.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkVrednosti.ForeColor = System.Drawing.Color.Black;
            this.chkVrednosti.Location = new System.Drawing.Point(726, 10);
            this.chkVrednosti.Name = "chkVrednosti";
            this.chkVrednosti.Size = new System.Drawing.Size(154, 24);
            this.chkVrednosti.TabIndex = 9;
            this.chkVrednosti.TabStop = false;
            this.chkVrednosti.Text = "Unosim vrednost";
            this.chkVrednosti.UseVisualStyleBackColor = false;
            this.chkVrednosti.CheckedChanged += new System.EventHandler(this.mechkVrednosti);
            // 
            // gbKalkulacija
            // 
            this.gbKalkulacija.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbKalkulacija.AutoScroll = true;
            this.gbKalkulacija.BackColor = System.Drawing.SystemColors.Control;
            this.gbKalkulacija.Location = new System.Drawing.Point(0, 0);
            this.gbKalkulacija.Name = "gbKalkulacija";
            this.gbKalkulacija.Size = new System.Drawing.Size(707, 668);
            this.gbKalkulacija.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.edJme);
            this.panel1.Controls.Add(this.edKolicina);
            this.panel1.Controls.Add(this.tbDatumVaznostiOd);
            this.panel1.Controls.Add(this.labDatumVaznostiOd);
            this.panel1.Controls.Add(this.lblKojiDatum);
            this.panel1.Controls.Add(this.tbCenovnikMpCena);
            this.panel1.Controls.Add(this.lblNazivArtikla);
            this.panel1.Controls.Add(this.labCenovnikMpcena);
            this.panel1.Controls.Add(this.tbCenovnikVpCena);
            this.panel1.Controls.Add(this.labDatum);
            this.panel1.Controls.Add(this.labCenovnikVpcena);
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(709, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(186, 664);
            this.panel1.TabIndex = 19;
            // 
            // epDugmeSacuvaj
            // 
            this.epDugmeSacuvaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.epDugmeSacuvaj.BackColor = System.Drawing.SystemColors.Control;
            this.epDugmeSacuvaj.DefColor = true;
            this.epDugmeSacuvaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.epDugmeSacuvaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epDugmeSacuvaj.ForeColor = System.Drawing.Color.Black;
            this.epDugmeSacuvaj.Location = new System.Drawing.Point(726, 602);
            this.epDugmeSacuvaj.mojDefColor = System.Drawing.SystemColors.Control;
            this.epDugmeSacuvaj.mojDefForeColor = System.Drawing.Color.Black;
            this.epDugmeSacuvaj.Name = "epDugmeSacuvaj";
            this.epDugmeSacuvaj.pBojaOkvira = System.Drawing.SystemColors.Control;
            this.epDugmeSacuvaj.pIdLexeme = 22;
            this.epDugmeSacuvaj.pKojiRpt = null;
            this.epDugmeSacuvaj.pKoristimFlatStyle = false;
            this.epDugmeSacuvaj.Size = new System.Drawing.Size(154, 30);
            this.epDugmeSacuvaj.TabIndex = 17;
            this.epDugmeSacuvaj.Text = "Sacuvaj";
            this.epDugmeSacuvaj.UseVisualStyleBackColor = false;
            // 
            // epDugmePonisti
            // 
            this.epDugmePonisti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.epDugmePonisti.BackColor = System.Drawing.SystemColors.Control;
            this.epDugmePonisti.DefColor = true;
            this.epDugmePonisti.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.epDugmePonisti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.epDugmePonisti.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epDugmePonisti.ForeColor = System.Drawing.Color.Black;
            this.epDugmePonisti.Location = new System.Drawing.Point(726, 560);
            this.epDugmePonisti.mojDefColor = System.Drawing.SystemColors.Control;
            this.epDugmePonisti.mojDefForeColor = System.Drawing.Color.Black;
            this.epDugmePonisti.Name = "epDugmePonisti";
            this.epDugmePonisti.pBojaOkvira = System.Drawing.SystemColors.Control;
            this.epDugmePonisti.pIdLexeme = 21;
            this.epDugmePonisti.pKojiRpt = null;
            this.epDugmePonisti.pKoristimFlatStyle = false;
            this.epDugmePonisti.Size = new System.Drawing.Size(154, 30);
            this.epDugmePonisti.TabIndex = 18;
            this.epDugmePonisti.TabStop = false;
            this.epDugmePonisti.Text = "Poništi";
            this.epDugmePonisti.UseVisualStyleBackColor = false;
            // 
            // edJme
            // 
            this.edJme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edJme.BackColor = System.Drawing.Color.White;
            this.edJme.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edJme.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edJme.ForeColor = System.Drawing.Color.IndianRed;
            this.edJme.Location = new System.Drawing.Point(108, 500);
            this.edJme.Name = "edJme";
            this.edJme.pIdLexeme = 0;
            this.edJme.Size = new System.Drawing.Size(61, 25);
            this.edJme.TabIndex = 13;
            this.edJme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edKolicina
            // 
            this.edKolicina.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edKolicina.BackColor = System.Drawing.Color.White;
            this.edKolicina.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edKolicina.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edKolicina.ForeColor = System.Drawing.Color.IndianRed;
            this.edKolicina.Location = new System.Drawing.Point(15, 500);
            this.edKolicina.Name = "edKolicina";
            this.edKolicina.pIdLexeme = 0;
            this.edKolicina.Size = new System.Drawing.Size(91, 25);
            this.edKolicina.TabIndex = 12;
            this.edKolicina.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDatumVaznostiOd
            // 
            this.tbDatumVaznostiOd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDatumVaznostiOd.BackColor = System.Drawing.Color.White;
            this.tbDatumVaznostiOd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDatumVaznostiOd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbDatumVaznostiOd.ForeColor = System.Drawing.Color.Black;
            this.tbDatumVaznostiOd.Location = new System.Drawing.Point(15, 228);
            this.tbDatumVaznostiOd.Name = "tbDatumVaznostiOd";
            this.tbDatumVaznostiOd.pIdLexeme = 0;
            this.tbDatumVaznostiOd.Size = new System.Drawing.Size(154, 25);
            this.tbDatumVaznostiOd.TabIndex = 8;
            this.tbDatumVaznostiOd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labDatumVaznostiOd
            // 
            this.labDatumVaznostiOd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labDatumVaznostiOd.BackColor = System.Drawing.SystemColors.Control;
            this.labDatumVaznostiOd.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.labDatumVaznostiOd.ForeColor = System.Drawing.Color.Black;
            this.labDatumVaznostiOd.Location = new System.Drawing.Point(15, 200);
            this.labDatumVaznostiOd.Name = "labDatumVaznostiOd";
            this.labDatumVaznostiOd.pIdLexeme = 0;
            this.labDatumVaznostiOd.Size = new System.Drawing.Size(154, 25);
            this.labDatumVaznostiOd.TabIndex = 7;
            this.labDatumVaznostiOd.Text = "Datum vaznosti od";
            this.labDatumVaznostiOd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKojiDatum
            // 
            this.lblKojiDatum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKojiDatum.BackColor = System.Drawing.Color.White;
            this.lblKojiDatum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKojiDatum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKojiDatum.ForeColor = System.Drawing.Color.IndianRed;
            this.lblKojiDatum.Location = new System.Drawing.Point(15, 73);
            this.lblKojiDatum.Name = "lblKojiDatum";
            this.lblKojiDatum.pIdLexeme = 0;
            this.lblKojiDatum.Size = new System.Drawing.Size(154, 25);
            this.lblKojiDatum.TabIndex = 6;
            this.lblKojiDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbCenovnikMpCena
            // 
            this.tbCenovnikMpCena.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCenovnikMpCena.BackColor = System.Drawing.Color.White;
            this.tbCenovnikMpCena.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCenovnikMpCena.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCenovnikMpCena.ForeColor = System.Drawing.Color.Black;
            this.tbCenovnikMpCena.Location = new System.Drawing.Point(15, 333);
            this.tbCenovnikMpCena.Name = "tbCenovnikMpCena";
            this.tbCenovnikMpCena.pIdLexeme = 0;
            this.tbCenovnikMpCena.Size = new System.Drawing.Size(154, 25);
            this.tbCenovnikMpCena.TabIndex = 3;
            this.tbCenovnikMpCena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNazivArtikla
            // 
            this.lblNazivArtikla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNazivArtikla.BackColor = System.Drawing.Color.White;
            this.lblNazivArtikla.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNazivArtikla.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.lblNazivArtikla.ForeColor = System.Drawing.Color.IndianRed;
            this.lblNazivArtikla.Location = new System.Drawing.Point(15, 393);
            this.lblNazivArtikla.Name = "lblNazivArtikla";
            this.lblNazivArtikla.pIdLexeme = 0;
            this.lblNazivArtikla.Size = new System.Drawing.Size(154, 105);
            this.lblNazivArtikla.TabIndex = 11;
            this.lblNazivArtikla.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNazivArtikla.UseMnemonic = false;
            // 
            // labCenovnikMpcena
            // 
            this.labCenovnikMpcena.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labCenovnikMpcena.BackColor = System.Drawing.SystemColors.Control;
            this.labCenovnikMpcena.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labCenovnikMpcena.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labCenovnikMpcena.ForeColor = System.Drawing.Color.Black;
            this.labCenovnikMpcena.Location = new System.Drawing.Point(15, 306);
            this.labCenovnikMpcena.Name = "labCenovnikMpcena";
            this.labCenovnikMpcena.pIdLexeme = 0;
            this.labCenovnikMpcena.Size = new System.Drawing.Size(154, 25);
            this.labCenovnikMpcena.TabIndex = 2;
            this.labCenovnikMpcena.Text = "MP Cena";
            this.labCenovnikMpcena.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbCenovnikVpCena
            // 
            this.tbCenovnikVpCena.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCenovnikVpCena.BackColor = System.Drawing.Color.White;
            this.tbCenovnikVpCena.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCenovnikVpCena.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCenovnikVpCena.ForeColor = System.Drawing.Color.Black;
            this.tbCenovnikVpCena.Location = new System.Drawing.Point(15, 281);
            this.tbCenovnikVpCena.Name = "tbCenovnikVpCena";
            this.tbCenovnikVpCena.pIdLexeme = 0;
            this.tbCenovnikVpCena.Size = new System.Drawing.Size(154, 25);
            this.tbCenovnikVpCena.TabIndex = 4;
            this.tbCenovnikVpCena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labDatum
            // 
            this.labDatum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labDatum.BackColor = System.Drawing.Color.Transparent;
            this.labDatum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labDatum.ForeColor = System.Drawing.Color.Black;
            this.labDatum.Location = new System.Drawing.Point(15, 45);
            this.labDatum.Name = "labDatum";
            this.labDatum.pIdLexeme = 0;
            this.labDatum.Size = new System.Drawing.Size(154, 25);
            this.labDatum.TabIndex = 5;
            this.labDatum.Text = "Datum";
            this.labDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labCenovnikVpcena
            // 
            this.labCenovnikVpcena.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labCenovnikVpcena.BackColor = System.Drawing.SystemColors.Control;
            this.labCenovnikVpcena.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labCenovnikVpcena.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labCenovnikVpcena.ForeColor = System.Drawing.Color.Black;
            this.labCenovnikVpcena.Location = new System.Drawing.Point(15, 256);
            this.labCenovnikVpcena.Name = "labCenovnikVpcena";
            this.labCenovnikVpcena.pIdLexeme = 0;
            this.labCenovnikVpcena.Size = new System.Drawing.Size(154, 23);
            this.labCenovnikVpcena.TabIndex = 0;
            this.labCenovnikVpcena.Text = "VP Cena";
            this.labCenovnikVpcena.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UnosKalkulacijeNew
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.epDugmeSacuvaj);
            this.Controls.Add(this.epDugmePonisti);
            this.Controls.Add(this.gbKalkulacija);
            this.Controls.Add(this.chkVrednosti);
            this.Controls.Add(this.panel1);
            this.Name = "UnosKalkulacijeNew";
            this.Size = new System.Drawing.Size(898, 668);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region Metode

        /// <summary>
        /// Does nothing in the designer. If the load fails, meNapuniDataSet has already shown the
        /// error, and the control is neither filled nor made visible.
        /// </summary>
        public void meStartujKalkulaciju()
        {
            if (!this.DesignMode)
            {
                // Resets a shared static flag before the calculation is loaded.
                BibliotekaKlasa.Class1.pZakljucajNas = false;
                EpKalkulacijaLoadEventArgs e = new EpKalkulacijaLoadEventArgs(EpProperties);
                OnEpKalkulacijaLoad(e);
                if (meNapuniDataSet() == true)
                {//Ovde ubacim u panel objekte po rednom broju
                    // Each field gets the current quantity and rate before it is shown. The panel
                    // receives fields in row order, so a field's position in
                    // gbKalkulacija.Controls equals the Count - 1 index it was built with.
                    foreach (KalElementObject k in EpPoljaKalkulacije)
                    {
                        k.EpKolicinaArtikla = EpProperties.EpKolicinaArtikla;
                        k.EpKurs = EpProperties.EpKurs;
                        k.Visible = true;
                        gbKalkulacija.Controls.Add((Control)k);
                    }
                    // Runs before focus is placed below. If it unchecks chkVrednosti,
                    // meDisableVrednosti first focuses control 0, and the lines below then move
                    // focus to the chosen field.
                    meSrediNaziveObjekata();
                    EpJavaVS = new EpJava(EpPoljaKalkulacije, EpKalkulativniElementi);

                    // Passing true also invalidates every child control, so the newly added fields
                    // repaint.
                    this.Invalidate(true);
                    int id = 0;
                    try
                    {
                        // Picks the first field, in panel order, whose element is marked for
                        // entry. A panel control that is not a KalElementObject throws an
                        // InvalidCastException, which is shown to the user, and id keeps the value
                        // found so far.
                        foreach (Control _item in gbKalkulacija.Controls)
                        {
                            KalElementObject c = (KalElementObject)_item;
                            if (c.KalkEl.Da_Li_Se_unosi == true)
                            {
                                id = c.EpKalkElIndex;
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        PorukaDlg.PrikaziGresku(ex.Message);
                    }

                    // If no element is marked for entry, id stays 0 and focus goes to the first
                    // control. An empty panel sets no focus.
                    if (gbKalkulacija.Controls.Count > 0)
                    {
                        // FindForm returns null when the control is not yet on a form, so the
                        // control must be hosted before this runs. SelectNextControl then moves
                        // forward from that field, wrapping and including nested controls.
                        this.FindForm().ActiveControl = gbKalkulacija.Controls[id];
                        gbKalkulacija.SelectNextControl(gbKalkulacija.Controls[id], true, true, true, true);
                    }

                    // Placed on top and filling its parent only after a successful load.
                    this.BringToFront();
                    this.Dock = DockStyle.Fill;
                    this.Visible = true;
                }
            }
        }

        /// <summary>
        /// Reruns the same procedure without raising EpKalkulacijaDeriveParameters and rebuilds
        /// only EpKalkulativniElementi, leaving EpPoljaKalkulacije and the panel unchanged. It
        /// returns the new collection, or null when the result reports an error or an exception
        /// occurs.
        /// </summary>
        public EpKalElCollection DajPoslednjuKalkulaciju()
        {
            bool myVvd = true;
            try
            {
                dc.Type = CommandType.StoredProcedure;

                // When EpPoEanu is true the EAN variant of the procedure is called, otherwise the
                // plain one.
                dc.Text = (EpProperties.EpPoEanu == false) ? EpProperties.EpKojaStorProcedura : EpProperties.EpKojaStorProceduraEan;

                DataSet ds = dc.ExecuteQuery();

                // On IsError, or with no data object, EpKalkulativniElementi keeps its previous
                // contents and the method returns null.
                if (ds.IsError == false && (System.Data.DataSet)ds.Object != null)
                {
                    EpKalkulativniElementi = null;
                    EpKalkulativniElementi = new EpKalElCollection();

                    System.Data.DataSet result = (System.Data.DataSet)ds.Object;
                    // A second table, when present, carries the calculation record key in column 0
                    // and its date in column 1 of its first row. With only one table both stay at
                    // their defaults.
                    if (result.Tables.Count > 1)
                    {
                        EpKalkulativniElementi.FkSlogaKalkulacije =
                          Util.meConvert2Int32(result.Tables[1].Rows[0][0].ToString());

                        EpKalkulativniElementi.DatumSlogaKalkulacije =
                         Util.meConvert2DateTime(result.Tables[1].Rows[0][1].ToString());
                    }

                    // Column 0 of each row is not read. Columns 1 through 27 map in fixed order to
                    // the element's properties, so the procedure's column order must match this
                    // list.
                    foreach (DataRow row in result.Tables[0].Rows)
                    {
                        KalElement el = new KalElement();
                        el.Id = Util.meConvert2Int32(row.ItemArray.GetValue(1).ToString());
                        el.Fk_VrstaDokumentSet = Util.meConvert2Int32(row.ItemArray.GetValue(2).ToString());
                        el.Redni_Broj_KalEle = Util.meConvert2Int16(row.ItemArray.GetValue(3).ToString());
                        el.Fk_St_43 = Util.meConvert2Int32(row.ItemArray.GetValue(4).ToString());
                        el.NazivFk_St_43 = row.ItemArray.GetValue(5).ToString();
                        el.Da_Li_Se_Prikazuje = Util.meConvert2Bool(row.ItemArray.GetValue(6).ToString());
                        el.Duzina_Polja = Util.meConvert2Int16(row.ItemArray.GetValue(7).ToString());
                        el.Duzina_Decimala = Util.meConvert2Int16(row.ItemArray.GetValue(8).ToString());
                        el.Zaokruzenje_Na = Util.meConvert2Int16(row.ItemArray.GetValue(9).ToString());
                        el.Da_Li_Obavezno_Polje = Util.meConvert2Bool(row.ItemArray.GetValue(10).ToString());
                        el.Da_Li_Se_unosi = Util.meConvert2Bool(row.ItemArray.GetValue(11).ToString());
                        el.Default_Vrednost = Util.meConvert2Decimal(row.ItemArray.GetValue(12).ToString());
                        el.Procedura_Def_Vred = row.ItemArray.GetValue(13).ToString();
                        el.Procedura_Vraca_Vrednost = row.ItemArray.GetValue(14).ToString();
                        el.Procedura_Browse = row.ItemArray.GetValue(15).ToString();
                        el.If_Polje = row.ItemArray.GetValue(16).ToString();
                        el.If_Operator = row.ItemArray.GetValue(17).ToString();
                        el.If_Uslov = row.ItemArray.GetValue(18).ToString();
                        el.If_Then = row.ItemArray.GetValue(19).ToString();
                        el.If_Else = row.ItemArray.GetValue(20).ToString();
                        el.Formula = row.ItemArray.GetValue(21).ToString();
                        el.SkrNazivFk_St_43 = row.ItemArray.GetValue(22).ToString();
                        el.Vrednost = Util.meConvert2Decimal(row.ItemArray.GetValue(23).ToString());
                        el.PROCENAT = row.ItemArray.GetValue(24).ToString();
                        el.DaliMozeNegativno = Util.meConvert2Bool(row.ItemArray.GetValue(25).ToString());
                        el.OpsegOd = Util.meConvert2Decimal(row.ItemArray.GetValue(26).ToString());
                        el.OpsegDo = Util.meConvert2Decimal(row.ItemArray.GetValue(27).ToString());

                        // Keeps the loaded value as the baseline before any user edits.
                        el.OldValueVrednost = el.Vrednost;

                        el.EpKalElNow.EpKurs = EpProperties.EpKurs;
                        el.EpKalElNow.EpKolicinaArtikla = EpProperties.EpKolicinaArtikla;
                        el.EpKalElNow.EpGlCena = el.Vrednost;
                        // The line value is the unit value times quantity. For example, Vrednost
                        // 12.50 with quantity 4 gives 50.00.
                        el.EpKalElNow.EpGlVrednost = el.Vrednost * EpProperties.EpKolicinaArtikla;

                        EpKalkulativniElementi.Add(el);
                    }
                }
                else
                {
                    myVvd = false;
                }
            }
            catch (Exception ex)
            {
                Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(ex.Message);
                // An exception raised partway through the row loop leaves EpKalkulativniElementi
                // replaced by a partially filled collection, even though null is returned.
                myVvd = false;
            }
            return myVvd == true ? EpKalkulativniElementi : null;
        }

        public void meSacuvajKalkulacija()
        {
            // Nothing is raised when any mandatory field is still zero. The check itself shows the
            // list of missing fields.
            if (this.ProveriObaveznaPolja() == true)
            {
                OnEpSacuvajKalkulaciju(new EpSacuvajKalkEventArgs(this, true));
            }
        }

        /// <summary>
        /// EpPoljaKalkulacije must have been built by a successful meNapuniDataSet, otherwise the
        /// loop throws on null. An empty collection passes.
        /// </summary>
        private bool ProveriObaveznaPolja()
        {
            bool provera = true;
            string ispis = BazneKlase.BazneFunkcije.dajTextPoruke("4158") + " : \n";
            string pom = String.Empty;
            foreach (KalElementObject obj in EpPoljaKalkulacije)
            {
                // Only an EpGlCena of exactly zero counts as missing. A mandatory field holding a
                // negative or tiny nonzero value passes.
                if (obj.KalkEl.Da_Li_Obavezno_Polje && obj.EpGlCena == 0.0M)
                {
                    // Each missing field's name goes on its own line beneath the message header
                    // built above.
                    pom += obj.KalkEl.NazivFk_St_43 + "\n";
                }
            }

            if (pom != String.Empty)
            {
                provera = false;
                ispis += pom;
                Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(ispis);
            }

            return provera;
        }

        /// <summary>
        /// Handlers see the fields as edited, because the event is raised before each EpGlCena is
        /// reset to the Vrednost read from the procedure.
        /// </summary>
        public void mePonistiKalkulacija()
        {
            OnEpSacuvajKalkulaciju(new EpSacuvajKalkEventArgs(this, false));
            foreach (KalElementObject obj in EpPoljaKalkulacije)
            {
                obj.EpGlCena = obj.KalkEl.Vrednost;
            }
        }

        /// <summary>
        /// Returns true only after every row is mapped. A failed result or any exception returns
        /// false, and exceptions are also shown in an error dialog. In the designer it returns
        /// false at once.
        /// </summary>
        private bool meNapuniDataSet()
        {
            if (!this.DesignMode)
                try
                {
                    #region Indexi za postavljanje objekata na panel
                    // Layout counters passed to each field's constructor. Only displayed fields
                    // advance myXIndex, by 22, giving 2, 24, 46 and so on.
                    int myXIndex = 2;
                    int myYIndex = 2;
                    #endregion

                    #region Prosledjujem parametre
                    dc.Type = CommandType.StoredProcedure;

                    dc.Text = (EpProperties.EpPoEanu == false) ? EpProperties.EpKojaStorProcedura : EpProperties.EpKojaStorProceduraEan;

                    // Handlers get the live dc, so parameters they add go into the ExecuteQuery
                    // call below.
                    this.OnEpKalkulacijaDeriveParameters(new EpKalkulacijaEventArgs(this.dc));
                    #endregion

                    DataSet ds = dc.ExecuteQuery();

                    if (ds.IsError == false && (System.Data.DataSet)ds.Object != null)
                    {
                        #region Formiram parametre koji se vraćaju
                        // Both collections are replaced only after a good result. On failure the
                        // previous ones stay in place.
                        EpKalkulativniElementi = null;
                        EpPoljaKalkulacije = null;
                        EpKalkulativniElementi = new EpKalElCollection();
                        EpPoljaKalkulacije = new EpObjectCollection(); 
                        #endregion

                        #region Mapiranje slogova
                        System.Data.DataSet result = (System.Data.DataSet)ds.Object;
                        if (result.Tables.Count > 1)
                        {
                            EpKalkulativniElementi.FkSlogaKalkulacije =
                              Util.meConvert2Int32(result.Tables[1].Rows[0][0].ToString());

                            EpKalkulativniElementi.DatumSlogaKalkulacije =
                             Util.meConvert2DateTime(result.Tables[1].Rows[0][1].ToString());
                        }
                        foreach (DataRow row in result.Tables[0].Rows)
                        {
                            KalElement el = new KalElement();
                            el.Id = Util.meConvert2Int32(row.ItemArray.GetValue(1).ToString());
                            el.Fk_VrstaDokumentSet = Util.meConvert2Int32(row.ItemArray.GetValue(2).ToString());
                            el.Redni_Broj_KalEle = Util.meConvert2Int16(row.ItemArray.GetValue(3).ToString());
                            el.Fk_St_43 = Util.meConvert2Int32(row.ItemArray.GetValue(4).ToString());
                            el.NazivFk_St_43 = row.ItemArray.GetValue(5).ToString();
                            el.Da_Li_Se_Prikazuje = Util.meConvert2Bool(row.ItemArray.GetValue(6).ToString());
                            el.Duzina_Polja = Util.meConvert2Int16(row.ItemArray.GetValue(7).ToString());
                            el.Duzina_Decimala = Util.meConvert2Int16(row.ItemArray.GetValue(8).ToString());
                            el.Zaokruzenje_Na = Util.meConvert2Int16(row.ItemArray.GetValue(9).ToString());
                            el.Da_Li_Obavezno_Polje = Util.meConvert2Bool(row.ItemArray.GetValue(10).ToString());
                            el.Da_Li_Se_unosi = Util.meConvert2Bool(row.ItemArray.GetValue(11).ToString());
                            el.Default_Vrednost = Util.meConvert2Decimal(row.ItemArray.GetValue(12).ToString());
                            el.Procedura_Def_Vred = row.ItemArray.GetValue(13).ToString();
                            el.Procedura_Vraca_Vrednost = row.ItemArray.GetValue(14).ToString();
                            el.Procedura_Browse = row.ItemArray.GetValue(15).ToString();
                            el.If_Polje = row.ItemArray.GetValue(16).ToString();
                            el.If_Operator = row.ItemArray.GetValue(17).ToString();
                            el.If_Uslov = row.ItemArray.GetValue(18).ToString();
                            el.If_Then = row.ItemArray.GetValue(19).ToString();
                            el.If_Else = row.ItemArray.GetValue(20).ToString();
                            el.Formula = row.ItemArray.GetValue(21).ToString();
                            el.SkrNazivFk_St_43 = row.ItemArray.GetValue(22).ToString();
                            el.Vrednost = Util.meConvert2Decimal(row.ItemArray.GetValue(23).ToString());
                            el.PROCENAT = row.ItemArray.GetValue(24).ToString();
                            el.DaliMozeNegativno = Util.meConvert2Bool(row.ItemArray.GetValue(25).ToString());
                            el.OpsegOd = Util.meConvert2Decimal(row.ItemArray.GetValue(26).ToString());
                            el.OpsegDo = Util.meConvert2Decimal(row.ItemArray.GetValue(27).ToString());

                            el.OldValueVrednost = el.Vrednost;

                            el.EpKalElNow.EpKurs = EpProperties.EpKurs;
                            el.EpKalElNow.EpKolicinaArtikla = EpProperties.EpKolicinaArtikla;
                            el.EpKalElNow.EpGlCena = el.Vrednost;
                            el.EpKalElNow.EpGlVrednost = el.Vrednost * EpProperties.EpKolicinaArtikla;

                            EpKalkulativniElementi.Add(el);

                            // Every row yields exactly one field, so EpPoljaKalkulacije matches
                            // EpKalkulativniElementi one to one and in order. Displayed rows
                            // become a percent field for "%", a PoljeKonsult (which also gets the
                            // document date) for "T", and an entry field for any other value.
                            if (el.Da_Li_Se_Prikazuje == true)
                            {
                                switch (el.PROCENAT)
                                {
                                    case "%":
                                        // EpKalkulativniElementi.Count - 1 is the index of the
                                        // element just added, which links the field back to its
                                        // element.
                                        PoljeProcenat p =
                                            new PoljeProcenat(el,
                                                              EpKalkulativniElementi.Count - 1, myXIndex,
                                                              myYIndex);
                                        p.EpGlCena = el.Vrednost;
                                        EpPoljaKalkulacije.Add(p);
                                        break;
                                    case "T":
                                        PoljeKonsult pk =
                                            new PoljeKonsult(el,
                                                             EpKalkulativniElementi.Count - 1, myXIndex,
                                                             myYIndex, EpProperties.EpDatumDokumenta);
                                        pk.EpGlCena = el.Vrednost;
                                        EpPoljaKalkulacije.Add(pk);
                                        break;
                                    default:
                                        PoljeUnos pu =
                                            new PoljeUnos(el,
                                                          EpKalkulativniElementi.Count - 1, myXIndex, myYIndex,
                                                          true);
                                        pu.EpGlCena = el.Vrednost;
                                        // Only the entry field and the hidden field set
                                        // EpGlVrednost here. The percent and T fields set only
                                        // EpGlCena.
                                        pu.EpGlVrednost = el.Vrednost * EpProperties.EpKolicinaArtikla;
                                        EpPoljaKalkulacije.Add(pu);
                                        break;
                                }

                                myXIndex += 22;
                            }
                            else
                            {
                                // Rows that are not displayed still take part in the calculation
                                // as a PoljeKontraRacun. It is built with the current myXIndex,
                                // which does not advance, and a y value shifted by -800, so 2
                                // becomes -798.
                                PoljeKontraRacun c =
                                    new PoljeKontraRacun(el,
                                                         EpKalkulativniElementi.Count - 1, myXIndex,
                                                         myYIndex - 800);

                                c.EpGlCena = el.Vrednost;
                                c.EpGlVrednost = el.Vrednost * EpProperties.EpKolicinaArtikla;
                                EpPoljaKalkulacije.Add(c);
                            }
                        }
                        #endregion

                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(ex.Message);
                }
            return false;

        }

        /// <summary>
        /// Fills the side panel and the checkbox from EpProperties. The price and date blocks run
        /// in order, so a later block can hide what an earlier one showed, and nothing here shows
        /// it again.
        /// </summary>
        private void meSrediNaziveObjekata()
        {
            if (!this.DesignMode)
            {
                // With zero quantity value entry is switched off. Setting Checked to false raises
                // CheckedChanged, which runs meDisableVrednosti(false), but only if the box was
                // still checked.
                if (EpProperties.EpKolicinaArtikla == 0.00M)
                {
                    chkVrednosti.Checked = false;
                    chkVrednosti.Visible = false;
                }

                chkVrednosti.Text = EpProperties.EpNazivChkUnosVrednosti;
                labDatum.Text = EpProperties.EpNazivDatum;
                lblKojiDatum.Text = EpProperties.EpDatumDokumenta.ToShortDateString();
                // N3 gives three decimals with culture group separators. For example, 1234.5 shows
                // as 1,234.500 under a culture that uses a comma for grouping.
                this.edKolicina.Text = EpProperties.EpKolicinaArtikla.ToString("N3");
                this.edJme.Text = EpProperties.EpJmeArtikla;

                #region MPC

                // A zero retail price hides its label and value.
                if (EpProperties.EpCenovnikMpc != 0.00M)
                {
                    labCenovnikMpcena.Text = EpProperties.EpNazivCenovnikMpc;
                    // The #.00 format drops a leading zero, so 0.5 shows as .50. A nonzero decimal
                    // count then overwrites it, for example N3 shows 0.500.
                    tbCenovnikMpCena.Text = EpProperties.EpCenovnikMpc.ToString("#.00");
                    if (EpProperties.EpBrojDecimalaMPCene != 0)
                    {
                        tbCenovnikMpCena.Text = EpProperties.EpCenovnikMpc.ToString("N" + EpProperties.EpBrojDecimalaMPCene.ToString().Trim());
                    }
                    labCenovnikMpcena.Visible = true;
                    tbCenovnikMpCena.Visible = true;
                }
                else
                {
                    labCenovnikMpcena.Visible = false;
                    tbCenovnikMpCena.Visible = false;
                }

                #endregion MPC

                #region VPC

                // Same rule as the retail block above, applied to the wholesale price, its name
                // and EpBrojDecimalaVPCene.
                if (EpProperties.EpCenovnikVpc != 0.00M)
                {
                    labCenovnikVpcena.Text = EpProperties.EpNazivCenovnikVpc;
                    tbCenovnikVpCena.Text = EpProperties.EpCenovnikVpc.ToString("#.00");
                    if (EpProperties.EpBrojDecimalaVPCene != 0)
                    {
                        tbCenovnikVpCena.Text = EpProperties.EpCenovnikVpc.ToString("N" + EpProperties.EpBrojDecimalaVPCene.ToString().Trim());
                    }
                    labCenovnikVpcena.Visible = true;
                    tbCenovnikVpCena.Visible = true;
                }
                else
                {
                    labCenovnikVpcena.Visible = false;
                    tbCenovnikVpCena.Visible = false;
                }

                #endregion VPC

                #region MP i VP CENE skrivanje koji nemaju cene upisane pa nemaju ni datum vaznosti...

                // When the two prices sum to zero, both prices and the validity date are hidden.
                // This includes cases like 5 and -5, even though the blocks above had shown them.
                if ((EpProperties.EpCenovnikVpc + EpProperties.EpCenovnikMpc) == 0)
                {
                    this.tbCenovnikMpCena.Visible = this.tbCenovnikVpCena.Visible = this.labCenovnikMpcena.Visible = this.labCenovnikVpcena.Visible = this.labDatumVaznostiOd.Visible = tbDatumVaznostiOd.Visible = false;
                }

                #endregion MP i VP CENE skrivanje koji nemaju cene upisane pa nemaju ni datum vaznosti...

                this.lblNazivArtikla.Text = EpProperties.EpNazivArtikla;
                
                // The document date label and its value are always shown, whatever the prices
                // hold.
                this.labDatum.Visible = this.lblKojiDatum.Visible = true; 
                this.labDatumVaznostiOd.Text = EpProperties.EpNazivDatumaVaznostiOd.ToString();
                this.tbDatumVaznostiOd.Text = EpProperties.EpDatumVaznostiOd.ToString("dd.MM.yyyy");

                if (EpProperties.EpDatumVaznostiOd.Year <= 1900)
                {
                    labDatumVaznostiOd.Visible = false;
                    tbDatumVaznostiOd.Visible = false;
                }

            }
        }
        #endregion

        #region Eventi
        #region chkUlazIzlaz - Checked

        /// <summary>
        /// The checkbox state is passed straight through as the entry mode for the fields.
        /// </summary>
        private void mechkVrednosti(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                meDisableVrednosti(chkVrednosti.Checked);
            }
        }
        #endregion
        #region private void meDisableVrednosti()

        /// <summary>
        /// Reapplies quantity and rate to every field. It sets EpUnosimVrednost only on fields that
        /// are PoljeUnos or derive from it, then moves focus to the first panel control when the
        /// panel has any.
        /// </summary>
        private void meDisableVrednosti(bool pStaRadim)
        {
            if (!this.DesignMode)
            {
                foreach (KalElementObject k in EpPoljaKalkulacije)
                {
                    k.EpKolicinaArtikla = EpProperties.EpKolicinaArtikla;
                    k.EpKurs = EpProperties.EpKurs;
                    if (k is PoljeUnos)
                    {
                        ((PoljeUnos)k).EpUnosimVrednost = pStaRadim;
                    }
                }

                // FindForm must return a form here, so this step relies on the control already
                // being hosted on one.
                if (this.gbKalkulacija.Controls.Count > 0)
                {
                    this.FindForm().ActiveControl = this.gbKalkulacija.Controls[0];
                    this.FindForm().ActiveControl.Select();
                }
            }
        }
        #endregion
        #endregion
    }
}
