using System;

namespace Albeno.Systems.Atributi
{
    /// <summary>
    /// Marks a property as a calculation element with its code and its number (Id) in the
    /// document kind's calculation elements.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ElementKalkulacijeAttribute : Attribute
    {
        private string sifra;
        private int id;

        public ElementKalkulacijeAttribute(string sifra) : this(sifra, 0)
        {
        }
        public ElementKalkulacijeAttribute(string sifra, int id)
        {
            this.sifra = sifra;
            this.id = id;
        }
        public string Sifra
        {
            get { return sifra; }
        }
        public int Id
        {
            get { return id; }
        }
    }
}
