//-------------------------------------------------
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Forms;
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
   MessageBox,
   /// <summary>
   /// The names the callers use: BaciGresku throws, PrikaziMsgBoxSaPoukom and MessageBoxShow show the message.
   /// </summary>
   BaciGresku = ThrowException,
   PrikaziMsgBoxSaPoukom = MessageBox,
   MessageBoxShow = MessageBox
}

}
