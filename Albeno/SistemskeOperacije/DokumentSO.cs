/*
 * Creates outgoing sales documents, a delivery note with invoice or an order, and adds, edits and
 * reverses their lines. Each line method takes or builds a StavkaDokumenta and checks its
 * packaging, credit and stock, asking the user through yes/no dialogs where a check fails. It then
 * loads calculation elements from a broker onto the line, and updates the in-memory document and
 * the database through the inherited OpsteIzvrsenjeSO and OpsteIzvrsenjeNadjiSO wrappers. Results
 * travel as integer codes recorded in LastError. The code continues only when a document or broker
 * call returns 0.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Albeno.Brokeri;
using Albeno.Brokeri.Dokumenti;
using Albeno.Finansije.Facade;
using Albeno.Init;
using Albeno.Konfiguracija;
using Albeno.Kontroleri;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.PoslovneKlase;
using Albeno.PoslovneKlase.Collections;
using Albeno.PoslovneKlase.Dokumenti;
using Albeno.SistemskeOperacije.Finansije;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Exceptions;
using Albeno.Windows.Controls;
using GalromexDialogs = Albeno.Windows.Controls.GalromexDialogs;

namespace Albeno.SistemskeOperacije {
    
    /// <summary>
    /// System operation for sales documents. Every database call goes through a broker singleton
    /// and a delegate passed to the BrokerSO wrappers, and failures are reported as codes through
    /// LastError.
    /// </summary>
    internal sealed class DokumentSO : BrokerSO
    {
        /// <summary>
        /// Format string whose {0} placeholder receives the article's current stock level. Callers
        /// append the yes/no question.
        /// </summary>
        private const string ZALIHE_MANJE_OD_IZLAZNE_KOLICINE = "Negativno stanje zaliha.\nTrenutno raspoloživo stanje na je:{0}";
        /// <summary>
        /// Shown joined with DOZVOLICE_SE_NASTAVAK_RADA in an info message when an order line
        /// pushes the partner past its rating plus limit. The user is only warned.
        /// </summary>
        private const string KUPAC_PREKORACIO_BONITET = "Dostignut bonitet kupovine.";
        private const string DOZVOLICE_SE_NASTAVAK_RADA = "Dozvoliće se nastavak rada";

        /// <summary>
        /// Holds the document most recently built by KreirajOtpremnicuRacun or
        /// KrerirajPorudzbenicu. Each call replaces it and returns the same instance.
        /// </summary>
        private IDocument trenutniDokument;

        public DokumentSO()
        {
        }
        /// <summary>
        /// Creates a delivery note with invoice under the active company's organizational unit and
        /// takes its code from the inherited NovaSifra operation, run against the delivery-note
        /// broker. The (long) cast unboxes the wrapper's object result, so the operation must hand
        /// back a boxed long, or the cast throws InvalidCastException.
        /// </summary>
        public IDocument KreirajOtpremnicuRacun()
        {
            this.trenutniDokument = new IzlaznaFaktura();
            this.trenutniDokument.OrganizacionaJedinica = AktivnoPreduzece.OrganizacionaJedinica;
            OtpremnicaRacunKupcuBroker broker = OtpremnicaRacunKupcuBroker.Instance();
            this.trenutniDokument.Sifra = (long) OpsteIzvrsenjeSO(broker, new BrokerSO.Operacija(this.NovaSifra));
            return this.trenutniDokument;
        }
        /// <summary>
        /// Creates an order. The organizational unit comes from the logged-in user's worker, not
        /// from the active company. The asserts run only in debug builds; in a release build a
        /// missing worker surfaces as a NullReferenceException on the next line. The code is issued
        /// per document type, which is passed to the broker method as an argument.
        /// </summary>
        public IDocument KrerirajPorudzbenicu(IVrstaDokumenta vrstaDokumenta)
        {
            this.trenutniDokument = new IzlaznaFaktura();
            Debug.Assert(AktivanKorisnik.GetAktivniKorisnik.Radnik != null, "Radnik mora biti postavljen");
            Debug.Assert(AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica != null, "Organizaciona jedinica za radnika mora biti definisana");
            this.trenutniDokument.OrganizacionaJedinica = AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica;
            OtpremnicaRacunKupcuBroker broker = OtpremnicaRacunKupcuBroker.Instance();
            this.trenutniDokument.Sifra = (long) OpsteIzvrsenjeSO(broker, new BrokerSO.Operacija(broker.GetNovaSifraZaVrstuDokumenta), vrstaDokumenta);
            return this.trenutniDokument;
        }
        /// <summary>
        /// Returns the lines of the given document as a DataTable, read by the delivery-note
        /// broker's GetStavkeDokumenta through the search wrapper.
        /// </summary>
        internal DataTable GetStavkeDokumenta(IDocument doc)
        {
            OtpremnicaRacunKupcuBroker broker = OtpremnicaRacunKupcuBroker.Instance();
            return (DataTable)OpsteIzvrsenjeNadjiSO(broker, new BrokerSO.NadjiMetoda(broker.GetStavkeDokumenta), doc);
        }
        /// <summary>
        /// Fetches the calculation elements for a line, loads them into elem, then copies them onto
        /// the article and the line: invoice price, customer discount, dependent cost, wholesale
        /// price difference, purchase price, tariff numbers and purchase tax values. The discount
        /// is built from the article's sales price cast to ProdajnaCena, so that cast fails for any
        /// other price type. Keep the copied fields in step with UcitajKalkulativneElementeVPPos.
        /// </summary>
        private void UcitajKalkulativneElemente(DokumentOpstaBroker izb, StavkaDokumenta novaStavka, KalkulativniElement elem, Artikal artikal, decimal kolicinaZaIzdavanje)
        {
            // The delegate is this class's wrapper, which ignores the broker passed in and always
            // asks DokumentOpstaBroker.Instance.
            DataTable dt= (DataTable) this.OpsteIzvrsenjeNadjiSO(izb, new BrokerSO.NadjiMetoda(GetKalkulativneElementeSaVrednostima), novaStavka);
            elem.SetKalkulativneElemente(dt);
            artikal.FakturnaCena = new Cena(elem.FakturnaCena);
            novaStavka.RabatKupcu = new RabatKupca((ProdajnaCena)artikal.ProdajnaCena, elem.ProcenatRabatKupca);
            novaStavka.ZavisniTrosak = new ZavistanTrosak(new Cena(elem.IznosZavisnogTroska), elem.ProcenatZavisnogTroska);
            novaStavka.RazlikaUCeniVp = new RazlikaUCeniVP(elem.IznosRazlikaUCeniVP, elem.ProcenatRazlikaUCeniVP);
            novaStavka.Artikal.NabavnaCena = elem.NabavnaCena;
            novaStavka.TarifniBrojProdaje = elem.TarifniBrojProdaje;
            novaStavka.NetoFakturnaCena = elem.NetoFakturnaCena;
            novaStavka.TarifniBrojNabavke = elem.TarifniBrojNabavke;
            novaStavka.ProcenatPorezaUNabavci = elem.ProcenatPorezaUNabavci;
            novaStavka.PreracunataStopaPorezaUNabavci = elem.PreracunataStopaPorezaUNabavci;
            novaStavka.IznosPorezaUNabavci = elem.IznosPorezaUNabavci;
            novaStavka.NetoFakturnaSaPorezom = elem.NetoFakturnaSaPorezom;

        }
        /// <summary>
        /// Takes the line from the first parameter. If that parameter is not a StavkaDokumenta, the
        /// as cast passes null on to the broker. The bare throw rethrows with the original stack
        /// trace.
        /// </summary>
        private object GetKalkulativneElementeSaVrednostima(IBroker br, params object[] stavka)
        {
            try
            {
                StavkaDokumenta sd = stavka[0] as StavkaDokumenta;
                return DokumentOpstaBroker.Instance.GetKalkulativneElementeSaVrednostima(sd);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same copying as UcitajKalkulativneElemente, but the table comes from the delivery-note
        /// broker's own GetKalkulativneElementeSaVrednostima. Only UbaciStavku uses it.
        /// </summary>
        private void UcitajKalkulativneElementeVPPos(OtpremnicaRacunKupcuBroker izb, StavkaDokumenta novaStavka, KalkulativniElement elem, Artikal artikal, decimal kolicinaZaIzdavanje)
        {
            DataTable dt = (DataTable) this.OpsteIzvrsenjeNadjiSO(izb, new BrokerSO.NadjiMetoda(izb.GetKalkulativneElementeSaVrednostima), novaStavka);
            elem.SetKalkulativneElemente(dt);
            artikal.FakturnaCena = new Cena(elem.FakturnaCena);
            novaStavka.RabatKupcu = new RabatKupca((ProdajnaCena)artikal.ProdajnaCena, elem.ProcenatRabatKupca);
            novaStavka.ZavisniTrosak = new ZavistanTrosak(new Cena(elem.IznosZavisnogTroska), elem.ProcenatZavisnogTroska);
            novaStavka.RazlikaUCeniVp = new RazlikaUCeniVP(elem.IznosRazlikaUCeniVP, elem.ProcenatRazlikaUCeniVP);
            novaStavka.Artikal.NabavnaCena = elem.NabavnaCena;
            novaStavka.TarifniBrojProdaje = elem.TarifniBrojProdaje;
            novaStavka.NetoFakturnaCena = elem.NetoFakturnaCena;
            novaStavka.TarifniBrojNabavke = elem.TarifniBrojNabavke;
            novaStavka.ProcenatPorezaUNabavci = elem.ProcenatPorezaUNabavci;
            novaStavka.PreracunataStopaPorezaUNabavci = elem.PreracunataStopaPorezaUNabavci;
            novaStavka.IznosPorezaUNabavci = elem.IznosPorezaUNabavci;
            novaStavka.NetoFakturnaSaPorezom = elem.NetoFakturnaSaPorezom;
        }
        /// <summary>
        /// Replaces artikal.Zaliha with the stock at the current moment for the given
        /// organizational unit. The stock checks that follow each call read that property.
        /// </summary>
        private static void UcitajZalihe(Artikal artikal, long sifraOrgJedinice)
        {
            try
            {
                artikal.Zaliha = new MagacinSO().DajTrenutnoStanjeZaliha(artikal, System.DateTime.Now,sifraOrgJedinice);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Adds a line to a delivery note. The steps run in this order: argument checks, wholesale
        /// price check, partner analytics refresh, line creation, packaging prompt, credit check,
        /// stock check, calculation elements, in-memory insert, and database insert. Each refusal
        /// returns a code at once and saves nothing.
        /// </summary>
        internal int UbaciStavku(IDocument dokument, Artikal artikal,decimal kolicinaZaIzdavanje)
        {
            try
            {
                if (artikal == null)
                {
                    throw new System.ArgumentNullException("artikal");
                }
                if (dokument == null)
                {
                    throw new ArgumentNullException("dokument");
                }
                // Without a defined wholesale price the line is refused before any line object is
                // built.
                if (!artikal.JeDefinisanaVPCena)
                {
                    return LastError.SetLastError(BrojeviGresaka.VPCenaNijeDefinisana);
                }
                // Refreshes the partner's customer analytics from finance before the line is
                // valued. This is skipped when the document has no partner.
                if (dokument.Partner != null)
                {
                    ((PoslovniPartner)dokument.Partner).AnalitikaKupca = FinansijskeTransakcijeFacade.GetStanjeDomacegKupca(dokument.Partner.Sifra);
                }
                StavkaDokumenta novaStavka = KreirajNovuStavku(dokument, artikal);
                // Both the reserved and the issued quantity start at the requested amount.
                novaStavka.KolicinaRezervisana = kolicinaZaIzdavanje;
                novaStavka.Kolicina = kolicinaZaIzdavanje;
                bool kolicinaOdgovaraPakovanju = novaStavka.KolicinaOdgovaraKomercijalnomPakovanju(kolicinaZaIzdavanje);
                // The dialog appears only when the quantity breaks the commercial packaging.
                // Answering Yes lets the line through anyway.
                if (!kolicinaOdgovaraPakovanju && DialogResult.No == GalromexDialogs.PorukaDlg.PrikaziDialogPitanjeDaNe("Količina ne odgovara komercijalnom pakovanju\nDa li želite da nastavite ?"))
                {
                    return LastError.SetLastError(BrojeviGresaka.KolicinaNeOdgovaraKomercijalnomPakovanju);
                }
                // The credit check adds the new line's sales value to the document's current total
                // with tax and compares it with the partner's rating plus credit limit; with a
                // total of 900, a line worth 200, a rating of 500 and a limit of 500, 1100 exceeds
                // 1000 and the line is refused. Without a partner the check is skipped, as in
                // the analytics step above.
                decimal ukupnoVrednostRobe = dokument.VrednostSaPorezom + novaStavka.ProdajnaVrednost;
                if (dokument.Partner != null && ukupnoVrednostRobe > dokument.Partner.Bonitet + dokument.Partner.IznosKreditnogLimita)
                {
                    return LastError.SetLastError(BrojeviGresaka.PartnerJePrekoracioBonitet);
                }
                // Stock is checked only when the document type asks for it, against the active
                // company's organizational unit. For example, with stock 3 and 5 requested, the
                // user sees 3. No refuses the line; Yes accepts the shortfall.
                if (((VrstaDokumenta)dokument.VrstaDokumenta).KontrolaZaliha)
                {
                    UcitajZalihe(artikal, AktivnoPreduzece.SifraOrgJedinice);
                    if (artikal.Zaliha.Stanje < kolicinaZaIzdavanje && DialogResult.No == GalromexDialogs.PorukaDlg.PrikaziDialogPitanjeDaNe(string.Format(ZALIHE_MANJE_OD_IZLAZNE_KOLICINE, artikal.Zaliha.Stanje) + "\nPrihvatite zalihu?"))
                    {
                        return LastError.SetLastError(BrojeviGresaka.InvetarskaLista_ZalihaNegativna);
                    }
                }
                OtpremnicaRacunKupcuBroker izb = OtpremnicaRacunKupcuBroker.Instance();
                KalkulativniElement elem = new KalkulativniElement();
                // Calculation elements are loaded only after every check has passed, so refused
                // lines never reach this broker call.
                this.UcitajKalkulativneElementeVPPos(izb, novaStavka, elem, artikal, kolicinaZaIzdavanje);
                
                // The in-memory document is updated first. The database insert runs only when the
                // document returns 0. Any other value falls through to the last recorded error.
                int resultStavkaDokumenta = dokument.UbaciStavku(novaStavka);
                if (resultStavkaDokumenta == 0)
                {
                    OtpremnicaRacunKupcuBroker brokerOpsteIspravke = izb;
                    // The broker insert's result, unboxed as int, becomes the method's return
                    // value.
                    return (int) this.OpsteIzvrsenjeSO(brokerOpsteIspravke, new BrokerSO.Operacija(brokerOpsteIspravke.UbaciStavku), novaStavka);
                }
            }
            catch (KolicinaException)
            {
                throw;
            }
            catch (Exception em)
            {
                LastError.LogWarningUEventLog("Unos nove stavke: " + em.Message);
                throw em;
            }
            // Reached when the document rejected the line. The caller gets whatever code LastError
            // holds.
            return LastError.GetLastError();
        }
        /// <summary>
        /// Adds an order line. The document must have a partner, because its rating is read without
        /// a null check. Exceeding the rating plus limit only warns. Stock is read for the user's
        /// worker's unit. The database is written before the in-memory document, the reverse of
        /// UbaciStavku.
        /// </summary>
        internal int UbaciStavkuPorudzbenice(IDocument dokument, Artikal artikal, decimal kolicinaZaIzdavanje)
        {
            try
            {
                if (artikal == null)
                {
                    throw new System.ArgumentNullException("artikal");
                }
                if (dokument == null)
                {
                    throw new ArgumentNullException("dokument");
                }
                if (!artikal.JeDefinisanaVPCena)
                {
                    return LastError.SetLastError(BrojeviGresaka.VPCenaNijeDefinisana);
                }
                StavkaDokumenta novaStavka = KreirajNovuStavku(dokument, artikal);
                novaStavka.KolicinaRezervisana = kolicinaZaIzdavanje;
                novaStavka.Kolicina = kolicinaZaIzdavanje;
                decimal ukupnoVrednostRobe = dokument.VrednostSaPorezom + novaStavka.ProdajnaVrednost;
                // With a rating of 500 and a limit of 500, a running total of 1100 shows the
                // warning and work continues.
                decimal boniteta = dokument.Partner.Bonitet + dokument.Partner.IznosKreditnogLimita;
                if (ukupnoVrednostRobe > boniteta)
                {
                    GalromexDialogs.PorukaDlg.PrikaziInfoPoruku(KUPAC_PREKORACIO_BONITET+"\n"+DOZVOLICE_SE_NASTAVAK_RADA);
                }
                bool kolicinaOdgovaraPakovanju = novaStavka.KolicinaOdgovaraKomercijalnomPakovanju(kolicinaZaIzdavanje);
                if (!kolicinaOdgovaraPakovanju && DialogResult.No == GalromexDialogs.PorukaDlg.PrikaziDialogPitanjeDaNe("Količina ne odgovara komercijalnom pakovanju\nDa li želite da nastavite ?"))
                {
                    return LastError.SetLastError(BrojeviGresaka.KolicinaNeOdgovaraKomercijalnomPakovanju);
                }
                
                // Stock is loaded even when the document type has no stock control, since the
                // condition below tests the type only after this.
                UcitajZalihe(artikal, AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica.Sifra);
                DokumentOpstaBroker izb = DokumentOpstaBroker.Instance;
                if (((VrstaDokumenta)dokument.VrstaDokumenta).KontrolaZaliha && artikal.Zaliha.Stanje < kolicinaZaIzdavanje && DialogResult.No == GalromexDialogs.PorukaDlg.PrikaziDialogPitanjeDaNe(
                    string.Format(ZALIHE_MANJE_OD_IZLAZNE_KOLICINE, artikal.Zaliha.Stanje) + "\nDa li želite da nastavite ?"))
                {
                    return LastError.SetLastError(BrojeviGresaka.InvetarskaLista_ZalihaNegativna);
                }
                KalkulativniElement elem = new KalkulativniElement();
                this.UcitajKalkulativneElemente(izb, novaStavka, elem, artikal, kolicinaZaIzdavanje);
                // The line is saved through AzurirajStavku and added to the in-memory document
                // only when that returns 0.
                int resultStavkaDokumenta = (int) this.OpsteIzvrsenjeSO(izb, new BrokerSO.Operacija(izb.AzurirajStavku), novaStavka);
                if (resultStavkaDokumenta == 0)
                {
                    // The document's return value is not checked. The method then returns the last
                    // recorded error.
                    dokument.UbaciStavku(novaStavka);
                }
            }
            catch (KolicinaException)
            {
                throw;
            }
            catch (Exception em)
            {
                LastError.LogWarningUEventLog("Unos nove stavke: " + em.Message);
                throw em;
            }
            return LastError.GetLastError();
        }
        /// <summary>
        /// Builds a line bound to both the article and the document, and flags it through
        /// OznaciMenjan before the callers fill in quantities.
        /// </summary>
        private static StavkaDokumenta KreirajNovuStavku(IDocument dokument, Artikal artikal)
        {
            StavkaDokumenta novostavka = new StavkaDokumenta(artikal, dokument);
            novostavka.OznaciMenjan();
            return novostavka;
        }
        /// <summary>
        /// Reverses a showroom line. The invoice reverses it in memory first, and any nonzero code
        /// is returned without touching the database. The database reversal then uses the id of the
        /// invoice's last reversing line.
        /// </summary>
        internal int StornirajStavkuShowRoom(long stavkaID, IzlaznaFaktura tekucaIzlaznaFaktura)
        {
            int rezultat = tekucaIzlaznaFaktura.StornirajStavku(stavkaID);
            if (rezultat != 0)
            {
                return rezultat;
            }
            DokumentOpstaBroker broker = DokumentOpstaBroker.Instance;
            // The id returned by the helper replaces the in-memory id, so later operations on that
            // reversing line refer to the stored record.
            int returnovaniID = KontrolerHelper.StornirajStavkuDokumenta(tekucaIzlaznaFaktura.PoslednjaStornoStavka.Id, AktivnoPreduzece.Sifra, AktivanKorisnik.ID);
            tekucaIzlaznaFaktura.PoslednjaStornoStavka.Id = returnovaniID;
            return LastError.SetLastError(BrojeviGresaka.Nema_Greske);
        }
        /// <summary>
        /// Edits an existing line's quantity. A reversed line cannot be changed. Unlike the insert
        /// methods, failures here come back as codes rather than exceptions.
        /// </summary>
        internal int IzmeniStavku(StavkaDokumenta novaStavka, decimal kolicinaZaIzdavanje)
        {
            if (novaStavka.JeStornirana)
            {
                return LastError.SetLastError(BrojeviGresaka.ObjekatJeStornirani_NemoguceMenjatiAzurirati);
            }
            // If the line's article is not an Artikal, the as cast leaves artikal null.
            Artikal artikal = novaStavka.Artikal as Artikal;
            IDocument dokument = novaStavka.Dokument;
            bool kolicinaOdgovaraPakovanju = novaStavka.KolicinaOdgovaraKomercijalnomPakovanju(kolicinaZaIzdavanje);
            if (!kolicinaOdgovaraPakovanju && DialogResult.No == GalromexDialogs.PorukaDlg.PrikaziDialogPitanjeDaNe("Količina ne odgovara komercijalnom pakovanju \nDa li želite da nastavite ?"))
            {
                return LastError.SetLastError(BrojeviGresaka.KolicinaNeOdgovaraKomercijalnomPakovanju);
            }
            // The partner's limit is enforced only when configuration forbids selling over it. On
            // refusal this method sets no code of its own and returns whatever LastError already
            // holds.
            if (!GalromexKonfiguracija.JeDozvoljenaProdajaUsledPrekoracenjaBonitetKupca && dokument.Partner.JePresaoKreditniLimit((IStavkaDokumenta)novaStavka))
            {
                return LastError.GetLastError();
            }
            try
            {
                DokumentOpstaBroker izb = DokumentOpstaBroker.Instance;
                KalkulativniElement elem = new KalkulativniElement();
                // Calculation elements are reloaded before the stock check, so the line's values
                // change even if the user then declines the shortfall.
                UcitajKalkulativneElemente(izb, novaStavka, elem, artikal, kolicinaZaIzdavanje);
                UcitajZalihe(artikal, AktivnoPreduzece.SifraOrgJedinice);
                if (((VrstaDokumenta)dokument.VrstaDokumenta).KontrolaZaliha && artikal.Zaliha.Stanje < kolicinaZaIzdavanje && DialogResult.No == GalromexDialogs.PorukaDlg.PrikaziDialogPitanjeDaNe(string.Format(ZALIHE_MANJE_OD_IZLAZNE_KOLICINE, artikal.Zaliha.Stanje) + "\nDa li želite da nastavite ?", GalromexDialogs.PorukaDlg.PorukaDlgDugme.DaNe))
                {
                    return LastError.SetLastError(BrojeviGresaka.InvetarskaLista_ZalihaNegativna);
                }
                // The edit is applied to the in-memory invoice first. A nonzero result is returned
                // without saving.
                int resultStavkaDokumenta = ((IzlaznaFaktura)dokument).IzmeniStavku(novaStavka, kolicinaZaIzdavanje);
                if (resultStavkaDokumenta != 0)
                {
                    return resultStavkaDokumenta;
                }
                return (int) this.OpsteIzvrsenjeSO(izb, new BrokerSO.Operacija(izb.AzurirajStavku), novaStavka);
            }
            catch (KolicinaException)
            {
                return LastError.SetLastError(BrojeviGresaka.NegativnaKolicina);
            }
            catch (System.Exception ex)
            {
                return LastError.SetLastError(BrojeviGresaka.Nepredvidjeno_NePokusavatPonovo, ex.Message);
            }
        }
        /// <summary>
        /// Edits an order line. It follows IzmeniStavku but skips the reversed-line and credit
        /// checks, and reads stock for the user's worker's organizational unit.
        /// </summary>
        internal int IzmeniStavkuPorudzbenice(StavkaDokumenta novaStavka, decimal kolicinaZaIzdavanje)
        {
            Artikal artikal = novaStavka.Artikal as Artikal;
            IDocument dokument = novaStavka.Dokument;
            bool kolicinaOdgovaraPakovanju = novaStavka.KolicinaOdgovaraKomercijalnomPakovanju(kolicinaZaIzdavanje);
            if (!kolicinaOdgovaraPakovanju && DialogResult.No == GalromexDialogs.PorukaDlg.PrikaziDialogPitanjeDaNe("Količina ne odgovara komercijalnom pakovanju \nDa li želite da nastavite ?", GalromexDialogs.PorukaDlg.PorukaDlgDugme.DaNe))
            {
                return LastError.SetLastError(BrojeviGresaka.KolicinaNeOdgovaraKomercijalnomPakovanju);
            }
            try
            {
                DokumentOpstaBroker izb = DokumentOpstaBroker.Instance;
                KalkulativniElement elem = new KalkulativniElement();
                UcitajKalkulativneElemente(izb, novaStavka, elem, artikal, kolicinaZaIzdavanje);
                UcitajZalihe(artikal , AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica.Sifra);
                if (((VrstaDokumenta)dokument.VrstaDokumenta).KontrolaZaliha && artikal.Zaliha.Stanje < kolicinaZaIzdavanje && DialogResult.No == GalromexDialogs.PorukaDlg.PrikaziDialogPitanjeDaNe(
                   string.Format(ZALIHE_MANJE_OD_IZLAZNE_KOLICINE, artikal.Zaliha.Stanje) + "\nDa li želite da nastavite ?"))
                {
                    return LastError.SetLastError(BrojeviGresaka.InvetarskaLista_ZalihaNegativna);
                }
                int resultStavkaDokumenta = ((IzlaznaFaktura)dokument).IzmeniStavku(novaStavka, kolicinaZaIzdavanje);
                if (resultStavkaDokumenta != 0)
                {
                    return resultStavkaDokumenta;
                }
                int resultIzmeneStavkeU_BazivPodataka = (int) this.OpsteIzvrsenjeSO(izb, new BrokerSO.Operacija(izb.AzurirajStavku), novaStavka);   
                return resultIzmeneStavkeU_BazivPodataka;
            }
            catch (KolicinaException)
            {
                return LastError.SetLastError(BrojeviGresaka.NegativnaKolicina);
            }
            catch (System.Exception em)
            {
                return LastError.SetLastError(BrojeviGresaka.Nepredvidjeno_NePokusavatPonovo, em.Message);
            }
        }

        /// <summary>
        /// Saves the invoice's average payment term through the delivery-note broker. When
        /// proveriKreditniLimit is false, no limit check is made.
        /// </summary>
        public int UpisiValutacijeDokumenta(IzlaznaFaktura tekucaIzlaznaFaktura, bool proveriKreditniLimit)
        {
            // When the credit-limit check is requested, payment terms are saved only when the
            // partner is within its credit limit.
            if (proveriKreditniLimit && tekucaIzlaznaFaktura.Partner.JePresaoKreditniLimit())
            {
                return LastError.SetLastError(BrojeviGresaka.PartnerJePrekoracioBonitet);
            }
            try
            {
                OtpremnicaRacunKupcuBroker broker = OtpremnicaRacunKupcuBroker.Instance();
                // The wrapper's return value is ignored. The outcome is read from LastError once
                // the call completes.
                this.OpsteIzvrsenjeSO(broker, new BrokerSO.Operacija(broker.SnimiProsecnuValitaciju), tekucaIzlaznaFaktura);
            }
            catch (Exception)
            {
                throw;
            }
            return LastError.GetLastError();
        }
        /// <summary>
        /// Removes a quantity of the article with the given EAN from the invoice in memory. If that
        /// succeeds, it reverses in the database the first line the invoice still reports for that
        /// EAN. It then returns 0 whatever the database call did. A nonzero in-memory result is
        /// returned unchanged.
        /// </summary>
        internal int StornirajStavkuPoEanArtikla(IzlaznaFaktura tekucaIzlaznaFaktura, string eanArtikla, decimal kolicina)
        {
            int resultStavkaDokumenta = tekucaIzlaznaFaktura.IzbaciStavkuPaEanArtikla(eanArtikla,kolicina);
            if (resultStavkaDokumenta == 0)
            {
                int resultStavkaDokumentaStorniraneUBazi = 0;
                StavkaDokumentaCollection auxStavkeDokumentaZaPoslednjiEanArtikla =tekucaIzlaznaFaktura.NadjiStavkuPoEanArtikla(eanArtikla);
                // When no line with that EAN is found, nothing is written to the database.
                if (auxStavkeDokumentaZaPoslednjiEanArtikla.Count > 0)
                {
                    // The procedure answers with the reversing line's id, not a result code.
                    KontrolerHelper.StornirajStavkuDokumenta((auxStavkeDokumentaZaPoslednjiEanArtikla[0]).Id, AktivnoPreduzece.Sifra, AktivanKorisnik.ID);
                }
                return resultStavkaDokumentaStorniraneUBazi;
            }
            return resultStavkaDokumenta;
        }
        /// <summary>
        /// Reverses a whole document through StornirajDokumentSO. A null document raises
        /// GalromexException. A document that is not a Dokument reaches Execute as null through the
        /// as cast.
        /// </summary>
        public int StornirajDokument(IDocument tekucaFaktura)
        {
            try
            {
                if (tekucaFaktura == null)
                {
                    throw new GalromexException("StornirajDokument: Faktura nije postavljena ");
                }
                return StornirajDokumentSO.Execute(tekucaFaktura as Dokument);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns a table of documents for the active user from the broker's
        /// GetSkupDokumenataZaAktivnogKorisnika, passing the document and the requested row count.
        /// Exceptions are rethrown to the caller.
        /// </summary>
        public DataTable GetSkupDokumenataNaDanasnjiDan(IDocument doc, int brojZeljenihVrsta)
        {
            try
            {
                OtpremnicaRacunKupcuBroker broker = OtpremnicaRacunKupcuBroker.Instance();
                return (DataTable) this.OpsteIzvrsenjeNadjiSO(broker, new BrokerSO.NadjiMetoda(broker.GetSkupDokumenataZaAktivnogKorisnika), doc, brojZeljenihVrsta);
            }
            catch (Exception em)
            {
                throw em;
            }
        }
    }
}
