/*
 * A GroupBox base for data-entry controls. It holds their configuration: input mask, alignment,
 * border style, decimal places with derived numeric bounds, label placement, data-set and
 * stored-procedure mapping, required-field data, and Insert, Update and Delete commands. It also
 * declares virtual hooks that subclasses override; all are empty here except meProveriSifru, which
 * accepts every code. Most properties only store their value, while several setters and
 * OnFontChanged notify meSrediMiKontroluRazvoj, and only while BazneKlase.Setuj.pRazvoj is true.
 * Setting pKojaSP fills in pKojaSpControlSource, pControlSource and pKakoMiSeZoveSP from the
 * chosen column.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BazneKontroleNew
{
	public class BazniGroupBoxContNew : System.Windows.Forms.GroupBox
	{
		#region Fields (23) 

        System.ComponentModel.Container components = null;
        private int m_DecPlaces = 0;
        /// <summary>
        /// Public bounds for numeric input, starting at plus and minus eighteen nines and narrowed
        /// by meAzurirajDecimalnaMesta when DecimalPlaces is set.
        /// </summary>
        public decimal mMinDecVal = new decimal(-999999999999999999);
        public decimal mMaxDecVal = new decimal(999999999999999999);
        private string fKakoMiSeZoveSP = null;
        private HorizontalAlignment mPoravnanje = System.Windows.Forms.HorizontalAlignment.Left;
        private BibliotekaKlasa.TextBoxMaskNew mMask = BibliotekaKlasa.TextBoxMaskNew.Obican;
        private System.Windows.Forms.BorderStyle mStyle = System.Windows.Forms.BorderStyle.None;
        private System.Data.DataSet fKojiDataSet;
        private string fKojaSpControlSource;
        private string fControlSource;
        private int fIdLexeme;
        private int fMaxBrojKaraktera = 50;
        /// <summary>
        /// Label placement starts on the left; pLabelDock hands each change to meSrediObjekte.
        /// </summary>
        private BibliotekaKlasa.LabelDock fLabelDock = BibliotekaKlasa.LabelDock.Left;
        private bool fUnosObavezan = false;
        private int fRbrMozeSacuvaj;
        private int fKojiSamRedniBrojIUParametra = 0;
        /// <summary>
        /// Starts as a standalone column that belongs to no table.
        /// </summary>
        private System.Data.DataColumn fKojaSP = new System.Data.DataColumn();
        private bool fDaLiSamKljuc = false;
        private string fTabelaSpSifraNext = "";
        /// <summary>
        /// Each command starts as a new empty SqlCommand, so the getters return an object rather
        /// than null until replaced.
        /// </summary>
        private System.Data.SqlClient.SqlCommand fKojaInsKomanda = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand fKojaUpdKomanda = new System.Data.SqlClient.SqlCommand();
        private System.Data.SqlClient.SqlCommand fKojaDelKomanda = new System.Data.SqlClient.SqlCommand();

        #endregion Fields 

		#region Constructors (1) 

        public BazniGroupBoxContNew()
        {
            InitializeComponent();
        }

        #endregion Constructors 

		#region Destructors (1) 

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

        #endregion Destructors 

		#region Properties (20) 

        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Maska polja (Numerik, datum, tekst .....)")
        ]
		public BibliotekaKlasa.TextBoxMaskNew zMask 
		{
			get
			{
				return mMask;
			}
			set
			{
				mMask = value;
				// Changing the mask clears the group box caption.
				this.Text = "";
			}
		}

        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Izgled polja (Flat, 3D ........)")
        ]
        public BorderStyle pIzgledPolja
        {
            get
            {
                return mStyle;
            }
            set
            {
                mStyle = value;
                // Development-mode hook with property code 1; the alignment, decimal-place and
                // font paths pass 2, 3 and 5 the same way.
                if (BazneKlase.Setuj.pRazvoj)
                    meSrediMiKontroluRazvoj(1);
            }
        }

        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Horizontalno poravnanje podatka u polju")
        ]
        public HorizontalAlignment pPoravnanje 
		{
			get
			{
				return mPoravnanje;
			}
			set
			{
				mPoravnanje = value;
                if (BazneKlase.Setuj.pRazvoj)
                    meSrediMiKontroluRazvoj(2);
			}
		}

        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Koliko decimalnih mesta ima numericko polje")
        ]
        public int DecimalPlaces
        {
            get
            {
                return m_DecPlaces;
            }
            set
            {
                // The value is checked and may be replaced by 0 before it is stored.
                m_DecPlaces = meAzurirajDecimalnaMesta(value);
                if (BazneKlase.Setuj.pRazvoj)
                    meSrediMiKontroluRazvoj(3);
            }
        }

        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Kako mi se zove storage procedura")
        ]
        public int pMaxBrojKaraktera
        {
            get
            {
                return fMaxBrojKaraktera;
            }
            set
            {
                fMaxBrojKaraktera = value;
            }
        }

        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Gde ce stajati labela")
        ]
        public BibliotekaKlasa.LabelDock pLabelDock
        {
            get
            {
                return fLabelDock;
            }
            set
            {
                // The hook runs before the field changes, so an override sees the old dock in
                // pLabelDock and the new one as its argument.
                meSrediObjekte(value);
                fLabelDock = value;
            }
        }


        /// <summary>
        /// Browsable(false) keeps this property out of the designer's property grid; the pKojaSP
        /// setter fills it.
        /// </summary>
        [
        System.ComponentModel.Browsable(false), // da ne bi bilo u js editoru
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Kako mi se zove storage procedura")
        ]
        public string pKakoMiSeZoveSP
        {
            get
            {
                return fKakoMiSeZoveSP;
            }
            set
            {
                fKakoMiSeZoveSP = value;
            }
        }

        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Da li je polje obavezno za unos")
        ]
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

        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Koji je redni broj u parametrima Insert i Update komandi podatak koji je ControlSource ovog polja")
        ]
        public int pKojiSamRedniBrojIUParametra
        {
            get
            {
                return fKojiSamRedniBrojIUParametra;
            }
            set
            {
                fKojiSamRedniBrojIUParametra = value;
            }
        }


        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Koji dataSet koristim za baindovanje textboxova")
        ]
        public System.Data.DataSet pKojiDataSet
        {
            get
            {
                return fKojiDataSet;
            }
            set
            {
                fKojiDataSet = value;
            }
        }


        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Izbor Control Source-a za text box iz odredjenog dataSet-a i odredjene SP")
        ]
        public System.Data.DataColumn pKojaSP
        {
            get
            {
                return fKojaSP;
            }
            set
            {
                fKojaSP = value;

                // The column must belong to a table, otherwise Table is null and this line throws,
                // as it does for a null value. Example: column " Naziv " in table "spX" gives
                // "spX.Naziv" here, "Naziv" as pControlSource and "spX" as pKakoMiSeZoveSP, each
                // name trimmed.
                pKojaSpControlSource = fKojaSP.Table.TableName.ToString().Trim() + "." + fKojaSP.ColumnName.ToString().Trim();
                pControlSource = fKojaSP.ColumnName.ToString().Trim();
                pKakoMiSeZoveSP = fKojaSP.Table.TableName.ToString().Trim();
            }
        }


        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("TableName i ColumnName odabrane stored procedure (pKojaSp)")
        ]
        public string pKojaSpControlSource
        {
            get
            {
                return fKojaSpControlSource;
            }
            set
            {
                fKojaSpControlSource = value;
            }
        }


        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Koje polje iz tabele je moj Control source")
        ]
        public string pControlSource
        {
            get
            {
                return fControlSource;
            }
            set
            {
                fControlSource = value;
            }
        }


        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Sifra captiona iz baze koji se ispisuje na labeli")
        ]
        public int pIdLexeme
        {
            get
            {
                return fIdLexeme;
            }
            set
            {
                // meSrediLexeme gets the new code before fIdLexeme is updated, and only in
                // development mode; otherwise the code is just stored.
                if (BazneKlase.Setuj.pRazvoj)
                    meSrediLexeme(value);
                fIdLexeme = value;
            }
        }


        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Redni broj obaveznog polja za unos")
        ]     
        public int pRbrMozeSacuvaj
        {
            get
            {
                return fRbrMozeSacuvaj;
            }
            set
            {
                fRbrMozeSacuvaj = value;
            }
        }



        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Redni broj Insert/Update parametra stored procedure (0,1,2, ....... itd)")
        ]
        public bool pDaLiSamKljuc
        {
            get
            {
                return fDaLiSamKljuc;
            }
            set
            {
                fDaLiSamKljuc = value;
            }
        }


        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Ako je polje kljuc koja se tabela koristi da bi se nasla prva veca sifra")
        ]
        public string pTabelaSpSifraNext
        {
            get
            {
                return fTabelaSpSifraNext;
            }
            set
            {
                fTabelaSpSifraNext = value;
            }
        }


        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Koju Insert komandu koristim")
        ]
        public System.Data.SqlClient.SqlCommand pKojaInsKomanda
        {
            get
            {
                return fKojaInsKomanda;
            }
            set
            {
                fKojaInsKomanda = value;
            }
        }


        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Koju Update komandu koristim")
        ]
        public System.Data.SqlClient.SqlCommand pKojaUpdKomanda
        {
            get
            {
                return fKojaUpdKomanda;
            }
            set
            {
                fKojaUpdKomanda = value;
            }
        }


        [
        System.ComponentModel.Category("AlbeNo Properties"),
        System.ComponentModel.Description("Koju Delete komandu koristim")
        ]
        public System.Data.SqlClient.SqlCommand pKojaDelKomanda
        {
            get
            {
                return fKojaDelKomanda;
            }
            set
            {
                fKojaDelKomanda = value;
            }
        }


        #endregion Properties 

		#region Methods (10) 

		// Public Virtual Methods (10) 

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
        /// Base check accepts every code.
        /// </summary>
        public virtual bool meProveriSifru(string pParSifra)
        {
            return true;
        }

        public virtual void meMaskiraj()
        {
        }

        public virtual void meBinding()
        {
        }

        public virtual void meSrediObjekte(BibliotekaKlasa.LabelDock pLabelDock)
        {
        }

        public virtual void meSrediLexeme(int bata)
        {
        }

        /// <summary>
        /// Receives the property code passed by the setters and OnFontChanged: 1 border style, 2
        /// alignment, 3 decimal places, 5 font.
        /// </summary>
        public virtual void meSrediMiKontroluRazvoj(int pKojiProperty)
        {
        }   

		#endregion Methods 

		#region Others (3) 

		// Private Methods (1) 

        private void InitializeComponent()
        {
            this.Font = new System.Drawing.Font("Verdana", 6.75F);
        }

		// Protected Methods (1) 

        protected override void OnFontChanged(EventArgs e)
        {
            // The base handler runs first, then the development hook with code 5.
            // InitializeComponent sets Font in the constructor, so in development mode this
            // virtual call can reach a subclass override before the subclass constructor body has
            // run.
            base.OnFontChanged(e);
            if (BazneKlase.Setuj.pRazvoj)
                meSrediMiKontroluRazvoj(5);
        }

		// Private Methods (1) 

        private int meAzurirajDecimalnaMesta(int mValue)
        {
            // Accepts 0 to 17 decimal places and narrows mMaxDecVal and mMinDecVal so the integer
            // part fits: removing mValue nines after the first of eighteen leaves 18 minus mValue
            // nines. Example: 2 leaves 16 nines, so the bounds become plus and minus
            // 9999999999999999; 0 keeps 18 nines, 17 leaves plus and minus 9.
            if (mValue <= 17)
            {
                try
                {
                    string parString = "999999999999999999";
                    // A negative count makes Remove throw; the catch below shows the message and
                    // returns 0 with the bounds unchanged.
                    parString = parString.Remove(1, mValue);
                    mMaxDecVal = Convert.ToDecimal(parString);
                    mMinDecVal = Convert.ToDecimal("-" + parString);
                    return mValue;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    return 0;
                }
            }
            else
            {
                // Above 17 the count is rejected: a message is shown, the DecimalPlaces setter
                // stores 0, and the bounds keep their previous values.
                MessageBox.Show("Pogresan broj decimalnih mesta");
                return 0;
            }
        }

		#endregion Others 
    }
}
