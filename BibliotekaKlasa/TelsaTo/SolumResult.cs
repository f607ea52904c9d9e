using System.Net;

namespace BibliotekaKlasa.TelsaTo
{
    /// <summary>
    ///     DTO objekt za poruku plus Http kod greške / povratne informacije iz api-a za ažuriranje solum usluga.
    /// </summary>
    public class SolumResult
    {
        private readonly HttpStatusCode statusCode;
        private readonly string message;
        /// <summary>
        /// Each instance creates its own lookup object, so Description is computed fresh from
        /// statusCode on every read rather than cached.
        /// </summary>
        private readonly StatusCodeDescriptionArticles descriptionManager;

        /// <summary>
        /// Message is stored as given; null or empty is not checked here.
        /// </summary>
        public SolumResult(HttpStatusCode statusCode, string message)
        {
            this.statusCode = statusCode;
            this.message = message;
            descriptionManager = new StatusCodeDescriptionArticles();
        }

        /// <summary>
        /// Exposed read-only, so status and message stay as the api returned them.
        /// </summary>
        public HttpStatusCode StatusCode => statusCode;

        public string Message => message;

        /// <summary>
        ///     Deskripcija koja se korisniku prikazuje na ekranu - pošto status kod ne govori
        ///     mnogo na prvu, ovde se detaljnije objašnjava koja akcija se preduzela.
        /// </summary>
        public string Description => descriptionManager.GetMessage(statusCode);
    }
}
