/*
 * Declares a discount as a domain object with one decimal ProcenatPopusta.
 */
using Albeno.DomenskiModel.Interfejsi;

namespace Albeno.Systems.DomenskiModel.Interfejsi
{
    public interface IPopust : IDomenskiObjekat
    {
        decimal ProcenatPopusta { get; set; }
    }
}
