namespace Albeno.DomenskiModel.Interfejsi
{
    /// <summary>
    ///     <para>Predstavlja deo domena u kome je smešten domenski objekat statična stavka.</para>
    /// </summary>
    public interface IStaticnaStavka
    {
        string Opis { get; set; }
        string Parametar { get; set; }
        string Parametar1 { get; set; }
        string Parametar2 { get; set; }
        string Parametar3 { get; set; }
        string Parametar4 { get; set; }
        /// <summary>
        /// Each int field has a matching bool read-only view that reflects it.
        /// </summary>
        int DozvoljenaIzmena { get; set; }
        bool JeDozvovljenaIzmena { get; }
        int ObavezanPodatak { get; set; }
        bool JePodatakObavezan { get; }

        /// <summary>
        /// The table that this row belongs to.
        /// </summary>
        IStaticnaTabela StaticnaTabela { get; set; }
    }
}
