using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// A GalromexException. The parameterless form says the document's calculation elements were
    /// not loaded.
    /// </summary>
    public class KalkulativniElementiException : GalromexException
    {
        public KalkulativniElementiException() : base("Kalkulativni elementi dokumenta nisu učitani")
        {
        }
        public KalkulativniElementiException(string poruka) : base(poruka)
        {
        }
        public KalkulativniElementiException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
