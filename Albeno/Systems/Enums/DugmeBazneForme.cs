/*
 * Gives base-form buttons explicit numeric ids, so reordering members keeps their values.
 */
namespace Albeno.Systems.Enums
{
    public enum DugmeBazneForme
    {
        Novi = 17,
        Izmena = 18,
        Kopiraj = 19,
        Sacuvaj = 22,
        Ponisti = 21,
        Brisanje = 20,
        Stampa = 16,
        Izlaz = 10
    }
}
