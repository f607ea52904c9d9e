using Albeno.Systems.DomenskiModel.Interfejsi;

namespace Albeno.PoslovneKlase.Finansije
{
    /// <summary>
    /// Debit and credit of an account.
    /// </summary>
    public class TKonto : ITKonto
    {
        public decimal Duguje { get; set; }
        public decimal Potrazuje { get; set; }
        public decimal SaldoDugovni
        {
            // SaldoPotrazni is always the negation of this value: debit 100 and credit 40 give 60
            // and -60.
            get { return Duguje - Potrazuje; }
        }
        public decimal SaldoPotrazni
        {
            get { return Potrazuje - Duguje; }
        }
    }
}
