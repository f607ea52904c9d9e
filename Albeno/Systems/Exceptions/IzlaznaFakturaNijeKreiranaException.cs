using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// Derives from GalromexException. Without a message, the text says the outgoing invoice was
    /// not created.
    /// </summary>
    public class IzlaznaFakturaNijeKreiranaException : GalromexException
    {
        public IzlaznaFakturaNijeKreiranaException() : base("Izlazna faktura nije kreirana")
        {
        }
        public IzlaznaFakturaNijeKreiranaException(string poruka) : base(poruka)
        {
        }
        public IzlaznaFakturaNijeKreiranaException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
