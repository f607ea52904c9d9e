/*
 * Declares two integer-backed enumerations, one of ten background colour choices numbered 0 to 9
 * and one of six text placement choices numbered 0 to 5.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BazneKontroleNew
{
    public enum BackColorLabelePodloga
    {
        GalromexDefault = 0,
        Color1 = 1,
        Color2 = 2,
        Color3 = 3,
        Color4 = 4,
        Color5 = 5,
        ApplicationColorDefault = 6,
        BackGround = 7,
        Custom = 8,
        Dark = 9

    }
    public enum TextLabelePodloga
    {
        LevoCentar = 0,
        TopCentar = 1,
        CentarCentar = 2,
        TopLeft = 3,
        DesnoCentar = 4,
        TopRight = 5

    }
}
