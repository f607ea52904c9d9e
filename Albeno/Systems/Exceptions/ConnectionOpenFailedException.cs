using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Derives from OtvaranjeKonekcijeException, so handlers for that class and for
    /// GalromexException catch it.
    /// </summary>
    public class ConnectionOpenFailedException : OtvaranjeKonekcijeException
    {
        public ConnectionOpenFailedException() : base("Nije uspelo uspostavljanje konekcije sa bazom podataka")
        {
        }
        public ConnectionOpenFailedException(string poruka) : base(poruka)
        {
        }
        public ConnectionOpenFailedException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
