namespace Albeno.DomenskiModel.Interfejsi
{
    /// <summary>
    /// The kind of a document (invoice, order, ...).
    /// </summary>
    public interface IVrstaDokumenta : IDomenskiObjekatNaziv
    {
    }
}
