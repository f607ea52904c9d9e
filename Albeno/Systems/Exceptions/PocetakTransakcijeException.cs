using System;

namespace Albeno.Systems.Exceptions
{
    /// <summary>
    /// A GalromexException whose default text says the transaction could not begin.
    /// </summary>
    public class PocetakTransakcijeException : GalromexException
    {
        public PocetakTransakcijeException() : base("Transakcija nije mogla biti otpočeta")
        {
        }
        public PocetakTransakcijeException(string poruka) : base(poruka)
        {
        }
        public PocetakTransakcijeException(string poruka, Exception inner) : base(poruka, inner)
        {
        }
    }
}
