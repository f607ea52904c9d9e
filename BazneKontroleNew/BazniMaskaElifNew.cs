/*
 * Delegate signature for handlers that receive a sender and BazniTextboxMaskNewCancelEventArgs.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using BazneKlase;

namespace BazneKontroleNew
{
    public delegate void BazniTextboxMaskNewCancelEventHandler(object sender, BazniTextboxMaskNewCancelEventArgs e);
}
