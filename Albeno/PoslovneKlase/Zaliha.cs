using System;
using System.Collections;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.Systems;
using Albeno.Systems.DomenskiModel.Interfejsi;

namespace Albeno.PoslovneKlase
{
    /// <summary>
    /// The stock of an article.
    /// </summary>
    public class Zaliha : IZaliha
    {
        /// <summary>
        /// This is set only by the constructor and has no setter, so a stock record stays tied to
        /// one article.
        /// </summary>
        private IArtikal artikal;

        public Zaliha(IArtikal artikal)
        {
            this.artikal = artikal;
        }
        public decimal Ulaz { get; set; }
        public decimal Izlaz { get; set; }
        public decimal RezervisanaKolicina { get; set; }
        public decimal BrojUJediniciMere { get; set; }
        public decimal MinimalneZalihe { get; set; }
        public decimal OptimalneZalihe { get; set; }
        public decimal MaximalneZalihe { get; set; }
        /// <summary>
        /// What is in stock and not reserved: in - out - reserved.
        /// </summary>
        public decimal Stanje
        {
            // For example, in 100, out 30 and reserved 20 gives 50. The result goes negative when
            // out plus reserved exceed in.
            get { return Ulaz - Izlaz - RezervisanaKolicina; }
        }
        public IArtikal Artikal
        {
            get { return artikal; }
        }
    }
}
