/*
 * Answers a stock query for one local sector by finding its configured link and request and
 * letting the caller fill in the request parameters. It then runs the request either directly
 * against SQL Server through SqlData or through a BrideVan.Result client. The request list is
 * taken from the init object once, in the constructor, after its OnInitialize call, and
 * GetClientSectorStock only reads it. The first value of the first result row becomes OnStock.
 */
using System;
using System.Collections.Generic;
using Albeno.Init;
using System.Data;
using BrideVan;
using BazneKlase;

namespace AltaZo.Data
{
    public class OnClientWebSelectSectorWrapper
    {
        IDictionary<StockItemSectorLink, WebSelectRequest> requestList;
        Result result;

        public OnClientWebSelectSectorWrapper(IClientWebSelectSectorInit clientWebSelect)
        {
            clientWebSelect.OnInitialize();
            result = new BrideVan.Result("127.0.0.1", 60);
            requestList = clientWebSelect.RequestList;
        }

        public ClientSectorStock GetClientSectorStock(int oj, IWebSelectSectorParameter selectresult)
        {
            WebSelectRequest webSelectRequest = null;
            StockItemSectorLink stockItemSectorLink = null;

            // Takes the first entry whose SectorLocal equals oj as decimal text; dictionary
            // enumeration order decides which one wins if several match.
            foreach (KeyValuePair<StockItemSectorLink, WebSelectRequest> entry in requestList)
            { 
                if(entry.Key.SectorLocal == oj.ToString())
                {
                    webSelectRequest = entry.Value;
                    stockItemSectorLink = entry.Key;

                    break;
                }
            }

            BrideVan.DataSetErrorInfo dataSetErrorInfo;

            //Ako entry postoji onda ima konfigurisanu ej
            if(webSelectRequest != null)
            {
                selectresult.RequestParameters(webSelectRequest, stockItemSectorLink);

                // An empty AddressIp sends the request straight to the database host named in it;
                // any other value goes through the Result client.
                if(string.IsNullOrEmpty(webSelectRequest.AddressIp))
                {
                    dataSetErrorInfo = SqlData.KreirajDatasetErrorInfoPodaci(webSelectRequest);
                }
                else
                {
                    dataSetErrorInfo = result.Get(webSelectRequest);
                }
                // Both paths report failure as text in DataSetErrorInfo, which is raised here as
                // ResultExecuteException.
                if(!string.IsNullOrEmpty(dataSetErrorInfo.Error))
                    throw new ResultExecuteException(dataSetErrorInfo.Error);

                return new ClientSectorStock(){OnStock = Convert.ToDecimal(dataSetErrorInfo.DataSet.Tables[0].Rows[0][0]), Sector = stockItemSectorLink.SectorRemote};
            }

            // Reached only when no entry in the request list matches oj.
            throw new SilentAcceptorException("Opcija nije podrzana za navedenu organizacionu jedinicu");
        }
    }
}
