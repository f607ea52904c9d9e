/*
 * Loads calculation elements from a stored procedure, turns each row into a field control on a
 * scrolling panel, and shows side information such as price list prices, exchange rate, quantity,
 * dates and margins. meStartujKalkulaciju drives the load. It first raises EpKalkulacijaLoad so
 * the host can fill EpProperties, then meNapuniDataSet raises EpKalkulacijaDeriveParameters so the
 * host can add parameters to dc before the query runs. The host must assign dc and EpProperties
 * first, and the control must sit on a form because focus is set through FindForm. Save and cancel
 * are reported back through EpSacuvajKalkulaciju, with a flag telling which one happened.
 */
using System;
using System.Collections.Generic;
using Albeno.Windows.Controls.GalromexDialogs;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using AltaZo.Base;
using BazneKlase;
using BibliotekaKlasa;
using AltaZo.Kalkulacija.Events;
namespace AltaZo.Kalkulacija
{
    public class UnosKalkulacije : UserControl
    {
        /// <summary>
        /// InitializeComponent never creates this container, so Dispose releases it only if
        /// something else assigns it.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// Each row of the query's first table becomes one KalElement here, in row order, whether
        /// or not it is displayed. Each field control is created with its element's index in this
        /// collection.
        /// </summary>
        public EpKalElCollection EpKalkulativniElementi = null;
        /// <summary>
        /// Holds one field control per element, in the same order: PoljeProcenat, PoljeKonsult or
        /// PoljeUnos for displayed rows, and PoljeKontraRacun for hidden rows. It is replaced by a
        /// new collection on every successful load.
        /// </summary>
        public EpObjectCollection EpPoljaKalkulacije = null;
        /// <summary>
        /// Read by the load, label and margin code, so it must be assigned before
        /// meStartujKalkulaciju or filled by the EpKalkulacijaLoad handler.
        /// </summary>
        public EpKalkProperties EpProperties = null;

        /// <summary>
        /// Its Type and Text are overwritten with the stored procedure before each query, so the
        /// host only has to assign it and supply parameters.
        /// </summary>
        public DataClient dc = null;
        /// <summary>
        /// Null until a successful load in meStartujKalkulaciju builds it from both element
        /// collections.
        /// </summary>
        public EpJava EpJavaVS = null;

        /// <summary>
        /// Handler signatures for the three events below. Each event is backed by a private
        /// delegate field and raised through a protected virtual On method, which does nothing when
        /// no handler is attached.
        /// </summary>
        public delegate void EpKalkulacijaEventHandler(object sender, EpKalkulacijaEventArgs e);
        public delegate void EpKalkulacijaLoadEventHandler(object sender, EpKalkulacijaLoadEventArgs e);
        public delegate void EpSacuvajKalkEventHandler(object sender, EpSacuvajKalkEventArgs skea);

        

        private EpSacuvajKalkEventHandler sb;
        [Category("AlbeNo Events"), Description("Da li je dozvoljeno sacuvati kalkulaciju")]
        public event EpSacuvajKalkEventHandler EpSacuvajKalkulaciju
        {
            add
            {
                this.sb += value;
            }
            remove
            {
                this.sb -= value;
            }
        }
        /// <summary>
        /// Raised with a true flag by meSacuvajKalkulacija, only after validation passes, and with
        /// a false flag by mePonistiKalkulacija before the fields are reset.
        /// </summary>
        protected virtual void OnEpSacuvajKalkulaciju(EpSacuvajKalkEventArgs skea)
        {
            if (this.sb != null)
            {
                this.sb(this, skea);
            }
        }

        private EpKalkulacijaEventHandler sc;
        [Category("AlbeNo Events"), Description("Derive parameters za Sp")]
        public event EpKalkulacijaEventHandler EpKalkulacijaDeriveParameters
        {
            add
            {
                this.sc += value;
            }
            remove
            {
                this.sc -= value;
            }
        }
        /// <summary>
        /// Raised by meNapuniDataSet after dc.Type and dc.Text are set and before ExecuteQuery, so
        /// handlers can add stored procedure parameters to the data client carried in the
        /// arguments. DajPoslednjuKalkulaciju does not raise it.
        /// </summary>
        protected virtual void OnEpKalkulacijaDeriveParameters(EpKalkulacijaEventArgs e)
        {
            if (this.sc != null)
            {
                this.sc(this, e);
            }
        }

        private EpKalkulacijaLoadEventHandler sd;
        [Description("Parametri kalkulacije"), Category("AlbeNo Events")]
        public event EpKalkulacijaLoadEventHandler EpKalkulacijaLoad
        {
            add
            {
                this.sd += value;
            }
            remove
            {
                this.sd -= value;
            }
        }
        /// <summary>
        /// Raised first in meStartujKalkulaciju with EpProperties, before any query, so handlers
        /// can adjust the settings the load depends on.
        /// </summary>
        protected virtual void OnEpKalkulacijaLoad(EpKalkulacijaLoadEventArgs e)
        {
            if (this.sd != null)
            {
                this.sd(this, e);
            }
        }

        public GroupBox gbCenovnik;
        private EpLabelaBase epLabela1;
        private EpLabelaBase tbCenovnikVpCenaDev;
        private EpLabelaBase tbCenovnikMpCenaDev;
        private EpLabelaBase tbCenovnikVpCena;
        private EpLabelaBase tbCenovnikMpCena;
        private EpLabelaBase labCenovnikMpcena;
        private EpLabelaBase labCenovnikVpcena;
        /// <summary>
        /// Starts checked, so unchecking it in meSrediNaziveObjekata fires mechkVrednosti.
        /// </summary>
        public CheckBox chkVrednosti;
        public GroupBox gbDevizni;
        public EpLabelaBase lblKurs;
        public EpLabelaBase lblKojiKurs;
        public CheckBox chkDevizni;
        public EpLabelaBase labValuta;
        private EpLabelaBase epLabelaVpcPoPakovanju;
        private EpLabelaBase lblNazivArtikla;
        public EpLabelaBase labJme;
        private EpLabelaBase lblKolicina;
        public Panel gbKalkulacija;
        private EpDugmeKalkAll epDugmePonisti;
        private EpDugmeKalkAll epDugmeSacuvaj;
        private Panel panel1;
        public EpLabelaBase labDatum;
        public GroupBox gbDatumiCenovnik;
        public EpLabelaBase tbDatumVaznostiOd;
        public EpLabelaBase tbDatumZakljucenja;
        public EpLabelaBase labDatumZakljucenja;
        public EpLabelaBase labDatumVaznostiOd;
        public EpLabelaBase lblKojiDatum;
        /// <summary>
        /// These four are created with the control but are only configured and placed into panel1
        /// by UnosKalkulacijeMarzovnik. That happens only when a margin is set.
        /// </summary>
        public GroupBox groupBox1 = new GroupBox();
        private AltaZo.Base.EpLabelaBase epLabelaBase4 = new EpLabelaBase();
        private AltaZo.Base.EpLabelaBase epLabelaBase7 = new EpLabelaBase();
        private AltaZo.Base.EpLabelaBase epLabelaBase2 = new EpLabelaBase();
        private AltaZo.Base.EpLabelaBase epLabelaBase3 = new EpLabelaBase();

        public UnosKalkulacije()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Captions for these three controls are looked up by key through BazneFunkcije and
            // replace the designer texts set in InitializeComponent.
            this.epLabela1.Text = BazneFunkcije.bfMojCaption("9153");
            this.epDugmePonisti.Text = BazneFunkcije.bfMojCaption("21");
            this.epDugmeSacuvaj.Text = BazneFunkcije.bfMojCaption("22");
        }

