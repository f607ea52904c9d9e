/*
 * Shows application message dialogs through EpMessage, a form from BibliotekaKlasa, via overloads
 * of EpMessageBox.Show. Each overload creates a fresh EpMessage and sets its caption and message,
 * either as literal text or as lexeme ids. It also sets label visibility, button type, icon and
 * centering, applies EpDisplayProperties.mePromeniFont, shows the form modally, reads its
 * DialogResult and disposes it. Nothing is shared between calls, so overloads can be called in any
 * order, and each returns only after the user closes its dialog. Options a caller does not pass
 * default to the OK type, the Stop icon, a centered message and a visible label.
 */
using System;
using System.Windows.Forms;
using BibliotekaKlasa;

namespace BazneKlase
{
    /// <summary>
    /// Holds the enums that choose a dialog's buttons and icon, plus the nested EpMessageBox class
    /// with the Show overloads.
    /// </summary>
    public class EpUtil
    {
        /// <summary>
        /// Button layout passed to EpMessage.EpMbType; OK has value 0 and DaNe has value 1.
        /// </summary>
        public enum EpMessageBoxType
        {
            OK,
            DaNe,
            /// <summary>
            /// OkOnly is an alias with the same value 0 as OK, so code receiving the value cannot
            /// tell which name was used, and Enum.ToString may return either name.
            /// </summary>
            OkOnly = OK
        }

        /// <summary>
        /// Icon passed to EpMessage.EpMbIcon; the values run from Stop = 0 to Confirm = 5 in
        /// declaration order.
        /// </summary>
        public enum EpMessageBoxIcon
        {
            Stop,
            Exclamation,
            Information,
            Question,
            None,
            Confirm,
            /// <summary>
            /// Error shares value 0 with Stop, so passing Error shows exactly what passing Stop
            /// shows.
            /// </summary>
            Error = Stop
        }

        /// <summary>
        /// The static overloads form two families: string overloads pass caption and message text
        /// directly, and int overloads pass lexeme ids. In each family every overload exists with
        /// and without a leading bool label, and the form without it sets ShowLabel to true.
        /// </summary>
        public class EpMessageBox
        {
            /// <summary>
            /// Shortest text overload with label control: the caption comes from the message lookup
            /// below, with type OK, icon Stop and the message centered.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(bool label, string Message)
            {
                // The None starting value is replaced by the form's result once the dialog has
                // closed.
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                // The caption text is fetched with BazneFunkcije.dajTextPoruke for key "4" and
                // trimmed of surrounding whitespace; the int overloads use the number 4 as
                // IdLexemeCaption for their default caption.
                epm.Caption = BazneFunkcije.dajTextPoruke("4").Trim();
                epm.Message = Message;
                epm.ShowLabel = label;
                epm.EpMbType = EpUtil.EpMessageBoxType.OK;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = true;

                // Fonts are adjusted before ShowDialog because ShowDialog blocks until the dialog
                // is closed, so calling this afterwards would only restyle a form the user has
                // already dismissed.
                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                // Control does not return here until the user closes the dialog; the modal loop
                // keeps processing window messages meanwhile.
                epm.ShowDialog();
                // The result is read before Dispose, since it belongs to the form instance
                // released on the next step.
                dlgr = epm.DialogResult;

                // A form shown with ShowDialog is not disposed when it closes, so each call frees
                // its own instance here after taking the result.
                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Same as the bool, string overload with the label forced on: Show("Text") shows the
            /// key "4" caption, message "Text", a visible label, OK, Stop and centered text.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(string Message)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.Caption = BazneFunkcije.dajTextPoruke("4").Trim();
                epm.Message = Message;
                epm.EpMbType = EpUtil.EpMessageBoxType.OK;
                epm.ShowLabel = true;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = true;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// The caller supplies the caption verbatim, with no lookup or trimming; the message is
            /// always centered.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(bool label, string Caption, string Message)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.Caption = Caption;
                epm.Message = Message;
                epm.ShowLabel = label;
                epm.EpMbType = EpUtil.EpMessageBoxType.OK;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = true;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Overload resolution picks this for Show("Naslov", "Tekst") because no bool comes
            /// first; the label is shown.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(string Caption, string Message)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.Caption = Caption;
                epm.Message = Message;
                epm.ShowLabel = true;
                epm.EpMbType = EpUtil.EpMessageBoxType.OK;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = true;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Adds MessageCenter so the caller can turn off centering of the message text; type
            /// and icon stay OK and Stop.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(bool label, string Caption, string Message, bool MessageCenter)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.Caption = Caption;
                epm.Message = Message;
                epm.EpMbType = EpUtil.EpMessageBoxType.OK;
                epm.ShowLabel = label;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = MessageCenter;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// As the overload above, but with ShowLabel fixed to true.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(string Caption, string Message, bool MessageCenter)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.Caption = Caption;
                epm.Message = Message;
                epm.EpMbType = EpUtil.EpMessageBoxType.OK;
                epm.ShowLabel = true;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = MessageCenter;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Tip selects the buttons; passing DaNe lets the caller branch on the returned
            /// DialogResult, while the icon stays Stop.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(bool label, string Caption, string Message, bool MessageCenter, EpUtil.EpMessageBoxType Tip)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.Caption = Caption;
                epm.ShowLabel = label;
                epm.Message = Message;
                epm.EpMbType = Tip;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = MessageCenter;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Tip overload without the label argument, so the label is shown.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(string Caption, string Message, bool MessageCenter, EpUtil.EpMessageBoxType Tip)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.Caption = Caption;
                epm.Message = Message;
                epm.EpMbType = Tip;
                epm.ShowLabel = true;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = MessageCenter;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Fullest text overload: every option comes from the caller, so this is the text
            /// overload to use for an icon other than Stop together with a chosen label setting.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(bool label, string Caption, string Message, bool MessageCenter, EpUtil.EpMessageBoxType Tip, EpUtil.EpMessageBoxIcon Icon)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.Caption = Caption;
                epm.Message = Message;
                epm.ShowLabel = label;
                epm.EpMbType = Tip;
                epm.EpMbIcon = Icon;
                epm.MessageCenter = MessageCenter;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Same as the fullest text overload, with the label always shown.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(string Caption, string Message, bool MessageCenter, EpUtil.EpMessageBoxType Tip, EpUtil.EpMessageBoxIcon Icon)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.Caption = Caption;
                epm.Message = Message;
                epm.ShowLabel = true;
                epm.EpMbType = Tip;
                epm.EpMbIcon = Icon;
                epm.MessageCenter = MessageCenter;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Id counterpart of the label overload: it sets IdLexemeCaption and IdLexemeMessage
            /// instead of Caption and Message text, leaving any conversion of ids to text to
            /// EpMessage.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(bool label, int IdMessage)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                // Fixed caption id 4 matches the number used as the lookup key "4" by the text
                // overloads.
                epm.IdLexemeCaption = 4;
                epm.ShowLabel = label;
                epm.IdLexemeMessage = IdMessage;
                epm.EpMbType = EpUtil.EpMessageBoxType.OK;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = true;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }


