/*
 * Declares the contract for an article, plus ICena, an amount paired with its INovcanaValuta. The
 * article extends IDomenskiObjekatNaziv and links to its goods group, stock, EAN code, packaging
 * details, payment terms, sales price and discounts.
 */
using Albeno.Systems.Atributi;
using Albeno.PoslovneKlase;

namespace Albeno.DomenskiModel.Interfejsi
{
    public interface IArtikal : IDomenskiObjekatNaziv
    {
        string Napomena { get; set; }
        IRobnaGrupa RobnaGrupa { get; set; }
        IStaticnaStavka DodatniPodaci { get; set; }
        IValutacija Valutacija { get; set; }
        /// <summary>
        ///     <para>Dodeljuje određenu poresku stopu određenom artiklu.</para>
        /// </summary>
        void DodeliPoreskuStopu(IPoreskaStopa poreskaStopa);
        IZaliha Zaliha { get; set; }
        IEANKod EanKod { get; set; }
        decimal KolicinaUPakovanju { get; set; }
        IStaticnaStavka VrstaPakovanja { get; set; }
        IStaticnaStavka NacinPakovanja { get; set; }
        /// <summary>
        /// PoreskaStopa and PreracunataStopaPoreza have only getters, so DodeliPoreskuStopu is the
        /// member here that takes an IPoreskaStopa. They share the ElementKalkulacije tagging used
        /// by FakturnaCena and NabavnaCena.
        /// </summary>
        [ElementKalkulacije("PPOR", 222)]
        decimal PoreskaStopa { get; }
        [ElementKalkulacije("PRPOR", 280)]
        decimal PreracunataStopaPoreza { get; }
        IProdajnaCena ProdajnaCena { get; set; }
        [ElementKalkulacije("FAC", 216)]
        ICena FakturnaCena { get; set; }
        /// <summary>
        /// The customer discount and the supplier discount are separate IRabat objects.
        /// </summary>
        IRabat RabatKupcu { get; set; }
        IRabat RabatDobavljacu { get; set; }
        [ElementKalkulacije("NAC", 274)]
        ICena NabavnaCena { get; set; }
        decimal ProcenatPopusta { get; }
        IJedinicaMere JedinicaMerePoruceno { get; set; }
    }
    /// <summary>
    /// FakturnaCena, NabavnaCena, the partner Rabat and IProcenatIznos.Iznos all use this type.
    /// </summary>
    public interface ICena
    {
        decimal Vrednost { get; set; }

        INovcanaValuta SkraceniNazivValute { get; set; }
    }
}
