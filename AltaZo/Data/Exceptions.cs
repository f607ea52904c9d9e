using System;
using System.Runtime.Serialization;

namespace AltaZo.Data
{
    /// <summary>
    /// Bazna klasa sa greskom koja se desila u toku procesa dodele 
    /// jedinstvenog identifikatora u kontroli ValueList
    /// </summary>
    public class ResultExecuteException : ApplicationException
    {
        protected int errorPtr;

        public ResultExecuteException() : base() { }

        public ResultExecuteException(string message) : base(message) { }

        public ResultExecuteException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// The runtime calls this constructor when deserializing; without it the exception cannot
        /// be rebuilt from serialized data. It is protected so derived exceptions can chain to it.
        /// </summary>
        protected ResultExecuteException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Bazna klasa za greskom do koje moze da dodje tokom tihog prihvatanja
    /// u sistemu za prodaju
    /// </summary>
    public class SilentAcceptorException : ApplicationException
    {
        public SilentAcceptorException() : base() { }
        public SilentAcceptorException(string message) : base(message) { }
        public SilentAcceptorException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Derived types chain here so deserialization restores the message and inner exception.
        /// </summary>
        protected SilentAcceptorException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
