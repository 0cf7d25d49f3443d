/*
 * Speaks the client side of the web-socket protocol over a plain TcpClient. Connect writes the
 * HTTP upgrade request by hand, carrying the shared handshake cookies, and checks the server's 101
 * reply and accept value. It then starts a thread that reads frames, answers pings, and joins
 * fragments into whole messages for ReceiveMessage. Outgoing data goes out as single masked binary
 * frames through SendFrame, which a write lock serialises. Errors set LastException and raise
 * ErrorOccured, as in the web-socket client channel.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using CoreRemoting;
using CoreRemoting.Channels;

namespace MELVILIA.Transport.Channels.FleckChannel
{
    /// <summary>
    /// The same channel as FleckClientChannel for systems whose framework has no web-socket client
    /// (Windows 7): the web-socket protocol is spoken here over a plain TCP connection.
    /// </summary>
    public class FleckClientChannelWin7 : IClientChannel, IRawMessageTransport
    {
        /// <summary>
        /// Frame opcodes as the protocol numbers them; Text (0x1) has no constant and is handled as
        /// data.
        /// </summary>
        private const int Continuation = 0x0, Binary = 0x2, Close = 0x8, Ping = 0x9, Pong = 0xA;

        private IRemotingClient _Client;
        private TcpClient _Tcp;
        private NetworkStream _Stream;
        private readonly object _WriteLock = new object();
        /// <summary>
        /// Source of the per-frame masks. It is locked because pongs are sent from the receive
        /// thread while other threads send messages.
        /// </summary>
        private readonly Random _Random = new Random();

        public event Action<byte[]> ReceiveMessage;

        public event Action<string, Exception> ErrorOccured;

        public NetworkException LastException { get; set; }

        public void Init(IRemotingClient client)
        {
            _Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        public void Connect()
        {
            // Closes any earlier connection first, so Connect can also reconnect.
            Disconnect();
            var uri = FleckClientChannel.ServerUri(_Client);
            // NoDelay sends small frames at once instead of batching them.
            _Tcp = new TcpClient(uri.Host, uri.Port) { NoDelay = true };
            _Stream = _Tcp.GetStream();

            // The handshake key is a GUID's 16 bytes in Base64; the server must answer with a
            // value derived from it.
            var key = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            // All cookies are folded into one header, e.g. "MessageEncryption=1;
            // ShakeHands=<secret>".
            var cookies = string.Join("; ", FleckClientChannel.HandshakeCookies(_Client).Cast<Cookie>().Select(c => c.Name + "=" + c.Value));
            var request = "GET " + uri.PathAndQuery + " HTTP/1.1\r\nHost: " + uri.Authority + "\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n" +
                          "Sec-WebSocket-Key: " + key + "\r\nSec-WebSocket-Version: 13\r\nCookie: " + cookies + "\r\n\r\n";
            var bytes = Encoding.ASCII.GetBytes(request);
            _Stream.Write(bytes, 0, bytes.Length);

            var response = new StringBuilder();
            // The reply is read byte by byte up to the blank line, so no frame bytes after the
            // headers are consumed here.
            while (!response.ToString().EndsWith("\r\n\r\n"))
            {
                var b = _Stream.ReadByte();
                // -1 from ReadByte means the server closed the connection before finishing its
                // headers.
                if (b < 0)
                    throw new NetworkException("The server closed the connection during the handshake.", null);
                response.Append((char) b);
            }

            string expected;
            using (var sha1 = SHA1.Create())
                expected = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
            var text = response.ToString();
            // A non-101 status or a missing accept value means no web-socket was opened.
            if (!text.StartsWith("HTTP/1.1 101") || text.IndexOf(expected, StringComparison.Ordinal) < 0)
                throw new NetworkException("The server refused the web-socket handshake.", null);

            var stream = _Stream;
            new Thread(() => ReceiveLoop(stream)) { IsBackground = true, Name = "Fleck client channel (Win7)" }.Start();
        }

        private void ReceiveLoop(NetworkStream stream)
        {
            try
            {
                var message = new MemoryStream();
                while (true)
                {
                    var head = ReadExactly(stream, 2);
                    // The low four bits hold the opcode; the top bit (0x80) marks the last
                    // fragment of a message.
                    var opcode = head[0] & 0x0F;
                    // A seven-bit length; 126 and 127 mean the real length follows in 2 or 8
                    // bytes, big-endian.
                    long length = head[1] & 0x7F;
                    if (length == 126)
                    {
                        var ext = ReadExactly(stream, 2);
                        // Bytes 0x01 0x00 give 256.
                        length = (ext[0] << 8) | ext[1];
                    }
                    else if (length == 127)
                    {
                        var ext = ReadExactly(stream, 8);
                        length = 0;
                        for (var i = 0; i < 8; i++)
                            length = (length << 8) | ext[i];
                    }

                    // Frames from the server are not masked, so the payload is used as read.
                    var payload = ReadExactly(stream, (int) length);
                    if (opcode == Close)
                        return;
                    // A ping is answered with a pong carrying the same payload. The message being
                    // joined is kept, since control frames may come between fragments.
                    if (opcode == Ping)
                    {
                        SendFrame(Pong, payload);
                        continue;
                    }

                    if (opcode == Pong)
                        continue;

                    // Binary, text and continuation frames are all appended to the current
                    // message.
                    message.Write(payload, 0, payload.Length);
                    // While the final-fragment bit is clear, more fragments of this message
                    // follow.
                    if ((head[0] & 0x80) == 0)
                        continue;
                    ReceiveMessage?.Invoke(message.ToArray());
                    // A fresh buffer starts the next message.
                    message = new MemoryStream();
                }
            }
            catch (Exception e)
            {
                OnError(e);
            }
        }

        /// <summary>
        /// Loops because Read may return fewer bytes than asked. End of stream throws, which ends
        /// the receive loop through OnError.
        /// </summary>
        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    throw new EndOfStreamException("The connection was closed.");
                read += n;
            }

            return buffer;
        }

        private void OnError(Exception e)
        {
            LastException = new NetworkException(e.Message, e);
            ErrorOccured?.Invoke(e.Message, e);
        }

        /// <summary>
        /// Writes one frame, masked as a client must.
        /// </summary>
        private bool SendFrame(int opcode, byte[] payload)
        {
            var frame = new MemoryStream();
            // Each outgoing message is one frame with the final bit set.
            frame.WriteByte((byte) (0x80 | opcode));
            // The mask bit 0x80 is set in every length byte. A 100-byte payload gives 0xE4, 1000
            // bytes give 0xFE 0x03 0xE8, and 70000 bytes give 0xFF followed by eight length bytes.
            if (payload.Length < 126)
                frame.WriteByte((byte) (0x80 | payload.Length));
            else if (payload.Length <= ushort.MaxValue)
            {
                frame.WriteByte(0x80 | 126);
                frame.WriteByte((byte) (payload.Length >> 8));
                frame.WriteByte((byte) payload.Length);
            }
            else
            {
                frame.WriteByte(0x80 | 127);
                for (var i = 7; i >= 0; i--)
                    frame.WriteByte((byte) ((long) payload.Length >> (8 * i)));
            }

            // A new 4-byte mask for each frame; payload byte i is XORed with mask[i % 4].
            var mask = new byte[4];
            lock (_Random)
                _Random.NextBytes(mask);
            frame.Write(mask, 0, 4);
            for (var i = 0; i < payload.Length; i++)
                frame.WriteByte((byte) (payload[i] ^ mask[i % 4]));

            try
            {
                var bytes = frame.ToArray();
                // Keeps frames from SendMessage and from the pong replies from interleaving on the
                // stream.
                lock (_WriteLock)
                    _Stream.Write(bytes, 0, bytes.Length);
                return true;
            }
            catch (Exception e)
            {
                OnError(e);
                return false;
            }
        }

        public bool SendMessage(byte[] rawMessage)
        {
            return SendFrame(Binary, rawMessage);
        }

        public void Disconnect()
        {
            if (_Tcp == null)
                return;
            // A close frame is sent only while the socket still reports a connection.
            if (_Tcp.Connected)
                SendFrame(Close, new byte[0]);
            _Tcp.Close();
            _Tcp = null;
        }

        public bool IsConnected
        {
            // TcpClient.Connected reflects the last I/O operation, so a peer that closed may still
            // read as connected until a read or write fails.
            get { return _Tcp != null && _Tcp.Connected; }
        }

        public IRawMessageTransport RawMessageTransport
        {
            get { return this; }
        }

        public void Dispose()
        {
            Disconnect();
        }
    }
}
