using System;
using System.IO;
using System.Net;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Threading;
using CoreRemoting;
using CoreRemoting.Channels;

namespace MELVILIA.Transport.Channels.FleckChannel
{
    /// <summary>
    /// The client's web-socket channel to a FleckServerChannel. The opening request carries the
    /// MessageEncryption cookie (and, with encryption, the shared secret as ShakeHands) that
    /// RpcFleckBehavior reads.
    /// </summary>
    public class FleckClientChannel : IClientChannel, IRawMessageTransport
    {
        private IRemotingClient _Client;
        private ClientWebSocket _Socket;
        /// <summary>
        /// Serialises SendMessage callers, since a ClientWebSocket allows only one send in progress
        /// at a time.
        /// </summary>
        private readonly object _WriteLock = new object();

        public event Action<byte[]> ReceiveMessage;

        public event Action<string, Exception> ErrorOccured;

        public NetworkException LastException { get; set; }

        public void Init(IRemotingClient client)
        {
            // Init must come before Connect, because ServerUri and HandshakeCookies read this
            // client's Config.
            _Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        internal static Uri ServerUri(IRemotingClient client)
        {
            return new Uri("ws://" + client.Config.ServerHostName + ":" + Convert.ToString(client.Config.ServerPort) + "/rpc");
        }

        /// <summary>
        /// The cookies of the opening request: MessageEncryption 1 or 0, and with encryption a new
        /// shared secret in ShakeHands.
        /// </summary>
        internal static CookieCollection HandshakeCookies(IRemotingClient client)
        {
            var cookies = new CookieCollection();
            cookies.Add(new Cookie("MessageEncryption", client.Config.MessageEncryption ? "1" : "0"));
            if (client.Config.MessageEncryption)
            {
                // Each call makes a fresh 32-byte secret, sent as 44 Base64 characters, so every
                // connection gets its own secret.
                var secret = new byte[32];
                using (var rng = RandomNumberGenerator.Create())
                    rng.GetBytes(secret);
                cookies.Add(new Cookie("ShakeHands", Convert.ToBase64String(secret)));
            }

            return cookies;
        }

        public void Connect()
        {
            // Reconnecting drops any earlier socket before a new one is made.
            _Socket?.Dispose();
            var uri = ServerUri(_Client);
            _Socket = new ClientWebSocket();
            _Socket.Options.Cookies = new CookieContainer();
            // The cookies are filed under an http URI with the same host and port, so that they go
            // with the opening request.
            _Socket.Options.Cookies.Add(new Uri("http://" + uri.Authority + "/"), HandshakeCookies(_Client));
            // Blocks until the handshake ends. A refused or failed connection throws to the caller
            // here and is not raised through ErrorOccured.
            _Socket.ConnectAsync(uri, CancellationToken.None).GetAwaiter().GetResult();
            // The loop gets its own socket reference, so a later Connect that replaces _Socket
            // does not redirect the old loop.
            var socket = _Socket;
            new Thread(() => ReceiveLoop(socket)) { IsBackground = true, Name = "Fleck client channel" }.Start();
        }

        private void ReceiveLoop(ClientWebSocket socket)
        {
            // With a 64 KB buffer, larger messages arrive in several reads; a 150 KB message needs
            // at least three.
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
                        // A close frame ends the loop quietly, without ErrorOccured.
                        if (result.MessageType == WebSocketMessageType.Close)
                            return;
                        message.Write(buffer, 0, result.Count);
                    } while (!result.EndOfMessage);

                    // Handlers run on the receive thread and delay the next read until they
                    // return.
                    ReceiveMessage?.Invoke(message.ToArray());
                }
            }
            catch (Exception e)
            {
                // Any exception ends the loop and its thread; only a new Connect starts receiving
                // again.
                OnError(e);
            }
        }

        private void OnError(Exception e)
        {
            LastException = new NetworkException(e.Message, e);
            ErrorOccured?.Invoke(e.Message, e);
        }

        public bool SendMessage(byte[] rawMessage)
        {
            try
            {
                // The send is waited for inside the lock, so a second caller starts only after the
                // first frame is written.
                lock (_WriteLock)
                    _Socket.SendAsync(new ArraySegment<byte>(rawMessage), WebSocketMessageType.Binary, true, CancellationToken.None).GetAwaiter().GetResult();
                return true;
            }
            catch (Exception e)
            {
                OnError(e);
                // Failure is reported as false and through ErrorOccured instead of an exception.
                return false;
            }
        }

        public void Disconnect()
        {
            try
            {
                // Waits at most one second for the close handshake and swallows any error, so
                // Disconnect never throws.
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
            // After this, IsConnected is false and Connect can open a new socket.
            _Socket?.Dispose();
            _Socket = null;
        }
    }
}
