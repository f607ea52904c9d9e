/*
 * Declares a named unit of measure with a decimal VrednostKonverzije.
 */
namespace Albeno.DomenskiModel.Interfejsi
{
    public interface IJedinicaMere : IDomenskiObjekatNaziv
    {
        decimal VrednostKonverzije { get; set; }
    }
}
