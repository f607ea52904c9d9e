using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Without a message, the user sees a generic internal-error text.
    /// </summary>
    public class InternalGalromexException : GalromexException
    {
        public InternalGalromexException() : base("Interna greška aplikacije")
        {
        }
        public InternalGalromexException(string poruka) : base(poruka)
        {
        }
        public InternalGalromexException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
