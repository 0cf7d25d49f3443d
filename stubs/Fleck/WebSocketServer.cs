// A stand-in for the Fleck web-socket server library (not served by a package registry): only the members the suite calls.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Fleck
{
    /// <summary>
    /// Listens at a ws://host:port location and hands each client's connection to the configuration
    /// given to Start before its first message is read.
    /// </summary>
    public class WebSocketServer : IDisposable
    {
        private readonly IPAddress _Address;
        private readonly int _Port;
        private TcpListener _listener;
        private SocketWrapper _Socket;
        private Action<IWebSocketConnection> _Config;

        /// <summary>
        /// The supportDualStack argument is ignored here, so the server listens only on the address
        /// family of the one address resolved; Fleck uses it to put the listening socket in dual
        /// mode for IPv4 and IPv6.
        /// </summary>
        public WebSocketServer(string location, bool supportDualStack = true)
        {
            var uri = new Uri(location);
            Location = location;
            _Port = uri.Port;
            if (uri.Host == "0.0.0.0" || uri.Host == "*")
                _Address = IPAddress.Any;
            else if (uri.Host == "localhost")
                _Address = IPAddress.Loopback;
            else if (!IPAddress.TryParse(uri.Host, out _Address))
                _Address = Dns.GetHostAddresses(uri.Host)[0];
        }

        public string Location { get; }

        /// <summary>
        /// Starts listening again after the listener fails, instead of stopping.
        /// </summary>
        public bool RestartAfterListenError { get; set; }

        public ISocket ListenerSocket
        {
            get { return _Socket; }
        }

        public void Start(Action<IWebSocketConnection> config)
        {
            _Config = config;
            _listener = new TcpListener(_Address, _Port);
            _Socket = new SocketWrapper(_listener);
            _listener.Start();
            _Socket.Listening = true;
            new Thread(AcceptLoop) { IsBackground = true, Name = "Fleck listener" }.Start();
        }

        private void AcceptLoop()
        {
            while (_Socket.Listening)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    if (!_Socket.Listening || !RestartAfterListenError)
                    {
                        _Socket.Listening = false;
                        return;
                    }

                    continue;
                }

                new Thread(() => Open(client)) { IsBackground = true }.Start();
            }
        }

        private void Open(TcpClient client)
        {
            var connection = new WebSocketConnection(client);
            try
            {
                connection.Handshake();
            }
            catch (Exception)
            {
                client.Close();
                return;
            }

            _Config(connection);
            connection.Run();
        }

        public void Dispose()
        {
            if (_Socket != null)
                _Socket.Listening = false;
            _listener?.Stop();
        }
    }
}
