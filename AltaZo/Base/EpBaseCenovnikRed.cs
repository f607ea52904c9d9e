/*
 * Defines a WinForms user control that adds nothing visible of its own and carries a
 * CenKalkulacija object in the public field EpKalkElementi. CenKalkulacija is a read-only snapshot
 * of one data row. A caller passes a DataRow to SetKlakulacija, which first clears every field
 * through AnulirajKalkulacija and then copies named columns into private fields, converting
 * numbers through an EpConvert instance. The values are exposed only through get-only properties,
 * so SetKlakulacija is the only way to change them after construction. Until it is first called,
 * every numeric property reads zero and every string property reads empty.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;



using AltaZo.Util;

namespace AltaZo.Base
{
    /// <summary>
    /// Holds no child controls; apart from the designer container, its only state is
    /// EpKalkElementi.
    /// </summary>
    public class EpBaseCenovnikRed : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Designer container. It stays null until the constructor runs InitializeComponent, and
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Created together with the control, so a new instance never has a null value here and
        /// each control gets its own copy. The field is public, so callers can also replace it.
        /// </summary>
        public CenKalkulacija EpKalkElementi = new CenKalkulacija();

        public EpBaseCenovnikRed()
        {
            // Must run in the constructor so that components exists by the time Dispose looks for
            // it.
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary>
        /// Follows the standard dispose pattern. The container is released only when disposing is
        /// true, but the base call runs in both cases so the control's own resources are still
        /// freed.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Guards against a control that is disposed before InitializeComponent has created
                // the container.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// Plain data holder, not a control, reachable from outside as
        /// EpBaseCenovnikRed.CenKalkulacija. Apart from the constructor, the only public method is
        /// SetKlakulacija.
        /// </summary>
        public class CenKalkulacija
        {
            /// <summary>
            /// Fields ending in _TekuciVazeci form a third group beside the plain fields and the
            /// _Predlog fields. They are cleared and read last.
            /// </summary>
            private int xFk_CenovnikArtikal_TekuciVazeci = 0;
            /// <summary>
            /// The M literal keeps a scale of ten decimal places even though its value is zero, so
            /// formatting it without a format string shows ten zeros after the separator.
            /// </summary>
            private decimal xTNC_TekuciVazeci = 0.0000000000M;
            private decimal xFaktor_TekuciVazeci = 0.0000000000M;
            private decimal xProcMarze_TekuciVazeci = 0.0000000000M;
            private decimal xProdajnaCenaBezPDV_TekuciVazeci = 0.0000000000M;
            private decimal xProdajnaCenaPDV_TekuciVazeci = 0.0000000000M;


            /// <summary>
            /// Each field below matches a column of the same name without the x prefix, read in
            /// SetKlakulacija and reset in AnulirajKalkulacija.
            /// </summary>
            private int xFk_Artikal = 0;
            private int xSifra_Artikal = 0;
            private string xNaziv_Artikal = string.Empty;
            private int xFk_JME = 0;
            private int xSifra_JME = 0;
            private string xNaziv_JME = string.Empty;
            private int xFk_Cenovnik = 0;
            private int xFk_ST_186 = 0;
            private int xFk_Cenovnik_Predlog = 0;
            private int xFk_ST_186_Predlog = 0;
            private int xFk_PoreskaStopa = 0;
            private int xSifra_PoreskaStopa = 0;
            private string xNaziv_PoreskaStopa = string.Empty;
            private decimal xProcenatPoreskaStopa = 0.0000000000M;
            private int xFk_CenovnikArtikal = 0;
            private int xFk_CenovnikArtikal_Predlog = 0;
            private decimal xTNC = 0.0000000000M;
            private decimal xFaktor = 0.0000000000M;
            private decimal xProcMarze = 0.0000000000M;
            private decimal xProdajnaCenaBezPDV = 0.0000000000M;
            private decimal xProdajnaCenaPDV = 0.0000000000M;
            private decimal xTNC_Predlog = 0.0000000000M;
            private decimal xFaktor_Predlog = 0.0000000000M;
            private decimal xProcMarze_Predlog = 0.0000000000M;
            private decimal xProdajnaCenaBezPDV_Predlog = 0.0000000000M;
            private decimal xProdajnaCenaPDV_Predlog = 0.0000000000M;
            private decimal xMinMarza = 0.0000000000M;

            private decimal xMinMarzaTranzit = 0.0000000000M;
            private int xFk_VrstaProdUslova = 0;
            private string xNaziv_VrstaProdUslova = string.Empty;
            private decimal xRabA = 0.0000000000M;
            private decimal xRabB = 0.0000000000M;
            private decimal xRabC = 0.0000000000M;
            private decimal xRabD = 0.0000000000M;
            private decimal xRabE = 0.0000000000M;

            /// <summary>
            /// One converter per instance, used by SetKlakulacija for every int and decimal column.
            /// String columns bypass it and are taken straight from ToString.
            /// </summary>
            private Util.EpConvert ec = new AltaZo.Util.EpConvert();

            public CenKalkulacija()
            {
            }

            /// <summary>
            /// Puts every field back to its declared initial value, so a row loaded earlier cannot
            /// leak into the next load. A new field must be added here as well as in the
            /// declarations and in SetKlakulacija, or it keeps its old value across loads.
            /// </summary>
            private void AnulirajKalkulacija()
            {
                xFk_Artikal = 0;
                xSifra_Artikal = 0;
                xNaziv_Artikal = string.Empty;
                xFk_JME = 0;
                xSifra_JME = 0;
                xNaziv_JME = string.Empty;
                xFk_Cenovnik = 0;
                xFk_ST_186 = 0;
                xFk_Cenovnik_Predlog = 0;
                xFk_ST_186_Predlog = 0;
                xFk_PoreskaStopa = 0;
                xSifra_PoreskaStopa = 0;
                xNaziv_PoreskaStopa = string.Empty;
                xProcenatPoreskaStopa = 0.0000000000M;
                xFk_CenovnikArtikal = 0;
                xFk_CenovnikArtikal_Predlog = 0;
                xTNC = 0.0000000000M;
                xFaktor = 0.0000000000M;
                xProcMarze = 0.0000000000M;
                xProdajnaCenaBezPDV = 0.0000000000M;
                xProdajnaCenaPDV = 0.0000000000M;
                xTNC_Predlog = 0.0000000000M;
                xFaktor_Predlog = 0.0000000000M;
                xProcMarze_Predlog = 0.0000000000M;
                xProdajnaCenaBezPDV_Predlog = 0.0000000000M;
                xProdajnaCenaPDV_Predlog = 0.0000000000M;
                xMinMarza = 0.0000000000M;
                xMinMarzaTranzit = 0.0000000000M;
                xFk_VrstaProdUslova = 0;
                xNaziv_VrstaProdUslova = string.Empty;
                xRabA = 0.0000000000M;
                xRabB = 0.0000000000M;
                xRabC = 0.0000000000M;
                xRabD = 0.0000000000M;
                xRabE = 0.0000000000M;

                xFk_CenovnikArtikal_TekuciVazeci = 0;
                xTNC_TekuciVazeci = 0.0000000000M;
                xFaktor_TekuciVazeci = 0.0000000000M;
                xProcMarze_TekuciVazeci = 0.0000000000M;
                xProdajnaCenaBezPDV_TekuciVazeci = 0.0000000000M;
                xProdajnaCenaPDV_TekuciVazeci = 0.0000000000M;
            }

            public void SetKlakulacija(DataRow dr)
            {
                // Clearing first means that a null row, or a row whose reading fails partway,
                // never leaves values from a previous call.
                AnulirajKalkulacija();

                // With a null row the method returns with every value cleared and raises no error.
                if (dr != null)
                {
                    // Columns are read strictly in this order. Any exception, such as a column
                    // name missing from the row's table, jumps to the empty catch. Fields read
                    // before the failing column keep their new values, the rest stay cleared, and
                    // the caller is not told.
                    try
                    {
                        // Every column passes through ToString first, so a DBNull cell reaches the
                        // converter as an empty string; the number that comes back is whatever
                        // EpConvert makes of that text.
                        xFk_Artikal = ec.Convert2Int32(dr["Fk_Artikal"].ToString());
                        xSifra_Artikal = ec.Convert2Int32(dr["Sifra_Artikal"].ToString());
                        // Text columns are copied as is, so a DBNull cell yields an empty string,
                        // the same as the cleared state.
                        xNaziv_Artikal = dr["Naziv_Artikal"].ToString();
                        xFk_JME = ec.Convert2Int32(dr["Fk_JME"].ToString());
                        xSifra_JME = ec.Convert2Int32(dr["Sifra_JME"].ToString());
                        xNaziv_JME = dr["Naziv_JME"].ToString();
                        xFk_Cenovnik = ec.Convert2Int32(dr["Fk_Cenovnik"].ToString());
                        xFk_ST_186 = ec.Convert2Int32(dr["Fk_ST_186"].ToString());
                        xFk_Cenovnik_Predlog = ec.Convert2Int32(dr["Fk_Cenovnik_Predlog"].ToString());
                        xFk_ST_186_Predlog = ec.Convert2Int32(dr["Fk_ST_186_Predlog"].ToString());
                        xFk_PoreskaStopa = ec.Convert2Int32(dr["Fk_PoreskaStopa"].ToString());
                        xSifra_PoreskaStopa = ec.Convert2Int32(dr["Sifra_PoreskaStopa"].ToString());
                        xNaziv_PoreskaStopa = dr["Naziv_PoreskaStopa"].ToString();
                        // Stored exactly as converted; no scaling or rounding happens here.
                        xProcenatPoreskaStopa = ec.Convert2Decimal(dr["ProcenatPoreskaStopa"].ToString());
                        xFk_CenovnikArtikal = ec.Convert2Int32(dr["Fk_CenovnikArtikal"].ToString());
                        xFk_CenovnikArtikal_Predlog = ec.Convert2Int32(dr["Fk_CenovnikArtikal_Predlog"].ToString());
                        // TNC, Faktor, ProcMarze and the two ProdajnaCena values are each taken
                        // from their own column. Nothing here derives one from another, so they
                        // agree only as far as the source row does.
                        xTNC = ec.Convert2Decimal(dr["TNC"].ToString());
                        xFaktor = ec.Convert2Decimal(dr["Faktor"].ToString());
                        xProcMarze = ec.Convert2Decimal(dr["ProcMarze"].ToString());
                        xProdajnaCenaBezPDV = ec.Convert2Decimal(dr["ProdajnaCenaBezPDV"].ToString());
                        xProdajnaCenaPDV = ec.Convert2Decimal(dr["ProdajnaCenaPDV"].ToString());
                        // The _Predlog columns follow the same pattern as the plain ones, with a
                        // separate field for each.
                        xTNC_Predlog = ec.Convert2Decimal(dr["TNC_Predlog"].ToString());
                        xFaktor_Predlog = ec.Convert2Decimal(dr["Faktor_Predlog"].ToString());
                        xProcMarze_Predlog = ec.Convert2Decimal(dr["ProcMarze_Predlog"].ToString());
                        xProdajnaCenaBezPDV_Predlog = ec.Convert2Decimal(dr["ProdajnaCenaBezPDV_Predlog"].ToString());
                        xProdajnaCenaPDV_Predlog = ec.Convert2Decimal(dr["ProdajnaCenaPDV_Predlog"].ToString());
                        xMinMarza = ec.Convert2Decimal(dr["MinMarza"].ToString());
                        xMinMarzaTranzit = ec.Convert2Decimal(dr["MinMarzaTranzit"].ToString());
                        xFk_VrstaProdUslova = ec.Convert2Int32(dr["Fk_VrstaProdUslova"].ToString());
                        xNaziv_VrstaProdUslova = dr["Naziv_VrstaProdUslova"].ToString();
                        // RabA to RabE are five independent columns, stored without any bounds or
                        // ordering check.
                        xRabA = ec.Convert2Decimal(dr["RabA"].ToString());
                        xRabB = ec.Convert2Decimal(dr["RabB"].ToString());
                        xRabC = ec.Convert2Decimal(dr["RabC"].ToString());
                        xRabD = ec.Convert2Decimal(dr["RabD"].ToString());
                        xRabE = ec.Convert2Decimal(dr["RabE"].ToString());

                        // The _TekuciVazeci columns come last, so a failure anywhere above leaves
                        // all six of them at zero.
                        xFk_CenovnikArtikal_TekuciVazeci = ec.Convert2Int32(dr["Fk_CenovnikArtikal_TekuciVazeci"].ToString());
                        xTNC_TekuciVazeci = ec.Convert2Decimal(dr["TNC_TekuciVazeci"].ToString());
                        xFaktor_TekuciVazeci = ec.Convert2Decimal(dr["Faktor_TekuciVazeci"].ToString());
                        xProcMarze_TekuciVazeci = ec.Convert2Decimal(dr["ProcMarze_TekuciVazeci"].ToString());
                        xProdajnaCenaBezPDV_TekuciVazeci = ec.Convert2Decimal(dr["ProdajnaCenaBezPDV_TekuciVazeci"].ToString());
                        xProdajnaCenaPDV_TekuciVazeci = ec.Convert2Decimal(dr["ProdajnaCenaPDV_TekuciVazeci"].ToString());
                    }
                    catch
                    {
                    }
                }

            }

            /// <summary>
            /// Get-only properties. Each one returns the field last written by SetKlakulacija or by
            /// the clearing step, with no computation or conversion.
            /// </summary>
            public int Fk_Artikal
            {
                get { return xFk_Artikal; }
            }

            public int Sifra_Artikal
            {
                get { return xSifra_Artikal; }
            }

            public string Naziv_Artikal
            {
                get { return xNaziv_Artikal; }
            }

            public int Fk_JME
            {
                get { return xFk_JME; }
            }

            public int Sifra_JME
            {
                get { return xSifra_JME; }
            }

            public string Naziv_JME
            {
                get { return xNaziv_JME; }
            }

            public int Fk_Cenovnik
            {
                get { return xFk_Cenovnik; }
            }

            public int Fk_ST_186
            {
                get { return xFk_ST_186; }
            }

            public int Fk_Cenovnik_Predlog
            {
                get { return xFk_Cenovnik_Predlog; }
            }

            public int Fk_ST_186_Predlog
            {
                get { return xFk_ST_186_Predlog; }
            }

            public int Fk_PoreskaStopa
            {
                get { return xFk_PoreskaStopa; }
            }

            public int Sifra_PoreskaStopa
            {
                get { return xSifra_PoreskaStopa; }
            }

            public string Naziv_PoreskaStopa
            {
                get { return xNaziv_PoreskaStopa; }
            }

            /// <summary>
            /// Returns the decimal as converted from its column, so it reads zero both when the row
            /// held zero and when loading stopped before this column.
            /// </summary>
            public decimal ProcenatPoreskaStopa
            {
                get { return xProcenatPoreskaStopa; }
            }

            public int Fk_CenovnikArtikal
            {
                get { return xFk_CenovnikArtikal; }
            }

            public int Fk_CenovnikArtikal_Predlog
            {
                get { return xFk_CenovnikArtikal_Predlog; }
            }

            /// <summary>
            /// A zero here does not tell apart a zero in the row, a null row, or a read that failed
            /// before reaching this column.
            /// </summary>
            public decimal TNC
            {
                get { return xTNC; }
            }

            public decimal Faktor
            {
                get { return xFaktor; }
            }

            public decimal ProcMarze
            {
                get { return xProcMarze; }
            }

            public decimal ProdajnaCenaBezPDV
            {
                get { return xProdajnaCenaBezPDV; }
            }

            public decimal ProdajnaCenaPDV
            {
                get { return xProdajnaCenaPDV; }
            }

            /// <summary>
            /// Properties for the _Predlog group sit alongside the plain group, so a caller can
            /// read both sets from the same loaded row.
            /// </summary>
            public decimal TNC_Predlog
            {
                get { return xTNC_Predlog; }
            }

            public decimal Faktor_Predlog
            {
                get { return xFaktor_Predlog; }
            }

            public decimal ProcMarze_Predlog
            {
                get { return xProcMarze_Predlog; }
            }

            public decimal ProdajnaCenaBezPDV_Predlog
            {
                get { return xProdajnaCenaBezPDV_Predlog; }
            }

            public decimal ProdajnaCenaPDV_Predlog
            {
                get { return xProdajnaCenaPDV_Predlog; }
            }

            /// <summary>
            /// MinMarza and MinMarzaTranzit are only stored here; this class never compares them
            /// with ProcMarze or any other value.
            /// </summary>
            public decimal MinMarza
            {
                get { return xMinMarza; }
            }

            public decimal MinMarzaTranzit
            {
                get { return xMinMarzaTranzit; }
            }

            public int Fk_VrstaProdUslova
            {
                get { return xFk_VrstaProdUslova; }
            }

            public string Naziv_VrstaProdUslova
            {
                get { return xNaziv_VrstaProdUslova; }
            }

            /// <summary>
            /// RabA to RabE are exposed one by one, with no collection or index access.
            /// </summary>
            public decimal RabA
            {
                get { return xRabA; }
            }

            public decimal RabB
            {
                get { return xRabB; }
            }

            public decimal RabC
            {
                get { return xRabC; }
            }

            public decimal RabD
            {
                get { return xRabD; }
            }

            public decimal RabE
            {
                get { return xRabE; }
            }

            /// <summary>
            /// The _TekuciVazeci properties complete the third group and read zero whenever the row
            /// lacked any column listed before them.
            /// </summary>
            public int Fk_CenovnikArtikal_TekuciVazeci
            {
                get { return xFk_CenovnikArtikal_TekuciVazeci; }
            }

            public decimal TNC_TekuciVazeci
            {
                get { return xTNC_TekuciVazeci; }
            }

            public decimal Faktor_TekuciVazeci
            {
                get { return xFaktor_TekuciVazeci; }
            }

            public decimal ProcMarze_TekuciVazeci
            {
                get { return xProcMarze_TekuciVazeci; }
            }

            public decimal ProdajnaCenaBezPDV_TekuciVazeci
            {
                get { return xProdajnaCenaBezPDV_TekuciVazeci; }
            }

            /// <summary>
            /// Last property of the holder; it has no setter, so changing this value means calling
            /// SetKlakulacija with a new row.
            /// </summary>
            public decimal ProdajnaCenaPDV_TekuciVazeci
            {
                get { return xProdajnaCenaPDV_TekuciVazeci; }
            }
        }

    }
}
