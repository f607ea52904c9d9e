/*
 * Provides one shared broker instance tied to the table m_ArtikalEan, with SIFRA set to Ean_kod,
 * building on BrokerApstraktna.
 */
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel;
using System.Data.SqlClient;
using System.Data;
namespace Albeno.Brokeri
{
    public class EANKodBroker : BrokerApstraktna
    {

        private const string VAZI_ZA_KOLICINU = "vazi_za_kolicinu";
        private EANKodBroker()
            : base()
        {
            SIFRA = "Ean_kod";
        }

        private static EANKodBroker instance = null;

        /// <summary>
        /// Builds the instance on the first call and returns that same object on later calls; the
        /// private constructor stops other code from creating more.
        /// </summary>
        public static EANKodBroker Instance()
        {
            if (instance == null)
                instance = new EANKodBroker();

            return instance;
        }
        
        /// <summary>
        /// Gives the base class the table name m_ArtikalEan.
        /// </summary>
        protected override string NazivTabele
        {
            get { return "m_ArtikalEan"; }
        }

        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
           
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return null;
        }
    }
}
