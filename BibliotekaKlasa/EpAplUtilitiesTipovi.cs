using System.Globalization;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Verzije baze i aplikacije.
    /// </summary>
    public class AlbeNoVerzijeBazaAplikacija
    {
    }

    /// <summary>
    /// Log dogadjaja aplikacije.
    /// </summary>
    public class EpEventLog
    {
    }

    /// <summary>
    /// Podaci o racunaru korisnika.
    /// </summary>
    public class EpMachineProperties
    {
    }

    /// <summary>
    /// Kultura aplikacije zadata LCID-om.
    /// </summary>
    public class ZenlaRix_CultureInfo
    {
        private readonly CultureInfo kultura;
        public ZenlaRix_CultureInfo(int lcid)
        {
            kultura = CultureInfo.GetCultureInfo(lcid);
        }
    }

    /// <summary>
    /// Sistemski dogadjaji.
    /// </summary>
    public class EpSystemEventsHelper
    {
    }

    /// <summary>
    /// Podaci aktivne forme.
    /// </summary>
    public class ZenlaRix_ActiveFormData
    {
    }
}
