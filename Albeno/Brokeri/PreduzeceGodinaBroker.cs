/*
 * Broker for business years stored in s_PreduzeceGodina, with one lazily created instance. Loading
 * a row fills a PoslovnaGodina with start and end dates parsed from yyyyMMdd text, the year number
 * as its code, and the company ID. If the company's parameter row names a partner, that partner is
 * loaded through PoslovniPartnerBroker. NadjiPoID reuses the base lookup, and NadjiPoBrojuGodine
 * finds a year by company and year number, then reloads it by ID.
 */
using System;
using System.Data;
using System.Linq;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.Init;

namespace Albeno.Brokeri
{
    public class PreduzeceGodinaBroker : BrokerApstraktna
    {
        #region Constructor
        private PreduzeceGodinaBroker()
        {
        }
        public static PreduzeceGodinaBroker Instance()
        {
            if (instance == null)
                instance = new PreduzeceGodinaBroker();
            return instance;
        }
        #endregion
        #region ApstraktniMetodi

        protected override string NazivTabele
        {
            get { return NaziviTabela.PREDUZECE_GODINA_S; }
        }

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            try
            {
                // The cast requires domObj to be a PoslovnaGodina, which CreateDomainObject
                // supplies.
                PoslovnaGodina pg = (PoslovnaGodina)domObj;
                string datumOd = dr["datum_od"].ToString();
                string datumDo = dr["datum_do"].ToString();
                string format;
                try
                {
                    // Both date columns must hold exactly eight digits in year, month, day order;
                    // any other text makes ParseExact throw.
                    format = "yyyyMMdd";
                    pg.DatumOd = DateTime.ParseExact(datumOd, format, null);
                    pg.DatumDo = DateTime.ParseExact(datumDo, format, null);
                    ((DomenskiObjekat)pg).Sifra = Convert.ToInt64(dr["poslovna_Godina"]);
                }
                catch (Exception ex)
                {

                    throw ex;
                }
                // Looks up the company's parameter row to find the partner that represents the
                // company.
                string upit = string.Format("SELECT fk_Partner FROM [" + NazivBaze + "].dbo.s_PreduzeceParam WHERE fk_preduzece = {0}", Convert.ToInt32(dr["fk_preduzece"]));
                DataSet ds = IzvrsiOpstiUpit(upit);
                // The company is set from the year's own row, whether or not it has a parameter
                // row with a partner.
                if (!dr.IsNull("fk_preduzece"))
                    pg.PreduzeceID = Convert.ToInt64(dr["fk_preduzece"]);
                // Only the first parameter row is used; if there is none, the partner stays unset.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow drPreduzece = ds.Tables[0].Rows[0];
                    if (!drPreduzece.IsNull("fk_Partner"))
                    {
                        long fk_Partner = Convert.ToInt32(drPreduzece["fk_Partner"]);
                        pg.PoslovniPartner = (IPoslovniPartner)PoslovniPartnerBroker.Instance().NadjiPoID(fk_Partner);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new PoslovnaGodina();
        }
        #endregion
        #region CustomMethodes
        static PreduzeceGodinaBroker instance = null;

        public PoslovnaGodina NadjiPoID(long idPoslovneGodine)
        {
            return (PoslovnaGodina)NadjiPoIDOpsta(idPoslovneGodine);
        }

        /// <summary>
        /// Finder shaped like a delegate. parametri[0] must be a boxed int year and parametri[1] a
        /// boxed long company ID, because unboxing to any other type throws. The br argument is not
        /// used.
        /// </summary>
        public object NadjiPoBrojuGodine(IBroker br, params object[] parametri)
        {
           try
           {
               int godina = (int)parametri[0];
               long idPreduzeca = (long)parametri[1];
               string upit = "SELECT * from [" + NazivBaze + "].dbo." + NazivTabele + " WHERE fk_preduzece = {0} AND poslovna_godina = {1}";
               upit = string.Format(upit, idPreduzeca,godina);
               DataTable dt = GetTabeluIzDataSeta(IzvrsiOpstiUpit(upit));
               if (dt != null)
               {
                   if (dt.Rows.Count > 0)
                   {
                       // The first column of the first matching row is taken as the year's ID and
                       // reloaded through NadjiPoID; if nothing matches, the method returns null.
                       return NadjiPoID(Convert.ToInt32(dt.Rows[0][0]));
                   }
               }
               return null;
           }
           catch (Exception)
           {
               throw;
           }
        }
        #endregion
    }
}
