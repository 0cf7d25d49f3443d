using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace MELVILIA.Transport
{
    /// <summary>
    /// The address of this machine that the server sees in each call (PCIP).
    /// </summary>
    public static class IpResolver
    {
        /// <summary>
        /// The first IPv4 address of this machine that is not a loopback one; 127.0.0.1 when there is none.
        /// </summary>
        public static string GetLocalIp()
        {
            return GetLocalIp(null);
        }

        /// <summary>
        /// The IPv4 address of this machine through which it reaches remoteHost; without remoteHost, as GetLocalIp().
        /// </summary>
        public static string GetLocalIp(string remoteHost)
        {
            if (!string.IsNullOrEmpty(remoteHost))
                try
                {
                    using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                    {
                        socket.Connect(remoteHost, 9);
                        return ((IPEndPoint) socket.LocalEndPoint).Address.ToString();
                    }
                }
                catch (SocketException)
                {
                }
            try
            {
                var address = Dns.GetHostAddresses(Dns.GetHostName())
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
                return address?.ToString() ?? "127.0.0.1";
            }
            catch (SocketException)
            {
                return "127.0.0.1";
            }
        }
    }
}
