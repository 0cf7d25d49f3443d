// A stand-in for the Fleck web-socket server library (not served by a package registry): only the members the suite calls.
using System.Net.Sockets;

namespace Fleck
{
    internal class SocketWrapper : ISocket
    {
        private readonly TcpListener _Listener;

        public SocketWrapper(TcpListener listener)
        {
            _Listener = listener;
        }

        public bool Listening { get; set; }

        public bool Connected
        {
            get { return Listening; }
        }
    }
}
