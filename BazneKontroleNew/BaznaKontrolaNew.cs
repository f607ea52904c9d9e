/*
 * Provides a base UserControl that holds the settings shared by data-entry fields. These settings
 * are a mask, border style, alignment, decimal places with derived numeric bounds, label
 * placement, a caption lexeme id, and data-binding metadata: a DataSet, a chosen DataColumn,
 * control-source names and SqlCommand objects for insert, update and delete. Most properties only
 * store their value. The border, alignment and decimal setters and font changes call the virtual
 * layout hook meSrediMiKontroluRazvoj when BazneKlase.Setuj.pRazvoj is true, and the label dock
 * and lexeme setters call their own hooks. Empty virtual methods are extension points for derived
 * controls, and conversion helpers turn strings into numbers or dates, returning a default instead
 * of throwing.
 */
namespace BazneKontroleNew
{
    using BazneKlase;
    using BibliotekaKlasa;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;
    using System.Data.SqlClient;

    public class BaznaKontrolaNew : UserControl
    {
        /// <summary>
        /// Created in InitializeComponent and disposed by Dispose(bool) only when disposing is
        /// true.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Backing value for DecimalPlaces, written only with the return value of
        /// meAzurirajDecimalnaMesta.
        /// </summary>
        private int m_DecPlaces = 0;
        /// <summary>
        /// Lower and upper numeric limits, 18 digits each by default; meAzurirajDecimalnaMesta
        /// rewrites both when a valid decimal count is set.
        /// </summary>
        public decimal mMinDecVal = new decimal(-999999999999999999L);
        public decimal mMaxDecVal = new decimal(999999999999999999L);
        private System.Windows.Forms.HorizontalAlignment mPoravnanje = System.Windows.Forms.HorizontalAlignment.Left;
        private TextBoxMaskNew mMask = default(TextBoxMaskNew);
        private System.Windows.Forms.BorderStyle mStyle = System.Windows.Forms.BorderStyle.None;
        private string fKakoMiSeZoveSP;

        public BaznaKontrolaNew()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        [Category("AlbeNo Properties"), Description("Maska polja (Numerik, datum, tekst .....)")]
        public TextBoxMaskNew zMask
        {
            get
            {
                return this.mMask;
            }
            set
            {
                this.mMask = value;
                // Assigning a mask clears the current text, so anything entered under the previous
                // mask is discarded.
                this.Text = "";
            }
        }

        [Category("AlbeNo Properties"), Description("Izgled polja (Flat, 3D ........)")]
        public System.Windows.Forms.BorderStyle pIzgledPolja
        {
            get
            {
                return this.mStyle;
            }
            set
            {
                this.mStyle = value;
                // Layout hook codes used here: 1 border style, 2 alignment, 3 decimal places, 5
                // font; each is passed only when Setuj.pRazvoj is true.
                if (BazneKlase.Setuj.pRazvoj)
                {
                    this.meSrediMiKontroluRazvoj(1);
                }
            }
        }

        [Category("AlbeNo Properties"), Description("Horizontalno poravnanje podatka u polju")]
        public System.Windows.Forms.HorizontalAlignment pPoravnanje
        {
            get
            {
                return this.mPoravnanje;
            }
            set
            {
                this.mPoravnanje = value;
                if (BazneKlase.Setuj.pRazvoj)
                {
                    this.meSrediMiKontroluRazvoj(2);
                }
            }
        }

        [Category("AlbeNo Properties"), Description("Koliko decimalnih mesta ima numericko polje")]
        public int DecimalPlaces
        {
            get
            {
                return this.m_DecPlaces;
            }
            set
            {
                // The stored count is whatever the helper returns, which is 0 when the requested
                // value is rejected, not the requested value.
                this.m_DecPlaces = this.meAzurirajDecimalnaMesta(value);
                if (BazneKlase.Setuj.pRazvoj)
                {
                    this.meSrediMiKontroluRazvoj(3);
                }
            }
        }

