using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Thrown as a GalromexException. The parameterless form gives a general configuration message.
    /// </summary>
    public class GalromexKonfiguracijaException : GalromexException
    {
        public GalromexKonfiguracijaException() : base("Konfiguracija aplikacije nije ispravno podešena")
        {
        }
        public GalromexKonfiguracijaException(string poruka) : base(poruka)
        {
        }
        public GalromexKonfiguracijaException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
