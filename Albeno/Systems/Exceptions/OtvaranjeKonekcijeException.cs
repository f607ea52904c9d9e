using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Base of ConnectionOpenFailedException, so catching this also catches that one.
    /// </summary>
    public class OtvaranjeKonekcijeException : GalromexException
    {
        public OtvaranjeKonekcijeException() : base("Konekcija sa bazom nije mogla biti uspostavljena")
        {
        }
        public OtvaranjeKonekcijeException(string poruka) : base(poruka)
        {
        }
        public OtvaranjeKonekcijeException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
