namespace Albeno.DomenskiModel.Interfejsi
{
    /// <summary>
    /// A currency.
    /// </summary>
    public interface INovcanaValuta : IDomenskiObjekatNaziv
    {
    }
}
