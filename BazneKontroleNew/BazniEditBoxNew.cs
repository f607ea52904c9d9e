/*
 * A RichTextBox-based edit field that keeps the owning form's insert and update SqlCommand
 * parameters in step with its text, checks mandatory input on a BaznaForma, and offers a clipboard
 * context menu. Outside development mode (Setuj.pRazvoj false), each text change writes the text,
 * DBNull or a spliced multilingual string into the parameter at pKojiSamRedniBrojIUParametra.
 * Validation raises TbMaskNewValidating and then meMojaValidacija. It also keeps the form's
 * pKolikoObaveznihPoljaUneto counter, counting this field at most once until its binding context
 * changes. Enter moves focus onward, and focus and validation reset the selection according to
 * SelektujemCeoText.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using BibliotekaKlasa;
using BazneKlase;


namespace BazneKontroleNew
{
    /// <summary>
    /// Derives from RichTextBox so that multiline text and the built-in Undo, Cut, Copy, Paste and
    /// SelectAll methods are available to the menu handlers below.
    /// </summary>
    public class BazniEditBoxNew : System.Windows.Forms.RichTextBox
    {
        private System.ComponentModel.Container components = null;
        private string mojSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        /// <summary>
        /// Insert and update commands of the owning form. OnTextChanged does nothing unless both
        /// are non-null, and writes only into the one whose CommandText is non-empty, at index
        /// pKojiSamRedniBrojIUParametra.
        /// </summary>
        public SqlCommand pKojaInsKomanda;
        public SqlCommand pKojaUpdKomanda;
        public SqlCommand pKojaDelKomanda;
        /// <summary>
        /// Set by meMojaValidacija and read right after it by OnValidating. It can become true only
        /// under Maska_0, when the trimmed text is empty or "0".
        /// </summary>
        bool fEmpty = true;
        #region Labele pojedinih polja
        /// <summary>
        /// True once this field has added one to the form's mandatory-field counter, so repeated
        /// successful validations do not count it again. OnBindingContextChanged clears it.
        /// </summary>
        bool fObelezen = false;
        #endregion Labele pojedinih polja
        #region Promenljive i Property i za ML Polja
        /// <summary>
        /// Chooses the multilingual path in OnTextChanged, where the parameter receives the whole
        /// string rebuilt by meAzuMLParam instead of this control's own text.
        /// </summary>
        public bool pZaMLPolje = false;
        /// <summary>
        /// Must equal the form's pKojaSpSelect before OnTextChanged or meSredi act, so a control
        /// belonging to a different select leaves the commands alone.
        /// </summary>
        public string pKojaMiJeSelect = "";
        #endregion Promenljive i Property i za ML Polja
        public bool pEsc = false;
        private ToolStripMenuItem undoToolStripMenuItem = new ToolStripMenuItem();
        private ToolStripMenuItem cutToolStripMenuItem = new ToolStripMenuItem();
        private ToolStripMenuItem copyToolStripMenuItem = new ToolStripMenuItem();
        private ToolStripMenuItem pasteToolStripMenuItem = new ToolStripMenuItem();
		private ToolStripMenuItem selectAllToolStripMenuItem = new ToolStripMenuItem();

        public BazniEditBoxNew()
        {
            InitializeComponent();

            // The menu is built in code and assigned to ContextMenuStrip. Its items are added to
            // it only after each one is configured below.
            ContextMenuStrip contextMenu = new ContextMenuStrip();
            ContextMenuStrip = contextMenu;

            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new EventHandler(undoToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            ToolStripSeparator undoSep = new System.Windows.Forms.ToolStripSeparator();
            undoSep.Name = "toolStripSeparator1";
            undoSep.Size = new System.Drawing.Size(124, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new EventHandler(cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new EventHandler(copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new EventHandler(pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            ToolStripSeparator pSep = new System.Windows.Forms.ToolStripSeparator();
            pSep.Name = "toolStripSeparator2";
            pSep.Size = new System.Drawing.Size(124, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new EventHandler(selectAllToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            contextMenu.Items.AddRange(new ToolStripItem[] {
            this.undoToolStripMenuItem,
            undoSep,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            pSep,
            this.selectAllToolStripMenuItem});
            contextMenu.Name = "contextMenuStrip1";
            contextMenu.ShowImageMargin = false;
            contextMenu.Size = new System.Drawing.Size(128, 148);
            // Opening re-evaluates which items are enabled each time the menu is about to be
            // shown.
            contextMenu.Opening += new CancelEventHandler(contextMenuStrip1_Opening);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Paste();
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Undo();
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        /// <summary>
        /// Cut and Copy need a non-empty selection, Select All needs some text, and Paste needs
        /// text on the clipboard. Undo stays enabled in every case.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(SelectedText))
            {
                cutToolStripMenuItem.Enabled = false;
                copyToolStripMenuItem.Enabled = false;
            }
            else
            {
                cutToolStripMenuItem.Enabled = true;
                copyToolStripMenuItem.Enabled = true;
            }

            if (string.IsNullOrEmpty(Text))
                selectAllToolStripMenuItem.Enabled = false;
            else
                selectAllToolStripMenuItem.Enabled = true;

            if (Clipboard.ContainsText())
                pasteToolStripMenuItem.Enabled = true;
            else
                pasteToolStripMenuItem.Enabled = false;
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
        }

        #region ONULAZ
        /// <summary>
        /// Resets the selection: the whole text when SelektujemCeoText is true, otherwise the caret
        /// at position 0. When SelectTextCustom is true the selection is left untouched.
        /// </summary>
        public virtual void OnUlaz(EventArgs e)
        {
            if (SelectTextCustom) return;
            if (SelektujemCeoText)
            {
                SelectAll();
            }
            else
            {
                Select(0, 0);
            }

        }
        #endregion ONULAZ
        #region ONUSUCAVANJE
        /// <summary>
        /// The base method is not called, so MouseUp handlers attached to this control are not
        /// raised.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
        }
        #endregion ONUSUCAVANJE
        #region ONGOTFOCUS
        /// <summary>
        /// Applies the same selection rule as OnUlaz, then switches the keyboard layout to pLCID.
        /// When SelectTextCustom is true it returns before the keyboard switch as well. The base
        /// method is not called, so GotFocus handlers are not raised.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (SelectTextCustom) return;
            if (SelektujemCeoText) 
            {
                SelectAll();
            }
            else
            {
                Select(0, 0);
            }
            BazneFunkcije.SetJezikTastatura(this.pLCID);
        }
        #endregion ONGOTFOCUS
        #region Moja validacija
        /// <summary>
        /// Does nothing in development mode. Otherwise it decides whether the field counts as
        /// empty. For a mandatory empty field it takes one off the form's counter and throws with
        /// message text 14. OnValidating catches that exception and adds the one back, so the
        /// counter ends where it started.
        /// </summary>
        private void meMojaValidacija(BaznaForma mojaForma)
        {
            if (!Setuj.pRazvoj)
            {
                fEmpty = false;
                String aa = this.Text;
                // Only Maska_0 treats text as possibly empty. Under any other mask fEmpty stays
                // false, so the mandatory check below cannot fail.
                if (this.zMask == TextBoxMaskNew.Maska_0)
                {
                    string pom = string.Empty;
                    try
                    {
                        pom = Convert.ToString(aa).Trim();
                    }
                    catch
                    {
                        pom = string.Empty;
                    }
                    // For example "  0 " trims to "0" and counts as empty, while "00" does not.
                    if (pom == string.Empty || pom == "0")
                    {
                        fEmpty = true;
                    }
                }
                // Validacija za obavezan unos
                if (this.pUnosObavezan) // Ako je polje za unos obavezno onda se dodaje u brojac
                {
                    if (fEmpty)
                    {
                        mojaForma.pKolikoObaveznihPoljaUneto -= 1;
                        String poruka = BazneFunkcije.dajTextPoruke("14");
                        throw new System.Exception(poruka);
                    }
                }
            }
        }
        #endregion Moja validacija
        #region OVALIDACIJA
        private int fJezikID;
        /// <summary>
        /// Language ID whose "#" marker meAzuMLParam searches for in the form's multilingual
        /// string. Its digit count decides how many characters the marker spans.
        /// </summary>
        public int pJezikID
        {
            get { return fJezikID; }
            set { fJezikID = value; }
        }
        private int fLCID;
        /// <summary>
        /// Passed to BazneFunkcije.SetJezikTastatura each time the control gets focus.
        /// </summary>
        public int pLCID
        {
            get { return fLCID; }
            set { fLCID = value; }
        }
        /// <summary>
        /// Index into the Parameters of both commands. OnTextChanged writes only when it is greater
        /// than 0, so index 0 is never set from this control.
        /// </summary>
        public int pKojiSamRedniBrojIUParametra
        {
            get { return fKojiSamRedniBrojIUParametra; }
            set { fKojiSamRedniBrojIUParametra = value; }
        }
        public bool pProsaoValidaciju = true;
        public int fKojiSamRedniBrojIUParametra = 0;
        private int fVrstaIUParametra = 0;
        /// <summary>
        /// meAzuMLParam treats 1 as the first field of a language block. It skips pVrstaIUParametra
        /// - 1 separators to reach this field, and compares the value with the form's
        /// pKolikoMlPolja to detect the last field.
        /// </summary>
        [DescriptionAttribute("Koje je multilingval polje po redu  (0 - Naziv,1 - Skraceni naziv ,2 - Opis, ....... itd)")]
        [CategoryAttribute("AlbeNo Properties")]
        public int pVrstaIUParametra
        {
            get { return fVrstaIUParametra; }
            set { fVrstaIUParametra = value; }
        }
        public bool fUnosObavezan = false;
        bool fZakObrPer = true;
        bool fKoristimProveruPerioda = false;

        [DescriptionAttribute("Moja validacija")]
        [CategoryAttribute("AlbeNo")]
        public event BazniEditBoxNewCancelEventHandler TbMaskNewValidating;
        /// <summary>
        /// Raises TbMaskNewValidating only when TbHandled is true on the arguments. A subscriber
        /// can set Cancel there to stop the built-in check in OnValidating.
        /// </summary>
        protected virtual void OnTbMaskNewValidating(BazniEditBoxNewCancelEventArgs e)
        {
            if (e.TbHandled)
            {
                if (TbMaskNewValidating != null)
                {
                    TbMaskNewValidating(this, e);
                }
            }
        }
        /// <summary>
        /// Forms in pControlMode skip validation entirely. The custom event runs first and its
        /// Cancel is copied to e. Only when that is not cancelled does meMojaValidacija run. If it
        /// throws, focus loss is cancelled, the whole text is selected and the exception message is
        /// shown under message title 4.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            // Only a field on a BaznaForma is validated.
            BaznaForma mojaForma = this.FindForm() as BaznaForma;
            if (mojaForma != null && !mojaForma.pControlMode)
            {
                BazniEditBoxNewCancelEventArgs args = new BazniEditBoxNewCancelEventArgs(!e.Cancel);
                OnTbMaskNewValidating(args);
                e.Cancel = args.Cancel;
                if (!args.Cancel)
                {
                    try
                    {
                        this.meMojaValidacija(mojaForma);
                        e.Cancel = false;

                        // A non-empty mandatory field adds one to the form's counter the first
                        // time it validates. fObelezen then blocks further increments until the
                        // binding context changes.
                        if (this.pUnosObavezan && !fEmpty)
                        {
                            // Ako zelimo da posle unosa lepo refresuje boju za eventualni novi unos ili ponovni dok je forma ostala otvorena
                            if (!fObelezen)
                            {
                                mojaForma.pKolikoObaveznihPoljaUneto += 1;
                                fObelezen = true;
                            }
                        }
                        return;
                    }
                    catch (System.Exception exc)
                    {
                        e.Cancel = true;

                        this.Select(0, this.Text.Length);

                        String poruka = BazneFunkcije.dajTextPoruke("4");
                        MessageBox.Show(exc.Message, poruka, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Balances the decrement made in meMojaValidacija, so a failed mandatory
                        // check leaves the counter unchanged.
                        if (fEmpty)
                            mojaForma.pKolikoObaveznihPoljaUneto += 1;
                        return;
                    }
                } 
            }
        }
        /// <summary>
        /// After validation succeeds, OnUlaz resets the selection.
        /// </summary>
        protected override void OnValidated(EventArgs e)
        {
            OnUlaz(e);
        }
        #endregion OVALIDACIJA
        #region ONKEYDOWN
        /// <summary>
        /// ReadOnly is reassigned from Class1.pZakljucajNas on every key press in this control.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            
            this.ReadOnly = Class1.pZakljucajNas;
            bool dupliEnter = false;
            CancelEventArgs cea = new CancelEventArgs();
            // Class1.LastKey is static and shared, so a Return pressed last in another control
            // also counts as the first of two. In a multiline box only a second consecutive Enter
            // moves focus to the next control.
            if (Class1.LastKey == Keys.Return && e.KeyData == Keys.Return && this.Multiline)
            {
                dupliEnter = true;
            }
            
            Class1.LastKey = e.KeyData;
            switch (e.KeyData)
            {
                // Escape is marked handled and triggers nothing else here.
                case Keys.Escape:
                    e.Handled = true;
                    break;

                case Keys.Return:
                    // Any exception while moving focus is swallowed, for example when
                    // TopLevelControl is null.
                    try
                    {
                        if (this.Multiline)
                        {
                            if (dupliEnter)
                            {
                                // SelectNextControl moves forward among tab stops, includes nested
                                // controls and wraps to the first one after the last.
                                this.TopLevelControl.SelectNextControl(this, true, true, true, true);
                            }
                        }
                        else
                        {
                            this.TopLevelControl.SelectNextControl(this, true, true, true, true);
                        }
                    }
                    catch { }

                    break;
            }
            // Multiline boxes skip the base call, so their KeyDown handlers are not raised.
            if (!this.Multiline)
            {
                base.OnKeyDown(e);
            }
        }
        #endregion ONKEYDOWN

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);   
        }

        #region ONTEXTCHANGED
        /// <summary>
        /// The base runs first, so TextChanged subscribers see the change before the command
        /// parameters are updated. The nested checks require production mode, both commands
        /// present, a positive parameter index, a matching select name and an existing Text
        /// binding.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            string pStrML = "";
            base.OnTextChanged(e);
            if (!Setuj.pRazvoj)
            {

                if (pKojaInsKomanda != null && pKojaUpdKomanda != null)
                {
                    if (pKojiSamRedniBrojIUParametra > 0)
                    {
                        // Prvo treba da saznamo dali ovaj editbox pripada ovoj formi koja je text changed
                        BaznaForma mojaForma = this.FindForm() as BaznaForma;

                        // Ovo je zbog glupog if-a u OnBindingContextChanged koji odsecga event OnTextChanged koji control napravi zbog svog iznenadnog javljanja
                        if (mojaForma != null && pKojaMiJeSelect == mojaForma.pKojaSpSelect)
                        {
                            // Provera da li su data bindovana, da se ne bi ispisao poruka o gresci jer je pokusao da upise u data dok je formular u init modu
                            if (this.DataBindings["Text"] != null)
                            {
                                // ------ SAMO JEDAN REDNI BROJ JEZIKA
                                if (this.pZaMLPolje )
                                {
                                    pStrML = meAzuMLParam(mojaForma);
                                    if (pKojaInsKomanda.CommandText != string.Empty)
                                    {
                                        pKojaInsKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = pStrML;
                                    }
                                    if (pKojaUpdKomanda.CommandText != string.Empty)
                                    {
                                        pKojaUpdKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = pStrML;
                                    }
                                    

                                }
                                // ---- KRAJ JEDINCENGLISH
                                else
                                {
                                    // Ne radi se o multielnglish vec o standardnom polju
                                    // Ali ipak treba da stavimo da PK vrednost NE MOZE BITI BLANK tj null
                                    // mora biti System.Convert.DBNull tj blank

                                    if (this.TextLength == 0)
                                    {
                                        if (pKojaInsKomanda.CommandText != string.Empty)
                                        {
                                            pKojaInsKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = System.Convert.DBNull;
                                        }
                                        if (pKojaUpdKomanda.CommandText != string.Empty)
                                        {
                                            pKojaUpdKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = System.Convert.DBNull;
                                        }
                                    }
                                    else
                                    {
                                        string vrednost = this.Text.ToString();
                                        if (this.zMask == TextBoxMaskNew.Maska_6)
                                        {
                                            // Removes the character at index 2 and converts the
                                            // rest to Int16, e.g. "12x34" becomes "1234" and then
                                            // 1234. Shorter or non-numeric text is passed on as
                                            // typed.
                                            short broj;
                                            if (vrednost.Length > 2 && Int16.TryParse(vrednost.Remove(2, 1), out broj))
                                            {
                                                vrednost = broj.ToString();
                                            }
                                        }
                                        try
                                        {
                                            if (pKojaInsKomanda.CommandText != string.Empty)
                                            {
                                                pKojaInsKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = vrednost;
                                            }
                                            if (pKojaUpdKomanda.CommandText != string.Empty)
                                            {
                                                pKojaUpdKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = vrednost;
                                            }
                                        }
                                        catch (System.Exception exc)
                                        {
                                            // The message shows the parent name, the exception
                                            // details and both select names to help locate the
                                            // failing binding. If the insert write throws, the
                                            // update parameter is not written.
                                            MessageBox.Show("[-TextBoxMaskNew/" + this.Parent.Name + "-]\n" + exc.Message + "\n" + exc.Source + "\n" + exc.InnerException + "\n" + pKojaMiJeSelect + "\n" + mojaForma.pKojaSpSelect);
                                        }
                                    }
                                } // Obican tekst
                            } // DataBindings["Text"]
                        } // Kraj Ovog glupog ifa
                    } // if (fKojiSamRedniBrojIUParametra > 0)
                } // if (pKojaInsKomanda != null && pKojaUpdKomanda != null)
            } // Radi se o produkciji
        } // OnTextChanged
        #endregion ONTEXTCHANGED

        #region VRACANJE TEKSTA
        /// <summary>
        /// In development mode any assigned value is dropped and the text becomes the empty string
        /// from meFormatRazvoj. Otherwise the value is stored as given, and when it differs from
        /// the current text, OnTextChanged runs.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                if (Setuj.pRazvoj)
                {
                    base.Text = meFormatRazvoj(false);
                }
                else
                {
                    base.Text = value;
                }
            }
        }
        #endregion VRACANJE TEKSTA
        #region FORMAT FUNKCIJE
        /// <summary>
        /// Returns the empty string in every case.
        /// </summary>
        private string meFormatRazvoj(bool nullDatum)
        {
            string oznaka = "";
            return oznaka;
        }

        /// <summary>
        /// Rebuilds the form's pStringZaML with this control's trimmed text spliced into its field,
        /// stores the result back on the form and returns it. The prefix runs through this
        /// language's "#" marker and the separators before this field. The suffix starts at the
        /// next "~^" (next field) or, for the last field, at the next "~#" (next language), and is
        /// empty when no language follows.
        /// </summary>
        private string meAzuMLParam(BaznaForma mojaForma)
        {
            string novi = "";
            string pomocniString1 = "";
            string pomocniString2 = "";
            int duzinaBroja = 0;
            int pozicija = 0;
            int pozicija1 = 0;
            int strLength = 0;
            // Example: pJezikID 12 gives duzinaBroja 2.
            duzinaBroja = pJezikID.ToString().Length;
            string kojiMeJeParametar = mojaForma.pStringZaML;

            if (mojaForma.pDaLiSeUnosiSamoDefaultJezik)
            {
                // For field 1 the prefix starts at the beginning of the string. For language 12
                // that is 2 + 2 = 4 characters.
                if (this.pVrstaIUParametra == 1) // Za juzer defindef polja
                {
                    strLength = duzinaBroja + 2; // # + (~ ili ^ )
                }
                else
                {
                    // Otherwise the prefix ends 3 characters past the marker digits. If "#12" is
                    // found at index 10, the prefix is the first 10 + 2 + 3 = 15 characters.
                    pozicija = kojiMeJeParametar.IndexOf("#" + pJezikID.ToString(), 0);
                    strLength = pozicija + duzinaBroja + 3; // # + "^" ili "~" + (~ ili ^ )
                }
                novi = kojiMeJeParametar.Substring(0, strLength);
                pomocniString1 = kojiMeJeParametar.Substring(strLength, kojiMeJeParametar.Length - strLength);
                // Class1.At is asked for occurrence pVrstaIUParametra - 1 of "~^" in the rest of
                // the string. A result of 0 leaves the prefix unchanged; otherwise the prefix is
                // extended through that position plus one.
                pozicija1 = Class1.At("~^", pomocniString1, pVrstaIUParametra - 1);
                if (pozicija1 != 0)
                {
                    novi = novi + pomocniString1.Substring(0, (pozicija1 + 1));
                }
                // The remainder after the extended prefix starts with the field's old value, which
                // the suffix chosen below drops.
                pomocniString1 = kojiMeJeParametar.Substring(novi.Length, kojiMeJeParametar.Length - novi.Length);
                // The last field of a block takes its suffix from the next language marker. The
                // company's default language gets no suffix.
                if (this.pVrstaIUParametra == mojaForma.pKolikoMlPolja)
                {
                    if (pJezikID == Setuj.pDefaultJezikFirme)
                    {
                        pomocniString2 = "";
                    }
                    else
                    {
                        pozicija1 = pomocniString1.IndexOf("~#", 0);
                        pomocniString2 = pomocniString1.Substring(pozicija1, pomocniString1.Length - pozicija1);
                    }
                }
                else
                {
                    // Any other field keeps everything from the next field separator onward,
                    // dropping only its old value.
                    pozicija1 = pomocniString1.IndexOf("~^", 0);
                    pomocniString2 = pomocniString1.Substring(pozicija1, pomocniString1.Length - pozicija1);
                }
                mojaForma.pStringZaML = novi + this.Text.Trim() + pomocniString2;
            }
            else
            {
                // In this branch every language is entered. The first column of
                // Setuj.aJeziciPreduzeca lists the language IDs in order, and field 1 of the first
                // listed language starts at the beginning of the string.
                if (this.pVrstaIUParametra == 1 && this.pJezikID == Convert.ToInt32(Setuj.aJeziciPreduzeca.GetValue(0, 0))) // Za engleski jezik tj zato sto je on prvi
                {
                    strLength = duzinaBroja + 2; // # + (~ ili ^ )
                }
                else
                {
                    // The search includes "~^" after the ID, so that "#1~^" does not match the
                    // start of "#12~^".
                    pozicija = kojiMeJeParametar.IndexOf("#" + pJezikID.ToString() + "~^", 0);
                    strLength = pozicija + duzinaBroja + 3; // # + "^" ili "~" + (~ ili ^ )
                }
                novi = kojiMeJeParametar.Substring(0, strLength);
                pomocniString1 = kojiMeJeParametar.Substring(strLength, kojiMeJeParametar.Length - strLength);
                pozicija1 = Class1.At("~^", pomocniString1, pVrstaIUParametra - 1);
                if (pozicija1 != 0)
                {
                    novi = novi + pomocniString1.Substring(0, (pozicija1 + 1));
                }
                pomocniString1 = kojiMeJeParametar.Substring(novi.Length, kojiMeJeParametar.Length - novi.Length);
                if (this.pVrstaIUParametra == mojaForma.pKolikoMlPolja)
                {
                    // Only the last listed language ends the string with no suffix.
                    if (pJezikID == Convert.ToInt32(Setuj.aJeziciPreduzeca.GetValue(Setuj.aJeziciPreduzeca.GetLength(0) - 1, 0))) // Ako je ovo zadnji jezik koji se unosi u nizu                                        
                    {
                        pomocniString2 = "";
                    }
                    else
                    {
                        pozicija1 = pomocniString1.IndexOf("~#", 0);
                        pomocniString2 = pomocniString1.Substring(pozicija1, pomocniString1.Length - pozicija1);
                    }
                }
                else
                {
                    pozicija1 = pomocniString1.IndexOf("~^", 0);
                    pomocniString2 = pomocniString1.Substring(pozicija1, pomocniString1.Length - pozicija1);
                }
                mojaForma.pStringZaML = novi + this.Text.Trim() + pomocniString2;
            }

            return mojaForma.pStringZaML;
        }

        [DescriptionAttribute("Da li kontrola u svom radu treba da proverava zakljucan obracunski period")]
        [CategoryAttribute("AlbeNo Properties")]
        public bool pKoristimProveruPerioda
        {
            get { return fKoristimProveruPerioda; }
            set { fKoristimProveruPerioda = value; }
        }

        /// <summary>
        /// Clears the text and calls OnTextChanged directly, so the command parameters receive the
        /// cleared value even if assigning "" raised no change. It acts only when the select name
        /// matches the form's. The direct cast requires the form to be a BaznaForma.
        /// </summary>
        public void meSredi(EventArgs bata)
        {
            BaznaForma formaZaPosmatranje = (BaznaForma)this.FindForm();
            if (formaZaPosmatranje != null)
            {
                if (this.pKojaMiJeSelect == formaZaPosmatranje.pKojaSpSelect)
                {
                    this.Text = "";
                    this.OnTextChanged(bata);
                }
            }
        }
        #endregion fORMAT FUNKCIJE

        [CategoryAttribute("AlbeNo Properties")]
        [DescriptionAttribute("Da li je validacija obracunskog perioda Ok")]
        [BrowsableAttribute(false)]
        public bool pZakObrPer
        {
            get { return fZakObrPer; }
            set { fZakObrPer = value; }
        }

        bool mSelektujemCeoText = true;
        /// <summary>
        /// Read by OnUlaz and OnGotFocus: true selects all text, false puts the caret at position
        /// 0.
        /// </summary>
        public bool SelektujemCeoText
        {
            get { return mSelektujemCeoText; }
            set { mSelektujemCeoText = value; }
        }

        bool mDelBriseCeoText = true;
        public bool DelBriseCeoText
        {
            get { return mDelBriseCeoText; }
            set { mDelBriseCeoText = value; }
        }

        bool mSelectTextCustom = false;
        /// <summary>
        /// When true, OnUlaz and OnGotFocus leave the selection as it is.
        /// </summary>
        public bool SelectTextCustom
        {
            get { return mSelectTextCustom; }
            set { mSelectTextCustom = value; }
        }

        #region Onbindingcontenxchanged
        /// <summary>
        /// Clearing fObelezen lets the field count toward the form's mandatory counter again after
        /// rebinding. In development mode the base handling is skipped entirely.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            if (!Setuj.pRazvoj)
            {
                if (fObelezen)
                {
                    this.fObelezen = false;
                }
                base.OnBindingContextChanged(e);
            }
        }
        #endregion Onbindingcontenxchanged

        private TextBoxMaskNew mMask = TextBoxMaskNew.Maska_0;
        /// <summary>
        /// Changing the mask clears the text through the Text property, so in production a
        /// non-empty field also pushes the empty value through OnTextChanged.
        /// </summary>
        public virtual TextBoxMaskNew zMask
        {
            get
            {
                return mMask;
            }
            set
            {
                mMask = value;
                // Ocisti tekst
                
                this.Text = "";
            }
        }

        /// <summary>
        /// Marks the field as mandatory for meMojaValidacija and for the form's counter in
        /// OnValidating.
        /// </summary>
        public bool pUnosObavezan
        {
            get 
            { 
                return fUnosObavezan; 
            }
            set 
            { 
                fUnosObavezan = value;
            }
        }

        public bool pDaLiRadimOnValid
        {
            get { return fDaLiRadimOnValid; }
            set { fDaLiRadimOnValid = value; }
        }
        private bool fDaLiRadimOnValid = false;
    }
}
