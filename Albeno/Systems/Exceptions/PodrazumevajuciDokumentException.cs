using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Derives from GalromexException. Without a message, the text says no default document is set.
    /// </summary>
    public class PodrazumevajuciDokumentException : GalromexException
    {
        public PodrazumevajuciDokumentException() : base("Podrazumevajući dokument nije postavljen")
        {
        }
        public PodrazumevajuciDokumentException(string poruka) : base(poruka)
        {
        }
        public PodrazumevajuciDokumentException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
