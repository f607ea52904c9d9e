/*
 * Maps analytics kinds to explicit codes 42 to 44, with -1 for Nepoznat.
 */
namespace Albeno.Systems.Constants
{
    public enum VrsteAnalitikeStaticnaStavka
    {
        Nepoznat = -1
        ,Partner = 42
        ,OrganizacionaJedinica = 43
        , Radnik = 44
    }
}
