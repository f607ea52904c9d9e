/*
 * Reads application settings from the appSettings section through ConfigurationManager and exposes
 * them as static members, turning text into numbers, flags, enums and paths, with fallback values
 * where a read fails. The connection string is resolved in one place, GetConnStringIzConfigFajla.
 * It prefers the server override set by SetNazivServera, then the cached connString, then the
 * DBConnStr setting. The Formiraj methods and the NazivServera and NazivBaze getters split that
 * string on ';' and '=' to read or replace single values. When the Encrypt setting is "1",
 * credentials and several device settings are stored in the form made by VratiEnkriptovaniPodatak
 * and are decoded on read. Static fields also hold UI values (icon, login image, header color),
 * which keep whatever was last set for the life of the process.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Specialized;
using System.Windows.Forms;
using Albeno.Systems;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Helpers;
using Albeno.Systems.Exceptions;
using Albeno.Systems.Enums;
using System.Drawing;

namespace Albeno.Systems.Configurations
{
    /// <summary>
    /// Ova klasa sadrzi funkcije kojima rukujemo sa podesavanjima za celu aplikaciju.
    /// Svi metodi i proprety-i su statickog tipa tako da mozete koristiti
    /// xyz.NazivBaze umesto da pravite instancu klase
    /// </summary>
   
	public class AppSettingsHelper
	{
        /// <summary>
        /// Sentinel returned when a numeric setting is absent or cannot be converted; GetShort and
        /// GetInt32 also return it, narrowed to their own types.
        /// </summary>
        private const int NEPOZNATA_LONG_VREDNOST = -1;
        /// <summary>
        /// Cached appSettings collection, filled by the static constructor and refreshed on every
        /// read of UcitajSveConfigVrednosti; the JezikID, PoslovnaGodina, TypeOfGalromex,
        /// Encrypt-dependent and visual style getters read from it.
        /// </summary>
        private static NameValueCollection elementiUConfigFajla;
        /// <summary>
        /// Set to the same value as connStringIzCmdLinije by SetNazivServera; while it is empty,
        /// GetConnStringIzConfigFajla falls through to the DBConnStr setting.
        /// </summary>
        private static string connString = string.Empty;
        /// <summary>
        /// server parametar kao global variable da bi prenosio iz parametra sa startovanjem
        /// </summary>
        private static string nazivServera = String.Empty;
        private static string nazivServeraIzCmdLinije = String.Empty;
        /// <summary>
        /// Connection string rebuilt for a server chosen at startup; when it is not empty it takes
        /// precedence over every other source in GetConnStringIzConfigFajla,
        /// KonekcioniStringSaUserIDIPassword and NazivServera.
        /// </summary>
        private static string connStringIzCmdLinije = String.Empty;
        private static Icon applicationIcon = null; // moze da se setuje manuelno    
        /// <summary>
        /// Process-wide DataSet slot exposed through DS_INIT; this class only stores and returns it
        /// and never fills it itself.
        /// </summary>
        private static DataSet dsInit;

        #region KonstruktorHelpera

        /// <summary>
        /// Runs once before the first use of any static member and caches the settings collection
        /// through UcitajSveConfigVrednosti.
        /// </summary>
        static AppSettingsHelper()
        {
            try
            {
               elementiUConfigFajla = UcitajSveConfigVrednosti;
            }
            catch (Exception ex)
            {
                // A failure to read the configuration is only logged as a warning, so the type
                // still initializes and elementiUConfigFajla may stay null.
                LastError.UbaciNoviLog(BrojeviGresaka.ER_APP_CONFIG_FAJL, TipLogEventa.Upozorenje, ex.Message);
            }
 
        }
        
        #endregion
        #region Properties
        /// <summary>
        /// Plain static get/set holder; whatever a caller assigns is shared by all users of the
        /// class.
        /// </summary>
        public static DataSet DS_INIT
        {
            get
            {
                return dsInit;
            }
            set
            {
                dsInit = value;
            }
        }
        /// <summary>
        /// Dovlaci connection string iz konfigfajla
        /// </summary>
        /// <returns>Connection string iz konfigfajla. Posto je ovo jedna od vaznjih metoda
        /// pre nece da ne vraca nista vec ce da baci izuzetak</returns>
        public static string GetConnStringIzConfigFajla()
        {
                try
                {
                    // Resolution order: command-line override first, then the cached connString,
                    // then DBConnStr. After SetNazivServera has succeeded, the config file is no
                    // longer consulted.
                    if (connStringIzCmdLinije.Equals(String.Empty))
                    {
                        if (connString.Equals(String.Empty))
                        {
                            // A missing DBConnStr key gives null here, not an exception; only
                            // errors raised by ConfigurationManager reach the catch.
                            return ConfigurationManager.AppSettings.Get("DBConnStr");
                        }
                        else
                            return connString;
                    }
                    else
                        return connStringIzCmdLinije;
                }
                catch (Exception ex)
                {
                    // Every failure is rethrown as GalromexException with the original exception
                    // kept as the inner exception.
                    throw new GalromexException(ex.Message, ex);
                }
        }

        public static string GetImeZebre() {
            try
            {
                // Returns null when the ZebraWms2 key is absent; only a configuration error
                // reaches the catch.
                return ConfigurationManager.AppSettings.Get("ZebraWms2");
            }
            catch (Exception ex)
            {
                throw new GalromexException(ex.Message, ex);
            }
        }

        public static string IsPrefixIdLexMsg()
        {
            try
            {
                return ConfigurationManager.AppSettings.Get("PrefixLexMsg");
            }
            catch
            {
                // "0" is returned only when the read throws; an absent PrefixLexMsg key returns
                // null.
                return "0";
            }
        }

        /// <summary>
        /// Setuj novi naziv servera 
        /// </summary>
        /// <param name="nazivServera">naziv novog servera</param>
        /// <returns>Novi connection string
        /// ukoliko je operacija uspela sa resetovanjem konekcionog stringa
        /// </returns>
        public static string SetNazivServera(string nazivServera)
        {
            try
            {
                // The base string is whatever GetConnStringIzConfigFajla currently yields, so a
                // second call rewrites the previous override. If no Data Source segment exists,
                // the result is empty, both fields become empty, and lookups fall back to
                // DBConnStr.
                connStringIzCmdLinije = FormirajKonekcioniStringZaServer(nazivServera, GetConnStringIzConfigFajla());
                // Keeps connString in step with the override so that both branches of
                // GetConnStringIzConfigFajla return the new string.
                connString = connStringIzCmdLinije;
                return connStringIzCmdLinije;
            }
            catch (Exception) //ovde nema potrebe da bacamo izuzetak
            {
                // On error the fields keep their previous values if the exception came before the
                // assignments; null tells the caller the switch did not happen.
                return null;
            }
        }
        /// <summary>
        /// timeout (u milisekundama)
        /// </summary>
        public static int CommandTimeout
        {
            get
            {
                try
                {
                    // Value is in milliseconds; both a missing key and a non-numeric value give
                    // the 30000 default.
                    object value = GetVrednost("CommandTimeout");
                    if (value == null)
                        return 30000;

                    return Convert.ToInt32(value.ToString());
                }
                catch
                {
                    return 30000;
                }
            }
        }

        public static string WebServerUrl
        {
            get
            {
                return GetStringVrednost("WebServer");
            }
        }

        public static string EANKonfiguracija
        {
            get
            {
                return GetStringVrednost("EAN");
            }
        }

        /// <summary>
        /// Swaps the database name into the formatted connection string. For example, "Data
        /// Source=S;Initial Catalog=Old;User ID=u" with nazivBaze "New " gives "Data
        /// Source=S;Initial Catalog=New;User ID=u". Returns an empty string when no segment
        /// contains "Initial Catalog".
        /// </summary>
        public static string FormirajKonekcioniStringZaBazu(string nazivBaze)
        {
            try
            {
                //znaci connection string bih trebalo svesti na sledeci;
                //NazivServera\\Instanca(ako postoji);Initial_Catalog=NazivBaze;

                string[] del = KonekcioniStringSaUserIDIPassword.Split(';');
                for (int i = 0; i < del.Length; i++)
                {
                    // The match is case-sensitive and only the first segment containing the text
                    // is used, since the method returns inside the loop.
                    if (del[i].IndexOf("Initial Catalog") != -1)
                    {
                        string[] initial_catalog = del[i].Split('=');
                        if (initial_catalog.Length != 0)
                        {
                            //menjam direktno vrednost u konektion stringu
                            return KonekcioniStringSaUserIDIPassword.Replace(initial_catalog[1], nazivBaze.Trim()); 
                        }
                    }
                }

                return String.Empty;
            }
            catch (Exception ex)
            {
                // Failures, for example a segment with no '=' so that index 1 does not exist, are
                // wrapped in InternalGalromexException.
                throw new InternalGalromexException(ex.Message, ex);
            }
        }

        public static string FormirajKonekcioniStringZaBazuUserIdPassword(string nazivBaze, string userID, string password, string connectionstring)
        {
            // An empty argument selects the formatted config string, with user and password
            // already filled in; any other value, including null, is used as given.
            string conStr = connectionstring != String.Empty ? connectionstring : KonekcioniStringSaUserIDIPassword;
            try
            {
                //znaci connection string bih trebalo svesti na sledeci;
                //NazivServera\\Instanca(ako postoji);Initial_Catalog=NazivBaze;

                string[] del = conStr.Split(';');
                for (int i = 0; i < del.Length; i++)
                {
                    if (del[i].IndexOf("Initial Catalog") != -1)
                    {
                        string[] initial_catalog = del[i].Split('=');
                        if (initial_catalog.Length != 0)
                        {
                            //menjam direktno vrednost u konektion stringu
                            conStr = conStr.Replace(initial_catalog[1], nazivBaze.Trim());
                        }
                    }

                    if (del[i].IndexOf("User ID") != -1)
                    {
                        string[] korisnickoIme = del[i].Split('=');
                        if (korisnickoIme.Length != 0)
                        {
                            //menjam direktno vrednost u konektion stringu
                            conStr = conStr.Replace(korisnickoIme[1], userID.Trim());
                        }
                    }

                    // Both the "Pwd" and the "Password" spellings are recognized as the password
                    // key.
                    if ( del[i].IndexOf("Pwd") != -1 || del[i].IndexOf("Password") != -1 )
                    {
                        string[] sifraKorisnika = del[i].Split('=');
                        if (sifraKorisnika.Length != 0)
                        {
                            //menjam direktno vrednost u konektion stringu
                            conStr = conStr.Replace(sifraKorisnika[1], password.Trim());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Clearing conStr has no effect on the result, because the exception leaves the
                // method before the return.
                conStr = String.Empty;
                throw new InternalGalromexException(ex.Message, ex);
            }

            // Unlike the other Formiraj methods, a string with none of the three keys comes back
            // unchanged instead of empty.
            return conStr;
        }

        /// <summary>
        /// Vraca izraz koji ce prepoznati bar kod vage
        /// </summary>
        public static string IzrazZaVagu
        {
            get
            {
                try
                {
                    string izraz = GetStringVrednost("IzrazZaVagu");
                    return izraz;
                }
                catch (Exception)
                {
                    // Any exception gives an empty expression; a missing key gives null through
                    // GetStringVrednost.
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Same pattern as FormirajKonekcioniStringZaBazu, but it replaces the Data Source value of
        /// the given string with the trimmed server name. It returns empty when no Data Source
        /// segment is found; SetNazivServera depends on that result.
        /// </summary>
        public static string FormirajKonekcioniStringZaServer(string nazivServera, string connString)
        {
            try
            {
                //znaci connection string bih trebalo svesti na sledeci;
                //NazivServera\\Instanca(ako postoji);Initial_Catalog=NazivBaze;

                string[] del = connString.Split(';');
                for (int i = 0; i < del.Length; i++)
                {
                    if (del[i].IndexOf("Data Source") != -1)
                    {
                        string[] initial_catalog = del[i].Split('=');
                        if (initial_catalog.Length != 0)
                        {
                            //menjam direktno vrednost u konektion stringu
                            return connString.Replace(initial_catalog[1], nazivServera.Trim());
                        }
                    }
                }

                return String.Empty;
            }
            catch (Exception ex)
            {
                throw new InternalGalromexException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The stored connection string is a composite format template: String.Format puts the user
        /// name into {0} and the password into {1}. For example, "Data Source=S;User
        /// ID={0};Password={1}" with user "u" and password "p" gives "Data Source=S;User
        /// ID=u;Password=p".
        /// </summary>
        public static string KonekcioniStringSaUserIDIPassword
        {
            get
            {
                string ret = String.Empty;
                if (!connStringIzCmdLinije.Equals(String.Empty))
                    ret = connStringIzCmdLinije;
                else
                    ret = GetConnStringIzConfigFajla();

                return String.Format(ret, KorisnickoIme, SifraAktivnogKorisnikaBaze);
            }
        }

        /// <summary>
        /// [Vraca korisnicko ime za trenutno aktivnog korisnika]
        /// </summary>
        /// <returns>[ID korisnika u okviru baze]</returns>
        public static string KorisnickoIme
        {
            get
            {
                string enc;

                // Without any loaded settings there is nothing to decode, so an empty user name is
                // returned.
                if (!KonfigFajlPostoji())
                    return String.Empty;

                enc = Convert.ToString(elementiUConfigFajla.Get("Encrypt"));
                // Only the exact text "1" switches on decoding; any other value, or a missing key,
                // returns the stored UserID as it is.
                if (enc == "1")
                {
                    string UserPom = ConfigurationManager.AppSettings.Get("UserID");
                    return VratiDekriptovaniPodatak(UserPom);
                }
                else
                    return ConfigurationManager.AppSettings.Get("UserID");
            }
        }

        /// <summary>
        /// [Vraca sifru pod kojim je trenutno ulogovan korisnik u okviru baze]
        /// </summary>
        /// <returns>[sifra korisnika u okviru baze]</returns>
        public static string SifraAktivnogKorisnikaBaze
        {
            get {
                // Same Encrypt rule as KorisnickoIme: "1" means Password holds the dash-separated
                // form made by VratiEnkriptovaniPodatak.
                string enc = Convert.ToString(elementiUConfigFajla.Get("Encrypt"));
                if (enc == "1")
                {
                    string PassPom = ConfigurationManager.AppSettings.Get("Password");
                    return VratiDekriptovaniPodatak(PassPom);
                }
                else
                    return ConfigurationManager.AppSettings.Get("Password");
            }
        }

        public static string NazivServera
        {
            get
            {
                try
                {
                    string connStr = string.Empty;
                    if (!connStringIzCmdLinije.Equals(String.Empty))
                        connStr = connStringIzCmdLinije;
                    else
                        connStr = GetConnStringIzConfigFajla();

                    // Reads the value after '=' in the first segment containing "Data Source"
                    // (case-sensitive), trims it and also stores it in nazivServera. Returns empty
                    // when no such segment exists.
                    string[] del = connStr.Split(';');
                    for (int i = 0; i < del.Length; i++)
                    {
                        if (del[i].IndexOf("Data Source") != -1)
                        {
                            string[] server = del[i].Split('=');
                            if (server.Length != 0)
                            {
                                nazivServera = server[1].Trim();
                                return nazivServera;
                            }
                        }
                    }
                    return string.Empty;
                }
                catch
                {
                    // Any failure, such as a Data Source segment with no '=', is replaced by a
                    // generic exception with a configuration message, and the original exception
                    // is not kept.
                    throw new Exception("Naziv servera nije nađen u konfiguracionom fajlu. Proverite da li ste dobro podesili konfiguracioni fajl");
                }
            }//vraca naziv servera iz konfigfajla
        }

        /// <summary>
        /// Looks for the key anywhere inside each segment, ignoring case. For "INITIAL CATALOG" and
        /// "Initial Catalog = Prodaja", it splits on '=' and returns the trimmed value "Prodaja".
        /// </summary>
        private static string GetVrednostStringaIzConnStringa(string nazivKljuca)
        {
            // Both null and empty keys are rejected, and both with ArgumentNullException.
            if (nazivKljuca == null)
                throw new ArgumentNullException("nazivKljuca");
            if (nazivKljuca.Length == 0)
                throw new ArgumentNullException("nazivKljuca");

            string connStr = GetConnStringIzConfigFajla();
            string[] keyValues = connStr.Split(';'); //dole razdvajam vrednosti po operatoru = da bi odvojio njihove parove 

            for (int i = 0; i < keyValues.Length; i++)
            {
                if (keyValues[i].ToUpper().IndexOf(nazivKljuca.ToUpper()) != -1)
                {
                    string[] idAndValue = keyValues[i].Split('=');
                    if (idAndValue.Length != 0)
                    {
                        // The found value, whatever key was asked for, is also written into the
                        // nazivServera field.
                        nazivServera = idAndValue[1].Trim();
                        return nazivServera;
                    }
                }
            }
            // Reached only when no segment contains the key; NazivBaze turns this into its own
            // message.
            throw new Exception("Vrednost nije pronađena");

        }//ova metoda trazi sa externog stringa

        public static string NazivBaze
        {
            get
            {
                try
                {
                    string nazivBaze = GetVrednostStringaIzConnStringa("INITIAL CATALOG");
                    return nazivBaze;
                }
                catch
                {
                    throw new Exception("Naziv baze nije nađen u konfiguracionom fajlu. Proverite da li ste dobro podesili konfiguracioni fajl");
                }
            }//nalazi se u connection stringu (vraca naziv baze iz konfigfajla)
        }

        public static NameValueCollection UcitajSveConfigVrednosti
        {
            get
            {
                // Reading this property is not pure: each read reassigns the cached field from
                // ConfigurationManager.AppSettings.
                elementiUConfigFajla = ConfigurationManager.AppSettings;
                return elementiUConfigFajla;
            }//ucitava vrednosti iz konfig fajla
        }

        public static int JezikID
        {
            get
            {
                // A missing key gives null, Convert.ToInt32(null) gives 0, and 0 is reported as
                // -1. Non-numeric text throws FormatException to the caller.
                int ret = Convert.ToInt32(elementiUConfigFajla.Get("ID_Trenutni_Jezik"));

                if (ret == 0)
                    return -1;

                return ret;
            }//vraca id trenutno aktivnog jezika
        }
 
        public static bool KonfigFajlPostoji()
        {
            // Each check reads UcitajSveConfigVrednosti, so calling this also refreshes the cached
            // collection.
            if ( UcitajSveConfigVrednosti == null  )
                return false;
            
            if (UcitajSveConfigVrednosti.Count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Vraca sifru preduzeca iz konfiguracionog fajla
        /// </summary>
        public static long SifraPreduzeca
        {
            get {
                try
                {
                    // Both a missing key and an unconvertible value end as -1: the first through
                    // GetLongVrednost, the second through this catch.
                    return GetLongVrednost("SifraPreduzeca");
                }
                catch
                {
                    return NEPOZNATA_LONG_VREDNOST;
                }
            }
        }

        /// <summary>
        /// Id organozacione jedinice gde se radi
        /// </summary>
        public static long IDOrganizacioneJedinice
        {
            get {
                try
                {
                    // A missing key returns -1; a non-numeric value throws to the caller. The
                    // catch clause only rethrows TagNePostojiException.
                    return GetLongVrednost("SifraOrganizacioneJedinice");
                }
                catch (TagNePostojiException ex) {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Vraca Id PoslovneGodine
        /// </summary>
        public static short PoslovnaGodina
        {
            get
            {
                // With no PoslovnaGodina key the result is 0, not -1, because
                // Convert.ToInt16(null) returns 0.
                return GetShort(elementiUConfigFajla.Get("PoslovnaGodina"));
            }
        }

        /// <summary>
        /// Text that is not a number, or is outside the short range (for example "70000"), gives
        /// -1; null gives 0.
        /// </summary>
        private static short GetShort(string s)
        {
            try
            {
                return Convert.ToInt16(s);
            }
            catch
            {
                return NEPOZNATA_LONG_VREDNOST;
            }
        }

        /// <summary>
        /// Same rule as GetShort, with the int range: unconvertible text gives -1 and null gives 0.
        /// </summary>
        private static int GetInt32(string s)
        {
            try
            {
                return Convert.ToInt32(s);
            }
            catch
            {
                return NEPOZNATA_LONG_VREDNOST;
            }
        }

        private static long GetLongVrednost(string tag)
        {
            try
            {
                // An absent key comes back as null and gives -1. Text that cannot be converted to
                // long throws FormatException or OverflowException, which the catch passes on.
                object vrednost = GetVrednost(tag);
                if (vrednost != null)
                    return Convert.ToInt64(vrednost);
                else
                    return NEPOZNATA_LONG_VREDNOST;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static object GetVrednost(string nazivTaga)
        {
            try
            {
                // Returns the raw appSettings string, or null when the key is absent.
                return ConfigurationManager.AppSettings.Get(nazivTaga);
            }
            catch (TagNePostojiException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the setting text, or null when the key is absent. The "&lt;Tag ne postoji&gt;"
        /// marker is returned only for TagNePostojiException, and TimeZaStampuUShowRoom checks for
        /// it.
        /// </summary>
        private static string GetStringVrednost(string nazivTaga)
        {
            try
            {
                object value = GetVrednost(nazivTaga);
                if (value != null)
                    return value.ToString();
                else
                {
                    // Reached only when the first lookup gave null, so this repeated read gives
                    // null as well.
                    return ConfigurationManager.AppSettings.Get(nazivTaga);
                }
            }
            catch (TagNePostojiException)
            {
                return "<Tag ne postoji>";
            }
        }

        /// <summary>
        /// Vrednost koja sluzi za davanje inicijalnih podataka
        /// na start aplikacije
        /// </summary>
        public static string DefaultInicijalizacija
        {
            get
            {
                return GetStringVrednost("DefaultInit");
            }
        }

        /// <summary>
        /// OSnovi dokumenta koji se upisuje u bazu
        /// </summary>
        public static string PodrazumevajuciDokument
        {
            get
            {
                return GetStringVrednost("AlfaSifraPodrazumevajucegDokumenta");
            }
        }

        /// <summary>
        /// ID aktivnog korisnika u okviru aplikacije
        /// </summary>
        public static long SifraRadnika
        {
            get
            {
                return GetLongVrednost("SifraRadnika");
            }
        }

        /// <summary>
        /// da vadi konfiguracione parametre za debug
        /// </summary>
        public static string DebugUser
        {
            get
            {
                return GetStringVrednost("DebugUser");
            }
        }
        /// <summary>
        /// da vadi konfiguracione parametre za debug
        /// </summary>
        public static string DebugSifraUser
        {
            get
            {
                return GetStringVrednost("DebugSifraUser");
            }
        }
        /// <summary>
        /// konfiguracija da se koristi ili ne provera zaliha
        /// </summary>
        public static bool ProveraZaliha
        {
            get
            {
                // True only for the exact value 1; a missing key (-1) or any other number means no
                // stock check.
                return GetLongVrednost("ProveriZalihe") == 1;
            }
        }

        public static long ProveraZalihaKonfigFajl
        {
            get
            {
                // Raw number behind ProveraZaliha: -1 when the key is absent, otherwise the
                // configured long.
                return GetLongVrednost("ProveriZalihe");
            }
        }

        public static bool JeProveraVerzijeOmogucena
        {
            get
            {
                try
                {
                    // A missing key converts to 0 and disables the check; only a value that cannot
                    // be converted enables it through the catch.
                    short pom = Convert.ToInt16(GetVrednost("ProveriVerziju"));
                    return (pom == 1 ? true : false);
                }
                catch
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Help path - gde su smesteni fajlovi
        /// </summary>
        public static string HelpPath
        {
            get
            {
               // The configured value is appended to the startup folder, so it is meant to be
               // relative; for example "Help\\" gives "<startup>\\Help\\".
               string helpDir = AppPutanja + GetStringVrednost("HelpPath");
                    FileHelper.DirektorijumPostoji(helpDir);
                    return helpDir;
            }
        }

        /// <summary>
        /// Template path - gde su smesteni templejti
        /// </summary>
        public static string TemplatesPath
        {
            get
            {
                string templateDir = AppPutanja +  GetStringVrednost("TemplatesPath");
                FileHelper.DirektorijumPostoji(templateDir);
                return templateDir;
            }
        }

        /// <summary>
        /// Vraca putanju na kojoj ce se nalaziti logfajl
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                string logPath = AppPutanja + GetStringVrednost("LogFilePath");
                FileHelper.DirektorijumPostoji(logPath);
                return logPath;
            }
        }

        /// <summary>
        /// Application startup folder with a trailing backslash, used as the prefix for every
        /// relative path setting.
        /// </summary>
        private static string AppPutanja
        {
            get {
                // Depends on the Windows Forms Application class, so these path getters assume a
                // WinForms process.
                return System.Windows.Forms.Application.StartupPath + "\\";
            }
        }

        /// <summary>
        /// Vraca naziv help fajla zajedno sa putanjom
        /// </summary>
        public static string HelpFileName
        {
            get
            {
                // File name and folder are joined with no separator added, so HelpPath must end
                // with a backslash: "Help\\" plus "app.chm" gives "<startup>\\Help\\app.chm".
                string helpFile = AppPutanja + GetStringVrednost("HelpPath") + GetStringVrednost("HelpName");
                FileHelper.DirektorijumPostoji(HelpPath);
                return helpFile;
            }
        }

        /// <summary>
        /// Folder lokacija downloadovanih fajlova
        /// </summary>
        public static string DownloadPath
        {
            get
            {
                string downloadPath = AppPutanja + GetStringVrednost("DownloadPath");
                FileHelper.DirektorijumPostoji(downloadPath);
                return downloadPath;
            }
        }

        public static bool JeTestiranje
        {
            get
            {
                try
                {
                    string pom = GetStringVrednost("TestMod");
                    short izb = GetShort(pom);
                    // A missing TestMod key becomes null, GetShort(null) returns 0, and the result
                    // is false; only "1" turns test mode on.
                    return (izb == 1 ? true : false);
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public static bool JeUkljucenaProveraArtiklaZaVagu
        {
            get
            {
                try
                {
                    string pom = GetStringVrednost("ProveraArtiklaZaVagu");
                    short izb = GetShort(pom);
                    // A missing key gives 0 and therefore false; the true fallback in the catch
                    // applies only when an exception is thrown.
                    return (izb == 1 ? true : false);
                }
                catch (Exception)
                {
                    return true;// pre nego sto padne uvek se vraca da je ukljucena provera
                }
            }
        }

        public static string ArhivaPath
        {
            get
            {
                try
                {
                    // The archive folder sits under the download folder: DownloadPath "Download\\"
                    // plus ArhivaPath "Arhiva\\" gives "<startup>\\Download\\Arhiva\\".
                    string pom = AppPutanja + GetStringVrednost("DownloadPath") + GetStringVrednost("ArhivaPath");
                    FileHelper.DirektorijumPostoji(pom);
                    return pom;
                }
                catch (Exception)
                {
                    // The fallback is relative and has no startup-folder prefix.
                    return  "Arhiva\\";
                }
            }
        }

        public static string LicenceServerIP
        {
            get
            {
                try
                {
                    return GetStringVrednost("LicenceServerIP");
                }
                catch (Exception)
                {
                    // Null on any error; an absent key also returns null through
                    // GetStringVrednost.
                    return null;
                }
            }
        }

        /// <summary>
        /// Vraca koliko sekundi cekamo posle slanja zahteva da se stampa jedna stavka, dok istovremeno
        /// ispisujemo odgovor ispisane nalepnice
        /// </summary>
        public static string TimeZaStampuUShowRoom
        {

            get
            {
                // Default of 60 seconds, returned as text for a missing key, the not-found marker,
                // or a non-numeric value.
                int vrednostPodrazumevajuce = 60;

                try
                {
                    string configVrednost = GetStringVrednost("TimeOutZaStampuShowRoom");
                    if (configVrednost == null)
                        return vrednostPodrazumevajuce.ToString();

                    if (configVrednost == "<Tag ne postoji>")
                        return vrednostPodrazumevajuce.ToString();

                    // The conversion only checks the value; its result is discarded and the
                    // original text is returned. For example, "45" returns "45" and "abc" returns
                    // "60".
                    Convert.ToInt32(configVrednost);

                    return configVrednost;
                }
                catch (Exception)
                {
                    return vrednostPodrazumevajuce.ToString();
                }
            }
        }


        public static string NewVersionPath
        {
            get
            {
                try
                {
                    // Unlike the other path getters, this value is used as given, without the
                    // startup-folder prefix; a missing key becomes an empty string.
                    string newVerPath = (GetStringVrednost("NewVersionPath") ?? "");
                    FileHelper.DirektorijumPostoji(newVerPath);
                    return newVerPath;
                }
                catch 
                {
                    return String.Empty;
                }
            }
        }
        

        //kriptovanje (ocigledno trivijalno)
        public static string VratiEnkriptovaniPodatak(string xText)
        {
            // Encodes each character as its code times 7, with the decimal digits reversed, and
            // joins the groups with '-'. For example, 'A' is 65 * 7 = 455, which becomes "554";
            // 'B' is 462, which becomes "264"; so "AB" gives "554-264". Empty input gives an empty
            // string.
            string umetnuti = xText;
            string mali_string = String.Empty;
            string crtice_res = String.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            int tempi = 0;
            int MaliStringIzradiIndex = 0;
            int brojac_cifrica = 0;


            for (brojac_cifrica = 0; brojac_cifrica < umetnuti.Length; brojac_cifrica++)
            {
                tempi = Convert.ToChar(umetnuti[brojac_cifrica]);
                tempi = tempi * 7;
                mali_string = tempi.ToString();
                MaliStringIzradiIndex = (mali_string.Length) - 1;
                crtice_res = String.Empty;

                for (int i = MaliStringIzradiIndex; i >= 0; i--)
                    crtice_res += mali_string[i].ToString();

                sb.Append(crtice_res);

                // No dash after the last group, so VratiDekriptovaniPodatak can split on '-'
                // without getting an empty trailing element.
                if (brojac_cifrica < (umetnuti.Length - 1))
                    sb.Append("-");
            }


            return sb.ToString();
        }

        /// <summary>
        /// Reverses VratiEnkriptovaniPodatak: it splits on '-', reverses each group's digits,
        /// divides by 7 and turns the result back into a character. For example, "554" becomes
        /// "455", then 455 / 7 = 65, which is 'A'.
        /// </summary>
        public static string VratiDekriptovaniPodatak(string xText)
        {
            string umetnuti = xText;
            string[] krtice = umetnuti.Split('-');
            string krtica = String.Empty;
            string obrnuto = String.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int decOrd = 0;
            int decInd = 0;
            
            try
            {
                for (int i = 0; i < krtice.Length; i++)
                {
                    krtica = krtice[i];
                    decInd = krtica.Length - 1;
                    obrnuto = String.Empty;

                    for (int j = decInd; j >= 0; j--)
                        obrnuto += krtica[j].ToString();

                    //sad kad imamo izvadjen broj u ascii kodu, deljenjem sa 7 dobijamo karakter vrednost i gradimo sifru
                    decOrd = Convert.ToInt32(obrnuto);
                    // Integer division: a group that is not an exact multiple of 7 is silently
                    // truncated to a different character.
                    decOrd /= 7;
                    sb.Append(Convert.ToString( Convert.ToChar(decOrd) ));
                }

                return sb.ToString();
            }
            catch 
            {
                // Any input that is not in the encoded form is returned unchanged. For example,
                // "sa" reverses to "as", which cannot be converted to a number, so "sa" is
                // returned; plain values therefore pass through the Encrypt branches.
                return xText;
            }
        }
        /// <summary>
        /// Vraca koji je konfiguracioni mod za Galromex
        /// </summary>
        public static GalromexConfigType TypeOfGalromex
        {
            get
            {
                try
                {
                    int pom = Convert.ToInt32(elementiUConfigFajla.Get("GalromexConfigurationType"));
                    // Only numbers defined in GalromexConfigType are accepted. A missing key
                    // converts to 0, which is returned only if the enum defines 0; otherwise the
                    // result is Albeno.
                    if (Enum.IsDefined(typeof(GalromexConfigType), pom))
                    {
                        return ( (GalromexConfigType) pom);
                    }
                    else
                        return GalromexConfigType.Albeno;
                }
                catch
                {
                    return GalromexConfigType.Albeno;
                }
            }
        }

        public static void SetApplicationIcon(Icon icon)
        {
            try
            {
                // Stored in a static field with no check, so the last call wins and null clears
                // the icon.
                applicationIcon = icon;
            }
            catch
            {
            }
        }

        public static Icon ApplicationIcon
        {
            get
            {
                return applicationIcon;
            }
        }

        /// <summary>
        /// Login image shared by the whole process; it stays null until SetApplicationLoginImage is
        /// called.
        /// </summary>
        private static Image applicationLoginImage = null;
        public static void SetApplicationLoginImage(Image image)
        {
            try
            {
                applicationLoginImage = image;
            }
            catch
            {
            }
        }

        public static Image ApplicationLoginImage
        {
            get
            {
                return applicationLoginImage;
            }
        }

        /// <summary>
        /// Header color starts as IndianRed until SetApplicationDialogHeaderColor replaces it.
        /// </summary>
        private static Color applicationDialogHeaderColor = Color.IndianRed;
        public static void SetApplicationDialogHeaderColor(Color clr)
        {
            applicationDialogHeaderColor = clr;
        }

        public static Color ApplicationDialogHeaderColor
        {
            get
            {
                return applicationDialogHeaderColor;
            }
        }



        /// <summary>
        /// Vraca vizuelni stil aplikacije
        /// </summary>
        public static EpColorStyle ApplicationVisualStyle
        {
            get {
                try
                {
                    // A missing key makes Get return null, so ToString throws and the catch
                    // returns Galromex. Enum.Parse here is case-sensitive and also accepts numeric
                    // text.
                    string pom = elementiUConfigFajla.Get("GalromexVisualStyleType").ToString();
                    EpColorStyle c = (EpColorStyle)Enum.Parse(typeof(EpColorStyle), pom);

                   return c;
                }
                catch
                {
                   return EpColorStyle.Galromex;
                }
            }
        }

        public static string PutanjaESIR {
            get {
                string enc;

                // Each of the following device getters follows the KorisnickoIme pattern: empty
                // when no settings are loaded, decoded when Encrypt is "1", raw otherwise.
                if (!KonfigFajlPostoji())
                    return String.Empty;
                enc = Convert.ToString(elementiUConfigFajla.Get("Encrypt"));
                if (enc == "1")
                {
                    string UserPom = ConfigurationManager.AppSettings.Get("ESIRpath");
                    return VratiDekriptovaniPodatak(UserPom);
                }
                else
                    return ConfigurationManager.AppSettings.Get("ESIRpath");
            }
        }

        public static string PortESIR {
            get {
                string enc;

                if (!KonfigFajlPostoji())
                    return String.Empty;
                enc = Convert.ToString(elementiUConfigFajla.Get("Encrypt"));
                if (enc == "1")
                {
                    // The port is returned as text, decoded or raw; no numeric conversion happens
                    // here.
                    string UserPom = ConfigurationManager.AppSettings.Get("ESIRport");
                    return VratiDekriptovaniPodatak(UserPom);
                }
                else
                    return ConfigurationManager.AppSettings.Get("ESIRport");
            }
        }

        public static string PortPrinter {
            get {
                string enc;

                if (!KonfigFajlPostoji())
                    return String.Empty;
                enc = Convert.ToString(elementiUConfigFajla.Get("Encrypt"));
                if (enc == "1")
                {
                    string UserPom = ConfigurationManager.AppSettings.Get("PrinterPort");
                    return VratiDekriptovaniPodatak(UserPom);
                }
                else
                    return ConfigurationManager.AppSettings.Get("PrinterPort");
            }
        }

        public static string BaudRate {
            get {
                string enc;

                if (!KonfigFajlPostoji())
                    return String.Empty;
                enc = Convert.ToString(elementiUConfigFajla.Get("Encrypt"));
                if (enc == "1")
                {
                    // Baud rate stays a string; callers must convert it, and a missing key gives
                    // null.
                    string UserPom = ConfigurationManager.AppSettings.Get("BaudRate");
                    return VratiDekriptovaniPodatak(UserPom);
                }
                else
                    return ConfigurationManager.AppSettings.Get("BaudRate");
            }
        }

        public static string PaperSize {
            get {
                string enc;

                if (!KonfigFajlPostoji())
                    return String.Empty;
                enc = Convert.ToString(elementiUConfigFajla.Get("Encrypt"));
                if (enc == "1")
                {
                    // Same Encrypt rule; a missing PaperSize key returns null.
                    string UserPom = ConfigurationManager.AppSettings.Get("PaperSize");
                    return VratiDekriptovaniPodatak(UserPom);
                }
                else
                    return ConfigurationManager.AppSettings.Get("PaperSize");
            }
        }

    #endregion 

    }

}
