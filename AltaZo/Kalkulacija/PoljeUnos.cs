/*
 * A user-control row that edits one calculation element through a caption label and four numeric
 * boxes: a price and a value, each in a G and an S variant. The element constructor stores the
 * KalElement, builds the controls and places the row. It then registers the row as the owner of
 * the element's current data and formats the boxes from the element's rounding, decimal and length
 * settings. When any box validates, meValidPolja copies its number into the matching inherited
 * property (EpGlCena, EpGlVrednost, EpSpCena, EpSpVrednost) and runs the grandparent form's script
 * for this row's index. mePopuniMiPolja pushes those four properties back into the boxes, and
 * mePromeniBojuLabele toggles a highlighted look.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BazneKlase;
using AltaZo.Base;
using AltaZo.Util.EpEvents;

#endregion

namespace AltaZo.Kalkulacija
{
    public class PoljeUnos : KalElementObject
    {
        #region Parameters

        /// <summary>
        /// The S price and S value boxes are shown only while EpUnosDeviznihCena is true.
        /// </summary>
        private EpTextBoxBaseKalk tbCenaGval, tbCenaSval, tbVrednostGval, tbVrednostSval;
        private EpLabelaBase labCaption;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Starts true, so both value boxes count as editable until EpUnosimVrednost is set
        /// otherwise.
        /// </summary>
        private bool xUnosimVrednost = true;

        #endregion

        #region Constructors

        public PoljeUnos(KalElement oKalEl, int index, int nTop, int nLeft)
        {
            // Component.DesignMode depends on Site, which is not yet assigned inside a
            // constructor, so this check reads false here.
            if (!DesignMode)
            {
                KalkEl = oKalEl;
            }

            InitializeComponent();

            if (!DesignMode)
            {
                // With a null element the row keeps the designer layout and its "label1" caption.
                if (KalkEl != null)
                {
                    Location = new System.Drawing.Point(nLeft, nTop);
                    EpKalkElIndex = index;
                    labCaption.Text = KalkEl.NazivFk_St_43.ToString().Trim();
                    // Registering the row lets code holding the element's current data reach the
                    // control that displays it.
                    KalkEl.EpKalElNow.EpKomePripadam = this;
                    // This must come after EpKalkElIndex is assigned, because that index becomes
                    // the row's TabIndex.
                    mePoredjajMiPoljaZaUnos();
                }
            }
        }

        /// <summary>
        /// Runs the full element constructor first, then sets forced validation on the two price
        /// boxes only.
        /// </summary>
        public PoljeUnos(KalElement oKalEl, int index, int nTop, int nLeft, bool pForsirajValidacijuPolja)
            : this(oKalEl, index, nTop, nLeft)
        {
            if (!DesignMode)
            {
                tbCenaGval.ForsirajValidacijuPolja = pForsirajValidacijuPolja;
                tbCenaSval.ForsirajValidacijuPolja = pForsirajValidacijuPolja;
            }
        }

        /// <summary>
        /// Used by the designer. No element is attached, so no formatting or values are applied.
        /// </summary>
        public PoljeUnos()
        {
            InitializeComponent();
        }

        #endregion

        #region Dispose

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

        #endregion Dispose

        #region Component Designer generated code

        /// <summary>
        ///   Required method for Designer support -
        ///   do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
             tbCenaGval = new EpTextBoxBaseKalk();
             labCaption = new EpLabelaBase();
             tbVrednostGval = new EpTextBoxBaseKalk();
             tbCenaSval = new EpTextBoxBaseKalk();
             tbVrednostSval = new EpTextBoxBaseKalk();
            this.SuspendLayout();
            // 
            // tbCenaGval
            // 
            this.tbCenaGval.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbCenaGval.AutoSize = false;
            this.tbCenaGval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCenaGval.DecimZaokruzenjeNa = 0;
            this.tbCenaGval.DelBriseCeoText = true;
            this.tbCenaGval.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbCenaGval.InputOk = false;
            this.tbCenaGval.Location = new System.Drawing.Point(135, 2);
            this.tbCenaGval.Name = "tbCenaGval";
            this.tbCenaGval.pKojaDelKomanda = null;
            this.tbCenaGval.pKojaInsKomanda = null;
            this.tbCenaGval.pKojaMiJeSelect = null;
            this.tbCenaGval.pKojaUpdKomanda = null;
            this.tbCenaGval.pKojiSamRedniBrojIUParametra = 0;
            this.tbCenaGval.pKoristimProveruPerioda = false;
            this.tbCenaGval.pTabelaSpSifraNext = "";
            this.tbCenaGval.pUnosObavezan = false;
            this.tbCenaGval.pZabraniPristup = false;
            this.tbCenaGval.pZakObrPer = true;
            this.tbCenaGval.SelektujemCeoText = true;
            this.tbCenaGval.Size = new System.Drawing.Size(129, 18);
            this.tbCenaGval.TabIndex = 0;
            this.tbCenaGval.Text = "";
            this.tbCenaGval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCenaGval.zMask = AltaZo.Util.TbMask.Tekst;
            this.tbCenaGval.Validating += new System.ComponentModel.CancelEventHandler(this.tbCenaGval_Validating);
            this.tbCenaGval.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.meValidPolja);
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
            this.labCaption.TabIndex = 4;
            this.labCaption.Text = "label1";
            this.labCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbVrednostGval
            // 
            this.tbVrednostGval.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbVrednostGval.AutoSize = false;
            this.tbVrednostGval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbVrednostGval.DecimZaokruzenjeNa = 0;
            this.tbVrednostGval.DelBriseCeoText = true;
            this.tbVrednostGval.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbVrednostGval.InputOk = false;
            this.tbVrednostGval.Location = new System.Drawing.Point(265, 2);
            this.tbVrednostGval.Name = "tbVrednostGval";
            this.tbVrednostGval.pKojaDelKomanda = null;
            this.tbVrednostGval.pKojaInsKomanda = null;
            this.tbVrednostGval.pKojaMiJeSelect = null;
            this.tbVrednostGval.pKojaUpdKomanda = null;
            this.tbVrednostGval.pKojiSamRedniBrojIUParametra = 0;
            this.tbVrednostGval.pKoristimProveruPerioda = false;
            this.tbVrednostGval.pTabelaSpSifraNext = "";
            this.tbVrednostGval.pUnosObavezan = false;
            this.tbVrednostGval.pZabraniPristup = false;
            this.tbVrednostGval.pZakObrPer = true;
            this.tbVrednostGval.SelektujemCeoText = true;
            this.tbVrednostGval.Size = new System.Drawing.Size(129, 18);
            this.tbVrednostGval.TabIndex = 1;
            this.tbVrednostGval.Text = "";
            this.tbVrednostGval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbVrednostGval.zMask = AltaZo.Util.TbMask.Tekst;
            this.tbVrednostGval.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.meValidPolja);
            // 
            // tbCenaSval
            // 
            this.tbCenaSval.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbCenaSval.AutoSize = false;
            this.tbCenaSval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCenaSval.DecimZaokruzenjeNa = 0;
            this.tbCenaSval.DelBriseCeoText = true;
            this.tbCenaSval.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbCenaSval.InputOk = false;
            this.tbCenaSval.Location = new System.Drawing.Point(397, 2);
            this.tbCenaSval.Name = "tbCenaSval";
            this.tbCenaSval.pKojaDelKomanda = null;
            this.tbCenaSval.pKojaInsKomanda = null;
            this.tbCenaSval.pKojaMiJeSelect = null;
            this.tbCenaSval.pKojaUpdKomanda = null;
            this.tbCenaSval.pKojiSamRedniBrojIUParametra = 0;
            this.tbCenaSval.pKoristimProveruPerioda = false;
            this.tbCenaSval.pTabelaSpSifraNext = "";
            this.tbCenaSval.pUnosObavezan = false;
            this.tbCenaSval.pZabraniPristup = false;
            this.tbCenaSval.pZakObrPer = true;
            this.tbCenaSval.SelektujemCeoText = true;
            this.tbCenaSval.Size = new System.Drawing.Size(129, 18);
            this.tbCenaSval.TabIndex = 2;
            this.tbCenaSval.Text = "";
            this.tbCenaSval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCenaSval.zMask = AltaZo.Util.TbMask.Tekst;
            this.tbCenaSval.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.meValidPolja);
            // 
            // tbVrednostSval
            // 
            this.tbVrednostSval.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbVrednostSval.AutoSize = false;
            this.tbVrednostSval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbVrednostSval.DecimZaokruzenjeNa = 0;
            this.tbVrednostSval.DelBriseCeoText = true;
            this.tbVrednostSval.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbVrednostSval.InputOk = false;
            this.tbVrednostSval.Location = new System.Drawing.Point(527, 2);
            this.tbVrednostSval.Name = "tbVrednostSval";
            this.tbVrednostSval.pKojaDelKomanda = null;
            this.tbVrednostSval.pKojaInsKomanda = null;
            this.tbVrednostSval.pKojaMiJeSelect = null;
            this.tbVrednostSval.pKojaUpdKomanda = null;
            this.tbVrednostSval.pKojiSamRedniBrojIUParametra = 0;
            this.tbVrednostSval.pKoristimProveruPerioda = false;
            this.tbVrednostSval.pTabelaSpSifraNext = "";
            this.tbVrednostSval.pUnosObavezan = false;
            this.tbVrednostSval.pZabraniPristup = false;
            this.tbVrednostSval.pZakObrPer = true;
            this.tbVrednostSval.SelektujemCeoText = true;
            this.tbVrednostSval.Size = new System.Drawing.Size(129, 18);
            this.tbVrednostSval.TabIndex = 3;
            this.tbVrednostSval.Text = "";
            this.tbVrednostSval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbVrednostSval.zMask = AltaZo.Util.TbMask.Tekst;
            this.tbVrednostSval.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.meValidPolja);
            // 
            // PoljeUnos
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tbCenaGval,
            this.tbVrednostSval,
            this.tbCenaSval,
            this.tbVrednostGval,
            this.labCaption});
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "PoljeUnos";
            this.Size = new System.Drawing.Size(656, 22);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        #region Properties

        /// <summary>
        /// The base class stores the flag. The setter also shows or hides both S boxes and adds
        /// them to or drops them from tab order.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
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
                    tbCenaSval.Visible = value;
                    tbVrednostSval.Visible = value;
                    tbCenaSval.TabStop = value;
                    tbVrednostSval.TabStop = value;
                }
            }
        }

        /// <summary>
        /// Changing this property toggles read-only state, tab stop, access lock and colours of
        /// both value boxes together.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool EpUnosimVrednost
        {
            get
            {
                return xUnosimVrednost;
            }
            set
            {
                // For elements that are not input, the assignment is ignored and the stored flag
                // keeps its old value. KalkEl must be non-null here.
                if (KalkEl.Da_Li_Se_unosi)
                {
                    xUnosimVrednost = value;
                    tbVrednostGval.ReadOnly = !value;
                    tbVrednostSval.ReadOnly = !value;

                    tbVrednostGval.TabStop = value;
                    tbVrednostSval.TabStop = value;

                    tbVrednostSval.pZabraniPristup = !value;
                    tbVrednostGval.pZabraniPristup = !value;

                    if (xUnosimVrednost)
                    {
                        tbVrednostGval.BackColor = Util.EpDef1BackColorTextBox;
                        tbVrednostGval.ForeColor = Util.EpDef1ForeColorTextBox;

                        tbVrednostSval.BackColor = Util.EpDef1BackColorTextBox;
                        tbVrednostSval.ForeColor = Util.EpDef1ForeColorTextBox;
                    }
                    else
                    {
                        tbVrednostGval.BackColor = Util.EpReadOnlyBackColorTextBox;
                        tbVrednostGval.ForeColor = Util.EpReadOnlyForeColorTextBox;

                        tbVrednostSval.BackColor = Util.EpReadOnlyBackColorTextBox;
                        tbVrednostSval.ForeColor = Util.EpReadOnlyForeColorTextBox;
                    }
                }
            }
        }
        #endregion Properties

        #region Functions

        /// <summary>
        /// The order matters. Tab order and fonts come first, then each box's formatting from
        /// KalkEl, then the initial price. meDaLiSeUnosi then locks the row if needed, and the last
        /// step hides the value boxes when the quantity is zero.
        /// </summary>
        private void mePoredjajMiPoljaZaUnos()
        {
            if (!DesignMode)
            {
                TabIndex = EpKalkElIndex;
                labCaption.Text = KalkEl.NazivFk_St_43;
                Name = KalkEl.SkrNazivFk_St_43;

                labCaption.Font = Util.LabelFont;
                tbCenaGval.Font = Util.TextBoxFont;
                tbVrednostGval.Font = Util.TextBoxFont;
                tbCenaSval.Font = Util.TextBoxFont;
                tbVrednostSval.Font = Util.TextBoxFont;
                //tbCenaGval

                tbCenaGval.SelektujemCeoText = true;
                tbCenaGval.DecimZaokruzenjeNa = KalkEl.Zaokruzenje_Na;
                tbCenaGval.TextAlign = HorizontalAlignment.Right;
                tbCenaGval.DecimalPlaces = KalkEl.Duzina_Decimala;
                // Duzina_Polja is cast to int for MaxLength. Setting SelectionLength to that
                // length covers the whole text when the box gets focus.
                tbCenaGval.MaxLength = (int)KalkEl.Duzina_Polja;
                tbCenaGval.SelectionLength = tbCenaGval.MaxLength;
                tbCenaGval.zMask = Util.TbMask.Decimal;
                //tbVrednostGval
                tbVrednostGval.ReadOnly = !EpUnosimVrednost;
                tbVrednostGval.TabStop = EpUnosimVrednost;
                // This uses the currency flag as it stands now. Setting EpUnosDeviznihCena later
                // applies its own visibility to the S boxes.
                tbCenaSval.Visible = EpUnosDeviznihCena;
                tbVrednostSval.Visible = EpUnosDeviznihCena;
                tbVrednostSval.ReadOnly = !EpUnosimVrednost;
                tbVrednostSval.TabStop = EpUnosimVrednost;

                tbVrednostGval.SelektujemCeoText = true;
                tbVrednostGval.DecimZaokruzenjeNa = KalkEl.Zaokruzenje_Na;
                tbVrednostGval.TextAlign = HorizontalAlignment.Right;
                tbVrednostGval.DecimalPlaces = KalkEl.Duzina_Decimala;
                tbVrednostGval.MaxLength = (int)KalkEl.Duzina_Polja;
                tbVrednostGval.SelectionLength = tbCenaGval.MaxLength;
                tbVrednostGval.zMask = Util.TbMask.Decimal;

                tbCenaSval.SelektujemCeoText = true;
                tbCenaSval.DecimZaokruzenjeNa = KalkEl.Zaokruzenje_Na;
                tbCenaSval.TextAlign = HorizontalAlignment.Right;
                tbCenaSval.DecimalPlaces = KalkEl.Duzina_Decimala;
                tbCenaSval.MaxLength = (int)KalkEl.Duzina_Polja;
                tbCenaSval.SelectionLength = tbCenaGval.MaxLength;
                tbCenaSval.zMask = Util.TbMask.Decimal;

                tbVrednostSval.SelektujemCeoText = true;
                tbVrednostSval.DecimZaokruzenjeNa = KalkEl.Zaokruzenje_Na;
                tbVrednostSval.TextAlign = HorizontalAlignment.Right;
                tbVrednostSval.DecimalPlaces = KalkEl.Duzina_Decimala;
                tbVrednostSval.MaxLength = (int)KalkEl.Duzina_Polja;
                tbVrednostSval.SelectionLength = tbCenaGval.MaxLength;
                tbVrednostSval.zMask = Util.TbMask.Decimal;
            
                // Only the G price box gets a starting number here, from KalkEl.Vrednost. The
                // other boxes are filled by mePopuniMiPolja.
                tbCenaGval.SetValue = KalkEl.Vrednost;
    
                meDaLiSeUnosi(KalkEl.Da_Li_Se_unosi);
                
                // With a quantity of 0, both value boxes are hidden even if the S boxes were just
                // made visible.
                if (KalkEl.EpKalElNow.EpKolicinaArtikla == 0)
                {
                    tbVrednostGval.Visible = false;
                    tbVrednostSval.Visible = false;
                }
            }
        }

        /// <summary>
        /// Acts only when UnosiSe is false, locking all four boxes: no tab stop, access blocked,
        /// read-only, read-only colours. A true argument changes nothing, so this never unlocks a
        /// row.
        /// </summary>
        private void meDaLiSeUnosi(bool UnosiSe)
        {
             if (!DesignMode)
             {
                if (!UnosiSe)
                { 
                    TabStop = false;

                    tbCenaGval.TabStop = false;
                    tbCenaSval.TabStop = false;

                    tbVrednostGval.TabStop = false;
                    tbVrednostSval.TabStop = false;

                    tbCenaGval.pZabraniPristup = true;
                    tbCenaSval.pZabraniPristup = true;
                    tbVrednostGval.pZabraniPristup = true;
                    tbVrednostSval.pZabraniPristup = true;

                    tbCenaGval.ReadOnly = true;
                    tbCenaGval.pZabraniPristup = true;
                    tbCenaSval.ReadOnly = true;

                    tbVrednostGval.ReadOnly = true;
                    tbVrednostSval.ReadOnly = true;

                    tbCenaGval.BackColor = Util.EpReadOnlyBackColorTextBox;
                    tbCenaSval.BackColor = Util.EpReadOnlyBackColorTextBox;

                    tbVrednostGval.BackColor = Util.EpReadOnlyBackColorTextBox;
                    tbVrednostSval.BackColor = Util.EpReadOnlyBackColorTextBox;

                    tbCenaGval.ForeColor = Util.EpReadOnlyForeColorTextBox;
                    tbCenaSval.ForeColor = Util.EpReadOnlyForeColorTextBox;

                    tbVrednostGval.ForeColor = Util.EpReadOnlyForeColorTextBox;
                    tbVrednostSval.ForeColor = Util.EpReadOnlyForeColorTextBox;
                }
            }
        }

        private void tbCenaGval_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Shared validation handler for all four boxes. The sender's Name, set in
        /// InitializeComponent, picks the property that receives the box's Value cast to decimal,
        /// so renaming a box breaks the match.
        /// </summary>
        private void meValidPolja(object sender, EpTextBoxBaseCancelEventArgs e)
        {
            if (!DesignMode)
            {
                bool YesIam;
                switch (((Control)(sender)).Name)
                {
                    case "tbCenaGval":
                        EpGlCena = (decimal)tbCenaGval.Value;
                        break;
                    case "tbVrednostGval":
                        EpGlVrednost = (decimal)tbVrednostGval.Value;
                        break;
                    case "tbCenaSval":
                        EpSpCena = (decimal)tbCenaSval.Value;
                        break;
                    case "tbVrednostSval":
                        EpSpVrednost = (decimal)tbVrednostSval.Value;
                        break;
                }

                // The row can sit inside one of the calculation forms, two levels up. Any
                // exception during the type test, such as a missing parent, is swallowed and leads
                // to the older form type.
                YesIam = false;
                try
                {
                    if (Parent.Parent is UnosKalkulacijeNew)
                    {
                        YesIam = true;
                    }
                }
                catch 
                {
                }

                // BaseUnosKalkulacije is tested first. Otherwise YesIam picks between the two
                // other form types. A grandparent of any other type makes the cast throw
                // InvalidCastException.
                if (Parent.Parent is Base.BaseUnosKalkulacije)
                {
                    ((Base.BaseUnosKalkulacije)(Parent.Parent)).EpJavaVS.meVarScript(EpKalkElIndex);
                }
                else if (!YesIam)
                {
                    ((UnosKalkulacije)(Parent.Parent)).EpJavaVS.meVarScript(EpKalkElIndex);
                }
                else 
                {
                    ((UnosKalkulacijeNew)(Parent.Parent)).EpJavaVS.meVarScript(EpKalkElIndex);
                }
            }
        }

        /// <summary>
        /// Reverses meValidPolja by writing the four stored amounts into their boxes, for example
        /// after the script has recalculated them.
        /// </summary>
        public override void mePopuniMiPolja()
        {
            if (!DesignMode)
            {
                tbCenaGval.SetValue = EpGlCena;
                tbVrednostGval.SetValue = EpGlVrednost;
                tbCenaSval.SetValue = EpSpCena;
                tbVrednostSval.SetValue = EpSpVrednost;
            }
        }

        /// <summary>
        /// When Da is true the caption turns IndianRed on Ivory and the boxes get 3D borders; false
        /// restores black text, the control colour and single borders. Value boxes with access
        /// blocked keep their border, and a blocked S value box also loses its tab stop.
        /// </summary>
        public override void mePromeniBojuLabele(bool Da)
        {
            if (!DesignMode)
            {
                if (KalkEl.Da_Li_Se_unosi)
                {
                    try
                    {
                        labCaption.BackColor = Da ? System.Drawing.Color.Ivory : System.Drawing.SystemColors.Control;
                        labCaption.ForeColor = Da ? System.Drawing.Color.IndianRed : System.Drawing.Color.Black;

                        labCaption.BorderStyle = Da ? BorderStyle.Fixed3D : BorderStyle.None;
                        tbCenaGval.BorderStyle = Da ? BorderStyle.Fixed3D : BorderStyle.FixedSingle;
                        tbCenaSval.BorderStyle = Da ? BorderStyle.Fixed3D : BorderStyle.FixedSingle;
                        if (!tbVrednostGval.pZabraniPristup)
                        {
                            tbVrednostGval.BorderStyle = Da ? BorderStyle.Fixed3D : BorderStyle.FixedSingle;
                        }

                        if (!tbVrednostSval.pZabraniPristup)
                        {
                            tbVrednostSval.BorderStyle = Da ? BorderStyle.Fixed3D : BorderStyle.FixedSingle;
                        }
                        else
                        {
                            tbVrednostSval.TabStop = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any styling error is shown to the user instead of propagating, and the
                        // base call below still runs.
                        MessageBox.Show(ex.Message);
                    }
                }
                // Runs for every row outside design mode, including rows whose element is not
                // input.
                base.mePromeniBojuLabele(Da);
            }
        }

        /// <summary>
        /// This row type adds no extra processing to the base flow.
        /// </summary>
        protected override void DodatnaObrada()
        {
        }

        #endregion Functions

    }
}
