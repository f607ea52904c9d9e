    using System;
using Albeno.PoslovneKlase;

namespace Albeno.DomenskiModel.Interfejsi
{
    /// <summary>
    ///     <para>Predstavlja klasu od koje treba svaki domenski objekat da bude izveden.</para>
    /// </summary>
    public interface IDomenskiObjekat : IVrednosniObjekat
    {
        /// <summary>
        /// Sifra is the business code, separate from the Id inherited from IVrednosniObjekat.
        /// </summary>
        long Sifra { get; set; }
        bool JeMaterijalizovan { get; set; }

        /// <summary>
        /// The flag is a short rather than a bool, so callers compare it to numbers.
        /// </summary>
        short Neaktivan { get; set; }

        DateTime DatumInsert { get; set; }
        DateTime DatumUpdate { get; set; }

        IOsoba KorisnikInsert { get; set; }
        IOsoba KorisnikUpdate { get; set; }
    }
}
