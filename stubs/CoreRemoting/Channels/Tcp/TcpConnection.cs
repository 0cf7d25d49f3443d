// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace CoreRemoting.Channels.Tcp
{
    /// <summary>
    /// A TCP connection that carries messages as a four-byte length followed by the bytes.
    /// </summary>
    internal class TcpConnection : IRawMessageTransport, IDisposable
    {
        private readonly TcpClient _Client;
        private readonly NetworkStream _Stream;
        private readonly object _WriteLock = new object();

        public event Action<byte[]> ReceiveMessage;

        public event Action<string, Exception> ErrorOccured;

        public NetworkException LastException { get; set; }

        public TcpConnection(TcpClient client)
        {
            _Client = client;
            _Client.NoDelay = true;
            _Stream = client.GetStream();
        }

        public bool IsConnected
        {
            get { return _Client.Connected; }
        }

        public void StartReceiving()
        {
            new Thread(ReceiveLoop) { IsBackground = true, Name = "CoreRemoting TCP" }.Start();
        }

        public bool SendMessage(byte[] rawMessage)
        {
            try
            {
                lock (_WriteLock)
                {
                    _Stream.Write(BitConverter.GetBytes(rawMessage.Length), 0, 4);
                    _Stream.Write(rawMessage, 0, rawMessage.Length);
                }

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
                    var length = BitConverter.ToInt32(ReadExactly(4), 0);
                    var message = ReadExactly(length);
                    ReceiveMessage?.Invoke(message);
                }
            }
            catch (Exception e)
            {
                LastException = new NetworkException(e.Message, e);
                ErrorOccured?.Invoke(e.Message, e);
            }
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

        public void Dispose()
        {
            _Client.Close();
        }
    }
}
