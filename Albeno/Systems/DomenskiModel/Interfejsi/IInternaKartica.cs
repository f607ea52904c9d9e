using Albeno.DomenskiModel.Interfejsi;

namespace Albeno.Systems.DomenskiModel.Interfejsi
{
    /// <summary>
    /// An internal (loyalty) card held by a contact person.
    /// </summary>
    public interface IInternaKartica : IDomenskiObjekat
    {
    }
}
