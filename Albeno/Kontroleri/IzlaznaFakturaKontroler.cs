/*
 * Keeps one outgoing invoice or order document in memory and lets a form build it step by step:
 * create or load the document, pick a buyer, stage an article, then insert, change or cancel items
 * and save. The document, the partner, the staged article and the selected item live in fields
 * that every method reads and rewrites. Most changes raise events, passing the changed object as
 * the sender, so listeners can refresh. Results come back as int codes (0 treated as success), as
 * bools derived from those codes, or as exceptions, depending on the method.
 */
using System;
using System.Data;
using Albeno.PoslovneKlase;
using System.Data.SqlClient;
using Albeno.PoslovneKlase.Dokumenti;
using Albeno.PoslovneKlase.Collections;
using Albeno.SistemskeOperacije;
using Albeno.Systems.Exceptions;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Util;
using Albeno.Systems.Enums;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Kontroleri;
using Albeno.Kontroleri.Robno;

namespace Albeno.Kontroleri
{
    public class IzlaznaFakturaKontroler
    {
        private const string DOKUMENT_NULL = "Dokument nije kreiran. Kreirajte prvo dokument za unos nove stavke";

        private DokumentSO dokumentSO = new DokumentSO();
        private MagacinSO magacinSO = new MagacinSO();

        /// <summary>
        /// Partner found by NadjiPPPoSifriOvlascenogLica and sent as the sender of
        /// PoslovniPartnerChanged; both create methods clear it, but SetKupcaNaFakturi does not
        /// update it.
        /// </summary>
        private PoslovniPartner trenutniPP;
        private IzlaznaFaktura tekucaIzlaznaFaktura;
        /// <summary>
        /// Article staged for the next insert or cancel. The NadjiArtikal*, NadjiGotovProizvod* and
        /// KreirajNovuStavku methods set it, and a successful insert or EAN cancel clears it back
        /// to null.
        /// </summary>
        private Artikal tekuciArtikal;
        /// <summary>
        /// Built in the constructor; NadjiPPPoSifriOvlascenogLica replaces it with a fresh instance
        /// on every call, so UcitajSvaPreduzecaKorisnika uses whichever instance is current.
        /// </summary>
        private NadjiSO nadjiOpsta;
        /// <summary>
        /// Item selected for editing. Besides direct assignments, every call to
        /// OnStavkaDokumentaChanged overwrites it with its argument.
        /// </summary>
        private StavkaDokumenta tekucaStavka;
        public IzlaznaFakturaKontroler()
        {
            nadjiOpsta = new NadjiSO();
        }

        #region delegati i dogadjaji
        public delegate void PoslovniPartnerChangedEventHandler(object source, EventArgs ea);
        public event PoslovniPartnerChangedEventHandler PoslovniPartnerChanged;
        /// <summary>
        /// Raised with the partner as the sender, which is null when no partner was found.
        /// </summary>
        protected virtual void OnPoslovniPartnerChanged()
        {
            if (PoslovniPartnerChanged != null)
            {
                PoslovniPartnerChanged(trenutniPP, new EventArgs());
            }
        }

        public delegate void ArtkialChangeEventHandler(object source, EventArgs ea);
        public event ArtkialChangeEventHandler ArtikalChanged;

        public delegate void ArtikalChangeEventHandler(object source, EventArgs ea);
        public event ArtikalChangeEventHandler ArtikalChangedEx;
        /// <summary>
        /// Raises both article events in turn with the same article as the sender; a null article
        /// tells listeners that nothing is staged.
        /// </summary>
        protected virtual void OnArtikalChanged(Artikal izmenjeniArtikal)
        {
            if (ArtikalChanged != null)
            {
                ArtikalChanged(izmenjeniArtikal, new EventArgs());
            }
            if (ArtikalChangedEx != null)
            {
                ArtikalChangedEx(izmenjeniArtikal, new EventArgs());
            }
        }

        public delegate void StavkaDokumentaChangeEventHandler(object source, EventArgs ea);
        public event StavkaDokumentaChangeEventHandler StavkaDokumentaChanged;
        /// <summary>
        /// Stores the item in tekucaStavka before notifying, so raising this event with null also
        /// clears the selection.
        /// </summary>
        protected virtual void OnStavkaDokumentaChanged(StavkaDokumenta izmenjenStavkaDokumenta)
        {
            tekucaStavka = izmenjenStavkaDokumenta;
            if (StavkaDokumentaChanged != null)
            {
                StavkaDokumentaChanged(izmenjenStavkaDokumenta, new EventArgs());
            }
        }


        public delegate void IzlaznaFakturaChangeEventHandler(object source, EventArgs ea);
        public event IzlaznaFakturaChangeEventHandler IzlaznaFakturaChanged;
        /// <summary>
        /// Sender is the current document, which can be null after a lookup that found nothing.
        /// </summary>
        private void OnIzlaznaFakturaChanged()
        {
            if (IzlaznaFakturaChanged != null)
            {
                IzlaznaFakturaChanged(tekucaIzlaznaFaktura, new EventArgs());
            }
        }
        #endregion

        #region propertyji
        public Artikal TekuciArtikal
        {
            get { return tekuciArtikal; }
        }

