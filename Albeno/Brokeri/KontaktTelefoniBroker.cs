/*
 * Reads a business partner's contact phone numbers from the m_PartnerPodatak table. It supplies
 * its base broker with the table name, a new KontaktTelefon for each row, and the copy of column
 * podatak into BrojTelefona.
 */
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;
using System.Collections;
using System.Data.SqlClient;
using System.Data;

namespace Albeno.Brokeri
{
    public class KontaktTelefoniBroker : BrokerApstraktna
    {
        private const string SP_UPDATE = "spUpdateKontaktTelefon";
        private static KontaktTelefoniBroker _instance=null;


        #region Konstruktor

        private KontaktTelefoniBroker()
        {
        }

        /// <summary>
        /// The first call creates the instance and every later call returns that same object. The
        /// private constructor leaves this as the only way to get one.
        /// </summary>
        public static KontaktTelefoniBroker Instance()
        {
            if (_instance == null)
                _instance = new KontaktTelefoniBroker();
            return _instance;
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new KontaktTelefon();
        }

        #endregion // Konstruktor
        

        public ArrayList FindAllKontaktTelefone(long poslovniPartnerID)
        {
            // The partner ID is formatted straight into the condition text. A call with 42 keeps
            // rows where fk_partner = 42 and FK_ST_6 is one of the three listed codes.
            string condition = string.Format
                (" (FK_ST_6 = '23' OR FK_ST_6='24' OR FK_ST_6='25') AND fk_partner = {0}", poslovniPartnerID);
            return FindAllByCondition(condition);
        }

        protected override string NazivTabele
        {
            get { return "m_PartnerPodatak"; }
        }

        protected override void UcitajVrstuUObjekatKonkretna(System.Data.DataRow dr, ref IDomenskiObjekat domObj)
        {
            KontaktTelefon kt = (KontaktTelefon)domObj;

            // A DBNull in podatak becomes an empty string through ToString.
            kt.BrojTelefona = dr["podatak"].ToString();
        }
    }
}
