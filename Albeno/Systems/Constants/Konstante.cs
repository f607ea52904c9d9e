/*
 * Sealed, non-instantiable set of compile-time constants: user-facing message texts, configuration
 * key names, two text delimiters and a Windows message code. Because each value is const, it is
 * copied into the calling code at compile time, so a changed value takes effect only after those
 * callers are rebuilt.
 */
using Albeno.Systems.ErrorHandling;
using System.Windows.Forms;

namespace Albeno.Systems.Constants
{
    /// <summary>
    ///	Konstante.cs
    /// Opšte napomene, konstante, sistemska poruka
    /// </summary>
    /// 
    public sealed class Konstante
    {
        /// <summary>
        /// The _NULL messages report that a required context value, such as the active company,
        /// language, user or business year, has not been set.
        /// </summary>
        public const string PREDUZECE_NULL = "Aktivno preduzece niije postavljeno";
        public const string AKTIVAN_JEZIK_NULL = "Aktivan jezik nije postavljen";
        public const string ZIRORACUN_NULL = "Unesite vrednost za broj žiro računa"; 
        public const string KOMITENT_NEMA_DEF_USLOVE_PRODAJE = "Komitent nema definisane uslova prodaje.";
        public const string KOMITENT_BLOKIRAN = "Komitent je blokiran.";
        public const string AKTIVAN_KORISNIK_NULL = "Aktivan korisnik nije postavljen";
        public const string STRING_PRAZAN = "Trazeni podatak nije unet"; 
        public const string KONEKCIJA_NIJE_OTVORENA = "Otvaranje konekcije nije uspesno ";
        /// <summary>
        /// The embedded \n splits the message onto two lines where it is displayed, as in several
        /// messages below.
        /// </summary>
        public const string SIFRA_NULL = "Sifra ne moze biti prazna.\nUnesite šifru.";
        public const string STAVKA_JE_PRETHODNO_STORNIRANA = "Stavka je prethodno stornirana.\nNije moguce stornirati stavku više puta";
        /// <summary>
        /// Together with the next message, this describes the allowed percentage range of 0 to 100
        /// inclusive, while the check itself is made by the code that raises them.
        /// </summary>
        public const string PROCENAT_MANJI_OD_NULA = "Procenat ne može biti manji od nula";
        public const string PROCENAT_VECI_OD_MAX = "Procenat ne može biti veći od 100";
        public const string AKTIVNA_POSLOVNA_GODINA_NULL = "Aktivna poslovna godina nije postavljena";
        public const string PODATAK_NE_POSTOJI_U_EVIDENCIJI = "Podatak ne postoji u evidenciji";
        public const string VREDNOST_PP_NULL = "Vrednost poslovnog partnera je null.";        
        /// <summary>
        /// The text names the configuration tag SifraOrganizacioneJedinice, which matches
        /// SIFRA_ORGANIZACIONA_JEDINICA, so renaming that key means editing this message too.
        /// </summary>
        public const string ORG_JEDINICA_NE_POSTOJI = "Organizaciona jedinica navedena u konfiguracionom fajlu ne postoji u bazi. \nResenje: Proverite da li ste u konfiguracionom fajlu upisali ispravan podatak u tag-u SifraOrganizacioneJedinice";        
        public const string GALROMEX_PORUKE="Galromex poruka";  
        public const string NEGATIVNO_STANJE_ZALIHA="Negativno stanje zaliha.";
        public const string PRIHVATATE_STAVKU="Prihvatate stavku?";
       
        public const string KREIRANJE_SQL_PARAM_NIJE_USPESNO="Kreiranje parametara za SP nije uspešno izvršeno";

        /// <summary>
        /// Configuration file extension, including the leading dot.
        /// </summary>
        public const string CONFIG_EXTENZIJA= ".config";                
        public const string ALBENO = "Albeno";
        /// <summary>
        /// Event log source name, so changing it files new entries under a different source.
        /// </summary>
        public const string EVENT_LOG_SOURCE_GALROMEX = "Galromex";
        public const string BROJ_GRESKE_NEPOZNAT="Broj greske nepoznat";

          
        public const string NEMA_PODATAKA_ZA_STAMPU="Nema podataka za štampanje";        
        
