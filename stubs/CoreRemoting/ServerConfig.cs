// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using CoreRemoting.Channels;
using CoreRemoting.Serialization;

namespace CoreRemoting
{
    public class ServerConfig
    {
        public string HostName { get; set; } = "localhost";

        public int NetworkPort { get; set; } = 9090;

        /// <summary>
        /// Kept for the callers; this stand-in sends its messages unencrypted.
        /// </summary>
        public bool MessageEncryption { get; set; }

        public ISerializerAdapter Serializer { get; set; }

        public IServerChannel Channel { get; set; }
    }
}
