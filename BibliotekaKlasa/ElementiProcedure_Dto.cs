using System;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Elementi procedure koraka wizard-a.
    /// </summary>
    [Serializable]
    public class ElementiProcedure_Dto
    {
    }
}
