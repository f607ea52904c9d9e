namespace Albeno.Systems.Enums
{    
    /// <summary>
    /// Implicit values: Albeno = 0, AspSystems = 1.
    /// </summary>
    public enum GalromexConfigType
    {
        Albeno,
        AspSystems
    }
}
