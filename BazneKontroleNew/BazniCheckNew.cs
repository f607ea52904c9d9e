/*
 * Provides a check box that shows a caption looked up by a lexeme id and, outside development
 * mode, binds its Checked state to a column of a DataSet table, converting between 0/1 row values
 * and the box. Setting pKojaSP derives the table and column names. Assigning zpIdLexeme afterwards
 * sets the caption and adds the binding, so the data set and column must be set first. When the
 * check state changes and the owning BaznaForma selects from the same table, the 1/0 value is also
 * copied into the Insert and Update command parameters at pKojiSamRedniBrojIUParametra. A shared
 * lock flag suppresses click and checked-change handling, and Enter, Down and Up move focus
 * between the parents of neighbouring controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using BazneKlase;

namespace BazneKontroleNew
{
    public class BazniCheckNew : CheckBox 
    {
        private int fIdLexeme;
        DataSet fKojiDataSet;
        private string fKojaSpControlSource;
        private string fControlSource;
        private string fKakoMiSeZoveSP;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Copies the label colours and font from the shared Setuj settings, so every instance
        /// starts with the same look, and aligns the text middle-left.
        /// </summary>
        private void InitializeComponent()
        {
            TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ForeColor = Setuj.pForeColorLabele;
            BackColor = Setuj.pBackColorLabele;
            Font = Setuj.pFontLabele;            
        }

        private System.ComponentModel.Container components = null;
        private int fKojiSamRedniBrojIUParametra = 0;
        /// <summary>
        /// Starts as an empty DataColumn whose Table is null, so reading pKojaSP before a real
        /// column is assigned returns a column with no table.
        /// </summary>
        private DataColumn fKojaSP = new DataColumn();
        /// <summary>
        /// The three commands start as empty SqlCommand objects rather than null, so the null
        /// checks in OnCheckStateChanged pass and the empty CommandText check then decides whether
        /// a parameter is written.
        /// </summary>
        private System.Data.SqlClient.SqlCommand fKojaInsKomanda = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand fKojaUpdKomanda = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand fKojaDelKomanda = new System.Data.SqlClient.SqlCommand();

        public BazniCheckNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The lexeme is set before InitializeComponent; pKojiDataSet is still null at this point,
        /// so the setter only sets the caption and mojInit adds no binding.
        /// </summary>
        public BazniCheckNew(int pKojiLex)
        {
            zpIdLexeme = pKojiLex;
            InitializeComponent();
        }

        /// <summary>
        /// ZAVISNOST OD CAPTION LEXEME
        /// </summary>
        public int zpIdLexeme
        {
            get { return fIdLexeme; }
            // Each assignment recomputes Text from the caption function and, at run time, calls
            // mojInit, which adds a Checked binding when a data set is set; assign pKojiDataSet
            // and pKojaSP before this property so the binding has its source.
            set
            {
                fIdLexeme = value;
                this.Text = BazneKlase.BazneFunkcije.bfMojCaption(fIdLexeme.ToString());
                if (!this.DesignMode)
                {
                    mojInit();
                }
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // While BibliotekaKlasa.Class1.pZakljucajNas is set, the CheckedChanged event is not
            // raised, so handlers attached to this box don't run.
            if (!BibliotekaKlasa.Class1.pZakljucajNas)
            {
                base.OnCheckedChanged(e);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // CheckBox toggles its own state inside OnClick, so skipping the base call while the
            // flag is set also keeps a click from changing the box.
            if (!BibliotekaKlasa.Class1.pZakljucajNas)
            {
                base.OnClick(e);
            }
        }
        
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            base.OnKeyDown(kevent);
            // Focus moves relative to this control's Parent inside the grandparent, so the box
            // must sit two levels deep; SelectNextControl here uses tab stops only, nested
            // controls and wrap-around.
            switch (kevent.KeyCode)
            {
                case Keys.Enter:
                    // Enter first resets the flat style to Standard, then moves forward like Down.
                    this.FlatStyle = FlatStyle.Standard;
                    this.Parent.Parent.SelectNextControl(this.Parent, true, true, true, true);
                    break;
                case Keys.Down:
                    this.Parent.Parent.SelectNextControl(this.Parent, true, true, true, true);
                    break;
                case Keys.Up:
                    // Up searches backward from the parent instead of forward.
                    this.Parent.Parent.SelectNextControl(this.Parent, false, true, true, true);
                    break;
                case Keys.Right:
                    break;
            }
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);

            // AKO SE RAZVIJA FORMU NE RADIM OVO
            if (!Setuj.pRazvoj)
            {
                // The new state is written into command parameters only when all of these hold:
                // not in development mode, both commands exist, the owning form is a BaznaForma
                // whose pKojaSpSelect equals this box's table name, the ordinal is above zero and
                // the Checked binding is active; ordinal 0 is therefore never written.
                if ((pKojaInsKomanda != null) && (pKojaUpdKomanda != null))
                {
                    // AKO sam poziv nije za LOOKUP FORMU
                    BaznaForma mojaForma = this.FindForm() as BaznaForma;
                    if (mojaForma != null && pKakoMiSeZoveSP == mojaForma.pKojaSpSelect)
                    {
                        if (this.pKojiSamRedniBrojIUParametra > 0)
                        {
                            try
                            {
                                // The indexer returns null when no Checked binding exists, which
                                // throws here and is swallowed by the empty catch, as is an
                                // ordinal past the end of a command's Parameters; any parameter
                                // not yet written keeps its old value.
                                if (this.DataBindings["Checked"].IsBinding)  
                                {
                                    // The parameter receives 1 or 0, as the bound row does, and only
                                    // when the command has text.
                                    if (pKojaInsKomanda.CommandText != string.Empty) pKojaInsKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = Checked ? 1 : 0;
                                    if (pKojaUpdKomanda.CommandText != string.Empty) pKojaUpdKomanda.Parameters[pKojiSamRedniBrojIUParametra].Value = Checked ? 1 : 0;
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Zavisnost od binding-a.
        /// </summary>
        public void meFormatirajMiPolje(object sender, ConvertEventArgs cevent)
        {
            // A database null becomes integer 0 and unchecks the box, and the check below then
            // sees "0" again. Any other value checks the box unless its text is exactly "0": a row
            // value 1 gives checked, 0 gives unchecked.
            if (cevent.Value.GetType().ToString() == "System.DBNull")
            {
                cevent.Value = int.Parse("0");
                Checked = false; 
            }

            if (cevent.Value.ToString() == "0") { Checked = false; }
            else { Checked = true; }
        }

        public void meVratiKakoJeBilo(object sender, ConvertEventArgs cevent)
        {
            // Parse writes 1 for checked and 0 for unchecked back to the bound column, mirroring
            // the 0/1 reading in meFormatirajMiPolje.
            if (this.Checked == false) { cevent.Value = int.Parse("0"); }
            else { cevent.Value = int.Parse("1"); }
        }

        private void mojInit()
        {
            // AKO NE RAZVIJAM
            if (!Setuj.pRazvoj)
            {
                if (pKojiDataSet != null)
                {
                    // The binding targets Checked with the member "Table.Column" held in
                    // pKojaSpControlSource, so pKojaSP must already be set; Format and Parse are
                    // hooked before the binding is added so its values pass through the 0/1
                    // conversion.
                    System.Windows.Forms.Binding pomBinding = new System.Windows.Forms.Binding("Checked", pKojiDataSet, pKojaSpControlSource);

                    pomBinding.Format += new ConvertEventHandler(meFormatirajMiPolje);
                    pomBinding.Parse += new ConvertEventHandler(meVratiKakoJeBilo);

                    this.DataBindings.Add(pomBinding);
                }
            }
        }

        /// <summary>
        /// REDNI BROJ PARAMETRA
        /// </summary>
        [Category("AlbeNo Properties"),
        Description("Koji je redni broj u parametrima Insert i Update komandi podatak koji je ControlSource ovog polja")]
        public int pKojiSamRedniBrojIUParametra
        {
            // Index into both the Insert and Update command Parameters collections; the default 0
            // turns off the write in OnCheckStateChanged.
            get { return fKojiSamRedniBrojIUParametra; }
            set
            {
                fKojiSamRedniBrojIUParametra = value;
            }
        }

        /// <summary>
        /// ZAVISNOST OD KOJEG DATASET-a DA BAJNDO
        /// </summary>
        [Description("Koji dataSet koristim za baindovanje textboxova"),
        Category("AlbeNo Properties")]
        public DataSet pKojiDataSet
        {
            get { return fKojiDataSet; }
            set
            {
                fKojiDataSet = value;
            }
        }

        /// <summary>
        /// ZAVISNOST OD KOJE DATATABLE IMENA SP I SP NAZIVA DA BAJNDO
        /// </summary>
        [Category("AlbeNo Properties"),
        Description("Izbor Control Source-a za text box iz odredjenog dataSet-a i odredjene SP")]
        public DataColumn pKojaSP
        {
            get { return fKojaSP; }
            set
            {
                fKojaSP = value;
                // Derives three trimmed names from the column, which must belong to a table: table
                // "Stavke" and column "Aktivan" give pKojaSpControlSource "Stavke.Aktivan",
                // pControlSource "Aktivan" and pKakoMiSeZoveSP "Stavke".
                pKojaSpControlSource = fKojaSP.Table.TableName.ToString().Trim() + "." + fKojaSP.ColumnName.ToString().Trim();
                pControlSource = fKojaSP.ColumnName.ToString().Trim();
                pKakoMiSeZoveSP = fKojaSP.Table.TableName.ToString().Trim();
            }
        }

        /// <summary>
        /// ZAVISNOST OD KOJE DATATABLE IMENA SP I SP NAZIVA DA BAJNDO
        /// </summary>
        [Category("AlbeNo Properties"),
        Description("TableName i ColumnName odabrane stored procedure (pKojaSp)")]
        public string pKojaSpControlSource
        {
            get { return fKojaSpControlSource; }
            set
            {
                fKojaSpControlSource = value;
            }
        }

        /// <summary>
        /// SOURCE POLJA ZA BAJNDOVANJE
        /// </summary>
        [Description("Koje polje iz tabele je moj Control source"),
        Category("AlbeNo Properties")]
        public string pControlSource
        {
            get { return fControlSource; }
            set
            {
                fControlSource = value;
            }
        }

        [Category("AlbeNo Properties"),
        Browsable(false),
        Description("Kako mi se zove storage procedura")]
        public string pKakoMiSeZoveSP
        {
            // Compared with the form's pKojaSpSelect in OnCheckStateChanged; it is hidden from the
            // property grid and is filled by the pKojaSP setter.
            get { return fKakoMiSeZoveSP; }
            set
            {
                fKakoMiSeZoveSP = value;
            }
        }

        /// <summary>
        /// KOJOM INSERT KOMANDOM RADIM
        /// </summary>
        [Description("Koju Insert komandu koristim"),
        Category("AlbeNo Properties")]
        public System.Data.SqlClient.SqlCommand pKojaInsKomanda
        {
            get { return fKojaInsKomanda; }
            set
            {
                fKojaInsKomanda = value;
            }
        }

        /// <summary>
        /// KOJOM UPDATE KOMANDOM RADIM
        /// </summary>
        [Description("Koju Update komandu koristim"),
        Category("AlbeNo Properties")]
        public System.Data.SqlClient.SqlCommand pKojaUpdKomanda
        {
            get { return fKojaUpdKomanda; }
            set
            {
                fKojaUpdKomanda = value;
            }
        }

        /// <summary>
        /// KOJOM DELETE KOMANDOM RADIM
        /// </summary>
        [Description("Koju Delete komandu koristim"),
        Category("AlbeNo Properties")]
        public System.Data.SqlClient.SqlCommand pKojaDelKomanda
        {
            get { return fKojaDelKomanda; }
            set
            {
                fKojaDelKomanda = value;
            }
        }
    }
}
