using System;
using System.Windows.Forms;

namespace Albeno.Windows.Controls.GalromexDialogs
{
    /// <summary>
    /// The application's message dialogs: error, information, yes/no question and an exception.
    /// </summary>
    public class PorukaDlg
    {
        private const string NASLOV = "Galromex";

        /// <summary>
        /// Buttons of a question dialog.
        /// </summary>
        public enum PorukaDlgDugme
        {
            DaNe
        }

        public static void PrikaziGresku(string poruka)
        {
            MessageBox.Show(poruka, NASLOV, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void PrikaziInfoPoruku(string poruka)
        {
            MessageBox.Show(poruka, NASLOV, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows the exception's message with the messages of its inner exceptions.
        /// </summary>
        public static void PrikaziDialog(Exception izuzetak)
        {
            string poruka = izuzetak.Message;
            for (Exception unutrasnji = izuzetak.InnerException; unutrasnji != null; unutrasnji = unutrasnji.InnerException)
                poruka += "\n" + unutrasnji.Message;
            PrikaziGresku(poruka);
        }

        public static DialogResult PrikaziDialogPitanjeDaNe(string pitanje)
        {
            return PrikaziDialogPitanjeDaNe(pitanje, PorukaDlgDugme.DaNe);
        }

        public static DialogResult PrikaziDialogPitanjeDaNe(string pitanje, PorukaDlgDugme dugmad)
        {
            return MessageBox.Show(pitanje, NASLOV, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
