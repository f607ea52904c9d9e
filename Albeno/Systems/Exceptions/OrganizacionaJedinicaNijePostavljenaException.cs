using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// A GalromexException. Without a message, the text says the organizational unit is not set.
    /// </summary>
    public class OrganizacionaJedinicaNijePostavljenaException : GalromexException
    {
        public OrganizacionaJedinicaNijePostavljenaException() : base("Organizaciona jedinica nije postavljena")
        {
        }
        public OrganizacionaJedinicaNijePostavljenaException(string poruka) : base(poruka)
        {
        }
        public OrganizacionaJedinicaNijePostavljenaException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
