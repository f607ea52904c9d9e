/*
 * Declares a document line. The ordinal, quantity, reserved quantity and business year are
 * settable. The owning document and the article are read-only here, so callers cannot reassign
 * them through this interface.
 */
using Albeno.Systems;

namespace Albeno.DomenskiModel.Interfejsi
{
    public interface IStavkaDokumenta : IDomenskiObjekat
    {
        int RedniBroj { get; set; }
        decimal Kolicina { get; set; }
        IDocument Dokument { get;}
        IPoslovnaGodina PoslovnaGodina { get; set; }
        IArtikal Artikal { get;}
        /// <summary>
        ///     <para>Vrednost stavke sa porezom</para>
        /// </summary>
        decimal VrednostSaPorezom {get;}
        int BrojDanaValutacije { get; }
        decimal ProcenatPopusta { get; }
        bool JeStornirana { get; }
        decimal KolicinaRezervisana { get; set; }
    }
}
