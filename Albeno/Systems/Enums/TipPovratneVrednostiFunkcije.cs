namespace Albeno.Systems.Enums
{
    /// <summary>
    /// Starts at 1, so the default value 0 is not a named member.
    /// </summary>
    public enum TipPovratneVrednostiFunkcije
    {
        Tabela = 1,
        KonkretnaVrednost,
        // Every scalar kind is the one value that returns a scalar.
        Dataset = Tabela,
        String = KonkretnaVrednost,
        Int = KonkretnaVrednost,
        Skalarno = KonkretnaVrednost,
        VrednostDecimal = KonkretnaVrednost
    }
}
