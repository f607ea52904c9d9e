using System;
using Albeno.DomenskiModel;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Init;
using Albeno.Systems.Exceptions;
using Albeno.Systems.Enums;
using Albeno.Brokeri;

namespace Albeno.SistemskeOperacije.Finansije
{
    /// <summary>
    /// Vraca vrednost neobradjenih dokumenat za ShowRoom
    /// </summary>
    public sealed class VrednostNeobradjenihDokumenataShowRoomSO : BrokerSO
    {
        private VrednostNeobradjenihDokumenataShowRoomSO()
        {            
        }

        /// <summary>
        /// Vraca vrednost neobradjenih dokumenat koji se odnose na prosledjenog partnera.
        /// </summary>
        public static decimal Execute(IPoslovniPartner pp)
        {            
            // With no date range given, the range runs from the end of 1980 to one month after
            // today, which covers every document the partner has.
            decimal retVal;
            
            try
            {
                //Gledaju se svi dokumenati za partnera sa pp
                retVal = Execute(pp, new DateTime(1980, 12, 31), DateTime.Today.AddMonths(1));
                
            }
            catch
            {                
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// Vraca vrednost neobradjenih dokumenat koji se odnose na prosledjenog partnera vecie datuma.
        /// </summary>        
        public static decimal Execute(IPoslovniPartner pp, DateTime datumOD, DateTime datumoDO)
        {          
            object dec;
            decimal retVal;

            try
            {
                // Dates are sent as yyyy-MM-dd strings in a fixed format, so they read the same
                // under every regional setting. The function is scoped to the active company.
                dec = BrokerPomocnaSO.IzvrsiSqlFunkcijuEx("GALROMEX", "fn_GetVrednostNeobradjenogDokumentaShowRoomByPartnerID",
                                                    new object[] { Init.AktivnoPreduzece.Sifra, datumOD.ToString("yyyy-MM-dd"), datumoDO.ToString("yyyy-MM-dd"), ((IPoslovniPartner)pp).Id },
                                                    TipPovratneVrednostiFunkcije.VrednostDecimal);

                // A database NULL, meaning no unprocessed documents, gives zero instead of failing
                // the conversion.
                if (((object)dec != DBNull.Value))
                {
                    retVal = Convert.ToDecimal(dec);
                }
                else
                {
                    retVal = 0;
                }


            }
            catch
            {                
                throw;
            }

            return retVal;
        }
    }
}
