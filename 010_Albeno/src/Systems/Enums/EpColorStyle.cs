namespace Albeno.Systems.Enums
{
    /// <summary>
    /// Implicit values start at Galromex = 0; reordering members changes the numbers stored for each
    /// style.
    /// </summary>
    public enum EpColorStyle
    {
        Galromex, 
        Office2003Silver,
        Office2003Green,
        Office2003Blue,
        Office2007Silver,
        Office2007Black,
        Office2007Blue,
        Office2010Silver,
        Office2010Black,
        Office2010Blue
    }
}
