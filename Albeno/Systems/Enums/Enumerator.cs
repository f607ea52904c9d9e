namespace Albeno.Systems.Enums
{
    /// <summary>
    /// Code lists whose values are static items the procedures take.
    /// </summary>
    public sealed class Enumerator
    {
        private Enumerator()
        {
        }

        /// <summary>
        /// Kind of an article (104 = goods).
        /// </summary>
        public enum VrstaArtikla
        {
            Roba = 104
        }
    }
}
