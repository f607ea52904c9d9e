using System;
using System.Collections;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.Systems;
using Albeno.Systems.DomenskiModel.Interfejsi;
using System.Text.RegularExpressions;

namespace Albeno.PoslovneKlase
{
    /// <summary>
    /// Makes the EAN code objects and the search form of scanned codes.
    /// </summary>
    public class EANFactory
    {
        private EANFactory()
        {
        }
        /// <summary>
        /// An EAN object for a stored code.
        /// </summary>
        public static IEANKod GetEanClass(string ean)
        {
            return new EANKod(ean, null);
        }
        /// <summary>
        /// The text the article is searched by: for a scale code (the expression matches) the
        /// article's part (first group), else the code itself.
        /// </summary>
        public static string KreirajEanZaPretraga(string ean, string izraz)
        {
            Match m = Parsiraj(ean, izraz);
            return m == null ? ean : m.Groups[1].Value;
        }
        internal static Match Parsiraj(string ean, string izraz)
        {
            if (ean == null || izraz == null || izraz.Length == 0)
                return null;
            Match m = Regex.Match(ean, izraz);
            if (!m.Success || m.Groups.Count < 2 || !m.Groups[1].Success)
                return null;
            return m;
        }
    }
}
