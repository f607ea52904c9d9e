/*
 * Builds a filter panel with four K groups, and on load gives each group a default type choice and
 * a matching input mode. Each group pairs a combo bound to static table 195 with a code text box
 * and a name label. When the control loads outside the designer, SetCombo195All gets a default
 * item id from GetDefaultFkStaTrazim and selects it in the K1 to K4 combos. It then raises
 * EpFilterCbo195Init so a subscriber can adjust those combos, and runs
 * cboStSt195SelectionChangeCommitted for each combo in turn. That handler is also wired to user
 * selection in the four combos; it switches the group's code box between a whole-number mask and a
 * text mask and clears the name label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using AltaZo.Base;
using AltaZo.Util;
using AltaZo.Kontrole;
using AltaZo.Util.EpEvents;
using AltaZo.Util.EpEventHandlers;

using Albeno.Kontroleri;
using Albeno.Common;
using Albeno.PoslovneKlase;


namespace AltaZo.Misc
{
    /// <summary>
    /// User control that hosts the whole filter layout; its child controls exist only after
    /// InitializeComponent has run, so the constructor must call it before any field is used.
    /// </summary>
    public class EpFilter : System.Windows.Forms.UserControl
    {
        #region Interna promenljiva
            private AltaZo.Base.EpDugmeBase butSacuvaj;
            private AltaZo.Base.EpDugmeBase butPonistiUslovi;
            private System.Windows.Forms.GroupBox gbUslovi;

            private AltaZo.Base.EpTextBoxBase tbKorekcijaTransporta;
            private AltaZo.Kontrole.EpCheckBox epCheckBox1;
            private AltaZo.Base.EpLabelaBase epPocetnaText;
            private AltaZo.Base.EpTextBoxBase epPocetna;
            private AltaZo.Kontrole.EpCombo cbSort;
            private AltaZo.Base.EpLabelaBase epLabelaBase1;
            private System.Windows.Forms.GroupBox gbK1;
            private AltaZo.Base.EpTextBoxBase tbSifraK1;
            private AltaZo.Base.EpLabelaBase tbNazivK1;
            private AltaZo.Base.EpDugmeBase butBwsK1;
            private AltaZo.Kontrole.EpComboStSt cboStSt195K1;
            private AltaZo.Kontrole.EpImageButton butPonistiK1;
            private System.Windows.Forms.GroupBox groupBox2;
            private AltaZo.Kontrole.EpComboStSt cboStSt192;
            private AltaZo.Base.EpLabelaBase labCboStSt192;
            private AltaZo.Base.EpTextBoxBase tbDatum;
            private AltaZo.Base.EpLabelaBase labDatumCaption;
            private AltaZo.Kontrole.EpComboStSt cboStSt22;
            private AltaZo.Base.EpLabelaBase labCboNaziv;

            private System.Windows.Forms.Panel panel3;
            private AltaZo.Base.EpLabelaBase labPronadjiCaption;
            private AltaZo.Base.EpTextBoxBase tbGlobal;
            private AltaZo.Kontrole.EpCheckBox chkPodredjeniRg;
            private System.Windows.Forms.GroupBox groupBox1;
            private AltaZo.Base.EpDugmeBase butProslediUslove;
            private System.Windows.Forms.Panel panel4;
            private System.Windows.Forms.GroupBox gbPPFL;
            private AltaZo.Kontrole.EpCheckBox chkPPFL;
            private AltaZo.Base.EpTextBoxBase tbSifraPPFL;
            private AltaZo.Base.EpLabelaBase tbNazivPPFL;
            private AltaZo.Base.EpDugmeBase butBwsPPFL;
            private AltaZo.Kontrole.EpComboStSt cboStSt195PPFL;
            private AltaZo.Kontrole.EpImageButton butPonistiPPFL;
            private AltaZo.Base.EpLabelaBase labKorekcijaTransportaText;
            private AltaZo.Base.EpLabelaBase labOC4TC;
            private AltaZo.Kontrole.EpCombo cboOC4TC;



            private System.Windows.Forms.GroupBox gbK2;
            private AltaZo.Base.EpTextBoxBase tbSifraK2;
            private AltaZo.Base.EpLabelaBase tbNazivK2;
            private AltaZo.Base.EpDugmeBase butBwsK2;
            private AltaZo.Kontrole.EpComboStSt cboStSt195K2;
            private AltaZo.Kontrole.EpImageButton butPonistiK2;
            private System.Windows.Forms.GroupBox gbK4;
            private AltaZo.Base.EpTextBoxBase tbSifraK4;
            private AltaZo.Base.EpLabelaBase tbNazivK4;
            private AltaZo.Base.EpDugmeBase butBwsK4;
            private AltaZo.Kontrole.EpComboStSt cboStSt195K4;
            private AltaZo.Kontrole.EpImageButton butPonistiK4;
            private System.Windows.Forms.GroupBox gbK3;
            private AltaZo.Base.EpTextBoxBase tbSifraK3;
            private AltaZo.Base.EpLabelaBase tbNazivK3;
            private AltaZo.Base.EpDugmeBase butBwsK3;
            private AltaZo.Kontrole.EpComboStSt cboStSt195K3;
            private AltaZo.Kontrole.EpImageButton butPonistiK3;


        #endregion

        #region Public enum
        #endregion
        #region Interna promenljiva
            /// <summary>
            /// Designer container released in Dispose; it stays null here because
            /// InitializeComponent never assigns it.
            /// </summary>
            private System.ComponentModel.Container components = null;
            /// <summary>
            /// Combo item id preselected in all four K groups; it starts at 1062 and is replaced on
            /// load by GetDefaultFkStaTrazim, which also falls back to 1062.
            /// </summary>
            private int DefaultFkSt195 = 1062;

            /// <summary>
            /// Holds lookup data for one group: a code, a table name, two ids and an OpstiPodaci;
            /// values can be read only through the getters and set only together through
            /// SetPodaciZaUpit.
            /// </summary>
            private class PodaciZaUpit
            {
                private string xSifra = string.Empty;
                private string xTabelaZaUpit = string.Empty;
                private int xFkStSt = 0;
                private int xFkSt195 = 0;
                private OpstiPodaci xop = null;

                public PodaciZaUpit()
                {
                    AnulirajPodaciZaUpit(); 
                }
                private void AnulirajPodaciZaUpit()
                {
                    xSifra = string.Empty;
                    xTabelaZaUpit = string.Empty;
                    xFkStSt = 0;
                    xFkSt195 = 0;
                    xop = null;
                }
                /// <summary>
                /// Resets every field and then stores all five arguments, so each call replaces the
                /// whole set rather than merging into it.
                /// </summary>
                public void SetPodaciZaUpit(string sifra, string tabela, int fkStSt, int fkSt195, OpstiPodaci OP)
                {
                    AnulirajPodaciZaUpit();
                    xSifra = sifra; 
                    xTabelaZaUpit = tabela; 
                    xFkStSt = fkStSt; 
                    xFkSt195 = fkSt195;
                    xop = OP;
                }
                public string Sifra { get { return xSifra; } }
                public string TabelaZaUpit { get { return xTabelaZaUpit; } }
                public int FkStSt { get { return xFkStSt; } }
                public int FkSt195 { get { return xFkSt195; } }
                public OpstiPodaci OpPodaci { get { return xop; } }
            } 

            /// <summary>
            /// One holder per K group, created empty with the control: empty strings, zero ids and
            /// a null OpstiPodaci.
            /// </summary>
            private PodaciZaUpit CurrPodaciUpitK1 = new PodaciZaUpit();
            private PodaciZaUpit CurrPodaciUpitK2 = new PodaciZaUpit();
            private PodaciZaUpit CurrPodaciUpitK3 = new PodaciZaUpit();
            private PodaciZaUpit CurrPodaciUpitK4 = new PodaciZaUpit();
        #endregion
        #region Konstruktor i Dispose klase
            /// <summary>
            /// Builds the child controls only; default combo selections are applied later in
            /// OnLoad, not here.
            /// </summary>
            public EpFilter() { InitializeComponent(); }
            protected override void Dispose(bool disposing) { if (disposing) {if (components != null){components.Dispose();}}base.Dispose(disposing); }
            #region InitializeComponent
            /// <summary>
            /// Creates, configures and nests every child control; only the K1 to K4 type combos get
            /// the SelectionChangeCommitted handler. The PPFL group sits at the same position as K1
            /// but starts hidden and disabled. The two Podredjeni check boxes, the transport
            /// correction field and cboOC4TC with its label also start hidden.
            /// </summary>
            private void InitializeComponent()
            {
                this.butSacuvaj = new AltaZo.Base.EpDugmeBase();
                this.butPonistiUslovi = new AltaZo.Base.EpDugmeBase();
                this.gbUslovi = new System.Windows.Forms.GroupBox();
                this.gbK2 = new System.Windows.Forms.GroupBox();
                this.tbSifraK2 = new AltaZo.Base.EpTextBoxBase();
                this.tbNazivK2 = new AltaZo.Base.EpLabelaBase();
                this.butBwsK2 = new AltaZo.Base.EpDugmeBase();
                this.cboStSt195K2 = new AltaZo.Kontrole.EpComboStSt();
                this.butPonistiK2 = new AltaZo.Kontrole.EpImageButton();
                this.tbKorekcijaTransporta = new AltaZo.Base.EpTextBoxBase();
                this.gbK4 = new System.Windows.Forms.GroupBox();
                this.tbSifraK4 = new AltaZo.Base.EpTextBoxBase();
                this.tbNazivK4 = new AltaZo.Base.EpLabelaBase();
                this.epCheckBox1 = new AltaZo.Kontrole.EpCheckBox();
                this.butBwsK4 = new AltaZo.Base.EpDugmeBase();
                this.cboStSt195K4 = new AltaZo.Kontrole.EpComboStSt();
                this.butPonistiK4 = new AltaZo.Kontrole.EpImageButton();
                this.epPocetnaText = new AltaZo.Base.EpLabelaBase();
                this.epPocetna = new AltaZo.Base.EpTextBoxBase();
                this.cbSort = new AltaZo.Kontrole.EpCombo();
                this.epLabelaBase1 = new AltaZo.Base.EpLabelaBase();
                this.gbK1 = new System.Windows.Forms.GroupBox();
                this.tbSifraK1 = new AltaZo.Base.EpTextBoxBase();
                this.tbNazivK1 = new AltaZo.Base.EpLabelaBase();
                this.butBwsK1 = new AltaZo.Base.EpDugmeBase();
                this.cboStSt195K1 = new AltaZo.Kontrole.EpComboStSt();
                this.butPonistiK1 = new AltaZo.Kontrole.EpImageButton();
                this.groupBox2 = new System.Windows.Forms.GroupBox();
                this.cboStSt192 = new AltaZo.Kontrole.EpComboStSt();
                this.labCboStSt192 = new AltaZo.Base.EpLabelaBase();
                this.tbDatum = new AltaZo.Base.EpTextBoxBase();
                this.labDatumCaption = new AltaZo.Base.EpLabelaBase();
                this.cboStSt22 = new AltaZo.Kontrole.EpComboStSt();
                this.labCboNaziv = new AltaZo.Base.EpLabelaBase();
                this.panel3 = new System.Windows.Forms.Panel();
                this.labPronadjiCaption = new AltaZo.Base.EpLabelaBase();
                this.tbGlobal = new AltaZo.Base.EpTextBoxBase();
                this.gbK3 = new System.Windows.Forms.GroupBox();
                this.tbSifraK3 = new AltaZo.Base.EpTextBoxBase();
                this.tbNazivK3 = new AltaZo.Base.EpLabelaBase();
                this.chkPodredjeniRg = new AltaZo.Kontrole.EpCheckBox();
                this.butBwsK3 = new AltaZo.Base.EpDugmeBase();
                this.cboStSt195K3 = new AltaZo.Kontrole.EpComboStSt();
                this.butPonistiK3 = new AltaZo.Kontrole.EpImageButton();
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.butProslediUslove = new AltaZo.Base.EpDugmeBase();
                this.panel4 = new System.Windows.Forms.Panel();
                this.gbPPFL = new System.Windows.Forms.GroupBox();
                this.chkPPFL = new AltaZo.Kontrole.EpCheckBox();
                this.tbSifraPPFL = new AltaZo.Base.EpTextBoxBase();
                this.tbNazivPPFL = new AltaZo.Base.EpLabelaBase();
                this.butBwsPPFL = new AltaZo.Base.EpDugmeBase();
                this.cboStSt195PPFL = new AltaZo.Kontrole.EpComboStSt();
                this.butPonistiPPFL = new AltaZo.Kontrole.EpImageButton();
                this.labKorekcijaTransportaText = new AltaZo.Base.EpLabelaBase();
                this.labOC4TC = new AltaZo.Base.EpLabelaBase();
                this.cboOC4TC = new AltaZo.Kontrole.EpCombo();
                this.gbUslovi.SuspendLayout();
                this.gbK2.SuspendLayout();
                this.gbK4.SuspendLayout();
                this.gbK1.SuspendLayout();
                this.groupBox2.SuspendLayout();
                this.gbK3.SuspendLayout();
                this.groupBox1.SuspendLayout();
                this.gbPPFL.SuspendLayout();
                this.SuspendLayout();
                // 
                // butSacuvaj
                // 
                this.butSacuvaj.BackColor = System.Drawing.Color.Gray;
                this.butSacuvaj.DefColor = true;
                this.butSacuvaj.Enabled = false;
                this.butSacuvaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.butSacuvaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.butSacuvaj.ForeColor = System.Drawing.Color.White;
                this.butSacuvaj.Location = new System.Drawing.Point(766, 109);
                this.butSacuvaj.mojDefColor = System.Drawing.Color.Gray;
                this.butSacuvaj.mojDefForeColor = System.Drawing.Color.White;
                this.butSacuvaj.Name = "butSacuvaj";
                this.butSacuvaj.pBojaOkvira = System.Drawing.Color.Gray;
                this.butSacuvaj.pIdLexeme = 22;
                this.butSacuvaj.pKojiRpt = null;
                this.butSacuvaj.pKoristimFlatStyle = false;
                this.butSacuvaj.Size = new System.Drawing.Size(100, 30);
                this.butSacuvaj.TabIndex = 11;
                this.butSacuvaj.TabStop = false;
                this.butSacuvaj.Text = "Sačuvaj";
                // 
                // butPonistiUslovi
                // 
                this.butPonistiUslovi.BackColor = System.Drawing.Color.Gray;
                this.butPonistiUslovi.DefColor = true;
                this.butPonistiUslovi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.butPonistiUslovi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.butPonistiUslovi.ForeColor = System.Drawing.Color.White;
                this.butPonistiUslovi.Location = new System.Drawing.Point(766, 29);
                this.butPonistiUslovi.mojDefColor = System.Drawing.Color.Gray;
                this.butPonistiUslovi.mojDefForeColor = System.Drawing.Color.White;
                this.butPonistiUslovi.Name = "butPonistiUslovi";
                this.butPonistiUslovi.pBojaOkvira = System.Drawing.Color.Gray;
                this.butPonistiUslovi.pIdLexeme = 1806;
                this.butPonistiUslovi.pKojiRpt = null;
                this.butPonistiUslovi.pKoristimFlatStyle = false;
                this.butPonistiUslovi.Size = new System.Drawing.Size(100, 30);
                this.butPonistiUslovi.TabIndex = 10;
                this.butPonistiUslovi.TabStop = false;
                this.butPonistiUslovi.Text = "Poništi";
                // 
                // gbUslovi
                // 
                this.gbUslovi.Controls.Add(this.gbK2);
                this.gbUslovi.Controls.Add(this.tbKorekcijaTransporta);
                this.gbUslovi.Controls.Add(this.gbK4);
                this.gbUslovi.Controls.Add(this.epPocetnaText);
                this.gbUslovi.Controls.Add(this.epPocetna);
                this.gbUslovi.Controls.Add(this.cbSort);
                this.gbUslovi.Controls.Add(this.epLabelaBase1);
                this.gbUslovi.Controls.Add(this.gbK1);
                this.gbUslovi.Controls.Add(this.groupBox2);
                this.gbUslovi.Controls.Add(this.labPronadjiCaption);
                this.gbUslovi.Controls.Add(this.tbGlobal);
                this.gbUslovi.Controls.Add(this.gbK3);
                this.gbUslovi.Controls.Add(this.groupBox1);
                this.gbUslovi.Controls.Add(this.gbPPFL);
                this.gbUslovi.Controls.Add(this.labKorekcijaTransportaText);
                this.gbUslovi.Controls.Add(this.labOC4TC);
                this.gbUslovi.Controls.Add(this.cboOC4TC);
                this.gbUslovi.Location = new System.Drawing.Point(0, -5);
                this.gbUslovi.Name = "gbUslovi";
                this.gbUslovi.Size = new System.Drawing.Size(904, 171);
                this.gbUslovi.TabIndex = 9;
                this.gbUslovi.TabStop = false;
                // 
                // gbK2
                // 
                this.gbK2.Controls.Add(this.tbSifraK2);
                this.gbK2.Controls.Add(this.tbNazivK2);
                this.gbK2.Controls.Add(this.butBwsK2);
                this.gbK2.Controls.Add(this.cboStSt195K2);
                this.gbK2.Controls.Add(this.butPonistiK2);
                this.gbK2.Location = new System.Drawing.Point(456, 8);
                this.gbK2.Name = "gbK2";
                this.gbK2.Size = new System.Drawing.Size(266, 68);
                this.gbK2.TabIndex = 62;
                this.gbK2.TabStop = false;
                this.gbK2.Text = "gbK2";
                // 
                // tbSifraK2
                // 
                this.tbSifraK2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.tbSifraK2.DecimZaokruzenjeNa = ((byte)(0));
                this.tbSifraK2.DelBriseCeoText = true;
                this.tbSifraK2.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbSifraK2.InputOk = false;
                this.tbSifraK2.Location = new System.Drawing.Point(107, 18);
                this.tbSifraK2.Name = "tbSifraK2";
                this.tbSifraK2.pKojaDelKomanda = null;
                this.tbSifraK2.pKojaInsKomanda = null;
                this.tbSifraK2.pKojaMiJeSelect = null;
                this.tbSifraK2.pKojaUpdKomanda = null;
                this.tbSifraK2.pKojiSamRedniBrojIUParametra = 0;
                this.tbSifraK2.pKoristimProveruPerioda = false;
                this.tbSifraK2.pTabelaSpSifraNext = "";
                this.tbSifraK2.pUnosObavezan = false;
                this.tbSifraK2.pZabraniPristup = false;
                this.tbSifraK2.pZakObrPer = true;
                this.tbSifraK2.SelektujemCeoText = true;
                this.tbSifraK2.Size = new System.Drawing.Size(64, 21);
                this.tbSifraK2.TabIndex = 0;
                this.tbSifraK2.Text = "";
                this.tbSifraK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.tbSifraK2.zMask = AltaZo.Util.TbMask.Tekst;
                // 
                // tbNazivK2
                // 
                this.tbNazivK2.BackColor = System.Drawing.Color.Transparent;
                this.tbNazivK2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.tbNazivK2.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbNazivK2.ForeColor = System.Drawing.Color.IndianRed;
                this.tbNazivK2.Location = new System.Drawing.Point(4, 41);
                this.tbNazivK2.Name = "tbNazivK2";
                this.tbNazivK2.pIdLexeme = 0;
                this.tbNazivK2.Size = new System.Drawing.Size(257, 20);
                this.tbNazivK2.TabIndex = 4;
                this.tbNazivK2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // butBwsK2
                // 
                this.butBwsK2.BackColor = System.Drawing.SystemColors.Control;
                this.butBwsK2.DefColor = true;
                this.butBwsK2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.butBwsK2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.butBwsK2.ForeColor = System.Drawing.Color.Black;
                this.butBwsK2.Location = new System.Drawing.Point(189, 18);
                this.butBwsK2.mojDefColor = System.Drawing.SystemColors.Control;
                this.butBwsK2.mojDefForeColor = System.Drawing.Color.Black;
                this.butBwsK2.Name = "butBwsK2";
                this.butBwsK2.pBojaOkvira = System.Drawing.SystemColors.Control;
                this.butBwsK2.pIdLexeme = 0;
                this.butBwsK2.pKojiRpt = null;
                this.butBwsK2.pKoristimFlatStyle = false;
                this.butBwsK2.Size = new System.Drawing.Size(40, 18);
                this.butBwsK2.TabIndex = 1;
                this.butBwsK2.TabStop = false;
                this.butBwsK2.Text = "Lista";
                // 
                // cboStSt195K2
                // 
                this.cboStSt195K2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboStSt195K2.IdStaticneTabele = 195;
                this.cboStSt195K2.Location = new System.Drawing.Point(4, 18);
                this.cboStSt195K2.Name = "cboStSt195K2";
                this.cboStSt195K2.pImageIndex = 4;
                this.cboStSt195K2.pKojiSamRedniBrojIUParametra = 0;
                this.cboStSt195K2.pUnosObavezan = false;
                this.cboStSt195K2.pZabraniPristup = false;
                this.cboStSt195K2.Size = new System.Drawing.Size(96, 21);
                this.cboStSt195K2.TabIndex = 3;
                this.cboStSt195K2.TabStop = false;
                this.cboStSt195K2.SelectionChangeCommitted += new System.EventHandler(this.cboStSt195SelectionChangeCommitted);
                // 
                // butPonistiK2
                // 
                this.butPonistiK2.BackColor = System.Drawing.SystemColors.Control;
                this.butPonistiK2.DefBackColor = System.Drawing.SystemColors.Control;
                this.butPonistiK2.DefHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(195)))));
                this.butPonistiK2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.butPonistiK2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.butPonistiK2.ForeColor = System.Drawing.Color.Black;
                this.butPonistiK2.Location = new System.Drawing.Point(238, 18);
                this.butPonistiK2.Name = "butPonistiK2";
                this.butPonistiK2.Size = new System.Drawing.Size(18, 18);
                this.butPonistiK2.TabIndex = 2;
                this.butPonistiK2.TabStop = false;
                // 
                // tbKorekcijaTransporta
                // 
                this.tbKorekcijaTransporta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.tbKorekcijaTransporta.DecimalPlaces = 2;
                this.tbKorekcijaTransporta.DecimZaokruzenjeNa = ((byte)(8));
                this.tbKorekcijaTransporta.DelBriseCeoText = true;
                this.tbKorekcijaTransporta.Enabled = false;
                this.tbKorekcijaTransporta.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.tbKorekcijaTransporta.InputOk = false;
                this.tbKorekcijaTransporta.Location = new System.Drawing.Point(635, 177);
                this.tbKorekcijaTransporta.Name = "tbKorekcijaTransporta";
                this.tbKorekcijaTransporta.pKojaDelKomanda = null;
                this.tbKorekcijaTransporta.pKojaInsKomanda = null;
                this.tbKorekcijaTransporta.pKojaMiJeSelect = null;
                this.tbKorekcijaTransporta.pKojaUpdKomanda = null;
                this.tbKorekcijaTransporta.pKojiSamRedniBrojIUParametra = 0;
                this.tbKorekcijaTransporta.pKoristimProveruPerioda = false;
                this.tbKorekcijaTransporta.pTabelaSpSifraNext = "";
                this.tbKorekcijaTransporta.pUnosObavezan = false;
                this.tbKorekcijaTransporta.pZabraniPristup = false;
                this.tbKorekcijaTransporta.pZakObrPer = true;
                this.tbKorekcijaTransporta.SelektujemCeoText = true;
                this.tbKorekcijaTransporta.Size = new System.Drawing.Size(85, 21);
                this.tbKorekcijaTransporta.TabIndex = 61;
                this.tbKorekcijaTransporta.TabStop = false;
                this.tbKorekcijaTransporta.Text = "0.00";
                this.tbKorekcijaTransporta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.tbKorekcijaTransporta.Visible = false;
                this.tbKorekcijaTransporta.zMask = AltaZo.Util.TbMask.Decimal;
                // 
                // gbK4
                // 
                this.gbK4.Controls.Add(this.tbSifraK4);
                this.gbK4.Controls.Add(this.tbNazivK4);
                this.gbK4.Controls.Add(this.epCheckBox1);
                this.gbK4.Controls.Add(this.butBwsK4);
                this.gbK4.Controls.Add(this.cboStSt195K4);
                this.gbK4.Controls.Add(this.butPonistiK4);
                this.gbK4.Location = new System.Drawing.Point(457, 75);
                this.gbK4.Name = "gbK4";
                this.gbK4.Size = new System.Drawing.Size(266, 68);
                this.gbK4.TabIndex = 11;
                this.gbK4.TabStop = false;
                this.gbK4.Text = "gbK4";
                // 
                // tbSifraK4
                // 
                this.tbSifraK4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.tbSifraK4.DecimZaokruzenjeNa = ((byte)(0));
                this.tbSifraK4.DelBriseCeoText = true;
                this.tbSifraK4.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbSifraK4.InputOk = false;
                this.tbSifraK4.Location = new System.Drawing.Point(107, 18);
                this.tbSifraK4.Name = "tbSifraK4";
                this.tbSifraK4.pKojaDelKomanda = null;
                this.tbSifraK4.pKojaInsKomanda = null;
                this.tbSifraK4.pKojaMiJeSelect = null;
                this.tbSifraK4.pKojaUpdKomanda = null;
                this.tbSifraK4.pKojiSamRedniBrojIUParametra = 0;
                this.tbSifraK4.pKoristimProveruPerioda = false;
                this.tbSifraK4.pTabelaSpSifraNext = "";
                this.tbSifraK4.pUnosObavezan = false;
                this.tbSifraK4.pZabraniPristup = false;
                this.tbSifraK4.pZakObrPer = true;
                this.tbSifraK4.SelektujemCeoText = true;
                this.tbSifraK4.Size = new System.Drawing.Size(64, 21);
                this.tbSifraK4.TabIndex = 0;
                this.tbSifraK4.Text = "";
                this.tbSifraK4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.tbSifraK4.zMask = AltaZo.Util.TbMask.Tekst;
                // 
                // tbNazivK4
                // 
                this.tbNazivK4.BackColor = System.Drawing.Color.Transparent;
                this.tbNazivK4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.tbNazivK4.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbNazivK4.ForeColor = System.Drawing.Color.IndianRed;
                this.tbNazivK4.Location = new System.Drawing.Point(4, 41);
                this.tbNazivK4.Name = "tbNazivK4";
                this.tbNazivK4.pIdLexeme = 0;
                this.tbNazivK4.Size = new System.Drawing.Size(257, 20);
                this.tbNazivK4.TabIndex = 4;
                this.tbNazivK4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // epCheckBox1
                // 
                this.epCheckBox1.Caption = "Podredjeni";
                this.epCheckBox1.DaLiTrue = false;
                this.epCheckBox1.Enabled = false;
                this.epCheckBox1.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.epCheckBox1.Location = new System.Drawing.Point(8800, -2);
                this.epCheckBox1.Name = "epCheckBox1";
                this.epCheckBox1.pKojiSamRedniBrojIUParametra = 0;
                this.epCheckBox1.Size = new System.Drawing.Size(81, 17);
                this.epCheckBox1.TabIndex = 5;
                this.epCheckBox1.TabStop = false;
                this.epCheckBox1.ToolTipText = null;
                this.epCheckBox1.Visible = false;
                // 
                // butBwsK4
                // 
                this.butBwsK4.BackColor = System.Drawing.SystemColors.Control;
                this.butBwsK4.DefColor = true;
                this.butBwsK4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.butBwsK4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.butBwsK4.ForeColor = System.Drawing.Color.Black;
                this.butBwsK4.Location = new System.Drawing.Point(189, 18);
                this.butBwsK4.mojDefColor = System.Drawing.SystemColors.Control;
                this.butBwsK4.mojDefForeColor = System.Drawing.Color.Black;
                this.butBwsK4.Name = "butBwsK4";
                this.butBwsK4.pBojaOkvira = System.Drawing.SystemColors.Control;
                this.butBwsK4.pIdLexeme = 0;
                this.butBwsK4.pKojiRpt = null;
                this.butBwsK4.pKoristimFlatStyle = false;
                this.butBwsK4.Size = new System.Drawing.Size(40, 18);
                this.butBwsK4.TabIndex = 1;
                this.butBwsK4.TabStop = false;
                this.butBwsK4.Text = "Lista";
                // 
                // cboStSt195K4
                // 
                this.cboStSt195K4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboStSt195K4.IdStaticneTabele = 195;
                this.cboStSt195K4.Location = new System.Drawing.Point(4, 18);
                this.cboStSt195K4.Name = "cboStSt195K4";
                this.cboStSt195K4.pImageIndex = 4;
                this.cboStSt195K4.pKojiSamRedniBrojIUParametra = 0;
                this.cboStSt195K4.pUnosObavezan = false;
                this.cboStSt195K4.pZabraniPristup = false;
                this.cboStSt195K4.Size = new System.Drawing.Size(96, 21);
                this.cboStSt195K4.TabIndex = 3;
                this.cboStSt195K4.TabStop = false;
                this.cboStSt195K4.SelectionChangeCommitted += new System.EventHandler(this.cboStSt195SelectionChangeCommitted);
                // 
                // butPonistiK4
                // 
                this.butPonistiK4.BackColor = System.Drawing.SystemColors.Control;
                this.butPonistiK4.DefBackColor = System.Drawing.SystemColors.Control;
                this.butPonistiK4.DefHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(195)))));
                this.butPonistiK4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.butPonistiK4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.butPonistiK4.ForeColor = System.Drawing.Color.Black;
                this.butPonistiK4.Location = new System.Drawing.Point(238, 18);
                this.butPonistiK4.Name = "butPonistiK4";
                this.butPonistiK4.Size = new System.Drawing.Size(18, 18);
                this.butPonistiK4.TabIndex = 2;
                this.butPonistiK4.TabStop = false;
                // 
                // epPocetnaText
                // 
                this.epPocetnaText.BackColor = System.Drawing.Color.Transparent;
                this.epPocetnaText.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.epPocetnaText.ForeColor = System.Drawing.Color.Black;
                this.epPocetnaText.Location = new System.Drawing.Point(588, 145);
                this.epPocetnaText.Name = "epPocetnaText";
                this.epPocetnaText.pIdLexeme = 0;
                this.epPocetnaText.Size = new System.Drawing.Size(48, 21);
                this.epPocetnaText.TabIndex = 10;
                this.epPocetnaText.Text = "šifra";
                this.epPocetnaText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // epPocetna
                // 
                this.epPocetna.AutoSize = false;
                this.epPocetna.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.epPocetna.DecimZaokruzenjeNa = ((byte)(0));
                this.epPocetna.DelBriseCeoText = true;
                this.epPocetna.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.epPocetna.InputOk = false;
                this.epPocetna.Location = new System.Drawing.Point(646, 146);
                this.epPocetna.MaxLength = 6;
                this.epPocetna.Name = "epPocetna";
                this.epPocetna.pKojaDelKomanda = null;
                this.epPocetna.pKojaInsKomanda = null;
                this.epPocetna.pKojaMiJeSelect = null;
                this.epPocetna.pKojaUpdKomanda = null;
                this.epPocetna.pKojiSamRedniBrojIUParametra = 0;
                this.epPocetna.pKoristimProveruPerioda = false;
                this.epPocetna.pTabelaSpSifraNext = "";
                this.epPocetna.pUnosObavezan = false;
                this.epPocetna.pZabraniPristup = false;
                this.epPocetna.pZakObrPer = true;
                this.epPocetna.SelektujemCeoText = true;
                this.epPocetna.Size = new System.Drawing.Size(76, 20);
                this.epPocetna.TabIndex = 6;
                this.epPocetna.Text = "";
                this.epPocetna.zMask = AltaZo.Util.TbMask.Tekst;
                // 
                // cbSort
                // 
                this.cbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cbSort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.cbSort.Items.AddRange(new object[] {
            "Šifri artikla",
            "Nazivu artikla"});
                this.cbSort.Location = new System.Drawing.Point(255, 144);
                this.cbSort.Name = "cbSort";
                this.cbSort.pImageIndex = 4;
                this.cbSort.Size = new System.Drawing.Size(145, 21);
                this.cbSort.TabIndex = 9;
                this.cbSort.TabStop = false;
                // 
                // epLabelaBase1
                // 
                this.epLabelaBase1.BackColor = System.Drawing.Color.Transparent;
                this.epLabelaBase1.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.epLabelaBase1.ForeColor = System.Drawing.Color.Black;
                this.epLabelaBase1.Location = new System.Drawing.Point(184, 144);
                this.epLabelaBase1.Name = "epLabelaBase1";
                this.epLabelaBase1.pIdLexeme = 0;
                this.epLabelaBase1.Size = new System.Drawing.Size(72, 21);
                this.epLabelaBase1.TabIndex = 8;
                this.epLabelaBase1.Text = "Sortirano po";
                this.epLabelaBase1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // gbK1
                // 
                this.gbK1.Controls.Add(this.tbSifraK1);
                this.gbK1.Controls.Add(this.tbNazivK1);
                this.gbK1.Controls.Add(this.butBwsK1);
                this.gbK1.Controls.Add(this.cboStSt195K1);
                this.gbK1.Controls.Add(this.butPonistiK1);
                this.gbK1.Location = new System.Drawing.Point(180, 7);
                this.gbK1.Name = "gbK1";
                this.gbK1.Size = new System.Drawing.Size(266, 68);
                this.gbK1.TabIndex = 1;
                this.gbK1.TabStop = false;
                this.gbK1.Text = "gbK1";
                // 
                // tbSifraK1
                // 
                this.tbSifraK1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.tbSifraK1.DecimZaokruzenjeNa = ((byte)(0));
                this.tbSifraK1.DelBriseCeoText = true;
                this.tbSifraK1.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbSifraK1.InputOk = false;
                this.tbSifraK1.Location = new System.Drawing.Point(107, 18);
                this.tbSifraK1.Name = "tbSifraK1";
                this.tbSifraK1.pKojaDelKomanda = null;
                this.tbSifraK1.pKojaInsKomanda = null;
                this.tbSifraK1.pKojaMiJeSelect = null;
                this.tbSifraK1.pKojaUpdKomanda = null;
                this.tbSifraK1.pKojiSamRedniBrojIUParametra = 0;
                this.tbSifraK1.pKoristimProveruPerioda = false;
                this.tbSifraK1.pTabelaSpSifraNext = "";
                this.tbSifraK1.pUnosObavezan = false;
                this.tbSifraK1.pZabraniPristup = false;
                this.tbSifraK1.pZakObrPer = true;
                this.tbSifraK1.SelektujemCeoText = true;
                this.tbSifraK1.Size = new System.Drawing.Size(64, 21);
                this.tbSifraK1.TabIndex = 0;
                this.tbSifraK1.Text = "";
                this.tbSifraK1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.tbSifraK1.zMask = AltaZo.Util.TbMask.Tekst;
                // 
                // tbNazivK1
                // 
                this.tbNazivK1.BackColor = System.Drawing.Color.Transparent;
                this.tbNazivK1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.tbNazivK1.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbNazivK1.ForeColor = System.Drawing.Color.IndianRed;
                this.tbNazivK1.Location = new System.Drawing.Point(4, 41);
                this.tbNazivK1.Name = "tbNazivK1";
                this.tbNazivK1.pIdLexeme = 0;
                this.tbNazivK1.Size = new System.Drawing.Size(257, 20);
                this.tbNazivK1.TabIndex = 4;
                this.tbNazivK1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // butBwsK1
                // 
                this.butBwsK1.BackColor = System.Drawing.SystemColors.Control;
                this.butBwsK1.DefColor = true;
                this.butBwsK1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.butBwsK1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.butBwsK1.ForeColor = System.Drawing.Color.Black;
                this.butBwsK1.Location = new System.Drawing.Point(189, 18);
                this.butBwsK1.mojDefColor = System.Drawing.SystemColors.Control;
                this.butBwsK1.mojDefForeColor = System.Drawing.Color.Black;
                this.butBwsK1.Name = "butBwsK1";
                this.butBwsK1.pBojaOkvira = System.Drawing.SystemColors.Control;
                this.butBwsK1.pIdLexeme = 0;
                this.butBwsK1.pKojiRpt = null;
                this.butBwsK1.pKoristimFlatStyle = false;
                this.butBwsK1.Size = new System.Drawing.Size(40, 18);
                this.butBwsK1.TabIndex = 1;
                this.butBwsK1.TabStop = false;
                this.butBwsK1.Text = "Lista";
                // 
                // cboStSt195K1
                // 
                this.cboStSt195K1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboStSt195K1.IdStaticneTabele = 195;
                this.cboStSt195K1.Location = new System.Drawing.Point(4, 18);
                this.cboStSt195K1.Name = "cboStSt195K1";
                this.cboStSt195K1.pImageIndex = 4;
                this.cboStSt195K1.pKojiSamRedniBrojIUParametra = 0;
                this.cboStSt195K1.pUnosObavezan = false;
                this.cboStSt195K1.pZabraniPristup = false;
                this.cboStSt195K1.Size = new System.Drawing.Size(96, 21);
                this.cboStSt195K1.TabIndex = 3;
                this.cboStSt195K1.TabStop = false;
                this.cboStSt195K1.SelectionChangeCommitted += new System.EventHandler(this.cboStSt195SelectionChangeCommitted);
                // 
                // butPonistiK1
                // 
                this.butPonistiK1.BackColor = System.Drawing.SystemColors.Control;
                this.butPonistiK1.DefBackColor = System.Drawing.SystemColors.Control;
                this.butPonistiK1.DefHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(195)))));
                this.butPonistiK1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.butPonistiK1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.butPonistiK1.ForeColor = System.Drawing.Color.Black;
                this.butPonistiK1.Location = new System.Drawing.Point(238, 18);
                this.butPonistiK1.Name = "butPonistiK1";
                this.butPonistiK1.Size = new System.Drawing.Size(18, 18);
                this.butPonistiK1.TabIndex = 2;
                this.butPonistiK1.TabStop = false;
                // 
                // groupBox2
                // 
                this.groupBox2.Controls.Add(this.cboStSt192);
                this.groupBox2.Controls.Add(this.labCboStSt192);
                this.groupBox2.Controls.Add(this.tbDatum);
                this.groupBox2.Controls.Add(this.labDatumCaption);
                this.groupBox2.Controls.Add(this.cboStSt22);
                this.groupBox2.Controls.Add(this.labCboNaziv);
                this.groupBox2.Controls.Add(this.panel3);
                this.groupBox2.Location = new System.Drawing.Point(8, 7);
                this.groupBox2.Name = "groupBox2";
                this.groupBox2.Size = new System.Drawing.Size(160, 158);
                this.groupBox2.TabIndex = 0;
                this.groupBox2.TabStop = false;
                // 
                // cboStSt192
                // 
                this.cboStSt192.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboStSt192.IdStaticneTabele = 192;
                this.cboStSt192.KoristimpZakljucajNas = false;
                this.cboStSt192.Location = new System.Drawing.Point(20, 79);
                this.cboStSt192.Name = "cboStSt192";
                this.cboStSt192.pImageIndex = 4;
                this.cboStSt192.pKojiSamRedniBrojIUParametra = 0;
                this.cboStSt192.pUnosObavezan = false;
                this.cboStSt192.pZabraniPristup = false;
                this.cboStSt192.Size = new System.Drawing.Size(120, 21);
                this.cboStSt192.TabIndex = 1;
                this.cboStSt192.TabStop = false;
                // 
                // labCboStSt192
                // 
                this.labCboStSt192.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
                this.labCboStSt192.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.labCboStSt192.ForeColor = System.Drawing.Color.Black;
                this.labCboStSt192.Location = new System.Drawing.Point(20, 61);
                this.labCboStSt192.Name = "labCboStSt192";
                this.labCboStSt192.pIdLexeme = 0;
                this.labCboStSt192.Size = new System.Drawing.Size(120, 13);
                this.labCboStSt192.TabIndex = 5;
                this.labCboStSt192.Text = "n a z i v";
                this.labCboStSt192.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // tbDatum
                // 
                this.tbDatum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.tbDatum.DecimZaokruzenjeNa = ((byte)(0));
                this.tbDatum.DelBriseCeoText = true;
                this.tbDatum.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbDatum.InputOk = false;
                this.tbDatum.Location = new System.Drawing.Point(20, 121);
                this.tbDatum.Name = "tbDatum";
                this.tbDatum.pKojaDelKomanda = null;
                this.tbDatum.pKojaInsKomanda = null;
                this.tbDatum.pKojaMiJeSelect = null;
                this.tbDatum.pKojaUpdKomanda = null;
                this.tbDatum.pKojiSamRedniBrojIUParametra = 0;
                this.tbDatum.pKoristimProveruPerioda = false;
                this.tbDatum.pTabelaSpSifraNext = "";
                this.tbDatum.pUnosObavezan = false;
                this.tbDatum.pZabraniPristup = false;
                this.tbDatum.pZakObrPer = true;
                this.tbDatum.SelektujemCeoText = true;
                this.tbDatum.Size = new System.Drawing.Size(120, 21);
                this.tbDatum.TabIndex = 2;
                this.tbDatum.Text = "25.05.2009";
                this.tbDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.tbDatum.zMask = AltaZo.Util.TbMask.Datum;
                // 
                // labDatumCaption
                // 
                this.labDatumCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
                this.labDatumCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.labDatumCaption.ForeColor = System.Drawing.Color.Black;
                this.labDatumCaption.Location = new System.Drawing.Point(20, 101);
                this.labDatumCaption.Name = "labDatumCaption";
                this.labDatumCaption.pIdLexeme = 0;
                this.labDatumCaption.Size = new System.Drawing.Size(120, 20);
                this.labDatumCaption.TabIndex = 6;
                this.labDatumCaption.Text = "datum važnosti";
                this.labDatumCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // cboStSt22
                // 
                this.cboStSt22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboStSt22.IdStaticneTabele = 22;
                this.cboStSt22.KoristimpZakljucajNas = false;
                this.cboStSt22.Location = new System.Drawing.Point(20, 33);
                this.cboStSt22.Name = "cboStSt22";
                this.cboStSt22.pImageIndex = 4;
                this.cboStSt22.pKojiSamRedniBrojIUParametra = 0;
                this.cboStSt22.pUnosObavezan = false;
                this.cboStSt22.pZabraniPristup = false;
                this.cboStSt22.Size = new System.Drawing.Size(120, 21);
                this.cboStSt22.TabIndex = 0;
                this.cboStSt22.TabStop = false;
                // 
                // labCboNaziv
                // 
                this.labCboNaziv.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
                this.labCboNaziv.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.labCboNaziv.ForeColor = System.Drawing.Color.Black;
                this.labCboNaziv.Location = new System.Drawing.Point(20, 13);
                this.labCboNaziv.Name = "labCboNaziv";
                this.labCboNaziv.pIdLexeme = 0;
                this.labCboNaziv.Size = new System.Drawing.Size(120, 20);
                this.labCboNaziv.TabIndex = 4;
                this.labCboNaziv.Text = "n a z i v";
                this.labCboNaziv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // panel3
                // 
                this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
                this.panel3.Location = new System.Drawing.Point(5, 10);
                this.panel3.Name = "panel3";
                this.panel3.Size = new System.Drawing.Size(149, 141);
                this.panel3.TabIndex = 3;
                // 
                // labPronadjiCaption
                // 
                this.labPronadjiCaption.BackColor = System.Drawing.Color.Transparent;
                this.labPronadjiCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.labPronadjiCaption.ForeColor = System.Drawing.Color.Black;
                this.labPronadjiCaption.Location = new System.Drawing.Point(413, 145);
                this.labPronadjiCaption.Name = "labPronadjiCaption";
                this.labPronadjiCaption.pIdLexeme = 0;
                this.labPronadjiCaption.Size = new System.Drawing.Size(56, 21);
                this.labPronadjiCaption.TabIndex = 0;
                this.labPronadjiCaption.Text = "pronađi";
                this.labPronadjiCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // tbGlobal
                // 
                this.tbGlobal.AutoSize = false;
                this.tbGlobal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.tbGlobal.DecimZaokruzenjeNa = ((byte)(0));
                this.tbGlobal.DelBriseCeoText = true;
                this.tbGlobal.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbGlobal.InputOk = false;
                this.tbGlobal.Location = new System.Drawing.Point(469, 146);
                this.tbGlobal.MaxLength = 48;
                this.tbGlobal.Name = "tbGlobal";
                this.tbGlobal.pKojaDelKomanda = null;
                this.tbGlobal.pKojaInsKomanda = null;
                this.tbGlobal.pKojaMiJeSelect = null;
                this.tbGlobal.pKojaUpdKomanda = null;
                this.tbGlobal.pKojiSamRedniBrojIUParametra = 0;
                this.tbGlobal.pKoristimProveruPerioda = false;
                this.tbGlobal.pTabelaSpSifraNext = "";
                this.tbGlobal.pUnosObavezan = false;
                this.tbGlobal.pZabraniPristup = false;
                this.tbGlobal.pZakObrPer = true;
                this.tbGlobal.SelektujemCeoText = true;
                this.tbGlobal.Size = new System.Drawing.Size(115, 20);
                this.tbGlobal.TabIndex = 5;
                this.tbGlobal.Text = "";
                this.tbGlobal.zMask = AltaZo.Util.TbMask.Tekst;
                // 
                // gbK3
                // 
                this.gbK3.Controls.Add(this.tbSifraK3);
                this.gbK3.Controls.Add(this.tbNazivK3);
                this.gbK3.Controls.Add(this.chkPodredjeniRg);
                this.gbK3.Controls.Add(this.butBwsK3);
                this.gbK3.Controls.Add(this.cboStSt195K3);
                this.gbK3.Controls.Add(this.butPonistiK3);
                this.gbK3.Location = new System.Drawing.Point(180, 75);
                this.gbK3.Name = "gbK3";
                this.gbK3.Size = new System.Drawing.Size(266, 68);
                this.gbK3.TabIndex = 3;
                this.gbK3.TabStop = false;
                this.gbK3.Text = "gbK3";
                // 
                // tbSifraK3
                // 
                this.tbSifraK3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.tbSifraK3.DecimZaokruzenjeNa = ((byte)(0));
                this.tbSifraK3.DelBriseCeoText = true;
                this.tbSifraK3.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbSifraK3.InputOk = false;
                this.tbSifraK3.Location = new System.Drawing.Point(107, 18);
                this.tbSifraK3.Name = "tbSifraK3";
                this.tbSifraK3.pKojaDelKomanda = null;
                this.tbSifraK3.pKojaInsKomanda = null;
                this.tbSifraK3.pKojaMiJeSelect = null;
                this.tbSifraK3.pKojaUpdKomanda = null;
                this.tbSifraK3.pKojiSamRedniBrojIUParametra = 0;
                this.tbSifraK3.pKoristimProveruPerioda = false;
                this.tbSifraK3.pTabelaSpSifraNext = "";
                this.tbSifraK3.pUnosObavezan = false;
                this.tbSifraK3.pZabraniPristup = false;
                this.tbSifraK3.pZakObrPer = true;
                this.tbSifraK3.SelektujemCeoText = true;
                this.tbSifraK3.Size = new System.Drawing.Size(64, 21);
                this.tbSifraK3.TabIndex = 0;
                this.tbSifraK3.Text = "";
                this.tbSifraK3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.tbSifraK3.zMask = AltaZo.Util.TbMask.Tekst;
                // 
                // tbNazivK3
                // 
                this.tbNazivK3.BackColor = System.Drawing.Color.Transparent;
                this.tbNazivK3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.tbNazivK3.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbNazivK3.ForeColor = System.Drawing.Color.IndianRed;
                this.tbNazivK3.Location = new System.Drawing.Point(4, 41);
                this.tbNazivK3.Name = "tbNazivK3";
                this.tbNazivK3.pIdLexeme = 0;
                this.tbNazivK3.Size = new System.Drawing.Size(257, 20);
                this.tbNazivK3.TabIndex = 4;
                this.tbNazivK3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // chkPodredjeniRg
                // 
                this.chkPodredjeniRg.Caption = "Podredjeni";
                this.chkPodredjeniRg.DaLiTrue = false;
                this.chkPodredjeniRg.Enabled = false;
                this.chkPodredjeniRg.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.chkPodredjeniRg.Location = new System.Drawing.Point(8800, -2);
                this.chkPodredjeniRg.Name = "chkPodredjeniRg";
                this.chkPodredjeniRg.pKojiSamRedniBrojIUParametra = 0;
                this.chkPodredjeniRg.Size = new System.Drawing.Size(81, 17);
                this.chkPodredjeniRg.TabIndex = 5;
                this.chkPodredjeniRg.TabStop = false;
                this.chkPodredjeniRg.ToolTipText = null;
                this.chkPodredjeniRg.Visible = false;
                // 
                // butBwsK3
                // 
                this.butBwsK3.BackColor = System.Drawing.SystemColors.Control;
                this.butBwsK3.DefColor = true;
                this.butBwsK3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.butBwsK3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.butBwsK3.ForeColor = System.Drawing.Color.Black;
                this.butBwsK3.Location = new System.Drawing.Point(189, 18);
                this.butBwsK3.mojDefColor = System.Drawing.SystemColors.Control;
                this.butBwsK3.mojDefForeColor = System.Drawing.Color.Black;
                this.butBwsK3.Name = "butBwsK3";
                this.butBwsK3.pBojaOkvira = System.Drawing.SystemColors.Control;
                this.butBwsK3.pIdLexeme = 0;
                this.butBwsK3.pKojiRpt = null;
                this.butBwsK3.pKoristimFlatStyle = false;
                this.butBwsK3.Size = new System.Drawing.Size(40, 18);
                this.butBwsK3.TabIndex = 1;
                this.butBwsK3.TabStop = false;
                this.butBwsK3.Text = "Lista";
                // 
                // cboStSt195K3
                // 
                this.cboStSt195K3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboStSt195K3.IdStaticneTabele = 195;
                this.cboStSt195K3.Location = new System.Drawing.Point(4, 18);
                this.cboStSt195K3.Name = "cboStSt195K3";
                this.cboStSt195K3.pImageIndex = 4;
                this.cboStSt195K3.pKojiSamRedniBrojIUParametra = 0;
                this.cboStSt195K3.pUnosObavezan = false;
                this.cboStSt195K3.pZabraniPristup = false;
                this.cboStSt195K3.Size = new System.Drawing.Size(96, 21);
                this.cboStSt195K3.TabIndex = 3;
                this.cboStSt195K3.TabStop = false;
                this.cboStSt195K3.SelectionChangeCommitted += new System.EventHandler(this.cboStSt195SelectionChangeCommitted);
                // 
                // butPonistiK3
                // 
                this.butPonistiK3.BackColor = System.Drawing.SystemColors.Control;
                this.butPonistiK3.DefBackColor = System.Drawing.SystemColors.Control;
                this.butPonistiK3.DefHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(195)))));
                this.butPonistiK3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.butPonistiK3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.butPonistiK3.ForeColor = System.Drawing.Color.Black;
                this.butPonistiK3.Location = new System.Drawing.Point(238, 18);
                this.butPonistiK3.Name = "butPonistiK3";
                this.butPonistiK3.Size = new System.Drawing.Size(18, 18);
                this.butPonistiK3.TabIndex = 2;
                this.butPonistiK3.TabStop = false;
                // 
                // groupBox1
                // 
                this.groupBox1.Controls.Add(this.butProslediUslove);
                this.groupBox1.Controls.Add(this.panel4);
                this.groupBox1.Location = new System.Drawing.Point(736, 7);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(160, 158);
                this.groupBox1.TabIndex = 6;
                this.groupBox1.TabStop = false;
                // 
                // butProslediUslove
                // 
                this.butProslediUslove.BackColor = System.Drawing.Color.Gray;
                this.butProslediUslove.DefColor = true;
                this.butProslediUslove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.butProslediUslove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.butProslediUslove.ForeColor = System.Drawing.Color.White;
                this.butProslediUslove.Location = new System.Drawing.Point(30, 67);
                this.butProslediUslove.mojDefColor = System.Drawing.Color.Gray;
                this.butProslediUslove.mojDefForeColor = System.Drawing.Color.White;
                this.butProslediUslove.Name = "butProslediUslove";
                this.butProslediUslove.pBojaOkvira = System.Drawing.Color.Gray;
                this.butProslediUslove.pIdLexeme = 2149;
                this.butProslediUslove.pKojiRpt = null;
                this.butProslediUslove.pKoristimFlatStyle = false;
                this.butProslediUslove.Size = new System.Drawing.Size(100, 30);
                this.butProslediUslove.TabIndex = 0;
                this.butProslediUslove.Text = "Osveži prikaz";
                // 
                // panel4
                // 
                this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
                this.panel4.Location = new System.Drawing.Point(5, 11);
                this.panel4.Name = "panel4";
                this.panel4.Size = new System.Drawing.Size(149, 141);
                this.panel4.TabIndex = 1;
                // 
                // gbPPFL
                // 
                this.gbPPFL.Controls.Add(this.chkPPFL);
                this.gbPPFL.Controls.Add(this.tbSifraPPFL);
                this.gbPPFL.Controls.Add(this.tbNazivPPFL);
                this.gbPPFL.Controls.Add(this.butBwsPPFL);
                this.gbPPFL.Controls.Add(this.cboStSt195PPFL);
                this.gbPPFL.Controls.Add(this.butPonistiPPFL);
                this.gbPPFL.Enabled = false;
                this.gbPPFL.Location = new System.Drawing.Point(180, 7);
                this.gbPPFL.Name = "gbPPFL";
                this.gbPPFL.Size = new System.Drawing.Size(266, 68);
                this.gbPPFL.TabIndex = 2;
                this.gbPPFL.TabStop = false;
                this.gbPPFL.Text = "K1";
                this.gbPPFL.Visible = false;
                // 
                // chkPPFL
                // 
                this.chkPPFL.Caption = "poslovni partner";
                this.chkPPFL.DaLiTrue = false;
                this.chkPPFL.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.chkPPFL.Location = new System.Drawing.Point(9, -1);
                this.chkPPFL.Name = "chkPPFL";
                this.chkPPFL.pKojiSamRedniBrojIUParametra = 0;
                this.chkPPFL.Size = new System.Drawing.Size(109, 14);
                this.chkPPFL.TabIndex = 6;
                this.chkPPFL.TabStop = false;
                this.chkPPFL.ToolTipText = null;
                // 
                // tbSifraPPFL
                // 
                this.tbSifraPPFL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.tbSifraPPFL.DecimZaokruzenjeNa = ((byte)(0));
                this.tbSifraPPFL.DelBriseCeoText = true;
                this.tbSifraPPFL.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbSifraPPFL.InputOk = false;
                this.tbSifraPPFL.Location = new System.Drawing.Point(107, 18);
                this.tbSifraPPFL.Name = "tbSifraPPFL";
                this.tbSifraPPFL.pKojaDelKomanda = null;
                this.tbSifraPPFL.pKojaInsKomanda = null;
                this.tbSifraPPFL.pKojaMiJeSelect = null;
                this.tbSifraPPFL.pKojaUpdKomanda = null;
                this.tbSifraPPFL.pKojiSamRedniBrojIUParametra = 0;
                this.tbSifraPPFL.pKoristimProveruPerioda = false;
                this.tbSifraPPFL.pTabelaSpSifraNext = "";
                this.tbSifraPPFL.pUnosObavezan = false;
                this.tbSifraPPFL.pZabraniPristup = false;
                this.tbSifraPPFL.pZakObrPer = true;
                this.tbSifraPPFL.SelektujemCeoText = true;
                this.tbSifraPPFL.Size = new System.Drawing.Size(64, 21);
                this.tbSifraPPFL.TabIndex = 0;
                this.tbSifraPPFL.Text = "";
                this.tbSifraPPFL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.tbSifraPPFL.zMask = AltaZo.Util.TbMask.Tekst;
                // 
                // tbNazivPPFL
                // 
                this.tbNazivPPFL.BackColor = System.Drawing.Color.Transparent;
                this.tbNazivPPFL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.tbNazivPPFL.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbNazivPPFL.ForeColor = System.Drawing.Color.IndianRed;
                this.tbNazivPPFL.Location = new System.Drawing.Point(4, 41);
                this.tbNazivPPFL.Name = "tbNazivPPFL";
                this.tbNazivPPFL.pIdLexeme = 0;
                this.tbNazivPPFL.Size = new System.Drawing.Size(257, 20);
                this.tbNazivPPFL.TabIndex = 4;
                this.tbNazivPPFL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // butBwsPPFL
                // 
                this.butBwsPPFL.BackColor = System.Drawing.SystemColors.Control;
                this.butBwsPPFL.DefColor = true;
                this.butBwsPPFL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.butBwsPPFL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.butBwsPPFL.ForeColor = System.Drawing.Color.Black;
                this.butBwsPPFL.Location = new System.Drawing.Point(189, 18);
                this.butBwsPPFL.mojDefColor = System.Drawing.SystemColors.Control;
                this.butBwsPPFL.mojDefForeColor = System.Drawing.Color.Black;
                this.butBwsPPFL.Name = "butBwsPPFL";
                this.butBwsPPFL.pBojaOkvira = System.Drawing.SystemColors.Control;
                this.butBwsPPFL.pIdLexeme = 0;
                this.butBwsPPFL.pKojiRpt = null;
                this.butBwsPPFL.pKoristimFlatStyle = false;
                this.butBwsPPFL.Size = new System.Drawing.Size(40, 18);
                this.butBwsPPFL.TabIndex = 1;
                this.butBwsPPFL.TabStop = false;
                this.butBwsPPFL.Text = "Lista";
                // 
                // cboStSt195PPFL
                // 
                this.cboStSt195PPFL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboStSt195PPFL.IdStaticneTabele = 195;
                this.cboStSt195PPFL.Location = new System.Drawing.Point(4, 18);
                this.cboStSt195PPFL.Name = "cboStSt195PPFL";
                this.cboStSt195PPFL.pImageIndex = 4;
                this.cboStSt195PPFL.pKojiSamRedniBrojIUParametra = 0;
                this.cboStSt195PPFL.pUnosObavezan = false;
                this.cboStSt195PPFL.pZabraniPristup = false;
                this.cboStSt195PPFL.Size = new System.Drawing.Size(96, 21);
                this.cboStSt195PPFL.TabIndex = 3;
                this.cboStSt195PPFL.TabStop = false;
                // 
                // butPonistiPPFL
                // 
                this.butPonistiPPFL.BackColor = System.Drawing.SystemColors.Control;
                this.butPonistiPPFL.DefBackColor = System.Drawing.SystemColors.Control;
                this.butPonistiPPFL.DefHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(195)))));
                this.butPonistiPPFL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.butPonistiPPFL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.butPonistiPPFL.ForeColor = System.Drawing.Color.Black;
                this.butPonistiPPFL.Location = new System.Drawing.Point(238, 18);
                this.butPonistiPPFL.Name = "butPonistiPPFL";
                this.butPonistiPPFL.Size = new System.Drawing.Size(18, 18);
                this.butPonistiPPFL.TabIndex = 2;
                this.butPonistiPPFL.TabStop = false;
                // 
                // labKorekcijaTransportaText
                // 
                this.labKorekcijaTransportaText.BackColor = System.Drawing.Color.Transparent;
                this.labKorekcijaTransportaText.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.labKorekcijaTransportaText.ForeColor = System.Drawing.Color.Black;
                this.labKorekcijaTransportaText.Location = new System.Drawing.Point(532, 176);
                this.labKorekcijaTransportaText.Name = "labKorekcijaTransportaText";
                this.labKorekcijaTransportaText.pIdLexeme = 0;
                this.labKorekcijaTransportaText.Size = new System.Drawing.Size(105, 20);
                this.labKorekcijaTransportaText.TabIndex = 60;
                this.labKorekcijaTransportaText.Text = "Korekcija transporta";
                this.labKorekcijaTransportaText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.labKorekcijaTransportaText.Visible = false;
                // 
                // labOC4TC
                // 
                this.labOC4TC.BackColor = System.Drawing.Color.Transparent;
                this.labOC4TC.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.labOC4TC.ForeColor = System.Drawing.Color.Black;
                this.labOC4TC.Location = new System.Drawing.Point(184, 176);
                this.labOC4TC.Name = "labOC4TC";
                this.labOC4TC.pIdLexeme = 0;
                this.labOC4TC.Size = new System.Drawing.Size(137, 20);
                this.labOC4TC.TabIndex = 59;
                this.labOC4TC.Text = "Izaberite K1";
                this.labOC4TC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.labOC4TC.Visible = false;
                // 
                // cboOC4TC
                // 
                this.cboOC4TC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboOC4TC.Enabled = false;
                this.cboOC4TC.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.cboOC4TC.Location = new System.Drawing.Point(322, 177);
                this.cboOC4TC.Name = "cboOC4TC";
                this.cboOC4TC.pImageIndex = 4;
                this.cboOC4TC.Size = new System.Drawing.Size(206, 21);
                this.cboOC4TC.TabIndex = 58;
                this.cboOC4TC.TabStop = false;
                this.cboOC4TC.Visible = false;
                // 
                // EpFilter
                // 
                this.Controls.Add(this.butSacuvaj);
                this.Controls.Add(this.butPonistiUslovi);
                this.Controls.Add(this.gbUslovi);
                this.Name = "EpFilter";
                this.Size = new System.Drawing.Size(912, 176);
                this.gbUslovi.ResumeLayout(false);
                this.gbK2.ResumeLayout(false);
                this.gbK4.ResumeLayout(false);
                this.gbK1.ResumeLayout(false);
                this.groupBox2.ResumeLayout(false);
                this.gbK3.ResumeLayout(false);
                this.groupBox1.ResumeLayout(false);
                this.gbPPFL.ResumeLayout(false);
                this.ResumeLayout(false);

            }
            #endregion

            /// <summary>
            /// Applies the default combo choice to all four groups and does nothing in the
            /// designer. An exception in any step skips every step after it and is not passed on,
            /// so later groups keep their designer state.
            /// </summary>
            private void SetCombo195All()
            {
                if (!DesignMode)
                {
                    try
                    {
                        DefaultFkSt195 = GetDefaultFkStaTrazim();

                        // Each combo gets the same default id; the handler calls below then bring
                        // every code box in line with its combo's selection.
                        cboStSt195K1.SetSelectedItem(DefaultFkSt195);
                        cboStSt195K2.SetSelectedItem(DefaultFkSt195);
                        cboStSt195K3.SetSelectedItem(DefaultFkSt195);
                        cboStSt195K4.SetSelectedItem(DefaultFkSt195);
                        // Raised after the defaults are set and before the handler calls, so the
                        // handlers read any selection a subscriber changes in the passed combos.
                        OnEpFilterCbo195Init(new EpFilterCbo195InitEventArgs(true, cboStSt195K1, cboStSt195K2, cboStSt195K3, cboStSt195K4, DefaultFkSt195));
                        // Each call moves focus to its own group's code box, so after these four
                        // calls in this order tbSifraK4 holds focus.
                        cboStSt195SelectionChangeCommitted(cboStSt195K1, new EventArgs());
                        cboStSt195SelectionChangeCommitted(cboStSt195K2, new EventArgs());
                        cboStSt195SelectionChangeCommitted(cboStSt195K3, new EventArgs());
                        cboStSt195SelectionChangeCommitted(cboStSt195K4, new EventArgs());

                    }
                    catch { }
                }
            }
        
            /// <summary>
            /// Reconfigures the code box of the group whose combo sent the event, and the sender
            /// must be an EpComboStSt. Only the names of the K1 to K4 combos are matched; any other
            /// name reaches the default case and changes nothing.
            /// </summary>
            private void cboStSt195SelectionChangeCommitted(object sender, System.EventArgs e)
            {
                if (!DesignMode)
                {
                    // True when the selected item's Fk_stat_Stavke equals 1062; that case picks
                    // whole-number input, and any other id picks text input.
                    bool daLiJePoa = (((EpComboStSt)sender).SelektovanaStavkaPodaci.Fk_stat_Stavke == 1062);
                    

                    switch (((EpComboStSt)sender).Name)
                    {
                        case "cboStSt195K1":
                            if (daLiJePoa)
                            {
                                // Whole-number mode: with the combo on item 1062, the box gets the
                                // NumerikInt32 mask, value 0 and right alignment.
                                tbSifraK1.zMask = AltaZo.Util.TbMask.NumerikInt32;
                                tbSifraK1.SetValue = 0;
                                tbSifraK1.TextAlign = HorizontalAlignment.Right;
                                tbNazivK1.Text = string.Empty;
                            }
                            else
                            {
                                // Text mode for any other item gives an empty value and left
                                // alignment. The name label is cleared in both branches so a stale
                                // name never stays next to a reset code.
                                tbSifraK1.zMask = AltaZo.Util.TbMask.Tekst;
                                tbSifraK1.SetValue = string.Empty;
                                tbSifraK1.TextAlign = HorizontalAlignment.Left;
                                tbNazivK1.Text = string.Empty;
                            }
                            // Focus moves to the reset code box so the user can type a new code
                            // right after choosing a type.
                            this.ActiveControl = tbSifraK1;
                            this.ActiveControl.Focus();
                            this.ActiveControl.Select();
                            break;
                        
                        case "cboStSt195K2":
                            if (daLiJePoa)
                            {
                                tbSifraK2.zMask = AltaZo.Util.TbMask.NumerikInt32;
                                tbSifraK2.SetValue = 0;
                                tbSifraK2.TextAlign = HorizontalAlignment.Right;
                                tbNazivK2.Text = string.Empty;
                            }
                            else
                            {
                                tbSifraK2.zMask = AltaZo.Util.TbMask.Tekst;
                                tbSifraK2.SetValue = string.Empty;
                                tbSifraK2.TextAlign = HorizontalAlignment.Left;
                                tbNazivK2.Text = string.Empty;
                            }
                            this.ActiveControl = tbSifraK2;
                            this.ActiveControl.Focus();
                            this.ActiveControl.Select();
                            break;
                        case "cboStSt195K3":
                            if (daLiJePoa)
                            {
                                tbSifraK3.zMask = AltaZo.Util.TbMask.NumerikInt32;
                                tbSifraK3.SetValue = 0;
                                tbSifraK3.TextAlign = HorizontalAlignment.Right;
                                tbNazivK3.Text = string.Empty;
                            }
                            else
                            {
                                tbSifraK3.zMask = AltaZo.Util.TbMask.Tekst;
                                tbSifraK3.SetValue = string.Empty;
                                tbSifraK3.TextAlign = HorizontalAlignment.Left;
                                tbNazivK3.Text = string.Empty;
                            }
                            this.ActiveControl = tbSifraK3;
                            this.ActiveControl.Focus();
                            this.ActiveControl.Select();
                            break;

                        case "cboStSt195K4":
                            if (daLiJePoa)
                            {
                                tbSifraK4.zMask = AltaZo.Util.TbMask.NumerikInt32;
                                tbSifraK4.SetValue = 0;
                                tbSifraK4.TextAlign = HorizontalAlignment.Right;
                                tbNazivK4.Text = string.Empty;
                            }
                            else
                            {
                                tbSifraK4.zMask = AltaZo.Util.TbMask.Tekst;
                                tbSifraK4.SetValue = string.Empty;
                                tbSifraK4.TextAlign = HorizontalAlignment.Left;
                                tbNazivK4.Text = string.Empty;
                            }
                            this.ActiveControl = tbSifraK4;
                            this.ActiveControl.Focus();
                            this.ActiveControl.Select();
                            break;

                        default: break;
                    }
                }
            }


            /// <summary>
            /// base.OnLoad runs first, so Load subscribers see the combos before the defaults are
            /// applied.
            /// </summary>
            protected override void OnLoad(EventArgs e)
            {
                base.OnLoad(e);
    
                if (!DesignMode)
                {
                    SetCombo195All();
                }
            }

            /// <summary>
            /// Reads static item 864 and parses it as the default id; an empty, non-numeric or
            /// out-of-range value falls back to 1062. For example, "1075" gives 1075 and "abc"
            /// gives 1062.
            /// </summary>
            private int GetDefaultFkStaTrazim()
            {
                int ret = 1062;
                // This read sits outside the try, so an exception from it reaches the catch in
                // SetCombo195All instead of producing the fallback.
                string mrs = BibliotekaKlasa.Class1.StaticneStavkeKolekcija.GetVrednostPodatakByID(864);
                
                try { ret = Int32.Parse(mrs); }
                catch { ret = 1062; }

                return ret;
            }
            #region Validating, leave
                private void tbSifra_EpTextBoxBaseValidating(object sender, EpTextBoxBaseCancelEventArgs e) { }
                private bool PronadjiSifru(object sender, string Sifra, string TabelaZaKonsult, int FkStSt, OpstiPodaci op) {bool ret = false;return ret;}
            #endregion
        #endregion
            #region Eventi unutar filtera za diskvalifikovanje Artikla enitiranog u drugim šiframa
                #region public EpFilterCbo195InitEventHandler EpFilterCbo195Init
                    /// <summary>
                    /// Raised once per load with a flag, the four K combos and the default id, so
                    /// the hosting form can change their selections before the code boxes are set
                    /// up.
                    /// </summary>
                    public event EpFilterCbo195InitEventHandler EpFilterCbo195Init;
                #endregion

                /// <summary>
                /// Raises EpFilterCbo195Init and does nothing when no handler is attached; a
                /// derived class can override it to act before or instead of raising the event.
                /// </summary>
                [Description("")]
                [Category("EpPolje AlbeNo Events")]
                protected virtual void OnEpFilterCbo195Init(EpFilterCbo195InitEventArgs e)
                {
                    if (EpFilterCbo195Init != null)
                    {
                        EpFilterCbo195Init(this, e);
                    }
                }
            #endregion
    }
}
