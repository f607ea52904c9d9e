/*
 * Holds process-wide shared state in public static fields: version data, an event log, mode flags,
 * machine properties, the visual style with its color table, a culture and helper objects. The
 * fields are set in declaration order when the class is first used, and any code can read or
 * replace them.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Xml.XPath;

using Microsoft.Win32;

using Albeno.Windows.Controls;
using Albeno.Kontroleri;
using Albeno.Systems;
using Albeno.Systems.Configurations;
using Albeno.Systems.Enums;


namespace BibliotekaKlasa {
    public class EpAplUtilities
    {
        /// <summary>
        /// Instances carry no state, since every member is static.
        /// </summary>
        public EpAplUtilities()
        {
        }

        #region --- statics --- 

        public static AlbeNoVerzijeBazaAplikacija AlbeNoVerzije = new AlbeNoVerzijeBazaAplikacija();

        public static EpEventLog AlbeNoLogEvent = new EpEventLog();

        public static bool EpDaLiSamHeadOffice = false;

        public static bool EpDaLiKoristimGalromexIzvestavanje = false;

        public static EpMachineProperties EpUserMachine = new EpMachineProperties();

        /// <summary>
        /// Defines a visual style of the application.
        /// </summary>
        public static EpColorStyle ASP_STYLE = AppSettingsHelper.ApplicationVisualStyle;

        /// <summary>
        /// Must stay below ASP_STYLE, because static initializers run top to bottom and moving this
        /// line up would pass the default value instead of the configured style.
        /// </summary>
        public static EpColorStyleEntity.EpColorTablePicker ASP_COLORTABLE = new EpColorStyleEntity.EpColorTablePicker(ASP_STYLE);

        /// <summary>
        /// Takes the LCID of whichever thread first touches this class, so later culture changes
        /// are not reflected.
        /// </summary>
        public static ZenlaRix_CultureInfo CULTURE = new ZenlaRix_CultureInfo(Thread.CurrentThread.CurrentCulture.LCID);

        public static EpB2B_Helper CUBE = new EpB2B_Helper();

        /// <summary>
        /// Starts as null and nothing in this class assigns it, so check for null before use.
        /// </summary>
        public static EpSystemEventsHelper SYS_EVENTS_HELPER = null;

        public static ZenlaRix_ActiveFormData ACTIVEFORM_DATA = new ZenlaRix_ActiveFormData();

        public static bool DA_LI_MENJAM_INPUT_LANGUAGE = false;
        #endregion--- statics ---


    }
}
