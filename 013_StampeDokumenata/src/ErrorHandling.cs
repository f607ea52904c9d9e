//-------------------------------------------------
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Forms;
using Albeno.Data;
using Albeno.Data.ReportAdapter;
//-------------------------------------------------

namespace StampeDokumenata
{
///-----------------------------------------------------------------
/// <summary>
/// 
/// ErrorHandling - processing error handling
/// Silent - quiet processing
/// ThrowException - throws exception
/// MessageBox - posts Message Box
/// 
/// </summary>
public enum ErrorHandling
{
   /// <summary>
   /// Default member, value zero: an unset ErrorHandling field or a cast from 0 means errors are
   /// ignored without notice.
   /// </summary>
   Silent,
   ThrowException,
   /// <summary>
   /// Shows a dialog, so it needs an interactive desktop session.
   /// </summary>
   MessageBox
}

}
