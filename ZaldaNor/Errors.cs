namespace ZaldaNor
{
    /// <summary>
    /// A failed operation of the item store; Message tells why.
    /// </summary>
    public class Errors
    {
        string message;

        public Errors(string message)
        {
            this.message = message;
        }

        public string Message
        {
            get { return message; }
        }
    }
}
