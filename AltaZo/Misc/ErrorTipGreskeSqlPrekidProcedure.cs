/*
 * Wraps the outcome of the plan-popisa check procedure in one of three shapes: a result table, an
 * error text or a nonzero return code. The constructor that is called decides the shape and
 * records it in the tip field, so callers read tip first and then the matching getter. It also
 * holds the parameter pair of document type and document date for that check, with defaults of
 * zero and 01.01.1900.
 */
using System;

namespace AltaZo.Misc
{
    public class ErrorTipGreskeSqlPrekidProcedure
    {
        /// <summary>
        /// For the two shapes that were not chosen, the getters return these defaults: 0, null or
        /// an empty string.
        /// </summary>
        int ret = 0;
        System.Data.DataTable dat = null;
        string err = string.Empty;
        /// <summary>
        /// Starts as NONE, but each of the three constructors replaces it, so a constructed
        /// instance always reports SELECT, RAISERROR or RETURN.
        /// </summary>
        TipGreskeSqlPrekidProcedure tip = TipGreskeSqlPrekidProcedure.NONE;

        public ErrorTipGreskeSqlPrekidProcedure(System.Data.DataTable dat)
        {
            this.dat = dat;
            this.tip = TipGreskeSqlPrekidProcedure.SELECT;
        }

        public ErrorTipGreskeSqlPrekidProcedure(string err)
        {
            this.err = err;
            this.tip = TipGreskeSqlPrekidProcedure.RAISERROR;
        }
        public ErrorTipGreskeSqlPrekidProcedure(int ret)
        {
            this.ret = ret;
            this.tip = TipGreskeSqlPrekidProcedure.RETURN;
        }

        public int RETURN
        {
            get
            {
                return ret;
            }
        }

        public System.Data.DataTable DATA_TABLE
        {
            get
            {
                return dat;
            }
        }

        public string ERROR
        {
            get
            {
                return err;
            }
        }

        /// <summary>
        /// The property has the same name as its enum type, so inside this class the name refers to
        /// either one depending on context.
        /// </summary>
        public TipGreskeSqlPrekidProcedure TipGreskeSqlPrekidProcedure
        {
            get
            {
                return tip;
            }
        }
    }

    public class PlanPopisaInterniPrebacajOrgJedinicaParametri
    {
        public PlanPopisaInterniPrebacajOrgJedinicaParametri()
        {
            this.fk_vrsta_dokumenta = 0;

            // Sets the same date the field initializer below has already assigned.
            this.datum_dokumenta = Konverter.KonvertujObjekatDatum("01.01.1900");
        }
        public PlanPopisaInterniPrebacajOrgJedinicaParametri(int fk_vrsta_dokumenta, DateTime datum_dokumenta)
        {
            this.fk_vrsta_dokumenta = fk_vrsta_dokumenta;

            this.datum_dokumenta = datum_dokumenta;
        }
        int fk_vrsta_dokumenta = 0;
        public int FK_VRSTA_DOKUMENTA
        {
            get
            {
                return fk_vrsta_dokumenta;
            }
        }

        /// <summary>
        /// The initializer runs before either constructor body, so the two-argument constructor
        /// then overwrites it with the caller's date.
        /// </summary>
        DateTime datum_dokumenta = Konverter.KonvertujObjekatDatum("01.01.1900");
        public DateTime DATUM_DOKUMENTA
        {
            get
            {
                return datum_dokumenta;
            }
        }
    }
}
