// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CoreRemoting.Channels.Websocket
{
    /// <summary>
    /// The server's side of the web-socket protocol: the opening handshake and the frames.
    /// </summary>
    internal static class WebsocketFrames
    {
        public const int Continuation = 0x0, Text = 0x1, Binary = 0x2, Close = 0x8, Ping = 0x9, Pong = 0xA;

        private const string AcceptGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";

        /// <summary>
        /// Reads the client's upgrade request and answers it; returns the request's headers.
        /// </summary>
        public static Dictionary<string, string> AcceptHandshake(Stream stream)
        {
            var request = new StringBuilder();
            while (!request.ToString().EndsWith("\r\n\r\n"))
            {
                var b = stream.ReadByte();
                if (b < 0)
                    throw new EndOfStreamException("The connection closed during the handshake.");
                request.Append((char) b);
            }

            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var line in request.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                var colon = line.IndexOf(':');
                if (colon > 0)
                    headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }

            string key;
            if (!headers.TryGetValue("Sec-WebSocket-Key", out key))
                throw new InvalidDataException("Not a web-socket request.");
            string accept;
            using (var sha1 = SHA1.Create())
                accept = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(key + AcceptGuid)));
            var response = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
            stream.Write(response, 0, response.Length);
            return headers;
        }

        /// <summary>
        /// Reads one whole message, joining continuation frames; control frames come back alone.
        /// </summary>
        public static byte[] ReadMessage(Stream stream, out int opcode)
        {
            var message = new MemoryStream();
            opcode = -1;
            while (true)
            {
                var head = ReadExactly(stream, 2);
                var fin = (head[0] & 0x80) != 0;
                var frameOpcode = head[0] & 0x0F;
                var masked = (head[1] & 0x80) != 0;
                long length = head[1] & 0x7F;
                if (length == 126)
                {
                    var ext = ReadExactly(stream, 2);
                    length = (ext[0] << 8) | ext[1];
                }
                else if (length == 127)
                {
                    var ext = ReadExactly(stream, 8);
                    length = 0;
                    for (var i = 0; i < 8; i++)
                        length = (length << 8) | ext[i];
                }

                var mask = masked ? ReadExactly(stream, 4) : null;
                var payload = ReadExactly(stream, (int) length);
                if (masked)
                    for (var i = 0; i < payload.Length; i++)
                        payload[i] ^= mask[i % 4];

                if (frameOpcode >= Close)
                {
                    opcode = frameOpcode;
                    return payload;
                }

                if (frameOpcode != Continuation)
                    opcode = frameOpcode;
                message.Write(payload, 0, payload.Length);
                if (fin)
                    return message.ToArray();
            }
        }

        /// <summary>
        /// Writes one unmasked frame, as a server does.
        /// </summary>
        public static void WriteFrame(Stream stream, int opcode, byte[] payload)
        {
            var head = new MemoryStream();
            head.WriteByte((byte) (0x80 | opcode));
            if (payload.Length < 126)
                head.WriteByte((byte) payload.Length);
            else if (payload.Length <= ushort.MaxValue)
            {
                head.WriteByte(126);
                head.WriteByte((byte) (payload.Length >> 8));
                head.WriteByte((byte) payload.Length);
            }
            else
            {
                head.WriteByte(127);
                for (var i = 7; i >= 0; i--)
                    head.WriteByte((byte) ((long) payload.Length >> (8 * i)));
            }

            head.Write(payload, 0, payload.Length);
            var frame = head.ToArray();
            stream.Write(frame, 0, frame.Length);
        }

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
    }
}
