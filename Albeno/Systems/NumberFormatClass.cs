using Albeno.Systems.ErrorHandling;


namespace Albeno.Systems
{
        /// <summary>
        /// Numeric format strings shared by the forms.
        /// </summary>
        public class NumberFormatClass
        {
            private NumberFormatClass()
            {
            }

            /// <summary>
            /// This format is used to show the numbers with two decimals
            /// </summary>
            public static string FormatN2
            {
                // The standard N2 format: thousands separators and two decimals in the current
                // culture, for example 1234.5 shows as 1,234.50.
                get { return "N2"; }
            }
        }
}
