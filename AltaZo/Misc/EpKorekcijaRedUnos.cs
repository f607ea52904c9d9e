/*
 * Lets a user pick one of three row corrections (BFC, PRABD or NFC), choose whether it is an
 * amount or a percent, and enter its value, then reports that choice to the owner. Each kind has a
 * radio button, a caption label that clicks that button, and a hidden panel with two type buttons
 * and a decimal text box. Checking a kind shows only its panel and sets EpVrstaKorekcije. A type
 * button sets EpTipKorekcije and the box's decimal places. When a value box validates,
 * EpKorekcijaValid is raised with the current kind, type and value; EpSetKorekcija shows or hides
 * the whole control, and hiding resets it through EpAnulirajKorekcija.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using AltaZo.Base;
using AltaZo.Util;
using System.Drawing;
using AltaZo.Util.EpEvents;
using AltaZo.Util.EpEventHandlers;

namespace AltaZo.Misc
{
    /// <summary>
    /// PROC has the same underlying value as Procenat, so the two compare equal.
    /// </summary>
    public enum TipKorekcije { Nista, Procenat, Iznos, PROC = Procenat };
    /// <summary>
    /// Only BFC, PRABD and NFC are assigned by this control; Nista means no kind is chosen.
    /// </summary>
    public enum VrstaKorekcije { Nista, BFC, NFC, PRABD, TNC, PROCMAR, PC };
    
    /// <summary>
    /// The chosen kind and type live in two public fields that the handlers keep in step with the
    /// visible panel, while the value itself stays in that kind's text box and is read through
    /// EpKorekcijaValue.
    /// </summary>
    public class EpKorekcijaRedUnos : UserControl
    {
        /// <summary>
        /// Backing delegate for EpKorekcijaValid; it is null while nobody is subscribed.
        /// </summary>
        private EpKorekcijaRedUnosHandler qp;
        private System.Windows.Forms.Panel panKorekcijaIzbor;
        private System.Windows.Forms.Panel korBFC;
        private Panel korNFC;
        private Panel korPRABD;
        private EpLabelaBase labPodlogaIznos;
        private EpLabelaBase labPodlogaTip;
        private RadioButton rbKorNFC;
        private EpLabelaBase epLabelaBase6;
        private EpLabelaBase epLabelaBase7;
        private RadioButton rbProcenatNFC;
        private RadioButton rbIznosNFC;
        private EpTextBoxBase tbIznosNFC;
        private EpLabelaBase epLabelaBase4;
        private EpLabelaBase epLabelaBase5;
        private RadioButton rbProcenatPRABD;
        private RadioButton rbIznosPRABD;
        private EpTextBoxBase tbIznosPRABD;
        private EpLabelaBase epLabelaBase15;
        private EpLabelaBase epLabelaBase16;
        private EpLabelaBase epLabelaBase12;
        private EpLabelaBase epLabelaBase14;
        private EpLabelaBase epLabelaBase10;
        private EpLabelaBase epLabelaBase8;
        private RadioButton rbKorPRABD;
        private RadioButton rbProcenatBFC;
        private RadioButton rbIznosBFC;
        private EpTextBoxBase tbIznosBFC;
        private EpLabelaBase epLabelaBase1;
        private EpLabelaBase epLabelaBase2;
        private EpLabelaBase epLabelaBase3;
        private RadioButton rbKorBFC;
        private EpLabelaBase labrbKorNFC;
        private EpLabelaBase labrbKorPRABD;
        private EpLabelaBase labrbKorBFC;

        /// <summary>
        /// The explicit accessors combine delegates into qp and remove them from it, so
        /// OnEpKorekcijaValid calls every subscriber in the order they were added.
        /// </summary>
        public event EpKorekcijaRedUnosHandler EpKorekcijaValid
        {
            add { qp = (EpKorekcijaRedUnosHandler)Delegate.Combine(qp, value); }
            remove { qp = (EpKorekcijaRedUnosHandler)Delegate.Remove(qp, value); }
        }
        [Category("EpPolje AlbeNo Events"), Description("")]
        protected virtual void OnEpKorekcijaValid(EpKorekcijaRedUnosEventArgs e)
        {
            // With no subscribers qp is null, and raising the event does nothing.
            if (qp != null)
                qp(this, e);
        }

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Set by the type-button handlers, reset to Nista by EpAnulirajKorekcija, and read when
        /// the event is raised.
        /// </summary>
        public TipKorekcije EpTipKorekcije = TipKorekcije.Nista;
        /// <summary>
        /// Selects which text box EpKorekcijaValue reads; with Nista that getter returns 0.
        /// </summary>
        public VrstaKorekcije EpVrstaKorekcije = VrstaKorekcije.Nista;
        /// <summary>
        /// Supplies the two back colors: EpDefaultControl for an unselected type button and EpBordo
        /// for the selected one.
        /// </summary>
        EpARGBBojeAplikacije EpARGB = new EpARGBBojeAplikacije();
        private bool xDaLiCenovnikDobavljaca = false;

        public bool EpDaLiCenovnikDobavljaca
        {
            get { return xDaLiCenovnikDobavljaca; }
            set { xDaLiCenovnikDobavljaca = value; }
        }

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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panKorekcijaIzbor = new System.Windows.Forms.Panel();
            this.korNFC = new System.Windows.Forms.Panel();
            this.rbProcenatNFC = new System.Windows.Forms.RadioButton();
            this.rbIznosNFC = new System.Windows.Forms.RadioButton();
            this.tbIznosNFC = new AltaZo.Base.EpTextBoxBase();
            this.epLabelaBase6 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase7 = new AltaZo.Base.EpLabelaBase();
            this.korPRABD = new System.Windows.Forms.Panel();
            this.rbProcenatPRABD = new System.Windows.Forms.RadioButton();
            this.rbIznosPRABD = new System.Windows.Forms.RadioButton();
            this.tbIznosPRABD = new AltaZo.Base.EpTextBoxBase();
            this.epLabelaBase4 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase5 = new AltaZo.Base.EpLabelaBase();
            this.korBFC = new System.Windows.Forms.Panel();
            this.rbProcenatBFC = new System.Windows.Forms.RadioButton();
            this.rbIznosBFC = new System.Windows.Forms.RadioButton();
            this.tbIznosBFC = new AltaZo.Base.EpTextBoxBase();
            this.labPodlogaIznos = new AltaZo.Base.EpLabelaBase();
            this.labPodlogaTip = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase15 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase16 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase12 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase14 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase10 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase8 = new AltaZo.Base.EpLabelaBase();
            this.rbKorNFC = new System.Windows.Forms.RadioButton();
            this.rbKorPRABD = new System.Windows.Forms.RadioButton();
            this.rbKorBFC = new System.Windows.Forms.RadioButton();
            this.epLabelaBase1 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase2 = new AltaZo.Base.EpLabelaBase();
            this.epLabelaBase3 = new AltaZo.Base.EpLabelaBase();
            this.labrbKorNFC = new AltaZo.Base.EpLabelaBase();
            this.labrbKorPRABD = new AltaZo.Base.EpLabelaBase();
            this.labrbKorBFC = new AltaZo.Base.EpLabelaBase();
            this.panKorekcijaIzbor.SuspendLayout();
            this.korNFC.SuspendLayout();
            this.korPRABD.SuspendLayout();
            this.korBFC.SuspendLayout();
            this.SuspendLayout();
            // 
            // panKorekcijaIzbor
            // 
            this.panKorekcijaIzbor.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.korNFC,
            this.korPRABD,
            this.korBFC,
            this.epLabelaBase15,
            this.epLabelaBase16,
            this.epLabelaBase12,
            this.epLabelaBase14,
            this.epLabelaBase10,
            this.epLabelaBase8,
            this.rbKorNFC,
            this.rbKorPRABD,
            this.rbKorBFC,
            this.epLabelaBase1,
            this.epLabelaBase2,
            this.epLabelaBase3,
            this.labrbKorNFC,
            this.labrbKorPRABD,
            this.labrbKorBFC});
            this.panKorekcijaIzbor.Name = "panKorekcijaIzbor";
            this.panKorekcijaIzbor.Size = new System.Drawing.Size(245, 107);
            this.panKorekcijaIzbor.TabIndex = 53;
            // 
            // korNFC
            // 
            this.korNFC.BackColor = System.Drawing.Color.Gray;
            this.korNFC.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rbProcenatNFC,
            this.rbIznosNFC,
            this.tbIznosNFC,
            this.epLabelaBase6,
            this.epLabelaBase7});
            this.korNFC.Location = new System.Drawing.Point(162, 49);
            this.korNFC.Name = "korNFC";
            this.korNFC.Size = new System.Drawing.Size(83, 59);
            this.korNFC.TabIndex = 53;
            this.korNFC.Visible = false;
            // 
            // rbProcenatNFC
            // 
            this.rbProcenatNFC.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbProcenatNFC.BackColor = System.Drawing.SystemColors.Control;
            this.rbProcenatNFC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbProcenatNFC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbProcenatNFC.Location = new System.Drawing.Point(42, 1);
            this.rbProcenatNFC.Name = "rbProcenatNFC";
            this.rbProcenatNFC.Size = new System.Drawing.Size(39, 17);
            this.rbProcenatNFC.TabIndex = 13;
            this.rbProcenatNFC.Text = "%";
            this.rbProcenatNFC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbProcenatNFC.CheckedChanged += new System.EventHandler(this.rbTipNFCAll_CheckedChanged);
            // 
            // rbIznosNFC
            // 
            this.rbIznosNFC.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbIznosNFC.BackColor = System.Drawing.SystemColors.Control;
            this.rbIznosNFC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbIznosNFC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbIznosNFC.Location = new System.Drawing.Point(1, 1);
            this.rbIznosNFC.Name = "rbIznosNFC";
            this.rbIznosNFC.Size = new System.Drawing.Size(39, 17);
            this.rbIznosNFC.TabIndex = 12;
            this.rbIznosNFC.Text = "Iznos";
            this.rbIznosNFC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIznosNFC.CheckedChanged += new System.EventHandler(this.rbTipNFCAll_CheckedChanged);
            // 
            // tbIznosNFC
            // 
            this.tbIznosNFC.BackColor = System.Drawing.Color.White;
            this.tbIznosNFC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbIznosNFC.DecimalPlaces = 5;
            this.tbIznosNFC.DecimZaokruzenjeNa = 8;
            this.tbIznosNFC.DelBriseCeoText = true;
            this.tbIznosNFC.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Bold);
            this.tbIznosNFC.ForeColor = System.Drawing.Color.Black;
            this.tbIznosNFC.InputOk = false;
            this.tbIznosNFC.Location = new System.Drawing.Point(1, 33);
            this.tbIznosNFC.Name = "tbIznosNFC";
            this.tbIznosNFC.pKojaDelKomanda = null;
            this.tbIznosNFC.pKojaInsKomanda = null;
            this.tbIznosNFC.pKojaMiJeSelect = null;
            this.tbIznosNFC.pKojaUpdKomanda = null;
            this.tbIznosNFC.pKojiSamRedniBrojIUParametra = 0;
            this.tbIznosNFC.pKoristimProveruPerioda = false;
            this.tbIznosNFC.pTabelaSpSifraNext = "";
            this.tbIznosNFC.pUnosObavezan = false;
            this.tbIznosNFC.pZabraniPristup = false;
            this.tbIznosNFC.pZakObrPer = true;
            this.tbIznosNFC.SelektujemCeoText = true;
            this.tbIznosNFC.Size = new System.Drawing.Size(79, 13);
            this.tbIznosNFC.TabIndex = 10;
            this.tbIznosNFC.Text = "0.00000";
            this.tbIznosNFC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIznosNFC.zMask = AltaZo.Util.TbMask.Decimal;

            this.tbIznosNFC.EpTextBoxBaseValidating += new EpTextBoxBaseCancelEventHandler(this.tbIznosAll_EpTextBoxBaseValidating);
            // 
            // epLabelaBase6
            // 
            this.epLabelaBase6.BackColor = System.Drawing.Color.White;
            this.epLabelaBase6.Font = new System.Drawing.Font("Tahoma", 8F);
            this.epLabelaBase6.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase6.Location = new System.Drawing.Point(0, 21);
            this.epLabelaBase6.Name = "epLabelaBase6";
            this.epLabelaBase6.pIdLexeme = 0;
            this.epLabelaBase6.Size = new System.Drawing.Size(82, 36);
            this.epLabelaBase6.TabIndex = 11;
            this.epLabelaBase6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase7
            // 
            this.epLabelaBase7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.epLabelaBase7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase7.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase7.Name = "epLabelaBase7";
            this.epLabelaBase7.pIdLexeme = 0;
            this.epLabelaBase7.Size = new System.Drawing.Size(82, 19);
            this.epLabelaBase7.TabIndex = 4;
            this.epLabelaBase7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // korPRABD
            // 
            this.korPRABD.BackColor = System.Drawing.Color.Gray;
            this.korPRABD.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rbProcenatPRABD,
            this.rbIznosPRABD,
            this.tbIznosPRABD,
            this.epLabelaBase4,
            this.epLabelaBase5});
            this.korPRABD.Location = new System.Drawing.Point(83, 49);
            this.korPRABD.Name = "korPRABD";
            this.korPRABD.Size = new System.Drawing.Size(78, 59);
            this.korPRABD.TabIndex = 52;
            this.korPRABD.Visible = false;
            // 
            // rbProcenatPRABD
            // 
            this.rbProcenatPRABD.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbProcenatPRABD.BackColor = System.Drawing.SystemColors.Control;
            this.rbProcenatPRABD.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbProcenatPRABD.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbProcenatPRABD.Location = new System.Drawing.Point(42, 1);
            this.rbProcenatPRABD.Name = "rbProcenatPRABD";
            this.rbProcenatPRABD.Size = new System.Drawing.Size(35, 17);
            this.rbProcenatPRABD.TabIndex = 13;
            this.rbProcenatPRABD.Text = "%";
            this.rbProcenatPRABD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbProcenatPRABD.CheckedChanged += new System.EventHandler(this.rbTipPRABDAll_CheckedChanged);
            // 
            // rbIznosPRABD
            // 
            this.rbIznosPRABD.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbIznosPRABD.BackColor = System.Drawing.SystemColors.Control;
            this.rbIznosPRABD.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbIznosPRABD.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbIznosPRABD.Location = new System.Drawing.Point(1, 1);
            this.rbIznosPRABD.Name = "rbIznosPRABD";
            this.rbIznosPRABD.Size = new System.Drawing.Size(39, 17);
            this.rbIznosPRABD.TabIndex = 12;
            this.rbIznosPRABD.Text = "Iznos";
            this.rbIznosPRABD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIznosPRABD.CheckedChanged += new System.EventHandler(this.rbTipPRABDAll_CheckedChanged);
            // 
            // tbIznosPRABD
            // 
            this.tbIznosPRABD.BackColor = System.Drawing.Color.White;
            this.tbIznosPRABD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbIznosPRABD.DecimalPlaces = 5;
            this.tbIznosPRABD.DecimZaokruzenjeNa = 8;
            this.tbIznosPRABD.DelBriseCeoText = true;
            this.tbIznosPRABD.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Bold);
            this.tbIznosPRABD.ForeColor = System.Drawing.Color.Black;
            this.tbIznosPRABD.InputOk = false;
            this.tbIznosPRABD.Location = new System.Drawing.Point(1, 33);
            this.tbIznosPRABD.Name = "tbIznosPRABD";
            this.tbIznosPRABD.pKojaDelKomanda = null;
            this.tbIznosPRABD.pKojaInsKomanda = null;
            this.tbIznosPRABD.pKojaMiJeSelect = null;
            this.tbIznosPRABD.pKojaUpdKomanda = null;
            this.tbIznosPRABD.pKojiSamRedniBrojIUParametra = 0;
            this.tbIznosPRABD.pKoristimProveruPerioda = false;
            this.tbIznosPRABD.pTabelaSpSifraNext = "";
            this.tbIznosPRABD.pUnosObavezan = false;
            this.tbIznosPRABD.pZabraniPristup = false;
            this.tbIznosPRABD.pZakObrPer = true;
            this.tbIznosPRABD.SelektujemCeoText = true;
            this.tbIznosPRABD.Size = new System.Drawing.Size(75, 13);
            this.tbIznosPRABD.TabIndex = 10;
            this.tbIznosPRABD.Text = "0.00000";
            this.tbIznosPRABD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIznosPRABD.zMask = AltaZo.Util.TbMask.Decimal;

            this.tbIznosPRABD.EpTextBoxBaseValidating += new EpTextBoxBaseCancelEventHandler(this.tbIznosAll_EpTextBoxBaseValidating);
            // 
            // epLabelaBase4
            // 
            this.epLabelaBase4.BackColor = System.Drawing.Color.White;
            this.epLabelaBase4.Font = new System.Drawing.Font("Tahoma", 8F);
            this.epLabelaBase4.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase4.Location = new System.Drawing.Point(0, 21);
            this.epLabelaBase4.Name = "epLabelaBase4";
            this.epLabelaBase4.pIdLexeme = 0;
            this.epLabelaBase4.Size = new System.Drawing.Size(78, 36);
            this.epLabelaBase4.TabIndex = 11;
            this.epLabelaBase4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase5
            // 
            this.epLabelaBase5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.epLabelaBase5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase5.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase5.Name = "epLabelaBase5";
            this.epLabelaBase5.pIdLexeme = 0;
            this.epLabelaBase5.Size = new System.Drawing.Size(82, 19);
            this.epLabelaBase5.TabIndex = 4;
            this.epLabelaBase5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // korBFC
            // 
            this.korBFC.BackColor = System.Drawing.Color.Gray;
            this.korBFC.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rbProcenatBFC,
            this.rbIznosBFC,
            this.tbIznosBFC,
            this.labPodlogaIznos,
            this.labPodlogaTip});
            this.korBFC.Location = new System.Drawing.Point(0, 49);
            this.korBFC.Name = "korBFC";
            this.korBFC.Size = new System.Drawing.Size(83, 59);
            this.korBFC.TabIndex = 60;
            this.korBFC.Visible = false;
            // 
            // rbProcenatBFC
            // 
            this.rbProcenatBFC.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbProcenatBFC.BackColor = System.Drawing.SystemColors.Control;
            this.rbProcenatBFC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbProcenatBFC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbProcenatBFC.Location = new System.Drawing.Point(42, 1);
            this.rbProcenatBFC.Name = "rbProcenatBFC";
            this.rbProcenatBFC.Size = new System.Drawing.Size(39, 17);
            this.rbProcenatBFC.TabIndex = 13;
            this.rbProcenatBFC.Text = "%";
            this.rbProcenatBFC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbProcenatBFC.CheckedChanged += new System.EventHandler(this.rbTipBFCAll_CheckedChanged);
            // 
            // rbIznosBFC
            // 
            this.rbIznosBFC.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbIznosBFC.BackColor = System.Drawing.SystemColors.Control;
            this.rbIznosBFC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbIznosBFC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rbIznosBFC.Location = new System.Drawing.Point(1, 1);
            this.rbIznosBFC.Name = "rbIznosBFC";
            this.rbIznosBFC.Size = new System.Drawing.Size(39, 17);
            this.rbIznosBFC.TabIndex = 12;
            this.rbIznosBFC.Text = "Iznos";
            this.rbIznosBFC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIznosBFC.CheckedChanged += new System.EventHandler(this.rbTipBFCAll_CheckedChanged);
            // 
            // tbIznosBFC
            // 
            this.tbIznosBFC.BackColor = System.Drawing.Color.White;
            this.tbIznosBFC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbIznosBFC.DecimalPlaces = 5;
            this.tbIznosBFC.DecimZaokruzenjeNa = 8;
            this.tbIznosBFC.DelBriseCeoText = true;
            this.tbIznosBFC.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Bold);
            this.tbIznosBFC.ForeColor = System.Drawing.Color.Black;
            this.tbIznosBFC.InputOk = false;
            this.tbIznosBFC.Location = new System.Drawing.Point(1, 33);
            this.tbIznosBFC.Name = "tbIznosBFC";
            this.tbIznosBFC.pKojaDelKomanda = null;
            this.tbIznosBFC.pKojaInsKomanda = null;
            this.tbIznosBFC.pKojaMiJeSelect = null;
            this.tbIznosBFC.pKojaUpdKomanda = null;
            this.tbIznosBFC.pKojiSamRedniBrojIUParametra = 0;
            this.tbIznosBFC.pKoristimProveruPerioda = false;
            this.tbIznosBFC.pTabelaSpSifraNext = "";
            this.tbIznosBFC.pUnosObavezan = false;
            this.tbIznosBFC.pZabraniPristup = false;
            this.tbIznosBFC.pZakObrPer = true;
            this.tbIznosBFC.SelektujemCeoText = true;
            this.tbIznosBFC.Size = new System.Drawing.Size(79, 13);
            this.tbIznosBFC.TabIndex = 10;
            this.tbIznosBFC.Text = "0.00000";
            this.tbIznosBFC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIznosBFC.zMask = AltaZo.Util.TbMask.Decimal;

            this.tbIznosBFC.EpTextBoxBaseValidating += new EpTextBoxBaseCancelEventHandler(this.tbIznosAll_EpTextBoxBaseValidating);
            // 
            // labPodlogaIznos
            // 
            this.labPodlogaIznos.BackColor = System.Drawing.Color.White;
            this.labPodlogaIznos.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labPodlogaIznos.ForeColor = System.Drawing.Color.DimGray;
            this.labPodlogaIznos.Location = new System.Drawing.Point(0, 21);
            this.labPodlogaIznos.Name = "labPodlogaIznos";
            this.labPodlogaIznos.pIdLexeme = 0;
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
            this.labPodlogaTip.pIdLexeme = 0;
            this.labPodlogaTip.Size = new System.Drawing.Size(82, 19);
            this.labPodlogaTip.TabIndex = 4;
            this.labPodlogaTip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase15
            // 
            this.epLabelaBase15.BackColor = System.Drawing.Color.White;
            this.epLabelaBase15.Font = new System.Drawing.Font("Tahoma", 8F);
            this.epLabelaBase15.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase15.Location = new System.Drawing.Point(162, 70);
            this.epLabelaBase15.Name = "epLabelaBase15";
            this.epLabelaBase15.pIdLexeme = 0;
            this.epLabelaBase15.Size = new System.Drawing.Size(82, 36);
            this.epLabelaBase15.TabIndex = 66;
            this.epLabelaBase15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase16
            // 
            this.epLabelaBase16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.epLabelaBase16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase16.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase16.Location = new System.Drawing.Point(162, 49);
            this.epLabelaBase16.Name = "epLabelaBase16";
            this.epLabelaBase16.pIdLexeme = 0;
            this.epLabelaBase16.Size = new System.Drawing.Size(82, 19);
            this.epLabelaBase16.TabIndex = 65;
            this.epLabelaBase16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase12
            // 
            this.epLabelaBase12.BackColor = System.Drawing.Color.White;
            this.epLabelaBase12.Font = new System.Drawing.Font("Tahoma", 8F);
            this.epLabelaBase12.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase12.Location = new System.Drawing.Point(83, 70);
            this.epLabelaBase12.Name = "epLabelaBase12";
            this.epLabelaBase12.pIdLexeme = 0;
            this.epLabelaBase12.Size = new System.Drawing.Size(78, 36);
            this.epLabelaBase12.TabIndex = 64;
            this.epLabelaBase12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase14
            // 
            this.epLabelaBase14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.epLabelaBase14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase14.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase14.Location = new System.Drawing.Point(83, 49);
            this.epLabelaBase14.Name = "epLabelaBase14";
            this.epLabelaBase14.pIdLexeme = 0;
            this.epLabelaBase14.Size = new System.Drawing.Size(78, 19);
            this.epLabelaBase14.TabIndex = 63;
            this.epLabelaBase14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase10
            // 
            this.epLabelaBase10.BackColor = System.Drawing.Color.White;
            this.epLabelaBase10.Font = new System.Drawing.Font("Tahoma", 8F);
            this.epLabelaBase10.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase10.Location = new System.Drawing.Point(0, 70);
            this.epLabelaBase10.Name = "epLabelaBase10";
            this.epLabelaBase10.pIdLexeme = 0;
            this.epLabelaBase10.Size = new System.Drawing.Size(82, 36);
            this.epLabelaBase10.TabIndex = 62;
            this.epLabelaBase10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase8
            // 
            this.epLabelaBase8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.epLabelaBase8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.epLabelaBase8.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase8.Location = new System.Drawing.Point(0, 49);
            this.epLabelaBase8.Name = "epLabelaBase8";
            this.epLabelaBase8.pIdLexeme = 0;
            this.epLabelaBase8.Size = new System.Drawing.Size(82, 19);
            this.epLabelaBase8.TabIndex = 61;
            this.epLabelaBase8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbKorNFC
            // 
            this.rbKorNFC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.rbKorNFC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbKorNFC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(206)))), ((int)(((byte)(180)))));
            this.rbKorNFC.Location = new System.Drawing.Point(197, 4);
            this.rbKorNFC.Name = "rbKorNFC";
            this.rbKorNFC.Size = new System.Drawing.Size(16, 12);
            this.rbKorNFC.TabIndex = 11;
            this.rbKorNFC.CheckedChanged += new System.EventHandler(this.rbKorekcijaAll_CheckedChanged);
            // 
            // rbKorPRABD
            // 
            this.rbKorPRABD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.rbKorPRABD.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbKorPRABD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(206)))), ((int)(((byte)(180)))));
            this.rbKorPRABD.Location = new System.Drawing.Point(116, 4);
            this.rbKorPRABD.Name = "rbKorPRABD";
            this.rbKorPRABD.Size = new System.Drawing.Size(16, 12);
            this.rbKorPRABD.TabIndex = 9;
            this.rbKorPRABD.CheckedChanged += new System.EventHandler(this.rbKorekcijaAll_CheckedChanged);
            // 
            // rbKorBFC
            // 
            this.rbKorBFC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.rbKorBFC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbKorBFC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(206)))), ((int)(((byte)(180)))));
            this.rbKorBFC.Location = new System.Drawing.Point(35, 4);
            this.rbKorBFC.Name = "rbKorBFC";
            this.rbKorBFC.Size = new System.Drawing.Size(16, 12);
            this.rbKorBFC.TabIndex = 7;
            this.rbKorBFC.CheckedChanged += new System.EventHandler(this.rbKorekcijaAll_CheckedChanged);
            // 
            // epLabelaBase1
            // 
            this.epLabelaBase1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.epLabelaBase1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase1.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase1.Name = "epLabelaBase1";
            this.epLabelaBase1.pIdLexeme = 0;
            this.epLabelaBase1.Size = new System.Drawing.Size(82, 15);
            this.epLabelaBase1.TabIndex = 6;
            this.epLabelaBase1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase2
            // 
            this.epLabelaBase2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.epLabelaBase2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase2.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase2.Location = new System.Drawing.Point(83, 0);
            this.epLabelaBase2.Name = "epLabelaBase2";
            this.epLabelaBase2.pIdLexeme = 0;
            this.epLabelaBase2.Size = new System.Drawing.Size(78, 15);
            this.epLabelaBase2.TabIndex = 8;
            this.epLabelaBase2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // epLabelaBase3
            // 
            this.epLabelaBase3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.epLabelaBase3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.epLabelaBase3.ForeColor = System.Drawing.Color.DimGray;
            this.epLabelaBase3.Location = new System.Drawing.Point(162, 0);
            this.epLabelaBase3.Name = "epLabelaBase3";
            this.epLabelaBase3.pIdLexeme = 0;
            this.epLabelaBase3.Size = new System.Drawing.Size(82, 15);
            this.epLabelaBase3.TabIndex = 10;
            this.epLabelaBase3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labrbKorNFC
            // 
            this.labrbKorNFC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.labrbKorNFC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labrbKorNFC.ForeColor = System.Drawing.Color.Black;
            this.labrbKorNFC.Location = new System.Drawing.Point(162, 2);
            this.labrbKorNFC.Name = "labrbKorNFC";
            this.labrbKorNFC.pIdLexeme = 1394;
            this.labrbKorNFC.Size = new System.Drawing.Size(82, 46);
            this.labrbKorNFC.TabIndex = 59;
            this.labrbKorNFC.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labrbKorNFC.Click += new System.EventHandler(this.LabKorALL_Click);
            // 
            // labrbKorPRABD
            // 
            this.labrbKorPRABD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.labrbKorPRABD.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labrbKorPRABD.ForeColor = System.Drawing.Color.Black;
            this.labrbKorPRABD.Location = new System.Drawing.Point(83, 2);
            this.labrbKorPRABD.Name = "labrbKorPRABD";
            this.labrbKorPRABD.pIdLexeme = 451;
            this.labrbKorPRABD.Size = new System.Drawing.Size(78, 46);
            this.labrbKorPRABD.TabIndex = 58;
            this.labrbKorPRABD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labrbKorPRABD.Click += new System.EventHandler(this.LabKorALL_Click);
            // 
            // labrbKorBFC
            // 
            this.labrbKorBFC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.labrbKorBFC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labrbKorBFC.ForeColor = System.Drawing.Color.Black;
            this.labrbKorBFC.Location = new System.Drawing.Point(0, 2);
            this.labrbKorBFC.Name = "labrbKorBFC";
            this.labrbKorBFC.pIdLexeme = 6414;
            this.labrbKorBFC.Size = new System.Drawing.Size(82, 46);
            this.labrbKorBFC.TabIndex = 57;
            this.labrbKorBFC.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labrbKorBFC.Click += new System.EventHandler(this.LabKorALL_Click);
            // 
            // EpKorekcijaRedUnos
            // 
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panKorekcijaIzbor});
            this.Name = "EpKorekcijaRedUnos";
            this.Size = new System.Drawing.Size(245, 107);
            this.panKorekcijaIzbor.ResumeLayout(false);
            this.korNFC.ResumeLayout(false);
            this.korPRABD.ResumeLayout(false);
            this.korBFC.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public decimal EpKorekcijaValue
        {
            get
            {
                decimal ret = 0;
                // Any exception from reading or casting Value is swallowed, and the getter then
                // returns 0, the same as when no kind is chosen.
                try
                {
                    // Only the text box of the current kind is read; the other two boxes are
                    // ignored even if they hold values.
                    if (this.EpVrstaKorekcije == VrstaKorekcije.BFC)
                        ret = (decimal)this.tbIznosBFC.Value;
                    else if (this.EpVrstaKorekcije == VrstaKorekcije.PRABD)
                        ret = (decimal)this.tbIznosPRABD.Value;
                    else if (this.EpVrstaKorekcije == VrstaKorekcije.NFC)
                        ret = (decimal)this.tbIznosNFC.Value;
                }
                catch { }
                return ret;
            }
        }

        public EpKorekcijaRedUnos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared CheckedChanged handler for the three kind buttons. They sit in the same panel, so
        /// checking one unchecks the others, and this handler runs both for the newly checked
        /// button and for the one that was unchecked.
        /// </summary>
        private void rbKorekcijaAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // All three panels are hidden and disabled first, and only a checked sender turns
                // one back on, so a call for an unchecked sender leaves them all hidden.
                this.korBFC.Visible = false;
                this.korBFC.Enabled = false;
                this.korPRABD.Visible = false;
                this.korPRABD.Enabled = false;
                this.korNFC.Visible = false;
                this.korNFC.Enabled = false;

                System.Windows.Forms.RadioButton rb = null;
                if (sender is System.Windows.Forms.RadioButton)
                {
                    rb = (System.Windows.Forms.RadioButton)sender;
                }
                if (rb != null && rb.Checked)
                {
                    // The case is picked by control name, so renaming a kind button in the
                    // designer also means changing the matching case string.
                    switch (rb.Name)
                    {
                        case "rbKorBFC":
                            this.korBFC.Visible = true;
                            this.korBFC.Enabled = true;
                            EpVrstaKorekcije = VrstaKorekcije.BFC;

                            // The type buttons, their colors and the value are reset to 0, so
                            // switching kind never carries over a value entered under another
                            // kind.
                            this.rbIznosBFC.Checked = false;
                            this.rbProcenatBFC.Checked = false;
                            this.tbIznosBFC.SetValue = 0m;
                            this.rbIznosBFC.BackColor = this.EpARGB.EpDefaultControl;
                            this.rbProcenatBFC.BackColor = this.EpARGB.EpDefaultControl;
                            break;
                        case "rbKorPRABD":

                            this.korPRABD.Visible = true;
                            this.korPRABD.Enabled = true;
                            EpVrstaKorekcije = VrstaKorekcije.PRABD;
                            this.rbIznosPRABD.Checked = false;
                            this.rbProcenatPRABD.Checked = false;
                            this.tbIznosPRABD.SetValue = 0m;
                            this.rbIznosPRABD.BackColor = this.EpARGB.EpDefaultControl;
                            this.rbProcenatPRABD.BackColor = this.EpARGB.EpDefaultControl;
                            break;
                        case "rbKorNFC":

                            this.korNFC.Visible = true;
                            this.korNFC.Enabled = true;
                            EpVrstaKorekcije = VrstaKorekcije.NFC;
                            this.rbIznosNFC.Checked = false;
                            this.rbProcenatNFC.Checked = false;
                            this.tbIznosNFC.SetValue = 0m;
                            this.rbIznosNFC.BackColor = this.EpARGB.EpDefaultControl;
                            this.rbProcenatNFC.BackColor = this.EpARGB.EpDefaultControl;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Passing true shows and enables the control at the upper position. Passing false hides
        /// it, moves it lower and clears every selection.
        /// </summary>
        public void EpSetKorekcija(bool korekcija)
        {
            this.Visible = korekcija;
            this.Enabled = korekcija;

            // For example, true places the control at (339, 3) and false at (339, 153), in the
            // parent's coordinates.
            this.Location = new System.Drawing.Point(339, ((korekcija) ? 3 : 153));
            this.rbKorBFC.Enabled = korekcija;

            this.korBFC.Enabled = korekcija;
            this.korPRABD.Enabled = korekcija;
            this.korNFC.Enabled = korekcija;

            // Hiding always clears, so a later show starts with no kind, no type and zero values.
            if (!korekcija)
            {
                this.EpAnulirajKorekcija();
            }
        }

        /// <summary>
        /// Returns both fields to Nista and then, for each kind in turn, hides its panel, unchecks
        /// its kind and type buttons, zeroes its value and restores the default colors. In design
        /// mode it does nothing.
        /// </summary>
        public void EpAnulirajKorekcija()
        {
            if (!this.DesignMode)
            {
                EpTipKorekcije = TipKorekcije.Nista;
                EpVrstaKorekcije = VrstaKorekcije.Nista;

                this.korBFC.Visible = false;
                this.korBFC.Enabled = false;
                // Unchecking the kind button raises rbKorekcijaAll_CheckedChanged. That handler
                // only hides the panels for an unchecked button, so the Nista assigned above
                // stays and the panel stays hidden.
                this.rbKorBFC.Checked = false;
                this.rbIznosBFC.Checked = false;
                this.rbProcenatBFC.Checked = false;
                this.tbIznosBFC.SetValue = 0m;
                this.rbIznosBFC.BackColor = this.EpARGB.EpDefaultControl;
                this.rbProcenatBFC.BackColor = this.EpARGB.EpDefaultControl;

                this.korPRABD.Visible = false;
                this.korPRABD.Enabled = false;
                this.rbKorPRABD.Checked = false;
                this.rbIznosPRABD.Checked = false;
                this.rbProcenatPRABD.Checked = false;
                this.tbIznosPRABD.SetValue = 0m;
                this.rbIznosPRABD.BackColor = this.EpARGB.EpDefaultControl;
                this.rbProcenatPRABD.BackColor = this.EpARGB.EpDefaultControl;

                this.korNFC.Visible = false;
                this.korNFC.Enabled = false;
                this.rbKorNFC.Checked = false;
                this.rbIznosNFC.Checked = false;
                this.rbProcenatNFC.Checked = false;
                this.tbIznosNFC.SetValue = 0m;
                this.rbIznosNFC.BackColor = this.EpARGB.EpDefaultControl;
                this.rbProcenatNFC.BackColor = this.EpARGB.EpDefaultControl;
            }
        }

        /// <summary>
        /// Makes each caption label act like its kind radio button. The label's name picks the
        /// button, and PerformClick clicks it, which checks it and runs
        /// rbKorekcijaAll_CheckedChanged. A sender that is not a Label, or a name with no matching
        /// case, does nothing.
        /// </summary>
        private void LabKorALL_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Label lab = null;
            if (sender is System.Windows.Forms.Label)
            {
                lab = (System.Windows.Forms.Label)sender;
            }
            if (lab != null)
            {
                switch (lab.Name)
                {
                    case "labrbKorBFC":
                        this.rbKorBFC.PerformClick();
                        break;
                    case "labrbKorPRABD":
                        this.rbKorPRABD.PerformClick();
                        break;
                    case "labrbKorNFC":
                        this.rbKorNFC.PerformClick();
                        break;
                }
            }
        }

        /// <summary>
        /// Shared handler for the BFC amount and percent buttons. It clears both buttons, zeroes
        /// the value and resets both colors, then marks the sender's button with EpBordo and sets
        /// the type and the decimal places.
        /// </summary>
        private void rbTipBFCAll_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton rb = null;
            this.EpTipKorekcije = TipKorekcije.Nista;
            if (sender is System.Windows.Forms.RadioButton)
            {
                rb = (System.Windows.Forms.RadioButton)sender;
            }
            if (rb != null)
            {
                // Unchecking the sender here raises this handler again for that button, and the
                // nested call ends the same way. The switch goes by the sender's name and not its
                // Checked state, so the outer call still finishes with that button's type. Both
                // buttons are left unchecked, and the choice shows only by color.
                this.rbIznosBFC.Checked = false;
                this.rbProcenatBFC.Checked = false;
                this.tbIznosBFC.SetValue = 0m;
                this.rbIznosBFC.BackColor = this.EpARGB.EpDefaultControl;
                this.rbProcenatBFC.BackColor = this.EpARGB.EpDefaultControl;
                // Amounts get 5 decimal places and percents get 3. Invalidate(true) redraws the
                // box and its children so the new setting shows.
                switch (rb.Name)
                {
                    case "rbIznosBFC":
                        this.rbIznosBFC.BackColor = this.EpARGB.EpBordo;
                        this.EpTipKorekcije = TipKorekcije.Iznos;
                        tbIznosBFC.DecimalPlaces = 5;
                        tbIznosBFC.Invalidate(true);
                        break;
                    case "rbProcenatBFC":
                        this.EpTipKorekcije = TipKorekcije.Procenat;
                        this.rbProcenatBFC.BackColor = this.EpARGB.EpBordo;
                        tbIznosBFC.DecimalPlaces = 3;
                        tbIznosBFC.Invalidate(true);
                        break;
                }
            }
        }
        /// <summary>
        /// Same steps as rbTipBFCAll_CheckedChanged, applied to the PRABD buttons and text box.
        /// </summary>
        private void rbTipPRABDAll_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton rb = null;
            this.EpTipKorekcije = TipKorekcije.Nista;
            if (sender is System.Windows.Forms.RadioButton)
            {
                rb = (System.Windows.Forms.RadioButton)sender;
            }
            if (rb != null)
            {
                this.rbIznosPRABD.Checked = false;
                this.rbProcenatPRABD.Checked = false;
                this.tbIznosPRABD.SetValue = 0m;
                this.rbIznosPRABD.BackColor = this.EpARGB.EpDefaultControl;
                this.rbProcenatPRABD.BackColor = this.EpARGB.EpDefaultControl;
                switch (rb.Name)
                {
                    case "rbIznosPRABD":
                        this.rbIznosPRABD.BackColor = this.EpARGB.EpBordo;
                        this.EpTipKorekcije = TipKorekcije.Iznos;
                        tbIznosPRABD.DecimalPlaces = 5;
                        tbIznosPRABD.Invalidate(true);
                        break;
                    case "rbProcenatPRABD":
                        this.EpTipKorekcije = TipKorekcije.Procenat;
                        this.rbProcenatPRABD.BackColor = this.EpARGB.EpBordo;
                        tbIznosPRABD.DecimalPlaces = 3;
                        tbIznosPRABD.Invalidate(true);
                        break;
                }
            }
        }
        /// <summary>
        /// Same steps as rbTipBFCAll_CheckedChanged, applied to the NFC buttons and text box.
        /// </summary>
        private void rbTipNFCAll_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton rb = null;
            this.EpTipKorekcije = TipKorekcije.Nista;
            if (sender is System.Windows.Forms.RadioButton)
            {
                rb = (System.Windows.Forms.RadioButton)sender;
            }
            if (rb != null)
            {
                this.rbIznosNFC.Checked = false;
                this.rbProcenatNFC.Checked = false;
                this.tbIznosNFC.SetValue = 0m;
                this.rbIznosNFC.BackColor = this.EpARGB.EpDefaultControl;
                this.rbProcenatNFC.BackColor = this.EpARGB.EpDefaultControl;
                switch (rb.Name)
                {
                    case "rbIznosNFC":
                        this.rbIznosNFC.BackColor = this.EpARGB.EpBordo;
                        this.EpTipKorekcije = TipKorekcije.Iznos;
                        tbIznosNFC.DecimalPlaces = 5;
                        tbIznosNFC.Invalidate(true);
                        break;
                    case "rbProcenatNFC":
                        this.EpTipKorekcije = TipKorekcije.Procenat;
                        this.rbProcenatNFC.BackColor = this.EpARGB.EpBordo;
                        tbIznosNFC.DecimalPlaces = 3;
                        tbIznosNFC.Invalidate(true);
                        break;
                }
            }
        }

        /// <summary>
        /// Shared by all three value boxes: when one validates, the owner receives the current
        /// kind, the type and that box's value. The argument e is not used, so validation is never
        /// cancelled here.
        /// </summary>
        private void tbIznosAll_EpTextBoxBaseValidating(object sender, EpTextBoxBaseCancelEventArgs e)
        {
            if (!this.DesignMode)
            {
                EpTextBoxBase tb = null;
                if (sender is EpTextBoxBase)
                {
                    tb = (EpTextBoxBase)sender;
                }
                // The value is read from the box that raised the event, not through
                // EpKorekcijaValue.
                if (tb != null)
                    OnEpKorekcijaValid(new EpKorekcijaRedUnosEventArgs(true, this.EpVrstaKorekcije, this.EpTipKorekcije, (decimal)tb.Value));
            }
        }
    }
}
