/*
 * Declares settable Duguje and Potrazuje sides with read-only SaldoDugovni and SaldoPotrazni.
 */
namespace Albeno.Systems.DomenskiModel.Interfejsi
{
    public interface ITKonto
    {
        decimal Duguje { get; set; }
        decimal Potrazuje { get; set; }
        decimal SaldoDugovni { get;}
        decimal SaldoPotrazni { get;}
    }
}
