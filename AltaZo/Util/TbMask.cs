namespace AltaZo.Util
{
    /// <summary>Vrsta vrednosti koju polje (ili kolona) prima i prikazuje.</summary>
    public enum TbMask
    {
        Tekst,
        Decimal,
        NumerikInt,
        NumerikInt16,
        NumerikInt32,
        NumerikInt64,
        Datum,
        DateTime,
        Vreme
    }

    /// <summary>Sta forma radi sa podatkom.</summary>
    public enum FormAction
    {
        Pregled,
        Novi,
        Izmena,
        Brisanje,
        Kopiraj,
        Stampa
    }
}
