/*
 * Static facade that passes a partner and a date range to the show-room unprocessed-documents
 * operation and returns its decimal value unchanged. The private constructor keeps it from being
 * instantiated.
 */
using System;
using Albeno.SistemskeOperacije.Finansije;
using Albeno.DomenskiModel.Interfejsi;


namespace Albeno.Finansije.Facade
{
    public sealed class PartnerFinansijeFacade
    {
        private PartnerFinansijeFacade()
        {            
        }


        public static decimal VrednostNeobradjenihDokumenataShowRoom(IPoslovniPartner pp, DateTime datumOD, DateTime datumoDO)
        {
            try
            {
                return VrednostNeobradjenihDokumenataShowRoomSO.Execute(pp, datumOD, datumoDO);
            }
            catch
            {
                throw;
            }
        }
    }
}
