/*
 * Reads localized names (NazivU) for the active language from a name table, keyed by the owning
 * record's foreign key. One shared instance serves every table. The table and key column names are
 * static and reset on each Instance call, so NadjiPoID and NazivTabele use whatever the most
 * recent call set.
 */
using System;
using System.Data;
using Albeno.Brokeri.Interfejsi;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems;

namespace Albeno.Brokeri
{
    public class NazivUBroker : BrokerApstraktna
    {
        private static NazivUBroker instance = null;
        private static string NAZIV_TABELE = "m_Naziv_U";
        private static string NAZIV_FK_ID = "fk_ID";

        private NazivUBroker()
        {             
        }

        /// <summary>
        /// Resets the names to the default table m_Naziv_U and key column fk_ID, undoing any names
        /// set by the two-argument overload.
        /// </summary>
        public static NazivUBroker Instance()
        {
            if (instance == null)
                instance = new NazivUBroker();
            NAZIV_TABELE = "m_Naziv_U";
            NAZIV_FK_ID = DEFAULT_NAZIV_FK_ID;
            return NazivUBroker.instance;
        }

        /// <summary>
        /// Points the shared instance at another name table and key column; the choice lasts until
        /// the next Instance call of either form.
        /// </summary>
        public static NazivUBroker Instance(string nazivTabele, string nazivFKKolone)
        {
            if (instance == null)
            {
                instance = new NazivUBroker();
            }
            NAZIV_TABELE = nazivTabele;
            NAZIV_FK_ID = nazivFKKolone;
            return NazivUBroker.instance;
        }

        protected override string NazivTabele
        {
            get { return NAZIV_TABELE; }
        }

        private const string DEFAULT_NAZIV_FK_ID = "fk_ID";
        private const string STARI_PK_ID = "Stari_Pk_Id";
        private const string NAZIV_SKR = "Naziv_Skr";
        private const string NAZIV = "naziv";

        /// <summary>
        /// Each column is read only if the result contains it and its value is not null, so tables
        /// without Naziv_Skr or Stari_Pk_Id still load. Errors are logged as warnings and then
        /// rethrown.
        /// </summary>
        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, 
                                                                ref Albeno.DomenskiModel.Interfejsi.IDomenskiObjekat domObj)
        {

            try
            {
                NazivU domenskiObj = (NazivU)domObj;
                Albeno.Systems.Naziv naz = new Systems.Naziv();

                if (dr.Table.Columns.Contains(NAZIV))
                    if (!dr.IsNull(NAZIV))
                        naz.Originalni = (dr[NAZIV]).ToString();                    

                if (dr.Table.Columns.Contains(NAZIV_SKR))
                    if (!dr.IsNull(NAZIV_SKR))
                        naz.Skraceni = (dr[NAZIV_SKR]).ToString();

                if (dr.Table.Columns.Contains(STARI_PK_ID))
                    if (!dr.IsNull(STARI_PK_ID))
                        domenskiObj.StariId = Convert.ToInt32(dr[STARI_PK_ID]);

                domenskiObj.Naziv = naz;
            }
            catch (Exception exc)
            {
                LastError.LogWarningUEventLog(exc.Message + 
                                                " Detalji:" + exc.StackTrace);
                throw exc;
            }
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new NazivU();
        }

        public NazivU NadjiPoID(long fkID)
        {

            try
            {
                // Built from the table and key names currently set on the shared instance, and
                // filtered to the active language.
                string upit = "SELECT * FROM " + NAZIV_TABELE + " WHERE " + NAZIV_FK_ID + " = " + fkID + " AND jezik_id = " + Init.AktivanJezik.ID;
                return (NazivU)this.IzvrsiUpit(upit);
            }
            catch (Exception exc)
            {
                LastError.LogWarningUEventLog(exc.Message +
                                              " Detalji:" + exc.StackTrace);
                throw exc;
            }
        }
    }
}
