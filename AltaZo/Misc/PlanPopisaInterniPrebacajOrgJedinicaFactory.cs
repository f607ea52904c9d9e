/*
 * Decides whether the plan-popisa check is active and hands out the matching implementation. Both
 * the active check and the document-type list are keyed on the static configuration item held in
 * ss. Create counts active configuration rows for that item and returns the real checker when
 * there is at least one, otherwise the do-nothing variant. VratiVrstaDokumentaPlaniraniPopisi
 * lists the document types configured under the same item.
 */
using System;
using System.Collections.Generic;
using AltaZo.Data;
using System.Data;
using AltaZo.Util;
using Albeno.Init;

namespace AltaZo.Misc
{
    public class PlanPopisaInterniPrebacajOrgJedinicaFactory
    {
        static int ss = 6348;
        const string sp_VratiStaticneStavkeKonfiguracija_NazivDokumenta = "sp_VratiStaticneStavkeKonfiguracija_NazivDokumenta";
        /// <summary>
        /// Maps each row to OpstiPodaci: "id" becomes PkId, "Parametar1" becomes SifraAlfa and
        /// "Naziv_dokumenta" becomes Naziv. There is no try block here, so procedure errors reach
        /// the caller.
        /// </summary>
        public static IList<OpstiPodaci> VratiVrstaDokumentaPlaniraniPopisi()
        {
            const string SP_KreirajDataset = sp_VratiStaticneStavkeKonfiguracija_NazivDokumenta;
            DataTable dt = epDataObjects.KreirajDatasetPodaci(SP_KreirajDataset,
                        new object[,] {
                                          { "@sifra_preduzeca", AktivnoPreduzece.Sifra },
                                          { "@fk_StaticnaStavka", ss },
                                          { "@jezik_id", AktivanJezik.ID},
                                      }
                    ).Tables[0];
            IList<OpstiPodaci> lst = new List<OpstiPodaci>();
            OpstiPodaci ost = null;
            foreach (DataRow item in dt.Rows)
            {
                ost = new OpstiPodaci();
                ost.PkId = Konverter.KonvertujObjekatInt(item["id"]);
                ost.SifraAlfa = item["Parametar1"].ToString();
                ost.Naziv = item["Naziv_dokumenta"].ToString();
                lst.Add(ost);
            }
            return lst;
        }


        /// <summary>
        /// Each call runs a new count query, so the result follows the current configuration.
        /// </summary>
        public IPlanPopisaInterniPrebacajOrgJedinica Create()
        {
            if (DaLiKontrolaKonfiguracija())
                return new PlanPopisaInterniPrebacajOrgJedinica();
            else
                return new PlanPopisaInterniPrebacajOrgJedinicaNone();
        }

        public bool DaLiKontrolaKonfiguracija()
        {
            bool retVal = false;
            // Only rows with Neaktivnost = 0 are counted.
            string s = "SELECT COUNT(*) FROM  Galromex.dbo.s_StaticneStavkeKonfiguracija ssk where ssk.Neaktivnost = 0 and  ssk.FK_StaticneStavke = " + ss;
            try
            {
                Object obj = epDataObjects.VratiPodatakExecuteText(s);
                if (Konverter.KonvertujObjekatInt(obj) > 0)
                    retVal = true;
            }
            catch { }
            // A query failure leaves false, so errors select the do-nothing implementation.
            return retVal;
        }

        /// <summary>
        /// Reports whether the newest active row in m_OrgJedinicaPlanPopisa has a positive Pk_Id.
        /// Create does not call it.
        /// </summary>
        public bool DaLiKontrolaPodatak()
        {
            bool retVal = false;
            string s = "SELECT TOP 1 Pk_Id FROM [Galromex].[dbo].[m_OrgJedinicaPlanPopisa] WHERE [Neaktivnost] = 0 order by 1 desc";
            try
            {
                Object obj = epDataObjects.VratiPodatakExecuteText(s);
                if (Konverter.KonvertujObjekatInt(obj) > 0)
                    retVal = true;
            }
            catch { }
            return retVal;
        }


    }
}
