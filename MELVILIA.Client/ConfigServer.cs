using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters;
using MELVILIA.Config;

namespace MELVILIA.Client
{
    /// <summary>
    /// The channel a program calls the application server through (its address in the
    /// environment's "remote_server"), when it also publishes objects of its own.
    /// </summary>
    public static class ConfigServer
    {
        private static bool _Registered;

        /// <summary>
        /// Registers the outgoing channel once: the channel class of ifaces.config (IChannel), named
        /// apart from the program's own server channel, on a port of the system's choice for the
        /// server's calls back, with full deserialization of what comes back.
        /// </summary>
        public static void RegisterChannel()
        {
            if (_Registered)
                return;
            Hashtable props = new Hashtable();
            props["name"] = "client";
            props["port"] = 0;
            BinaryServerFormatterSinkProvider callbacks = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
            IChannel channel = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IChannel),
                new object[] { props, new BinaryClientFormatterSinkProvider(), callbacks }) as IChannel;
            ChannelServices.RegisterChannel(channel, false);
            _Registered = true;
        }
    }
}
