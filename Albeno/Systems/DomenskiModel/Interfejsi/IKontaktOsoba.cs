/*
 * Declares a contact person, an IOsoba that also holds an IInternaKartica.
 */
using Albeno.DomenskiModel.Interfejsi;

namespace Albeno.Systems.DomenskiModel.Interfejsi
{
    public interface IKontaktOsoba : IOsoba
    {
        IInternaKartica InternaKartica { get; set; }
    }
}
