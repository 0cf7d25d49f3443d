// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;
using System.Net.Sockets;
using System.Threading;

namespace CoreRemoting.Channels.Websocket
{
    /// <summary>
    /// One client's web-socket connection on the server.
    /// </summary>
    internal class WebsocketServerConnection : IRawMessageTransport, IDisposable
    {
        private readonly TcpClient _Client;
        private readonly NetworkStream _Stream;
        private readonly object _WriteLock = new object();

        public event Action<byte[]> ReceiveMessage;

        public event Action<string, Exception> ErrorOccured;

        public NetworkException LastException { get; set; }

        public WebsocketServerConnection(TcpClient client)
        {
            _Client = client;
            _Client.NoDelay = true;
            _Stream = client.GetStream();
            WebsocketFrames.AcceptHandshake(_Stream);
        }

        public void StartReceiving()
        {
            new Thread(ReceiveLoop) { IsBackground = true, Name = "CoreRemoting web socket" }.Start();
        }

        public bool SendMessage(byte[] rawMessage)
        {
            return Send(WebsocketFrames.Binary, rawMessage);
        }

        private bool Send(int opcode, byte[] payload)
        {
            try
            {
                lock (_WriteLock)
                    WebsocketFrames.WriteFrame(_Stream, opcode, payload);
                return true;
            }
            catch (Exception e)
            {
                LastException = new NetworkException(e.Message, e);
                return false;
            }
        }

        private void ReceiveLoop()
        {
            try
            {
                while (true)
                {
                    int opcode;
                    var message = WebsocketFrames.ReadMessage(_Stream, out opcode);
                    if (opcode == WebsocketFrames.Close)
                    {
                        Send(WebsocketFrames.Close, message);
                        throw new NetworkException("The client closed the connection.", null);
                    }

                    if (opcode == WebsocketFrames.Ping)
                        Send(WebsocketFrames.Pong, message);
                    else if (opcode == WebsocketFrames.Binary || opcode == WebsocketFrames.Text)
                        ReceiveMessage?.Invoke(message);
                }
            }
            catch (Exception e)
            {
                LastException = e as NetworkException ?? new NetworkException(e.Message, e);
                ErrorOccured?.Invoke(e.Message, e);
                _Client.Close();
            }
        }

        public void Dispose()
        {
            _Client.Close();
        }
    }
}
