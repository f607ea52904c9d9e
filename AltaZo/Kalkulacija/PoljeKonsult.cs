/*
 * A Windows Forms control that shows one calculation field holding a tax-rate code, with a
 * caption, a numeric code box, a name label and two buttons that open a list form or an entry
 * form. The code gets set in three ways: from KalkEl.Vrednost at construction, when the code box
 * is validated, or after a form opened by a button returns. Each time, meVratiNestouKonsultPolje
 * calls sp_VratiPoreskaStopa for the document date and fills in the name, the rate and the
 * recalculated rate. meUpisiStope then writes both rates into the two PoljeProcenat fields that
 * follow this one in the parent form's field collection and reruns their scripts. Both buttons are
 * enabled only while focus is inside the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using AltaZo.Base;

using AltaZo.Kontrole;

namespace AltaZo.Kalkulacija
{
    public partial class PoljeKonsult : KalElementObject
    {
        /// <summary>
        /// InitializeComponent adds nothing to this container, so it stays null; Dispose checks for
        /// null before using it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Suffix appended to "Bws" or "Azu" to build the form name in mePodigniFormu; with the
        /// default value the list button looks up "BwsPoreskaStopa".
        /// </summary>
        private string xKojuTabeluGledam = "PoreskaStopa";
        /// <summary>
        /// Zeroed at the start of every lookup and filled from the preracunata_stopa column;
        /// meUpisiStope copies it into the field at EpKalkElIndex + 2.
        /// </summary>
        private decimal xEpStopaPreracunata = 0;
        /// <summary>
        /// Zeroed at the start of every lookup and filled from the poreska_stopa column;
        /// meUpisiStope copies it into the field at EpKalkElIndex + 1.
        /// </summary>
        private decimal xEpStopa = 0;        
        private DateTime DatumDokumenta;
        /// <summary>
        /// Set to true by SakriDugmeUnos when configuration hides the entry button, so OnEnter
        /// never re-enables it.
        /// </summary>
        private bool DugmeUnosNevidljivoDefault = false;

        /// <summary>
        /// Runtime constructor that takes the current date as the document date. It places the
        /// control at (nLeft, nTop), registers it as the owner of the element's current state,
        /// applies the shared fonts and loads the stored code through meSrediPolje. Nothing after
        /// InitializeComponent runs if oKalEl is null.
        /// </summary>
        public PoljeKonsult(KalElement oKalEl, Int32 index, Int32 nTop, Int32 nLeft)
        {
            if (!DesignMode)
            {
                this.KalkEl = oKalEl;
            }

            InitializeComponent();

            if (!DesignMode)
            {
                if (this.KalkEl != null)
                {
                    this.EpKalkElIndex = index;
                    this.Location = new Point(nLeft, nTop);
                    this.KalkEl.EpKalElNow.EpKomePripadam = this;
                    this.DatumDokumenta = DateTime.Now;
                    tbSifra.Font = Util.TextBoxFont;
                    tbNaziv.Font = Util.TextBoxFont;
                    labCaption.Font = Util.LabelFont;
                    btnAzu.Font = Util.LabelFont;
                    btnBws.Font = Util.LabelFont;
                    // SakriDugmeUnos returns false only when configuration item 2107 parses to a
                    // positive number, in which case it has already hidden and disabled the
                    // button.
                    btnAzu.Visible = SakriDugmeUnos();
                    meSrediPolje();
                }
            }
        }

        /// <summary>
        /// Same setup as the first constructor, except that the given document date is used for the
        /// rate lookup instead of the current time.
        /// </summary>
        public PoljeKonsult(KalElement oKalEl, Int32 index, Int32 nTop, Int32 nLeft, DateTime DatumDokumenta)
        {
            if (!DesignMode)
            {
                this.KalkEl = oKalEl;
            }

            InitializeComponent();

            if (!DesignMode)
            {
                if (this.KalkEl != null)
                {
                    this.EpKalkElIndex = index;
                    this.Location = new Point(nLeft, nTop);
                    this.KalkEl.EpKalElNow.EpKomePripadam = this;

                    this.DatumDokumenta = DatumDokumenta;
                    tbSifra.Font = Util.TextBoxFont;
                    tbNaziv.Font = Util.TextBoxFont;
                    labCaption.Font = Util.LabelFont;
                    btnAzu.Font = Util.LabelFont;
                    btnBws.Font = Util.LabelFont;
                    btnAzu.Visible = SakriDugmeUnos();
                    meSrediPolje();
                }
            }
        }


        #region Component Designer generated code

        /// <summary>
        /// Designer constructor: KalkEl is not set here, so the fonts, position and value loading
        /// are all skipped.
        /// </summary>
        public PoljeKonsult()
        {
            InitializeComponent();
        }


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

        private void InitializeComponent()
        {
            this.labCaption = new AltaZo.Base.EpLabelaBase();
            this.btnBws = new AltaZo.Kontrole.EpDugme();
            this.btnAzu = new AltaZo.Kontrole.EpDugme();
            this.tbNaziv = new AltaZo.Base.EpLabelaBase();
            this.tbSifra = new EpTextBoxBaseKalk();
            this.SuspendLayout();
            // 
            // labCaption
            // 
            this.labCaption.BackColor = System.Drawing.Color.Transparent;
            this.labCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.labCaption.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labCaption.ForeColor = System.Drawing.Color.Black;
            this.labCaption.Name = "labCaption";
            this.labCaption.pIdLexeme = 0;
            this.labCaption.Size = new System.Drawing.Size(134, 22);
            this.labCaption.TabIndex = 2;
            this.labCaption.Text = "label1";
            this.labCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBws
            // 
            this.btnBws.BackColor = System.Drawing.SystemColors.Control;
            this.btnBws.DefColor = true;
            this.btnBws.Enabled = false;
            this.btnBws.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBws.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnBws.ForeColor = System.Drawing.Color.Black;
            this.btnBws.Location = new System.Drawing.Point(600, 3);
            this.btnBws.mojDefColor = System.Drawing.SystemColors.Control;
            this.btnBws.mojDefForeColor = System.Drawing.Color.Black;
            this.btnBws.Name = "btnBws";
            this.btnBws.pBojaOkvira = System.Drawing.SystemColors.Control;
            this.btnBws.pIdLexeme = 0;
            this.btnBws.pKojiRpt = null;
            this.btnBws.pKoristimFlatStyle = false;
            this.btnBws.Size = new System.Drawing.Size(47, 17);
            this.btnBws.TabIndex = 4;
            this.btnBws.TabStop = false;
            this.btnBws.Text = "&Lista";
            this.btnBws.Click += new System.EventHandler(this.mePodigniFormu);
            // 
            // btnAzu
            // 
            this.btnAzu.BackColor = System.Drawing.SystemColors.Control;
            this.btnAzu.DefColor = true;
            this.btnAzu.Enabled = false;
            this.btnAzu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAzu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAzu.ForeColor = System.Drawing.Color.Black;
            this.btnAzu.Location = new System.Drawing.Point(544, 3);
            this.btnAzu.mojDefColor = System.Drawing.SystemColors.Control;
            this.btnAzu.mojDefForeColor = System.Drawing.Color.Black;
            this.btnAzu.Name = "btnAzu";
            this.btnAzu.pBojaOkvira = System.Drawing.SystemColors.Control;
            this.btnAzu.pIdLexeme = 0;
            this.btnAzu.pKojiRpt = null;
            this.btnAzu.pKoristimFlatStyle = false;
            this.btnAzu.Size = new System.Drawing.Size(47, 17);
            this.btnAzu.TabIndex = 3;
            this.btnAzu.TabStop = false;
            this.btnAzu.Text = "&Unos";
            this.btnAzu.Click += new System.EventHandler(this.mePodigniFormu);
            // 
            // tbNaziv
            // 
            this.tbNaziv.BackColor = System.Drawing.Color.Ivory;
            this.tbNaziv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNaziv.Font = new System.Drawing.Font("Tahoma", 8.75F);
            this.tbNaziv.ForeColor = System.Drawing.Color.Black;
            this.tbNaziv.Location = new System.Drawing.Point(265, 2);
            this.tbNaziv.Name = "tbNaziv";
            this.tbNaziv.pIdLexeme = 0;
            this.tbNaziv.Size = new System.Drawing.Size(271, 18);
            this.tbNaziv.TabIndex = 1;
            this.tbNaziv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSifra
            // 
            this.tbSifra.AutoSize = false;
            this.tbSifra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSifra.DecimZaokruzenjeNa = 0;
            this.tbSifra.DelBriseCeoText = true;
            this.tbSifra.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbSifra.InputOk = false;
            this.tbSifra.Location = new System.Drawing.Point(135, 2);
            this.tbSifra.Name = "tbSifra";
            this.tbSifra.pKojaDelKomanda = null;
            this.tbSifra.pKojaInsKomanda = null;
            this.tbSifra.pKojaMiJeSelect = null;
            this.tbSifra.pKojaUpdKomanda = null;
            this.tbSifra.pKojiSamRedniBrojIUParametra = 0;
            this.tbSifra.pKoristimProveruPerioda = false;
            this.tbSifra.pTabelaSpSifraNext = "";
            this.tbSifra.pUnosObavezan = false;
            this.tbSifra.pZabraniPristup = false;
            this.tbSifra.pZakObrPer = true;
            this.tbSifra.SelektujemCeoText = true;
            this.tbSifra.Size = new System.Drawing.Size(129, 18);
            this.tbSifra.TabIndex = 0;
            this.tbSifra.Text = "0";
            this.tbSifra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSifra.zMask = AltaZo.Util.TbMask.NumerikInt32;
            this.tbSifra.Validated += new System.EventHandler(this.tbSifra_Validated);
            // 
            // PoljeKonsult
            // 
            this.Controls.Add(this.btnBws);
            this.Controls.Add(this.tbNaziv);
            this.Controls.Add(this.btnAzu);
            this.Controls.Add(this.tbSifra);
            this.Controls.Add(this.labCaption);
            this.Name = "PoljeKonsult";
            this.Size = new System.Drawing.Size(656, 22);
            this.ResumeLayout(false);

        }


        #endregion

        #region SpecKontrole


        private EpLabelaBase labCaption;
        private EpDugme btnBws;
        private EpDugme btnAzu;
        private EpLabelaBase tbNaziv;
        private EpTextBoxBaseKalk tbSifra;
        /// <summary>
        /// Besides storing the value in the base class, this recolors both buttons' default
        /// background to DevizniPanel's color when foreign-currency entry is on, and back to the
        /// control's own background when it is off.
        /// </summary>
        public override bool EpUnosDeviznihCena
        {
            get
            {
                return base.EpUnosDeviznihCena;
            }
            set
            {
                base.EpUnosDeviznihCena = value;
                if (!DesignMode)
                {
                    if (value)
                    {
                        btnBws.mojDefColor = this.DevizniPanel.BackColor;
                        btnAzu.mojDefColor = this.DevizniPanel.BackColor;
                    }
                    else
                    {
                        btnBws.mojDefColor = this.BackColor;
                        btnAzu.mojDefColor = this.BackColor;
                    }
                }
            }
        }

        #endregion

        [Category("AlbeNo Properties"), Description("Koja forma se koristi sa browse (pretraga postojeceg)")]
        public string EpKojuTabeluGledam
        {
            get { return xKojuTabeluGledam; }
            set { xKojuTabeluGledam = value; }
        }

        public decimal EpStopaPreracunata
        {
            get { return xEpStopaPreracunata; }
        }

        public decimal EpStopa
        {
            get { return xEpStopa; }
        }

        /// <summary>
        /// Sets the tab order from the element index, the caption from KalkEl, and the control Name
        /// from the short name. It then loads KalkEl.Vrednost as the code and looks it up, which
        /// also pushes the rates to the following fields.
        /// </summary>
        private void meSrediPolje()
        {
            if (!DesignMode)
            {
                this.TabIndex = EpKalkElIndex;

                this.labCaption.Text = this.KalkEl.NazivFk_St_43;
                this.tbSifra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                Int32 Nesto = 0;
                try
                {
                    Nesto = (Int32)this.KalkEl.Vrednost;
                }
                catch
                {
                    // If the cast throws, the code falls back to 0; the lookup then returns early
                    // with the field cleared.
                    Nesto = 0;
                }
                this.tbSifra.SetValue = Util.meConvert2Int32(Nesto.ToString());
                this.meVratiNestouKonsultPolje((Int32)this.tbSifra.Value);
                this.Name = this.KalkEl.SkrNazivFk_St_43;

                // meDaLiSeUnosi can only lock the field; passing true leaves its current state
                // unchanged.
                meDaLiSeUnosi(KalkEl.Da_Li_Se_unosi);
            }
        }

        private void meDaLiSeUnosi(Boolean UnosiSe)
        {
            if (!DesignMode)
            {
                if (!UnosiSe)
                {
                    this.TabStop = false;
                    this.tbSifra.TabStop = false;
                    this.tbSifra.pZabraniPristup = true;
                    this.tbSifra.ReadOnly = true;
                    tbSifra.BackColor = Util.EpReadOnlyBackColorTextBox;
                    tbSifra.ForeColor = Util.EpReadOnlyForeColorTextBox;
                }
            }
        }

        /// <summary>
        /// Clears the name, both rates, the code and EpGlCena before anything else, so a code that
        /// is not found leaves the field empty. Returns true only when the procedure returns a row.
        /// A code of zero or below returns immediately, before meUpisiStope, so the dependent
        /// fields keep their old values in that case.
        /// </summary>
        public Boolean meVratiNestouKonsultPolje(Int32 nTrazi)
        {
            Boolean Ret = false;
            if (!DesignMode)
            {
                this.tbNaziv.Text = string.Empty;
                xEpStopa = 0;
                xEpStopaPreracunata = 0;
                // The code is cleared here and shown again only if a matching row comes back; for
                // example, an unknown code 999 ends up displayed as 0.
                tbSifra.SetValue = 0;
                EpGlCena = 0;

                if (nTrazi <= 0)
                {
                    return Ret;
                }

                try
                {
                    System.DateTime DatDok = new DateTime();
                    try
                    {
                        DatDok = this.DatumDokumenta;
                    }
                    catch
                    {
                        DatDok = DateTime.Now;
                    }


                    DataClient Servis = new DataClient(BazneKlase.Setuj.pConnectionString);
                    Servis.Type = CommandType.StoredProcedure;
                    Servis.Text = "sp_VratiPoreskaStopa";

                    Servis.Parameters.Add("@sifra_preduzeca", SqlDbType.Int).Value = BazneKlase.Setuj.pAktivnoPreduzece;
                    Servis.Parameters.Add("@jezik_id", SqlDbType.Int).Value = BazneKlase.Setuj.pGlavniJezik;
                    Servis.Parameters.Add("@sifra", SqlDbType.Int).Value = nTrazi.ToString();
                    // The same fixed value "101" is stored in pPomocnaPromenljiva before a form is
                    // opened in mePodigniFormu.
                    Servis.Parameters.Add("@fk_st_20", SqlDbType.Int).Value = "101";


                    Servis.Parameters.Add("@datum", SqlDbType.DateTime).Value = DatDok;


                    // The result wraps an error flag and a System.Data.DataSet in Object; only the
                    // first row of the first table is read.
                    DataSet DS = Servis.ExecuteQuery();

                    if (!DS.IsError && DS.Object != null)
                    {
                        System.Data.DataSet Source = (System.Data.DataSet)DS.Object;
                        if (Source.Tables[0].Rows.Count > 0)
                        {
                            this.tbSifra.SetValue = Util.meConvert2Int32(Source.Tables[0].Rows[0]["sifra"].ToString());
                            // EpGlCena mirrors the code as a decimal; for example, code 3 gives 3.
                            EpGlCena = Util.meConvert2Decimal(tbSifra.Value.ToString());
                            this.tbNaziv.Text = Source.Tables[0].Rows[0]["Naziv"].ToString();
                            this.xEpStopa = Util.meConvert2Decimal(Source.Tables[0].Rows[0]["poreska_stopa"].ToString());
                            this.xEpStopaPreracunata = Util.meConvert2Decimal(Source.Tables[0].Rows[0]["preracunata_stopa"].ToString());

                            Ret = true;

                            Source.Dispose();
                        }
                    }
                    Servis = null;
                    ((System.Data.DataSet)DS.Object).Dispose();
                }
                catch (Exception ex)
                {
                    // After an error is shown, execution still reaches meUpisiStope, so the
                    // dependent fields receive the zeroed rates.
                    MessageBox.Show(ex.Message);
                }

                meUpisiStope();
            }
            return Ret;
        }

        /// <summary>
        /// Assumes the parent's parent is the entry form. It writes EpStopa into the PoljeProcenat
        /// field at EpKalkElIndex + 1 and EpStopaPreracunata into the one at EpKalkElIndex + 2,
        /// then calls meVarScript for each of those indexes so their formulas recompute. For
        /// example, a field at index 5 feeds fields 6 and 7. BaseUnosKalkulacije is tested first;
        /// otherwise the form is cast to UnosKalkulacije or UnosKalkulacijeNew.
        /// </summary>
        private void meUpisiStope()
        {
            if (!DesignMode)
            {
                if (this.Parent != null)
                {
                    Boolean MojNoviFom = false;
                    try
                    {
                        if (this.Parent.Parent is UnosKalkulacijeNew)
                        {
                            MojNoviFom = true;
                        }
                    }
                    catch
                    {
                    }


                    EpObjectCollection temp;
                    if (this.Parent.Parent is Base.BaseUnosKalkulacije)
                    {
                        temp = ((Base.BaseUnosKalkulacije)this.Parent.Parent).EpPoljaKalkulacije;

                        // For BaseUnosKalkulacije, the write happens only when the collection
                        // holds more than EpKalkElIndex + 2 items, so both following fields exist.
                        if (temp.Count > this.EpKalkElIndex + 2)
                        {
                            ((PoljeProcenat)temp[this.EpKalkElIndex + 1]).EpGlCena = this.EpStopa;
                            ((Base.BaseUnosKalkulacije)this.Parent.Parent).EpJavaVS.meVarScript(this.EpKalkElIndex + 1);

                            ((PoljeProcenat)temp[this.EpKalkElIndex + 2]).EpGlCena = this.EpStopaPreracunata;
                            ((Base.BaseUnosKalkulacije)this.Parent.Parent).EpJavaVS.meVarScript(this.EpKalkElIndex + 2);
                        }
                    }
                    else if (!MojNoviFom)
                    {
                        temp = ((UnosKalkulacije)this.Parent.Parent).EpPoljaKalkulacije;

                        if (temp.Count > this.EpKalkElIndex)
                        {
                            ((PoljeProcenat)temp[this.EpKalkElIndex + 1]).EpGlCena = this.EpStopa;
                            ((UnosKalkulacije)temp[this.EpKalkElIndex + 1].Parent.Parent).EpJavaVS.meVarScript(this.EpKalkElIndex + 1);

                            ((PoljeProcenat)temp[this.EpKalkElIndex + 2]).EpGlCena = this.EpStopaPreracunata;
                            ((UnosKalkulacije)temp[this.EpKalkElIndex + 2].Parent.Parent).EpJavaVS.meVarScript(this.EpKalkElIndex + 2);
                        }
                    }
                    else
                    {
                        temp = ((UnosKalkulacijeNew)this.Parent.Parent).EpPoljaKalkulacije;

                        if (temp.Count > this.EpKalkElIndex)
                        {
                            ((PoljeProcenat)temp[this.EpKalkElIndex + 1]).EpGlCena = this.EpStopa;
                            ((UnosKalkulacijeNew)temp[this.EpKalkElIndex + 1].Parent.Parent).EpJavaVS.meVarScript(this.EpKalkElIndex + 1);

                            ((PoljeProcenat)temp[this.EpKalkElIndex + 2]).EpGlCena = this.EpStopaPreracunata;
                            ((UnosKalkulacijeNew)temp[this.EpKalkElIndex + 2].Parent.Parent).EpJavaVS.meVarScript(this.EpKalkElIndex + 2);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Looks up a form definition by name and, if one is found, registers its stored procedures
        /// through SetUskladiteneProcedure so the form started next can use them. An empty or null
        /// name shows a message and returns false.
        /// </summary>
        private bool meVratiMiSp(String nazivForme)
        {
            Boolean Ret = false;
            if (!DesignMode)
            {
                if ((nazivForme == null) || (nazivForme == ""))
                {
                    MessageBox.Show("Niste uneli formu Bws ili Azu");
                    return Ret;
                }
                try
                {
                    Albeno.PoslovneKlase.FormaGalromex Odgovor = Albeno.Kontroleri.Administracija.NadjiFormuPoNazivu(nazivForme);
                    if (Odgovor != null)
                    {
                        BazneKlase.Setuj.SetUskladiteneProcedure(Odgovor);

                        Ret = true;
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            return Ret;
        }

        /// <summary>
        /// Shared click handler for both buttons: the list button uses the "Bws" prefix and any
        /// other sender uses "Azu". After bfStartujFormu returns, pGlavniVratioSam is read as the
        /// chosen code and looked up like a typed-in code, then focus goes back to the code box.
        /// </summary>
        private void mePodigniFormu(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // A field locked by meDaLiSeUnosi ignores the buttons.
                if (!tbSifra.pZabraniPristup)
                {
                    string Svarijant = ((EpDugme)sender).Name == "btnBws" ? "Bws" : "Azu";
                    if (this.meVratiMiSp(Svarijant + this.EpKojuTabeluGledam))
                    {
                        BazneKlase.Setuj.pPomocnaPromenljiva = "101";
                        BazneKlase.BazneFunkcije.bfStartujFormu("MaticniPodaci", Svarijant + this.EpKojuTabeluGledam);

                        this.tbSifra.SetValue = Util.meConvert2Int32(BazneKlase.Setuj.pGlavniVratioSam);
                        this.meVratiNestouKonsultPolje((Int32)this.tbSifra.Value);
                        this.tbSifra.Focus();
                        this.tbSifra.SelectAll();
                    }
                }
            }
        }

        
        private void tbSifra_Validated(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Only positive codes trigger a lookup; typing 0 leaves the previous name and
                // rates on screen and in the following fields.
                if ((Int32)this.tbSifra.Value > 0)
                {
                    this.meVratiNestouKonsultPolje((Int32)this.tbSifra.Value);
                }
            }
        }

        /// <summary>
        /// OnEnter and OnLeave enable the buttons only while focus is inside the control; btnAzu
        /// stays disabled while configuration hides it.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (!DesignMode)
            {
                if (!DugmeUnosNevidljivoDefault)
                {
                    this.btnAzu.Enabled = true;
                }
                btnBws.Enabled = true;
            }

            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!DesignMode)
            {
                if (!DugmeUnosNevidljivoDefault)
                {
                    this.btnAzu.Enabled = false;
                }
                btnBws.Enabled = false;
            }

            base.OnLeave(e);
        }

        /// <summary>
        /// The highlight colors and borders apply only to fields that accept input, but the base
        /// implementation runs in every case outside design mode.
        /// </summary>
        public override void mePromeniBojuLabele(Boolean Da)
        {
            if (!DesignMode)
            {
                if (KalkEl.Da_Li_Se_unosi)
                {
                    try
                    {
                        this.labCaption.BackColor = Da ? Color.Ivory : System.Drawing.SystemColors.Control;
                        this.labCaption.ForeColor = Da ? Color.IndianRed : System.Drawing.Color.Black;
                        this.labCaption.BorderStyle = Da ? BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.None;
                        this.tbSifra.BorderStyle = Da ? BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                base.mePromeniBojuLabele(Da);
            }
        }

        /// <summary>
        /// Reads configuration item 2107. A positive integer hides and disables the entry button,
        /// removes it from tab order, moves it far outside the visible area and sets
        /// DugmeUnosNevidljivoDefault; the method then returns false. A value that fails to parse,
        /// or is zero or below, leaves the button alone and returns true.
        /// </summary>
        private bool SakriDugmeUnos()
        {
            bool vr = true; ;
            if (!DesignMode)
            {
                DugmeUnosNevidljivoDefault = false;
                try
                {
                    int svarijant = int.Parse(BibliotekaKlasa.Class1.StaticneStavkeKolekcija.GetVrednostPodatakByID(2107));
                    if (svarijant > 0)
                    {
                        vr = false;
                        btnAzu.Visible = false;
                        btnAzu.Enabled = false;
                        btnAzu.TabStop = false;
                        btnAzu.Location = new Point(2544, 1300);
                        DugmeUnosNevidljivoDefault = true;
                    }

                }
                catch {}
            }
            return vr;
        }
    }
}
