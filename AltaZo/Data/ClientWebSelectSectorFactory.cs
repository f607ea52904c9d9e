/*
 * Builds one web select request per sector link, copying that link's connection, timeout and
 * stored-procedure settings, or returns an implementation with no requests at all. The factory
 * picks the link-backed variant only when configuration item 8877 reads 2 and the list is
 * non-empty. For the link-backed variant, OnInitialize must run before RequestList is read,
 * because the dictionary stays empty until then.
 */
using System.Collections.Generic;
using BazneKlase;
using BrideVan;
using Albeno;

namespace AltaZo.Data
{
    public class ClientWebSelectSectorStockItemWMS : IClientWebSelectSectorInit
    {
        /// <summary>
        /// Keyed by the link object itself, so each link maps to exactly one request; only
        /// OnInitialize fills it.
        /// </summary>
        private readonly IDictionary<StockItemSectorLink, WebSelectRequest> requestList;
        private readonly IList<StockItemSectorLink> stockItemSectorLinkList;


        public ClientWebSelectSectorStockItemWMS(IList<StockItemSectorLink> stockItemSectorLinkList)
        {
            requestList = new Dictionary<StockItemSectorLink, WebSelectRequest>();
            // The caller's list is stored, not copied, so links added to it before OnInitialize
            // are included.
            this.stockItemSectorLinkList = stockItemSectorLinkList;

        }

        /// <summary>
        /// Dictionary.Add throws on a key already present, so a second call, or the same link
        /// appearing twice in the list, raises an exception.
        /// </summary>
        public void OnInitialize()
        {
            foreach (StockItemSectorLink stockItemSectorLink in stockItemSectorLinkList)
            {
                requestList.Add(stockItemSectorLink,new WebSelectRequest
                                                        {
                                                            AddressIp = stockItemSectorLink.AddressIp,
                                                            Catalog = stockItemSectorLink.Catalog,
                                                            CommandTimeout = stockItemSectorLink.CommandTimeout,
                                                            Host = stockItemSectorLink.Host,
                                                            HostUser = stockItemSectorLink.HostUser,
                                                            HostPassword = stockItemSectorLink.HostPassword,
                                                            SendTimeout = stockItemSectorLink.SendTimeout,
                                                            StoredProcedure = stockItemSectorLink.StoredProcedure
                                                        });
            }
        }

        public IDictionary<StockItemSectorLink, WebSelectRequest> RequestList
        {
            get { return requestList; }
        }


    }
    public class ClientWebSelectSectorNull : IClientWebSelectSectorInit
    {
        public void OnInitialize()
        {
        }
        public IDictionary<StockItemSectorLink, WebSelectRequest> RequestList
        {
            // A fresh empty dictionary is built on every read, so anything added to it is not
            // kept.
            get { return new Dictionary<StockItemSectorLink, WebSelectRequest>(); }
        }
    }
    #region Fabrike

    public class ClientWebSelectSectorFactory
    {
        public IClientWebSelectSectorInit Create(IList<StockItemSectorLink> stockItemSectorLinkList)
        {
            // A null list throws here only when the configuration check passes, because && skips
            // Count otherwise.
            if (BazneFunkcije.GetStaticneStavkeKonfiguracijaPodatakInt(8877) == 2 && stockItemSectorLinkList.Count>0)               
                return new ClientWebSelectSectorStockItemWMS(stockItemSectorLinkList);
            return new ClientWebSelectSectorNull();
        }
    }

    #endregion
}
