/*
 * Adapts one Fleck WebSocket connection to CoreRemoting's raw message transport. The first frame
 * on a connection only creates the remoting session and is not forwarded. Later frames are raised
 * through ReceiveMessage. When the connection carries the MessageEncryption=1 cookie, the
 * ShakeHands cookie must hold a non-empty Base64 shared secret, or the socket is closed. When the
 * session is disposed, _session is cleared, so the next frame starts a new session.
 */
using Fleck;
using System;
using CoreRemoting;
using CoreRemoting.Channels;

namespace MELVILIA.Transport.Channels.FleckChannel
{
    public class RpcFleckBehavior: IRawMessageTransport
    {
        private IRemotingServer _server;
        private IWebSocketConnection _socket;
        private RemotingSession _session;

        public event Action<byte[]> ReceiveMessage;
        public event Action<string, Exception> ErrorOccured;

        public NetworkException LastException { get; set; }

        public RpcFleckBehavior(IRemotingServer server, IWebSocketConnection socket)
        {
            _server = server ?? throw new ArgumentException("server");
            _socket = socket;
        }

        public bool SendMessage(byte[] rawMessage)
        {
            _socket.Send(rawMessage);
            return true;
        }

        public void OnMessage(byte[] e)
        {
            if (_session == null)
            {
                byte[] sharedSecret = null;
                var cookies = _socket.ConnectionInfo.Cookies;
                // For example, MessageEncryption "1" with ShakeHands "AQID" yields the secret
                // {1,2,3}. If ShakeHands is missing or not valid Base64, the socket is closed and
                // no session is made.
                if (cookies != null &&
                    cookies.TryGetValue("MessageEncryption", out var messageEncryption) &&
                    messageEncryption == "1")
                {
                    if (!cookies.TryGetValue("ShakeHands", out var shakeHands) ||
                        !TryDecodeSharedSecret(shakeHands, out sharedSecret))
                    {
                        _socket.Close();
                        return;
                    }
                }

                // The secret stays null when encryption was not requested by cookie.
                _session = _server.SessionRepository.CreateSession(sharedSecret, _server, this);
                _session.BeforeDispose += BeforeDisposeSession;
                return;
            }
            ReceiveMessage?.Invoke(e);
        }

        private void BeforeDisposeSession()
        {
            _session = null;
        }

        private static bool TryDecodeSharedSecret(string value, out byte[] sharedSecret)
        {
            sharedSecret = null;
            if (string.IsNullOrEmpty(value))
                return false;

            try
            {
                sharedSecret = Convert.FromBase64String(value);
                // Whitespace-only input such as "   " decodes to an empty array and is rejected
                // here.
                return sharedSecret.Length > 0;
            }
            catch (FormatException)
            {
                sharedSecret = null;
                return false;
            }
        }

        public void OnError(Exception e)
        {
            // The last failure is kept as a NetworkException and is also reported to subscribers
            // with its message.
            LastException = new NetworkException(e.Message, e);
            ErrorOccured?.Invoke(e.Message, e);
        }

        public void Dispose()
        {
            // Only the server reference is dropped; the socket itself is left open.
            _server = null;
        }

        public void SendPong(byte[] x)
        {
            _socket.SendPong(x);
        }

        internal void SendPing(byte[] x)
        {
            _socket.SendPing(x);
        }
    }
}
