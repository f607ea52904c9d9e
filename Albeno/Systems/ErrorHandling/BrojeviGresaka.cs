/*
 * Defines the numeric error and status codes the application reports, with S_OK as 0. Distinct
 * codes come first, some with explicit values and others following them implicitly. A final block
 * of alias names shares those values, so callers can use their own wording for an existing code.
 */
namespace Albeno.Systems.ErrorHandling
{
    public enum BrojeviGresaka
    {
        /// <summary>
        /// Members up to DOKUMENT_NIJE_USPESNO_NADJEN take implicit values 0 through 54 in order;
        /// for example PODATAK_NIJE_NADJEN is 15 and GENERALNA_GRESKA is 21. Inserting or removing
        /// a member in this run renumbers every later one, and every alias that points to it.
        /// </summary>
        S_OK,
        OPERACIJA_NIJE_USPESNO_IZVRSENA,
        DB_SQL_SP_PARAMETRI_NISU_UCITANI,
        ER_APP_INIT,
        ER_APP_CONFIG_FAJL,
        KORISNIK_NIJE_DEFINISAN,
        SEC_KORISNIK_JEZIK,
        /// <summary>
        ///     <para>Kolicina na stavki prelazi količinu u magacinu</para> 
        /// </summary>
        STAVKA_KOLICINA_ZALIHE,
        POSLOVNA_GODINA_NIJE_NADJENA,
        CONFIG_FAJL_NE_POSTOJI,
        CONFIG_FAJL_ORG_JED,
        ERR_POSTAVLJANJE_VREDNOSTI_PARAMETRA,
        STAVKA_DOK_NIJE_KREIRANA,
        TIP_ATRIBUTA_NEDOSTAJE,
        CITANJE_KALK_VREDNOSTI_GRESKA,
        PODATAK_NIJE_NADJEN,
        ARTIKAL_NE_POSTOJI_U_STAVCI,

        STAVKA_NEPOSTOJI_U_DOKUMENTU,
        ARTIKAL_SIFRA_NEGATIVNA,
        ARTIKAL_NIJE_PRONADJEN,
        KOLICINA_MANJA_OD_NULE,
        GENERALNA_GRESKA,
        DOK_NE_SADRZI_STAVKE,
        KOLICINA_NIJE_U_KOMERCIJALNOM_PAKOVANJU,
        PREMASEN_KREDITNI_LIMIT,
        OBAVEZAN_PODATAK_NIJE_UNET,
        VP_CENA_NIJE_DEFINISANA,
        PODATAK_MORA_BITI_NUMERICKI,
        ARTIKAL_VAGA_PODATAK_NIJE_UCITAN_USPESNO,
        STAMPA_USPESNO_ZAVRSENA,
        STAMPA_NIJE_USPESNO_ZAVRSENA,
        NEUSPELO_KREIRANJE_XSD_FAJLA,
        KONVERZIJA_U_DATUM_NEUSPESNA,
        INTERNA_KARTICA_NIJE_DEFINISANA,
        PARTNER_NIJE_VEZAN_ZA_KARTICU,
        PODRAZUMEVAJUCI_DOK_NIJE_POSTAVLJEN,
        STORNIRANJE_NIJE_USPESNO,
        KOLICINA_ZA_STORNIRANJE_VECA_OD_POSTOJECE,
        ARTIKAL_NE_PRIPADA_ROBNOJ_GRUPI,
        SQL_PRMS_NIJE_USPESNO_DOBIJEN,
        KORISNIK_APLIKACIJE_NIJE_VALIDAN,
        OSOBA_SA_PREZIMENOM_NE_POSTOJI,

        KOMITENT_NEMA_DEF_USLOVE_PRODAJE,
        KOMITENT_NEMA_DEF_KREDITNI_LIMIT,
        KOMITENT_BLOKIRAN,
        PODATAK_NE_POSTOJI_U_BAZI,
        SEC_KORISNIK_NEMA_PRAVO_PRETRAGE_PO_PREZIMENU,

        KORISNIK_NIJE_RADNIK_PREDUZECA,
        POSLOVNI_PARTNER_NIJE_DEFININISAN_ZA_PREDUZECE,

