using AltaZo.Base;

namespace AltaZo.Kontrole
{
    /// <summary>Dugme aplikacije: EpDugmeBase sa slikom (XButtonImage, ImageIndex) koju crta renderer.</summary>
    public class EpDugme : EpDugmeBaseImage
    {
    }
}
