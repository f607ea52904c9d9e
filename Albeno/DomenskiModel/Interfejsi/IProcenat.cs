/*
 * Declares a percentage and an extension that pairs it with an ICena amount.
 */
namespace Albeno.DomenskiModel.Interfejsi
{
    public interface IProcenat
    {
        decimal Procenat { get; set; }
    }

    public interface IProcenatIznos : IProcenat
    {
        ICena Iznos { get; set; }
    }
}