        private int fMaxBrojKaraktera = 50;
        [Category("AlbeNo Properties"), Description("Kako mi se zove storage procedura")]
        public int pMaxBrojKaraktera
        {
            get
            {
                return this.fMaxBrojKaraktera;
            }
            set
            {
                this.fMaxBrojKaraktera = value;
            }
        }

        private LabelDock fLabelDock = default(LabelDock);
        [Category("AlbeNo Properties"), Description("Gde ce stajati labela")]
        public LabelDock pLabelDock
        {
            get
            {
                return this.fLabelDock;
            }
            set
            {
                // The hook runs before the field is written, so an override can still read the old
                // placement through this.pLabelDock while its parameter carries the new one.
                this.meSrediObjekte(value);
                this.fLabelDock = value;
            }
        }

        [Category("AlbeNo Properties"), Description("Kako mi se zove storage procedura"), System.ComponentModel.Browsable(false)]
        public string pKakoMiSeZoveSP
        {
            get
            {
                return this.fKakoMiSeZoveSP;
            }
            set
            {
                this.fKakoMiSeZoveSP = value;
            }
        }

        private bool fUnosObavezan = false;
        [Category("AlbeNo Properties"), Description("Da li je polje obavezno za unos")]
        public bool pUnosObavezan
        {
            get
            {
                return this.fUnosObavezan;
            }
            set
            {
                this.fUnosObavezan = value;
            }
        }

        private int fKojiSamRedniBrojIUParametra = 0;
        [Category("AlbeNo Properties"), Description("Koji je redni broj u parametrima Insert i Update komandi podatak koji je ControlSource ovog polja")]
        public int pKojiSamRedniBrojIUParametra
        {
            get
            {
                return this.fKojiSamRedniBrojIUParametra;
            }
            set
            {
                this.fKojiSamRedniBrojIUParametra = value;
            }
        }

        private DataSet fKojiDataSet;
        [Category("AlbeNo Properties"), Description("Koji dataSet koristim za baindovanje textboxova")]
        public DataSet pKojiDataSet
        {
            get
            {
                return this.fKojiDataSet;
            }
            set
            {
                this.fKojiDataSet = value;
            }
        }

        /// <summary>
        /// Starts as a DataColumn that belongs to no table, so the derived name properties stay
        /// empty until a column is assigned through the setter.
        /// </summary>
        private DataColumn fKojaSP = new DataColumn();
        [Category("AlbeNo Properties"), Description("Izbor Control Source-a za text box iz odredjenog dataSet-a i odredjene SP")]
        public DataColumn pKojaSP
        {
            get
            {
                return this.fKojaSP;
            }
            set
            {
                this.fKojaSP = value;
                // Derives three names from the column. For column C in table T,
                // pKojaSpControlSource becomes "T.C", pControlSource "C" and pKakoMiSeZoveSP "T",
                // each trimmed. The column's Table is dereferenced, so assigning a column that
                // belongs to no table throws NullReferenceException.
                this.pKojaSpControlSource = this.fKojaSP.Table.TableName.ToString().Trim() + "." + this.fKojaSP.ColumnName.ToString().Trim();
                this.pControlSource = this.fKojaSP.ColumnName.ToString().Trim();
                this.pKakoMiSeZoveSP = this.fKojaSP.Table.TableName.ToString().Trim();
            }
        }

        private string fKojaSpControlSource;

        [Category("AlbeNo Properties"), Description("TableName i ColumnName odabrane stored procedure (pKojaSp)")]
        public string pKojaSpControlSource
        {
            get
            {
                return this.fKojaSpControlSource;
            }
            set
            {
                this.fKojaSpControlSource = value;
            }
        }

        /// <summary>
        /// Each command starts as a new empty SqlCommand, so the getters return an object even
        /// before one is assigned.
        /// </summary>
        SqlCommand fKojaInsKomanda = new SqlCommand();
        [Category("AlbeNo Properties"), Description("Koju Insert komandu koristim")]
        public SqlCommand pKojaInsKomanda
        {
            get
            {
                return this.fKojaInsKomanda;
            }
            set
            {
                this.fKojaInsKomanda = value;
            }
        }

