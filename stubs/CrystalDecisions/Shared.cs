// Plain stand-in for Crystal Reports (a report renderer that can't be had here): the CrystalDecisions.Shared
// enums that 013 uses.
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        PortableDocFormat = 5
    }

    public enum PaperOrientation
    {
        DefaultPaperOrientation = 0,
        Landscape = 2
    }

    public enum PrinterDuplex
    {
        Default = 0,
        Simplex = 1,
        Vertical = 2,
        Horizontal = 3
    }
}
