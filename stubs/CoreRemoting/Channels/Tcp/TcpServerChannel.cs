// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CoreRemoting.Channels.Tcp
{
    /// <summary>
    /// Accepts clients over plain TCP.
    /// </summary>
    public class TcpServerChannel : IServerChannel
    {
        private IRemotingServer _Server;
        private TcpListener _Listener;

        public void Init(IRemotingServer server)
        {
            _Server = server;
        }

        public void StartListening()
        {
            _Listener = new TcpListener(ChannelAddress.Resolve(_Server.Config.HostName), _Server.Config.NetworkPort);
            _Listener.Start();
            IsListening = true;
            new Thread(AcceptLoop) { IsBackground = true, Name = "CoreRemoting TCP listener" }.Start();
        }

        private void AcceptLoop()
        {
            try
            {
                while (IsListening)
                {
                    var connection = new TcpConnection(_Listener.AcceptTcpClient());
                    // The session, and with it the handshake, begins with the client's first message (its hello),
                    // as the Fleck channel does, so that the handshake comes once the client listens.
                    Action<byte[]> hello = null;
                    hello = rawMessage =>
                    {
                        connection.ReceiveMessage -= hello;
                        _Server.SessionRepository.CreateSession(null, _Server, connection);
                    };
                    connection.ReceiveMessage += hello;
                    connection.StartReceiving();
                }
            }
            catch (SocketException)
            {
                IsListening = false;
            }
        }

        public void StopListening()
        {
            IsListening = false;
            _Listener?.Stop();
        }

        public bool IsListening { get; private set; }

        public void Dispose()
        {
            StopListening();
        }
    }
}