        public StavkaDokumenta TekucaStavka
        {
            get { return tekucaStavka; }
        }

        public IzlaznaFaktura TekucaFaktura
        {
            get { return tekucaIzlaznaFaktura; }
        }
        #endregion

        #region metode
        /// <summary>
        /// kreira se nova idlazna faktura sa vrstom dokumenta koja je aktivna
        /// </summary>
        /// <returns></returns>
        public int KreirajNovuIzlaznuFakturu()
        {
            // Clears the partner and discards any previous document, so the new document starts
            // without a buyer.
            trenutniPP = null;
            // The field is replaced before the checks below, so if either check throws, the
            // controller already holds the new document and no event has fired.
            tekucaIzlaznaFaktura = dokumentSO.KreirajOtpremnicuRacun() as IzlaznaFaktura;
            if (AktivnaVrstaDokumenta.AktivnaVrsta == null)
            {
                LastError.SetLastError(BrojeviGresaka.AktivnaVrstaDokumentaNijePostavljena);
                throw new InvalidOperationException("Aktivna vrsta dokumenta nije postavljena");
            }
            // A document type must already be active; KrerirajPorudzbenicu is one caller of
            // AktivnaVrstaDokumenta.Instance.
            tekucaIzlaznaFaktura.VrstaDokumenta = AktivnaVrstaDokumenta.AktivnaVrsta;

            if (global::Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.Radnik == null)
            {
                throw new GalromexKonfiguracijaException("Logovani korisnik nije povezan sa radnikom preduzeća");
            }
            // The signed-in user's worker is recorded on the document; without a linked worker
            // creation stops with a configuration exception.
            tekucaIzlaznaFaktura.UbaciRadnika(global::Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.Radnik);
            OnIzlaznaFakturaChanged();
            tekuciArtikal = null;
            // Listeners are told that no article is staged for the new document.
            OnArtikalChanged(null);
            return 0;
        }

        public int KrerirajPorudzbenicu()
        {
            trenutniPP = null;
            // The order document type is resolved from static item 1125 read as its code;
            // GetDokumentaZaStampuShowRoom resolves it the same way.
            IVrstaDokumenta porudzbenica = KontrolerNadji.NadjiVrstuDokumentaPoAlfaSifri(KontrolerHelper.GetVrednostStaticneStavke(1125, TipPovratneVrednostiStaticneStavke.Sifra).ToString());
            tekucaIzlaznaFaktura = dokumentSO.KrerirajPorudzbenicu(porudzbenica) as IzlaznaFaktura;

            tekucaIzlaznaFaktura.VrstaDokumenta = porudzbenica;

            // Hands the order type to AktivnaVrstaDokumenta, the same class that
            // KreirajNovuIzlaznuFakturu reads its active type from.
            AktivnaVrstaDokumenta.Instance(((porudzbenica as VrstaDokumenta)));


            if (global::Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.Radnik == null)
            {
                throw new GalromexKonfiguracijaException("Logovani korisnik nije povezan sa radnikom preduzeća");
            }
            tekucaIzlaznaFaktura.UbaciRadnika(global::Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.Radnik);
            OnIzlaznaFakturaChanged();
            tekuciArtikal = null;
            OnArtikalChanged(null);
            return 0;
        }

        /// <summary>
        /// Saves the current document through DokumentFacade and returns its result unchanged.
        /// </summary>
        public int SnimiFakturu()
        {
            try
            {
                if (tekucaIzlaznaFaktura == null)
                {
                    throw new IzlaznaFakturaNijeKreiranaException();

                }

                return Albeno.Finansije.Facade.DokumentFacade.SnimiDokument(tekucaIzlaznaFaktura);

            }
            catch (Exception ex)
            {
                // Every failure, including a missing document, reaches the caller wrapped in a
                // plain Exception with the cause as its inner exception.
                throw new Exception("Snimanje nije uspešno izvršeno", ex);
            }
        }

        public bool SnimiPorudzbenicu(string napomena, DateTime datumDokumenta)
        {
            try
            {
                if (tekucaIzlaznaFaktura == null)
                {
                    throw new IzlaznaFakturaNijeKreiranaException();
                }
                // The document is marked as changed before the note and date are set, and only
                // then saved; the save result is not examined, so true means only that nothing
                // threw.
                tekucaIzlaznaFaktura.OznaciMenjan();
                tekucaIzlaznaFaktura.Napomena = napomena;
                tekucaIzlaznaFaktura.DatumKreiranja = datumDokumenta;

                Finansije.Facade.DokumentFacade.SnimiDokument(tekucaIzlaznaFaktura);
            }
            catch (Exception ex)
            {
                LastError.LogErrorUEventLog("SnimiPorudzbenicu:" + ex.Message);
                // The message is written to the event log first, then rethrown wrapped with the
                // cause kept as the inner exception.
                throw new Exception("Operacija nije uspešno izvršena", ex);
            }
            return true;
        }

