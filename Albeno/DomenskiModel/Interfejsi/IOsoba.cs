namespace Albeno.DomenskiModel.Interfejsi
{
    /// <summary>
    ///     <para>Predstavlja deo domena u kome je smešten domenski objekat osoba.</para>
    /// </summary>
    public interface IOsoba : IDomenskiObjekat
    {
        string Ime { get; set; }
        string Prezime { get; set; }
        string Email { get; set; }
        string WebStrana { get; set; }
        /// <summary>
        /// The middle name is optional.
        /// </summary>
        string SrednjeIme { get; set; }
    }
}
