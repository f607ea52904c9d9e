using System.Text;

namespace Albeno.Systems.Util
{
    /// <summary>
    /// Builds the parameter strings the procedures read: fields joined by "~^", records ended by "~#".
    /// </summary>
    public sealed class ParamHelper
    {
        private ParamHelper()
        {
        }

        /// <summary>
        /// Turns a comma-separated list ("5,6") into one record per value ("5~#6~#").
        /// </summary>
        public static string KreirajGalromexParametarStringZaVrstu(string vrednostiRazdvojeneZarezom)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string vrednost in (vrednostiRazdvojeneZarezom ?? string.Empty).Split(','))
            {
                if (vrednost.Trim().Length == 0)
                    continue;
                sb.Append(vrednost.Trim());
                sb.Append("~#");
            }
            return sb.ToString();
        }
    }
}
