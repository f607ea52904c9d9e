using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Without a message, the text says the document cannot be locked.
    /// </summary>
    public class ZakljucajDokumentException : GalromexException
    {
        public ZakljucajDokumentException() : base("Dokument nije moguće zaključati")
        {
        }
        public ZakljucajDokumentException(string poruka) : base(poruka)
        {
        }
        public ZakljucajDokumentException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
