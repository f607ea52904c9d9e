/*
 * Declares stock for one article. Inbound, outbound and reserved quantities and the minimum,
 * optimal and maximum levels are settable, while Stanje has only a getter.
 */
using Albeno.DomenskiModel.Interfejsi;

namespace Albeno.PoslovneKlase
{
    public interface IZaliha
    {
        decimal Ulaz { get; set; }
        decimal Izlaz { get; set; }
        decimal RezervisanaKolicina { get; set; }
        decimal BrojUJediniciMere { get; set; }
        decimal MinimalneZalihe { get; set; }
        decimal OptimalneZalihe { get; set; }
        decimal MaximalneZalihe { get; set; }
        decimal Stanje { get; }
        IArtikal Artikal { get; }
    }
}
