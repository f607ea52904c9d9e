/*
 * Reads two integers by calling scalar SQL functions through BrokerPomocnaSO; both methods return
 * 0 when the call or the int cast fails.
 */
using System;

using System.Windows.Forms;

using BazneKlase;
using Albeno.SistemskeOperacije;
using Albeno.Systems.Enums;
using Albeno.Windows.Controls.GalromexDialogs;

namespace AltaZo.Util
{
    public class EpObjektiUgovor
    {
        public EpObjektiUgovor()
        {
        }

        public int GetTipVrstaUgovora(int FK_UGOVOR)
        {
            int IDTIPVRSTE = 0;
            try
            {
                IDTIPVRSTE = (int)new BrokerPomocnaSO().IzvrsiSqlFunkciju("GALROMEX", "fn_GetTipVrstaUgovora",
                    new object[] { FK_UGOVOR }, TipPovratneVrednostiFunkcije.Skalarno);
            }
            catch (Exception ex)
            {
                // Unlike GetUgovorDokument, a failure here is shown to the user in an error dialog
                // before 0 is returned.
                Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(ex.Message);
            }
            return IDTIPVRSTE;
        }


        public int GetUgovorDokument(int Fk_Ugovor, int Fk_Anex1, int Fk_Anex2, short STaMiTreba)
        {
            int v_id = 0;

            try
            {
                // The four arguments go to the function in this order; any exception, including a
                // result that is not a boxed int, is swallowed and 0 is returned.
                v_id = (int)new BrokerPomocnaSO().IzvrsiSqlFunkciju("GALROMEX", "fn_GetUgovorDokument",
                    new object[] { Fk_Ugovor, Fk_Anex1, Fk_Anex2, STaMiTreba }, TipPovratneVrednostiFunkcije.Skalarno);
            }
            catch { }
            return v_id;
        }


    }
}
