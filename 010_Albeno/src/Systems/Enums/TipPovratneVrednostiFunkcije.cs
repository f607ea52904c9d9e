namespace Albeno.Systems.Enums
{
    /// <summary>
    /// Starts at 1, so the default value 0 is not a named member.
    /// </summary>
    public enum TipPovratneVrednostiFunkcije
    {
        Tabela = 1,
        KonkretnaVrednost
    }
}
