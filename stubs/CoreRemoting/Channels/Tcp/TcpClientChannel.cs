// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System.Net.Sockets;

namespace CoreRemoting.Channels.Tcp
{
    /// <summary>
    /// Connects to a server over plain TCP.
    /// </summary>
    public class TcpClientChannel : IClientChannel
    {
        private IRemotingClient _Client;
        private TcpConnection _Connection;

        public void Init(IRemotingClient client)
        {
            _Client = client;
        }

        public void Connect()
        {
            _Connection?.Dispose();
            _Connection = new TcpConnection(new TcpClient(_Client.Config.ServerHostName, _Client.Config.ServerPort));
            _Connection.StartReceiving();
        }

        public void Disconnect()
        {
            _Connection?.Dispose();
        }

        public bool IsConnected
        {
            get { return _Connection != null && _Connection.IsConnected; }
        }

        public IRawMessageTransport RawMessageTransport
        {
            get { return _Connection; }
        }

        public void Dispose()
        {
            Disconnect();
        }
    }
}