        ARTIKAL_NEMA_DEFINISANU_JEDINICU_MERE,
        PARAMETAR_NE_POSTOJI,
        NEMA_PODATAK_U_ZAGLAVLJU_DOKUMENTA,
        NEMA_PODATAKA_U_NALOGU_ZA_OTPREMU,
        PREKORACEN_BONITET_KUPOVINE,
        /// <summary>
        /// DOKUMENT_NIJE_USPESNO_NADJEN is 54. The implicit run must stay below 100, or it would
        /// share values with the explicit codes from 100 on.
        /// </summary>
        DOKUMENT_NIJE_USPESNO_NADJEN,
        /// <summary>
        ///     <para>Nije uspelo uspostavljanje konekcije sa bazom podataka.</para>
        /// </summary>
        ER_DB_CONNECTION_FAILED = 100,
        PODATAK_POSTOJI_U_BAZI = 111,
        /// <summary>
        /// Continues implicitly from 111, so this member is 112 and NEMA_PODATAKA_ZA_STAMPU is 115.
        /// </summary>
        ER_DB_SNIMANJE_NIJE_USPESNO,
        ERR_CONN_STRING_NOT_FOUND,
        ERR_KORISNIK_ODUSTAO_OD_SNIMANJA,
        NEMA_PODATAKA_ZA_STAMPU,
        ERR_DB_UCITAVANJE_PRM = 121,
        /// <summary>
        /// Follows 121, giving 122 here and 123 for the next member.
        /// </summary>
        STAVKA_JE_PRETHODNO_STORNIRANA,
        STAVKA_NIJE_MOGUCE_MENJATI_STORNIRANU_STAVKU,
        ERR_PP_NIJE_NADJEN = 202,
        SEC_POSLOVNA_GODINA_KORISNIK = 400,
        /// <summary>
        /// SEC_AKTIVNO_PREDUZECE and SEC_PODSISTEM_KORISNIK follow 400 as 401 and 402.
        /// </summary>
        SEC_AKTIVNO_PREDUZECE,
        SEC_PODSISTEM_KORISNIK,
        /// <summary>
        /// ZAHTEV_NIJE_OBRADJEN and PRAZNA_TABELA (below) are also return values of the
        /// card-holder lookup procedure.
        /// </summary>
        ZAHTEV_NIJE_OBRADJEN = 501,
        NeuspesnoEvidentiranjeKrajaWizela = 502,
        PreduzimanjeNalogaBezBonitetaShowRoom = 503,
        /// <summary>
        /// ERR_150, ERR_188 and ERR_228 have explicit values, so their place after 503 does not
        /// affect them. No other distinct member holds these numbers.
        /// </summary>
        ERR_150 = 150,
        ERR_188 = 188,
        ERR_228 = 228,
        // Names the callers use for codes above; every success name is S_OK (0).
        Success = S_OK,
        NEMA_GRESKE = S_OK,
        Nema_Greske = S_OK,
        BezGreske = S_OK,
        UPDATE_SUCCESSFUL = S_OK,
        INSERT_SUCCESSFUL = S_OK,
        GRESKA_SVE_U_REDU = S_OK,
        UspesnoIzvrsenaOperacija = S_OK,
        iProcess_Is_Sucessfully = S_OK,
        /// <summary>
        /// Each alias compiles to its target's number. A switch cannot list an alias and its target
        /// as separate cases, and Enum name lookup for a shared value may return either name.
        /// </summary>
        NeuspesnoIzvrsenaOperacija = OPERACIJA_NIJE_USPESNO_IZVRSENA,
        GalromexException = GENERALNA_GRESKA,
        Nepredvidjeno_NePokusavatPonovo = GENERALNA_GRESKA,
        PodatakNijeNadjen = PODATAK_NIJE_NADJEN,
        ArtikalNijeNadjen = ARTIKAL_NIJE_PRONADJEN,
        NegativnaKolicina = KOLICINA_MANJA_OD_NULE,
        KolicinaNeOdgovaraKomercijalnomPakovanju = KOLICINA_NIJE_U_KOMERCIJALNOM_PAKOVANJU,
        VPCenaNijeDefinisana = VP_CENA_NIJE_DEFINISANA,
        KomitentJeBlokiran = KOMITENT_BLOKIRAN,
        KomitentNemaDefinisanUslovOdobravanjaRobe = KOMITENT_NEMA_DEF_USLOVE_PRODAJE,
        NemaLimitaZaDaljuProdaju = KOMITENT_NEMA_DEF_KREDITNI_LIMIT,
        /// <summary>
        /// PartnerJePrekoracioBonitet equals PREMASEN_KREDITNI_LIMIT (24), not
        /// PREKORACEN_BONITET_KUPOVINE (53).
        /// </summary>
        PartnerJePrekoracioBonitet = PREMASEN_KREDITNI_LIMIT,
        /// <summary>
        /// PRAZNA_TABELA is 15, the same value as PodatakNijeNadjen, so the two cannot be told
        /// apart at run time.
        /// </summary>
        PRAZNA_TABELA = PODATAK_NIJE_NADJEN,
        GRESKA_POSTOJI = GENERALNA_GRESKA,
        GRESKA_NEMAARTIKALAEAN = ARTIKAL_NIJE_PRONADJEN,
        InvetarskaLista_ZalihaNegativna = STAVKA_KOLICINA_ZALIHE,
        POGRESAN_REZULTAT_VALIDACIJE_KORISNIKA = KORISNIK_APLIKACIJE_NIJE_VALIDAN,
        DumentNemaStavki = DOK_NE_SADRZI_STAVKE,
        StavkaNePostoji = STAVKA_NEPOSTOJI_U_DOKUMENTU,
        StavkaZaStorniranjeNePostoji = STAVKA_NEPOSTOJI_U_DOKUMENTU,
        NedovoljnaKolicinaZaStorniranje = KOLICINA_ZA_STORNIRANJE_VECA_OD_POSTOJECE,
        /// <summary>
        /// NIJE_MOGUCA_REALIZACIJA_STORNIRANE_STAVKE is 122, and the next alias is 123.
        /// </summary>
        NIJE_MOGUCA_REALIZACIJA_STORNIRANE_STAVKE = STAVKA_JE_PRETHODNO_STORNIRANA,
        ObjekatJeStornirani_NemoguceMenjatiAzurirati = STAVKA_NIJE_MOGUCE_MENJATI_STORNIRANU_STAVKU,
        NijeSetovanaPoslovnaGodina = POSLOVNA_GODINA_NIJE_NADJENA,
        NijePostavljenAktivanKorisnikAplikacije = KORISNIK_NIJE_DEFINISAN,
        NijeUcitanJezik = SEC_KORISNIK_JEZIK,
        KonfigDatotekaNijePostavljena = CONFIG_FAJL_NE_POSTOJI,
        PodrazumevajucaOrgJedNijeUBazi = CONFIG_FAJL_ORG_JED,
        AktivnaVrstaDokumentaNijePostavljena = PODRAZUMEVAJUCI_DOK_NIJE_POSTAVLJEN,
        /// <summary>
        /// Novi carries 54, the value of DOKUMENT_NIJE_USPESNO_NADJEN.
        /// </summary>
        Novi = DOKUMENT_NIJE_USPESNO_NADJEN
    }
}
