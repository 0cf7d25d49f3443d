// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;
using System.IO;
using System.Net.WebSockets;
using System.Threading;

namespace CoreRemoting.Channels.Websocket
{
    /// <summary>
    /// Connects to a server over web sockets.
    /// </summary>
    public class WebsocketClientChannel : IClientChannel, IRawMessageTransport
    {
        private IRemotingClient _Client;
        private ClientWebSocket _Socket;
        private readonly object _WriteLock = new object();

        public event Action<byte[]> ReceiveMessage;

        public event Action<string, Exception> ErrorOccured;

        public NetworkException LastException { get; set; }

        public void Init(IRemotingClient client)
        {
            _Client = client;
        }

        public void Connect()
        {
            _Socket?.Dispose();
            _Socket = new ClientWebSocket();
            _Socket.ConnectAsync(new Uri("ws://" + _Client.Config.ServerHostName + ":" + _Client.Config.ServerPort + "/rpc"), CancellationToken.None).GetAwaiter().GetResult();
            var socket = _Socket;
            new Thread(() => ReceiveLoop(socket)) { IsBackground = true, Name = "CoreRemoting web-socket client" }.Start();
        }

        private void ReceiveLoop(ClientWebSocket socket)
        {
            var buffer = new byte[64 * 1024];
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    var message = new MemoryStream();
                    WebSocketReceiveResult result;
                    do
                    {
                        result = socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).GetAwaiter().GetResult();
                        if (result.MessageType == WebSocketMessageType.Close)
                            return;
                        message.Write(buffer, 0, result.Count);
                    } while (!result.EndOfMessage);

                    ReceiveMessage?.Invoke(message.ToArray());
                }
            }
            catch (Exception e)
            {
                LastException = new NetworkException(e.Message, e);
                ErrorOccured?.Invoke(e.Message, e);
            }
        }

        public bool SendMessage(byte[] rawMessage)
        {
            try
            {
                lock (_WriteLock)
                    _Socket.SendAsync(new ArraySegment<byte>(rawMessage), WebSocketMessageType.Binary, true, CancellationToken.None).GetAwaiter().GetResult();
                return true;
            }
            catch (Exception e)
            {
                LastException = new NetworkException(e.Message, e);
                return false;
            }
        }

        public void Disconnect()
        {
            try
            {
                if (_Socket != null && _Socket.State == WebSocketState.Open)
                    _Socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).Wait(1000);
            }
            catch (Exception)
            {
            }
        }

        public bool IsConnected
        {
            get { return _Socket != null && _Socket.State == WebSocketState.Open; }
        }

        public IRawMessageTransport RawMessageTransport
        {
            get { return this; }
        }

        public void Dispose()
        {
            Disconnect();
            _Socket?.Dispose();
        }
    }
}
