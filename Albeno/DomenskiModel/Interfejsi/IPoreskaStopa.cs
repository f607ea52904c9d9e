    /*
     * Declares a tax rate valid from DatumOd, with a fiscal code, a percentage and a read-only
     * PreracunataStopa tagged PRPOR, the tag IArtikal also uses.
     */
    using System;
using Albeno.Systems.Atributi;

namespace Albeno.DomenskiModel.Interfejsi
{
    public interface IPoreskaStopa
    {
        DateTime DatumOd { get; set; }
        short FiskalnaSifra { get; set; }
        decimal Procenat { get; set; }
        [ElementKalkulacije("PRPOR")]
        decimal PreracunataStopa { get; }
    }
}
