using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The forms share one UI thread per test; tests don't run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZaldaNor.Tests
{
    /// <summary>Answers the dialogs a click opens, as a user would, and finds controls by name.</summary>
    static class Dialogs
    {
        /// <summary>
        /// Each step waits for a shown form of that type name and acts on it. A step gets its own
        /// timer, started when the step before it is taken, so it also fires inside that step's dialogs.
        /// </summary>
        public static void Answer(params (string form, Action<Form> act)[] steps)
        {
            Answer(steps, 0);
        }

        static void Answer((string form, Action<Form> act)[] steps, int i)
        {
            if (i == steps.Length)
                return;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType().Name == steps[i].form && x.Visible);
                if (f == null)
                    return;
                timer.Dispose();
                Answer(steps, i + 1);
                steps[i].act(f);
            };
            timer.Start();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>Types a path into Mono's file dialog and confirms it.</summary>
        public static void ChooseFile(Form dialog, string path)
        {
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
        }

        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        public static string TempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ZaldaNor.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
