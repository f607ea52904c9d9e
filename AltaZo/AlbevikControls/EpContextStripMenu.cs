using System.Collections.Generic;
using System.Windows.Forms;

namespace AltaZo.AlbevikControls
{
    /// <summary>
    /// Kontekstni meni u bojama teme; naslove grupa (EpContextStripMenuHeader) crta
    /// EpSideBarToolStripRenderer kao traku preko cele sirine menija.
    /// </summary>
    public class EpContextStripMenu : ContextMenuStrip
    {
        public EpContextStripMenu()
        {
            Renderer = new ZenlaRix_ControlRenderers.EpSideBarToolStripRenderer(new ZenlaRix_ControlRenderers.EpToolStripColorTable());
        }
    }

    /// <summary>Naslov grupe stavki menija: samo tekst, ne bira se.</summary>
    public class EpContextStripMenuHeader : ToolStripMenuItem
    {
        public EpContextStripMenuHeader()
        {
            Enabled = true;
        }

        public EpContextStripMenuHeader(string text) : base(text)
        {
        }

        public override bool CanSelect
        {
            get { return false; }
        }
    }

    public static class EpContextStripMenuExtensions
    {
        /// <summary>Naslovi grupa medju stavkama (i podstavkama) menija.</summary>
        public static List<ToolStripItem> ZenlaRix_GetAllHeaderItems(this ToolStripItemCollection stavke)
        {
            List<ToolStripItem> naslovi = new List<ToolStripItem>();
            foreach (ToolStripItem stavka in stavke)
            {
                if (stavka is EpContextStripMenuHeader) naslovi.Add(stavka);
                ToolStripDropDownItem podmeni = stavka as ToolStripDropDownItem;
                if (podmeni != null && podmeni.HasDropDownItems) naslovi.AddRange(podmeni.DropDownItems.ZenlaRix_GetAllHeaderItems());
            }
            return naslovi;
        }
    }
}
