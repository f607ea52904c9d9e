    using System;

namespace Albeno.DomenskiModel.Interfejsi
{
    /// <summary>
    ///     <para>Predstavlja deo domena u kome je smešten domenski objekat poslovna godina.</para>
    /// </summary>
    public interface IPoslovnaGodina
    {
        long PreduzeceID { get; set; }
        DateTime DatumOd { get; set; }
        DateTime DatumDo { get; set; }
        /// <summary>
        /// Marks the year selected when none is chosen explicitly.
        /// </summary>
        bool JePodrazumevajucaGodina { get; set; }
        IPoslovniPartner PoslovniPartner { get; set; }
    }
}
