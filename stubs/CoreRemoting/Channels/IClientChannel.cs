// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;

namespace CoreRemoting.Channels
{
    /// <summary>
    /// The client's end of a connection to the server.
    /// </summary>
    public interface IClientChannel : IDisposable
    {
        void Init(IRemotingClient client);

        void Connect();

        void Disconnect();

        bool IsConnected { get; }

        IRawMessageTransport RawMessageTransport { get; }
    }
}
