namespace BibliotekaKlasa
{
    /// <summary>
    /// Forma koja moze biti samo za citanje: dugmad za unos/izmenu/brisanje tada ne reaguju.
    /// </summary>
    public interface IZenlaRix_ReadOnlyForm
    {
        bool IsReadOnly { get; }
    }
}
