namespace Albeno.DomenskiModel.Interfejsi
{
    /// <summary>
    /// A domain object with a name.
    /// </summary>
    public interface IDomenskiObjekatNaziv : IDomenskiObjekat, INaziv
    {
    }
}
