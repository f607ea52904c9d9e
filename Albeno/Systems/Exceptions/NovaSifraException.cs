using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Without a message, the text says a new code could not be assigned.
    /// </summary>
    public class NovaSifraException : GalromexException
    {
        public NovaSifraException() : base("Nova šifra nije mogla biti dodeljena")
        {
        }
        public NovaSifraException(string poruka) : base(poruka)
        {
        }
        public NovaSifraException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
