/*
 * Maps a stored partner type id, as held in the StaticneStavke constants, to a VrstaPartnera value
 * through one static method. Ids with no case of their own fall to a default result.
 */
using Albeno.Brokeri.Helper;
using Albeno.Systems.Constants;
using Albeno.Systems.Enums;

namespace Albeno.Systems
{
    /// <summary>
    /// Substitutes enum switch statement in VrstaPartnera class.
    /// </summary>
    public class VrstaPartneraFactory
    {
        /// <summary>
        /// Instances carry no state; callers use the static method.
        /// </summary>
        public VrstaPartneraFactory()
        {
        }
        /// <summary>
        /// Returns VrstaPartnera for the given idStaticneStavkeFkSt8.
        /// </summary>
        /// <param name="idStaticneStavkeFkSt8">Id of the VrstaPartnera from StaticneStavke to create.</param>
        /// <returns>VrstaPartnera instance.</returns>
        public static VrstaPartnera KreirajVrstuPartnera(long idStaticneStavkeFkSt8)
        {
            VrstaPartnera result;
            // The switch is on a long while the StaticneStavke constants are int; each int
            // constant is widened to long, so the case labels still match.
            switch (idStaticneStavkeFkSt8)
            {
                case StaticneStavke.KupacDomaci:
                    result = VrstaPartnera.Domaci;
                    break;
                case StaticneStavke.KupacStrani:
                    result = VrstaPartnera.Strani;
                    break;
                case StaticneStavke.DobavljacDomaci:
                    result = VrstaPartnera.Proizvodjac;
                    break;
                // Both strani dobavljac (73) and kupac dobavljac (653) give Strani, like strani
                // kupac.
                case StaticneStavke.DobavljacStrani:
                    result = VrstaPartnera.Strani;
                    break;
                case StaticneStavke.KupacDobavljac:
                    result = VrstaPartnera.Strani;
                    break;
                case StaticneStavke.Banke:
                    result = VrstaPartnera.Banka;
                    break;
                // Any other id ends here, for example 142 gives Proizvodjac, the same result as
                // dobavljac domaci.
                default:
                    result = VrstaPartnera.Proizvodjac;
                    break;

            }
            return result;
        }
    }
}
