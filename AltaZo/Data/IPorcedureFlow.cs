using BrideVan;

namespace AltaZo.Data
{
    /// <summary>
    /// Opis poziva procedure za epDataObjects.DataSetErrorInfoErrorsPodaci: baza, procedura i
    /// parametri (ime i vrednost) redom kojim se salju.
    /// </summary>
    public interface IPorcedureFlow
    {
        string DataBase { get; }
        string Procedura { get; }
        WebSelectRequest.ParameterRequestCollection Parametri { get; }
    }
}
