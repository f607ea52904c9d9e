using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace ZaldaNor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // If the itemsDatabase app setting is missing, Path.Combine receives null and throws.
            Application.Run(new Esir2Client(new Host(Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["itemsDatabase"]))));
        }
    }
}
