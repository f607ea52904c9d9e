namespace Albeno.DomenskiModel.Interfejsi
{
    /// <summary>
    /// A discount as a percentage and an amount.
    /// </summary>
    public interface IRabat : IProcenatIznos
    {
    }
}
