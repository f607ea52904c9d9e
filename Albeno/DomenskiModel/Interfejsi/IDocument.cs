    using System;
using System.Collections;
namespace Albeno.DomenskiModel.Interfejsi
{
    /// <summary>
    /// A document header that holds its items, workers, partner, due-date settings and totals.
    /// </summary>
    public interface IDocument : IDomenskiObjekat
    {
        DateTime DatumKreiranja { get; set; }
        /// <summary>
        /// Returns an int, and callers decide how to interpret it.
        /// </summary>
        int UbaciStavku(IStavkaDokumenta stavkaDokumenta);
        long GetTipDokumenta { get; }
        long StariPkID { get; set; }
        /// <summary>
        ///     <para>Oznaka da je dokument iskontiran.</para> 
        /// </summary>
        bool JeIskontiran { get; set; }
        bool JeHitnaISporuka { get; set; }
        DateTime DatumCenaPovracaja { get; set; }
        bool JeAzuriran { get; set; }
        IDocument NalogZaUtovar { get; set; }
        IDocument Dostavnica { get; set; }
        /// <summary>
        /// This is an untyped ArrayList, so element types are not checked at compile time;
        /// UbaciRadnika is the typed way to add a worker.
        /// </summary>
        ArrayList ListaRadnika { get; }
        void UbaciRadnika(IOsoba radnik);
        DateTime DatumValute { get; set; }
        IPoslovniPartner Partner { get; set; }
        /// <summary>
        ///     <para>Polje za napomenu.</para>
        /// </summary>
        string Napomena { get; set; }
        IVrstaDokumenta VrstaDokumenta { get; set; }
        /// <summary>
        ///     <para>Predstavlja vrednost dokumenta bez poreza.</para>
        /// </summary>
        decimal VrednostBezPoreza { get; }
        /// <summary>
        ///     <para>Predstavlja vrednost dokumenta zajedno sa porezom.</para>
        /// </summary>
        decimal VrednostSaPorezom { get; }
        /// <summary>
        /// Also an untyped ArrayList, separate from ListaRadnika.
        /// </summary>
        ArrayList Radnici { get; }
        void ZakljucajDokument();
        void OtkljucajDokument();
        IOrganizacionaJedinica OrganizacionaJedinica{ get; set;}
        /// <summary>
        /// The base and average day counts are read-only, while BrojDanaForsiranaValutacije can be
        /// set to force a value.
        /// </summary>
        int BrojDanaValutacije { get; }
        /// <summary>
        ///     <para>Procenat popusta na nivou dokumenta</para>
        /// </summary>
        decimal ProcenatPopusta { get; set; }
        int BrojDanaForsiranaValutacije { get; set; }
        int BrojDanaProsecneValutacije { get; }
        decimal Trosak { get; set; }
    }
}