            /// <summary>
            /// Chosen for integer arguments: Show(12) uses message id 12 and caption id 4, with the
            /// label shown, OK, Stop and centered text.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(int IdMessage)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.IdLexemeCaption = 4;
                epm.ShowLabel = true;
                epm.IdLexemeMessage = IdMessage;
                epm.EpMbType = EpUtil.EpMessageBoxType.OK;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = true;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// The caller picks both the caption id and the message id and controls the label; all
            /// other settings keep their defaults.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(bool label, int IdCaption, int IdMessage)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.IdLexemeCaption = IdCaption;
                epm.IdLexemeMessage = IdMessage;
                epm.ShowLabel = label;
                epm.EpMbType = EpUtil.EpMessageBoxType.OK;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = true;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Both ids come from the caller, and the label is shown.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(int IdCaption, int IdMessage)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.IdLexemeCaption = IdCaption;
                epm.IdLexemeMessage = IdMessage;
                epm.ShowLabel = true;
                epm.EpMbType = EpUtil.EpMessageBoxType.OK;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = true;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Adds control of message centering to the caption and message id pair.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(bool label, int IdCaption, int IdMessage, bool MessageCenter)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.IdLexemeCaption = IdCaption;
                epm.IdLexemeMessage = IdMessage;
                epm.EpMbType = EpUtil.EpMessageBoxType.OK;
                epm.ShowLabel = label;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = MessageCenter;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Centering control with the label shown.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(int IdCaption, int IdMessage, bool MessageCenter)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.IdLexemeCaption = IdCaption;
                epm.IdLexemeMessage = IdMessage;
                epm.ShowLabel = true;
                epm.EpMbType = EpUtil.EpMessageBoxType.OK;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = MessageCenter;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Tip chooses the button type for an id-based dialog; the icon remains Stop.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(bool label, int IdCaption, int IdMessage, bool MessageCenter, EpUtil.EpMessageBoxType Tip)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.IdLexemeCaption = IdCaption;
                epm.IdLexemeMessage = IdMessage;
                epm.ShowLabel = label;
                epm.EpMbType = Tip;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.MessageCenter = MessageCenter;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Tip overload with ids and the label always shown.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(int IdCaption, int IdMessage, bool MessageCenter, EpUtil.EpMessageBoxType Tip)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.IdLexemeCaption = IdCaption;
                epm.IdLexemeMessage = IdMessage;
                epm.EpMbType = Tip;
                epm.EpMbIcon = EpUtil.EpMessageBoxIcon.Stop;
                epm.ShowLabel = true;
                epm.MessageCenter = MessageCenter;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Fullest id overload: caption id, message id, label, centering, button type and icon
            /// all come from the caller.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(bool label, int IdCaption, int IdMessage, bool MessageCenter, EpUtil.EpMessageBoxType Tip, EpUtil.EpMessageBoxIcon Icon)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.IdLexemeCaption = IdCaption;
                epm.IdLexemeMessage = IdMessage;
                epm.ShowLabel = label;
                epm.EpMbType = Tip;
                epm.EpMbIcon = Icon;
                epm.MessageCenter = MessageCenter;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }

            /// <summary>
            /// Fullest id overload with ShowLabel fixed to true; for example, Show(4, 20, true,
            /// EpMessageBoxType.DaNe, EpMessageBoxIcon.Question) shows message id 20 under caption
            /// id 4 with DaNe buttons and the Question icon.
            /// </summary>
            public static System.Windows.Forms.DialogResult Show(int IdCaption, int IdMessage, bool MessageCenter, EpUtil.EpMessageBoxType Tip, EpUtil.EpMessageBoxIcon Icon)
            {
                System.Windows.Forms.DialogResult dlgr = System.Windows.Forms.DialogResult.None;

                EpMessage epm = new EpMessage();
                epm.IdLexemeCaption = IdCaption;
                epm.IdLexemeMessage = IdMessage;
                epm.ShowLabel = true;
                epm.EpMbType = Tip;
                epm.EpMbIcon = Icon;
                epm.MessageCenter = MessageCenter;

                BibliotekaKlasa.EpDisplayProperties.mePromeniFont(epm);
                epm.ShowDialog();
                dlgr = epm.DialogResult;

                epm.Dispose();

                return dlgr;
            }
        }
    }
}
