// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System.Net;

namespace CoreRemoting.Channels
{
    internal static class ChannelAddress
    {
        /// <summary>
        /// The address a server listens on: an IP address as written, localhost, or any address.
        /// </summary>
        public static IPAddress Resolve(string hostName)
        {
            if (string.IsNullOrEmpty(hostName) || hostName == "0.0.0.0" || hostName == "*")
                return IPAddress.Any;
            if (hostName == "localhost")
                return IPAddress.Loopback;
            IPAddress address;
            return IPAddress.TryParse(hostName, out address) ? address : Dns.GetHostAddresses(hostName)[0];
        }
    }
}
