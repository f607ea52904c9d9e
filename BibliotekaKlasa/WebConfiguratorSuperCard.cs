using System;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Otvara sifrovane podatke za prijavu na udaljenu bazu (stavke konfiguracije 8874 i 8875).
    /// </summary>
    public interface IWebConfigurator
    {
        string Decrypted(string value);
    }

    /// <summary>
    /// Sifrovanje podataka za prijavu nije deo ovog izvora, pa ova klasa ne desifruje nista:
    /// Decrypted odbija. Bez stavki 8874/8875 StockItemSectorRemoteManager je i ne poziva.
    /// </summary>
    public class WebConfiguratorSuperCard : IWebConfigurator
    {
        public WebConfiguratorSuperCard(string user, string password, bool encrypted)
        {
        }

        public string Decrypted(string value)
        {
            throw new NotSupportedException("Desifrovanje podataka za prijavu nije dostupno.");
        }
    }
}
