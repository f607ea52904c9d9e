using System;
using System.Data;
using AltaZo.Data;

namespace AltaZo.Util
{
    public class SetujOpstePodatkePartner : AltaZo.Misc.OpstiPodaci
    {
         /// <summary>
         /// Name of the stored procedure that SetujObjekat runs; it gets both a text code and an
         /// id, and the overloads below fill only one of them.
         /// </summary>
         private string KojaSp = "sp_VratiRSPartner_ID_SIFRA";
         private EpConvert ec = new EpConvert();
         

         public SetujOpstePodatkePartner()
         {
            
         }

         
        private void AnulirajParametre()
        {
           
        }

        /// <summary>
        /// Looks up by text code, passing 0 as the id parameter.
        /// </summary>
        public void SetOpstiPodaci(string sifra_nvar)
        {
            SetujObjekat(sifra_nvar, 0);
        }

        /// <summary>
        /// Looks up by id, passing string.Empty as the text code parameter.
        /// </summary>
        public void SetOpstiPodaci(int id)
        {
            SetujObjekat(string.Empty, id);
        }

        private void SetujObjekat(string sifra,int id)
        {
            // Clears the inherited fields first, so after a reader error, an empty result or an
            // exception they stay in their cleared state rather than keeping a previous partner's
            // values.
            AnulirajOpstePodatke();
            try
            {
                AltaZo.Data.EpDataClient ep = new AltaZo.Data.EpDataClient(BazneKlase.Setuj.pConnectionString);
                ep.Parameters.Add("@Sifra_Preduzeca", SqlDbType.Int).Value = Albeno.Init.AktivnoPreduzece.Sifra;
                ep.Parameters.Add("@jezik_id", SqlDbType.Int).Value = Albeno.Init.AktivanJezik.ID;
                ep.Parameters.Add("@sifra_nvar", SqlDbType.NVarChar).Value = sifra;
                ep.Parameters.Add("@Id", SqlDbType.Int).Value = id;
                EpDataReader k = ep.ExecuteReader(KojaSp);
                if (!k.IsError)
                {
                    if (!k.NemaPodataka)
                    {       
                        // Reads the first row by column position: 0 is the key, 1 the numeric
                        // code, 2 the alpha code and 3 the name, with trailing spaces trimmed from
                        // the text columns.
                        PkId = ec.Convert2Int32(k.Fields[0].ToString());
                        Sifra = ec.Convert2Int32(k.Fields[1].ToString());
                        SifraAlfa = k.Fields[2].ToString().TrimEnd();
                        Naziv = k.Fields[3].ToString().TrimEnd();
                    }

                }
                
            }

            catch (Exception err)
            {
                // Exceptions are shown to the user and swallowed, so callers get no signal beyond
                // the cleared fields.
                Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(err.Message);
            }


        }


    }

    /// <summary>
    /// Holds an Errors object together with a partner data object, both set once in the constructor
    /// and exposed read-only.
    /// </summary>
    public class ErrorsPartner
    {
        private SetujOpstePodatkePartner epPartnerPodaci;
        private AltaZo.Data.Errors errors ;

        public ErrorsPartner(Errors error, SetujOpstePodatkePartner eppartnerpodaci)
        {
            errors = error;
            epPartnerPodaci = eppartnerpodaci;
        }

        public AltaZo.Data.Errors ERROR
        {
            get{ return errors;}
        }

        public SetujOpstePodatkePartner EPPartnerPodaci
        {
           get{return epPartnerPodaci;} 
        }

      

    }

}
