/*
 * Pairs a name with an amount, both strings passed straight through to private fields. The amount
 * is never parsed or checked here.
 */
using System.Xml.Serialization;

namespace KlasePodatakaESIRA4
{
   public class PaymentMethod
   {
        string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        string _amount;

        public string amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

    }
}
