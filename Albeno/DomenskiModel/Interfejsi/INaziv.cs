/*
 * Declares the single read-write Naziv property shared by named objects.
 */
using Albeno.Systems;

namespace Albeno.DomenskiModel.Interfejsi
{
    public interface INaziv
    {
        Naziv Naziv{ get; set; }

    }
}
