/*
 * Describes one tax entry as label, name, rate and amount strings over private fields, with no
 * logic linking them.
 */
using System.Xml.Serialization;

namespace KlasePodatakaESIRA4
{
    public class Tax
    {


        string _label;

        public string label
        {
            get { return _label; }
            set { _label = value; }
        }

        string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Kept as text, and nothing here checks that amount agrees with rate.
        /// </summary>
        string _rate;

        public string rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        string _amount;

        public string amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

    }
}
