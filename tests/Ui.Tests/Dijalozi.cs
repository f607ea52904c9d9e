using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ui.Tests
{
    /// <summary>
    /// Answers the modal dialog a test opens: a timer in the dialog's message loop finds the newest open
    /// form of the wanted kind, hands it to the answer and stops. A test that expects no dialog stops the
    /// returned timer itself, so it cannot answer a later test's dialog.
    /// </summary>
    static class Dijalozi
    {
        public static Timer Odgovori<T>(Action<T> odgovor, Func<T, bool> uslov = null) where T : Form
        {
            Form[] otvorene = Application.OpenForms.Cast<Form>().ToArray();
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible && !otvorene.Contains(x) && (uslov == null || uslov(x)));
                if (f == null) return;
                t.Stop();
                t.Dispose();
                odgovor(f);
            };
            t.Start();
            return t;
        }

        public static Form Prvi(Func<Form, bool> uslov)
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(uslov);
        }

        public static void Obradi()
        {
            for (int i = 0; i < 20; i++) Application.DoEvents();
        }
    }
}
