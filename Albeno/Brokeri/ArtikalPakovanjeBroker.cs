/*
 * Reads an article's packaging quantities from the m_ArtikalPakovanje table through one broker
 * instance, created lazily. Generic row loading does not work for this table: the row mapper does
 * nothing and creating a domain object throws. The one working method sends two SELECTs in a
 * single batch, one per packaging kind. Each returned row becomes a Pakovanje, gets its name from
 * the static items, and is added to the article.
 */
using System;
using System.Data;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems.Exceptions;
using Albeno.PoslovneKlase.Robno;

namespace Albeno.Brokeri
{
    public class ArtikalPakovanjeBroker : BrokerApstraktna
    {
        /// <summary>
        /// Shared instance, created on the first Instance() call and reused after that.
        /// </summary>
        private static ArtikalPakovanjeBroker instance = null;

        #region Constructor
        private ArtikalPakovanjeBroker()
        {
        }

        public static ArtikalPakovanjeBroker Instance()
        {
            if (instance == null)
                instance = new ArtikalPakovanjeBroker();
            return instance;
        }
        #endregion

        #region FunkcijeApstraktne
        protected override string NazivTabele
        {
            get
            {
                return NaziviTabela.ARTIKA_PAKOVANJE_M;
            }
        }

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
        }
        protected override IDomenskiObjekat CreateDomainObject()
        {
            // Because this throws, the base broker's generic find and load paths cannot build
            // objects for this table.
            throw new NotSupportedException();
        }
        #endregion
        #region FunkcijeStvarne

        public void UcitajKolicinuUKomercijalnomPakovanjuZaArtikal(ref Artikal art)
        {
            try
            { 
                // These are the two fk_st_32 values queried below; only packaging rows of one of
                // these kinds are read.
                const int kartSaPakovanjem = 157;
                const int KolKaSaPakovanjem = 158;
                // The article must implement IVrednosniObjekat, because its Id is read through
                // that cast; any other object throws InvalidCastException here.
                string upit = string.Format("SELECT Kolicina_U_Pakovanju,fk_st_32 FROM [" + NazivBaze + "].dbo." + NazivTabele + " WHERE fk_artikal ={0} AND FK_ST_32 = {1}", ((IVrednosniObjekat)art).Id, kartSaPakovanjem);
                string upit2 = string.Format("SELECT Kolicina_U_Pakovanju,fk_st_32 FROM [" + NazivBaze + "].dbo." + NazivTabele + " WHERE fk_artikal ={0} AND FK_ST_32 = {1}", ((IVrednosniObjekat)art).Id, KolKaSaPakovanjem);
                // Both statements go out as one batch, so the DataSet holds one table per SELECT.
                // Rows for 157 arrive in the first table and rows for 158 in the second, and the
                // outer loop visits them in that order.
                DataSet ds = IzvrsiOpstiUpit(upit + " " + upit2);
                foreach (DataTable tabela in ds.Tables)
				{
					foreach (DataRow dr in tabela.Rows)
					{
						{
							decimal kolicina = Convert.ToDecimal(dr["Kolicina_U_Pakovanju"]);
							int vrsta_Pakovanja = Convert.ToInt32(dr["fk_st_32"]);
                            Pakovanje pakovanje = new Pakovanje();
                            pakovanje.Kolicina = kolicina;
							// The Pakovanje Id is the packaging kind from fk_st_32, not the row
							// key; the same value is used to look up its name among the static
							// items.
							pakovanje.Id = vrsta_Pakovanja;
                            pakovanje.NazivPakovanja = ((DomenskiObjekatNaziv)StaticneStavkeBroker.Instance().NadjiPoID(vrsta_Pakovanja)).Naziv.Originalni;
                            art.UbaciPakovanje(pakovanje);
						}
					}
				}                
            }
            catch (Exception)
            {
                throw;
            }
                
        }
        
        #endregion
    }
}
