// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;

namespace CoreRemoting.Channels
{
    /// <summary>
    /// Accepts the connections of clients; each connection gets a session of the server.
    /// </summary>
    public interface IServerChannel : IDisposable
    {
        void Init(IRemotingServer server);

        void StartListening();

        void StopListening();

        bool IsListening { get; }
    }
}
