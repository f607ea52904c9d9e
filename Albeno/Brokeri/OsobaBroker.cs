/*
 * Adds name mapping on top of the base row loader for person brokers. The base creates and fills
 * the object, and then Ime, Prezime and the middle name are copied from whichever of those columns
 * the result set contains.
 */
using System.Data;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;

namespace Albeno.Brokeri
{
    public abstract class OsobaBroker : BrokerApstraktna
    {
        private const string IME = "Ime";
        private const string SREDNJEIME = "SrednjeIme";
        private const string SREDNJE_IME = "Srednje_Ime";

        private const string PREZIME = "Prezime";
        
        public OsobaBroker()
            : base()
        {
        }

        protected override IDomenskiObjekat LoadRowIntoObject(DataRow dr)
        {
            IDomenskiObjekat os = base.LoadRowIntoObject(dr);
            // The object built by the base loader must implement IOsoba, or this cast throws
            // InvalidCastException.
            IOsoba o = (IOsoba)os;

            if (dr.Table.Columns.Contains(IME))
                if (!dr.IsNull(IME)) o.Ime = dr[IME].ToString();
            if (dr.Table.Columns.Contains(PREZIME))
                if (!dr.IsNull(PREZIME)) o.Prezime = dr[PREZIME].ToString();
            // The middle name has no null check: DBNull.ToString gives an empty string. When both
            // column spellings exist, SrednjeIme wins.
            if (dr.Table.Columns.Contains(SREDNJEIME))
                o.SrednjeIme = dr[SREDNJEIME].ToString();
            else if (dr.Table.Columns.Contains(SREDNJE_IME))
                o.SrednjeIme = dr[SREDNJE_IME].ToString();
            return o;
        }
    }
}
