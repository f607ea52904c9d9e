/*
 * Helpers for Windows Forms code: an administrator-role check and marshalling of delegates onto a
 * control's UI thread.
 */
using System;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;

namespace ZaldaNor;

public static class Extensions
{
    /// <summary>
    /// The ServiceController is not read; the result depends only on the current process's Windows
    /// identity.
    /// </summary>
    public static bool IsAdministrator(this ServiceController sc)
    {
        WindowsIdentity current = WindowsIdentity.GetCurrent();
        WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
        return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
    }

    /// <summary>
    /// Runs the action synchronously, through Invoke when called off the control's thread.
    /// </summary>
    public static void InvokeIfRequired(this Control control, MethodInvoker action)
    {
        if (control.InvokeRequired)
        {
            control.Invoke(action);
        }
        else
        {
            action.Invoke();
        }
    }

    private static T InvokeIfRequiredReturn<T>(this Control control, Func<T> function)
    {
        if (control.InvokeRequired)
        {
            return (T)control.Invoke(function);
        }

        return function.Invoke();
    }
}
