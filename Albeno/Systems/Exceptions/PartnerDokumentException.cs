using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Without a message, the text says no partner is assigned to the document.
    /// </summary>
    public class PartnerDokumentException : GalromexException
    {
        public PartnerDokumentException() : base("Partner nije dodeljen dokumentu")
        {
        }
        public PartnerDokumentException(string poruka) : base(poruka)
        {
        }
        public PartnerDokumentException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
