/*
 * Holds one shared renderer instance, created when the class is first used.
 */
namespace AltaZo.AlbevikControls
{
    public static class BaseControlsUtils
    {
        public static ZenlaRix_ControlRenderers RENDERER = new ZenlaRix_ControlRenderers();
    }
}
