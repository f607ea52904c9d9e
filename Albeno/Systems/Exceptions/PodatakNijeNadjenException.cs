using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Without a message, the user sees a generic "data not found" text.
    /// </summary>
    public class PodatakNijeNadjenException : GalromexException
    {
        public PodatakNijeNadjenException() : base("Podatak nije nađen")
        {
        }
        public PodatakNijeNadjenException(string poruka) : base(poruka)
        {
        }
        public PodatakNijeNadjenException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
