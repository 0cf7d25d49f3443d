// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System.Collections.Generic;
using CoreRemoting.Channels;

namespace CoreRemoting
{
    /// <summary>
    /// The sessions of the connected clients.
    /// </summary>
    public class SessionRepository
    {
        private readonly List<RemotingSession> _Sessions = new List<RemotingSession>();

        public RemotingSession CreateSession(byte[] sharedSecret, IRemotingServer server, IRawMessageTransport rawMessageTransport)
        {
            var session = new RemotingSession((RemotingServer) server, rawMessageTransport);
            lock (_Sessions)
                _Sessions.Add(session);
            session.BeforeDispose += () =>
            {
                lock (_Sessions)
                    _Sessions.Remove(session);
            };
            session.SendHandshake();
            return session;
        }

        public int Count
        {
            get
            {
                lock (_Sessions)
                    return _Sessions.Count;
            }
        }
    }
}