        /// <summary>
        /// Scanner-style insert. When an article is already staged the EAN is ignored and that
        /// article is used.
        /// </summary>
        public bool UbaciStavku(string eanKodArtikla, decimal kolicina)
        {
            int rezultat = 0;

            if (tekuciArtikal == null)
            {
                rezultat = NadjiArtikalPoEan(eanKodArtikla);

                // A failed lookup ends here with false and without any insert or events, since
                // rezultat is non-zero.
                if (rezultat != 0)
                {
                    return (rezultat == 0);
                }
            }
            // Result code 0 means the item was added. On failure the article stays staged so the
            // caller can retry with another quantity.
            rezultat = dokumentSO.UbaciStavku(tekucaIzlaznaFaktura, tekuciArtikal, kolicina);
            if (rezultat == 0)
            {
                tekuciArtikal = null;
            }
            // Both events fire whatever the result; the article event carries null after success
            // and the still-staged article after failure.
            OnIzlaznaFakturaChanged();
            OnArtikalChanged(tekuciArtikal);
            if (rezultat != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds an item for an article without adding it to the document: the article is loaded
        /// with the wholesale price check on, wrapped in a StavkaDokumenta tied to the current
        /// document, and priced through RobnoKontroler.
        /// </summary>
        public StavkaDokumenta KreirajNovuStavku(long artikalID)
        {
            try
            {
                tekuciArtikal = NadjiSO.NadjiArtikalIDShowRoom(artikalID, true);
                OnArtikalChanged(tekuciArtikal);
                tekucaStavka = (new StavkaDokumenta(tekuciArtikal, tekucaIzlaznaFaktura));
                // The calculation must be filled in before listeners receive the item, so the form
                // sees the computed values.
                RobnoKontroler.GetKalkulacijuZaStavku(tekucaStavka);
                OnStavkaDokumentaChanged(tekucaStavka);
                return tekucaStavka;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same insert as the EAN overload but without a lookup, so an article must already be
        /// staged or it throws.
        /// </summary>
        public bool UbaciStavku(decimal kolicina)
        {
            if (tekuciArtikal == null)
            {
                throw new GalromexException("Artikal ne postoji za ubacivanje u stavku");
            }
            int rezultat = dokumentSO.UbaciStavku(tekucaIzlaznaFaktura, tekuciArtikal, kolicina);
            if (rezultat == 0)
            {
                tekuciArtikal = null;
            }
            OnIzlaznaFakturaChanged();
            OnArtikalChanged(tekuciArtikal);
            if (rezultat != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Order insert with stricter preconditions than UbaciStavku: the staged article needs a
        /// print location and a sale price whose wholesale value is not 0.
        /// </summary>
        public bool UbaciStavkuPorudzbenice(decimal kolicina)
        {
            if (tekuciArtikal == null)
            {
                throw new GalromexException("Artikal ne postoji za ubacivanje u stavku");
            }
            if (tekuciArtikal.LokacijaStampe == null)
            {
                throw new GalromexException("Artikal nema definisanu lokaciju štampe");

            }
            // A missing price object and a wholesale price of 0 are both rejected. The message
            // uses the article's original name.
            if (tekuciArtikal.ProdajnaCena == null || tekuciArtikal.ProdajnaCena.VPCena==0)
            {
                throw new GalromexException("VP cena za artikal " + tekuciArtikal.Naziv.Originalni + " nije definisana");
            }

            int rezultat = dokumentSO.UbaciStavkuPorudzbenice(tekucaIzlaznaFaktura, tekuciArtikal, kolicina);
            // Unlike UbaciStavku, events fire only on success; after a failure listeners are not
            // notified and the article stays staged.
            if (rezultat == 0)
            {
                tekuciArtikal = null;
                OnIzlaznaFakturaChanged();
                OnArtikalChanged(tekuciArtikal);
            }
            if (rezultat != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the ordered unit of measure on the staged article itself, so the unit stays on that
        /// article even if the insert fails.
        /// </summary>
        public bool UbaciStavku(decimal kolicina, long jedinicaMerePorucenoID)
        {
            try
            {
                if (tekuciArtikal == null)
                {
                    throw new GalromexException("Artikal ne postoji za ubacivanje u stavku");
                }
                tekuciArtikal.SetPorucenaJedinicaMere(jedinicaMerePorucenoID);
                return UbaciStavku(kolicina);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Sets the unit before the order checks run, so a missing print location is reported only
        /// after the article's unit has already changed.
        /// </summary>
        public bool UbaciStavkuShoowRoom(decimal kolicina, long jedinicaMerePorucenoID)
        {
            try
            {
                if (tekuciArtikal == null)
                {
                    throw new GalromexException("Artikal ne postoji za ubacivanje u stavku");
                }
                tekuciArtikal.SetPorucenaJedinicaMere(jedinicaMerePorucenoID);
                return UbaciStavkuPorudzbenice(kolicina);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Clears the staged article and the selected item, raising the item event first;
        /// PonistiUnosStavke does the same in the opposite order.
        /// </summary>
        public void NovaStavka()
        {
            tekucaStavka = null;
            tekuciArtikal = null;
            OnStavkaDokumentaChanged(null);
            OnArtikalChanged(null);
        }

        public bool UbaciStavkuPorudzbenice(decimal kolicina, long jedinicaMerePorucenoID)
        {
            try
            {
                if (tekuciArtikal == null)
                {
                    throw new GalromexException("Artikal ne postoji za ubacivanje u stavku");
                }
                // The print location is checked before the unit is set, so this overload fails
                // without changing the article's unit.
                if (tekuciArtikal.LokacijaStampe == null)
                {
                    throw new GalromexException("Artikal nema definisanu lokaciju štampe");

                }
                tekuciArtikal.SetPorucenaJedinicaMere(jedinicaMerePorucenoID);
                return UbaciStavkuPorudzbenice(kolicina);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The partner is set only when a document exists, but the event fires either way, with a
        /// null sender if there is no document.
        /// </summary>
        public void SetKupcaNaFakturi(PoslovniPartner pp)
        {
            if (tekucaIzlaznaFaktura != null)
            {
                tekucaIzlaznaFaktura.Partner = pp;
            }
            OnIzlaznaFakturaChanged();
        }

        /// <summary>
        /// Replaces the current document with the lookup result; the event fires even when nothing
        /// was found, and the bool reports whether a document is now held.
        /// </summary>
        public bool NadjiOtpremnicaRacunKupcuPoID(long idDokumenta)
        {
            tekucaIzlaznaFaktura = nadjiOpsta.NadjiOtpremnicuRacun(idDokumenta);
            OnIzlaznaFakturaChanged();
            return tekucaIzlaznaFaktura != null;
        }

        /// <summary>
        /// A staged article is required, yet the cancellation itself uses only the item ID and the
        /// current document. The document event fires only when the code is 0.
        /// </summary>
        public int StornirajStavkuShowRoom(long stavkaID)
        {
            if (tekuciArtikal == null)
            {
                throw new GalromexException("Tekuci artikal nije postavljen");
            }
            int rezultat = dokumentSO.StornirajStavkuShowRoom(stavkaID, tekucaIzlaznaFaktura);
            if (rezultat == 0)
            {
                OnIzlaznaFakturaChanged();
            }
            return rezultat;

        }

        /// <summary>
        /// Changes the quantity of the selected item; tekucaStavka must already be set, for example
        /// by PripremiStavkuZaIzmenu. The event fires only on code 0.
        /// </summary>
        public int IzmeniStavku(decimal kolicina)
        {

            int rez = dokumentSO.IzmeniStavku(tekucaStavka, kolicina);
            if (rez == 0)
            {
                OnIzlaznaFakturaChanged();
                return rez;
            }
            return rez;

        }

        public int IzmeniStavkuPorudzbenice(decimal kolicina)
        {
            if (tekucaStavka == null)
            {
                throw new Exception("Izaberite stavku koju želite da izmenite");
            }
            // A cancelled item cannot be changed; the error code is returned instead of an
            // exception.
            if (tekucaStavka.JeStornirana)
            {
                return LastError.SetLastError(BrojeviGresaka.NIJE_MOGUCA_REALIZACIJA_STORNIRANE_STAVKE);
            }
            // The staged article replaces the item's article before the change, so the article
            // chosen in PripremiStavkuZaIzmenu or picked afterwards is the one saved.
            tekucaStavka.Artikal = tekuciArtikal;
            int rez = dokumentSO.IzmeniStavkuPorudzbenice(tekucaStavka, kolicina);
            if (rez == 0)
            {
                OnIzlaznaFakturaChanged();
                return rez;
            }
            return rez;
        }

        /// <summary>
        /// Raises the article event first, then the item event; NovaStavka does the reverse.
        /// </summary>
        public void PonistiUnosStavke()
        {
            tekuciArtikal = null;
            tekucaStavka = null;
            OnArtikalChanged(tekuciArtikal);
            OnStavkaDokumentaChanged(tekucaStavka);
        }

        /// <summary>
        /// Finds the buyer through a contact person's code and checks its sale conditions in order:
        /// conditions present, credit limit not 0, sale ban 0. The first failed check sets
        /// LastError and returns a message. In that case the partner stays in trenutniPP but is not
        /// put on the document and no event fires. An empty string covers both success and a null
        /// result, so callers must check LastError or the event to tell them apart.
        /// </summary>
        public String NadjiPPPoSifriOvlascenogLica(string sifraOvlascenogLica)
        {
            try
            {
                nadjiOpsta = new NadjiSO();
                trenutniPP = nadjiOpsta.NadjiPoslovnogPartneraPoKontaktOsobi(sifraOvlascenogLica);
                if (trenutniPP != null)
                {
                    // A partner without sale conditions stops here, before the limit and ban
                    // fields are read.
                    if (trenutniPP.UslovProdajePartner == null)
                    {
                        LastError.SetLastError(BrojeviGresaka.KomitentNemaDefinisanUslovOdobravanjaRobe);
                        return "Komitent nema definisane uslova prodaje.";
                    }
                    if (trenutniPP.UslovProdajePartner.KreditniLimit == 0)
                    {
                        LastError.SetLastError(BrojeviGresaka.NemaLimitaZaDaljuProdaju);
                        return "Komitent nema definisan kreditni limit, ili kreditni limit ima vrednost nula";
                    }
                    if (trenutniPP.UslovProdajePartner.ZabranaProdaje != 0)
                    {
                        LastError.SetLastError(BrojeviGresaka.KomitentJeBlokiran);
                        return "Komitent je blokiran.";
                    }
                    // The partner is attached only when a document exists; otherwise it is kept
                    // just in trenutniPP.
                    if (tekucaIzlaznaFaktura != null)
                    {
                        tekucaIzlaznaFaktura.Partner = trenutniPP;
                    }
                }
                else
                {
                    // A lookup that returns null is not treated as an error message: the code is
                    // set, the event below fires with a null sender, and an empty string is
                    // returned.
                    LastError.SetLastError(BrojeviGresaka.PodatakNijeNadjen);
                }
                OnPoslovniPartnerChanged();
            }
            catch (PodatakNijeNadjenException ex)
            {
                // When not found, the partner is cleared and listeners are notified, and the
                // exception's own message is returned instead of being thrown.
                trenutniPP = null;
                LastError.SetLastError(BrojeviGresaka.PodatakNijeNadjen);
                OnPoslovniPartnerChanged();
                return ex.Message;
            }
            catch (GalromexException)
            {
                // Domain exceptions pass through unchanged; any other exception is wrapped in
                // InternalGalromexException with the same message.
                throw;
            }
            catch (Exception ex)
            {
                throw new InternalGalromexException(ex.Message, ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Never throws. Any exception, including one from reading the partner of a missing
        /// document, becomes the GalromexException code with the exception's message, and the
        /// method returns LastError.GetLastError.
        /// </summary>
        public int NadjiGotovProizvodPoSifri(long sifraArtikla, long sifraPreduzeca, long orgJedinica, long poslovnaGodina, DateTime krajnjiDatum)
        {
            try
            {
                // The current document's partner is passed to the lookup, so a document should be
                // created or loaded first.
                tekuciArtikal = magacinSO.NadjiGotovProizvodPoSifri(sifraArtikla, sifraPreduzeca, orgJedinica, poslovnaGodina, krajnjiDatum, tekucaIzlaznaFaktura.Partner);
                // The event fires before the code is set, so listeners see the new article (or
                // null) while LastError still holds the previous code.
                OnArtikalChanged(tekuciArtikal);
                if (tekuciArtikal == null)
                {
                    LastError.SetLastError(BrojeviGresaka.PodatakNijeNadjen);
                }
                else
                {
                    LastError.SetLastError(BrojeviGresaka.NEMA_GRESKE);
                }
                return LastError.GetLastError();
            }
            catch (Exception e)
            {
                LastError.SetLastError(BrojeviGresaka.GalromexException, e.Message);
                return LastError.GetLastError();
            }
        }

        /// <summary>
        /// Same flow as NadjiGotovProizvodPoSifri, but the article is looked up by its old code
        /// string.
        /// </summary>
        public int NadjiGotovProizvodPoStarojSifri(string staraSifra, long sifraPreduzeca, long orgJedinica, long poslovnaGodina, DateTime krajnjiDatum)
        {
            try
            {
                tekuciArtikal = magacinSO.NadjiGotovProizvodPoStarojSifri(staraSifra, sifraPreduzeca, orgJedinica, poslovnaGodina, krajnjiDatum, tekucaIzlaznaFaktura.Partner);
                OnArtikalChanged(tekuciArtikal);
                if (tekuciArtikal == null)
                {
                    LastError.SetLastError(BrojeviGresaka.PodatakNijeNadjen);
                }
                else
                {
                    LastError.SetLastError(BrojeviGresaka.NEMA_GRESKE);
                }
                return LastError.GetLastError();
            }
            catch (Exception e)
            {
                LastError.SetLastError(BrojeviGresaka.GalromexException, e.Message);
                return LastError.GetLastError();
            }
        }

        /// <summary>
        /// Fills in the active company code, organisational unit, business year and the current
        /// time, and treats a code of 0 as success.
        /// </summary>
        public bool NadjiGotovProizvodPoSifri(long SifraUnetogArtkla)
        {
            int rez = NadjiGotovProizvodPoSifri(SifraUnetogArtkla, global::Albeno.Init.AktivnoPreduzece.Sifra, global::Albeno.Init.AktivnoPreduzece.IDOrgJed, global::Albeno.Init.AktivnaGodina.ID, DateTime.Now);
            return (rez == 0);
        }

        public bool NadjiGotovProizvodPoStarojSifri(string staraSifra)
        {
            int rez = NadjiGotovProizvodPoStarojSifri(staraSifra, global::Albeno.Init.AktivnoPreduzece.Sifra, global::Albeno.Init.AktivnoPreduzece.IDOrgJed, global::Albeno.Init.AktivnaGodina.ID, DateTime.Now);
            return (rez == 0);
        }

        /// <summary>
        /// Selects an item of the current document by its ordinal number; the event stores the
        /// result in tekucaStavka again, including null.
        /// </summary>
        public void NadjiStavkuPoRednomBroju(short redniBrojStavke)
        {
            tekucaStavka = tekucaIzlaznaFaktura.NadjiStavkuPoRednomBroju(redniBrojStavke);
            OnStavkaDokumentaChanged(tekucaStavka);

        }

        /// <summary>
        /// The result is cast with as, so anything that is not a StavkaDokumenta becomes null.
        /// </summary>
        public void NadjiStavkuPoSifArtikla(string sifraArtikla, decimal kolicina)
        {
            tekucaStavka = tekucaIzlaznaFaktura.NadjiStavkuPoSifArtikla(sifraArtikla, kolicina) as StavkaDokumenta;
            OnStavkaDokumentaChanged(tekucaStavka);
            // When no item matches the code and quantity, listeners receive a null article.
            OnArtikalChanged(tekucaStavka != null ? tekucaStavka.Artikal as Artikal : null);
        }
        /// <summary>
        /// Mora da se proveri da li je ubačen artikal isti kao i tekući (radi grupnog kozpoldinga
        /// </summary>
        /// <param name="ean"></param>
        /// <returns></returns>
        public int NadjiArtikalPoEan(string ean)
        {
            // Returns an int code and stages the found article.
            try
            {
                // An empty EAN returns 0 without touching the staged article, LastError or any
                // event.
                if (ean.Length == 0)
                {
                    return 0;
                }
                if (tekuciArtikal != null)
                {
                    if (ean.Length == 13)
                    {
                        // For a 13-character code, five characters starting at index 2 are
                        // compared with the staged article's EAN. Example: "1234567890123" gives
                        // "34567"; if the staged article's EAN equals that, it stays staged and no
                        // event fires.
                        string ean5 = ean.Substring(2, 5);
                        if (ean5 == tekuciArtikal.EanKod.EAN)
                        {
                            return LastError.SetLastError(BrojeviGresaka.NEMA_GRESKE);
                        }
                    }
                }
                // Otherwise the article is looked up by the whole string and replaces the staged
                // one; the event fires even when the result is null.
                tekuciArtikal = MagacinSO.NadjiArtikalPoEanKoduEx(ean);
                OnArtikalChanged(tekuciArtikal);
                if (tekuciArtikal == null)
                {
                    return LastError.SetLastError(BrojeviGresaka.ArtikalNijeNadjen);
                }
                return LastError.SetLastError(BrojeviGresaka.NEMA_GRESKE);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Loads the article with the wholesale price check on and stages it; the event fires even
        /// when the result is null.
        /// </summary>
        public Artikal NadjiArtikalPoID(int artikalID)
        {
            tekuciArtikal = NadjiSO.NadjiArtikalIDShowRoom(artikalID, true);
            OnArtikalChanged(tekuciArtikal);
            return tekuciArtikal;
        }


        /// <summary>
        /// Same as the one-argument overload, but the caller chooses whether the wholesale price is
        /// checked.
        /// </summary>
        public Artikal NadjiArtikalPoID(int artikalID, bool proveraVPCene)
        {
            tekuciArtikal = NadjiSO.NadjiArtikalIDShowRoom(artikalID, proveraVPCene);
            OnArtikalChanged(tekuciArtikal);
            return tekuciArtikal;
        }
        /// <summary>
        /// Loads through MagacinSO for a given organisational unit instead of NadjiSO, then stages
        /// the result the same way.
        /// </summary>
        public Artikal NadjiArtikalPoID(int artikalID, bool proveraVPCene, long idOrgJedinice)
        {
            tekuciArtikal = MagacinSO.NadjiArtikalPoID(artikalID, proveraVPCene, idOrgJedinice);
            OnArtikalChanged(tekuciArtikal);
            return tekuciArtikal;
        }

        /// <summary>
        /// Selects an item of the current document for editing, reloads its article into
        /// tekuciArtikal, and recalculates the item before listeners receive it.
        /// </summary>
        public StavkaDokumenta PripremiStavkuZaIzmenu(long stavkaID)
        {
            try
            {
                // Without a document, the problem is only logged: null is returned and no event
                // fires.
                if (tekucaIzlaznaFaktura == null)
                {
                    LastError.LogErrorUEventLog("PripremiStavkuZaIzmenu :postavljanje stavke " + stavkaID + " nije uspešno postavljeno.tekucaIzlaznaFaktura je null");
                    return null;
                }

                // A document with no items returns null after an event that clears the selected
                // item.
                if (tekucaIzlaznaFaktura.Stavke.Count == 0)
                {
                    OnStavkaDokumentaChanged(null);
                    return null;
                }
                // Replaces the selected item with the lookup result; null is logged in the else
                // branch below.
                tekucaStavka = tekucaIzlaznaFaktura.NadjiStavkuPoID(stavkaID);

                if (tekucaStavka != null)
                {
                    if (tekucaStavka.Artikal != null)
                    {
                        // The article ID is converted to int, so Convert.ToInt32 throws
                        // OverflowException for IDs outside the int range.
                        NadjiArtikalPoID(Convert.ToInt32(tekucaStavka.Artikal.Id));

                    }

                }
                else
                {
                    LastError.LogErrorUEventLog("PripremiStavkuZaIzmenu :postavljanje stavke " + stavkaID + " nije uspešno postavljeno.");
                }
                // Reached also when the item was not found. Then tekucaStavka is null, so building
                // the message throws a NullReferenceException instead of the GalromexException.
                if (tekuciArtikal == null)
                {
                    throw new GalromexException("Artikal ID:" + tekucaStavka.Artikal.Id.ToString() + "nije uspešno učitan");
                }

                if (tekucaStavka != null)
                {
                    // The freshly loaded article replaces the item's own, so the recalculation
                    // uses its current prices.
                    tekucaStavka.Artikal = tekuciArtikal;
                    RobnoKontroler.GetKalkulacijuZaStavku(tekucaStavka);
                }

                OnStavkaDokumentaChanged(tekucaStavka);
                return tekucaStavka;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same steps and return codes as NadjiArtikalPoEan.
        /// </summary>
        public int NadjiArtikalPoEanEx(string ean)
        {
            try
            {
                if (ean.Length == 0)
                {
                    return 0;
                }
                if (tekuciArtikal != null)
                {
                    if (ean.Length == 13)
                    {
                        string ean5 = ean.Substring(2, 5);
                        if (ean5 == tekuciArtikal.EanKod.EAN)
                        {
                            return LastError.SetLastError(BrojeviGresaka.NEMA_GRESKE);
                        }
                    }
                }
                tekuciArtikal = MagacinSO.NadjiArtikalPoEanKoduEx(ean);
                OnArtikalChanged(tekuciArtikal);
                if (tekuciArtikal == null)
                {
                    return LastError.SetLastError(BrojeviGresaka.ArtikalNijeNadjen);
                }
                return LastError.SetLastError(BrojeviGresaka.NEMA_GRESKE);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Storniranje stavke po eanu
        /// </summary>
        /// <returns></returns>
        public int StornirajStavkuPoEanArtikla(string eanArtikla, decimal kolicinaZaStorniranje)
        {
            // Stays -1 when the staged article has no EAN code, and that value is returned.
            int rez = -1;
            try
            {
                if (tekuciArtikal != null)
                {
                    if (tekuciArtikal.EanKod != null)
                    {

                        // The cancellation uses the staged article's EAN code. The document event
                        // fires whatever the result, while the article is cleared only on code 0.
                        rez = dokumentSO.StornirajStavkuPoEanArtikla(this.tekucaIzlaznaFaktura, tekuciArtikal.EanKod.EAN.ToString(), kolicinaZaStorniranje);
                        OnIzlaznaFakturaChanged();
                        if (rez == 0)
                        {
                            tekuciArtikal = null;
                            OnArtikalChanged(tekuciArtikal);
                        }
                    }

                    return rez;
                }

                // With no staged article, -1 is returned and nothing is called.
                return -1;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Cancels the current document through DokumentSO and returns its code.
        /// </summary>
        public int StornirajDokument()
        {
            return dokumentSO.StornirajDokument(tekucaIzlaznaFaktura);
        }
        public int StornirajDokument(long dokumentID)
        {
            try
            {
                // The document is loaded in the active organisational unit and cast with as, so a
                // document of another type arrives as null. The controller's current document is
                // not changed.
                var dok = KontrolerNadji.NadjiDokumentPoID(dokumentID, global::Albeno.Init.AktivnoPreduzece.IDOrgJed) as IzlaznaFaktura;
                return Albeno.Finansije.FinansijeKontroler.StornirajDokument(dok);
            }
            catch (Exception) { throw; }

        }

        /// <summary>
        /// Delegates to the current nadjiOpsta instance.
        /// </summary>
        public DataTable UcitajSvaPreduzecaKorisnika(string prezimeIImeKorisnika)
        {
            return nadjiOpsta.UcitajSvaPreduzecaKorisnika(prezimeIImeKorisnika);
        }

        public int SetStatusStavkiShowRoom(short ulogaKorisnikaShoowRoom, string idDokumenataOdvojenZarezima)
        {
            string param;
            int ret;
            try
            {

                param = ParamHelper.KreirajGalromexParametarStringZaVrstu(idDokumenataOdvojenZarezima);
                // Calls the stored procedure with the active company code, language, user, the
                // worker's organisational unit, the converted ID list and the user's ShowRoom
                // role, in that order.
                BrokerPomocnaSO.IzvrsiStoredProceduruEx("GALROMEX", "sp_InsertStatusStavkeByDokumetnIDShowRoom", new object[] 
                {
                    global::Albeno.Init.AktivnoPreduzece.Sifra, global::Albeno.Init.AktivanJezik.ID,global::Albeno.Init.AktivanKorisnik.ID, global::Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica.Id, param,global::Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.ShowRoomUloga
                });
                ret= 0;
            }
            catch(Exception ex)
            {
                LastError.LogErrorUEventLog("SetStatusStavkiShowRoom:" + ex.Message);
                // Any failure is logged and turned into an error code, so this method does not
                // throw for failures inside the try.
                ret= LastError.SetLastError(BrojeviGresaka.NeuspesnoEvidentiranjeKrajaWizela);
            }
            return ret;
        }

        /// <summary>
        /// Same call as SetStatusStavkiShowRoom but with item IDs and a different procedure; here
        /// exceptions reach the caller.
        /// </summary>
        public int SetStatusStavkeShowRoom(short ulogaKorisnikaShoowRoom, string idStavkeOdvojenZarezima)
        {
            string param;
            int ret;
            try
            {
                param = ParamHelper.KreirajGalromexParametarStringZaVrstu(idStavkeOdvojenZarezima);
                BrokerPomocnaSO.IzvrsiStoredProceduruEx("GALROMEX", "sp_InsertStatusStavkeByStavkaIDShowRoom", new object[] 
                {
                    global::Albeno.Init.AktivnoPreduzece.Sifra, global::Albeno.Init.AktivanJezik.ID,global::Albeno.Init.AktivanKorisnik.ID, global::Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica.Id, param,global::Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.ShowRoomUloga
                });
                ret= 0;
            }
            catch
            {
                throw;
            }

            return ret;
        }

        /// <summary>
        /// Delegates to BrokerPomocnaSO with the comma-separated document IDs.
        /// </summary>
        public LokacijaStampeCollection GetLokacijeStampe(string idDokumenataOdvojenaZarezima)
        {
            return BrokerPomocnaSO.GetLokacijeStampe(idDokumenataOdvojenaZarezima);
        }

        /// <summary>
        /// Static: reads only the global session state, not the controller fields.
        /// </summary>
        public static DataTable GetDokumentaZaStampuShowRoom()
        {
            IVrstaDokumenta porudzbenica;
            DataSet ds;
            DataColumn colDodatna;
            DataTable tbl;
            try
            {
                // The order document type is resolved the same way as in KrerirajPorudzbenicu, and
                // its DopunskaSifra.SifraAlfa is passed as the type filter.
                porudzbenica = KontrolerNadji.NadjiVrstuDokumentaPoAlfaSifri(KontrolerHelper.GetVrednostStaticneStavke(1125, TipPovratneVrednostiStaticneStavke.Sifra).ToString());

                ds = BrokerPomocnaSO.IzvrsiStoredProceduruQuery("GALROMEX", "sp_GetDokumentaZaStampuShowRoom", new object[] 
                {  
                   global::Albeno.Init.AktivnoPreduzece.Sifra, global::Albeno.Init.AktivanJezik.ID,(porudzbenica as VrstaDokumenta).DopunskaSifra.SifraAlfa,global::Albeno.Init.AktivnaGodina.ID,global::Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica.Id
                });
                if (ds.Tables.Count > 0)
                {
                    // A bool column named "stampaj" is added to the first table and set to false
                    // in each row, so every row starts unmarked.
                    colDodatna = new DataColumn("stampaj", typeof(bool));
                    ds.Tables[0].Columns.Add(colDodatna);
                }
                foreach (DataRow red in ds.Tables[0].Rows)
                {
                    red["stampaj"] = false;
                }
                tbl = ds.Tables[0];
            }
            catch
            {
                throw;
            }
            return tbl;
        }

        /// <summary>
        /// Static: converts the document IDs with ParamHelper and returns the procedure's DataSet
        /// for the given location, using session values for company, language and organisational
        /// unit.
        /// </summary>
        public static DataSet KreirajNalogZaOtpremu(string paramDokumenta, long lokacijaID)
        {
            string param;
            DataSet ds;
            try
            {

                param = ParamHelper.KreirajGalromexParametarStringZaVrstu(paramDokumenta);

                ds = BrokerPomocnaSO.IzvrsiStoredProceduruQuery("GALROMEX", "sp_RptNalogZaOtremuByDokumentID", new object[] 
                {  
                    global::Albeno.Init.AktivnoPreduzece.Sifra, global::Albeno.Init.AktivanJezik.ID,global::Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica.Id,param,lokacijaID
                });
                return ds;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces the current document with the lookup result cast with as and fires the event.
        /// It returns true even when the result is null, so callers must check TekucaFaktura.
        /// </summary>
        public bool NadjiDokumentPoID(long dokumentID, long orgJedinicaID)
        {
            try
            {
                tekucaIzlaznaFaktura = KontrolerNadji.NadjiDokumentPoID(dokumentID, orgJedinicaID) as IzlaznaFaktura;
                OnIzlaznaFakturaChanged();
                return true;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Runs SnimiProsecneValutacijeSO on the current document and returns its code; without a
        /// document it throws.
        /// </summary>
        public int UpisiValutacijeDokumenta()
        {
            try
            {
                if (tekucaIzlaznaFaktura == null)
                {
                    throw new Exception("Tekuća faktura nije kreirana ili učitana ");
                }
                return global::Albeno.SistemskeOperacije.Finansije.SnimiProsecneValutacijeSO.Execute(tekucaIzlaznaFaktura);


            }
            catch { throw; }
        }
        /// <summary>
        /// Loads the document first, which replaces the current one and fires the event. If the
        /// lookup finds nothing, the problem is logged and the Novi error code is returned instead
        /// of throwing.
        /// </summary>
        public int UpisiValutacijeDokumenta(long dokumentID,long orgJedinicaID)
        {
            int ret;
            try
            {
                NadjiDokumentPoID(dokumentID, orgJedinicaID);
                
                if (tekucaIzlaznaFaktura == null)
                {
                    LastError.LogErrorUEventLog("Faktura sa ID:" + dokumentID + "i id org. jedinice" + orgJedinicaID + " nije pronadjen");
                    ret=LastError.SetLastError(BrojeviGresaka.Novi);
                }
                else
                {
                    ret = global::Albeno.SistemskeOperacije.Finansije.SnimiProsecneValutacijeSO.Execute(tekucaIzlaznaFaktura);
                }

            }
            catch { throw; }
            return ret;

        }

	
        #endregion

    }
}
