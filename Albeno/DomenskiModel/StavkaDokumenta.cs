using System;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.PoslovneKlase;
using Albeno.Systems.DomenskiModel.Interfejsi;

namespace Albeno.DomenskiModel
{
    /// <summary>
    /// A line of a document: an article with its quantity, price and calculation.
    /// </summary>
    public class StavkaDokumenta : DomenskiObjekat, IStavkaDokumenta
    {
        private Artikal artikal;
        private IDocument dokument;

        public StavkaDokumenta(Artikal artikal, IDocument dokument)
        {
            this.artikal = artikal;
            this.dokument = dokument;
            KalkulativniElementi = new KalkulativniElement();
            // The line starts at the article's wholesale price with excise and tax.
            ProdajnaCena = new Cena(artikal == null || artikal.ProdajnaCena == null ? 0 : artikal.ProdajnaCena.VPCenaSaPorezomIAkcizom);
        }
        public int RedniBroj { get; set; }
        public Artikal Artikal
        {
            get { return artikal; }
            set { artikal = value; }
        }
        IArtikal IStavkaDokumenta.Artikal
        {
            get { return artikal; }
        }
        public IDocument Dokument
        {
            get { return dokument; }
        }
        public decimal Kolicina { get; set; }
        public decimal KolicinaRezervisana { get; set; }
        public Cena ProdajnaCena { get; set; }
        /// <summary>
        /// Price times quantity.
        /// </summary>
        public decimal ProdajnaVrednost
        {
            get { return ProdajnaCena == null ? 0 : ProdajnaCena.Vrednost * Kolicina; }
        }
        public decimal VrednostSaPorezom
        {
            get { return ProdajnaVrednost; }
        }
        /// <summary>
        /// Payment days of the line: the document's (partner's) terms.
        /// </summary>
        public int BrojDanaValutacije
        {
            get { return dokument == null || dokument.Partner == null ? 0 : dokument.BrojDanaValutacije; }
        }
        /// <summary>
        /// Payment days stored on the line when it was read from the database.
        /// </summary>
        public int DaniValutacijeUcitani { get; set; }
        public decimal ProcenatPopusta
        {
            get { return RabatKupcu == null ? 0 : RabatKupcu.Procenat; }
        }
        public bool JeStornirana { get; set; }
        public IDomenskiObjekat Nosioc { get; set; }
        public IPoslovnaGodina PoslovnaGodina { get; set; }
        public KalkulativniElement KalkulativniElementi { get; set; }
        /// <summary>
        /// The calculation elements written with the line, gathered from the line and its article
        /// (read by the brokers by reflection).
        /// </summary>
        private KalkulativniElement KalElementi
        {
            get
            {
                KalkulativniElement k = new KalkulativniElement();
                if (artikal != null)
                {
                    if (artikal.FakturnaCena != null)
                        k.FakturnaCena = artikal.FakturnaCena.Vrednost;
                    if (artikal.ProdajnaCena != null)
                        k.VPCenaBezAkcizaIPoreza = artikal.ProdajnaCena.VPCena;
                    k.NabavnaCena = artikal.NabavnaCena;
                }
                if (RabatKupcu != null)
                    k.ProcenatRabatKupca = RabatKupcu.Procenat;
                if (ZavisniTrosak != null)
                {
                    k.IznosZavisnogTroska = ZavisniTrosak.Iznos.Vrednost;
                    k.ProcenatZavisnogTroska = ZavisniTrosak.Procenat;
                }
                if (RazlikaUCeniVp != null)
                {
                    k.IznosRazlikaUCeniVP = RazlikaUCeniVp.Iznos.Vrednost;
                    k.ProcenatRazlikaUCeniVP = RazlikaUCeniVp.Procenat;
                }
                k.NetoFakturnaCena = NetoFakturnaCena;
                k.NetoFakturnaSaPorezom = NetoFakturnaSaPorezom;
                k.TarifniBrojProdaje = TarifniBrojProdaje;
                k.TarifniBrojNabavke = TarifniBrojNabavke;
                k.ProcenatPorezaUNabavci = ProcenatPorezaUNabavci;
                k.PreracunataStopaPorezaUNabavci = PreracunataStopaPorezaUNabavci;
                k.IznosPorezaUNabavci = IznosPorezaUNabavci;
                return k;
            }
        }
        public IRabat RabatKupcu { get; set; }
        public ZavistanTrosak ZavisniTrosak { get; set; }
        public RazlikaUCeniVP RazlikaUCeniVp { get; set; }
        public decimal NetoFakturnaCena { get; set; }
        public decimal NetoFakturnaSaPorezom { get; set; }
        public decimal TarifniBrojProdaje { get; set; }
        public decimal TarifniBrojNabavke { get; set; }
        public decimal ProcenatPorezaUNabavci { get; set; }
        public decimal PreracunataStopaPorezaUNabavci { get; set; }
        public decimal IznosPorezaUNabavci { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// Whether the quantity is a whole number of one of the article's packages (true when the
        /// article has none).
        /// </summary>
        public bool KolicinaOdgovaraKomercijalnomPakovanju(decimal kolicina)
        {
            if (artikal == null || artikal.Pakovanja.Count == 0)
                return true;
            foreach (Pakovanje p in artikal.Pakovanja)
                if (p.Kolicina > 0 && kolicina % p.Kolicina == 0)
                    return true;
            return false;
        }
    }
}
