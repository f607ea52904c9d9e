/*
 * Delegate signature for handlers that receive a sender and BazniEditBoxNewCancelEventArgs.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using BibliotekaKlasa;
using BazneKlase;

namespace BazneKontroleNew
{
    public delegate void BazniEditBoxNewCancelEventHandler(object sender, BazniEditBoxNewCancelEventArgs e);
}
