using Albeno.DomenskiModel.Interfejsi;

namespace Albeno.DomenskiModel.Systems
{
    /// <summary>
    /// A price amount (in the currency given, if any).
    /// </summary>
    public class Cena : ICena
    {
        private decimal vrednost;
        private INovcanaValuta skraceniNazivValute;

        /// <summary>
        /// Only the amount is set; SkraceniNazivValute stays null until assigned.
        /// </summary>
        public Cena(decimal vrednost)
        {
            this.vrednost = vrednost;
        }
        public decimal Vrednost
        {
            get { return vrednost; }
            set { vrednost = value; }
        }
        public INovcanaValuta SkraceniNazivValute
        {
            get { return skraceniNazivValute; }
            set { skraceniNazivValute = value; }
        }
        public override string ToString()
        {
            // Formats with the current culture and leaves out the currency.
            return vrednost.ToString();
        }
    }
}
