/*
 * Runs the plan-popisa check for a document against one stored procedure. The same procedure can
 * be read in three ways: as an error message, as a return code or as a result table. VratiProveru
 * picks the reading from the requested TipGreskeSqlPrekidProcedure and wraps a non-empty result in
 * ErrorTipGreskeSqlPrekidProcedure. VratiProveruImaZabranu always asks for the error-message
 * reading; when a message comes back it shows it in a modal dialog and returns true. The
 * document-id overload first reads the document's type, date and link fields with a text query.
 */
using System;
using System.Linq;
using AltaZo.Data;
using Albeno.Init;
using System.Windows.Forms;

namespace AltaZo.Misc
{
    public class PlanPopisaInterniPrebacajOrgJedinica : IPlanPopisaInterniPrebacajOrgJedinica
    {
        const string SP_VRATI_ORG_JEDINICA_PLAN_POPISA_PROVERA = "sp_VratiOrgJedinicaPlanPopisaProvera";
        const string HEADER_MESSAGE_DIALOG = "kontrola planiranih popisa";

        #region IPlanPopisaInterniPrebacajOrgJedinica Members

        public bool VratiProveruImaZabranu(System.Windows.Forms.IWin32Window owner, int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum, bool RadimKontrolu)
        {
            // Passing false skips the procedure call and the dialog entirely, so the document is
            // treated as allowed.
            if (!RadimKontrolu)
                return false;

            ErrorTipGreskeSqlPrekidProcedure err = VratiProveru(Fk_VrstaDokument, Fk_id_fk_st_28_2, Datum, TipGreskeSqlPrekidProcedure.RAISERROR);
            // Only a non-empty message counts as a ban. An empty string from the procedure makes
            // VratiProveru return null, so it is also treated as allowed.
            if (err != null && err.ERROR.Length > 0)
            {
                // The dialog is modal to owner and is disposed when it closes; true is returned
                // only after the user dismisses it.
                using (frmMessageFormInfo f = new frmMessageFormInfo(err.ERROR, HEADER_MESSAGE_DIALOG))
                    f.ShowDialog(owner);
                return true;
            }
            else
                return false;
        }
        public bool VratiProveruImaZabranu(System.Windows.Forms.IWin32Window owner, int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum)
        {
            return VratiProveruImaZabranu(owner, Fk_VrstaDokument, Fk_id_fk_st_28_2, Datum,true);
        }
        /// <summary>
        /// Only one branch matches the requested type. A branch that finds nothing falls through,
        /// and NONE matches no branch, so in both cases the method returns null. A non-null result
        /// therefore always means the check found something.
        /// </summary>
        public ErrorTipGreskeSqlPrekidProcedure VratiProveru(int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum, TipGreskeSqlPrekidProcedure TipGreskeSqlPrekidProcedure)
        {
            if (TipGreskeSqlPrekidProcedure == TipGreskeSqlPrekidProcedure.RAISERROR)
            {
                string raiserror = RaisError(Fk_VrstaDokument, Fk_id_fk_st_28_2, Datum);
                if (raiserror.Length > 0)
                    return new ErrorTipGreskeSqlPrekidProcedure(raiserror);
            }
            if (TipGreskeSqlPrekidProcedure == TipGreskeSqlPrekidProcedure.RETURN)
            {
                int ret = Return(Fk_VrstaDokument, Fk_id_fk_st_28_2, Datum);
                // A procedure return value of 0 means no finding, and any other value is wrapped.
                if (ret != 0)
                    return new ErrorTipGreskeSqlPrekidProcedure(ret);
            }
            if (TipGreskeSqlPrekidProcedure == TipGreskeSqlPrekidProcedure.SELECT)
            {
                System.Data.DataTable dt = Select(Fk_VrstaDokument, Fk_id_fk_st_28_2, Datum);
                // A null table from a failed Select, or an empty table, is treated as no finding.
                if (dt != null && dt.Rows.Count>0)
                    return new ErrorTipGreskeSqlPrekidProcedure(dt);
            }


            return null;
        }
        /// <summary>
        /// The short form defaults to the error-message reading.
        /// </summary>
        public ErrorTipGreskeSqlPrekidProcedure VratiProveru(int Fk_VrstaDokument , int Fk_id_fk_st_28_2 , DateTime Datum)
        {
            return VratiProveru(Fk_VrstaDokument, Fk_id_fk_st_28_2, Datum, TipGreskeSqlPrekidProcedure.RAISERROR);
        }
        #endregion

        #region VratiPodatke

