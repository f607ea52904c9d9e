/*
 * Declares three levels: Info 0, Upozorenje 1 and Greska 2. The later names alias these, and
 * GreskaPriKonfiguracijiJezika maps to the warning level.
 */
namespace Albeno.Systems.Enums
{
    public enum TipLogEventa
    {
        Info,
        Upozorenje,
        Greska,
        InfoMsg = Info,
        Error = Greska,
        GreskaPriKonfiguracijiJezika = Upozorenje,
        GreskaPriLogovanjuKorisnika = Greska
    }
}
