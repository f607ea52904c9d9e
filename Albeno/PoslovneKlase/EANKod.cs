using System;
using System.Collections;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.Systems;
using Albeno.Systems.DomenskiModel.Interfejsi;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Albeno.PoslovneKlase
{
    /// <summary>
    /// An EAN (bar) code of an article.
    /// </summary>
    public class EANKod : DomenskiObjekat, IEANKod
    {
        public EANKod(string ean, IArtikal artikal)
        {
            EAN = ean;
            Artikal = artikal;
        }
        public string EAN { get; set; }
        public IArtikal Artikal { get; set; }
        /// <summary>
        /// The amount (weight, quantity) carried in a scale code.
        /// </summary>
        public decimal Iznos { get; set; }
        /// <summary>
        /// Whether the code was read with the scale expression.
        /// </summary>
        public bool JeParsiranEan { get; set; }
        /// <summary>
        /// The quantity one scan stands for: the amount of a scale code, else the article's package
        /// quantity.
        /// </summary>
        public decimal VaziZaKolicinu
        {
            get
            {
                if (JeParsiranEan)
                    return Iznos;
                return Artikal == null ? 1 : Artikal.KolicinaUPakovanju;
            }
        }

        /// <summary>
        /// Code of a scanned EAN for the article. When the scale expression (a regular expression)
        /// matches, its first group is the article's code and its second group the amount in
        /// thousandths (grams for kilograms).
        /// </summary>
        public static EANKod KreirajEan(string ean, string izraz, IArtikal artikal)
        {
            Match m = EANFactory.Parsiraj(ean, izraz);
            if (m == null)
                return new EANKod(ean, artikal);
            EANKod kod = new EANKod(m.Groups[1].Value, artikal);
            kod.JeParsiranEan = true;
            if (m.Groups.Count > 2 && m.Groups[2].Success)
                kod.Iznos = Convert.ToDecimal(m.Groups[2].Value, CultureInfo.InvariantCulture) / 1000;
            return kod;
        }
    }
}
