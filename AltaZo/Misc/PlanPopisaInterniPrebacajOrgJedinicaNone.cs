/*
 * Stands in for the plan-popisa check when it is not configured. Every method reports no finding:
 * the checks return null and the ban queries return false. It makes no database call and shows no
 * dialog.
 */
using System;

namespace AltaZo.Misc
{
    public class PlanPopisaInterniPrebacajOrgJedinicaNone : IPlanPopisaInterniPrebacajOrgJedinica
    {
        #region IPlanPopisaInterniPrebacajOrgJedinica Members

        public ErrorTipGreskeSqlPrekidProcedure VratiProveru(int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum, TipGreskeSqlPrekidProcedure TipGreskeSqlPrekidProcedure)
        {
            return null;
        }

        public ErrorTipGreskeSqlPrekidProcedure VratiProveru(int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum)
        {
            return VratiProveru(Fk_VrstaDokument, Fk_id_fk_st_28_2, Datum,TipGreskeSqlPrekidProcedure.RAISERROR);
        }

        public bool VratiProveruImaZabranu(System.Windows.Forms.IWin32Window owner, int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum, bool RadimKontrolu)
        {
            return false;
        }

        public bool VratiProveruImaZabranu(System.Windows.Forms.IWin32Window owner, int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum)
        {
            // Delegates with RadimKontrolu true, but the five-argument overload returns false
            // regardless.
            return VratiProveruImaZabranu(owner,Fk_VrstaDokument,Fk_id_fk_st_28_2,Datum,true);
        }

        public bool VratiProveruImaZabranu(System.Windows.Forms.IWin32Window owner, long Fk_Dokument)
        {
            return false;
        }
        #endregion
    }
}
