/*
 * Serves as a base container for data-entry field controls. It stores the settings a derived field
 * needs to bind to a DataSet column, fill Insert and Update command parameters and show a caption
 * label, and it leaves the behaviour to virtual hooks whose base versions do nothing. The border,
 * alignment, decimal-place and font changes call meSrediMiKontroluRazvoj with a property code only
 * in development mode. The label dock setter always calls its hook with the new value before
 * storing it, and the caption id setter does so only in development mode. Setting DecimalPlaces
 * also recomputes the numeric range kept in mMinDecVal and mMaxDecVal, and pBazaSaForme reads an
 * alternative database name from the active form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using BibliotekaKlasa;
using BazneKlase;

namespace BazneKontroleNew
{
    public class BazniContainerNew : ContainerControl
    {
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only stored here for derived controls to read; this flag and DelBriseCeoText both
        /// default to true.
        /// </summary>
        private bool mSelektujemCeoText = true;
        public virtual bool SelektujemCeoText
        {
            get { return mSelektujemCeoText; }
            set { mSelektujemCeoText = value; }
        }

        private bool mDelBriseCeoText = true;
        public virtual bool DelBriseCeoText
        {
            get { return mDelBriseCeoText; }
            set { mDelBriseCeoText = value; }
        }

        private bool xProveriPreSacuvaj = false;
       /// <summary>
       /// ZAVISNOST OD KONTROL SOURCE-a:  ProveriPreSacuvaj (Provera unetog sifre pre unosa ukoliko je polje dozvoljeno za izmenu)
       /// </summary>
        [Category("AlbeNo Properties"),
        Description("Da li se vrednost kontrole proverava pre SACUVAJ"),
        DefaultValue(false)]
        public virtual bool ProveriPreSacuvaj
        {
            get { return xProveriPreSacuvaj; }
            set
            {
                xProveriPreSacuvaj = value;
            }
        }

        /// <summary>
        /// OMOGUĆAVA PROVERU IMA LI UNETA SIFRA U BAZU NA OSNOVU BAZE SA FORME
        /// </summary>
        public virtual bool meProveriSifru(string pParSifra)
        {
            // The base version accepts every code by returning true, whatever pParSifra holds.
            return true;
        }

        private string BazaSaForme
        {
            get
            {
                string trBaza = string.Empty;
                try
                {
                    // Reads the currently active form, not necessarily the form that holds this
                    // control. A non-BaznaForma, no active form or any exception gives an empty
                    // string.
                    BaznaForma trFrmAktivna = Form.ActiveForm as BaznaForma;
                    if (trFrmAktivna != null) { trBaza = trFrmAktivna.AlternativnaBaza; }
                }
                catch { }
                return trBaza;
            }
        }
        /// <summary>
        /// Naziv baze ako je setovano polje ALTERNATIVNA BAZA u suprotnom string.empty
        /// </summary>
        [Description("Naziv baze ako je setovano polje ALTERNATIVNA BAZA u suprotnom string.empty"),
        Category("AlbeNo Properties")]
        public string pBazaSaForme
        {
            get { return BazaSaForme; }
        }
        
        private int m_DecPlaces = 0;
        /// <summary>
        /// The starting range of plus or minus eighteen nines matches DecimalPlaces 0;
        /// meAzurirajDecimalnaMesta narrows it when decimal places are set.
        /// </summary>
        public decimal mMinDecVal = -999999999999999999;
        public decimal mMaxDecVal = 999999999999999999;
        private BibliotekaKlasa.TextBoxMaskNew mMask;
        [Category("AlbeNo Properties"),
        Description("Maska polja (Numerik, datum, tekst .....)")]
        public BibliotekaKlasa.TextBoxMaskNew zMask
        {
            get
            {
                return mMask;
            }
            set
            {
                mMask = value;
                // Assigning a mask clears the container's Text.
                this.Text = "";
            }
        }

        /// <summary>
        /// IZGLED CONTAINERA
        /// </summary>
        private BorderStyle mStyle = BorderStyle.None;
        [Category("AlbeNo Properties"),
        Description("Izgled polja (Flat, 3D ........)")]
        public BorderStyle pIzgledPolja
        {
            get { return mStyle; }
            set
            {
                mStyle = value;
                // Codes passed to meSrediMiKontroluRazvoj are 1 for border style, 2 for alignment,
                // 3 for decimal places and 5 for font. Outside development mode the value is only
                // stored.
                if (Setuj.pRazvoj)
                {
                    meSrediMiKontroluRazvoj(1);
                }
            }
        }

        /// <summary>
        /// PORAVNANJE KONTROLE
        /// </summary>
        private HorizontalAlignment mPoravnanje = HorizontalAlignment.Left;
        [Category("AlbeNo Properties"),
        Description("Horizontalno poravnanje podatka u polju")]
        public HorizontalAlignment pPoravnanje
        {
            get { return mPoravnanje; }
            set
            {
                mPoravnanje = value;
                if (Setuj.pRazvoj)
                {
                    meSrediMiKontroluRazvoj(2);
                }
            }
        }

        /// <summary>
        /// DECIMALNA MESTA ZA DECIMALNE BROJEVE        
        /// </summary>
        [Category("AlbeNo Properties"),
        Description("Koliko decimalnih mesta ima numericko polje")]
        public int DecimalPlaces
        {
            get { return m_DecPlaces; }
            set 
            {
                // The stored value is what meAzurirajDecimalnaMesta returns, so a request it
                // rejects is stored as 0.
                m_DecPlaces = meAzurirajDecimalnaMesta(value);
                if (Setuj.pRazvoj)
                {
                    meSrediMiKontroluRazvoj(3);
                }
            }
        }

        private int fMaxBrojKaraktera = 50;
        /// <summary>
        /// MAX BROJ KARAKTERA MOG EDIT BOXA
        /// </summary>
        [Category("AlbeNo Properties"),
        Description("Kako mi se zove storage procedura")]
        public int pMaxBrojKaraktera
        {
            get { return fMaxBrojKaraktera; }
            set
            {
                fMaxBrojKaraktera = value;
            }
        }

        /// <summary>
        /// ZAVISNOST OD LABEL DOCK-Z KOJE LIKOVE STAVLJA NA TEXT BOX
        /// </summary>
        private LabelDock fLabelDock = LabelDock.None;
        [Category("AlbeNo Properties"),
        Description("Gde ce stajati labela")]
        public BibliotekaKlasa.LabelDock pLabelDock
        {
            get { return fLabelDock; }
            set
            {
                // The hook runs before the field is updated, so an override sees the new dock in
                // its argument and the previous one in pLabelDock. This call happens in all modes.
                meSrediObjekte(value);
                fLabelDock = value;
            }
        }
            
        private string fKakoMiSeZoveSP;
        [Category("AlbeNo Properties"),
        Browsable(false),
        Description("Kako mi se zove storage procedura")]
        public string pKakoMiSeZoveSP
        {
            get { return fKakoMiSeZoveSP; }
            set
            {
                fKakoMiSeZoveSP = value;
            }
        }

        private bool fUnosObavezan = false;
        /// <summary>
        /// Da li je unos u polje obvezan
        /// </summary>
        [Category("AlbeNo Properties"),
        Description("Da li je polje obavezno za unos")]
        public bool pUnosObavezan
        {
            get { return fUnosObavezan; }
            set
            {
                fUnosObavezan = value;
            }
        }

        /// <summary>
        /// Index into the Parameters of both the Insert and Update commands; the base class only
        /// stores it.
        /// </summary>
        private int fKojiSamRedniBrojIUParametra = 0;
        /// <summary>
        /// REDNI BROJ PARAMETRA
        /// </summary>
        [Category("AlbeNo Properties"),
        Description("Koji je redni broj u parametrima Insert i Update komandi podatak koji je ControlSource ovog polja")]
        public int pKojiSamRedniBrojIUParametra
        {
            get { return fKojiSamRedniBrojIUParametra; }
            set 
            {
                fKojiSamRedniBrojIUParametra = value;
            }
        }

        private DataSet fKojiDataSet;
        /// <summary>
        /// ZAVISNOST OD KOJEG DATASET-a DA BAJNDO
        /// </summary>
        [Description("Koji dataSet koristim za baindovanje textboxova"),
        Category("AlbeNo Properties")]
        public DataSet pKojiDataSet
        {
            get { return fKojiDataSet; }
            set {
                fKojiDataSet = value;
            }
        }

        /// <summary>
        /// Starts as an empty DataColumn with no table; the pKojaSP setter needs a column that
        /// belongs to a table.
        /// </summary>
        private DataColumn fKojaSP = new DataColumn();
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
                // Derives three trimmed names: a column "Aktivan" in table "Stavke" gives
                // "Stavke.Aktivan", "Aktivan" and "Stavke".
                pKojaSpControlSource = fKojaSP.Table.TableName.ToString().Trim() + "." + fKojaSP.ColumnName.ToString().Trim();
                pControlSource = fKojaSP.ColumnName.ToString().Trim();
                pKakoMiSeZoveSP = fKojaSP.Table.TableName.ToString().Trim();
            }
        }

        private string fKojaSpControlSource;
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

        private string fControlSource;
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

        private int fIdLexeme;
        /// <summary>
        /// SIFRA CAPTIONA
        /// </summary>
        [Category("AlbeNo Properties"),
        Description("Sifra captiona iz baze koji se ispisuje na labeli")]
        public int pIdLexeme
        {
            get { return fIdLexeme; }
            set
            {
                // Only in development mode is meSrediLexeme called, again before the new id is
                // stored; at run time the id is just kept.
                if (Setuj.pRazvoj)
                {
                    meSrediLexeme(value);  
                }
                fIdLexeme = value;
            }
        }

        private int fRbrMozeSacuvaj = 0;
        /// <summary>
        /// REDNI BROJ ZA OBAVEZNO POLJE
        /// </summary>
        [Category("AlbeNo Properties"),
        Description("Redni broj obaveznog polja za unos")]
        public int pRbrMozeSacuvaj
        {
            get { return fRbrMozeSacuvaj; }
            set
            {
                fRbrMozeSacuvaj = value;
            }
        }

        private bool fDaLiSamKljuc = false;
        /// <summary>
        /// DA LI JE POLJE DEO INSERT STORED PROCEDURE
        /// </summary>
        [Description("Redni broj Insert/Update parametra stored procedure (0,1,2, ....... itd)"),
        Category("AlbeNo Properties")]
        public bool pDaLiSamKljuc
        {
            get { return fDaLiSamKljuc; }
            set
            {
                fDaLiSamKljuc = value;
            }
        }

        private string fTabelaSpSifraNext = ""; 
        /// <summary>
        /// AKO SE UNOSI KLJUC DA BI ZNAO KOJE DA NADJE NEXT SIFRU
        /// </summary>
        [Description("Ako je polje kljuc koja se tabela koristi da bi se nasla prva veca sifra"),
        Category("AlbeNo Properties")]
        public string pTabelaSpSifraNext
        {
            get { return fTabelaSpSifraNext; }
            set
            {
                fTabelaSpSifraNext = value;
            }
        }
      

        public BazniContainerNew()
        {            
            InitializeComponent();            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// OBAVEZNO OVERRIDE OVA METODA
        /// </summary>
        public virtual void meAzurirajMiIUParametre()
        {}

        /// <summary>
        /// The base versions of these hooks do nothing, so calling them on a plain container has no
        /// effect.
        /// </summary>
        public virtual void meOcistiMiMultiLingPolja()
        { }

        public virtual void meNapraviMaskuTextBoxu()
        {}

        public virtual void meKopiraj()
        {}

        /// <summary>
        /// OVA FUNKCIJA POZIVA SVA USER-DEFINISANA PA UNUTRA MORA DA IDE base.OnFontChanged(e);
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            // The base handler runs first and raises FontChanged; then, in development mode, the
            // hook gets code 5.
            base.OnFontChanged(e);
            if (Setuj.pRazvoj)
            {
                meSrediMiKontroluRazvoj(5);
            }
        }

        private int meAzurirajDecimalnaMesta(int mValue)
        {
            // Builds the range from eighteen nines by removing mValue of them after the first
            // digit, so digits plus decimal places stay at 18. For example, mValue 2 leaves
            // sixteen nines, giving 9999999999999999 and its negative, and 17 leaves 9 and -9.
            if (mValue <= 17)
            {
                try
                {
                    string pomDesetke = "999999999999999999";
                    // A negative mValue makes Remove throw; the catch shows the message and
                    // returns 0, and the previous range is kept.
                    pomDesetke = pomDesetke.Remove(1, mValue);
                    mMaxDecVal = System.Convert.ToDecimal(pomDesetke);
                    mMinDecVal = System.Convert.ToDecimal("-" + pomDesetke);
                    return mValue;
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return 0;
                }
            }
            else
            {
                // Above 17 the message keyed "4018" is shown and 0 is returned, leaving mMinDecVal
                // and mMaxDecVal unchanged.
                MessageBox.Show(BazneKlase.BazneFunkcije.dajTextPoruke("4018"));
                return 0;
            }
        }

        public virtual void meMaskiraj()
        {}

        public virtual void meBinding()
        { }

        public virtual void meSrediObjekte(BibliotekaKlasa.LabelDock pLabelDock)
        { }

        public virtual void meSrediLexeme(int bata)
        { }

        public virtual void meSrediMiKontroluRazvoj(int pKojiProperty)
        { }

        /// <summary>
        /// The commands start as empty SqlCommand objects, not null, so reading them gives an
        /// object with empty CommandText until another command is assigned.
        /// </summary>
        private System.Data.SqlClient.SqlCommand fKojaInsKomanda = new System.Data.SqlClient.SqlCommand();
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

        private System.Data.SqlClient.SqlCommand fKojaUpdKomanda = new System.Data.SqlClient.SqlCommand();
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

        private System.Data.SqlClient.SqlCommand fKojaDelKomanda = new System.Data.SqlClient.SqlCommand();
        /// <summary>
        /// KOJOM DELETE KOMANDOM RADIM
        /// </summary>
        [Category("AlbeNo Properties"),
        Description("Koju Delete komandu koristim")]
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
