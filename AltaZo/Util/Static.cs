namespace AltaZo.Util 
{
    /// <summary>
    /// Class <b>Static</b> encapsulates such static properties that are used as there is no need
    /// for one more instance of this class when used on some control level
    /// <remarks>
    /// Class <b>Static</b> is a Singleton pattern used inside Grid components software design. It allows to save memory and it improves
    /// control cohesion. Technically, some properties, variables or objects and their subobjects or subvariables that will belong to class Static
    /// can be used in many control contexts, so some increased instances are uneccesery.
    /// <para>
    /// </para>
    /// <para>
    /// It makes sense for some properties, variables or objects to be implemented as static, such a common resource for all
    /// instances of this class and classes that will derive from class <see cref="EpDGrid"/>.
    /// </para>
    /// </remarks>
    /// </summary>
    public class Static
    {
        /// <summary>
        /// Is Delete key pressed
        /// </summary>
        public static bool EpGdeIdem = true;

        /// <summary>
        /// The last pressed key
        /// </summary>
        public static System.Windows.Forms.Keys LastKey = System.Windows.Forms.Keys.None;

        /// <summary>
        /// One instance shared by every control in the process. Any state it keeps is seen by all
        /// callers, and static fields get no locking across threads.
        /// </summary>
        public static ProveriVrednostTextBoxMask TestDecimalValue = new ProveriVrednostTextBoxMask();

        /// <summary>
        /// App ARGB colors for WindowsXp2000 style
        /// </summary>
        public static EpARGBBojeAplikacije EpARGB = new EpARGBBojeAplikacije();
    }
}

namespace AltaZo.Util
{
    using System.Windows.Forms;
    using AltaZo.Misc;
    using BazneKlase;

    /// <summary>
    /// Encapuslation of Albeno messages 
    /// <remarks>
    /// Middle layer between EpMessege and EpMessageBox
    /// </remarks>
    /// </summary>
    public class EpMessageBox
    {

        /// <summary>
        /// Show European message with:
        /// </summary>
        /// <param Name="Caption">Message Caption</param>
        /// <param Name="Message">Message content</param>
        /// <param Name="Tip">1-OK, 2-YesNo, 3-YesNoCancel, 4-YesNO</param>
        /// <returns></returns>
        public static DialogResult EShow(string Caption, string Message, int Tip, bool MessageCenter)
        {
            DialogResult Rezultat = DialogResult.None;
            // ShowDialog blocks until the dialog closes. A form shown this way is not disposed on
            // close, hence the explicit Dispose.
            EpMessage msg = new EpMessage();
            msg.Caption = Caption;
            msg.Message = Message;
            msg.ButtonVisible = Tip;
            msg.MessageCenter = MessageCenter;
            msg.ShowDialog();
            // Read before Dispose. Tip values: 1 OK, 2 YesNo, 3 YesNoCancel.
            Rezultat = msg.DialogResult;
            msg.Dispose();
            return Rezultat;
        }

        /// <summary>
        /// Albeno Show message
        /// </summary>
        /// <param Name="IdCaption">Lexeme Caption </param>
        /// <param Name="IdMessage">Message id </param>
        /// <param Name="Tip">1-OK, 2-YesNo, 3-YesNoCancel, 4-YesNO</param>
        /// <returns></returns>
        public static DialogResult EShow(int IdCaption, int IdMessage, int Tip, bool MessageCenter)
        {
            DialogResult Rezultat = DialogResult.None;
            EpMessage msg = new EpMessage();
            // Same as the text overload, but the dialog looks up caption and message by lexeme id.
            msg.IdLexemeCaption = IdCaption;
            msg.IdLexemeMessage = IdMessage;
            msg.ButtonVisible = Tip;
            msg.MessageCenter = MessageCenter;
            msg.ShowDialog();
            Rezultat = msg.DialogResult;
            msg.Dispose();
            return Rezultat;
        }

    }


}
