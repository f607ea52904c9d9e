/*
 * Declares a business partner that is both named and a domain object. It carries credit limit
 * checks, per-article payment terms and discounts, a linked document and a card holder.
 */
using Albeno.PoslovneKlase;
using Albeno.Systems.Enums;
using Albeno.Systems;
using Albeno.Systems.DomenskiModel.Interfejsi;

namespace Albeno.DomenskiModel.Interfejsi
{
    public interface IPoslovniPartner : INaziv, IDomenskiObjekat
    {
        ICena Rabat { get; }
        VrstaPartnera VrstaPartnera { get; }
        decimal IznosKreditnogLimita { get; }
        /// <summary>
        /// JePresaoKreditniLimit has two overloads: this one checks a given document item, and the
        /// parameterless one checks the partner alone.
        /// </summary>
        bool JePresaoKreditniLimit(IStavkaDokumenta stavka);
        IDocument Dokument { get; set; }
        IValutacija GetValutacijuZaArtikal(IArtikal artikalID);
        decimal GetProcenatPopustaZaArtikal(IArtikal artikal);
        bool JePresaoKreditniLimit();
        bool JeProsecnaValutacija();
        IKontaktOsoba NosiocKartice { get; set; }
        decimal Bonitet { get; }
    }
}
