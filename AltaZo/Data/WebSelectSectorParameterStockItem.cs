/*
 * Fills a web select request with the stored-procedure parameters for one stock item's stock
 * lookup in a remote sector. The item id, date and document type are fixed at construction.
 * Company code and year come from the active Albeno.Init values, and the sector id and retail flag
 * come from the link passed on each call, so one instance can serve every link.
 */
using System;
using BrideVan;
using Albeno;

namespace AltaZo.Data
{
    public class WebSelectSectorParameterStockItem : IWebSelectSectorParameter
    {
        private int fk_Artikal;
        private int fk_vrstaDokument;
        private DateTime datum;

        public WebSelectSectorParameterStockItem(int fk_Artikal,DateTime datum, int fk_vrstaDokument)
        {
            this.fk_Artikal = fk_Artikal;
            this.datum = datum;
            this.fk_vrstaDokument = fk_vrstaDokument;
        }

        #region IWebSelectSectorParameter - Members

        public void RequestParameters(WebSelectRequest request, Data.StockItemSectorLink sectorLink)
        {
            // Clearing first lets the same request be refilled for another link without parameters
            // left over from an earlier call.
            request.Parameters.Clear();
            request.Parameters.Add(new WebSelectRequest.ParameterRequest
                                       {
                                            Name = "@Sifra_preduzeca",
                                            Value = Albeno.Init.AktivnoPreduzece.Sifra
                                       });
            request.Parameters.Add(new WebSelectRequest.ParameterRequest
                                       {
                                            Name = "@fk_OrgJed",
                                            Value = sectorLink.SectorRemoteId
                                       });
            request.Parameters.Add(new WebSelectRequest.ParameterRequest
                                       {
                                            Name = "@Fk_PoslovnaGodina",
                                            Value = Albeno.Init.AktivnaGodina.ID
                                       });            
            request.Parameters.Add(new WebSelectRequest.ParameterRequest
                                       {
                                            Name = "@Fk_Artikal",
                                            Value = fk_Artikal
                                       });
            // Date drops the time part, so hour, minute and second are always zero: a value at
            // 15:30 is sent as ...T00:00:00.
            request.Parameters.Add(new WebSelectRequest.ParameterRequest
                                       {
                                           Name = "@datumDanas",
                                            Value = this.datum.Date.ToString("yyyy-MM-ddTHH:mm:ss")
                                       });

            // Only retail sectors receive the document type; any other sector gets 0, so type 5 on
            // a non-retail link is sent as 0.
            request.Parameters.Add(new WebSelectRequest.ParameterRequest
                                       {
                                            Name = "@Fk_VrstaDokument",
                                            Value = sectorLink.SectorRemoteIsRetail?fk_vrstaDokument:0
                                       });

        }

        #endregion


    }
}
