    /*
     * Numbers partner kinds 0 to 9 under the Flags attribute, with Nepoznat as 0.
     */
    using System;

namespace Albeno.Systems.Enums
{
    [Flags]
    public enum VrstaPartnera
    {
        Nepoznat = 0,
        Kupac = 1,
        Dobavljac  = 2,
        Strani = 3,
        Domaci = 4,
        Banka = 5,
        Proizvodjac = 6,
        VojnaPosta = 7,
        Advokat = 8,
        Oditori = 9,
    }
}
