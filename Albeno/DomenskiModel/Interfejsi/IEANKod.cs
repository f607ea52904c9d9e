namespace Albeno.DomenskiModel.Interfejsi
{
    /// <summary>
    /// Ties an EAN string to an article and a quantity; every member is read-only.
    /// </summary>
    public interface IEANKod : IDomenskiObjekat
    {
        /// <summary>
        ///     <para>Kolica u jedinici mere za koju je ispravan EAN</para>
        /// </summary>
        decimal VaziZaKolicinu { get; }
        IArtikal Artikal { get; }
        string EAN { get; }
        decimal Iznos { get; }
        bool JeParsiranEan { get; }
    }
}
