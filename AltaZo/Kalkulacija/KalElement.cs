/*
 * Stores the numbers, flags, strings and decimals of one calculation element as plain properties
 * over private fields, with no logic between them. The constructor sets every field to zero, false
 * or an empty string and gives each instance its own EpKalElNow object. A new element therefore
 * starts with no null strings and a non-null EpKalElNow.
 */
using System;

namespace AltaZo.Kalkulacija
{
    public class KalElement
    {
        private Int32 xId;
        private Int32 xFk_VrstaDokumentSet;
        /// <summary>
        /// Redni_Broj_KalEle, Duzina_Polja, Duzina_Decimala and Zaokruzenje_Na are Int16, so they
        /// hold -32768 to 32767. Assigning an int needs an explicit cast, which wraps silently in
        /// an unchecked context.
        /// </summary>
        private Int16 xRedni_Broj_KalEle;
        private Int32 xFk_St_43;
        private string xNazivFk_St_43;
        private bool xDa_Li_Se_Prikazuje;
        private Int16 xDuzina_Polja;
        private Int16 xDuzina_Decimala;
        private Int16 xZaokruzenje_Na;
        private bool xDa_Li_Obavezno_Polje;
        private bool xDa_Li_Se_unosi;
	    /// <summary>
	    /// A decimal keeps the scale of its literal, so this default starts as zero with more
	    /// decimal places than the ten used for Vrednost, OpsegOd, OpsegDo and OldValueVrednost,
	    /// and it prints with all of them.
	    /// </summary>
	    private decimal xDefault_Vrednost;
        private string xProcedura_Def_Vred;
        private string xProcedura_Vraca_Vrednost;
        private string xProcedura_Browse;
        private string xIf_Polje;
        private string xIf_Operator;
        private string xIf_Uslov ;
        private string xIf_Then;
        private string xIf_Else;
        private string xFormula;
        private string xSkrNazivFk_St_43;
        private Decimal xVrednost;
        private string xPROCENAT;
        /// <summary>
        /// Nothing in this class checks OpsegOd against OpsegDo, checks Vrednost against either
        /// bound, or checks Vrednost against DaliMozeNegativno; the values are stored exactly as
        /// given.
        /// </summary>
        private bool xDaliMozeNegativno;
        private decimal xOpsegOd;
        private decimal xOpsegDo;
        /// <summary>
        /// Held apart from xVrednost. The class never copies one into the other, so it changes only
        /// when a caller sets it.
        /// </summary>
        private decimal xOldValueVrednost;

        /// <summary>
        /// A public field, not a property. It is null here and replaced by a new instance in the
        /// constructor, so it stays non-null unless a caller assigns null.
        /// </summary>
        public EpKalElNow EpKalElNow = null;


	/// <summary>
	/// The explicit empty strings are what keep the string properties from starting null; the
	/// numeric and bool assignments match the defaults the fields would have anyway.
	/// </summary>
	public KalElement()
	{
        
        xId = 0;  
        xFk_VrstaDokumentSet = 0;
        xRedni_Broj_KalEle = 0;
        xFk_St_43 = 0;
        xNazivFk_St_43 = string.Empty;
        xDa_Li_Se_Prikazuje = false;  
        xDuzina_Polja = 0;
        xDuzina_Decimala = 0;
        xZaokruzenje_Na = 0;
        xDa_Li_Obavezno_Polje = false;  
        xDa_Li_Se_unosi = false;  
        xDefault_Vrednost = 0.0000000000000000000m;
        xProcedura_Def_Vred = string.Empty;
        xProcedura_Vraca_Vrednost = string.Empty;
        xProcedura_Browse = string.Empty;
        xIf_Polje = string.Empty;
        xIf_Operator = string.Empty;
        xIf_Uslov = string.Empty;
        xIf_Then = string.Empty;
        xIf_Else = string.Empty;
        xFormula = string.Empty;
        xSkrNazivFk_St_43 = string.Empty;
        xVrednost = 0.0000000000m;
        xPROCENAT = string.Empty;
        xDaliMozeNegativno = false;
        xOpsegOd = 0.0000000000m;
        xOpsegDo = 0.0000000000m;
        xOldValueVrednost = 0.0000000000m;
        EpKalElNow = new EpKalElNow();
	}

        /// <summary>
        /// Every property passes straight through to its field with no validation. String setters
        /// accept null and so can undo the constructor's empty-string defaults.
        /// </summary>
        public Int32 Id { get { return xId; } set { xId = value; } }
        public Int32 Fk_VrstaDokumentSet { get { return xFk_VrstaDokumentSet; } set { xFk_VrstaDokumentSet = value; } }
        public Int16 Redni_Broj_KalEle { get { return xRedni_Broj_KalEle; } set { xRedni_Broj_KalEle = value; } }
        public Int32 Fk_St_43 { get { return xFk_St_43; } set { xFk_St_43 = value; } }
        public string NazivFk_St_43 { get { return xNazivFk_St_43; } set { xNazivFk_St_43 = value; } }
        public bool Da_Li_Se_Prikazuje { get { return xDa_Li_Se_Prikazuje; } set { xDa_Li_Se_Prikazuje = value; } }
        public Int16 Duzina_Polja { get { return xDuzina_Polja; } set { xDuzina_Polja = value; } }
        public Int16 Duzina_Decimala { get { return xDuzina_Decimala; } set { xDuzina_Decimala = value; } }
        public Int16 Zaokruzenje_Na { get { return xZaokruzenje_Na; } set { xZaokruzenje_Na = value; } }
        public bool Da_Li_Obavezno_Polje { get { return xDa_Li_Obavezno_Polje; } set { xDa_Li_Obavezno_Polje = value; } }
        public bool Da_Li_Se_unosi { get { return xDa_Li_Se_unosi; } set { xDa_Li_Se_unosi = value; } }
        public decimal Default_Vrednost { get { return xDefault_Vrednost; } set { xDefault_Vrednost = value; } }
        public string Procedura_Def_Vred { get { return xProcedura_Def_Vred; } set { xProcedura_Def_Vred = value; } }
        public string Procedura_Vraca_Vrednost { get { return xProcedura_Vraca_Vrednost; } set { xProcedura_Vraca_Vrednost = value; } }
        public string Procedura_Browse { get { return xProcedura_Browse; } set { xProcedura_Browse = value; } }
        public string If_Polje { get { return xIf_Polje; } set { xIf_Polje = value; } }
        public string If_Operator { get { return xIf_Operator; } set { xIf_Operator = value; } }
        public string If_Uslov { get { return xIf_Uslov; } set { xIf_Uslov = value; } }
        public string If_Then { get { return xIf_Then; } set { xIf_Then = value; } }
        public string If_Else { get { return xIf_Else; } set { xIf_Else = value; } }
        public string Formula { get { return xFormula; } set { xFormula = value; } }
        public string SkrNazivFk_St_43 { get { return xSkrNazivFk_St_43; } set { xSkrNazivFk_St_43 = value; } }
        public Decimal Vrednost { get { return xVrednost; } set { xVrednost = value; } }
        public string PROCENAT { get { return xPROCENAT; } set { xPROCENAT = value; } }
        public bool DaliMozeNegativno { get { return xDaliMozeNegativno; } set { xDaliMozeNegativno = value; } }
        public decimal OpsegOd { get { return xOpsegOd; } set { xOpsegOd = value; } }
        public decimal OpsegDo { get { return xOpsegDo; } set { xOpsegDo = value; } }
        public decimal OldValueVrednost { get { return xOldValueVrednost; } set { xOldValueVrednost = value; } }
       




    }
}
