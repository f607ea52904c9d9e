/*
 * A base user control for one calculation row, built around a KalElement whose EpKalElNow record
 * holds four linked amounts. At run time, assigning EpGlCena, EpGlVrednost, EpSpCena or
 * EpSpVrednost writes the value into that record and calls meDajOstaleCeneiVrednosti. That method
 * derives the other three amounts from rate and quantity, calls the virtual mePopuniMiPolja so a
 * subclass can redraw, and then calls meAzuMatrica, which copies all four amounts to every
 * same-named control listed by the grandparent form. KalkEl must be assigned before any amount
 * setter runs outside design mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AltaZo;
using AltaZo.Kalkulacija;

namespace AltaZo.Kalkulacija
{
    public class KalElementObject : UserControl
    {

        #region INIT 

        private Panel panDevizni;
        public Panel DevizniPanel { get { return panDevizni; } }

        /// <summary>
        /// Outside design mode the setter shows or hides the foreign-currency panel. SendToBack
        /// puts the panel last in z-order, and WinForms docks from the back, so this right-docked
        /// panel claims the right edge before any other docked child.
        /// </summary>
        [Browsable(false)]
        public virtual bool EpUnosDeviznihCena
        {
            get { return xUnosDeviznihCena; }
            set 
            {
                xUnosDeviznihCena = value;
                if (!this.DesignMode)
                {
                    panDevizni.Visible = value;
                    panDevizni.SendToBack();                
                }

            }
        }
        /// <summary>
        /// Protected, so subclasses can read the flag without going through the panel-toggling
        /// setter.
        /// </summary>
        protected bool xUnosDeviznihCena = false;
        private KalElement xDefValueKalkEl = null;
        public KalElement DefValueKalkEl { get { return xDefValueKalkEl; } }

        /// <summary>
        /// KalElement is a reference type, so setting KalkEl points both this field and
        /// DefValueKalkEl at the same object. DefValueKalkEl is not a separate snapshot, and later
        /// changes made through EpKalElNow show through both.
        /// </summary>
        private KalElement xKalkEl = null;
        public KalElement KalkEl 
        { 
            get { return xKalkEl; } 
            set 
            {
                xKalkEl = value;
                xDefValueKalkEl = value;
            }
        }

        /// <summary>
        /// PoljeProcenat uses this index as its TabIndex and as the argument it passes to the form
        /// script.
        /// </summary>
        private int xEpKalkElIndex = 0;
        public int EpKalkElIndex
        {
            get { return xEpKalkElIndex; }
            set { xEpKalkElIndex = value; }
        }

        /// <summary>
        /// This control's own quantity and rate only decide whether meDajOstaleCeneiVrednosti
        /// computes anything. The formulas read quantity and rate from KalkEl.EpKalElNow, so both
        /// pairs need setting.
        /// </summary>
        private decimal xKolicinaArtikla = 0;
        public decimal EpKolicinaArtikla
        {
            get { return xKolicinaArtikla; }
            set { xKolicinaArtikla = value; }
        }

        private decimal xKurs = 0;
        public decimal EpKurs
        {
            get { return xKurs; }
            set { xKurs = value; }
        }

        /// <summary>
        /// For a percentage element (PROCENAT "%") anything outside -99.99 to 99.99 is reset to
        /// zero, both here and on the element; for every element but "T" the other fields are then
        /// recomputed.
        /// </summary>
        private decimal xGlCena = 0.00000000m;
        public decimal EpGlCena
        {
            get { return xGlCena; }
            set 
            { 
                xGlCena = value;
                if (!this.DesignMode)
                {
                    // The element data gets the raw value first, then gets overwritten with zero
                    // if the percentage range check fails.
                    KalkEl.EpKalElNow.EpGlCena = value;
                    // For "T" elements the raw value goes to the control and the record, but both
                    // the range check and the recalculation are skipped. Their display is
                    // therefore not refreshed, and other controls are not updated from here.
                    if ( KalkEl.PROCENAT != "T")
                    {
                        if (KalkEl.PROCENAT == "%" && !(xGlCena >= -99.99m && xGlCena <= 99.99m))
                        {
                            xGlCena = 0;
                            KalkEl.EpKalElNow.EpGlCena = 0;
                        }
                        // Argument 0 makes the price the input, from which the value and the two
                        // foreign amounts are derived.
                        meDajOstaleCeneiVrednosti(0);
                    }

                }

            }
        }

        private decimal xGlVrednost = 0.00000000m;
        public decimal EpGlVrednost
        {
            get { return xGlVrednost; }
            set
            {
                xGlVrednost = value;
                if (!this.DesignMode)
                {
                    KalkEl.EpKalElNow.EpGlVrednost = value;
                    // Argument 1 makes the value the input, so the price is derived by dividing it
                    // by the quantity.
                    meDajOstaleCeneiVrednosti(1);
                }
            }
        }

        private decimal xSpCena = 0.00000000m;
        public decimal EpSpCena
        {
            get { return xSpCena; }
            set
            {
                xSpCena = value;
                if (!this.DesignMode)
                {
                    KalkEl.EpKalElNow.EpSpCena = value;
                    // Argument 2 makes the foreign price the input, so the price is derived by
                    // multiplying it by the rate.
                    meDajOstaleCeneiVrednosti(2);
                }
            }
        }

        private decimal xSpVrednost = 0.00000000m;
        public decimal EpSpVrednost
        {
            get { return xSpVrednost; }
            set
            {
                xSpVrednost = value;
                if (!this.DesignMode)
                {
                    KalkEl.EpKalElNow.EpSpVrednost = value;
                    // Argument 3 makes the foreign value the input, so the price is derived by
                    // multiplying it by the rate and dividing by the quantity.
                    meDajOstaleCeneiVrednosti(3);

                }
            }
        }

        #region CONSTRACTORS

        public KalElementObject(KalElement oKalEl, int index, int nTop, int nLeft)
        {
        }

        /// <summary>
        /// Builds panDevizni. The constructors in PoljeProcenat implicitly run this one before
        /// their own bodies, so their instances have the panel too.
        /// </summary>
        public KalElementObject()
        {
            InitializeComponent();
        }
        #endregion CONSTRUCTORS

        #endregion INIT

        #region FUNCTIONS

        // metoda za popunjavanje ostali vrednosti i cena kalkulativnih elemenata na logici
        private void meDajOstaleCeneiVrednosti(int pKojaCena)
        {
            // pKojaCena says which amount was just entered: 0 price, 1 value, 2 foreign price, 3
            // foreign value. Results go into the backing fields, not the properties, so the
            // setters don't fire again and nothing recurses.
            if (!this.DesignMode)
            {
                // The gate checks this control's rate and quantity, but the formulas divide by the
                // EpKalElNow values. A zero there throws DivideByZeroException, and the empty
                // catch swallows it. Fields assigned before the throw keep their new values, and
                // the rest keep their old ones.
                if (EpKurs != 0 && EpKolicinaArtikla != 0)
                {
                    switch (pKojaCena)
                    {
                        // Example: price 120, quantity 5 and rate 1.2 give value 600, foreign
                        // price 120 / 1.2 = 100, and foreign value 100 * 5 = 500.
                        case 0: //GL CENA
                            try
                            {
                                xGlVrednost = EpGlCena * KalkEl.EpKalElNow.EpKolicinaArtikla;
                                xSpCena = ((EpGlCena) / KalkEl.EpKalElNow.EpKurs);
                                xSpVrednost = ((EpGlCena) / KalkEl.EpKalElNow.EpKurs) * KalkEl.EpKalElNow.EpKolicinaArtikla;
                            }
                            catch { }

                            break;
                        case 1: //GL VREDNOST
                            try
                            {
                                // The price is computed first because the next two lines read
                                // EpGlCena, which now returns this new price. Example: value 600
                                // and quantity 5 give price 120.
                                xGlCena = EpGlVrednost / KalkEl.EpKalElNow.EpKolicinaArtikla;
                                xSpCena = ((EpGlCena) / KalkEl.EpKalElNow.EpKurs);
                                xSpVrednost = ((EpGlCena) / KalkEl.EpKalElNow.EpKurs) * KalkEl.EpKalElNow.EpKolicinaArtikla;
                            }
                            catch { }
                            break;
                        case 2: //SP CENA
                            try
                            {
                                xGlCena = EpSpCena * KalkEl.EpKalElNow.EpKurs;
                                xGlVrednost = EpGlCena * KalkEl.EpKalElNow.EpKolicinaArtikla;
                                // The foreign value is rebuilt from price divided by rate, times
                                // quantity, not from EpSpCena directly. The two agree except for
                                // decimal rounding.
                                xSpVrednost = ((EpGlCena) / KalkEl.EpKalElNow.EpKurs) * KalkEl.EpKalElNow.EpKolicinaArtikla;
                            }
                            catch { }
                            break;
                        case 3: //SP VREDNOST
                            try
                            {

                                // Example: foreign value 500, rate 1.2 and quantity 5 give price
                                // 600 / 5 = 120, then value 600 and foreign price 100.
                                xGlCena = (EpSpVrednost * KalkEl.EpKalElNow.EpKurs) / KalkEl.EpKalElNow.EpKolicinaArtikla;
                                xGlVrednost = EpGlCena * KalkEl.EpKalElNow.EpKolicinaArtikla;
                                xSpCena = ((EpGlCena) / KalkEl.EpKalElNow.EpKurs);
                            }
                            catch { }
                            break;
                    }
                }

                // This also runs when the gate skipped the formulas. The subclass redraws first,
                // then the amounts are copied out to matching controls.
                mePopuniMiPolja();
                meAzuMatrica();
            }
        }

        /// <summary>
        /// Pushes the current four amounts into every field on the parent's parent form whose Name
        /// matches this control. The form may be UnosKalkulacije, UnosKalkulacijeNew or one derived
        /// from BaseUnosKalkulacije; any other grandparent will fail on the cast.
        /// </summary>
        private void meAzuMatrica()
        {
            if (!this.DesignMode)
            {
                if (this.Parent != null)
                {
                    bool lNewVersion = false;
                    try { if (this.Parent.Parent is UnosKalkulacijeNew) { lNewVersion = true; } }
                    catch { }
                    // The base form type is tried first with as, so any form derived from
                    // BaseUnosKalkulacije takes this branch. Only otherwise does the
                    // UnosKalkulacijeNew test pick between the two direct casts.
                    Base.BaseUnosKalkulacije bazna = this.Parent.Parent as Base.BaseUnosKalkulacije;
                    if (bazna != null)
                    {
                        foreach (KalElementObject kalNeki in bazna.EpPoljaKalkulacije)
                        {
                            // Controls are matched by Name, which PoljeProcenat sets from the
                            // element's short name. This control and any other control with the
                            // same name get all four amounts written into their own EpKalElNow
                            // records.
                            if (kalNeki.Name == this.Name)
                            {
                                kalNeki.KalkEl.EpKalElNow.EpGlCena = EpGlCena;
                                kalNeki.KalkEl.EpKalElNow.EpGlVrednost = EpGlVrednost;
                                kalNeki.KalkEl.EpKalElNow.EpSpCena = EpSpCena;
                                kalNeki.KalkEl.EpKalElNow.EpSpVrednost = EpSpVrednost;
                            }
                        }
                    }
                    else if (!lNewVersion)
                    {
                        for (int it1 = 0; it1 < ((UnosKalkulacije)this.Parent.Parent).EpPoljaKalkulacije.Count; it1++)
                        {
                            KalElementObject kalNeki = ((UnosKalkulacije)this.Parent.Parent).EpPoljaKalkulacije[it1];
                            if (kalNeki.Name == this.Name)
                            {
                                kalNeki.KalkEl.EpKalElNow.EpGlCena = EpGlCena;
                                kalNeki.KalkEl.EpKalElNow.EpGlVrednost = EpGlVrednost;
                                kalNeki.KalkEl.EpKalElNow.EpSpCena = EpSpCena;
                                kalNeki.KalkEl.EpKalElNow.EpSpVrednost = EpSpVrednost;
                            }
                        }
                    }
                    else
                    {
                        for (int it1 = 0; it1 < ((UnosKalkulacijeNew)this.Parent.Parent).EpPoljaKalkulacije.Count; it1++)
                        {
                            KalElementObject kalNeki = ((UnosKalkulacijeNew)this.Parent.Parent).EpPoljaKalkulacije[it1];
                            if (kalNeki.Name == this.Name)
                            {
                                kalNeki.KalkEl.EpKalElNow.EpGlCena = EpGlCena;
                                kalNeki.KalkEl.EpKalElNow.EpGlVrednost = EpGlVrednost;
                                kalNeki.KalkEl.EpKalElNow.EpSpCena = EpSpCena;
                                kalNeki.KalkEl.EpKalElNow.EpSpVrednost = EpSpVrednost;
                            }
                        }

                    }
                }

            }
        }

        /// <summary>
        /// An empty hook, called after every recalculation. PoljeProcenat overrides it to write the
        /// current price back into its box.
        /// </summary>
        public virtual void mePopuniMiPolja()
        {
        }

        #endregion FUNCTIONS

        #region PROPERTYES

        /// <summary>
        /// Stored as given, with no conversion or check. DefaultValue(null) tells the designer that
        /// null is the default, so a null value is not serialized.
        /// </summary>
        object mValue = null;
        [Description("Vrednost polja u obliku podatka kakva je maskla polja System.Decimal ako je zMAsk.Decimal itd.....")]
        [DefaultValue(null)]
        [Category("AlbeNo Properties")]
        public object Value
        {
            get { return mValue; }
            set
            {
                mValue = value;
            }
        }

        private bool xInputOk = false;
        /// <summary>
        /// Virtual, so a subclass can add behaviour; the base only stores the flag.
        /// </summary>
        public virtual bool InputOk
        {
            get { return xInputOk; }
            set
            {
                xInputOk = value;
            }
        }

        object mSetValue = null;
        /// <summary>
        /// A write-only property, and the assignment is ignored in design mode.
        /// </summary>
        public virtual object SetValue { set { if (!this.DesignMode) { mSetValue = value; } } }

        #endregion PROPERTYES

         #region EVENTOVI

        /// <summary>
        /// Only forwards to Control.OnEnter, so the Enter event is still raised as usual.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }
        
        /// <summary>
        /// Empty in the base. PoljeProcenat overrides it to highlight or restore its caption and
        /// box, and still calls this version at the end.
        /// </summary>
        public virtual void mePromeniBojuLabele(bool Da)
        {
        }

        protected virtual void DodatnaObrada() { }

        #endregion EVENTOVI



        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call. Finalization
            // skips it and goes straight to the base.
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
            this.panDevizni = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panDevizni
            // 
            this.panDevizni.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panDevizni.Dock = System.Windows.Forms.DockStyle.Right;
            this.panDevizni.Location = new System.Drawing.Point(393, 0);
            this.panDevizni.Name = "panDevizni";
            this.panDevizni.Size = new System.Drawing.Size(260, 18);
            this.panDevizni.TabIndex = 6;
            this.panDevizni.Visible = false;
            // 
            // KalElementObject
            // 
            this.Controls.Add(this.panDevizni);
            this.Name = "KalElementObject";
            this.Size = new System.Drawing.Size(653, 18);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion Component Designer generated code

    }
}
