using System.Drawing;

namespace AltaZo.Misc.Reports
{
    /// <summary>Stampa izvestaja EpReport: pregled pre stampe ili pravo na stampac.</summary>
    public enum EpPrintPreview
    {
        Preview,
        Print
    }

    public enum EpPrintOrientation
    {
        Portrait,
        Landscape
    }

    /// <summary>Podesavanja izgleda izvestaja EpReport (red sa zbirovima, okvir, linije, podnozje).</summary>
    public class ReportBehavior
    {
        /// <summary>
        /// By default the summary row is off, while the box, separator lines and footer are on.
        /// </summary>
        private bool printSummaryRow = false;
        private bool drawBox = true;
        private bool separatorLines = true;
        private bool printFooter = true;
        /// <summary>
        /// Each instance starts with its own black pens 1 wide. The setters replace the whole pen
        /// object.
        /// </summary>
        private Pen drawBoxPen = new Pen(Color.Black, 1);
        private Pen horizontalLinePen = new Pen(Color.Black, 1);
        private Pen verticalLinePen = new Pen(Color.Black, 1);

        public bool PrintSummaryRow { get { return printSummaryRow; } set { printSummaryRow = value; } }
        public bool DrawBox { get { return drawBox; } set { drawBox = value; } }
        public bool SeparatorLines { get { return separatorLines; } set { separatorLines = value; } }
        public bool PrintFooter { get { return printFooter; } set { printFooter = value; } }
        public Pen DrawBoxPen { get { return drawBoxPen; } set { drawBoxPen = value; } }
        public Pen HorizontalLinePen { get { return horizontalLinePen; } set { horizontalLinePen = value; } }
        public Pen VerticalLinePen { get { return verticalLinePen; } set { verticalLinePen = value; } }
    }
}
