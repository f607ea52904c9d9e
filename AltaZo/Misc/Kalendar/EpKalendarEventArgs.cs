using System;
using System.Runtime.InteropServices;

namespace AltaZo.Misc.Kalendar
{
    /// <summary>Prikazan je mesec kalendara neradnih dana (godina, mesec).</summary>
    public class EpKalendarEventArgs : EventArgs
    {
        private bool xCancel;
        private int xGodina;
        private int xMesec;

        /// <summary>
        /// Godina and Mesec are fixed at construction; only Cancel can be changed afterwards.
        /// </summary>
        public EpKalendarEventArgs(bool cancel, int godina, int mesec)
        {
            xCancel = cancel;
            xGodina = godina;
            xMesec = mesec;
        }

        public bool Cancel { get { return xCancel; } set { xCancel = value; } }
        public int Godina { get { return xGodina; } }
        public int Mesec { get { return xMesec; } }
    }

    public delegate void EpKalendarEventHandler(object sender, EpKalendarEventArgs e);

    /// <summary>
    /// Sequential layout keeps x before y, matching the two-int point that ClientToScreen reads and
    /// rewrites in place.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int x;
        public int y;
    }

    /// <summary>user32 (pod Mono-om stand-in iz stubs/user32).</summary>
    public static class User32
    {
        [DllImport("user32.dll")]
        public static extern bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint);
    }
}
