// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;

namespace CoreRemoting
{
    /// <summary>
    /// A connection failed.
    /// </summary>
    [Serializable]
    public class NetworkException : Exception
    {
        public NetworkException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
