/*
 * Supplies the discount-policy variant of requisition-handling settings: fixed stored-procedure
 * names and flags, three values read from static configuration on creation, and a blocked-partner
 * check. PartnerBlokiranDialog delegates to BonitetPartnerBlokiranDialog, passing the configured
 * authorization flag and false for skipAuthorization. When authorization is off, that dialog shows
 * a plain message through BonitetPartnerBlokiranMessage. When it is on, it shows an authorization
 * box only on the first blocked check, and clears the caller's by-reference first-time flag if the
 * user does not cancel.
 */
using System;
using System.Windows.Forms;

namespace AltaZo.Misc
{
    public class RabatnaPolitikaPOTrebovanjeRabatneKlase :
        IRabatnaPolitikaPOTrebovanje
    {
        private IWin32Window owner;
        private IBonitetPartnerBlokiranDialog partnerBlokiranDialog;

        /// <summary>
        /// Field initializers run for each new instance, so every construction reads these three
        /// configuration values again.
        /// </summary>
        private string parametarStaticneStavkeKonfiguracija_3141 =
            BazneKlase.BazneFunkcije.GetStaticneStavkeKonfiguracijaPodatakStringToLower(3141);

        /// <summary>
        /// Only the exact value 1 enables this check, while 5211 below counts as on for any
        /// positive value.
        /// </summary>
        private bool kontrolaMestoIsporukeUnos = (BazneKlase.BazneFunkcije.GetStaticneStavkeKonfiguracijaPodatakInt(5495) == 1);

        private bool autorizacija =
           BazneKlase.BazneFunkcije.GetStaticneStavkeKonfiguracijaPodatakInt(5211) > 0;

        public RabatnaPolitikaPOTrebovanjeRabatneKlase(IWin32Window owner)
        {
            this.owner = owner;
            // The dialog gets the same owner window, so any authorization box it shows is modal to
            // that window.
            this.partnerBlokiranDialog = new BonitetPartnerBlokiranDialog(this.owner);
        }

        public string sp_VratiArtikalPO_Trebovanje_WMS
        {

            get { return "sp_VratiArtikalPO_Trebovanje_RabatnaPolitika"; }
        }

        public string sp_VratiArtikalDetaljiPO_WMS
        {

            get { return "sp_VratiArtikalDetaljiPO_WMS_RabatnaPolitika"; }
        }

        public string sp_UpdateKalkulativniElementiTrebovanje_WMS
        {

            get { return "sp_UpdateKalkulativniElementiTrebovanje_WMS_RabatnaPolitika"; }
        }



        /// <summary>
        /// Returns whatever the delegated dialog returns. With authorization on, the by-reference
        /// flag may come back false.
        /// </summary>
        public bool PartnerBlokiranDialog(bool blokiran, bool skipAuthorization, ref bool BONITET_KUPAC_BLOKIRAN_PRVIPUT, string partner)
        {
            return this.partnerBlokiranDialog.PartnerBlokiranDialog(blokiran, this.autorizacija, false, ref BONITET_KUPAC_BLOKIRAN_PRVIPUT, partner);
        }

        public bool GroupByArtikalBarkodSumKolicina
        {
            get { return false; }
        }

        public bool DaLiObjedinjenDokumentPrikazKopiranjeStavkiIzPO1
        {
            get { return true; }
        }
        public bool KontrolaMestoIsporukeUnos
        {
            get
            {
                return this.kontrolaMestoIsporukeUnos;
            }
        }

        public string KoristimParametarStaticneStavkeKonfiguracija_3141
        {
            get { return this.parametarStaticneStavkeKonfiguracija_3141; }
        }

        public bool FokusMestoIsporukeUnosT5
        {
            get { return true; }
        }

        public bool OmoguciAnalitikuBwsHelperForm
        {
            get { return true; }
        }

        public bool sp_UpdateKalkulativniElementiTrebovanje_WMS_PetljaOneByOne
        {
            get { return true; }
        }

        public bool SporneStavkeKopiranje_UracunajRabatTretirajKaoValidne
        {
            get { return true; }
        }

    }

    public class BonitetPartnerBlokiranMessage : IBonitetPartnerBlokiranDialog
    {
        /// <summary>
        /// The default prefix can be replaced with SetMessagePrefix; the partner text is appended
        /// directly, with no separator.
        /// </summary>
        private string xMessagePrefix = "Partner blokiran!";
        public void SetMessagePrefix(string message)
        {
            this.xMessagePrefix = message;
        }
        public bool PartnerBlokiranDialog(bool blokiran, bool autorizacija, bool skipAuthorization, ref bool BONITET_KUPAC_BLOKIRAN_PRVIPUT, string partner)
        {
            // Only shows a message; the result just mirrors blokiran, and the authorization and
            // by-reference arguments are not used.
            if (blokiran)
                Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziInfoPoruku(xMessagePrefix + partner);
            return blokiran;
        }
    }

    public class BonitetPartnerBlokiranDialog : IBonitetPartnerBlokiranDialog
    {
        private string xMessagePrefix = "Partner blokiran!";
        private IWin32Window owner;

        public BonitetPartnerBlokiranDialog(IWin32Window owner)
        {
            this.owner = owner;
        }

        public void SetMessagePrefix(string message)
        {
            this.xMessagePrefix = message;
        }

        public bool PartnerBlokiranDialog(bool blokiran, bool autorizacija, bool skipAuthorization, ref bool BONITET_KUPAC_BLOKIRAN_PRVIPUT, string partner)
        {
            // Without authorization, every blocked check shows the message and returns true,
            // because the first-time flag is never changed.
            if ( !autorizacija)
            {
                IBonitetPartnerBlokiranDialog blokDialog = new BonitetPartnerBlokiranMessage();
                // Copies this instance's prefix, so a prefix set on the dialog also applies to the
                // plain message.
                blokDialog.SetMessagePrefix(xMessagePrefix);
                return blokDialog.PartnerBlokiranDialog(blokiran, false, false, ref BONITET_KUPAC_BLOKIRAN_PRVIPUT, partner);


            }
            else
            {
                bool blokiranTemp = blokiran;
                // The box appears only when the partner is blocked, this is still the first
                // blocked check and skipAuthorization is false. Otherwise the method returns
                // false, even for a blocked partner.
                if (blokiranTemp && Convert.ToBoolean(BONITET_KUPAC_BLOKIRAN_PRVIPUT) && !skipAuthorization)
                {
                    bool J_ODUSTANI = true;
                    // JE_ODUSTANI is read before the using block disposes the box.
                    using (xMessBoxBonitet xMess = new xMessBoxBonitet(87, "PARTNER BLOKIRAN !!!"))
                    {
                        xMess.ShowDialog(owner);
                        J_ODUSTANI = xMess.JE_ODUSTANI;
                    }

                    // Cancelling returns true and keeps the first-time flag, so the next check
                    // asks again.
                    if (J_ODUSTANI)
                        return true;
                    else
                    {
                        // Confirming clears the caller's flag, so later checks with the same
                        // variable return false without asking.
                        BONITET_KUPAC_BLOKIRAN_PRVIPUT = false;
                        return false;
                    }
                }
                else
                    return false;
            }

        }



    }
}