        public const string TIP_CENE_NEPOZNAT="Tip cene nepoznat";
        /// <summary>
        /// The quantity messages differ between zero, below zero and nothing entered, so pick the
        /// one that matches the failed check.
        /// </summary>
        public const string KOLICINA_NULA="Kolicina ima vrednost nule";
        public const string KORISNIK_NIJE_RADNIK_PREDUZECA= "Nepoznat radnik preduzeca.\nZa prijavljenog korisnika nije definisan radnik u odgovarajućem preduzeću";        
        /// <summary>
        /// Field and line delimiters are two-character sequences, so splitting must match both
        /// characters; for example, a~^b~# holds fields a and b on one line.
        /// </summary>
        public const string DelimiterEF = "~^";//End Firld 
        public const string DelimiterEL = "~#"; //End Line
        public const string GRESKA_PRI_KONVERTOVANJU_PODATAKA = "Greška pri konvertovanju podatka";
        public const string VIDETI_EVENT_LOG = "Za detaljni opis videti EventLog";
        public const string NEMA_PODATAKA = "Nema podataka.";
        /// <summary>
        /// Question texts for confirmation prompts, each ending in a question mark.
        /// </summary>
        public const string UNOS_DOKUMENTA_DA_NE="Da li želite da poništite unos trenutnog dokumenta?";
        public const string KOLICINA_NA_NULA_DA_NE="Da li ste sigurni da želite da sve količine postavite na nula?";
        public const string IZABERITE_POSLOVNOG_PARTNERA = "Izaberite poslovnog partnera";
        public const string IZABERITE_ORG_JEDINICU = "Izaberite organizacionu jedinicu";
        public const string IZABERITE_ROBNU_GRUPU = "Izaberite robnu grupu";
        public const string KOLICINA_NE_ODGOVARA_KOMERC_PAKOVANJU = "Količina ne odgovara komercijalnom pakovanju";
        public const string SNIMANJE_NEUSPESNO = "Snimanje nije uspešno izvršeno";
        public const string POGRESNO_UNETA_KOLICINA = "Jedna ili više kolona sadrže pogrešno unetu količnu";
        /// <summary>
        /// Label ending in a colon, placed in front of a reason text.
        /// </summary>
        public const string RAZLOG="Razlog:";
        public const string KOMITENT_NEMA_DEF_KREDITNI_LIMIT = "Komitent nema definisan kreditni limit, ili kreditni limit ima vrednost nula";

        public const string DOKUMENT_JE_ZAKLJUCAN = "Dokument je zakljucan !!!";
        public const string DOKUMENT_NE_SADRZI_PODATKE = "Dokument ne sadrži podatke";
        
        public const string KOLICINA_NULA_NIJE_DOZVOLJENO="Količina ne može biti manja od nula";
        public const string KOLICINA_NIJE_UNETA = "Niste unetli količine ili sve količine imaju vrednost nula";
        public const string OPERACIJA_USPESNO="Operacija uspešno izvršena";
        public const string OPERACIJA_NIJE_USPESNO="Operacija nije uspešno izvršena";
        
        public const string PARTNER_NIJE_PRONADJEN = "Poslovni partner nije pronađen";
        /// <summary>
        /// Starts with \n so it can be appended to another message: KOMITENT_BLOKIRAN +
        /// NASTAVITI_DA_NE shows the block message with the question on its own line.
        /// </summary>
        public const string NASTAVITI_DA_NE="\nDa li želite da nastavite ?";

        public const string PARAMETAR_NULL="Parametar mora imati vrednost i ne moze biti null";
        public const string PODRAZUMEVAJUCI_DOKUMENT_NIJE_KONFIGURISAN="Podrazumevajuci dokument nije dobro konfigurisan";

        
        
        /// <summary>
        /// Constants ending in _TAG hold key names looked up in configuration, not the settings
        /// themselves, so they must match the keys written in the configuration file.
        /// </summary>
        public const string ARHIVA_PATH_TAG = "ArhivaPath";
        public const string WEB_SERVER_URL_TAG = "WebServer";
        /// <summary>
        /// Also begins with \n for appending, whereas INTERNA_GRESKA ends with spaces so that it
        /// can sit in front of following text.
        /// </summary>
        public const string ADMIN_KONTAKT = "\nKontaktirajte svog administratora aplikacije";
        public const string INTERNA_GRESKA = "[Interna greška]  ";        
        public const string SEC_KORISNIK_NEMA_PRAVO_PRETRAGE_PO_PREZIMENU = "Korisnik nema dovoljno privilegija za pretragu po prezimenu nosioca kartice";
        public const string FUNKCIONALNOST_NEMA_DOVOLJNO_PRIVILEGIJE = "\nPristup ovaj funkcionalnosti nije dozvoljen.\nKontaktirajte svog administratora aplikacije";
        /// <summary>
        /// 0x100 is the Windows WM_KEYDOWN message code, for comparison against Message.Msg in
        /// message handling.
        /// </summary>
        public const int WM_KEY_DOWN = 0x100;
        public const string JE_UKLJUCENA_PROVERA_ZA_VAGU_TAG = "ProveraArtiklaZaVagu";
        /// <summary>
        /// The text names column fk_partner of table s_PreduzeceParam as the place where the link
        /// is stored.
        /// </summary>
        public const string POSLOVNI_PARTNER_NIJE_DEFININISAN_ZA_PREDUZECE = "Preduzeće nije povezano sa poslovnim partnerom.\nRešenje: ubaciti id u fk_partner tabele s_PreduzeceParam";        
        public const string ARTIKAL_NEMA_DEFINISANU_JEDINICU_MERE = "Artikal nema definisanu ni osnovnu ni dopunsku jedinicu mere";
        public const string PARAMETAR_NE_POSTOJI = "Parametar ne postoji u kolekciji";
        public const string STAVKA_NIJE_MOGUCE_MENJATI_STORNIRANU_STAVKU="Nije moguce menjati storniranu stavku";

