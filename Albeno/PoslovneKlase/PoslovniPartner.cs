using System;
using System.Collections;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.Systems;
using Albeno.Systems.DomenskiModel.Interfejsi;
using Albeno.PoslovnaLogika.Ogranicenja;
using Albeno.PoslovneKlase.Collections;
using Albeno.Systems.Enums;

namespace Albeno.PoslovneKlase
{
    /// <summary>
    /// A business partner (customer, supplier, or the company itself) with its sales conditions.
    /// </summary>
    public class PoslovniPartner : DomenskiObjekatNaziv, IPoslovniPartner
    {
        private ArrayList poslovneGodine = new ArrayList();
        private ArrayList kontaktTelefoni = new ArrayList();
        private ArrayList faksovi = new ArrayList();
        private ArrayList emailovi = new ArrayList();
        private ArrayList homePages = new ArrayList();
        private ArrayList ziroRacuni = new ArrayList();
        private UslovProdajeArtikalCollection uslovProdajeArtikal = new UslovProdajeArtikalCollection();
        private UslovProdajeRobnaGrupaCollection uslovProdajeRobnaGrupa = new UslovProdajeRobnaGrupaCollection();
        private UslovProdajeArtikalCollection uslovProdajeArtikalAkcijski = new UslovProdajeArtikalCollection();
        private UslovProdajeRobnaGrupaCollection uslovProdajeRobnaGrupaAkcijski = new UslovProdajeRobnaGrupaCollection();

        public string Opis { get; set; }
        public DopunskaSifra DopunskaSifra { get; set; }
        public Adresa Adresa { get; set; }
        public string MaticniBroj { get; set; }
        public string PoreskiBroj { get; set; }
        public string RegistarskiBroj { get; set; }
        public string SifraDelatnosti { get; set; }
        public VrstaPartnera VrstaPartnera { get; set; }
        public Preduzece Preduzece { get; set; }
        public IKontaktOsoba NosiocKartice { get; set; }
        public IDocument Dokument { get; set; }
        public ICena Rabat { get; set; }
        /// <summary>
        /// The customer's ledger for the active year (debit and credit).
        /// </summary>
        public Albeno.PoslovneKlase.Finansije.Konto AnalitikaKupca { get; set; }
        public UslovProdajePartner UslovProdajePartner { get; set; }
        /// <summary>
        /// The setters replace a collection outright. A null collection makes NadjiUslov throw when
        /// it iterates.
        /// </summary>
        public UslovProdajeArtikalCollection UslovProdajeArtikal
        {
            get { return uslovProdajeArtikal; }
            set { uslovProdajeArtikal = value; }
        }
        public UslovProdajeRobnaGrupaCollection UslovProdajeRobnaGrupa
        {
            get { return uslovProdajeRobnaGrupa; }
            set { uslovProdajeRobnaGrupa = value; }
        }
        public UslovProdajeArtikalCollection UslovProdajeArtikalAkcijski
        {
            get { return uslovProdajeArtikalAkcijski; }
            set { uslovProdajeArtikalAkcijski = value; }
        }
        public UslovProdajeRobnaGrupaCollection UslovProdajeRobnaGrupaAkcijski
        {
            get { return uslovProdajeRobnaGrupaAkcijski; }
            set { uslovProdajeRobnaGrupaAkcijski = value; }
        }
        public ArrayList PoslovneGodine
        {
            get { return ArrayList.ReadOnly(poslovneGodine); }
        }
        public ArrayList KontaktTelefoni
        {
            get { return ArrayList.ReadOnly(kontaktTelefoni); }
        }
        public ArrayList ZiroRacuni
        {
            get { return ArrayList.ReadOnly(ziroRacuni); }
        }
        /// <summary>
        /// The year marked as default, else null.
        /// </summary>
        public PoslovnaGodina PodrazumevajucaGodina
        {
            get
            {
                // The first year marked as default wins if several are marked.
                foreach (PoslovnaGodina pg in poslovneGodine)
                    if (pg.JePodrazumevajucaGodina)
                        return pg;
                return null;
            }
        }
        public void UbaciPoslovnuGodinu(PoslovnaGodina poslovnaGodina)
        {
            // The company Id is copied at insert time. A later change of Preduzece does not reach
            // years already added, and with no company PreduzeceID stays as given.
            poslovnaGodina.PoslovniPartner = this;
            if (Preduzece != null)
                poslovnaGodina.PreduzeceID = Preduzece.Id;
            poslovneGodine.Add(poslovnaGodina);
        }
        public void UbaciKontaktTelefon(KontaktTelefon telefon)
        {
            kontaktTelefoni.Add(telefon);
        }
        public void UbaciFax(Fax fax)
        {
            faksovi.Add(fax);
        }
        public void UbaciEmail(EMail email)
        {
            emailovi.Add(email);
        }
        public void UbaciHomePage(HomePage homePage)
        {
            homePages.Add(homePage);
        }
        public void UbaciZiroRacun(ZiroRacun ziroRacun)
        {
            ziroRacuni.Add(ziroRacun);
        }

