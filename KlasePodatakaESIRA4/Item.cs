/*
 * Carries one item's data as five string properties over private fields, with no logic linking
 * them.
 */
using System.Xml.Serialization;

namespace KlasePodatakaESIRA4
{
   public class Item
   {
        string _gtin;

        public string gtin
        {
            get { return _gtin; }
            set { _gtin = value; }
        }

        string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        string _price;

        /// <summary>
        /// Kept as text exactly as assigned, so callers must parse price, quantity and amount
        /// themselves. Nothing here checks that amount equals price times quantity.
        /// </summary>
        public string price
        {
            get { return _price; }
            set { _price = value; }
        }
        string _quantity;

        public string quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        string _amount;

        public string amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

    }
}
