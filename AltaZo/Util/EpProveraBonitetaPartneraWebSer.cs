/*
 * Checks a business partner's credit standing against a remote web service before a document is
 * saved or printed, and also places, releases and forwards amount holds on that service. The
 * public check methods reset the per-check fields with AnulirajParametre, load the partner into
 * EpPartnerPodaci and copy their arguments into fields. They then call one of two private workers.
 * GetPartnerPodaciBonitetIzvrsiNew uses the Ticket call and reports failures in dialogs;
 * GetPartnerPodaciBonitetIzvrsiProsiren uses TicketV2 and reports failures through ref arguments.
 * Both workers show EpPrikazBonitet modally and then allow or refuse continuing, based on the
 * block flag, the window's overrun value, the user rights read once in the constructor and any
 * caller-given authorization. Document numbers, dates and values come from SQL Server stored
 * procedures and functions.
 */
using System;
using System.Windows.Forms;

using BazneKlase;
using Albeno;
using Albeno.Domen;
using Albeno.SistemskeOperacije;
using Albeno.Windows.Controls.GalromexDialogs;
using AltaZo.Controls;
using AltaZo.Data;
using System.Data;
using Albeno.Systems.Configurations;
using System.Data.SqlClient;
using Albeno.Systems.Enums;
using AltaZo.Util;
using Albeno.DomenskiModel;


namespace AltaZo.Util
{
    /// <summary>
    /// One instance holds the state of its latest check in fields. The GetPartnerPodaciBonitet,
    /// ...Prosiren and ...INFO entry points reset those fields before filling them again, while
    /// Kor_ID and the two user rights are set once in the constructor and kept for the instance's
    /// life.
    /// </summary>
    public class EpProveraBonitetaPartneraWebSer
    {
        #region EPGLOBALNE PROMENLJIVE
        /// <summary>
        /// Partner data filled by SetOpstiPodaci from either an id or a code. The workers read
        /// PkId, Sifra and Naziv from it, and a PkId of zero or less is treated as an unknown
        /// partner.
        /// </summary>
        private SetujOpstePodatkePartner EpPartnerPodaci = new SetujOpstePodatkePartner();
        /// <summary>
        /// Converter used to turn DataRow values, taken as strings, into Int32 and decimal.
        /// </summary>
        private EpConvert ec = new EpConvert();

        /// <summary>
        /// Owner window for the modal dialogs. It is set only when Setuj.pRazvoj is false, and both
        /// workers return false at once while it is null.
        /// </summary>
        private BazneKlase.BaznaForma EpParentForm = null;
        /// <summary>
        /// Service proxy, null when Setuj.pRazvoj is true or its creation failed. The check methods
        /// test it and return their default value without calling the service when it is null.
        /// </summary>
        private AltaZo.WebReference1.Service WebSerBonitet = null;

        /// <summary>
        /// Decides whether GetPartnerPodaciBonitetIzvrsiNew calls the service. It is either
        /// recomputed by GetKonfiguracijaDokumentaInt or forced to true in check-every-partner
        /// mode, so it is always set before being read.
        /// </summary>
        bool VRSIM_PROVERU_BONITETA_ZA_VSL = false;

        string PUTANJA_DO_WS = string.Empty;
        /// <summary>
        /// Document type value. GetKonfiguracijaDokumentaInt queries the configuration only when it
        /// equals 141.
        /// </summary>
        int DEF_DOK_Def_Fk_St_28_2 = 0;
        /// <summary>
        /// Second argument to fn_GetKonfiguracijaDokumentaInt, together with parameter kind 2572.
        /// </summary>
        int ID_VSL = 0;
        bool PRODAJNIDOKUMENT = false;
        /// <summary>
        /// Fallback document id for the value lookups, used when FK_DOKUMENTPRODAJNIUGLAVU is not
        /// positive. GetPartnerPodaciBonitetIzvrsiNew with TipProvere 1 also requires it to be
        /// positive.
        /// </summary>
        int FK_DOKUMENT = 0;
        /// <summary>
        /// Defaults to true. The value lookups run only when it is false or a positive
        /// FK_DOKUMENTPRODAJNIUGLAVU is set.
        /// </summary>
        bool FK_DOKUMENT_AZURIRAN = true;
        /// <summary>
        /// Number and date form the description "number - date" shown in the window. The year 1900
        /// date is the reset value, and GetPodaciDokumenta sets the date to DateTime.MinValue when
        /// its read fails.
        /// </summary>
        long DOK_KONKRETAN_Broj_dokumenta = 0;
        DateTime DOK_KONKRETAN_Datum_dokumenta = new DateTime(1900, 1, 1);
        /// <summary>
        /// Set by the first-installation entry points. It makes GetPartnerPodaciBonitetIzvrsiNew
        /// skip the configuration lookup and always query the service.
        /// </summary>
        bool PROVERISVAKOGPARTNERA = false;
        /// <summary>
        /// Set only by GetPartnerPodaciBonitetINFO. It makes the extended worker show the window
        /// but skip both the block decision and the over-limit decision.
        /// </summary>
        bool DALISAMOINFORMATIVNO = false;
        /// <summary>
        /// Application user resolved from the active worker in the constructor. It is 0 when none
        /// is found, and then both rights below stay false.
        /// </summary>
        int Kor_ID = 0;
        /// <summary>
        /// Read once in the constructor with access right 230. When true it allows a yes/no
        /// question on an over-limit result, and it makes GetPartnerPodaciBonitetStatus and
        /// GetPartnerPodaciBonitetProvera return null without any check.
        /// </summary>
        bool KORISNIKIMAPRAVOPREKORACENJABONITETA = false;
        /// <summary>
        /// Read once in the constructor with access right 232. In the workers it allows continuing
        /// a blocked check only together with the window's DaliBlokadaZbogValute. In the Status and
        /// Provera checks it skips the check entirely.
        /// </summary>
        bool KORISNIKIMAPRAVOIZDAVANJAROBEBLORIRANOMPARTNERU = false;

        /// <summary>
        /// Caller-given authorization. In the extended worker it allows the yes/no question for
        /// both a block and an over-limit result; in GetPartnerPodaciBonitetIzvrsiNew it affects
        /// only the block decision.
        /// </summary>
        bool AUTORIZOVANOPREKORACENJEBONITETA = false;
        /// <summary>
        /// Sales document header id. When positive it takes precedence over FK_DOKUMENT in both
        /// value lookups, and the extended worker requires it for TipProvere 1.
        /// </summary>
        long FK_DOKUMENTPRODAJNIUGLAVU = 0;
        #endregion

        #region KONSTRUKTOR KLASE
        /// <summary>
        /// Builds the proxy and reads the user's rights. The rights are read even when
        /// Setuj.pRazvoj is true, because they do not depend on the proxy.
        /// </summary>
        public EpProveraBonitetaPartneraWebSer(BazneKlase.BaznaForma parent)
        {
            // Any failure while reading the address or creating the proxy is swallowed. The
            // instance is still constructed, but with a null proxy, so the checks do nothing.
            try
            {
                if (Setuj.pRazvoj == false)
                {
                    EpParentForm = parent;

                    // Static setting 1327 supplies the host. Trim removes surrounding spaces that
                    // would otherwise end up inside the URL.
                    PUTANJA_DO_WS = BibliotekaKlasa.Class1.StaticneStavkeKolekcija.GetVrednostPodatakByID(1327).Trim();
                    // Putanja do Web Boniteta

                    WebSerBonitet = new AltaZo.WebReference1.Service();
                }
            }
            catch
            {
            }
            // Runs after the try regardless of its outcome, so the per-check fields start in their
            // reset state even when setup failed.
            AnulirajParametre();

            int v_RadnikID = 0;
            try
            {
                // If there is no active worker or the cast fails, v_RadnikID stays 0, and the user
                // lookup below then normally yields 0.
                v_RadnikID = (int)((Albeno.PoslovneKlase.IVrednosniObjekat)Albeno.Init.AktivanKorisnik.AktivanKorisnikRadnik).Id;
            }
            catch
            { }

            Kor_ID = GetNadjiKorisnikaOdRadnika(v_RadnikID);
            // Without a positive user id no rights query runs, so both rights keep their false
            // initializers.
            if (Kor_ID > 0)
            {
                KORISNIKIMAPRAVOPREKORACENJABONITETA = GetDaLiKorisnikImaPravoPrekoracenjaBoniteta(Kor_ID);
                KORISNIKIMAPRAVOIZDAVANJAROBEBLORIRANOMPARTNERU = GetDaLiKorisnikImaPravoIzdavanjarobeBlokiranomPartneru(Kor_ID);
            }
           
        }
        /// <summary>
        /// Clears the per-check fields and the partner data before each check. It does not touch
        /// Kor_ID, the two user rights, PUTANJA_DO_WS or VRSIM_PROVERU_BONITETA_ZA_VSL.
        /// </summary>
        private void AnulirajParametre()
        {
            EpPartnerPodaci.AnulirajOpstePodatke();

            DEF_DOK_Def_Fk_St_28_2 = 0;
            ID_VSL = 0;
            PRODAJNIDOKUMENT = false;
            FK_DOKUMENT = 0;
            FK_DOKUMENT_AZURIRAN = true;
            FK_DOKUMENTPRODAJNIUGLAVU = 0;

            DOK_KONKRETAN_Broj_dokumenta = 0;
            DOK_KONKRETAN_Datum_dokumenta = new DateTime(1900, 1, 1);
            PROVERISVAKOGPARTNERA = false;
            AUTORIZOVANOPREKORACENJEBONITETA = false;
            DALISAMOINFORMATIVNO = false;
        }
        #endregion
        #region METODE