        /// <summary>
        /// Credit balance of the customer: credit less debit in the home currency (negative
        /// when the customer owes).
        /// </summary>
        public decimal Bonitet
        {
            get
            {
                if (AnalitikaKupca == null || AnalitikaKupca.KontoDomaci == null)
                    return 0;
                // Example: credit 1,000 and debit 1,500 give -500, so the customer owes 500. With
                // no ledger the rating is 0.
                return AnalitikaKupca.KontoDomaci.Potrazuje - AnalitikaKupca.KontoDomaci.Duguje;
            }
        }
        /// <summary>
        /// The credit limit with its tolerance.
        /// </summary>
        public decimal IznosKreditnogLimita
        {
            get
            {
                if (UslovProdajePartner == null)
                    return 0;
                // Example: a limit of 10,000 with 5% tolerance gives 10,000 * 105 / 100 = 10,500.
                // No sales condition means no limit, so the result is 0.
                return UslovProdajePartner.KreditniLimit * (100 + UslovProdajePartner.ProcenatTolerancijeKl) / 100;
            }
        }
        public bool JePresaoKreditniLimit()
        {
            // True once the debt exceeds the limit. Owing 11,000 (rating -11,000) against a 10,500
            // limit gives -500.
            return Bonitet + IznosKreditnogLimita < 0;
        }
        /// <summary>
        /// Whether the line's document with the line added goes over the rating and the limit.
        /// </summary>
        public bool JePresaoKreditniLimit(IStavkaDokumenta stavka)
        {
            // The line's value counts on top of its document's total; a line without a document
            // counts alone.
            decimal vrednost = stavka.VrednostSaPorezom;
            if (stavka.Dokument != null)
                vrednost += stavka.Dokument.VrednostSaPorezom;
            // Example: rating -500 and limit 10,500 leave 10,000. A 9,000 document plus a 1,000
            // line reaches exactly 10,000 and is still allowed.
            if (vrednost <= Bonitet + IznosKreditnogLimita)
                return false;
            // Only this overload records the error; the parameterless check sets nothing.
            Albeno.Systems.ErrorHandling.LastError.SetLastError(Albeno.Systems.ErrorHandling.BrojeviGresaka.PartnerJePrekoracioBonitet);
            return true;
        }
        public bool JeProsecnaValutacija()
        {
            // Null-safe: a missing condition or missing payment terms counts as not average.
            return UslovProdajePartner != null && UslovProdajePartner.Valutacija != null
                && UslovProdajePartner.Valutacija.JeProsecnaValutacija;
        }
        /// <summary>
        /// Payment terms for the article: the article's own condition, else its goods group's,
        /// else the partner's.
        /// </summary>
        public Albeno.PoslovneKlase.IValutacija GetValutacijuZaArtikal(IArtikal artikal)
        {
            // An article condition without payment terms falls through to the goods group. For the
            // discount, any matching article condition wins.
            UslovProdajeArtikal ua = NadjiUslov(artikal);
            if (ua != null && ua.Valutacija != null)
                return ua.Valutacija;
            // The article must not be null, because the lookups read its Id and goods group.
            UslovProdajeRobnaGrupa ur = NadjiUslov(artikal.RobnaGrupa);
            if (ur != null && ur.Valutacija != null)
                return ur.Valutacija;
            return UslovProdajePartner == null ? null : UslovProdajePartner.Valutacija;
        }
        /// <summary>
        /// Discount for the article: the article's own condition, else its goods group's, else the
        /// partner's.
        /// </summary>
        public decimal GetProcenatPopustaZaArtikal(IArtikal artikal)
        {
            UslovProdajeArtikal ua = NadjiUslov(artikal);
            // Any matching article condition wins, even one at 0 percent. A 0 there overrides the
            // group and partner discounts.
            if (ua != null)
                return ua.ProcenatPopusta;
            UslovProdajeRobnaGrupa ur = NadjiUslov(artikal.RobnaGrupa);
            if (ur != null)
                return ur.ProcenatPopusta;
            return UslovProdajePartner == null ? 0 : UslovProdajePartner.ProcenatPopusta;
        }
        private UslovProdajeArtikal NadjiUslov(IArtikal artikal)
        {
            // Only the regular conditions are searched, and the first match wins. The promotional
            // collections are never consulted here.
            foreach (UslovProdajeArtikal u in uslovProdajeArtikal)
                if (u.Artikal != null && u.Artikal.Id == artikal.Id)
                    return u;
            return null;
        }
        private UslovProdajeRobnaGrupa NadjiUslov(IRobnaGrupa robnaGrupa)
        {
            // A null goods group falls straight through to the partner's condition.
            if (robnaGrupa != null)
                foreach (UslovProdajeRobnaGrupa u in uslovProdajeRobnaGrupa)
                    if (u.RobnaGrupa != null && u.RobnaGrupa.Id == robnaGrupa.Id)
                        return u;
            return null;
        }
    }
}
