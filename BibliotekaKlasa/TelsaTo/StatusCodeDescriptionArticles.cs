using System.Net;

namespace BibliotekaKlasa.TelsaTo
{
    /// <summary>
    /// Opis HTTP odgovora api-a za azuriranje solum usluga, za prikaz korisniku.
    /// </summary>
    public class StatusCodeDescriptionArticles
    {
        public string GetMessage(HttpStatusCode statusCode)
        {
            switch (statusCode)
            {
                // All four 2xx codes listed here share one success message.
                case HttpStatusCode.OK:
                case HttpStatusCode.Created:
                case HttpStatusCode.Accepted:
                case HttpStatusCode.NoContent:
                    return "Artikli su uspešno ažurirani.";
                case HttpStatusCode.BadRequest:
                    return "Zahtev nije ispravan, artikli nisu ažurirani.";
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    return "Pristup nije dozvoljen, proverite podatke za prijavu.";
                case HttpStatusCode.NotFound:
                    return "Traženi resurs nije pronađen.";
                default:
                    // Unlisted codes of 500 and above get the server message; any other code shows
                    // its number and enum name, such as "Neočekivan odgovor: 409 Conflict".
                    return (int)statusCode >= 500 ? "Greška na serveru, pokušajte ponovo kasnije." : "Neočekivan odgovor: " + (int)statusCode + " " + statusCode;
            }
        }
    }
}
