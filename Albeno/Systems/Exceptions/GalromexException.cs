using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Base of the application's exceptions; the message is shown to the user as it is.
    /// </summary>
    public class GalromexException : ApplicationException
    {
        public GalromexException() : base("Greška u aplikaciji")
        {
        }
        public GalromexException(string poruka) : base(poruka)
        {
        }
        public GalromexException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
