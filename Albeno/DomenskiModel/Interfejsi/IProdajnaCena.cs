    /*
     * Declares a sales price that applies to VaziZaKolicinu units, in an MP family and a VP family
     * of base price, excise, tax and totals. Only the quantity, the base prices, the excise
     * percentage and the tax rate are settable. The other values are read-only results.
     */
    using Albeno.Systems;
using Albeno.Systems.Atributi;
using Albeno.Systems.Enums;

namespace Albeno.DomenskiModel.Interfejsi
{
    public interface IProdajnaCena
    {
        decimal VaziZaKolicinu { get; set; }

        decimal NetoProdajna { get; }

        [ElementKalkulacije("IAKC", 220)]
        decimal AkcizaIznos { get; }
        [ElementKalkulacije("PAKC", 221)]
        decimal AkcizaProcenat { get; set; }
        [ElementKalkulacije("MPBP", 629)]
        decimal MPCena { get; set; }
        [ElementKalkulacije("MPC", 631)]
        decimal MPCenaSaPorezom { get; }
        [ElementKalkulacije("IPORMP", 630)]
        decimal MPIznosPoreza {get;}
        IPoreskaStopa PoreskaStopa { get; set; }
        /// <summary>
        /// The TipCene argument selects Maloprodajna or Veleprodajna for the unit price.
        /// </summary>
        decimal JedinicnaCena(TipCene tipCene);
        /// <summary>
        ///     <para>Osnovna prodajna cena</para>
        /// </summary>
        [ElementKalkulacije("VPBAP", 219)]
        decimal VPCena { get; set; }
        [ElementKalkulacije("VPAKC", 224)]
        decimal VPCenaSaAkcizom { get; }
        /// <summary>
        /// VPIznosAkcize carries the same IAKC tag and number as AkcizaIznos.
        /// </summary>
        [ElementKalkulacije("IAKC", 220)]
        decimal VPIznosAkcize { get; }
        /// <summary>
        ///     <para>Osnovna prodajna cena + akciza + osnovna poreska stopa</para>
        /// </summary>
        [ElementKalkulacije("VPAKCPORVP", 225)]
        decimal VPCenaSaPorezomIAkcizom { get; }
        /// <summary>
        /// VPIznosPoreza has no ElementKalkulacije tag, unlike MPIznosPoreza.
        /// </summary>
        decimal VPIznosPoreza { get; }
    }
}