        SqlCommand fKojaUpdKomanda = new SqlCommand();
        [Category("AlbeNo Properties"), Description("Koju Update komandu koristim")]
        public SqlCommand pKojaUpdKomanda
        {
            get
            {
                return this.fKojaUpdKomanda;
            }
            set
            {
                this.fKojaUpdKomanda = value;
            }
        }

        SqlCommand fKojaDelKomanda = new SqlCommand();
        [Category("AlbeNo Properties"), Description("Koju Delete komandu koristim")]
        public SqlCommand pKojaDelKomanda
        {
            get
            {
                return this.fKojaDelKomanda;
            }
            set
            {
                this.fKojaDelKomanda = value;
            }
        }

        private string fControlSource;
        [Category("AlbeNo Properties"), Description("Koje polje iz tabele je moj Control source")]
        public string pControlSource
        {
            get
            {
                return this.fControlSource;
            }
            set
            {
                this.fControlSource = value;
            }
        }

	    private int fIdLexeme;
        [Category("AlbeNo Properties"), Description("Sifra captiona iz baze koji se ispisuje na labeli")]
        public virtual int pIdLexeme
        {
            get
            {
                return this.fIdLexeme;
            }
            set
            {
                // meSrediLexeme sees the new id as its argument while fIdLexeme still holds the
                // old one; outside development mode the id is only stored.
                if (BazneKlase.Setuj.pRazvoj)
                {
                    this.meSrediLexeme(value);
                }
                this.fIdLexeme = value;
            }
        }

        private int fRbrMozeSacuvaj;
        [Category("AlbeNo Properties"), Description("Redni broj obaveznog polja za unos")]
        public int pRbrMozeSacuvaj
        {
            get
            {
                return this.fRbrMozeSacuvaj;
            }
            set
            {
                this.fRbrMozeSacuvaj = value;
            }
        }

        private bool fDaLiSamKljuc = false;
        [Category("AlbeNo Properties"), Description("Redni broj Insert/Update parametra stored procedure (0,1,2, ....... itd)")]
        public bool pDaLiSamKljuc
        {
            get
            {
                return this.fDaLiSamKljuc;
            }
            set
            {
                this.fDaLiSamKljuc = value;
            }
        }

        private string fTabelaSpSifraNext = "";
        [Category("AlbeNo Properties"), Description("Ako je polje kljuc koja se tabela koristi da bi se nasla prva veca sifra")]
        public string pTabelaSpSifraNext
        {
            get
            {
                return this.fTabelaSpSifraNext;
            }
            set
            {
                this.fTabelaSpSifraNext = value;
            }
        }

        private bool xProveriPreSacuvaj = false;
        [Category("AlbeNo Properties"), Description("Da li se vrednost kontrole proverava pre SACUVAJ"), DefaultValue(false)]
        public virtual bool ProveriPreSacuvaj
        {
            get
            {
                return this.xProveriPreSacuvaj;
            }
            set
            {
                this.xProveriPreSacuvaj = value;
            }
        }

        private bool mSelektujemCeoText = true;
        public virtual bool SelektujemCeoText
        {
            get
            {
                return this.mSelektujemCeoText;
            }
            set
            {
                this.mSelektujemCeoText = value;
            }
        }

