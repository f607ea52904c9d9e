namespace Albeno.DomenskiModel.Interfejsi
{
    /// <summary>
    /// A static (code list) table that holds static items.
    /// </summary>
    public interface IStaticnaTabela : IDomenskiObjekatNaziv
    {
    }
}
