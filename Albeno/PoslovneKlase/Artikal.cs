using System;
using System.Collections;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.Systems;
using Albeno.Systems.DomenskiModel.Interfejsi;

namespace Albeno.PoslovneKlase
{
    /// <summary>
    /// An article (goods item) with its price, stock, packaging and sales data.
    /// </summary>
    public class Artikal : DomenskiObjekatNaziv, IArtikal
    {
        /// <summary>
        /// The lists are private and are exposed only as read-only wrappers. Items enter only
        /// through UbaciPakovanje and UbaciDopunskuJedinicuMere.
        /// </summary>
        private ArrayList pakovanja = new ArrayList();
        private ArrayList dopunskeJediniceMere = new ArrayList();

        public string Napomena { get; set; }
        public DopunskaSifra DopunskaSifra { get; set; }
        public IRobnaGrupa RobnaGrupa { get; set; }
        public IStaticnaStavka DodatniPodaci { get; set; }
        public Albeno.PoslovneKlase.IValutacija Valutacija { get; set; }
        public IZaliha Zaliha { get; set; }
        public IEANKod EanKod { get; set; }
        public decimal KolicinaUPakovanju { get; set; }
        public IStaticnaStavka VrstaPakovanja { get; set; }
        public IStaticnaStavka NacinPakovanja { get; set; }
        public IProdajnaCena ProdajnaCena { get; set; }
        public ICena FakturnaCena { get; set; }
        /// <summary>
        /// Purchase price (a calculation element of the line).
        /// </summary>
        public decimal NabavnaCena { get; set; }
        public IRabat RabatKupcu { get; set; }
        public IRabat RabatDobavljacu { get; set; }
        public IPopust Popust { get; set; }
        public Regal Regal { get; set; }
        public LokacijaStampe LokacijaStampe { get; set; }
        public PoslovniPartner Proizvodjac { get; set; }
        public JedinicaMere JedinicaMereOsnovna { get; set; }
        public IJedinicaMere JedinicaMerePoruceno { get; set; }
        public int NamenaArtikal { get; set; }
        public int StatusArtikla { get; set; }
        public int NacinNabavkeArtikla { get; set; }
        public bool JeZaVagu { get; set; }
        public bool JeZaMerenje { get; set; }
        public short BrojDecimalaNaVagi { get; set; }

        ICena IArtikal.NabavnaCena
        {
            // Every read wraps the decimal in a new Cena. Setting null stores 0.
            get { return new Cena(NabavnaCena); }
            set { NabavnaCena = value == null ? 0 : value.Vrednost; }
        }
        public ArrayList Pakovanja
        {
            // ArrayList.ReadOnly returns a live wrapper rather than a copy, so later additions
            // show through it.
            get { return ArrayList.ReadOnly(pakovanja); }
        }
        public ArrayList DopunskeJediniceMere
        {
            get { return ArrayList.ReadOnly(dopunskeJediniceMere); }
        }
        public void UbaciPakovanje(Pakovanje pakovanje)
        {
            pakovanja.Add(pakovanje);
        }
        public void UbaciDopunskuJedinicuMere(JedinicaMere jedinicaMere)
        {
            dopunskeJediniceMere.Add(jedinicaMere);
        }
        /// <summary>
        /// Sets the unit the article is ordered in: the base unit or one of the extra units.
        /// </summary>
        public void SetPorucenaJedinicaMere(long jedinicaMereID)
        {
            // The base unit is checked first, so an extra unit with the same id is never chosen.
            if (JedinicaMereOsnovna != null && JedinicaMereOsnovna.Id == jedinicaMereID)
            {
                JedinicaMerePoruceno = JedinicaMereOsnovna;
                return;
            }
            // Each element is cast to JedinicaMere, which is the only type
            // UbaciDopunskuJedinicuMere adds.
            foreach (JedinicaMere jm in dopunskeJediniceMere)
                if (jm.Id == jedinicaMereID)
                {
                    JedinicaMerePoruceno = jm;
                    return;
                }
            // An id matching neither the base unit nor an extra unit clears the ordered unit.
            JedinicaMerePoruceno = null;
        }
        public bool JeDefinisanaVPCena
        {
            // A VP price of 0 counts as not defined.
            get { return ProdajnaCena != null && ProdajnaCena.VPCena != 0; }
        }
        public decimal PoreskaStopa
        {
            // A missing price or tax rate reads as 0 rather than throwing.
            get { return ProdajnaCena == null || ProdajnaCena.PoreskaStopa == null ? 0 : ProdajnaCena.PoreskaStopa.Procenat; }
        }
        public decimal PreracunataStopaPoreza
        {
            get { return ProdajnaCena == null || ProdajnaCena.PoreskaStopa == null ? 0 : ProdajnaCena.PoreskaStopa.PreracunataStopa; }
        }
        public void DodeliPoreskuStopu(IPoreskaStopa poreskaStopa)
        {
            // An empty ProdajnaCena is created on demand, so a tax rate can be set before any
            // price exists.
            if (ProdajnaCena == null)
                ProdajnaCena = new ProdajnaCena();
            ProdajnaCena.PoreskaStopa = poreskaStopa;
        }
        /// <summary>
        /// The article's discount, else its goods group's.
        /// </summary>
        public decimal ProcenatPopusta
        {
            get
            {
                // The article's own discount wins even when it is 0. The goods group's discount is
                // used only when Popust is null.
                if (Popust != null)
                    return Popust.ProcenatPopusta;
                if (RobnaGrupa != null && RobnaGrupa.Popust != null)
                    return RobnaGrupa.Popust.ProcenatPopusta;
                return 0;
            }
        }
    }
}
