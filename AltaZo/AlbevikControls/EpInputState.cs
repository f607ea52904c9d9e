namespace AltaZo.AlbevikControls
{
    /// <summary>Stanje dugmeta tool strip-a (mis/tastatura).</summary>
    public enum EpInputState
    {
        Normal,
        Hovered,
        Pressed,
        Disabled
    }
}
