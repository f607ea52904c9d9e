/*
 * Holds two barcode patterns and an immutable pair of barcode and weight.
 */
using System.Windows.Forms;
using System.IO.Ports;
using BibliotekaKlasa;
using BazneKlase;
using Albeno.Init;

namespace AltaZo.Misc
{
    internal class Scales
    {
        /// <summary>
        /// Both patterns match exactly 13 digits: Regular needs the prefix 23 or 24, and
        /// RegularSpecial needs 26 or 27.
        /// </summary>
        public static string Regular = @"^2[34][0-9]{11}$";
        public static string RegularSpecial = @"^2[67][0-9]{11}$";
    }

    internal class ItemScalesInfo
    {
        private string barcode;
        private decimal weight;

        internal ItemScalesInfo(string _barcode, decimal _weight)
        {
            this.barcode = _barcode;
            this.weight = _weight;
        }

        public string BarCode { get { return barcode; } }
        public decimal Weight { get { return weight; } }
    }
}
