/*
 * Wraps a WinForms control so it can be placed as an item on a ToolStrip; the parameterless
 * constructor hosts an empty Control.
 */
using System.Windows.Forms;

namespace AltaZo.AlbevikControls.CustomControls
{
    public class EpToolStripControlHostBase : ToolStripControlHost
    {
        public EpToolStripControlHostBase() : base(new Control()) { }
        public EpToolStripControlHostBase(Control c) : base(c) { }
        public EpToolStripControlHostBase(Control c, string name) : base(c, name) { }
    }
}
