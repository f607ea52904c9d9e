namespace AltaZo.Base
{
    using System.Drawing;
    using System.Windows.Forms;
    using BazneKlase;

    /// <summary>
    /// Opis rada klase.
    /// 
    /// Ova bazna klasa sluzi samo za definisanje nekih zajednickih karakteristika novih komponenti,
    /// ne koristi se direktno vec od nje treba naslediti neku drugu klasu u kojoj se sve dodatne osobine
    /// definisu.
    /// 
    /// </summary>

    //  @revision date('12/10/2009 14:30:24') package('AltaZo') entity('EpDugmeBaseImage')

    public class EpDugmeBaseImage : AltaZo.Base.EpDugmeBase
    {
        /// <summary>
        /// base.OnPaint already renders on the renderer paths, so there the renderer runs twice. On
        /// the plain WindowsXpWindows2000 path it draws over the border.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            AltaZo.AlbevikControls.BaseControlsUtils.RENDERER.OnRenderButton(pevent.Graphics, this);
        }


    }
}