        private bool mDelBriseCeoText = true;
        public virtual bool DelBriseCeoText
        {
            get
            {
                return this.mDelBriseCeoText;
            }
            set
            {
                this.mDelBriseCeoText = value;
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Any exception from Convert yields 0, such as FormatException for "abc" or
        /// OverflowException for "40000". A failed parse therefore cannot be told apart from a real
        /// zero.
        /// </summary>
        public virtual short meConvert2Int16(string parVrednost)
        {
            short num;
            try
            {
                num = Convert.ToInt16(parVrednost);
            }
            catch
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Same pattern as meConvert2Int16 with the Int32 range; bad or out-of-range text returns
        /// 0.
        /// </summary>
        public virtual int meConvert2Int32(string parVrednost)
        {
            int num;
            try
            {
                num = Convert.ToInt32(parVrednost);
            }
            catch
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Text that cannot be parsed as a date returns DateTime.MinValue instead of throwing.
        /// </summary>
        public virtual DateTime meConvert2DateTime(string parVrednost)
        {
            DateTime time;
            try
            {
                time = Convert.ToDateTime(parVrednost);
            }
            catch
            {
                time = DateTime.MinValue;
            }
            return time;
        }

        /// <summary>
        /// Same pattern with the Int64 range; any conversion failure returns 0.
        /// </summary>
        public virtual long meConvert2Int64(string parVrednost)
        {
            long num;
            try
            {
                num = Convert.ToInt64(parVrednost);
            }
            catch
            {
                num = 0L;
            }
            return num;
        }

        /// <summary>
        /// Parsing follows Convert.ToDecimal with the current culture; any failure returns 0.
        /// </summary>
        public virtual decimal meConvert2Decimal(string parVrednost)
        {
            decimal num;
            try
            {
                num = Convert.ToDecimal(parVrednost);
            }
            catch
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Empty virtual hooks: the base class does nothing, and derived controls override them to
        /// supply parameter updates, clearing, masking and copying.
        /// </summary>
        public virtual void meAzurirajMiIUParametre()
        {
        }

        public virtual void meOcistiMiMultiLingPolja()
        {
        }

        public virtual void meNapraviMaskuTextBoxu()
        {
        }

        public virtual void meKopiraj()
        {
        }

        /// <summary>
        /// The default accepts every code by returning true; derived controls override it to
        /// validate.
        /// </summary>
        public virtual bool meProveriSifru(string pParSifra)
        {
            return true;
        }

        public virtual void meMaskiraj()
        {
        }

        /// <summary>
        /// Empty binding hook for derived controls.
        /// </summary>
        public virtual void meBinding()
        {
        }

        public virtual void meSrediObjekte(LabelDock pLabelDock)
        {
        }

        public virtual void meSrediLexeme(int bata)
        {
        }

        /// <summary>
        /// Receives the property code (1, 2, 3 or 5 in this class) naming what changed; the base
        /// does nothing.
        /// </summary>
        public virtual void meSrediMiKontroluRazvoj(int pKojiProperty)
        {
        }

        /// <summary>
        /// Derives the bounds by removing mValue nines after the first of an 18-nine string. For
        /// example, 2 places leaves 16 nines, giving limits of ±9999999999999999, and 17 places
        /// leaves a single 9. Returns the accepted count, or 0 on rejection.
        /// </summary>
        private int meAzurirajDecimalnaMesta(int mValue)
        {
            if (mValue <= 17)
            {
                // A negative count makes Remove throw ArgumentOutOfRangeException. The message is
                // shown, both bounds keep their previous values and 0 is returned.
                try
                {
                    string str = "999999999999999999";

                    this.mMaxDecVal = Convert.ToDecimal(str.Remove(1, mValue));
                    this.mMinDecVal = Convert.ToDecimal("-" + str.Remove(1, mValue));
                    return mValue;
                }
                catch (Exception exception)
                {
                    System.Windows.Forms.MessageBox.Show(exception.Message);
                }
                return 0;
            }
            // Counts above 17 are rejected with the message text looked up under key "4018". The
            // bounds stay unchanged and 0 is returned.
            System.Windows.Forms.MessageBox.Show(BazneKlase.BazneFunkcije.dajTextPoruke("4018"));
            return 0;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Font changes reach the layout hook with code 5 only in development mode, after the
            // base handler has run.
            if (BazneKlase.Setuj.pRazvoj)
            {
                this.meSrediMiKontroluRazvoj(5);
            }
        }
    }
}
