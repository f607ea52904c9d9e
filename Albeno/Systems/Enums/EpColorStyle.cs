/*
 * Enumerates the color style choices: Office releases, Windows and ColorStyle variants, general
 * settings such as Default, Standard, Custom and None, and further named styles.
 */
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
        Office2010Blue,
        Classic,
        WindowsXpWindows2000,
        ColorStyleXp,
        ColorStyle2000,
        ColorStyle2005,
        ColorStyle2010,
        ColorStyleAero,
        ColorStyleBlue,
        ColorStylePlain,
        ColorStyleResizable,
        ColorStyleRightAlligned,
        ColorStyleTouch,
        Office12Black,
        Office12Blue,
        Office12Silver,
        Office15Black,
        Office15Blue,
        Office15Silver,
        /// <summary>
        /// Default is 28 and None is 31. Inserting any member above them shifts both values.
        /// </summary>
        Default,
        Standard,
        Custom,
        None,
        OFF,
        Blue,
        PLAVA,
        Modern,
        Vista,
        Vista2,
        Winforms8,
        Bjelasica,
        Bosna,
        Bzzz,
        Jahorina,
        Ruzicasta,
        Sumadija,
        /// <summary>
        /// Toplica is 45, the last of 46 values. Append new styles after it so the stored numbers
        /// stay unchanged.
        /// </summary>
        Toplica
    }
}