        private string RaisError(int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum)
        {
            string SP_AzurirajPodatak = SP_VRATI_ORG_JEDINICA_PLAN_POPISA_PROVERA;
            string retVal;
            // The date is sent as an ISO-style string, so the value does not depend on the
            // client's culture settings.
            object[,] o_ObjectProcParams = new object[5, 2] {
                {"@jezik_id", AktivanJezik.ID},
                {"@Fk_VrstaDokument", Fk_VrstaDokument},
                {"@fk_id_fk_st_28_2", Fk_id_fk_st_28_2},
                {"@Datum",Datum.ToString("yyyy-MM-ddTHH:mm:ss")},
                {"@tipGreske", 0},
            };

            retVal = epDataObjects.AzurirajPodatakBezGreske_NeMoraUpis(SP_AzurirajPodatak,
                    o_ObjectProcParams);
            return retVal;
        }

        private int Return(int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum)
        {
            string error = string.Empty;
            string SP_AzurirajPodatak = SP_VRATI_ORG_JEDINICA_PLAN_POPISA_PROVERA;
            long ret;
            object[,] o_ObjectProcParams = new object[5, 2] {
                {"@jezik_id", AktivanJezik.ID},
                {"@Fk_VrstaDokument", Fk_VrstaDokument},
                {"@fk_id_fk_st_28_2", Fk_id_fk_st_28_2},
                {"@Datum",Datum.ToString("yyyy-MM-ddTHH:mm:ss")},
                {"@tipGreske", 1},
            };

            // The procedure's return value comes back as a long. Any message ends up in error,
            // which is not used here.
            ret = epDataObjects.AzurirajPodatakReturn_Value_SaGreskom(SP_AzurirajPodatak,
                    o_ObjectProcParams, "GALROMEX",
                    ref error, false);
            // The explicit cast keeps only the low 32 bits of the long.
            return (int)ret;
        }

        private System.Data.DataTable Select(int Fk_VrstaDokument, int Fk_id_fk_st_28_2, DateTime Datum)
        {
            System.Data.DataTable dt;
            try
            {
                string SP_AzurirajPodatak = SP_VRATI_ORG_JEDINICA_PLAN_POPISA_PROVERA;
                object[,] o_ObjectProcParams = new object[5, 2] {
                {"@jezik_id", AktivanJezik.ID},
                {"@Fk_VrstaDokument", Fk_VrstaDokument},
                {"@fk_id_fk_st_28_2", Fk_id_fk_st_28_2},
                {"@Datum",Datum.ToString("yyyy-MM-ddTHH:mm:ss")},
                {"@tipGreske", 1},
            };
                // Copy detaches the table from the returned DataSet. Any exception, including a
                // missing first table, yields null.
                dt = epDataObjects.KreirajDatasetErrorInfoPodaci(SP_AzurirajPodatak, o_ObjectProcParams, false, false).Tables[0].Copy();
            }
            catch
            {
                dt = null;
            }
            return dt;
        }
        #endregion

        /// <summary>
        /// Works from a document primary key. The id is concatenated into the query text, and a
        /// document with no row in rt_Dokument_2 makes Rows[0] throw, which is caught and gives
        /// false.
        /// </summary>
        public bool VratiProveruImaZabranu(IWin32Window owner, long Fk_Dokument)
        {
            string s = "select  RT.Fk_VrstaDokument,RT.Datum_Dokumenta,RT2.Fk_St_28_2,RT2.Fk_Id_Fk_St_28_2 from galromex.dbo.rt_Dokument RT inner join galromex.dbo.rt_Dokument_2 RT2 ON RT2.Fk_Dokument = RT.Pk_Id where RT.Pk_Id = " + Fk_Dokument;
            try
            {
                System.Data.DataRow dr = epDataObjects.VratiTableExecuteText(s).Rows[0];
                int Fk_VrstaDokument = Konverter.KonvertujObjekatInt(dr[0]);
                DateTime Datum_Dokumenta = Konverter.KonvertujObjekatDatum(dr[1]);
                int Fk_St_28_2 = Konverter.KonvertujObjekatInt(dr[2]);
                int Fk_Id_Fk_St_28_2 = Konverter.KonvertujObjekatInt(dr[3]);
                // Only documents whose Fk_St_28_2 equals 139 go through the check; all others
                // return false without calling the procedure.
                if (Fk_St_28_2 == 139)
                {
                    return VratiProveruImaZabranu(owner, Fk_VrstaDokument, Fk_Id_Fk_St_28_2, Datum_Dokumenta);
                }
            }
            catch
            { 
            }
            return false;
        }
    }
}