        public const string PARTNER_NIJE_DODELJEN = "Poslovni partner nije dodeljen dokumentu";
        /// <summary>
        /// A string sentinel, not a number, so compare it as text against a value's string form
        /// "-1".
        /// </summary>
        public const string NEDEFINISANA_STATICNA_STAVKA = "-1";
        /// <summary>
        /// Ends with a colon, ready for the unknown lexeme's text to follow.
        /// </summary>
        public const string NEPOZNATA_LEKSEMA="<nepoznata leksema>:";

        public const string NEMA_PODATAK_U_ZAGLAVLJU_DOKUMENTA="Nema podataka u zaglavlju dokumenta";
        public const string NEMA_PODATAKA_U_NALOGU_ZA_OTPREMU = "Nema podataka u nalogu za otpremu.\nMoguća razlog je da su sve stavke stornirane";

        public const string ZAKLJUCAVANJE_NEUSPESNO = "Zaključavanje dokumenta nije uspešno izršeno";

        public const string DOKUMENT_NIJE_USPESNO_NADJEN = "Dokument nije uspešno učitan";

        public const string HELP_PATH_TAG = "HelpPath";
        public const string HELP_NAME_TAG = "HelpName";
        public const string DOWNLOAD_PATH_TAG = "DownloadPath";
        public const string LOG_FILE_PATH_TAG = "LogFilePath";
        public const string TEMPLATES_PATH_TAG = "TemplatesPath";
        public const string PROVERI_VERZIJU_TAG = "ProveriVerziju";
        public const string TRENUTNI_JEZIK_TAG = "ID_Trenutni_Jezik";
        public const string POSLOVNA_GODINA_TAG = "PoslovnaGodina";
        public const string EAN_KONFIG_TAG = "EAN";
        public const string PROVERA_ZALIHA_TAG = "ProveriZalihe";
        public const string IDEA_INIT = "IdeaInit";
        public const string CONN_STRING_TAG = "DBConnStr";
        public const string USER_ID_TAG = "UserID";
        public const string LICENCE_SERVER_IP_TAG = "LicenceServerIP";
        public const string SIFRA_ORGANIZACIONA_JEDINICA = "SifraOrganizacioneJedinice";
        public const string SIFRA_PREDUZECA_TAG = "SifraPreduzeca";
        /// <summary>
        /// Key name for a password entry; the constant holds only the key, not a password.
        /// </summary>
        public const string SIFRA_TAG = "Password";        
        public const string ARTIKA_NIJE_POSTAVLJEN = "Artikal nije postavljen";
        public const string TESTIRANJE_TAG = "TestMod";
        public const string PREKORACEN_BONITET_KUPOVINE = "Prekoračen bonitet kupovine";
        public const string NEW_VERSION_PATH = "NewVersionPath";

        public const string IS_ENCRYPT = "Encrypt";
        public const string ZEBRA_NAZIV = "ZebraWms2";
        public const string GALROMEX_CONFIGURATION_TYPE = "GalromexConfigurationType";
        public const string GALROMEX_VISUAL_STYLE_TYPE = "GalromexVisualStyleType";
        public const string IS_ID_PREFIX_LEXEM_MSG="PrefixLexMsg";
        #region Fiskali fajlovi

        //FiksliFajlovi
        public const string SRFIS_ESIR_PATH = "ESIRpath";
        /// <summary>
        /// Key names for fiscal output settings (ESIR path and port, printer port, baud rate, paper
        /// size), stored as names in the same way as the tags above.
        /// </summary>
        public const string SRFIS_ESIR_PORT = "ESIRport";
        public const string SRFIS_PRINTER_PORT = "PrinterPort";
        public const string SRFIS_BAUD_RATE = "BaudRate";
        public const string SRFIS_PAPER_SIZE = "PaperSize";
        #endregion

        /// <summary>
        /// The private constructor together with sealed leaves no way to create or derive an
        /// instance, so members are reached through the class name.
        /// </summary>
        private Konstante()
        {
        }
    }
}
