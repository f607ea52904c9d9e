/*
 * P/Invoke declarations for user32 GetWindowLong and SetWindowLong, plus the index and flag for a
 * window's extended style.
 */
using System;
using System.Runtime.InteropServices;

namespace ZaldaNor;

internal static class NativeWinAPI
{
    [DllImport("user32", EntryPoint = "GetWindowLong")]
    internal static extern int GetWindowLong([In] nint hWnd, int nIndex);

    [DllImport("user32", EntryPoint = "SetWindowLong")]
    internal static extern int SetWindowLong([In] nint hWnd, int nIndex, int dwNewLong);

    internal static readonly int GWL_EXSTYLE = -20;
    /// <summary>
    /// 33554432 is 0x02000000.
    /// </summary>
    internal static readonly int WS_EX_COMPOSITED = 33554432;
}
