using System;
using System.Net.Sockets;
using System.Reflection;
using Fleck;
using CoreRemoting;
using CoreRemoting.Channels;
using System.Text;

namespace MELVILIA.Transport.Channels.FleckChannel
{
    public class FleckServerChannel : IServerChannel
    {
        private WebSocketServer _webSocketServer;
        private IRemotingServer _server;
        private bool _isListening;

        public void Init(IRemotingServer server)
        {
            _server = server ?? throw new ArgumentNullException(nameof(server));

            var httpPrefix = "ws://"
                + server.Config.HostName + ":"
                + Convert.ToString(server.Config.NetworkPort);

            _webSocketServer = new WebSocketServer(httpPrefix, true);
            _webSocketServer.RestartAfterListenError = true;  // according fleck's documentation recommend to set to true.
            TryToSetNoDelayFlagOnUnderlyingTcpListener();
        }

        /// <summary>
        /// trying to set underlying tcp listeners "NoDelay" to true.
        /// </summary>
        private void TryToSetNoDelayFlagOnUnderlyingTcpListener()
        {
            // Fleck exposes no public listener, so its non-public "_listener" field is read; if
            // the field is missing or does not hold a TcpListener, nothing changes and Nagle
            // batching stays on.
            FieldInfo listener = this._webSocketServer.GetType().GetField("_listener", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField);

            if (listener != null)
            {
                if (listener.GetValue(this._webSocketServer) is TcpListener tcpListener)
                {
                    // NoDelay disables Nagle's algorithm, so small remoting frames go out at once
                    // instead of waiting to be coalesced.
                    tcpListener.Server.NoDelay = true;
                }
            }
        }

        public void StartListening()
        {
            if (_webSocketServer == null)
                throw new InvalidOperationException("Channel is not initialized.");

            _webSocketServer.Start
            (socket =>
                {
                    // One behavior per connection keeps that connection's session state apart from
                    // the others.
                    var behaviorInstance = new RpcFleckBehavior(_server, socket);
                    // Text frames are turned into UTF-8 bytes, so both frame kinds reach the same
                    // byte handler.
                    socket.OnMessage = message => behaviorInstance.OnMessage(Encoding.UTF8.GetBytes(message));
                    socket.OnBinary = buf => behaviorInstance.OnMessage(buf);
                    socket.OnError = exception => { };
                    socket.OnPing = x => behaviorInstance.SendPong(x);
                }
            );
            _isListening = true;
        }

        public void StopListening()
        {
            if (_webSocketServer == null)
                throw new InvalidOperationException("Channel is not initialized.");

            // The flag makes a repeated StopListening a no-op instead of disposing the server
            // twice.
            if (_isListening)
            {
                _webSocketServer.Dispose();
                _isListening = false;
            }
        }

        public bool IsListening
        {
            get { return _webSocketServer != null && _isListening; }
        }

        public void Dispose()
        {
            StopListening();
            _webSocketServer = null;
            _server = null;
        }

    }
}
