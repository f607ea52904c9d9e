/*
 * Tool strip that draws through a CustomRenderer set in its constructor after RenderMode. Its only
 * owned resource is a component container, which InitializeComponent creates and Dispose releases
 * when disposing is true.
 */
using System.ComponentModel;
using System.Windows.Forms;

using AltaZo.AlbevikControls.CustomControls.EpToolStripRenderer;

namespace AltaZo.AlbevikControls
{
    public class EpToolStrip : ToolStrip
    {
        private System.ComponentModel.IContainer components = null;

        public EpToolStrip()
        {
            this.InitializeComponent();

            this.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            this.Renderer = new CustomControls.EpToolStripRenderer.CustomRenderer();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
