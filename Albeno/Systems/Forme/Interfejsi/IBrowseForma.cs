/*
 * Declares an untyped Sifra and a string Naziv, both read-write.
 */
namespace Albeno.Systems.Forme.Interfejsi
{
    public interface IBrowseForma
    {
        object Sifra { get; set; }
        string Naziv { get; set; }
    }
}
