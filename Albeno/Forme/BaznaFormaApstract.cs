using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Albeno.Forme.Interfejsi;

namespace Albeno.Forme
{
    /// <summary>
    /// Osnova formi aplikacije (IBaznaForma): FormFactory vraca forme ovog tipa, a komponente
    /// (context meni gridova, log) ih dobijaju kao vlasnika.
    /// </summary>
    public class BaznaFormaApstract : Form, IBaznaForma
    {
        private HelpProvider epHelpProvider = new HelpProvider();

        public bool JeStartovanaIzDrugeForme { get; set; }
        public int TrenutniJezik { get; set; }
        public int DefaultJezik { get; set; }
        public bool JeFormaPozvanaIzDrugeForme { get; set; }
        public int RptModel { get; set; }
        public bool UserImaRWOgranicenje { get; set; }

        /// <summary>
        /// Korisnik ima ogranicenje citanja/pisanja (isto sto i UserImaRWOgranicenje).
        /// </summary>
        public bool DaLiUserImaRWOgranicenje
        {
            get { return UserImaRWOgranicenje; }
            set { UserImaRWOgranicenje = value; }
        }
        public object RETURN_VALUE { get; set; }
        /// <summary>
        /// Gridovi forme dobijaju context meni za kopiranje, izvoz i raspored kolona.
        /// </summary>
        public bool KoristimLayoutDGV_Helper { get; set; }

        public HelpProvider EpHelpProvider
        {
            get { return epHelpProvider; }
        }

        /// <summary>
        /// Da li forma moze da se prikaze (izvedene forme proveravaju svoje podatke).
        /// </summary>
        public virtual bool IspunjenPreduslovZaStartovanje
        {
            get { return true; }
        }

        public virtual bool SetDopunskePodatke(params object[] parametriZaFormu)
        {
            return true;
        }

        public void PrikaziModalnuFormu()
        {
            this.ShowDialog();
        }

        /// <summary>
        /// Sve kontrole zadatog tipa u celoj hijerarhiji forme.
        /// </summary>
        public IEnumerable<Control> ZenlaRix_GetAll_I(Type tip)
        {
            return ZenlaRix_GetAll_I(this, tip);
        }

        private static IEnumerable<Control> ZenlaRix_GetAll_I(Control roditelj, Type tip)
        {
            foreach (Control c in roditelj.Controls)
            {
                if (tip.IsInstanceOfType(c)) yield return c;
                foreach (Control d in ZenlaRix_GetAll_I(c, tip)) yield return d;
            }
        }
    }
}
