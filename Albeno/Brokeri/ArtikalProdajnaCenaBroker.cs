/*
 * Maps rows of the p_ArtikalProdajnaCena table to ProdajnaCena objects and finds the current price
 * of an article. One shared instance is reached through Instance(). NadjiPoIDArtikla builds a
 * query for the newest active row whose start date is not after today, runs it through
 * IzvrsiOpstiUpit and converts the first row with LoadRowIntoObject. When a row is mapped, a null
 * column leaves the matching property unchanged, and the tax rate is looked up through the
 * PoreskaStopaBroker singleton.
 */
using System;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems.ErrorHandling;
using System.Data;
using Albeno.PoslovneKlase;
using Albeno.Domen;

namespace Albeno.Brokeri
{
    public class ArtikalProdajnaCenaBroker : BrokerApstraktna
    {
        private const string AKCIZA_PROCENAT = "akciza_procenat";
        private const string VP_CENA = "prodajna_cena_BP";
        private const string KOLICINA  = "vazi_za_kolicinu";
        private const string FK_ARTIKAL = "fk_artikal";

        private const string MP_CENA = "mp_cena";
        private const string DATUM_OD = "datum_cenavazi_od";

        /// <summary>
        /// Created on the first Instance() call and reused by every later call.
        /// </summary>
        private static ArtikalProdajnaCenaBroker instance = null;

        private ArtikalProdajnaCenaBroker()
        {
        }

        public static ArtikalProdajnaCenaBroker Instance()
        {
            if(instance == null)
                instance = new ArtikalProdajnaCenaBroker();

            return instance;
        }

        protected override string NazivTabele
        {
            get { return "p_ArtikalProdajnaCena"; }
        }

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            try
            {
				PoslovneKlase.ProdajnaCena pc = (PoslovneKlase.ProdajnaCena)domObj;

				if (!dr.IsNull(AKCIZA_PROCENAT))
					pc.AkcizaProcenat = Convert.ToInt32(dr[AKCIZA_PROCENAT]);

                if (!dr.IsNull(VP_CENA))
					pc.VPCena = Convert.ToDecimal(dr[VP_CENA]);

                if (!dr.IsNull(MP_CENA))
					pc.MPCena = Convert.ToDecimal(dr[MP_CENA]);

                if (!dr.IsNull(KOLICINA))
					pc.VaziZaKolicinu = Convert.ToDecimal(dr[KOLICINA]);
                
                // This column is not checked with IsNull, so a null fk_poreskaStopa makes
                // Convert.ToInt64 throw, and the exception reaches the caller.
                pc.PoreskaStopa = (IPoreskaStopa)PoreskaStopaBroker.Instance().NadjiPoID(Convert.ToInt64(dr["fk_poreskaStopa"]));
            }
            catch (Exception)
            {
                throw;                
            }
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new PoslovneKlase.ProdajnaCena();
        }

		public PoslovneKlase.ProdajnaCena NadjiPoIDArtikla(Artikal art)
		{
            // With active rows dated earlier this month and last week, the row from last week is
            // returned; a row dated tomorrow or with s_neaktivan = 1 is skipped.
            string upit = "SELECT TOP 1 * FROM {0} WHERE {1}  = {2} AND s_neaktivan = 0 " +
                "AND datum_cenavazi_od <= '{3}' ORDER BY Datum_CenaVazi_od desc";

            string izvrsitelj = String.Format(upit, NazivTabele, FK_ARTIKAL, art.Id, DateTime.Now.ToString("yyyy-MM-dd"));
			
			try
			{
				DataSet ds = this.IzvrsiOpstiUpit(izvrsitelj);
				if (DataSetImaPodataka(ds))
				{
					if (ds.Tables[0].Rows.Count > 0)
					{
						DataRow dr = ds.Tables[0].Rows[0];
						return(PoslovneKlase.ProdajnaCena)LoadRowIntoObject(dr);
					}

				}
			}
			catch (Exception ex)
			{
				// A failure is logged as a warning and the method returns null, the same result as
				// when no price row matches.
				LastError.LogWarningUEventLog("NadjiPoIDArtikla  " + ex.Message + " Detalji: " + ex.StackTrace);
			}

			return null;
			
        }
      
    }
}
