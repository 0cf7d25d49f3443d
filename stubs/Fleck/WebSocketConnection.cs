// A stand-in for the Fleck web-socket server library (not served by a package registry): only the members the suite calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Fleck
{
    /// <summary>
    /// One client's connection: the opening handshake, then frames in both directions.
    /// </summary>
    internal class WebSocketConnection : IWebSocketConnection
    {
        /// <summary>
        /// Serves one client over RFC 6455. Handshake reads the HTTP upgrade request byte by byte,
        /// keeps its path and cookies, and answers with the accept hash. Run then starts a
        /// background thread whose loop reads frames, unmasks them, joins fragments into text or
        /// binary messages, answers pings and echoes a close frame. Sends from any thread go
        /// through one lock. Unlike Fleck, which reads with asynchronous socket calls and also
        /// answers older handshake drafts, this stub blocks one thread per connection and accepts
        /// only the Sec-WebSocket-Key handshake.
        /// </summary>
        private const int Continuation = 0x0, Text = 0x1, Binary = 0x2, CloseFrame = 0x8, Ping = 0x9, Pong = 0xA;
        private const string AcceptGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";

        private readonly TcpClient _Client;
        private readonly NetworkStream _Stream;
        private readonly object _WriteLock = new object();

        public WebSocketConnection(TcpClient client)
        {
            _Client = client;
            _Client.NoDelay = true;
            _Stream = client.GetStream();
            OnOpen = () => { };
            OnClose = () => { };
            OnMessage = x => { };
            OnBinary = x => { };
            OnPing = x => SendPong(x);
            OnPong = x => { };
            OnError = x => { };
        }

        public Action OnOpen { get; set; }
        public Action OnClose { get; set; }
        public Action<string> OnMessage { get; set; }
        public Action<byte[]> OnBinary { get; set; }
        public Action<byte[]> OnPing { get; set; }
        public Action<byte[]> OnPong { get; set; }
        public Action<Exception> OnError { get; set; }
        public IWebSocketConnectionInfo ConnectionInfo { get; private set; }

        /// <summary>
        /// Answers the client's upgrade request; then the callbacks may be set and Run started.
        /// </summary>
        public void Handshake()
        {
            var request = new StringBuilder();
            while (!request.ToString().EndsWith("\r\n\r\n"))
            {
                var b = _Stream.ReadByte();
                if (b < 0)
                    throw new EndOfStreamException("The connection closed during the handshake.");
                request.Append((char) b);
            }

            var lines = request.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var line in lines)
            {
                var colon = line.IndexOf(':');
                if (colon > 0)
                    headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }

            string key, cookie;
            if (!headers.TryGetValue("Sec-WebSocket-Key", out key))
                throw new InvalidDataException("Not a web-socket request.");
            headers.TryGetValue("Cookie", out cookie);
            var requestLine = lines[0].Split(' ');
            ConnectionInfo = new WebSocketConnectionInfo(requestLine.Length > 1 ? requestLine[1] : "/", cookie);

            string accept;
            using (var sha1 = SHA1.Create())
                accept = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(key + AcceptGuid)));
            var response = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
            _Stream.Write(response, 0, response.Length);
        }

        public void Run()
        {
            new Thread(ReceiveLoop) { IsBackground = true, Name = "Fleck connection" }.Start();
        }

        private void ReceiveLoop()
        {
            OnOpen();
            try
            {
                var message = new MemoryStream();
                var messageOpcode = Binary;
                while (true)
                {
                    var head = ReadExactly(2);
                    var fin = (head[0] & 0x80) != 0;
                    var opcode = head[0] & 0x0F;
                    long length = head[1] & 0x7F;
                    if (length == 126)
                    {
                        var ext = ReadExactly(2);
                        length = (ext[0] << 8) | ext[1];
                    }
                    else if (length == 127)
                    {
                        var ext = ReadExactly(8);
                        length = 0;
                        for (var i = 0; i < 8; i++)
                            length = (length << 8) | ext[i];
                    }

                    var mask = (head[1] & 0x80) != 0 ? ReadExactly(4) : null;
                    var payload = ReadExactly((int) length);
                    if (mask != null)
                        for (var i = 0; i < payload.Length; i++)
                            payload[i] ^= mask[i % 4];

                    if (opcode == CloseFrame)
                    {
                        SendFrame(CloseFrame, payload);
                        break;
                    }

                    if (opcode == Ping)
                    {
                        OnPing(payload);
                        continue;
                    }

                    if (opcode == Pong)
                    {
                        OnPong(payload);
                        continue;
                    }

                    if (opcode != Continuation)
                        messageOpcode = opcode;
                    message.Write(payload, 0, payload.Length);
                    if (!fin)
                        continue;

                    var data = message.ToArray();
                    message = new MemoryStream();
                    if (messageOpcode == Text)
                        OnMessage(Encoding.UTF8.GetString(data));
                    else
                        OnBinary(data);
                }
            }
            catch (Exception e)
            {
                OnError(e);
            }

            _Client.Close();
            OnClose();
        }

        private byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = _Stream.Read(buffer, read, count - read);
                if (n <= 0)
                    throw new EndOfStreamException("The connection was closed.");
                read += n;
            }

            return buffer;
        }

        private void SendFrame(int opcode, byte[] payload)
        {
            var frame = new MemoryStream();
            frame.WriteByte((byte) (0x80 | opcode));
            if (payload.Length < 126)
                frame.WriteByte((byte) payload.Length);
            else if (payload.Length <= ushort.MaxValue)
            {
                frame.WriteByte(126);
                frame.WriteByte((byte) (payload.Length >> 8));
                frame.WriteByte((byte) payload.Length);
            }
            else
            {
                frame.WriteByte(127);
                for (var i = 7; i >= 0; i--)
                    frame.WriteByte((byte) ((long) payload.Length >> (8 * i)));
            }

            frame.Write(payload, 0, payload.Length);
            var bytes = frame.ToArray();
            try
            {
                lock (_WriteLock)
                    _Stream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception e)
            {
                OnError(e);
            }
        }

        public void Send(string message)
        {
            SendFrame(Text, Encoding.UTF8.GetBytes(message));
        }

        public void Send(byte[] message)
        {
            SendFrame(Binary, message);
        }

        public void SendPing(byte[] message)
        {
            SendFrame(Ping, message);
        }

        public void SendPong(byte[] message)
        {
            SendFrame(Pong, message);
        }

        public void Close()
        {
            // The close frame here carries no status code, whereas Fleck's Close sends the
            // normal-closure code 1000.
            SendFrame(CloseFrame, new byte[0]);
            _Client.Close();
        }
    }
}
