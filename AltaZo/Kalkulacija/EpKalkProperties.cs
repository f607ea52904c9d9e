/*
 * A settings holder for one calculation entry. Every property is a plain get/set over a private
 * field, with no validation, events or links between properties, so a value changes only when a
 * caller assigns it. The values cover price-list amounts and tax-rate numbers, caption strings for
 * labels and check boxes, foreign-currency data, article data, stored procedure names, display
 * precision and two dates. Category, Description and Browsable only affect how a property grid or
 * the designer lists a member; they change nothing at run time.
 */
using System;
using System.ComponentModel;

namespace AltaZo.Kalkulacija
{
    public class EpKalkProperties
    {

        /// <summary>
        /// Every starting value comes from a field initializer, and those run before this empty
        /// body, so a new instance is usable without further setup.
        /// </summary>
        public EpKalkProperties()
        {

        }

        #region PROPERTYS

        /// <summary>
        /// This field has no initializer, so it starts as default(DateTime), the minimum DateTime
        /// value. The validity and closing dates further down start from an explicitly constructed
        /// date instead.
        /// </summary>
        private DateTime xDatumDokumenta;
        /// <summary>
        /// Browsable(false) hides the property from a PropertyGrid and from the designer's property
        /// window, but code can still read and write it. Category groups the visible entries, and
        /// Description fills the grid's help pane.
        /// </summary>
        [Category("AlbeNo Properties")]
        [Description("Datum Dokumenta")]
        [Browsable(false)]
        public DateTime EpDatumDokumenta
        {
            get { return xDatumDokumenta; }
            set { xDatumDokumenta = value; }
        }
      
        /// <summary>
        /// The explicit zero is the same as the decimal default. The setter stores any value,
        /// negatives included, without rounding or a range check.
        /// </summary>
        private decimal xEpCenovnikMarzaVpc = 0;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Marzovnik VP")]
        public decimal EpCenovnikMarzaVpc
        {
            get { return xEpCenovnikMarzaVpc; }
            set { xEpCenovnikMarzaVpc = value; }
        }

        private decimal xEpCenovnikMarzaMpc = 0;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Marzovnik MP")]
        public decimal EpCenovnikMarzaMpc
        {
            get { return xEpCenovnikMarzaMpc; }
            set { xEpCenovnikMarzaMpc = value; }
        }

        /// <summary>
        /// Like every decimal here, it keeps the full precision it is given. The two decimal-place
        /// counts further down are only stored, and nothing in this class rounds with them.
        /// </summary>
        private decimal xCenovnikMpc = 0;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Kurs valute ako je devizni dokument")]
        public decimal EpCenovnikMpc
        {
            get { return xCenovnikMpc; }
            set { xCenovnikMpc = value; }
        }

        private decimal xCenovnikNovaMpc = 0;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("MPC cena iz Kalkulacije")]
        public decimal EpCenovnikNovaMpc
        {
            get { return xCenovnikNovaMpc; }
            set { xCenovnikNovaMpc = value; }
        }

        /// <summary>
        /// An integer tax-rate number. Zero is the starting value, and it can't be told apart from
        /// a zero that was assigned on purpose.
        /// </summary>
        private int xCenovnikNoviTbr = 0;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Tarifni broj prodaje  iz Kalkulacije")]
        public int EpCenovnikNoviTbr
        {
            get { return xCenovnikNoviTbr; }
            set { xCenovnikNoviTbr = value; }
        }

        private decimal xCenovnikVpc = 0;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Kurs valute ako je devizni dokument")]
        public decimal EpCenovnikVpc
        {
            get { return xCenovnikVpc; }
            set { xCenovnikVpc = value; }
        }

