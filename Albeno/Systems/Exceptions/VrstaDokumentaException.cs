using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// A GalromexException whose default text reports an invalid document type.
    /// </summary>
    public class VrstaDokumentaException : GalromexException
    {
        public VrstaDokumentaException() : base("Vrsta dokumenta nije ispravna")
        {
        }
        public VrstaDokumentaException(string poruka) : base(poruka)
        {
        }
        public VrstaDokumentaException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
