namespace Albeno.DomenskiModel.Interfejsi
{
    /// <summary>
    /// An organizational unit of a company.
    /// </summary>
    public interface IOrganizacionaJedinica : IDomenskiObjekatNaziv
    {
    }
}
