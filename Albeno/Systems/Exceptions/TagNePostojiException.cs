using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Without a message, the text says the tag is missing from the configuration file.
    /// </summary>
    public class TagNePostojiException : GalromexException
    {
        public TagNePostojiException() : base("Tag ne postoji u konfiguracionom fajlu")
        {
        }
        public TagNePostojiException(string poruka) : base(poruka)
        {
        }
        public TagNePostojiException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
