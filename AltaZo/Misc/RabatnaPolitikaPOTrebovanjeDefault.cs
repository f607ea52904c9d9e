/*
 * Supplies the default discount-policy behaviour for purchase-order requisitions when the sector
 * is not in the configured list. It returns fixed stored-procedure names and constant feature
 * flags. It passes the blocked-partner question on to a BonitetPartnerBlokiranMessage created in
 * the constructor.
 */
using Albeno.DomenskiModel;
using AltaZo.Util;
using AltaZo.Data;
using Albeno.Init;

namespace AltaZo.Misc
{
    public class RabatnaPolitikaPOTrebovanjeDefault : IRabatnaPolitikaPOTrebovanje
    {
        /// <summary>
        /// Created once per instance and used by every PartnerBlokiranDialog call.
        /// </summary>
        IBonitetPartnerBlokiranDialog partnerBlokiranDialog;

        public RabatnaPolitikaPOTrebovanjeDefault()
        {
            partnerBlokiranDialog = new BonitetPartnerBlokiranMessage();
        }

        #region IKalkulativniElementiTrebovanjeRabatneKlase Members

        /// <summary>
        /// These three properties return the procedure names that callers use for requisition
        /// articles, article details and calculation updates.
        /// </summary>
        public string sp_VratiArtikalPO_Trebovanje_WMS { get { return "sp_VratiArtikalPO_Trebovanje_WMS"; } }

        public string sp_VratiArtikalDetaljiPO_WMS { get { return "sp_VratiArtikalDetaljiPO_WMS"; } }

        public string sp_UpdateKalkulativniElementiTrebovanje_WMS { get { return "sp_UpdateKalkulativniElementiTrebovanje_WMS"; } }

        #endregion
        #region IFormaOprema Members
        public bool PartnerBlokiranDialog(bool blokiran, bool skipAuthorization, ref bool BONITET_KUPAC_BLOKIRAN_PRVIPUT, string partner)
        {
            // The second argument is always false here; only skipAuthorization comes from the
            // caller. The ref flag is passed through, so the handler can update the caller's
            // variable.
            return partnerBlokiranDialog.PartnerBlokiranDialog(blokiran, false, skipAuthorization, ref BONITET_KUPAC_BLOKIRAN_PRVIPUT, partner);
        }

        /// <summary>
        /// The only flag in this default that is true; every other flag below returns false, and
        /// the configuration parameter is an empty string.
        /// </summary>
        public bool GroupByArtikalBarkodSumKolicina
        {
            get { return true; }
        }

        public bool DaLiObjedinjenDokumentPrikazKopiranjeStavkiIzPO1
        {
            get { return false; }
        }

        public bool KontrolaMestoIsporukeUnos
        {
            get { return false; }
        }

        public string KoristimParametarStaticneStavkeKonfiguracija_3141
        {
            get { return string.Empty; }
        }

        public bool FokusMestoIsporukeUnosT5
        {
            get { return false; }
        }

        public bool OmoguciAnalitikuBwsHelperForm
        {
            get { return false; }
        }

        public bool sp_UpdateKalkulativniElementiTrebovanje_WMS_PetljaOneByOne
        {
            get { return false; }
        }

        public bool SporneStavkeKopiranje_UracunajRabatTretirajKaoValidne
        {
            get { return false; }
        }
        #endregion

    }
}
