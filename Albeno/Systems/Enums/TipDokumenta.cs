namespace Albeno.Systems.Enums
{
    /// <summary>
    /// Type of a goods document as the procedures take it (215 = outgoing).
    /// </summary>
    public sealed class TipDokumenta
    {
        public const long Izlazni = 215;

        private TipDokumenta()
        {
        }
    }
}
