using System.Collections.Generic;
using BrideVan;

namespace AltaZo.Data
{
    /// <summary>
    /// Veza lokalne org. jedinice sa udaljenim sektorom (magacinom) i kako se do njega stize:
    /// direktno (Host, Catalog, prijava) ili preko web-select servisa na AddressIp.
    /// </summary>
    public class StockItemSectorLink
    {
        public string SectorLocal { get; set; }
        public string SectorRemote { get; set; }
        public int SectorRemoteId { get; set; }
        public bool SectorRemoteIsRetail { get; set; }
        public string AddressIp { get; set; }
        public string Catalog { get; set; }
        public string Host { get; set; }
        public string HostUser { get; set; }
        public string HostPassword { get; set; }
        public string StoredProcedure { get; set; }
        public int CommandTimeout { get; set; }
        public int SendTimeout { get; set; }
    }

    /// <summary>
    /// Pravi zahteve web-select servisu, jedan po vezi sa sektorom.
    /// </summary>
    public interface IClientWebSelectSectorInit
    {
        void OnInitialize();
        IDictionary<StockItemSectorLink, WebSelectRequest> RequestList { get; }
    }

    /// <summary>
    /// Dodaje zahtevu parametre procedure za jednu vezu sa sektorom.
    /// </summary>
    public interface IWebSelectSectorParameter
    {
        void RequestParameters(WebSelectRequest request, StockItemSectorLink sectorLink);
    }
}
