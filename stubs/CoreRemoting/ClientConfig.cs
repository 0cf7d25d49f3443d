// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using CoreRemoting.Channels;
using CoreRemoting.Serialization;

namespace CoreRemoting
{
    public class ClientConfig
    {
        /// <summary>
        /// How long a call waits for its result, in seconds.
        /// </summary>
        public int SendTimeout { get; set; } = 30;

        public IClientChannel Channel { get; set; }

        public string ServerHostName { get; set; } = "localhost";

        public int ServerPort { get; set; } = 9090;

        public ISerializerAdapter Serializer { get; set; }

        /// <summary>
        /// Kept for the callers; this stand-in sends its messages unencrypted.
        /// </summary>
        public bool MessageEncryption { get; set; }
    }
}
