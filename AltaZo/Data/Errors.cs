namespace AltaZo.Data
{
    /// <summary>
    /// Holds an error message, two integer codes and a severity, all fixed at construction since no
    /// member here changes them afterwards.
    /// </summary>
    public class Errors
    {
        string message = string.Empty;
        int returnValue = 0;
        int returnParameter = 0;
        ErrorState errorState = ErrorState.GeneralErrorsCausedByUser;

        public Errors(string _message, int _returnValue, int _returnParameter)
        {
            message = _message;
            returnValue = _returnValue;
            returnParameter = _returnParameter;

            // The severity comes from the message alone: an empty message gives GeneralNoError and
            // any other text gives GeneralError. The message must not be null, because its Length
            // is read.
            errorState = _message.Length == 0 ? ErrorState.GeneralNoError : ErrorState.GeneralError;
        }

        /// <summary>
        /// The caller sets the severity directly, so it need not match the message.
        /// </summary>
        public Errors(string _message, int _returnValue, int _returnParameter, ErrorState _errorState)
        {
            message = _message;
            returnValue = _returnValue;
            returnParameter = _returnParameter;

            errorState = _errorState;
        }

        public string Message
        {
            get
            {
                return message;
            }
        }

        public int ReturnParameter
        {
            get
            {
				return returnParameter;
            }
        }

        public int ReturnValue
        {
            get
            {
                return returnValue;
            }
        }

        /// <summary>
        /// Returns the severity set by whichever constructor was used.
        /// </summary>
        public ErrorState ErrorSeverityLevel
        {
            get
            {
                return errorState;
            }
        }
    }
}
