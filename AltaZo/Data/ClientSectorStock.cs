/*
 * Plain data holder that pairs a sector name with a decimal stock quantity through read-write
 * properties with no validation.
 */
using System.Windows.Forms;

namespace AltaZo.Data
{
    public class ClientSectorStock
    {
        private decimal onStock;
        private string sector;
        public decimal OnStock
        {
            get { return onStock; }
            set { onStock = value; }
        }
        public string Sector
        {
            get { return sector; }
            set { sector = value; }
        }

    }    
}
