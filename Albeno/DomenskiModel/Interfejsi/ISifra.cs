/*
 * Declares a write-only string Sifra; the interface offers no getter.
 */
namespace Albeno.DomenskiModel.Interfejsi
{
    public interface ISifra
    {
        string Sifra { set; }
    }
}
