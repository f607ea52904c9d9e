/*
 * Holds database table names as string constants, so brokers refer to tables through one shared
 * place. ArtikalPakovanjeBroker and PreduzeceGodinaBroker take their table names from here.
 */
namespace Albeno.Brokeri
{
    /// <summary>
    /// Sealed and with a private constructor, so the class only holds constants and is never
    /// instantiated.
    /// </summary>
    public sealed class NaziviTabela
    {
        public const string M_RADNIK = "m_Radnik";
        public const string ARTIKAL_M = "m_Artikal";
        public const string ARTIKAL_U = "m_Artikal_U";
        public const string ARTIKA_PAKOVANJE_M = "m_ArtikalPakovanje";
        public const string ARTIKA_PRODAJNA_CENA_P = "p_ArtikalProdajnaCena";
        public const string KORISNIK_APLIKACIJE = "s_KorisnikApl";
        public const string MESTO_M = "m_Mesto";
        public const string NAZIV_U = "m_Naziv_U";
        public const string ORG_JEDINICA_M = "m_OrgJedinica";
        /// <summary>
        /// PARTNER_ZR and PARTNER_ZIRO_RACUN_M hold the same table name, so both point to one
        /// table.
        /// </summary>
        public const string PARTNER_ZR = "m_PartnerZiroRacun";
        public const string PARTNER_PODATAK_M = "m_PartnerPodatak";
        public const string PARTNER_U = "m_Partner_u";
        public const string POSLOVNI_PARTNER_M = "m_Partner";
        public const string PARTNER_ZIRO_RACUN_M = "m_PartnerZiroRacun";
        public const string PORESKA_STOPA_M = "m_PoreskaStopa";
        public const string ARTIKAL_EAN_KOD_M = "m_ArtikalEan";
        public const string S_PREDUZECE_PARAM = "s_PreduzeceParam";
        public const string PORESKA_STOPA_DATUM_M = "m_PoreskaStopaDatum";
        public const string PCP_PARTNER_PRODAJA_USLOV = "pcp_PartnerProdajaUslov";
        public const string PCP_PARTNER_PROD_USLOV_ARTIKAL = "pcp_PartnerProdUslovArtikal";

        public const string ROBNA_GRUPA_ARTIKAL_M = "m_RobnaGrupaArtikal";
        public const string STATICNE_STAVKE_S = "s_StaticneStavke";
        public const string ORG_JEDINICA_U = "m_OrgJedinica_u";
        public const string PCV_VALUTACIJA_ARTIKLA = "pcv_ValutacijaArtikal";
        public const string PCV_GRUPA_VALUTACIJE = "pcv_GrupaValutacije";
        public const string PREDUZECE_GODINA_S = "s_PreduzeceGodina";
        /// <summary>
        /// DokumentRTBroker returns this same name as its own literal rather than through this
        /// constant, so changing the value here does not reach that broker.
        /// </summary>
        public const string RT_DOKUMENT = "rt_Dokument";
        public const string RT_DOKUMENT_2 = "rt_Dokument_2";
        public const string S_VRSTA_DOKUMENTA = "s_VrstaDokument";
        public const string FORMA = "Forma";


        /// <summary>
        /// The private constructor blocks creating instances from outside the class.
        /// </summary>
        private NaziviTabela()
        {
        }
    }
}