        private decimal xCenovnikNovaVpc = 0;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("VPC cena iz Kalkulacije")]
        public decimal EpCenovnikNovaVpc
        {
            get { return xCenovnikNovaVpc; }
            set { xCenovnikNovaVpc = value; }
        }

        private decimal xCenovnikVpcCista = 0;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Vpc cena iz cenovnika")]
        public decimal EpCenovnikVpcCista
        {
            get { return xCenovnikVpcCista; }
            set { xCenovnikVpcCista = value; }
        }

        /// <summary>
        /// This is the same kind of integer as EpCenovnikNoviTbr, and it also starts at zero. The
        /// two are kept separately and nothing here compares them.
        /// </summary>
        private int xCenovnikTbr = 0;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Tbr iz cenovnika")]
        public int EpCenovnikTbr
        {
            get { return xCenovnikTbr; }
            set { xCenovnikTbr = value; }
        }

        /// <summary>
        /// Starts false. The flag is only stored here, so whatever allows or blocks price changes
        /// has to read it.
        /// </summary>
        private bool xMenjaVpMPCenu = false;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Da li moze da se promeni VP ili MP cena kroz kalkulaciju")]
        public bool EpMenjaVpMPCenu
        {
            get { return xMenjaVpMPCenu; }
            set { xMenjaVpMPCenu = value; }
        }


        /// <summary>
        /// Caption strings start as empty strings, not null, so readers can call string members on
        /// them at once. The setters also accept null, and after that this no longer holds.
        /// </summary>
        private string xNazivCenovnik = string.Empty;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Naziv na group box-u sa Vp i Mp cenama")]
        public string EpNazivCenovnik
        {
            get { return xNazivCenovnik; }
            set { xNazivCenovnik = value; }
        }

        private string xNazivCenovnikMpc = string.Empty;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Naziv za Mp cenu")]
        public string EpNazivCenovnikMpc
        {
            get { return xNazivCenovnikMpc; }
            set { xNazivCenovnikMpc = value; }
        }

        private string xNazivCenovnikVpc = string.Empty;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Naziv za Mp cenu")]
        public string EpNazivCenovnikVpc
        {
            get { return xNazivCenovnikVpc; }
            set { xNazivCenovnikVpc = value; }
        }

        /// <summary>
        /// This caption and the next three are Browsable(true), unlike most members. They appear in
        /// the property grid under the same category and can be edited at design time.
        /// </summary>
        private string xNazivChkUnosVrednosti = string.Empty;
        [Category("AlbeNo Properties")]
        [Browsable(true)]
        [Description("Caption za check box unos vrednosti")]
        public string EpNazivChkUnosVrednosti
        {
            get { return xNazivChkUnosVrednosti; }
            set { xNazivChkUnosVrednosti = value; }
        }

        /// <summary>
        /// "" and string.Empty are the same value, so these initializers behave like the
        /// string.Empty ones above.
        /// </summary>
        private string xNazivChkDevizniIznosi = "";
        [Category("AlbeNo Properties")]
        [Browsable(true)]
        [Description("Caption za check box devizni iznosi ako je devizni dokument")]
        public string EpNazivChkDevizniIznosi
        {
            get { return xNazivChkDevizniIznosi; }
            set { xNazivChkDevizniIznosi = value; }
        }

        private string xNazivKurs = "";
        [Category("AlbeNo Properties")]
        [Browsable(true)]
        [Description("Caption za labelu kurs ako je devizni dokument")]
        public string EpNazivKurs
        {
            get { return xNazivKurs; }
            set { xNazivKurs = value; }
        }

        private string xNazivDatum = "";
        [Category("AlbeNo Properties")]
        [Browsable(true)]
        [Description("Caption za labelu datum kursa ako je devizni dokument")]
        public string EpNazivDatum
        {
            get { return xNazivDatum; }
            set { xNazivDatum = value; }
        }

        /// <summary>
        /// Free text, empty until it is assigned. This class never reads it.
        /// </summary>
        private string xNazivArtikla = "";
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Naziv artikla za koga vaze kalkulativni elementi")]
        public string EpNazivArtikla
        {
            get { return xNazivArtikla; }
            set { xNazivArtikla = value; }
        }

        /// <summary>
        /// A decimal quantity, so fractional units are allowed. Zero is the starting value, and
        /// nothing here rejects zero or a negative.
        /// </summary>
        private decimal xKolicinaArtikla = 0;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Kolicina artikla za koga vaze kalkulativni elementi")]
        public decimal EpKolicinaArtikla
        {
            get { return xKolicinaArtikla; }
            set { xKolicinaArtikla = value; }
        }

        private string xValuta = "";
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Sifra valute ako je devizni dokument")]
        public string EpValuta
        {
            get { return xValuta; }
            set { xValuta = value; }
        }

        /// <summary>
        /// Starts at zero and is not validated. Any code that divides by this rate has to handle
        /// the zero case itself.
        /// </summary>
        private decimal xKurs = 0;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Kurs valute ako je devizni dokument")]
        public decimal EpKurs
        {
            get { return xKurs; }
            set { xKurs = value; }
        }

        /// <summary>
        /// This is evaluated once, when the instance is built, with the current culture's short
        /// date pattern. The text therefore depends on regional settings and does not change if the
        /// object outlives the day. Because it is a string, assigning it does not check that it
        /// parses as a date.
        /// </summary>
        private  string xDatum = DateTime.Today.ToShortDateString();
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Datum kursa valute ako je devizni dokument")]
        public string EpDatum
        {
            get { return xDatum; }
            set { xDatum = value; }
        }

        private string xJmeArtikla = string.Empty;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Jedinica mere artikla")]
        public string EpJmeArtikla
        {
            get { return xJmeArtikla; }
            set { xJmeArtikla = value; }
        }
        
        /// <summary>
        /// Browsable(true), so the procedure name can be set at design time. Only the name is
        /// stored; nothing in this class runs or checks it.
        /// </summary>
        private string xKojaStorProcedura = string.Empty;
        [Category("AlbeNo Properties")]
        [Browsable(true)]
        [Description("Koja SP sluzi za podizanje kalkulacije")]
        public string EpKojaStorProcedura
        {
            get { return xKojaStorProcedura; }
            set { xKojaStorProcedura = value; }
        }

        /// <summary>
        /// The EAN counterpart of EpKojaStorProcedura. It is stored in the same way, with no link
        /// between the two in this class.
        /// </summary>
        private string xKojaStorProceduraEan = string.Empty;
        [Category("AlbeNo Properties")]
        [Browsable(true)]
        [Description("Koja SP sluzi za podizanje kalkulacije - preko eana artikla")]
        public string EpKojaStorProceduraEan
        {
            get { return xKojaStorProceduraEan; }
            set { xKojaStorProceduraEan = value; }
        }

        /// <summary>
        /// Holds the concatenated text exactly as it is assigned. This class neither builds nor
        /// splits it, so the separators and field order are set wherever it is produced and
        /// consumed.
        /// </summary>
        private string xCeneArtikla = "";
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Kalkulativni elementi za upis u bazu (konkateniran string)")]
        public string EpCeneArtikla
        {
            get { return xCeneArtikla; }
            set { xCeneArtikla = value; }
        }

        /// <summary>
        /// Starts false and is only stored. Nothing in this class picks between the two procedure
        /// names based on it.
        /// </summary>
        private bool xPoEanu = false;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Da li je se poziva SP-a za vracanje po eanu ili po sifri artikla")]
        public bool EpPoEanu
        {
            get { return xPoEanu; }
            set { xPoEanu = value; }
        }

        /// <summary>
        /// The count is stored as given, with no bounds check, and zero is the starting value. The
        /// same holds for the VP count below.
        /// </summary>
        private int xEpBrojDecimalaMPCene = 0;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Broj decimalnih mesta za prikaz MP cene")]
        public int EpBrojDecimalaMPCene
        {
            get { return xEpBrojDecimalaMPCene; }
            set { xEpBrojDecimalaMPCene = value; }
        }

        private int xEpBrojDecimalaVPCene = 0;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Broj decimalnih mesta za prikaz VP cene")]
        public int EpBrojDecimalaVPCene
        {
            get { return xEpBrojDecimalaVPCene; }
            set { xEpBrojDecimalaVPCene = value; }
        }

        /// <summary>
        /// Caption text for the validity-date field, empty until it is assigned.
        /// </summary>
        private string xEpNazivDatumaVaznostiOd = string.Empty;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Caption za polje datum vaznosti OD prikazane cene")]
        public string EpNazivDatumaVaznostiOd
        {
            get { return xEpNazivDatumaVaznostiOd; }
            set { xEpNazivDatumaVaznostiOd = value; }
        }

        /// <summary>
        /// Starts at a fixed constructed date rather than default(DateTime). A test for "not yet
        /// set" therefore has to compare against that same constructed date, not against
        /// DateTime.MinValue.
        /// </summary>
        private DateTime xEpDatumVaznostiOd = new DateTime(1900, 1, 1);
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Broj decimalnih mesta za prikaz VP cene")]
        public DateTime EpDatumVaznostiOd
        {
            get { return xEpDatumVaznostiOd; }
            set { xEpDatumVaznostiOd = value; }
        }

        private string xEpNazivDatumaZakljucenja = string.Empty;
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Caption za polje datum zakljucenja cene")]
        public string EpNazivDatumaZakljucenja
        {
            get { return xEpNazivDatumaZakljucenja; }
            set { xEpNazivDatumaZakljucenja = value; }
        }

        /// <summary>
        /// Holds a date and a time together. It starts at the same constructed value as
        /// EpDatumVaznostiOd, with the time part at midnight.
        /// </summary>
        private DateTime xEpDatumIVremeZakljucenja = new DateTime(1900, 1, 1);
        [Category("AlbeNo Properties")]
        [Browsable(false)]
        [Description("Datum zakljucenja prikazane cene")]
        public DateTime EpDatumIVremeZakljucenja
        {
            get { return xEpDatumIVremeZakljucenja; }
            set { xEpDatumIVremeZakljucenja = value; }
        }

        #endregion




    }
}
