using System.ComponentModel;
using System.Windows.Forms;
using AltaZo.Base;

namespace AltaZo.Kontrole
{
    /// <summary>Gde dugme sa strelicom crta strelicu (i deli se na dva dela).</summary>
    public enum EpSplitButtonArrowLocation
    {
        None,
        Right,
        Down
    }

    /// <summary>
    /// Dugme sa strelicom: EpDugmeBase koje renderer crta kao podeljeno dugme
    /// (ZenlaRix_ControlRenderers.OnRenderSplitButton), sa strelicom desno ili dole.
    /// </summary>
    public class EpSplitButton : EpDugmeBase
    {
        [DefaultValue(EpSplitButtonArrowLocation.Right)]
        public EpSplitButtonArrowLocation XSplitArrowLocation { get; set; } = EpSplitButtonArrowLocation.Right;

        /// <summary>Dugme je deo trake (ribbon): bez sopstvene pozadine u osnovnim stilovima.</summary>
        public bool XRibbonElement { get; set; }

        /// <summary>Tekst u jednom redu.</summary>
        public bool XSingleLine { get; set; } = true;

        protected override void OnPaint(PaintEventArgs pevent)
        {
            AltaZo.AlbevikControls.BaseControlsUtils.RENDERER.OnRenderSplitButton(pevent.Graphics, this);
        }
    }
}
