using System;
using System.Runtime.Serialization;

namespace MELVILIA.Sink.Client
{
    /// <summary>
    /// Thrown by ClientRetrySink when a call could not reach the server and is not tried again.
    /// </summary>
    [Serializable]
    public class RetryException : Exception
    {
        public RetryException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected RetryException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
