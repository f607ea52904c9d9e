using System.Windows.Forms;

namespace AltaZo.AlbevikControls.CustomControls.EpToolStripRenderer
{
    /// <summary>Crtanje EpToolStrip-a u bojama teme aplikacije (EpToolStripColorTable).</summary>
    public class CustomRenderer : ToolStripProfessionalRenderer
    {
        public CustomRenderer() : base(new ZenlaRix_ControlRenderers.EpToolStripColorTable())
        {
            // RoundedEdges is off, so the strip is drawn with square corners.
            RoundedEdges = false;
        }
    }
}
