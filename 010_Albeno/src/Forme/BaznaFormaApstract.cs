using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Albeno.Forme.Interfejsi;

namespace Albeno.Forme
{
    /// <summary>
    /// Base of the application's forms: what FormFactory and the opening form set and read (IBaznaForma), and
    /// the controls of a given type anywhere on the form.
    /// </summary>
    public class BaznaFormaApstract : Form, IBaznaForma
    {
        private readonly HelpProvider epHelpProvider = new HelpProvider();

        public bool JeStartovanaIzDrugeForme { get; set; }
        public int TrenutniJezik { get; set; }
        public int DefaultJezik { get; set; }
        public bool JeFormaPozvanaIzDrugeForme { get; set; }
        public int RptModel { get; set; }
        public bool UserImaRWOgranicenje { get; set; }
        public object RETURN_VALUE { get; set; }
        public bool KoristimLayoutDGV_Helper { get; set; }

        public HelpProvider EpHelpProvider
        {
            get { return epHelpProvider; }
        }

        /// <summary>
        /// Whether the form may be shown; a form that could not load what it needs says false.
        /// </summary>
        public virtual bool IspunjenPreduslovZaStartovanje
        {
            get { return true; }
        }

        public void PrikaziModalnuFormu()
        {
            ShowDialog();
        }

        public virtual bool SetDopunskePodatke(params object[] parametriZaFormu)
        {
            return true;
        }

        public IEnumerable<Control> ZenlaRix_GetAll_I(Type tip)
        {
            return ZenlaRix_GetAll_I(this, tip);
        }

        private static IEnumerable<Control> ZenlaRix_GetAll_I(Control roditelj, Type tip)
        {
            foreach (Control c in roditelj.Controls)
            {
                if (tip.IsInstanceOfType(c))
                    yield return c;
                foreach (Control d in ZenlaRix_GetAll_I(c, tip))
                    yield return d;
            }
        }
    }
}