        /// <summary>
        /// Shows the margin box and compacts the right-hand column. It is called last from
        /// meSrediNaziveObjekata, so EpProperties is already loaded when it reads the margins.
        /// </summary>
        private void UnosKalkulacijeMarzovnik()
        {
            // When the VPC and MPC margins add up to zero, nothing below runs and the designer
            // layout stays as it is.
            if(this.EpProperties.EpCenovnikMarzaMpc + this.EpProperties.EpCenovnikMarzaVpc==0) return;
            // Shrinks the price list box height from 159 to 132 and tightens the rows inside it.
            gbCenovnik.Location = new System.Drawing.Point(672, 219);
            gbCenovnik.Size = new System.Drawing.Size(114, 132);
            labCenovnikVpcena.Location = new System.Drawing.Point(5, 17);
            labCenovnikVpcena.Size = new System.Drawing.Size(104, 13);
            tbCenovnikVpCena.Location = new System.Drawing.Point(5, 32);
            tbCenovnikVpCena.Size = new System.Drawing.Size(104, 20);

            tbCenovnikMpCenaDev.Location = new System.Drawing.Point(5, 109);
            tbCenovnikMpCenaDev.Size = new System.Drawing.Size(104, 20);
            labCenovnikMpcena.Location = new System.Drawing.Point(5, 74);
            labCenovnikMpcena.Size = new System.Drawing.Size(104, 13);
            tbCenovnikMpCena.Location = new System.Drawing.Point(5, 89);
            tbCenovnikMpCena.Size = new System.Drawing.Size(104, 20);
            tbCenovnikMpCenaDev.Location = new System.Drawing.Point(5, 109);
            tbCenovnikMpCenaDev.Size = new System.Drawing.Size(104, 20);

            // Moves quantity, unit and article name up from rows 383 and 407 to 352 and 376, into
            // the space freed by the shorter price list box.
            lblKolicina.Location = new System.Drawing.Point(672, 352);
            lblKolicina.Size = new System.Drawing.Size(58, 22);
            labJme.Location = new System.Drawing.Point(732, 352);
            labJme.Size = new System.Drawing.Size(55, 22);
            lblNazivArtikla.Location = new System.Drawing.Point(672, 376);
            lblNazivArtikla.Size = new System.Drawing.Size(115, 73);
            epLabelaVpcPoPakovanju.Location = new System.Drawing.Point(672, 324);
            epLabelaVpcPoPakovanju.Size = new System.Drawing.Size(104, 23);

            this.epDugmePonisti.Size = new System.Drawing.Size(100, 30);
            this.epDugmeSacuvaj.Size = new System.Drawing.Size(100, 30);



            //
            // epLabelaBase7
            // 
            this.epLabelaBase7.BackColor = System.Drawing.Color.Transparent;
            // The VP caption and its value box epLabelaBase4 form the first row of the margin box.
            // The MP caption and epLabelaBase3 form the second. Both values are filled at the end
            // of this method.
            this.epLabelaBase7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.epLabelaBase7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase7.ForeColor = System.Drawing.Color.Black;
            this.epLabelaBase7.Location = new System.Drawing.Point(9, 18);
            this.epLabelaBase7.Name = "epLabelaBase7";
            this.epLabelaBase7.pIdLexeme = 0;
            this.epLabelaBase7.Size = new System.Drawing.Size(27, 13);
            this.epLabelaBase7.TabIndex = 0;
            this.epLabelaBase7.Text = "VP";
            this.epLabelaBase7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // epLabelaBase4
            // 
            this.epLabelaBase4.BackColor = System.Drawing.Color.Ivory;
            this.epLabelaBase4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.epLabelaBase4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase4.ForeColor = System.Drawing.Color.IndianRed;
            this.epLabelaBase4.Location = new System.Drawing.Point(36, 14);
            this.epLabelaBase4.Name = "epLabelaBase4";
            this.epLabelaBase4.pIdLexeme = 0;
            this.epLabelaBase4.Size = new System.Drawing.Size(73, 20);
            this.epLabelaBase4.TabIndex = 4;
            this.epLabelaBase4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase3
            // 
            this.epLabelaBase3.BackColor = System.Drawing.Color.Ivory;
            this.epLabelaBase3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.epLabelaBase3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase3.ForeColor = System.Drawing.Color.IndianRed;
            this.epLabelaBase3.Location = new System.Drawing.Point(36, 36);
            this.epLabelaBase3.Name = "epLabelaBase3";
            this.epLabelaBase3.pIdLexeme = 0;
            this.epLabelaBase3.Size = new System.Drawing.Size(73, 19);
            this.epLabelaBase3.TabIndex = 9;
            this.epLabelaBase3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase2
            // 
            this.epLabelaBase2.BackColor = System.Drawing.Color.Transparent;
            this.epLabelaBase2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.epLabelaBase2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase2.ForeColor = System.Drawing.Color.Black;
            this.epLabelaBase2.Location = new System.Drawing.Point(9, 39);
            this.epLabelaBase2.Name = "epLabelaBase2";
            this.epLabelaBase2.pIdLexeme = 0;
            this.epLabelaBase2.Size = new System.Drawing.Size(27, 13);
            this.epLabelaBase2.TabIndex = 8;
            this.epLabelaBase2.Text = "MP";
            this.epLabelaBase2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            // The margin box is placed at (8, 462) in panel1's coordinates, below the other side
            // panel content.
            this.groupBox1.Controls.Add(this.epLabelaBase3);
            this.groupBox1.Controls.Add(this.epLabelaBase2);
            this.groupBox1.Controls.Add(this.epLabelaBase4);
            this.groupBox1.Controls.Add(this.epLabelaBase7);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(8, 462);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(114, 58);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Maržovnik";
            this.panel1.Controls.Add(this.groupBox1);

            // Positions the cancel button 5 pixels in from the bottom-right corner of the
            // control's current size. For an 800x564 control with a 100x30 button, it lands at
            // (695, 529).
            this.epDugmePonisti.Location = new System.Drawing.Point(this.Size.Width - (this.epDugmePonisti.Size.Width + 5), this.Size.Height - (this.epDugmePonisti.Size.Height + 5));

            // Places the save button directly above the cancel button with a 3-pixel gap. In the
            // same example, y is 564 - 30 - 30 - 3 - 5 = 496. The x uses the cancel button's
            // width, which matches because both buttons were just set to 100x30.
            this.epDugmeSacuvaj.Location = new System.Drawing.Point(this.Size.Width - (this.epDugmePonisti.Size.Width + 5), this.Size.Height - this.epDugmePonisti.Size.Height - this.epDugmeSacuvaj.Size.Height - 3 - 5);
            
            // Bottom-right anchoring keeps both buttons at the corner when the control is later
            // resized, for example when meStartujKalkulaciju docks it to fill its parent.
            this.epDugmePonisti.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.epDugmeSacuvaj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;


            // "#.00" always prints two decimals but drops a zero integer part: 12.5 gives "12.50"
            // and 0.5 gives ".50".
            this.epLabelaBase4.Text = this.EpProperties.EpCenovnikMarzaVpc.ToString("#.00");
            this.epLabelaBase3.Text = this.EpProperties.EpCenovnikMarzaMpc.ToString("#.00");
           

        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.gbKalkulacija = new System.Windows.Forms.Panel();
            this.epDugmePonisti = new EpDugmeKalkAll();
            this.epDugmeSacuvaj = new EpDugmeKalkAll();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labDatum = new AltaZo.Base.EpLabelaBase();
            this.lblKojiDatum = new AltaZo.Base.EpLabelaBase();
            this.gbDatumiCenovnik = new System.Windows.Forms.GroupBox();
            this.tbDatumVaznostiOd = new AltaZo.Base.EpLabelaBase();
            this.tbDatumZakljucenja = new AltaZo.Base.EpLabelaBase();
            this.labDatumZakljucenja = new AltaZo.Base.EpLabelaBase();
            this.labDatumVaznostiOd = new AltaZo.Base.EpLabelaBase();
            this.gbCenovnik.SuspendLayout();
            this.gbDevizni.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbDatumiCenovnik.SuspendLayout();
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
            this.gbCenovnik.Location = new System.Drawing.Point(672, 219);
            this.gbCenovnik.Name = "gbCenovnik";
            this.gbCenovnik.Size = new System.Drawing.Size(114, 159);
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
            this.epLabela1.TabIndex = 7;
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
            this.tbCenovnikVpCenaDev.Location = new System.Drawing.Point(5, 59);
            this.tbCenovnikVpCenaDev.Name = "tbCenovnikVpCenaDev";
            this.tbCenovnikVpCenaDev.pIdLexeme = 0;
            this.tbCenovnikVpCenaDev.Size = new System.Drawing.Size(104, 23);
            this.tbCenovnikVpCenaDev.TabIndex = 6;
            this.tbCenovnikVpCenaDev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCenovnikMpCenaDev
            // 
            this.tbCenovnikMpCenaDev.BackColor = System.Drawing.SystemColors.Control;
            this.tbCenovnikMpCenaDev.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbCenovnikMpCenaDev.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCenovnikMpCenaDev.ForeColor = System.Drawing.Color.IndianRed;
            this.tbCenovnikMpCenaDev.Location = new System.Drawing.Point(5, 131);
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
            this.tbCenovnikVpCena.Location = new System.Drawing.Point(5, 32);
            this.tbCenovnikVpCena.Name = "tbCenovnikVpCena";
            this.tbCenovnikVpCena.pIdLexeme = 0;
            this.tbCenovnikVpCena.Size = new System.Drawing.Size(104, 23);
            this.tbCenovnikVpCena.TabIndex = 4;
            this.tbCenovnikVpCena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCenovnikMpCena
            // 
            this.tbCenovnikMpCena.BackColor = System.Drawing.SystemColors.Control;
            this.tbCenovnikMpCena.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbCenovnikMpCena.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCenovnikMpCena.ForeColor = System.Drawing.Color.IndianRed;
            this.tbCenovnikMpCena.Location = new System.Drawing.Point(5, 105);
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
            this.labCenovnikMpcena.Location = new System.Drawing.Point(5, 84);
            this.labCenovnikMpcena.Name = "labCenovnikMpcena";
            this.labCenovnikMpcena.pIdLexeme = 0;
            this.labCenovnikMpcena.Size = new System.Drawing.Size(104, 23);
            this.labCenovnikMpcena.TabIndex = 2;
            this.labCenovnikMpcena.Text = "MP Cena";
            this.labCenovnikMpcena.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labCenovnikVpcena
            // 
            this.labCenovnikVpcena.BackColor = System.Drawing.Color.Transparent;
            this.labCenovnikVpcena.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labCenovnikVpcena.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labCenovnikVpcena.ForeColor = System.Drawing.Color.Black;
            this.labCenovnikVpcena.Location = new System.Drawing.Point(5, 11);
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
            this.chkVrednosti.Location = new System.Drawing.Point(672, -1);
            this.chkVrednosti.Name = "chkVrednosti";
            this.chkVrednosti.Size = new System.Drawing.Size(122, 24);
            this.chkVrednosti.TabIndex = 9;
            this.chkVrednosti.TabStop = false;
            this.chkVrednosti.Text = "Unosim vrednost";
            this.chkVrednosti.CheckedChanged += new System.EventHandler(this.mechkVrednosti);
            // 
            // gbDevizni
            // 
            this.gbDevizni.BackColor = System.Drawing.SystemColors.Control;
            this.gbDevizni.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.chkDevizni,
            this.lblKurs,
            this.lblKojiKurs,
            this.labValuta});
            this.gbDevizni.Font = new System.Drawing.Font("Verdana", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gbDevizni.ForeColor = System.Drawing.Color.Black;
            this.gbDevizni.Location = new System.Drawing.Point(673, 151);
            this.gbDevizni.Name = "gbDevizni";
            this.gbDevizni.Size = new System.Drawing.Size(114, 67);
            this.gbDevizni.TabIndex = 10;
            this.gbDevizni.TabStop = false;
            // 
            // lblKurs
            // 
            this.lblKurs.BackColor = System.Drawing.Color.Transparent;
            this.lblKurs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKurs.ForeColor = System.Drawing.Color.Black;
            this.lblKurs.Location = new System.Drawing.Point(6, 26);
            this.lblKurs.Name = "lblKurs";
            this.lblKurs.pIdLexeme = 0;
            this.lblKurs.Size = new System.Drawing.Size(100, 15);
            this.lblKurs.TabIndex = 3;
            this.lblKurs.Text = "Kurs";
            this.lblKurs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKojiKurs
            // 
            this.lblKojiKurs.BackColor = System.Drawing.SystemColors.Control;
            this.lblKojiKurs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKojiKurs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKojiKurs.ForeColor = System.Drawing.Color.IndianRed;
            this.lblKojiKurs.Location = new System.Drawing.Point(5, 42);
            this.lblKojiKurs.Name = "lblKojiKurs";
            this.lblKojiKurs.pIdLexeme = 0;
            this.lblKojiKurs.Size = new System.Drawing.Size(73, 20);
            this.lblKojiKurs.TabIndex = 4;
            this.lblKojiKurs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDevizni
            // 
            this.chkDevizni.BackColor = System.Drawing.Color.Transparent;
            this.chkDevizni.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkDevizni.ForeColor = System.Drawing.Color.Black;
            this.chkDevizni.Location = new System.Drawing.Point(6, 10);
            this.chkDevizni.Name = "chkDevizni";
            this.chkDevizni.Size = new System.Drawing.Size(100, 14);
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
            this.labValuta.Location = new System.Drawing.Point(79, 42);
            this.labValuta.Name = "labValuta";
            this.labValuta.pIdLexeme = 0;
            this.labValuta.Size = new System.Drawing.Size(30, 20);
            this.labValuta.TabIndex = 5;
            this.labValuta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // epLabelaVpcPoPakovanju
            // 
            this.epLabelaVpcPoPakovanju.BackColor = System.Drawing.SystemColors.Control;
            this.epLabelaVpcPoPakovanju.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.epLabelaVpcPoPakovanju.Enabled = false;
            this.epLabelaVpcPoPakovanju.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.epLabelaVpcPoPakovanju.ForeColor = System.Drawing.Color.IndianRed;
            this.epLabelaVpcPoPakovanju.Location = new System.Drawing.Point(672, 355);
            this.epLabelaVpcPoPakovanju.Name = "epLabelaVpcPoPakovanju";
            this.epLabelaVpcPoPakovanju.pIdLexeme = 0;
            this.epLabelaVpcPoPakovanju.Size = new System.Drawing.Size(104, 23);
            this.epLabelaVpcPoPakovanju.TabIndex = 14;
            this.epLabelaVpcPoPakovanju.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.epLabelaVpcPoPakovanju.Visible = false;
            // 
            // lblNazivArtikla
            // 
            this.lblNazivArtikla.BackColor = System.Drawing.Color.Transparent;
            this.lblNazivArtikla.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNazivArtikla.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblNazivArtikla.ForeColor = System.Drawing.Color.IndianRed;
            this.lblNazivArtikla.Location = new System.Drawing.Point(672, 407);
            this.lblNazivArtikla.Name = "lblNazivArtikla";
            this.lblNazivArtikla.pIdLexeme = 0;
            this.lblNazivArtikla.Size = new System.Drawing.Size(115, 73);
            this.lblNazivArtikla.TabIndex = 11;
            this.lblNazivArtikla.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNazivArtikla.UseMnemonic = false;
            // 
            // labJme
            // 
            this.labJme.BackColor = System.Drawing.Color.Transparent;
            this.labJme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labJme.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labJme.ForeColor = System.Drawing.Color.IndianRed;
            this.labJme.Location = new System.Drawing.Point(732, 383);
            this.labJme.Name = "labJme";
            this.labJme.pIdLexeme = 0;
            this.labJme.Size = new System.Drawing.Size(55, 22);
            this.labJme.TabIndex = 15;
            this.labJme.Text = "Kom";
            this.labJme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKolicina
            // 
            this.lblKolicina.BackColor = System.Drawing.SystemColors.Control;
            this.lblKolicina.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKolicina.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKolicina.ForeColor = System.Drawing.Color.IndianRed;
            this.lblKolicina.Location = new System.Drawing.Point(672, 383);
            this.lblKolicina.Name = "lblKolicina";
            this.lblKolicina.pIdLexeme = 0;
            this.lblKolicina.Size = new System.Drawing.Size(58, 22);
            this.lblKolicina.TabIndex = 13;
            this.lblKolicina.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbKalkulacija
            // 
            this.gbKalkulacija.AutoScroll = true;
            this.gbKalkulacija.BackColor = System.Drawing.SystemColors.Control;
            this.gbKalkulacija.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbKalkulacija.Name = "gbKalkulacija";
            this.gbKalkulacija.Size = new System.Drawing.Size(658, 564);
            this.gbKalkulacija.TabIndex = 16;
            // 
            // epDugmePonisti
            // 
            this.epDugmePonisti.BackColor = System.Drawing.SystemColors.Control;
            this.epDugmePonisti.DefColor = true;
            this.epDugmePonisti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.epDugmePonisti.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epDugmePonisti.ForeColor = System.Drawing.Color.Black;
            this.epDugmePonisti.Location = new System.Drawing.Point(680, 489);
            this.epDugmePonisti.mojDefColor = System.Drawing.SystemColors.Control;
            this.epDugmePonisti.mojDefForeColor = System.Drawing.Color.Black;
            this.epDugmePonisti.Name = "epDugmePonisti";
            this.epDugmePonisti.pBojaOkvira = System.Drawing.SystemColors.Control;
            this.epDugmePonisti.pIdLexeme = 21;
            this.epDugmePonisti.pKojiRpt = null;
            this.epDugmePonisti.pKoristimFlatStyle = false;
            this.epDugmePonisti.Size = new System.Drawing.Size(100, 30);
            this.epDugmePonisti.TabIndex = 18;
            this.epDugmePonisti.TabStop = false;
            this.epDugmePonisti.Text = "Poništi";
            // 
            // epDugmeSacuvaj
            // 
            this.epDugmeSacuvaj.BackColor = System.Drawing.SystemColors.Control;
            this.epDugmeSacuvaj.DefColor = true;
            this.epDugmeSacuvaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.epDugmeSacuvaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epDugmeSacuvaj.ForeColor = System.Drawing.Color.Black;
            this.epDugmeSacuvaj.Location = new System.Drawing.Point(680, 525);
            this.epDugmeSacuvaj.mojDefColor = System.Drawing.SystemColors.Control;
            this.epDugmeSacuvaj.mojDefForeColor = System.Drawing.Color.Black;
            this.epDugmeSacuvaj.Name = "epDugmeSacuvaj";
            this.epDugmeSacuvaj.pBojaOkvira = System.Drawing.SystemColors.Control;
            this.epDugmeSacuvaj.pIdLexeme = 22;
            this.epDugmeSacuvaj.pKojiRpt = null;
            this.epDugmeSacuvaj.pKoristimFlatStyle = false;
            this.epDugmeSacuvaj.Size = new System.Drawing.Size(100, 30);
            this.epDugmeSacuvaj.TabIndex = 17;
            this.epDugmeSacuvaj.Text = "Sacuvaj";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblKojiDatum,
            this.gbDatumiCenovnik,
            this.labDatum});
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(662, -11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(144, 632);
            this.panel1.TabIndex = 19;
            // 
            // labDatum
            // 
            this.labDatum.BackColor = System.Drawing.Color.Transparent;
            this.labDatum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labDatum.ForeColor = System.Drawing.Color.Black;
            this.labDatum.Location = new System.Drawing.Point(13, 32);
            this.labDatum.Name = "labDatum";
            this.labDatum.pIdLexeme = 0;
            this.labDatum.Size = new System.Drawing.Size(100, 20);
            this.labDatum.TabIndex = 5;
            this.labDatum.Text = "Datum";
            this.labDatum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKojiDatum
            // 
            this.lblKojiDatum.BackColor = System.Drawing.SystemColors.Control;
            this.lblKojiDatum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKojiDatum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKojiDatum.ForeColor = System.Drawing.Color.IndianRed;
            this.lblKojiDatum.Location = new System.Drawing.Point(14, 56);
            this.lblKojiDatum.Name = "lblKojiDatum";
            this.lblKojiDatum.pIdLexeme = 0;
            this.lblKojiDatum.Size = new System.Drawing.Size(104, 20);
            this.lblKojiDatum.TabIndex = 6;
            this.lblKojiDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbDatumiCenovnik
            // 
            this.gbDatumiCenovnik.BackColor = System.Drawing.SystemColors.Control;
            this.gbDatumiCenovnik.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tbDatumVaznostiOd,
            this.tbDatumZakljucenja,
            this.labDatumZakljucenja,
            this.labDatumVaznostiOd});
            this.gbDatumiCenovnik.Font = new System.Drawing.Font("Verdana", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gbDatumiCenovnik.ForeColor = System.Drawing.Color.Black;
            this.gbDatumiCenovnik.Location = new System.Drawing.Point(9, 76);
            this.gbDatumiCenovnik.Name = "gbDatumiCenovnik";
            this.gbDatumiCenovnik.Size = new System.Drawing.Size(114, 85);
            this.gbDatumiCenovnik.TabIndex = 11;
            this.gbDatumiCenovnik.TabStop = false;
            // 
            // tbDatumVaznostiOd
            // 
            this.tbDatumVaznostiOd.BackColor = System.Drawing.SystemColors.Control;
            this.tbDatumVaznostiOd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbDatumVaznostiOd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbDatumVaznostiOd.ForeColor = System.Drawing.Color.IndianRed;
            this.tbDatumVaznostiOd.Location = new System.Drawing.Point(5, 21);
            this.tbDatumVaznostiOd.Name = "tbDatumVaznostiOd";
            this.tbDatumVaznostiOd.pIdLexeme = 0;
            this.tbDatumVaznostiOd.Size = new System.Drawing.Size(104, 20);
            this.tbDatumVaznostiOd.TabIndex = 8;
            this.tbDatumVaznostiOd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbDatumZakljucenja
            // 
            this.tbDatumZakljucenja.BackColor = System.Drawing.SystemColors.Control;
            this.tbDatumZakljucenja.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbDatumZakljucenja.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.tbDatumZakljucenja.ForeColor = System.Drawing.Color.IndianRed;
            this.tbDatumZakljucenja.Location = new System.Drawing.Point(5, 57);
            this.tbDatumZakljucenja.Name = "tbDatumZakljucenja";
            this.tbDatumZakljucenja.pIdLexeme = 0;
            this.tbDatumZakljucenja.Size = new System.Drawing.Size(104, 20);
            this.tbDatumZakljucenja.TabIndex = 9;
            this.tbDatumZakljucenja.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labDatumZakljucenja
            // 
            this.labDatumZakljucenja.BackColor = System.Drawing.Color.Transparent;
            this.labDatumZakljucenja.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.labDatumZakljucenja.ForeColor = System.Drawing.Color.Black;
            this.labDatumZakljucenja.Location = new System.Drawing.Point(5, 43);
            this.labDatumZakljucenja.Name = "labDatumZakljucenja";
            this.labDatumZakljucenja.pIdLexeme = 0;
            this.labDatumZakljucenja.Size = new System.Drawing.Size(104, 12);
            this.labDatumZakljucenja.TabIndex = 10;
            this.labDatumZakljucenja.Text = "datum zakljucenja cene";
            this.labDatumZakljucenja.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labDatumVaznostiOd
            // 
            this.labDatumVaznostiOd.BackColor = System.Drawing.Color.Transparent;
            this.labDatumVaznostiOd.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.labDatumVaznostiOd.ForeColor = System.Drawing.Color.Black;
            this.labDatumVaznostiOd.Location = new System.Drawing.Point(5, 8);
            this.labDatumVaznostiOd.Name = "labDatumVaznostiOd";
            this.labDatumVaznostiOd.pIdLexeme = 0;
            this.labDatumVaznostiOd.Size = new System.Drawing.Size(104, 12);
            this.labDatumVaznostiOd.TabIndex = 7;
            this.labDatumVaznostiOd.Text = "Datum vaznosti od";
            this.labDatumVaznostiOd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UnosKalkulacije
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gbDevizni,
            this.epDugmeSacuvaj,
            this.epDugmePonisti,
            this.gbKalkulacija,
            this.gbCenovnik,
            this.chkVrednosti,
            this.epLabelaVpcPoPakovanju,
            this.lblNazivArtikla,
            this.labJme,
            this.lblKolicina,
            this.panel1});
            this.Name = "UnosKalkulacije";
            this.Size = new System.Drawing.Size(800, 564);
            this.gbCenovnik.ResumeLayout(false);
            this.gbDevizni.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbDatumiCenovnik.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Spremi sve elemente forme za rad.
        /// </summary>
        public void meStartujKalkulaciju()
        {
            // Skips everything in the designer, where no data client or host handlers exist.
            if (!this.DesignMode)
            {
                // Lets the host fill or change EpProperties before the stored procedure name and
                // display values are read from it.
                EpKalkulacijaLoadEventArgs kargs = new EpKalkulacijaLoadEventArgs(this.EpProperties);
                this.OnEpKalkulacijaLoad(kargs);
                // When loading fails, the error has already been shown and none of the setup below
                // runs.
                if (this.meNapuniDataSet())
            {
                // Each field is made visible and added in collection order, so panel index i holds
                // field i as long as the panel starts empty.
                foreach (KalElementObject kalcString in this.EpPoljaKalkulacije)
                {
                    kalcString.Visible = true;
                    this.gbKalkulacija.Controls.Add(kalcString);
                         
                }
                // Labels are set only after the fields are in the panel. Unchecking chkVrednosti
                // there fires mechkVrednosti, which walks these fields and moves focus to the
                // first one.
                this.meSrediNaziveObjekata();
                // EpJava receives both collections only after they have been fully rebuilt.
                this.EpJavaVS = new EpJava(this.EpPoljaKalkulacije, this.EpKalkulativniElementi);
                this.Invalidate(true);
                // Focus falls back to the first panel control when no input element is found or
                // the scan below fails.
                int inShiftFokus = 0;
                try
                {
                    // Takes the EpKalkElIndex of the first element marked for input and uses it as
                    // a panel index. If the first two rows are computed and the third is input,
                    // focus goes to index 2. A panel control that is not a KalElementObject makes
                    // the cast throw, which is shown as an error below.
                    foreach (Control cKontrola in this.gbKalkulacija.Controls)
                    {
                        if (((KalElementObject)cKontrola).KalkEl.Da_Li_Se_unosi)
                        {
                            inShiftFokus = ((KalElementObject)cKontrola).EpKalkElIndex;
                            break;
                        }
                    }
                   
                }
                catch (Exception eLFE)
                {
                    Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(eLFE.Message);
                }
                // This needs a parent form; focus is set only when the panel has fields, because
                // Controls[0] would throw on an empty panel.
                if (this.gbKalkulacija.Controls.Count > 0)
                {
                    this.FindForm().ActiveControl = this.gbKalkulacija.Controls[inShiftFokus];
                    // SelectNextControl then moves forward from that field to the next tab stop,
                    // searching nested controls and wrapping around.
                    this.gbKalkulacija.SelectNextControl(this.gbKalkulacija.Controls[inShiftFokus], true, true, true, true);
                }
                // Raised to the top and docked to fill its parent, so the host's other controls do
                // not cover it.
                this.BringToFront();
                this.Dock = DockStyle.Fill;
                this.Visible = true;
                }

            }
        }

        /// <summary>
        /// Re-runs the same stored procedure with whatever parameters dc already holds and rebuilds
        /// only EpKalkulativniElementi. EpPoljaKalkulacije, the panel and EpJavaVS are left
        /// untouched. Returns the new collection, or null on a query error or exception.
        /// </summary>
        public EpKalElCollection DajPoslednjuKalkulaciju()
        {
            bool boReturn = true;
            try
            {
                this.dc.Type = System.Data.CommandType.StoredProcedure;
                // EpPoEanu chooses between the EAN stored procedure and the regular one.
                dc.Text = this.EpProperties.EpPoEanu ? this.EpProperties.EpKojaStorProceduraEan : this.EpProperties.EpKojaStorProcedura;
                DataSet ds = this.dc.ExecuteQuery();
                // This DataSet is the data client's result wrapper; the System.Data.DataSet is
                // carried in its Object.
                if (!ds.IsError && ds.Object != null)
                {
                    // The old collection is replaced before the rows are read. If a row conversion
                    // throws, the field keeps a partial collection even though null is returned.
                    this.EpKalkulativniElementi = null;

                    this.EpKalkulativniElementi = new EpKalElCollection();
                    System.Data.DataSet tmp = (System.Data.DataSet)ds.Object;
                    // The second table is optional. Its first row supplies the calculation record
                    // key in column 0 and its date in column 1. An empty second table throws on
                    // Rows[0], which the catch below reports.
                    if (tmp.Tables.Count > 1)
                    {
                        this.EpKalkulativniElementi.FkSlogaKalkulacije = Util.meConvert2Int32(tmp.Tables[1].Rows[0][0].ToString());
                        this.EpKalkulativniElementi.DatumSlogaKalkulacije = Util.meConvert2DateTime(tmp.Tables[1].Rows[0][1].ToString());
                    }
                    KalElement kalOne;

                    // Columns are read by position, not by name. Column 0 is skipped and columns 1
                    // to 27 map in this fixed order, so the procedure's column order must match
                    // these indexes.
                    foreach (System.Data.DataRow rcol in tmp.Tables[0].Rows)
                    {
                        kalOne = new KalElement();
                        kalOne.Id = Util.meConvert2Int32(rcol.ItemArray.GetValue(1).ToString());
                        kalOne.Fk_VrstaDokumentSet = Util.meConvert2Int32(rcol.ItemArray.GetValue(2).ToString());
                        kalOne.Redni_Broj_KalEle = Util.meConvert2Int16(rcol.ItemArray.GetValue(3).ToString());
                        kalOne.Fk_St_43 = Util.meConvert2Int32(rcol.ItemArray.GetValue(4).ToString());
                        kalOne.NazivFk_St_43 = rcol.ItemArray.GetValue(5).ToString();
                        kalOne.Da_Li_Se_Prikazuje = Util.meConvert2Bool(rcol.ItemArray.GetValue(6).ToString());
                        kalOne.Duzina_Polja = Util.meConvert2Int16(rcol.ItemArray.GetValue(7).ToString());
                        kalOne.Duzina_Decimala = Util.meConvert2Int16(rcol.ItemArray.GetValue(8).ToString());
                        kalOne.Zaokruzenje_Na = Util.meConvert2Int16(rcol.ItemArray.GetValue(9).ToString());
                        kalOne.Da_Li_Obavezno_Polje = Util.meConvert2Bool(rcol.ItemArray.GetValue(10).ToString());
                        kalOne.Da_Li_Se_unosi = Util.meConvert2Bool(rcol.ItemArray.GetValue(11).ToString());
                        kalOne.Default_Vrednost = Util.meConvert2Decimal(rcol.ItemArray.GetValue(12).ToString());
                        kalOne.Procedura_Def_Vred = rcol.ItemArray.GetValue(13).ToString();
                        kalOne.Procedura_Vraca_Vrednost = rcol.ItemArray.GetValue(14).ToString();
                        kalOne.Procedura_Browse = rcol.ItemArray.GetValue(15).ToString();
                        kalOne.If_Polje = rcol.ItemArray.GetValue(16).ToString();
                        kalOne.If_Operator = rcol.ItemArray.GetValue(17).ToString();
                        kalOne.If_Uslov = rcol.ItemArray.GetValue(18).ToString();
                        kalOne.If_Then = rcol.ItemArray.GetValue(19).ToString();
                        kalOne.If_Else = rcol.ItemArray.GetValue(20).ToString();
                        kalOne.Formula = rcol.ItemArray.GetValue(21).ToString();
                        kalOne.SkrNazivFk_St_43 = rcol.ItemArray.GetValue(22).ToString();
                        kalOne.Vrednost = Util.meConvert2Decimal(rcol.ItemArray.GetValue(23).ToString());
                        kalOne.PROCENAT = rcol.ItemArray.GetValue(24).ToString();
                        kalOne.DaliMozeNegativno = Util.meConvert2Bool(rcol.ItemArray.GetValue(25).ToString());
                        kalOne.OpsegOd = Util.meConvert2Decimal(rcol.ItemArray.GetValue(26).ToString());
                        kalOne.OpsegDo = Util.meConvert2Decimal(rcol.ItemArray.GetValue(27).ToString());
                        // The old value starts equal to the loaded value, so nothing counts as
                        // changed right after loading.
                        kalOne.OldValueVrednost = kalOne.Vrednost;

                        // Each element's working values are seeded with the current exchange rate,
                        // the article quantity and the loaded value.
                        kalOne.EpKalElNow.EpKurs = this.EpProperties.EpKurs;
                        kalOne.EpKalElNow.EpKolicinaArtikla = this.EpProperties.EpKolicinaArtikla;
                        kalOne.EpKalElNow.EpGlCena = kalOne.Vrednost;


                        this.EpKalkulativniElementi.Add(kalOne);
                    }

                }
                else
                {
                    // A query error leaves EpKalkulativniElementi unchanged but still makes the
                    // method return null.
                    boReturn = false;
                }
            }
            catch (Exception eGL)
            {
                Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(eGL.Message);
                boReturn = false;
            }
            return boReturn ? this.EpKalkulativniElementi : null;
        }
        /// <summary>
        /// Tastercina koja poziva dogadjaj za cuvanje kalkulacije
        /// </summary>
        public void meSacuvajKalkulacija()
        {
            // The save event is raised only when every mandatory field has a non-zero value.
            // Otherwise the user sees the list of empty fields and nothing is raised.
            if (this.ProveriObaveznaPolja())
            {
                this.OnEpSacuvajKalkulaciju(new EpSacuvajKalkEventArgs(this, true));
            }
        }

        /// <summary>
        /// Ako je neko od obaveznih polja prazno to se javlja.
        /// </summary>
        private bool ProveriObaveznaPolja()
        {
            bool boReturn = true;
            // The message header text is looked up by key and followed by " : " and a line break.
            // The names of the empty fields are appended below it.
            string porukaObavPolja = BazneFunkcije.dajTextPoruke("4158") + " : \n";
            string prazna = string.Empty;
            foreach (KalElementObject kalcString in this.EpPoljaKalkulacije)
            {
                // A mandatory field counts as empty when EpGlCena is exactly zero, so a real zero
                // in a mandatory field also blocks saving.
                if (kalcString.KalkEl.Da_Li_Obavezno_Polje && kalcString.EpGlCena==0)
                {
                    // With two empty mandatory fields A and B, this part becomes "A\nB\n".
                    prazna += kalcString.KalkEl.NazivFk_St_43 + "\n";
                }
            
            }
            // An empty string here means no mandatory field was zero, so the result stays true and
            // no message is shown.
            if (prazna != string.Empty)
            {
                boReturn = false;
                porukaObavPolja += prazna;
                Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(porukaObavPolja);
            }
            return boReturn;
        }

        /// <summary>
        /// Ponistavanje kalkulacije na sva polja se stavljaju def vrednosti.
        /// </summary>
        public void mePonistiKalkulacija()
        {
            // The host is told about the cancellation first, then every field is reset. There is
            // no mandatory-field check on this path.
            this.OnEpSacuvajKalkulaciju(new EpSacuvajKalkEventArgs(this, false));
            foreach (KalElementObject kalcString in this.EpPoljaKalkulacije)
            {
                // Fields go back to the value loaded from the query (Vrednost), not to
                // Default_Vrednost.
                kalcString.EpGlCena = kalcString.KalkEl.Vrednost;

            }
            
        }


        /// <summary>
        /// Formiraju se polja prema Zadatom SP-u u krajnji dataset.
        /// </summary>
        private bool meNapuniDataSet()
        {
            // In design mode no query runs and the method returns false.
            if (!this.DesignMode)
            {
                try
                {
                    // levo starts at 2 and grows by 22 for each displayed field. startVisina stays
                    // at 2 for every field.
                    int levo = 2;
                    int startVisina = 2;

                    this.dc.Type = System.Data.CommandType.StoredProcedure;
                    // The stored procedure name must be set before the event, so handlers derive
                    // parameters for the right procedure.
                    this.dc.Text = this.EpProperties.EpPoEanu ? this.EpProperties.EpKojaStorProceduraEan : this.EpProperties.EpKojaStorProcedura;
                    EpKalkulacijaEventArgs itemDcArgs = new EpKalkulacijaEventArgs(this.dc);
                    this.OnEpKalkulacijaDeriveParameters(itemDcArgs);

                    DataSet ds = this.dc.ExecuteQuery();
                    if (!ds.IsError && ds.Object != null)
                    {
                        // Both collections are replaced only after a successful query. On a query
                        // error the previous ones remain and false is returned.
                        this.EpKalkulativniElementi = null;
                        this.EpPoljaKalkulacije = null;

                        this.EpKalkulativniElementi = new EpKalElCollection();
                        this.EpPoljaKalkulacije = new EpObjectCollection();
                        System.Data.DataSet tmp = (System.Data.DataSet)ds.Object;
                        if (tmp.Tables.Count > 1)
                        {
                            this.EpKalkulativniElementi.FkSlogaKalkulacije = Util.meConvert2Int32(tmp.Tables[1].Rows[0][0].ToString());
                            this.EpKalkulativniElementi.DatumSlogaKalkulacije = Util.meConvert2DateTime(tmp.Tables[1].Rows[0][1].ToString());
                        }
                        KalElement kalOne;

                        foreach (System.Data.DataRow rcol in tmp.Tables[0].Rows)
                        {
                            kalOne = new KalElement();
                            kalOne.Id = Util.meConvert2Int32(rcol.ItemArray.GetValue(1).ToString());
                            kalOne.Fk_VrstaDokumentSet = Util.meConvert2Int32(rcol.ItemArray.GetValue(2).ToString());
                            kalOne.Redni_Broj_KalEle = Util.meConvert2Int16(rcol.ItemArray.GetValue(3).ToString());
                            kalOne.Fk_St_43 = Util.meConvert2Int32(rcol.ItemArray.GetValue(4).ToString());
                            kalOne.NazivFk_St_43 = rcol.ItemArray.GetValue(5).ToString();
                            kalOne.Da_Li_Se_Prikazuje = Util.meConvert2Bool(rcol.ItemArray.GetValue(6).ToString());
                            kalOne.Duzina_Polja = Util.meConvert2Int16(rcol.ItemArray.GetValue(7).ToString());
                            kalOne.Duzina_Decimala = Util.meConvert2Int16(rcol.ItemArray.GetValue(8).ToString());
                            kalOne.Zaokruzenje_Na = Util.meConvert2Int16(rcol.ItemArray.GetValue(9).ToString());
                            kalOne.Da_Li_Obavezno_Polje = Util.meConvert2Bool(rcol.ItemArray.GetValue(10).ToString());
                            kalOne.Da_Li_Se_unosi = Util.meConvert2Bool(rcol.ItemArray.GetValue(11).ToString());
                            kalOne.Default_Vrednost = Util.meConvert2Decimal(rcol.ItemArray.GetValue(12).ToString());
                            kalOne.Procedura_Def_Vred = rcol.ItemArray.GetValue(13).ToString();
                            kalOne.Procedura_Vraca_Vrednost = rcol.ItemArray.GetValue(14).ToString();
                            kalOne.Procedura_Browse = rcol.ItemArray.GetValue(15).ToString();
                            kalOne.If_Polje = rcol.ItemArray.GetValue(16).ToString();
                            kalOne.If_Operator = rcol.ItemArray.GetValue(17).ToString();
                            kalOne.If_Uslov = rcol.ItemArray.GetValue(18).ToString();
                            kalOne.If_Then = rcol.ItemArray.GetValue(19).ToString();
                            kalOne.If_Else = rcol.ItemArray.GetValue(20).ToString();
                            kalOne.Formula = rcol.ItemArray.GetValue(21).ToString();
                            kalOne.SkrNazivFk_St_43 = rcol.ItemArray.GetValue(22).ToString();
                            kalOne.Vrednost = Util.meConvert2Decimal(rcol.ItemArray.GetValue(23).ToString());
                            kalOne.PROCENAT = rcol.ItemArray.GetValue(24).ToString();
                            kalOne.DaliMozeNegativno = Util.meConvert2Bool(rcol.ItemArray.GetValue(25).ToString());
                            kalOne.OpsegOd = Util.meConvert2Decimal(rcol.ItemArray.GetValue(26).ToString());
                            kalOne.OpsegDo = Util.meConvert2Decimal(rcol.ItemArray.GetValue(27).ToString());
                            kalOne.OldValueVrednost = kalOne.Vrednost;

                            kalOne.EpKalElNow.EpKurs = this.EpProperties.EpKurs;
                            kalOne.EpKalElNow.EpKolicinaArtikla = this.EpProperties.EpKolicinaArtikla;
                            kalOne.EpKalElNow.EpGlCena = kalOne.Vrednost;
                          

                            this.EpKalkulativniElementi.Add(kalOne);
                            if (kalOne.Da_Li_Se_Prikazuje)
                            {

                                // The exact string in PROCENAT selects the field type. "%" gives
                                // PoljeProcenat, "T" gives PoljeKonsult with the document date,
                                // and anything else, including an empty string, gives PoljeUnos.
                                switch (kalOne.PROCENAT)
                                {
                                    case "%":
                                        // Count - 1 is kalOne's own index, because it was added to
                                        // EpKalkulativniElementi just above.
                                        PoljeProcenat pp = new PoljeProcenat(kalOne, this.EpKalkulativniElementi.Count - 1, levo, startVisina);
                                        pp.EpGlCena = kalOne.Vrednost;
                                        this.EpPoljaKalkulacije.Add(pp);
                                        break;
                                    case "T":
                                        /*
                                           * procedura za konsultACIJU
                                           */
                                        PoljeKonsult pk = new PoljeKonsult(kalOne, this.EpKalkulativniElementi.Count - 1, levo, startVisina, this.EpProperties.EpDatumDokumenta);
                                        pk.EpGlCena = kalOne.Vrednost;
                                        this.EpPoljaKalkulacije.Add(pk);
                                        break;
                                    default:

                                        PoljeUnos pu = new PoljeUnos(kalOne, this.EpKalkulativniElementi.Count - 1, levo, startVisina,true);
                                        pu.EpGlCena = kalOne.Vrednost;
                                        this.EpPoljaKalkulacije.Add(pu);
                                        break;
                                }

                                // zauzima dosta prostora.
                                levo += 22;
                            }
                            else
                            {
                                // Hidden rows still get a field control, so the element and field
                                // collections stay aligned index by index. Each one is given
                                // startVisina - 800, which is -798.
                                PoljeKontraRacun pu = new PoljeKontraRacun(kalOne, this.EpKalkulativniElementi.Count - 1, levo, startVisina-800);
                                pu.EpGlCena = kalOne.Vrednost;
                                this.EpPoljaKalkulacije.Add(pu);
                            }
                        }
                        // True is returned once every row has been turned into an element and a
                        // field, even when the first table has no rows.
                        return true;
                    }
                }
                catch (Exception eGL)
                {
                    // Any exception, including a failed conversion or cast, is shown to the user
                    // and turned into a false result.
                    Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(eGL.Message);
                }
            }
            return false;
        }
        /// <summary>
        /// Za svaki slucaj namestimo da se labele za evre, kurs, valutu vide i u zavisnosti od uslova se prikazu.
        /// </summary>
        private void meSrediNaziveObjekata()
        {
            if (!this.DesignMode)
            {
                // A zero quantity hides the quantity row and unchecks value entry, which fires
                // mechkVrednosti. An equal comparison with new decimal(0.00) matches any zero
                // value.
                if (this.EpProperties.EpKolicinaArtikla == new decimal(0.00))
                {
                    this.chkVrednosti.Checked = false;
                    this.chkVrednosti.Visible = false;
                    this.lblKolicina.Visible = false;
                    this.labJme.Visible = false;
                }
                // A zero exchange rate hides the foreign-currency controls. chkDevizni starts
                // unchecked, so setting it false here fires no event.
                if (this.EpProperties.EpKurs == new decimal(0.00))
                {
                    this.chkDevizni.Checked = false;
                    this.chkDevizni.Visible = false;
                    this.lblKurs.Visible = false;
                    this.labValuta.Visible = false;
                }


                // All captions and display values below come from EpProperties, so the host
                // controls the wording.
                this.chkVrednosti.Text = this.EpProperties.EpNazivChkUnosVrednosti;
                this.chkDevizni.Text = this.EpProperties.EpNazivChkDevizniIznosi;
                this.labDatum.Text = this.EpProperties.EpNazivDatum;
                this.lblKojiDatum.Text = this.EpProperties.EpDatumDokumenta.ToShortDateString();
                this.lblKurs.Text = this.EpProperties.EpNazivKurs;
                this.lblKojiKurs.Text = this.EpProperties.EpKurs.ToString();
                this.labValuta.Text = this.EpProperties.EpValuta;
                this.gbCenovnik.Text = this.EpProperties.EpNazivCenovnik;
                // The retail price row is shown only for a non-zero price. It uses "#.00" unless a
                // decimal count is set; for example, 3 builds "N3", which prints 1234.5 with three
                // decimals and culture group separators.
                if (this.EpProperties.EpCenovnikMpc != 0)
                {
                    this.labCenovnikMpcena.Text = this.EpProperties.EpNazivCenovnikMpc;
                    this.tbCenovnikMpCena.Text = this.EpProperties.EpCenovnikMpc.ToString("#.00");
                    if (this.EpProperties.EpBrojDecimalaMPCene != 0)
                    {
                        this.tbCenovnikMpCena.Text = this.EpProperties.EpCenovnikMpc.ToString("N" + this.EpProperties.EpBrojDecimalaMPCene.ToString().Trim());
                    }

                    this.labCenovnikMpcena.Visible = true;
                    this.tbCenovnikMpCena.Visible = true;
                }
                else
                {
                    this.labCenovnikMpcena.Visible = false;
                    this.tbCenovnikMpCena.Visible = false;
                }

                if (this.EpProperties.EpKurs != new decimal(0.00))
                {
                    // The foreign price is the local price divided by the rate, and the non-zero
                    // check above prevents a division by zero. For example, 240 / 120 gives
                    // "2.00". The format keeps at least two and at most nine decimals.
                    decimal epPre = this.EpProperties.EpCenovnikMpc / this.EpProperties.EpKurs;
                    this.tbCenovnikMpCenaDev.Text = epPre.ToString("#.00#######");
                }
                if (this.EpProperties.EpCenovnikVpc != 0)
                {
                    this.labCenovnikVpcena.Text = this.EpProperties.EpNazivCenovnikVpc;
                    this.tbCenovnikVpCena.Text = this.EpProperties.EpCenovnikVpc.ToString("#.00");
                    if (this.EpProperties.EpBrojDecimalaVPCene != 0)
                    {
                        this.tbCenovnikVpCena.Text = this.EpProperties.EpCenovnikVpc.ToString("N" + this.EpProperties.EpBrojDecimalaVPCene.ToString().Trim());
                    }
                    this.labCenovnikVpcena.Visible = true;
                    this.tbCenovnikVpCena.Visible = true;
                }
                else
                {
                    this.labCenovnikVpcena.Visible = false;
                    this.tbCenovnikVpCena.Visible = false;
                }
                // The whole price list box is hidden when the wholesale and retail prices add up
                // to zero.
                if (this.EpProperties.EpCenovnikVpc + this.EpProperties.EpCenovnikMpc == 0)
                {
                    this.gbCenovnik.Visible = false;
                }
                if (this.EpProperties.EpKurs != new decimal(0.00))
                {
                    decimal epPre = this.EpProperties.EpCenovnikVpc / this.EpProperties.EpKurs;
                    this.tbCenovnikVpCenaDev.Text = epPre.ToString("#.00#######");
                }

                this.epLabelaVpcPoPakovanju.Text = this.EpProperties.EpCenovnikVpcCista.ToString("#.00");
                // The quantity always shows three decimals and a leading digit, so 2.5 gives
                // "2.500" and 0.25 gives "0.250".
                this.lblKolicina.Text = this.EpProperties.EpKolicinaArtikla.ToString("#0.000");
                this.labJme.Text = this.EpProperties.EpJmeArtikla;
                this.lblNazivArtikla.Text = this.EpProperties.EpNazivArtikla;
                // The foreign-currency group and both foreign price labels are shown exactly when
                // an exchange rate is set.
                this.tbCenovnikMpCenaDev.Visible = this.tbCenovnikVpCenaDev.Visible = this.gbDevizni.Visible = this.EpProperties.EpKurs != new decimal(0.00);
                this.labDatum.Visible = true;
                this.lblKojiDatum.Visible = true;
                this.labDatumVaznostiOd.Text = this.EpProperties.EpNazivDatumaVaznostiOd.ToString();
                this.tbDatumVaznostiOd.Text = this.EpProperties.EpDatumVaznostiOd.ToString("dd.MM.yyyy");
                // A year of 1900 or earlier, which includes the default DateTime, is treated as no
                // date, and that row is hidden.
                if (this.EpProperties.EpDatumVaznostiOd.Year <= 1900)
                {
                    this.labDatumVaznostiOd.Visible = false;
                    this.tbDatumVaznostiOd.Visible = false;
                }
                this.labDatumZakljucenja.Text = this.EpProperties.EpNazivDatumaZakljucenja.ToString();
                this.tbDatumZakljucenja.Text = this.EpProperties.EpDatumIVremeZakljucenja.ToString("dd.MM.yyyy HH:mm:ss");
                if (this.EpProperties.EpDatumIVremeZakljucenja.Year <= 1900)
                {
                    this.labDatumZakljucenja.Visible = false;
                    this.tbDatumZakljucenja.Visible = false;
                }
                // The date group is hidden only when both dates are unset.
                if (this.EpProperties.EpDatumVaznostiOd.Year <= 1900 && this.EpProperties.EpDatumIVremeZakljucenja.Year <= 1900)
                {
                    this.gbDatumiCenovnik.Visible = false;
                }
                // Runs last, after all other labels are set, and may rearrange the right-hand
                // column.
                UnosKalkulacijeMarzovnik();

            }
        }
        /// <summary>
        /// Svaka promena tj. check-box-a devizni iznosi izaziva uredjivanje ostalih kalkulativnih elemenata koja se odnose na deviznu vrednost proizvoda.
        /// </summary>
        private void mechkDevizni(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Passes the new checkbox state to meSrediDevizneKontrole.
                this.meSrediDevizneKontrole(this.chkDevizni.Checked);
            }
        }
        /// <summary>
        /// Sets every field's foreign-price mode to the given flag, shows or hides the two foreign
        /// price labels, and moves focus to the panel's first control. This needs a parent form.
        /// </summary>
        private void meSrediDevizneKontrole(bool pStaRadim)
        {
                if (!this.DesignMode)
                {
                    foreach (KalElementObject kalcString in this.EpPoljaKalkulacije)
                    {
                        kalcString.EpUnosDeviznihCena = pStaRadim;
                    }
                    this.tbCenovnikMpCenaDev.Visible = this.tbCenovnikVpCenaDev.Visible = pStaRadim;
                    if (this.gbKalkulacija.Controls.Count > 0)
                    {
                        this.FindForm().ActiveControl = this.gbKalkulacija.Controls[0];
                        this.FindForm().ActiveControl.Select();
                    }
                }
        }
        /// <summary>
        /// Svaka promena check-box-a unos vrednosti izaziva re-enabling ostalih kalkulativnih elemenata koja se odnose na vrednost proizvoda.
        /// </summary>
        private void mechkVrednosti(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Passes the new checkbox state to meDisableVrednosti. It also runs when
                // meSrediNaziveObjekata unchecks the box during loading.
                this.meDisableVrednosti(this.chkVrednosti.Checked);
            }
        }
        /// <summary>
        /// Only PoljeUnos fields get the value-entry flag; percentage, lookup and hidden fields
        /// ignore it. Focus then moves to the panel's first control, which needs a parent form.
        /// </summary>
        private void meDisableVrednosti(bool pStaRadim)
        {
                if (!this.DesignMode)
                {
                    foreach (KalElementObject kalcString in this.EpPoljaKalkulacije)
                    {
                        if (kalcString is PoljeUnos)
                        {
                            ((PoljeUnos)kalcString).EpUnosimVrednost = pStaRadim;
                        }
                    }
                    if (this.gbKalkulacija.Controls.Count > 0)
                    {
                        this.FindForm().ActiveControl = this.gbKalkulacija.Controls[0];
                        this.FindForm().ActiveControl.Select();
                    }
                }

        }

    }
}
