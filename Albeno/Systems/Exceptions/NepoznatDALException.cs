using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// A GalromexException whose default text names an unknown data-access layer.
    /// </summary>
    public class NepoznatDALException : GalromexException
    {
        public NepoznatDALException() : base("Nepoznat sloj za pristup podacima")
        {
        }
        public NepoznatDALException(string poruka) : base(poruka)
        {
        }
        public NepoznatDALException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
