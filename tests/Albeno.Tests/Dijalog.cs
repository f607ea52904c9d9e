using System.Linq;
using System.Windows.Forms;
using Albeno.Windows.Controls.GalromexDialogs;

namespace Albeno.Tests
{
    /// <summary>
    /// Answers the next question dialog (PorukaDlg) a job asks: a timer in the dialog's message loop
    /// closes it with the given answer.
    /// </summary>
    static class Dijalog
    {
        public static void Odgovori(DialogResult odgovor)
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                PorukaDlg dlg = Application.OpenForms.OfType<PorukaDlg>().LastOrDefault(f => f.Visible);
                if (dlg == null) return;
                t.Stop();
                t.Dispose();
                dlg.DialogResult = odgovor;
            };
            t.Start();
        }
    }
}
