namespace Albeno.Systems
{
    /// <summary>
    /// A name in its full (original) and short form.
    /// </summary>
    public class Naziv
    {
        private string originalni;
        private string skraceni;

        /// <summary>
        /// Both forms start empty, not null.
        /// </summary>
        public Naziv() : this(string.Empty, string.Empty)
        {
        }
        /// <summary>
        /// With only the full name given, the short form stays empty.
        /// </summary>
        public Naziv(string originalni) : this(originalni, string.Empty)
        {
        }
        public Naziv(string originalni, string skraceni)
        {
            this.originalni = originalni;
            this.skraceni = skraceni;
        }
        public string Originalni
        {
            get { return originalni; }
            set { originalni = value; }
        }
        public string Skraceni
        {
            get { return skraceni; }
            set { skraceni = value; }
        }
        /// <summary>
        /// Only the full form is returned, so lists and text bindings show it. It is null if the
        /// full form was set to null.
        /// </summary>
        public override string ToString()
        {
            return originalni;
        }
    }
}
