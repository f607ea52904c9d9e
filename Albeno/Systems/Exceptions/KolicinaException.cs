using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Without a message, the user sees a generic invalid-quantity text.
    /// </summary>
    public class KolicinaException : GalromexException
    {
        public KolicinaException() : base("Količina nije ispravna")
        {
        }
        public KolicinaException(string poruka) : base(poruka)
        {
        }
        public KolicinaException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
