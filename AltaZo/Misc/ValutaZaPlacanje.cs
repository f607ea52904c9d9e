/*
 * Holds a payment currency's ID, code and name, fills them with the active company's default
 * currency, and looks up an exchange rate for the current moment. Both lookups call
 * epDataObjects.KreirajDatasetPodaci with a stored procedure and read only the first row of its
 * first table. FillDefault swallows every exception, while VratiKursValute falls back to a rate of
 * 1.
 */
using System;
using System.Data ;
using System.Windows.Forms;
using BazneKlase;
using Albeno;
using AltaZo.Data;

namespace AltaZo.Misc
{
    [Serializable]
    public class ValutaZaPlacanje
    {
        int pk_ID;
        public int Pk_Id { get { return pk_ID; } set { pk_ID = value; } }

        string sifra;
        public string Sifra { get { return sifra; } set { sifra = value; } }

        string naziv;
        public string Naziv { get { return naziv; } set { naziv = value; } }

        public void FillDefault()
        {
            try
            {
                string proc_name = "sp_PagePreduzeceParam";

                // The query is scoped by the active company's code and ID and the active language
                // ID.
                DataTable dtPreduzeceParam = epDataObjects.KreirajDatasetPodaci(proc_name, new object[,] { { "@sifra_preduzeca", Albeno.Init.AktivnoPreduzece.Sifra }
                                                            , { "@jezik_id", Albeno.Init.AktivanJezik.ID }
                                                            , { "@id", (int)0 }
                                                            , { "@naziv", String.Empty }
                                                            , { "@smer", "D" }
                                                            , { "@broj", (int)24 }
                                                            , { "@Fk_Preduzece", Albeno.Init.AktivnoPreduzece.ID } }).Tables[0];

                // If the result has no rows, Rows[0] throws and all three properties keep their
                // old values; if a later column is missing, properties assigned before it keep
                // their new values.
                Sifra = dtPreduzeceParam.Rows[0]["SifraAlfaValuta"].ToString();
                Naziv = dtPreduzeceParam.Rows[0]["NazivValuta"].ToString();
                Pk_Id = Konverter.KonvertujObjekatInt(dtPreduzeceParam.Rows[0]["Fk_DefValuta"]);
            }
            catch { }
        }

        /// <summary>
        /// Returns the first cell of the first row for currency _VALUTA and rate kind koji_kurs;
        /// any failure, including an empty result, returns 1.
        /// </summary>
        public decimal VratiKursValute(string _VALUTA, string koji_kurs)
        {
            decimal val = 1;
            DataTable dtKurs = null;
            try
            {
                string proc_name = "sp_VratiKursValute";
                dtKurs = epDataObjects.KreirajDatasetPodaci(proc_name, new object[,] { { "@sifra_preduzeca", Albeno.Init.AktivnoPreduzece.Sifra }
                                                            , { "@VrstakursneListe", 0}
                                                            , { "@Fk_valuta", _VALUTA}
                                                            , { "@Datum", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")}
                                                            , { "@KOJI_KURS", koji_kurs}
                        }).Tables[0];

                val = Konverter.KonvertujObjekatDecimal(dtKurs.Rows[0][0]);
            }
            catch
            {
                val = 1;
            }
            return val;
        }
    }
}
