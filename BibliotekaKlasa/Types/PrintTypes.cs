namespace BibliotekaKlasa.Types
{
    /// <summary>Stampa izvestaja: pregled pre stampe ili pravo na stampac.</summary>
    public enum PrintPreview
    {
        Preview,
        Print
    }

    public enum PrintOrientation
    {
        Portrait,
        Landscape
    }

    /// <summary>Dodatak margini stranice.</summary>
    public enum MarginExtender
    {
        None,
        OneTenthInch,
        OneQuarterInch,
        OneHalfInch,
        ThreeQuarterInch,
        OneInch
    }
}
