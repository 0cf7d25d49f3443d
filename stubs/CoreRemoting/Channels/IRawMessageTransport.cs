// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;

namespace CoreRemoting.Channels
{
    /// <summary>
    /// One connection that carries whole messages as bytes in both directions.
    /// </summary>
    public interface IRawMessageTransport
    {
        event Action<byte[]> ReceiveMessage;

        event Action<string, Exception> ErrorOccured;

        NetworkException LastException { get; set; }

        bool SendMessage(byte[] rawMessage);
    }
}
