/*
 * A calculation row for a percentage, made of a caption label, a right-aligned decimal text box
 * and a fixed "%" label. The four-argument constructor binds a KalElement, positions the control
 * and takes its caption, name, length, precision, starting value and editability from the element.
 * It also registers the control on the element's EpKalElNow. When the box validates, its decimal
 * is assigned to EpGlCena, which runs the base range check and recalculation, and then the
 * grandparent form's script runs for this element's index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AltaZo;
using AltaZo.Kalkulacija;

namespace AltaZo.Kalkulacija
{
    public class PoljeProcenat : KalElementObject
    {

        #region INIT

        /// <summary>
        /// C# runs the base parameterless constructor before this body, so panDevizni already
        /// exists. DesignMode depends on Site, which is not yet assigned during construction, so
        /// every DesignMode check in this constructor passes.
        /// </summary>
        public PoljeProcenat(KalElement oKalEl, int index, int nTop, int nLeft)
        {
            if (!this.DesignMode)
            {
                KalkEl = oKalEl;
            }

            InitializeComponent();

            if (!this.DesignMode)
            {
                // With a null element the control keeps its designer layout: caption "label1",
                // index 0 and the Tekst mask. It is also not registered on any element.
                if (KalkEl != null)
                {
                    this.Location = new Point(nLeft, nTop);
                    EpKalkElIndex = index;
                    labCaption.Text = KalkEl.NazivFk_St_43.ToString().Trim();
                    KalkEl.EpKalElNow.EpKomePripadam = this;
                    // This runs after EpKalkElIndex is set because its first step copies that
                    // index into TabIndex.
                    mePoredjajMiPoljaZaUnos();
                }
            }
        }

        public  PoljeProcenat()
        {
            InitializeComponent();
        }

        #region Component Designer generated code
        private AltaZo.Base.EpLabelaBase labFormula;
        private AltaZo.Base.EpLabelaBase labCaption;
        private EpTextBoxBaseKalk tbProcenat;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.labFormula = new AltaZo.Base.EpLabelaBase();
            this.tbProcenat = new AltaZo.Kalkulacija.EpTextBoxBaseKalk();
            this.labCaption = new AltaZo.Base.EpLabelaBase();
            this.SuspendLayout();
            // 
            // labFormula
            // 
            this.labFormula.BackColor = System.Drawing.Color.Transparent;
            this.labFormula.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labFormula.ForeColor = System.Drawing.Color.Black;
            this.labFormula.Location = new System.Drawing.Point(265, 2);
            this.labFormula.Name = "labFormula";
            this.labFormula.pIdLexeme = 0;
            this.labFormula.Size = new System.Drawing.Size(12, 18);
            this.labFormula.TabIndex = 1;
            this.labFormula.Text = "%";
            this.labFormula.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // tbProcenat
            // 
            this.tbProcenat.AutoSize = false;
            this.tbProcenat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbProcenat.DecimZaokruzenjeNa = 0;
            this.tbProcenat.DelBriseCeoText = true;
            this.tbProcenat.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbProcenat.InputOk = false;
            this.tbProcenat.Location = new System.Drawing.Point(135, 2);
            this.tbProcenat.Name = "tbProcenat";
            this.tbProcenat.pKojaDelKomanda = null;
            this.tbProcenat.pKojaInsKomanda = null;
            this.tbProcenat.pKojaMiJeSelect = null;
            this.tbProcenat.pKojaUpdKomanda = null;
            this.tbProcenat.pKojiSamRedniBrojIUParametra = 0;
            this.tbProcenat.pKoristimProveruPerioda = false;
            this.tbProcenat.pTabelaSpSifraNext = "";
            this.tbProcenat.pUnosObavezan = false;
            this.tbProcenat.pZabraniPristup = false;
            this.tbProcenat.pZakObrPer = true;
            this.tbProcenat.SelektujemCeoText = true;
            this.tbProcenat.Size = new System.Drawing.Size(129, 18);
            this.tbProcenat.TabIndex = 0;
            this.tbProcenat.Text = "";
            this.tbProcenat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbProcenat.zMask = AltaZo.Util.TbMask.Tekst;
            this.tbProcenat.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.tbProcenat_EpTextBoxBaseValidating);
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
            // PoljeProcenat
            // 
            this.Controls.Add(this.labFormula);
            this.Controls.Add(this.tbProcenat);
            this.Controls.Add(this.labCaption);
            this.Name = "PoljeProcenat";
            this.Size = new System.Drawing.Size(656, 22);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion Component Designer generated code

        #endregion INIT
     
        #region FUNCTIONS
         private void mePoredjajMiPoljaZaUnos()
         {
            if (!this.DesignMode)
            {
                this.TabIndex = EpKalkElIndex;
                this.tbProcenat.DecimZaokruzenjeNa = KalkEl.Zaokruzenje_Na;
                this.tbProcenat.DecimalPlaces      = KalkEl.Duzina_Decimala;
                this.tbProcenat.TextAlign          = HorizontalAlignment.Right;
                // The Name becomes the element's short name, and meAzuMatrica matches controls by
                // Name. Two elements with the same short name therefore receive each other's
                // amounts.
                this.Name                          = KalkEl.SkrNazivFk_St_43;
                // A truncating cast of the element's field length. SelectionLength then spans the
                // whole allowed text.
                this.tbProcenat.MaxLength          = (int)KalkEl.Duzina_Polja;
                this.tbProcenat.SelectionLength    = (int)this.tbProcenat.MaxLength;
                // Replaces the designer's Tekst mask with Decimal before the starting value is put
                // into the box.
                this.tbProcenat.zMask              = AltaZo.Util.TbMask.Decimal;
                this.tbProcenat.SetValue           = KalkEl.Vrednost;
                // Locks the box for elements that are not entered. An enterable element keeps the
                // editable state set by the designer.
                this.meDaLiSeUnosi(KalkEl.Da_Li_Se_unosi);
                this.tbProcenat.Font               = Util.TextBoxFont;
                this.labCaption.Font               = Util.LabelFont;
            }

            
        }

         private void meDaLiSeUnosi(bool UnosiSe)
         {
             if (!this.DesignMode)
             {
                 // Only the false case is handled, so nothing here unlocks a box that was locked
                 // earlier.
                 if (!UnosiSe)
                 {
                     this.TabStop = false;
                     this.tbProcenat.TabStop = false;
                     this.tbProcenat.pZabraniPristup = true;
                     this.tbProcenat.ReadOnly = true;
                     this.tbProcenat.BackColor = Util.EpReadOnlyBackColorTextBox;
                     this.tbProcenat.ForeColor = Util.EpReadOnlyForeColorTextBox;
                 }
             }
         }

         public override void mePopuniMiPolja()
         {
             if (!this.DesignMode)
             {
                 // The base calls this after each recalculation. Only EpGlCena is shown, because
                 // this row has a single input box.
                 this.tbProcenat.SetValue = EpGlCena;
             }
         }       
        #endregion FUNCTIONS

        #region EVENTOVI
        /// <summary>
        /// After validation, stores the entered percentage, which triggers recalculation, then runs
        /// the form's script for this element index. This assumes the box Value is a decimal and
        /// that the grandparent is one of the calculation forms.
        /// </summary>
        private void tbProcenat_EpTextBoxBaseValidating(object sender, AltaZo.Util.EpEvents.EpTextBoxBaseCancelEventArgs e)
        {
            if (!this.DesignMode)
            {
                // Assigning the property rather than the field is what starts the range check and
                // recalculation. An out-of-range percentage is reset to 0 and redisplayed through
                // mePopuniMiPolja before the script runs.
                EpGlCena = (decimal)this.tbProcenat.Value;
                bool lNewVersion=false;
                try { if (this.Parent.Parent is UnosKalkulacijeNew) { lNewVersion = true; } }
                catch { }
                // The tests run in the same order as in meAzuMatrica. The base form type is
                // checked first, then the UnosKalkulacijeNew test picks between the two direct
                // casts.
                if (this.Parent.Parent is Base.BaseUnosKalkulacije)
                {
                    ((Base.BaseUnosKalkulacije)this.Parent.Parent).EpJavaVS.meVarScript(EpKalkElIndex);
                }
                else if (!lNewVersion)
                {
                    ((UnosKalkulacije)this.Parent.Parent).EpJavaVS.meVarScript(EpKalkElIndex);
                }
                else
                {
                    ((UnosKalkulacijeNew)this.Parent.Parent).EpJavaVS.meVarScript(EpKalkElIndex);
                }
                


            }
        }
        #endregion EVENTOVI

        #region OVERRIDES

        public override void mePromeniBojuLabele(bool Da)
        {
            if (!this.DesignMode)
            {
                // Only enterable elements are highlighted, and read-only ones keep their locked
                // colours. With Da true the caption gets an ivory background, indian-red text and
                // a 3D border, and the box gets a 3D border. False restores the Control
                // background, black text, no caption border and a single box border.
                if (KalkEl.Da_Li_Se_unosi)
                {
                    try
                    {
                        this.labCaption.BackColor = Da ? Color.Ivory : SystemColors.Control;
                        this.labCaption.ForeColor = Da ? Color.IndianRed : Color.Black;
                        this.labCaption.BorderStyle = Da ? BorderStyle.Fixed3D : BorderStyle.None;
                        this.tbProcenat.BorderStyle = Da ? BorderStyle.Fixed3D : BorderStyle.FixedSingle;

                    }
                    catch (Exception e1)
                    {
                        // A failure is shown in a message box rather than rethrown, so the base
                        // call below still runs.
                        MessageBox.Show(e1.Message);
                    }


                }

                // Runs for every element, enterable or not.
                base.mePromeniBojuLabele(Da);
            }

        }

        #endregion OVERRIDES
    }
}
