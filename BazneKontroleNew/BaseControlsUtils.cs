/*
 * Exposes one static ZenlaRix_ControlRenderers instance, shared across the whole application.
 */
using System.Windows.Forms;


namespace BazneKontroleNew
{
    public static class BaseControlsUtils
    {
        public static ZenlaRix_ControlRenderers RENDERER = new ZenlaRix_ControlRenderers();
    }
}
