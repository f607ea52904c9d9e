using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Derives from GalromexException, so a handler for that base also catches this.
    /// </summary>
    public class AktivanKorisnikBazeException : GalromexException
    {
        public AktivanKorisnikBazeException() : base("Korisnik baze nije postavljen")
        {
        }
        public AktivanKorisnikBazeException(string poruka) : base(poruka)
        {
        }
        public AktivanKorisnikBazeException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
