namespace AltaZo.Data
{
    /// <summary>
    /// Tezina greske. Vrednosti prate tezinu (severity) greske SQL Servera, jer epDataObjects
    /// SqlError.Class pretvara pravo u ErrorState: do 10 poruka, 11-16 greska koju je izazvao
    /// korisnik, od 17 greska sistema.
    /// </summary>
    public enum ErrorState
    {
        None = 0,
        GeneralNoError = 1,
        InfoMessage = 10,
        GeneralErrorsCausedByUser = 16,
        GeneralError = 17
    }
}