        //*****************************************************************************************************************************
        #region PROVERA KROZ METODE KOJE IMAJU JEDNOSTAVNIJE PARAMETRE
        public bool GetPartnerPodaciBonitet(Int32 idPartner, Int32 dEF_DOK_Def_Fk_St_28_2, Int32 iD_VSL, bool prodajniDokument)
        {
            // Check without a document, using the configuration-based worker with TipProvere 0. It
            // returns false when Setuj.pRazvoj is true or the proxy is missing.
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    // The reset must come before the assignments below. Otherwise SetOpstiPodaci
                    // and the new field values would be cleared again.
                    AnulirajParametre();

                    EpPartnerPodaci.SetOpstiPodaci(idPartner);
                    DEF_DOK_Def_Fk_St_28_2 = dEF_DOK_Def_Fk_St_28_2;
                    ID_VSL = iD_VSL;
                    PRODAJNIDOKUMENT = prodajniDokument;

                    VratiSta = GetPartnerPodaciBonitetIzvrsiNew(0);
                }
            }
            return VratiSta;
        }
        // Bez dokumenta: Novi nacin provere (da se odnosi na vrstu dokumenta a ne svaki dokument)

        public bool GetPartnerPodaciBonitetProsiren(Int32 idPartner, Int32 dEF_DOK_Def_Fk_St_28_2, Int32 iD_VSL, bool prodajniDokument,
            bool DaliAutorizovanoPrekoracenje, ref bool DaliWebGreska, ref string PorukaGreske)   
        {
            // Same inputs as the simpler overload, plus the authorization flag. It runs the
            // extended worker, which always calls the service and reports service failures through
            // DaliWebGreska and PorukaGreske.
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    AnulirajParametre();

                    
                    EpPartnerPodaci.SetOpstiPodaci(idPartner);
                    DEF_DOK_Def_Fk_St_28_2 = dEF_DOK_Def_Fk_St_28_2;
                    ID_VSL = iD_VSL;
                    PRODAJNIDOKUMENT = prodajniDokument;
                    // Stored after the reset so that the worker sees the value for this call and
                    // not a leftover one.
                    AUTORIZOVANOPREKORACENJEBONITETA = DaliAutorizovanoPrekoracenje;

                    VratiSta = GetPartnerPodaciBonitetIzvrsiProsiren(0, ref DaliWebGreska, ref PorukaGreske);
                }
            }
            return VratiSta;
        }
        // Bez dokumenta: Novi nacin provere (da se odnosi na vrstu dokumenta a ne svaki dokument)
        // AutorizovanoPrekoracenjeBonitetaProvera


        public bool GetPartnerPodaciBonitetProsiren(Int32 idPartner, Int64 Fk_Dokument, 
            bool DaliAutorizovanoPrekoracenje, ref bool DaliWebGreska, ref string PorukaGreske)
        {
            // Check for a saved sales document given by its header id. TipProvere 1 makes the
            // worker read the document number and date and subtract the document's value from the
            // available credit.
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    AnulirajParametre();

                    EpPartnerPodaci.SetOpstiPodaci(idPartner);
                    FK_DOKUMENTPRODAJNIUGLAVU = Fk_Dokument;
                    AUTORIZOVANOPREKORACENJEBONITETA = DaliAutorizovanoPrekoracenje;

                    // The default worker overload supplies the message "Nije dozvoljeno sačuvati
                    // dokument !!!" and turns on error dialogs.
                    VratiSta = GetPartnerPodaciBonitetIzvrsiProsiren(1, ref DaliWebGreska, ref PorukaGreske);
                }
            }
            return VratiSta;
        }

        public bool GetPartnerPodaciBonitetProsiren(Int32 idPartner, Int64 Fk_Dokument, 
            bool DaliAutorizovanoPrekoracenje, ref bool DaliWebGreska, ref string PorukaGreske,
            string PorukaPrikaz, bool DaLiMessageBox)
        {
            // Like the previous overload, but the caller chooses the message text and whether it
            // is shown as an error dialog or inside the credit window.
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    AnulirajParametre();

                    EpPartnerPodaci.SetOpstiPodaci(idPartner);
                    FK_DOKUMENTPRODAJNIUGLAVU = Fk_Dokument;
                    AUTORIZOVANOPREKORACENJEBONITETA = DaliAutorizovanoPrekoracenje;

                    VratiSta = GetPartnerPodaciBonitetIzvrsiProsiren(1, ref DaliWebGreska, 
                        ref PorukaGreske, PorukaPrikaz, DaLiMessageBox);
                }
            }
            return VratiSta;
        }

        // Za celokupni dokument
        public AltaZo.Data.Errors GetPartnerPodaciBonitetStatus(Int32 idPartner, bool daLiProvera)
        {
            // Print-time block check. It returns null when checking is off or the user holds
            // either right, before any service call.
            if (daLiProvera == false)
                return null;

            if (KORISNIKIMAPRAVOPREKORACENJABONITETA == true)
                return null;

            if (KORISNIKIMAPRAVOIZDAVANJAROBEBLORIRANOMPARTNERU == true)
                return null;

            if (Setuj.pRazvoj == false)
            {
                // Only the block flag matters here: no credit amounts are compared and no yes/no
                // question is asked.
                if (WebSerBonitet != null)
                {
                    // Provera da li Je BLOKIRAN PARTNER X

                    WebSerBonitet.Url = "http://" + PUTANJA_DO_WS + "/albeno.wpos.server/service.asmx";
                    // The TicketV2 call is made before the try, so an exception from the service
                    // or the network reaches the caller.
                    AltaZo.WebReference1.TicketsV2 ws_BonitetObject = WebSerBonitet.TicketV2((Int32)Albeno.Init.AktivnoPreduzece.Sifra, idPartner);
                    try
                    {
                        // A reply with an error text, or a partner who is not blocked, falls
                        // through to the final null.
                        if (ws_BonitetObject.Error == null && ws_BonitetObject.Ticket.Block == true)
                        {
                            try
                            {
                                EpPartnerPodaci.SetOpstiPodaci(idPartner);

                                // The window is given zero document values and an empty
                                // description, and it shows a fixed upper-cased print-refusal
                                // message.
                                EpPrikazBonitet ep_Bonitet = new EpPrikazBonitet(EpPartnerPodaci.Sifra, EpPartnerPodaci.Naziv, ws_BonitetObject.Ticket.Block, ws_BonitetObject.Ticket.Limit, ws_BonitetObject.Ticket.Debit, ws_BonitetObject.Ticket.Credit,
                                                                            new decimal(0), new decimal(0), string.Empty, ws_BonitetObject.Ticket.BlockDescription, ws_BonitetObject.Ticket.AuxilaryData_1,
                                                                            ws_BonitetObject.Ticket.AuxilaryData_2, ws_BonitetObject.Ticket.AuxilaryData_3, "Kontrola boniteta za izabranog partnera ne dozvoljava opciju štampe !!!".ToUpper());
                                ep_Bonitet.ShowDialog(EpParentForm);

                                // Each "##" in the three extra data strings becomes ": ", so
                                // "A##B" is shown as "A: B". Any exception while building the
                                // window or the message is swallowed, and the method then returns
                                // null.
                                return new Data.Errors(ws_BonitetObject.Ticket.BlockDescription + "\n\n" + ws_BonitetObject.Ticket.AuxilaryData_1.Replace("##", ": ") + "\n" + ws_BonitetObject.Ticket.AuxilaryData_2.Replace("##", ": ") + "\n" +
                                    ws_BonitetObject.Ticket.AuxilaryData_3.Replace("##", ": "), 15, 16);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return null;
        }

        // Za celokupni dokument
        public ErrorsPartner GetPartnerPodaciBonitetProvera(Int32 idPartner, bool daLiProvera)
        {
            // Same checks as GetPartnerPodaciBonitetStatus, but no window is shown. A blocked
            // partner comes back as an ErrorsPartner that carries the loaded partner data, for a
            // caller that collects results for several partners.
            if (daLiProvera == false)
                return null;

            if (KORISNIKIMAPRAVOPREKORACENJABONITETA == true)
                return null;

            if (KORISNIKIMAPRAVOIZDAVANJAROBEBLORIRANOMPARTNERU == true)
                return null;

            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    // Provera da li Je BLOKIRAN PARTNER X

                    WebSerBonitet.Url = "http://" + PUTANJA_DO_WS + "/albeno.wpos.server/service.asmx";
                    // As in the Status check, this call sits outside the try, so a failure in the
                    // call is not caught here.
                    AltaZo.WebReference1.TicketsV2 ws_BonitetObject = WebSerBonitet.TicketV2((Int32)Albeno.Init.AktivnoPreduzece.Sifra, idPartner);
                    try
                    {
                        if (ws_BonitetObject.Error == null && ws_BonitetObject.Ticket.Block == true)
                        {
                            try
                            {
                                EpPartnerPodaci.SetOpstiPodaci(idPartner);
                                if (ws_BonitetObject.Ticket.Block == true)
                                {
                                    // The message text and codes 15 and 16 are the same as in
                                    // GetPartnerPodaciBonitetStatus; only the wrapper adds
                                    // EpPartnerPodaci.
                                    return new ErrorsPartner(new Data.Errors(ws_BonitetObject.Ticket.BlockDescription + "\n\n" + ws_BonitetObject.Ticket.AuxilaryData_1.Replace("##", ": ") + "\n" + ws_BonitetObject.Ticket.AuxilaryData_2.Replace("##", ": ") + "\n" +
                                        ws_BonitetObject.Ticket.AuxilaryData_3.Replace("##", ": "), 15, 16), EpPartnerPodaci);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return null;
        }
        #endregion

        #region PROVERA BONITETA INFORMATIVNA

        /// <summary>
        /// Shows the partner's credit window for information only. The worker's result is discarded
        /// and true is returned; service failures reach the caller only through the ref arguments.
        /// </summary>
        public bool GetPartnerPodaciBonitetINFO(int idPartner, ref bool DaliWebGreska, ref string PorukaGreske)
        {
            bool VratiSta = true;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    // The outputs are cleared here as well, because when Setuj.pRazvoj is true or
                    // the proxy is null the worker never runs and would not clear them.
                    DaliWebGreska = false;
                    PorukaGreske = string.Empty;

                    AnulirajParametre();

                    EpPartnerPodaci.SetOpstiPodaci(idPartner);
                    // Set after the reset, so that the extended worker skips the block and
                    // over-limit decisions on this call only.
                    DALISAMOINFORMATIVNO = true;
                    GetPartnerPodaciBonitetIzvrsiProsiren(0, ref DaliWebGreska, ref PorukaGreske);
                }
            }
            return VratiSta;


        }

        #endregion
        //************************************************************************************************************************

        #region PROVERA KROZ METODE KOJE IMAJU KOMPLEKSNIJE PARAMETRE
        public bool GetPartnerPodaciBonitet(string sifraPartner, Int32 dEF_DOK_Def_Fk_St_28_2, Int32 iD_VSL, bool prodajniDokument)
        {
            // Same as the id-based overload, but the partner is loaded by code. An unknown code
            // leaves PkId not positive, and the worker then reports an unknown partner if the
            // check is configured on.
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    AnulirajParametre();

                    EpPartnerPodaci.SetOpstiPodaci(sifraPartner);
                    DEF_DOK_Def_Fk_St_28_2 = dEF_DOK_Def_Fk_St_28_2;
                    ID_VSL = iD_VSL;
                    PRODAJNIDOKUMENT = prodajniDokument;

                    VratiSta = GetPartnerPodaciBonitetIzvrsiNew(0);
                }
            }
            return VratiSta;
        }
        // Bez dokumenta: Novi nacin provere (da se odnosi na vrstu dokumenta a ne svaki dokument)

        public bool GetPartnerPodaciBonitetProsiren(string sifraPartner, Int32 dEF_DOK_Def_Fk_St_28_2, Int32 iD_VSL,
            bool prodajniDokument, bool DaliAutorizovanoPrekoracenje, ref bool DaliWebGreska, ref string PorukaGreske)
        {
            // Code-based twin of the extended no-document check, using TipProvere 0.
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    AnulirajParametre();

                    EpPartnerPodaci.SetOpstiPodaci(sifraPartner);
                    DEF_DOK_Def_Fk_St_28_2 = dEF_DOK_Def_Fk_St_28_2;
                    ID_VSL = iD_VSL;
                    PRODAJNIDOKUMENT = prodajniDokument;
                    AUTORIZOVANOPREKORACENJEBONITETA = DaliAutorizovanoPrekoracenje;

                    VratiSta = GetPartnerPodaciBonitetIzvrsiProsiren(0, ref DaliWebGreska, ref PorukaGreske);
                }
            }
            return VratiSta;
        }
        // Bez dokumenta: Novi nacin provere (da se odnosi na vrstu dokumenta a ne svaki dokument)


        public bool GetPartnerPodaciBonitet(Int32 fK_DOKUMENT, bool fK_DOKUMENT_AZURIRAN, Int32 dOK_KONKRETAN_fk_Id_fk_st_28_2,
            long dOK_KONKRETAN_Broj_dokumenta, DateTime dOK_KONKRETAN_Datum_dokumenta, Int32 dEF_DOK_Def_Fk_St_28_2, Int32 iD_VSL,
            bool prodajniDokument)
        {
            // Check for a document given by its id and saved flag. The partner comes from the
            // document's partner id, and the number and date supplied by the caller are used for
            // the description.
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    AnulirajParametre();

                    FK_DOKUMENT = fK_DOKUMENT;
                    FK_DOKUMENT_AZURIRAN = fK_DOKUMENT_AZURIRAN;
                    EpPartnerPodaci.SetOpstiPodaci(dOK_KONKRETAN_fk_Id_fk_st_28_2);
                    DOK_KONKRETAN_Broj_dokumenta = dOK_KONKRETAN_Broj_dokumenta;
                    DOK_KONKRETAN_Datum_dokumenta = dOK_KONKRETAN_Datum_dokumenta;
                    DEF_DOK_Def_Fk_St_28_2 = dEF_DOK_Def_Fk_St_28_2;
                    ID_VSL = iD_VSL;
                    PRODAJNIDOKUMENT = prodajniDokument;

                    // TipProvere 1 requires positive PkId and FK_DOKUMENT. When either is missing
                    // the worker returns false before the configuration lookup or any service
                    // call.
                    VratiSta = GetPartnerPodaciBonitetIzvrsiNew(1);
                }
            }
            return VratiSta;
        }
        /// <summary>
        /// Extended form of the document check. The extended worker's TipProvere 1 path reads
        /// FK_DOKUMENTPRODAJNIUGLAVU, which this overload leaves at 0 after the reset.
        /// </summary>
        public bool GetPartnerPodaciBonitetProsiren(Int32 fK_DOKUMENT, bool fK_DOKUMENT_AZURIRAN, Int32 dOK_KONKRETAN_fk_Id_fk_st_28_2,
            long dOK_KONKRETAN_Broj_dokumenta, DateTime dOK_KONKRETAN_Datum_dokumenta, Int32 dEF_DOK_Def_Fk_St_28_2, Int32 iD_VSL,
            bool prodajniDokument, bool DaliAutorizovanoPrekoracenje, ref bool DaliWebGreska, ref string PorukaGreske)
        {
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    AnulirajParametre();

                    FK_DOKUMENT = fK_DOKUMENT;
                    FK_DOKUMENT_AZURIRAN = fK_DOKUMENT_AZURIRAN;
                    EpPartnerPodaci.SetOpstiPodaci(dOK_KONKRETAN_fk_Id_fk_st_28_2);
                    DOK_KONKRETAN_Broj_dokumenta = dOK_KONKRETAN_Broj_dokumenta;
                    DOK_KONKRETAN_Datum_dokumenta = dOK_KONKRETAN_Datum_dokumenta;
                    DEF_DOK_Def_Fk_St_28_2 = dEF_DOK_Def_Fk_St_28_2;
                    ID_VSL = iD_VSL;
                    PRODAJNIDOKUMENT = prodajniDokument;
                    AUTORIZOVANOPREKORACENJEBONITETA = DaliAutorizovanoPrekoracenje;

                    // With FK_DOKUMENTPRODAJNIUGLAVU at 0, the TipProvere 1 branch in the extended
                    // worker returns false before the service call.
                    VratiSta = GetPartnerPodaciBonitetIzvrsiProsiren(1, ref DaliWebGreska, ref PorukaGreske);
                }
            }
            return VratiSta;
        }


        /// <summary>
        /// Document check in which the partner is given by code instead of id. Everything else
        /// matches the id-based document overload.
        /// </summary>
        public bool GetPartnerPodaciBonitet(Int32 fK_DOKUMENT, bool fK_DOKUMENT_AZURIRAN, string dOK_KONKRETAN_SifraPartner,
            long dOK_KONKRETAN_Broj_dokumenta, DateTime dOK_KONKRETAN_Datum_dokumenta, Int32 dEF_DOK_Def_Fk_St_28_2, Int32 iD_VSL,
            bool prodajniDokument)
        {
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    AnulirajParametre();

                    FK_DOKUMENT = fK_DOKUMENT;
                    FK_DOKUMENT_AZURIRAN = fK_DOKUMENT_AZURIRAN;
                    EpPartnerPodaci.SetOpstiPodaci(dOK_KONKRETAN_SifraPartner);
                    DOK_KONKRETAN_Broj_dokumenta = dOK_KONKRETAN_Broj_dokumenta;
                    DOK_KONKRETAN_Datum_dokumenta = dOK_KONKRETAN_Datum_dokumenta;
                    DEF_DOK_Def_Fk_St_28_2 = dEF_DOK_Def_Fk_St_28_2;
                    ID_VSL = iD_VSL;
                    PRODAJNIDOKUMENT = prodajniDokument;

                    VratiSta = GetPartnerPodaciBonitetIzvrsiNew(1);
                }
            }
            return VratiSta;
        }
        // NOVI NACIN DA PROVERA ZA ONE DOKUMENTE KOJI SU RESTARTOVANI

        public bool GetPartnerPodaciBonitetProsiren(Int32 fK_DOKUMENT, bool fK_DOKUMENT_AZURIRAN, string dOK_KONKRETAN_SifraPartner,
            long dOK_KONKRETAN_Broj_dokumenta, DateTime dOK_KONKRETAN_Datum_dokumenta, Int32 dEF_DOK_Def_Fk_St_28_2, Int32 iD_VSL,
            bool prodajniDokument, bool DaliAutorizovanoPrekoracenje, ref bool DaliWebGreska, ref string PorukaGreske)
        {
            // Code-based twin of the extended document check. It sets the same fields and calls
            // the extended worker with TipProvere 1.
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    AnulirajParametre();

                    FK_DOKUMENT = fK_DOKUMENT;
                    FK_DOKUMENT_AZURIRAN = fK_DOKUMENT_AZURIRAN;
                    EpPartnerPodaci.SetOpstiPodaci(dOK_KONKRETAN_SifraPartner);
                    DOK_KONKRETAN_Broj_dokumenta = dOK_KONKRETAN_Broj_dokumenta;
                    DOK_KONKRETAN_Datum_dokumenta = dOK_KONKRETAN_Datum_dokumenta;
                    DEF_DOK_Def_Fk_St_28_2 = dEF_DOK_Def_Fk_St_28_2;
                    ID_VSL = iD_VSL;
                    PRODAJNIDOKUMENT = prodajniDokument;
                    AUTORIZOVANOPREKORACENJEBONITETA = DaliAutorizovanoPrekoracenje;

                    VratiSta = GetPartnerPodaciBonitetIzvrsiProsiren(1, ref DaliWebGreska, ref PorukaGreske);
                }
            }
            return VratiSta;
        }
        #endregion

        #region PROVERA KROZ METODE ZA PRVU INSTALACIJU- PARTNER SE PROVERAVA UVEK
        /// <summary>
        /// First-installation mode: PROVERISVAKOGPARTNERA makes the worker query the service
        /// without reading the document configuration.
        /// </summary>
        public bool GetPartnerPodaciBonitet(Int32 idPartner)
        {
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    AnulirajParametre();

                    EpPartnerPodaci.SetOpstiPodaci(idPartner);
                    PROVERISVAKOGPARTNERA = true;

                    // With TipProvere 2 the worker builds no description and subtracts no document
                    // value.
                    VratiSta = GetPartnerPodaciBonitetIzvrsiNew(2);
                }
            }
            return VratiSta;
        }

        /// <summary>
        /// Extended first-installation check. The extended worker does not read
        /// PROVERISVAKOGPARTNERA, so the flag has no effect on this path.
        /// </summary>
        public bool GetPartnerPodaciBonitetProsiren(Int32 idPartner, bool DaliAutorizovanoPrekoracenje, ref bool DaliWebGreska, ref string PorukaGreske)
        {
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    AnulirajParametre();

                    EpPartnerPodaci.SetOpstiPodaci(idPartner);
                    PROVERISVAKOGPARTNERA = true;
                    AUTORIZOVANOPREKORACENJEBONITETA = DaliAutorizovanoPrekoracenje;

                    VratiSta = GetPartnerPodaciBonitetIzvrsiProsiren(2, ref DaliWebGreska, ref PorukaGreske);
                }
            }
            return VratiSta;
        }

        /// <summary>
        /// Code-based first-installation check using the configuration-free path of the older
        /// worker.
        /// </summary>
        public bool GetPartnerPodaciBonitet(string sifraPartner)
        {
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    AnulirajParametre();

                    EpPartnerPodaci.SetOpstiPodaci(sifraPartner);
                    PROVERISVAKOGPARTNERA = true;

                    VratiSta = GetPartnerPodaciBonitetIzvrsiNew(2);
                }
            }
            return VratiSta;
        }

        /// <summary>
        /// Code-based extended first-installation check with caller authorization.
        /// </summary>
        public bool GetPartnerPodaciBonitetProsiren(string sifraPartner, bool DaliAutorizovanoPrekoracenje, ref bool DaliWebGreska, ref string PorukaGreske)
        {
            bool VratiSta = false;
            if (Setuj.pRazvoj == false)
            {
                if (WebSerBonitet != null)
                {
                    AnulirajParametre();

                    EpPartnerPodaci.SetOpstiPodaci(sifraPartner);
                    PROVERISVAKOGPARTNERA = true;
                    AUTORIZOVANOPREKORACENJEBONITETA = DaliAutorizovanoPrekoracenje;

                    VratiSta = GetPartnerPodaciBonitetIzvrsiProsiren(2, ref DaliWebGreska, ref PorukaGreske);
                }
            }
            return VratiSta;
        }
        #endregion

        // ***    ***    ***    ***    ***  PROVERE BONITETA ZA SAVRSENUO KOLICINU

        // METODE/FUNKCIJE
        private bool GetPartnerPodaciBonitetIzvrsiNew(Int32 TipProvere)
        {
            // Starts as false, so every early return and every path that skips the decisions
            // yields false.
            bool VratiSta = false;
            string v_Opis = string.Empty;
            decimal v_KumulativnaVrednost = new decimal(0, 0, 0, false, 2);
            decimal v_VrednostZavisniDok = new decimal(0, 0, 0, false, 2);
            bool DaLiIzraditiOpisBonitet = false;

            // Without an owner form no dialog can be shown, so the check fails before reading
            // configuration or calling the service.
            if (EpParentForm == null)
            {
                return VratiSta;
            }

            // The document case: it needs a known partner and a positive FK_DOKUMENT, and it
            // builds a description such as "1234 - " followed by the short date. An exception here
            // is swallowed, and the check continues without a description.
            if (TipProvere == 1)
            {
                try
                {
                    if (EpPartnerPodaci.PkId <= 0)
                    {
                        return VratiSta;
                    }

                    if (FK_DOKUMENT <= 0)
                    {
                        return VratiSta;
                    }
                    v_Opis = DOK_KONKRETAN_Broj_dokumenta.ToString() + " - " + DOK_KONKRETAN_Datum_dokumenta.ToShortDateString();
                    DaLiIzraditiOpisBonitet = true;
                }
                catch
                {
                }
            }

            // In normal mode the document configuration decides whether to check. In
            // check-every-partner mode the check is forced on.
            if (PROVERISVAKOGPARTNERA == false)
            {
                GetKonfiguracijaDokumentaInt();
            }
            else
            {
                VRSIM_PROVERU_BONITETA_ZA_VSL = true;
            }

            // Checking is configured off, so the result is true without any dialog or service
            // call.
            if (VRSIM_PROVERU_BONITETA_ZA_VSL == false)
            {
                VratiSta = true;
            }
            else
            {
                // An unknown partner is reported in a dialog and refused before any service call.
                if (EpPartnerPodaci.PkId <= 0)
                {
                    string v_Poruka = string.Empty;
                    v_Poruka = "\n\nNepoznat poslovni partner !!!\nNije uspela provera boniteta.";
                    PorukaDlg.PrikaziGresku(v_Poruka);
                    return false;
                }

                try
                {
                    // The URL is rebuilt before each call from the stored host, so the proxy
                    // always targets the configured server.
                    WebSerBonitet.Url = "http://" + PUTANJA_DO_WS + "/albeno.wpos.server/service.asmx";
                    AltaZo.WebReference1.Tickets ws_BonitetObject = WebSerBonitet.Ticket((Int32)Albeno.Init.AktivnoPreduzece.Sifra, EpPartnerPodaci.PkId);

                    if (ws_BonitetObject.Error == null)
                    {
                        // Without a document the remaining amount is the service's Credit. With
                        // one, the document's cumulative value is subtracted, so Credit 1000 and a
                        // value of 300 give 700.
                        if (DaLiIzraditiOpisBonitet == false)
                        {
                            v_VrednostZavisniDok = new decimal(0, 0, 0, false, 2);
                            v_KumulativnaVrednost = ws_BonitetObject.Ticket.Credit - v_VrednostZavisniDok;
                            v_Opis = string.Empty;
                        }
                        else
                        {
                            v_VrednostZavisniDok = GetKumulativneVrednostiDokumenta();
                            v_KumulativnaVrednost = ws_BonitetObject.Ticket.Credit - v_VrednostZavisniDok;

                            // A zero document value clears the "number - date" description, so the
                            // window does not label a value that was not found.
                            if (v_VrednostZavisniDok == 0)
                            {
                                v_Opis = string.Empty;
                            }
                        }

                        // The window works out EP_PREKORACENJE and DaliBlokadaZbogValute, which
                        // are read after ShowDialog returns.
                        EpPrikazBonitet frmBonitetPrikaz = new EpPrikazBonitet(EpPartnerPodaci.Sifra, EpPartnerPodaci.Naziv, ws_BonitetObject.Ticket.Block, ws_BonitetObject.Ticket.Limit, ws_BonitetObject.Ticket.Debit, ws_BonitetObject.Ticket.Credit, v_VrednostZavisniDok, v_KumulativnaVrednost, v_Opis);
                        frmBonitetPrikaz.ShowDialog(EpParentForm);

                        if (TipProvere == 0) // TJ. AKO JE PROCEDURA IEPOZVANA ZBOG AZURIRANJA LINIJE (POSEBNA VRSTA DOKUMENTA) ILI PRI PRVOM KLIKU NA ZAVRSI DOKUMENT
                        {
                            // The decisions below run only when TipProvere is 0. For TipProvere 1
                            // and 2, VratiSta keeps its initial false after the window closes.
                            if (ws_BonitetObject.Ticket.Block == true)
                            {
                                // Because && binds tighter than ||, this reads as (the right to
                                // deliver to a blocked partner and a currency-related block) or an
                                // authorized overrun. Answering No refuses the save.
                                if (KORISNIKIMAPRAVOIZDAVANJAROBEBLORIRANOMPARTNERU == true && frmBonitetPrikaz.DaliBlokadaZbogValute == true ||
                                    AUTORIZOVANOPREKORACENJEBONITETA == true) // TJ. KADA SU OPET SVI BLOKIRANI KORISNICI U PITANJU
                                {
                                    if (PorukaDlg.PrikaziDialogPitanjeDaNe("\n\nNije dozvoljeno sačuvati dokument !!!\nPartner je blokiran !!!\n Da li želite da nastavite sa radom ?") != DialogResult.Yes)
                                    {
                                        return false;
                                    }
                                    VratiSta = true;
                                }
                                else
                                {
                                    // All other blocked cases end with an error dialog and false.
                                    // The over-limit check below is not reached in that case.
                                    PorukaDlg.PrikaziGresku("Nije dozvoljeno sačuvati dokument !!!\nPartner je BLOKIRAN !!!");
                                    return false;
                                }
                            }

                            // A negative EP_PREKORACENJE means the partner is over the limit. This
                            // check also runs after a confirmed block, so a Yes there can still
                            // end in false here.
                            if ((frmBonitetPrikaz.EP_PREKORACENJE < 0))
                            {
                                if (KORISNIKIMAPRAVOPREKORACENJABONITETA == true)
                                {
                                    if (PorukaDlg.PrikaziDialogPitanjeDaNe("\n\nNije dozvoljeno sačuvati dokument !!!\nPartner je prekoračio kreditni limit !!!\n Da li želite da nastavite sa radom ?") != DialogResult.Yes)
                                    {
                                        return false;
                                    }
                                    VratiSta = true;
                                }
                                else
                                {
                                    PorukaDlg.PrikaziGresku("\n\nNije dozvoljeno sačuvati dokument !!!\nPartner je prekoračio kreditni limit !!!\n ");
                                    return false;
                                }
                            }
                            else
                            {
                                VratiSta = true;
                            }
                        }
                    }
                    else
                    {
                        // A service-side error text is rethrown, so the catch below reports it in
                        // the same dialog as a transport failure.
                        throw new Exception(ws_BonitetObject.Error);
                    }
                }
                catch (Exception ex)
                {
                    PorukaDlg.PrikaziGresku("\nWebService Error !!!\n" + ex.Message);
                    return false;
                }
            }
            return VratiSta;
        }

        // Metoda koja izvrsava proveru boniteta

        // METODE/FUNKCIJE
        private bool GetPartnerPodaciBonitetIzvrsiProsiren(Int32 TipProvere, ref bool DaliWebGreska, ref string PorukaGreske)
        {
            // Default overload: it uses the standard refusal text and shows refusals as error
            // dialogs.
            return GetPartnerPodaciBonitetIzvrsiProsiren(TipProvere, ref DaliWebGreska, ref PorukaGreske, "Nije dozvoljeno sačuvati dokument !!!", true);
        }
        /// <summary>
        /// Unlike GetPartnerPodaciBonitetIzvrsiNew, it always calls the service without any
        /// configuration lookup and reports service failures through the ref arguments instead of a
        /// dialog. An unknown partner is still reported in a dialog.
        /// </summary>
        private bool GetPartnerPodaciBonitetIzvrsiProsiren(Int32 TipProvere, ref bool DaliWebGreska, ref string PorukaGreske, 
            string poruka, bool daLiMessageBox)
        {
            bool VratiSta = false;
            string v_Opis = string.Empty;
            decimal v_KumulativnaVrednost = new decimal(0, 0, 0, false, 2);
            decimal v_VrednostZavisniDok = new decimal(0, 0, 0, false, 2);
            decimal v_VrednostZavisnihDokumenata = new decimal(0, 0, 0, false, 2);
            bool DaLiIzraditiOpisBonitet = false;

            // The outputs are cleared first, so early returns and refusals leave them empty, and
            // only a caught exception sets them.
            DaliWebGreska = false;
            PorukaGreske = string.Empty;

            if (EpParentForm == null)
            {
                return false;
            }

            // The document case. It requires FK_DOKUMENTPRODAJNIUGLAVU and loads the number and
            // date from the database instead of taking them from the caller.
            if (TipProvere == 1)
            {
                try
                {
                    if (EpPartnerPodaci.PkId <= 0)
                    {
                        return false;
                    }
                    if (FK_DOKUMENTPRODAJNIUGLAVU <= 0)
                    {
                        return false;
                    }

                    // The fields are passed by ref and overwritten. A failed read leaves 0 and
                    // DateTime.MinValue, which then appear in the description.
                    GetPodaciDokumenta(ref DOK_KONKRETAN_Broj_dokumenta, ref DOK_KONKRETAN_Datum_dokumenta);

                    v_Opis = DOK_KONKRETAN_Broj_dokumenta.ToString() + " - " + DOK_KONKRETAN_Datum_dokumenta.ToShortDateString();
                    DaLiIzraditiOpisBonitet = true;
                }
                catch
                {
                }
            }

            // Also guards TipProvere 0 and 2, which do not test PkId above.
            if (EpPartnerPodaci.PkId <= 0)
            {
                string v_Poruka = string.Empty;
                v_Poruka = "\n\nNepoznat poslovni partner !!!\nNije uspela provera boniteta.";
                PorukaDlg.PrikaziGresku(v_Poruka);
                return false;
            }

            try
            {
                WebSerBonitet.Url = "http://" + PUTANJA_DO_WS + "/albeno.wpos.server/service.asmx";
                AltaZo.WebReference1.TicketsV2 ws_BonitetObject = WebSerBonitet.TicketV2((Int32)Albeno.Init.AktivnoPreduzece.Sifra, EpPartnerPodaci.PkId);

                if (ws_BonitetObject.Error == null)
                {
                    if (DaLiIzraditiOpisBonitet == false)
                    {
                        v_VrednostZavisniDok = new decimal(0, 0, 0, false, 2);
                        v_KumulativnaVrednost = ws_BonitetObject.Ticket.Credit - v_VrednostZavisniDok;
                        v_Opis = string.Empty;
                    }
                    else
                    {
                        // Credit is raised by the dependent documents and lowered by this
                        // document. For example, Credit 1000, dependent 200 and document 300 give
                        // 1000 + 200 - 300 = 900.
                        v_VrednostZavisniDok = GetKumulativneVrednostiDokumenta();
                        v_VrednostZavisnihDokumenata = GetVrednostZavisnihDokumenata();
                        v_KumulativnaVrednost = ws_BonitetObject.Ticket.Credit + v_VrednostZavisnihDokumenata - v_VrednostZavisniDok;

                        if (v_VrednostZavisniDok == 0)
                        {
                            v_Opis = string.Empty;
                        }
                    }

                    // The window receives Debit minus and Credit plus the dependent value. When
                    // daLiMessageBox is false it shows the caller's message itself, because the
                    // refusal dialogs below are suppressed in that case.
                    EpPrikazBonitet frmBonitetPrikaz = new EpPrikazBonitet(EpPartnerPodaci.Sifra, EpPartnerPodaci.Naziv, ws_BonitetObject.Ticket.Block, ws_BonitetObject.Ticket.Limit, ws_BonitetObject.Ticket.Debit - v_VrednostZavisnihDokumenata, ws_BonitetObject.Ticket.Credit + v_VrednostZavisnihDokumenata,
                                            v_VrednostZavisniDok, v_KumulativnaVrednost, v_Opis, ws_BonitetObject.Ticket.BlockDescription,
                                            ws_BonitetObject.Ticket.AuxilaryData_1, ws_BonitetObject.Ticket.AuxilaryData_2, ws_BonitetObject.Ticket.AuxilaryData_3,
                                            daLiMessageBox == true ? string.Empty : poruka);
                    frmBonitetPrikaz.ShowDialog(EpParentForm);

                    // In informational mode both decisions are skipped, and control reaches the
                    // else below, which returns true.
                    if (ws_BonitetObject.Ticket.Block == true && DALISAMOINFORMATIVNO == false)
                    {
                        // Same precedence as in the older worker: (the delivery right and a
                        // currency block) or an authorized overrun allows the question.
                        if (KORISNIKIMAPRAVOIZDAVANJAROBEBLORIRANOMPARTNERU == true && frmBonitetPrikaz.DaliBlokadaZbogValute == true ||
                            AUTORIZOVANOPREKORACENJEBONITETA == true) // TJ. KADA SU OPET SVI BLOKIRANI KORISNICI U PITANJU
                        {
                            if (PorukaDlg.PrikaziDialogPitanjeDaNe("Partner je blokiran !!!\n Da li želite da nastavite sa radom ?") != DialogResult.Yes)
                            {
                                return false;
                            }
                            VratiSta = true;
                        }
                        else
                        {
                            // With daLiMessageBox false the refusal is silent, and the caller sees
                            // only the false result.
                            if (daLiMessageBox == true)
                            {
                                PorukaDlg.PrikaziGresku(poruka + "\nPartner je BLOKIRAN !!!");
                            }
                            return false;
                        }
                    }

                    // Here either the overrun right or the caller's authorization allows the
                    // yes/no question, unlike the older worker, which accepts only the right.
                    if ((frmBonitetPrikaz.EP_PREKORACENJE < 0) && DALISAMOINFORMATIVNO == false)
                    {
                        if (KORISNIKIMAPRAVOPREKORACENJABONITETA == true || AUTORIZOVANOPREKORACENJEBONITETA == true)
                        {
                            if (PorukaDlg.PrikaziDialogPitanjeDaNe("Partner je prekoračio kreditni limit !!!\n Da li želite da nastavite sa radom ?") != DialogResult.Yes)
                            {
                                return false;
                            }
                            VratiSta = true;
                        }
                        else
                        {
                            if (daLiMessageBox == true)
                            {
                                PorukaDlg.PrikaziGresku("\n\n" + poruka + "\nPartner je prekoračio kreditni limit !!!\n ");
                            }
                            return false;
                        }
                    }
                    else
                    {
                        // Reached when the partner is within the limit or in informational mode,
                        // including after a block was confirmed with Yes.
                        VratiSta = true;
                    }
                }
                else
                {
                    // A service-side error text is turned into an exception, so it ends up in
                    // PorukaGreske with DaliWebGreska set.
                    throw new Exception(ws_BonitetObject.Error);
                }
            }
            catch (Exception ex)
            {
                DaliWebGreska = true;
                PorukaGreske = ex.Message;
                return false;
            }

            return VratiSta;
        }

        //***********
        //Vraca da li je sve bilo ok
        public bool OslobadjanjeSredstava(Int32 Fk_OrgJed, Int32 Fk_Partner, long Stari_Pk_Id_Dokumenta, 
            ref bool DaliWebGreska, ref string PorukaGreske)
        {
            // Releases a hold on the service for the partner, organizational unit and previous
            // document id. Success means only that the call did not throw.
            bool Iscitano = true;
            DaliWebGreska = false;
            PorukaGreske = string.Empty;
            {
                WebSerBonitet.Url = "http://" + PUTANJA_DO_WS + "/albeno.wpos.server/service.asmx";
                try
                {
                    // The Reset call is inside the try, so transport failures become DaliWebGreska
                    // true and a message, not an exception for the caller.
                    AltaZo.WebReference1.Holds responseDatasetObject = WebSerBonitet.Reset((Int32)Albeno.Init.AktivnoPreduzece.Sifra, Fk_OrgJed, Fk_Partner, Stari_Pk_Id_Dokumenta);
                }
                catch (Exception ex)
                {
                    DaliWebGreska = true;
                    PorukaGreske = ex.Message;
                }
                // An exception whose message is empty would still count as success, because the
                // result depends only on the message length.
                Iscitano = PorukaGreske.Length == 0;
            }
            return Iscitano;
        }

        public bool RezervacijaSredstava(Int32 Fk_Partner, Int32 Fk_OrgJed, Int32 FK_VrstaDokument, long BrojDokumenta,
            DateTime DatumDokumenta, long Stari_Pk_Id_Dokumenta, decimal IznosZaRezervaciju, ref string PorukaGreske)
        {
            // Places a hold of IznosZaRezervaciju for a document. The result is true when the
            // service returns an empty or null error text.
            bool Iscitano = true;
            PorukaGreske = string.Empty;
            {
                WebSerBonitet.Url = "http://" + PUTANJA_DO_WS + "/albeno.wpos.server/service.asmx";
                // The Hold call is outside the try, so transport failures reach the caller as
                // exceptions.
                AltaZo.WebReference1.Holds responseDatasetObject = WebSerBonitet.Hold((Int32)Albeno.Init.AktivnoPreduzece.Sifra, Fk_OrgJed, Fk_Partner, Stari_Pk_Id_Dokumenta,
                    BrojDokumenta, DatumDokumenta, FK_VrstaDokument, IznosZaRezervaciju);

                try
                {
                    // A null Error throws inside the try, and the catch treats that as no error. A
                    // text containing only spaces also trims to empty and counts as success.
                    PorukaGreske = responseDatasetObject.Error.Trim();
                }
                catch
                {
                    PorukaGreske = string.Empty;
                }
                Iscitano = PorukaGreske.Length == 0;
            }
            return Iscitano;


        }
        public bool UniverzalnaProcedura(int sifra_preduzeca, string Task, string DodatniPodatak, string DodatniPodatak1,
           DataSet SetPodataka, ref string PorukaGreske)
        {
            // Forwards a task name, two extra strings and a DataSet to the service's general
            // procedure. The result follows the same error-text rule as RezervacijaSredstava.
            bool Iscitano = true;
            PorukaGreske = string.Empty;
            {
                WebSerBonitet.Url = "http://" + PUTANJA_DO_WS + "/albeno.wpos.server/service.asmx";
                // As with Hold, this call is outside the try, so transport failures propagate to
                // the caller.
                AltaZo.WebReference1.Holds responseDatasetObject = WebSerBonitet.UniverzalnaProcedura(sifra_preduzeca, Task, DodatniPodatak, DodatniPodatak1, SetPodataka);
                try
                {
                    PorukaGreske = responseDatasetObject.Error.Trim();
                }
                catch
                {
                    PorukaGreske = string.Empty;
                }
                Iscitano = PorukaGreske.Length == 0;
            }
            return Iscitano;
        }
        //******************************

        private void GetPodaciDokumenta(ref long DOK_KONKRETAN_Broj_dokumenta, ref DateTime DOK_KONKRETAN_Datum_dokumenta)
        {
            // The ref parameters share their names with the fields. Callers pass those fields, so
            // this resets the fields before the query.
            DOK_KONKRETAN_Broj_dokumenta = 0;
            DOK_KONKRETAN_Datum_dokumenta = DateTime.MinValue;

            using (SqlConnection PomConn = new SqlConnection())
            {
                // Uses its own connection built from application settings, which the using block
                // disposes even when the query fails.
                PomConn.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu("GALROMEX");
                SqlDataAdapter dataAdapter = new SqlDataAdapter("sp_GetDokumentPodaci", PomConn);
                dataAdapter.SelectCommand.CommandTimeout = 2147483646;
                dataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                dataAdapter.SelectCommand.Parameters.Add("@sifra_preduzeca", SqlDbType.Int).Value = Albeno.Init.AktivnoPreduzece.Sifra;
                dataAdapter.SelectCommand.Parameters.Add("@Jezik_id", SqlDbType.Int).Value = Albeno.Init.AktivanJezik.ID;
                // The document is looked up by header id, so this read is meaningful only when
                // FK_DOKUMENTPRODAJNIUGLAVU is positive.
                dataAdapter.SelectCommand.Parameters.Add("@Fk_Dokument", SqlDbType.BigInt).Value = FK_DOKUMENTPRODAJNIUGLAVU;

                DataSet ws_DataSet = new DataSet();
                try
                {
                    dataAdapter.Fill(ws_DataSet);

                    // Reads the first row only. A missing table or row, DBNull or a type mismatch
                    // all fall into the catch, which yields 0 and DateTime.MinValue.
                    DOK_KONKRETAN_Broj_dokumenta = (long)ws_DataSet.Tables[0].Rows[0]["BrojDOkumenta"];
                    DOK_KONKRETAN_Datum_dokumenta = (DateTime)ws_DataSet.Tables[0].Rows[0]["Datum_Dokumenta"];
                }
                catch
                {
                    DOK_KONKRETAN_Datum_dokumenta = DateTime.MinValue;
                    DOK_KONKRETAN_Broj_dokumenta = 0;
                }
                finally
                {
                    try
                    {
                        dataAdapter.Dispose();
                        ws_DataSet.Dispose();
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Returns the document's cumulative value used in the credit calculation. It returns 0
        /// when Setuj.pRazvoj is true, when the lookup conditions are not met, when nothing matches
        /// or when the query fails.
        /// </summary>
        private decimal GetKumulativneVrednostiDokumenta()
        {
            decimal Rezultat = new decimal(0, 0, 0, false, 2);
            if (Setuj.pRazvoj == false)
            {
                try
                {
                    DataSet dsKumulativneVrednosti = null;
                    // The header id wins when positive. For example, header 0 and FK_DOKUMENT 55
                    // query document 55.
                    long Id_Provera = FK_DOKUMENTPRODAJNIUGLAVU > 0 ? FK_DOKUMENTPRODAJNIUGLAVU : FK_DOKUMENT;
                    // A saved document (FK_DOKUMENT_AZURIRAN true) without a header id is not
                    // looked up, and its value stays 0.
                    if (FK_DOKUMENT_AZURIRAN == false || FK_DOKUMENTPRODAJNIUGLAVU > 0)
                    {
                        try
                        {
                            dsKumulativneVrednosti = new BrokerPomocnaSO().IzvrsiStoredProceduru("GALROMEX", "sp_VratiKumulativneVrednosti", new object[] { Albeno.Init.AktivnoPreduzece.Sifra, 
                               Albeno.Init.AktivanJezik.ID, Id_Provera,0});

                            if (dsKumulativneVrednosti.Tables[0] != null)
                            {
                                if (dsKumulativneVrednosti.Tables[0].Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dsKumulativneVrednosti.Tables[0].Rows)
                                    {
                                        // Rows are scanned for Fk_St_43 equal to 288, and the
                                        // first match's Vrednost is taken. When no row matches,
                                        // the result stays 0.
                                        int Tmp_VSD = ec.Convert2Int32(dr["Fk_St_43"].ToString());
                                        if (Tmp_VSD == 288)
                                        {
                                            Rezultat = ec.Convert2Decimal(dr["Vrednost"].ToString());
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Query errors are shown to the user and the method continues with 0,
                            // so the credit check still runs without the document value.
                            PorukaDlg.PrikaziGresku(ex.Message);
                        }
                    }
                }
                catch (Exception ex1)
                {
                    PorukaDlg.PrikaziGresku(ex1.Message);
                }
            }

            return Rezultat;
        }

        /// <summary>
        /// Returns the value of documents that depend on the current one. The extended worker adds
        /// it back to Credit and subtracts it from Debit.
        /// </summary>
        private decimal GetVrednostZavisnihDokumenata()
        {
            decimal Rezultat = new decimal(0, 0, 0, false, 2);
            if (Setuj.pRazvoj == false)
            {
                try
                {
                    DataSet dsKumulativneVrednosti = null;
                    // The same id choice and the same guard as GetKumulativneVrednostiDokumenta,
                    // so both values come from the same document.
                    long Id_Provera = FK_DOKUMENTPRODAJNIUGLAVU > 0 ? FK_DOKUMENTPRODAJNIUGLAVU : FK_DOKUMENT;
                    if (FK_DOKUMENT_AZURIRAN == false || FK_DOKUMENTPRODAJNIUGLAVU > 0)
                    {
                        try
                        {
                            dsKumulativneVrednosti = new BrokerPomocnaSO().IzvrsiStoredProceduru("Galromex", "sp_VratiVrednostZavisnihDokumenata",
                                new object[] { Id_Provera });

                            if (dsKumulativneVrednosti.Tables[0] != null)
                            {
                                if (dsKumulativneVrednosti.Tables[0].Rows.Count > 0)
                                {
                                    // Only the first row is read. An empty result keeps 0.
                                    DataRow dr = dsKumulativneVrednosti.Tables[0].Rows[0];
                                    Rezultat = ec.Convert2Decimal(dr["Vrednost"].ToString());
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            PorukaDlg.PrikaziGresku(ex.Message);
                        }
                    }
                }
                catch (Exception ex1)
                {
                    PorukaDlg.PrikaziGresku(ex1.Message);
                }
            }

            return Rezultat;
        }
        #region REGION- ZA CITANJE PARAMETARA

        /// <summary>
        /// Recomputes VRSIM_PROVERU_BONITETA_ZA_VSL for the current document type and ID_VSL. The
        /// flag is cleared first, so an exception leaves checking off.
        /// </summary>
        private void GetKonfiguracijaDokumentaInt()
        {
            if (Setuj.pRazvoj == false)
            {
                int Vrednost = 0;
                VRSIM_PROVERU_BONITETA_ZA_VSL = false;
                try
                {
                    bool DaliTrebaProveraBR = false;
                    // Only document type 141 is configurable. Every other type leaves Vrednost at
                    // 0, which turns checking off.
                    if (DEF_DOK_Def_Fk_St_28_2 == 141)
                    {
                        DaliTrebaProveraBR = true;
                    }

                    if (DaliTrebaProveraBR == true)
                    {
                        int VrstaParametra = 2572; // Bonitetsa Kontrola

                        // The SQL function returns the integer setting for parameter kind 2572 and
                        // ID_VSL.
                        Vrednost = ec.Convert2Int32(new BrokerPomocnaSO().IzvrsiSqlFunkciju("GALROMEX", "fn_GetKonfiguracijaDokumentaInt",
                            new object[] { VrstaParametra, ID_VSL }, TipPovratneVrednostiFunkcije.Int).ToString());
                    }
                }
                catch
                {
                }

                // Only the value 1 turns checking on. The values 0 or 2, or a failed query, all
                // give false.
                VRSIM_PROVERU_BONITETA_ZA_VSL = Vrednost == 1 ? true : false;
            }
        }
        #endregion

        #region REGION -ZA KORISNIKA
        /// <summary>
        /// Maps the active worker to an application user id through a SQL function. Failures and
        /// negative results give 0.
        /// </summary>
        private int GetNadjiKorisnikaOdRadnika(int Fk_RadnikKorisnikAplikacije)
        {
            int VratiKor = 0;
            // Uses the shared connection Setuj.epConn. SqlDataAdapter.Fill opens it if it is
            // closed and closes it again afterward.
            SqlDataAdapter dataAdapter = new SqlDataAdapter("Select Galromex.dbo.fn_GetKorisnikAplikacijeOdRadnika(@SIfra_Preduzeca,@Fk_Radnik,@Sifra_Radnik)", Setuj.epConn);
            dataAdapter.SelectCommand.CommandTimeout = 2147483646;
            dataAdapter.SelectCommand.Parameters.Add("@Sifra_Preduzeca", SqlDbType.Int).Value = Albeno.Init.AktivnoPreduzece.Sifra;
            dataAdapter.SelectCommand.Parameters.Add("@Fk_Radnik", SqlDbType.Int).Value = Fk_RadnikKorisnikAplikacije;
            // The worker is identified by id, and the code argument is fixed at 0.
            dataAdapter.SelectCommand.Parameters.Add("@Sifra_Radnik", SqlDbType.Int).Value = 0;

            DataSet ws_DataSet = new DataSet();
            try
            {
                dataAdapter.Fill(ws_DataSet);

                // The scalar is read from the first column of the first row. A NULL or non-numeric
                // result makes int.Parse throw, and the catch keeps 0.
                VratiKor = int.Parse(ws_DataSet.Tables[0].Rows[0][0].ToString());
                if (VratiKor < 0)
                {
                    VratiKor = 0;
                }
            }
            catch
            {
            }
            finally
            {
                ws_DataSet.Dispose();
            }
            return VratiKor;
        }

        /// <summary>
        /// Asks the rights function whether the user holds access right 230. Any positive answer
        /// means true, and a failure means false.
        /// </summary>
        private bool GetDaLiKorisnikImaPravoPrekoracenjaBoniteta(int Kor_ID)
        {
            bool VratiSta = false;
            int Odgovor = 0;
            SqlDataAdapter dataAdapter = new SqlDataAdapter("Select Galromex.dbo.fn_GetKorisnikImaPravo(@sifra_preduzeca,@fk_korisnik,@fk_pravoPristupa)", Setuj.epConn);
            dataAdapter.SelectCommand.CommandTimeout = 2147483646;
            dataAdapter.SelectCommand.Parameters.Add("@Sifra_Preduzeca", SqlDbType.Int).Value = Albeno.Init.AktivnoPreduzece.Sifra;
            dataAdapter.SelectCommand.Parameters.Add("@fk_korisnik", SqlDbType.Int).Value = Kor_ID;
            dataAdapter.SelectCommand.Parameters.Add("@fk_pravoPristupa", SqlDbType.Int).Value = 230;

            DataSet ws_DataSet = new DataSet();
            try
            {
                dataAdapter.Fill(ws_DataSet);

                // The scalar result is parsed. A zero or negative answer, or any exception, leaves
                // the result false.
                Odgovor = int.Parse(ws_DataSet.Tables[0].Rows[0][0].ToString());
                if (Odgovor > 0)
                {
                    VratiSta = true;
                }
            }
            catch
            {
            }
            finally
            {
                ws_DataSet.Dispose();
            }
            return VratiSta;
        }

        /// <summary>
        /// Same query as the previous method but with access right 232, and the same rule: a
        /// positive answer means true, otherwise false.
        /// </summary>
        private bool GetDaLiKorisnikImaPravoIzdavanjarobeBlokiranomPartneru(int Kor_ID)
        {
            bool VratiSta = false;
            int Odgovor = 0;
            SqlDataAdapter dataAdapter = new SqlDataAdapter("Select Galromex.dbo.fn_GetKorisnikImaPravo(@sifra_preduzeca,@fk_korisnik,@fk_pravoPristupa)", Setuj.epConn);
            dataAdapter.SelectCommand.CommandTimeout = 2147483646;
            dataAdapter.SelectCommand.Parameters.Add("@Sifra_Preduzeca", SqlDbType.Int).Value = Albeno.Init.AktivnoPreduzece.Sifra;
            dataAdapter.SelectCommand.Parameters.Add("@fk_korisnik", SqlDbType.Int).Value = Kor_ID;
            dataAdapter.SelectCommand.Parameters.Add("@fk_pravoPristupa", SqlDbType.Int).Value = 232;

            DataSet ws_DataSet = new DataSet();
            try
            {
                dataAdapter.Fill(ws_DataSet);

                Odgovor = int.Parse(ws_DataSet.Tables[0].Rows[0][0].ToString());
                if (Odgovor > 0)
                {
                    VratiSta = true;
                }
            }
            catch
            {
            }
            finally
            {
                ws_DataSet.Dispose();
            }
            return VratiSta;
        }
        #endregion

        #endregion
    }
}
