/*
 * Declares an empty class whose only member is a public parameterless constructor; it holds no
 * state or logic.
 */
using Albeno.PoslovneKlase.Finansije;
using Albeno.SistemskeOperacije.Finansije;
using Albeno.PoslovneKlase;
using Albeno.Brokeri;

namespace Albeno.Kontroleri.SistemskeOperacije
{
    public class DokumentHelperSO
    {
        public DokumentHelperSO()
        {
        }
    }
}
