/*
 * Looks up the default place of the current user's organisational unit as soon as an instance is
 * created. A procedure returns the unit for the active company, user and language. Its first value
 * is then passed to SetujOpstePodatke against "m_mesto" to fill the code, name and primary key
 * exposed by the three getters. If the lookup returns no table or row, or throws, the getters keep
 * the empty-string and zero defaults.
 */
using System.Data;
using AltaZo;
using AltaZo.Data;
using Albeno.Init;
using Albeno.DomenskiModel;
using AltaZo.Util;

namespace AltaZo.Misc
{
    public class MestoPrometaDobara
    {
        string sifraMPD = string.Empty;
        string nazivMPD = string.Empty;
        int pkidMPD = 0;

        public MestoPrometaDobara()
        {
            // The lookup runs inside the constructor, so every new instance makes a database call.
            FillMestaPrometaDobara();
        }

        private void FillMestaPrometaDobara()
        {
            try
            {
                string m_OrgJedinica = string.Empty;

                string SP_KreirajDataset = "sp_VratiMestoDefaultOrgJedinice";
                DataSet userDataConfig = epDataObjects.KreirajDatasetPodaci(SP_KreirajDataset,
                        new object[,] {
                                          { "@sifra_preduzeca", AktivnoPreduzece.Sifra },
                                          { "kor_id", AktivanKorisnik.ID },
                                          { "@jezik_id", AktivanJezik.ID },
                                      }
                    );
                if (userDataConfig.Tables.Count > 0)
                {
                    if (userDataConfig.Tables[0].Rows.Count > 0)
                    {
                        // Only the first column of the first row is used, and any other rows are
                        // ignored.
                        m_OrgJedinica = userDataConfig.Tables[0].Rows[0][0].ToString();
                        SetujOpstePodatke podaci2 = new SetujOpstePodatke();
                        podaci2.SetOpstiPodaci(m_OrgJedinica, "m_mesto");
                        // The code is stored as text whatever type SetujOpstePodatke gives it.
                        this.sifraMPD = podaci2.Sifra.ToString();
                        this.nazivMPD = podaci2.Naziv;
                        this.pkidMPD = podaci2.PkId;
                    }
                }
            }
            catch
            {

            }
        }

        public string SifraMPD
        {
            get
            {
                return sifraMPD;
            }
        }
        public string NazivMPD
        {
            get
            {
                return nazivMPD;
            }
        }
        public int PkIdMPD
        {
            get
            {
                return pkidMPD;
            }
        }
    }
}
