using System.Drawing;
using System.Windows.Forms;
using BibliotekaKlasa.AlbevikUtil;

namespace BibliotekaKlasa.AlbevikUtil
{
    /// <summary>
    /// Kontrola koju crta ZenlaRix renderer: njena stanja i polozaj slike.
    /// </summary>
    public interface IZenlaRix_ControlRenderer
    {
        Control XRendererOwner { get; }
        ZenlaRix_ControlState XZenlaRix_ControlState { get; set; }
        ZenlaRix_InputState XZenlaRix_InputState { get; set; }
        ZenlaRix_LocationOfImage XZenlaRix_LocationOfImage { get; set; }
        void XZenlaRix_SetControlStyle();
    }
}

namespace BibliotekaKlasa
{
    /// <summary>
    /// Osnova renderera; izvedene klase crtaju pojedine vrste kontrola.
    /// </summary>
    public class ZenlaRix_RendererBase
    {
        public virtual void OnRenderButton(Graphics g, IZenlaRix_ControlRenderer rnd)
        {
        }

        public virtual void OnRenderSplitButton(Graphics g, IZenlaRix_ControlRenderer rnd)
        {
        }
    }
}
