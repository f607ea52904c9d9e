/*
 * Parses two configuration strings for external file import. The parser splits "extension;format"
 * on semicolons, and ExternalFilePositions splits the format, such as "2,5", on commas into
 * bar-code and quantity positions. Missing or unparsable parts become empty strings or -1.
 * ImaSetovanje and ConfigurationOk report whether both parts were found.
 */
using System;

namespace AltaZo.Misc
{
    public class ExternalFileConfigurationParser7128 : AltaZo.Misc.IExternalFileConfigurationParser
    {
        private string xtension;
        public string Extension
        {
            get { return xtension; }
        }

        private string stringFormatBarCode;
        public string StringFormatBarCode
        {
            get { return stringFormatBarCode; }
        }

        char[] sepTex = new char[] { ';' };
        readonly int indexPozicijaExtenzije = 0;
        readonly int indexPozicijaKolona = 1;

        public ExternalFileConfigurationParser7128(string ss)
        {
            // A null ss throws here, outside the try blocks, so construction fails.
            string[] splitString = ss.Split(this.sepTex);

            try
            {
                // Input without ';' yields one element, so this read succeeds and the format below
                // falls back to empty; for example, "csv" gives extension "csv" and format "".
                this.xtension = splitString[this.indexPozicijaExtenzije];
            }
            catch { this.xtension = String.Empty; }

            try
            {
                this.stringFormatBarCode = splitString[this.indexPozicijaKolona];
            }
            catch { this.stringFormatBarCode = String.Empty; }
        }

        public bool ImaSetovanje
        {
            get
            {
                // True only when both parts are non-empty; "csv;" has an empty second part and
                // gives false.
                return !(this.xtension.Length == 0 || this.stringFormatBarCode.Length == 0);
            }
        }
    }

    public class ExternalFilePositions : IExternalFilePositions
    {
        private int positionBarCode = -1;
        public int PositionBarCode
        {
            get { return positionBarCode; }
        }

        private int positionQuantity = -1;
        public int PositionQuantity
        {
            get { return positionQuantity; }
        }

        public ExternalFilePositions(string formats)
        {
            try
            {
                // For example, "3,7" gives bar code 3 and quantity 7, and "3" gives 3 and -1.
                // Non-numeric parts or a null string give -1.
                positionBarCode = int.Parse(formats.Split(',')[0]);
            }
            catch { positionBarCode = -1; }

            try
            {
                positionQuantity = int.Parse(formats.Split(',')[1]);
            }
            catch { positionQuantity = -1; }
        }

        public bool ConfigurationOk
        {
            get
            {
                // Zero counts as a valid position; any negative value, including the -1 failure
                // marker, rejects the configuration.
                return (positionBarCode > -1 && positionQuantity > -1);
            }
        }
    }
}
