using System;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace MELVILIA.WcfChannel
{
    /// <summary>
    /// The client side of the remoting channel over WCF: calls to objects on the remote server
    /// are serialized by the binary formatter and sent through one IWcfRemotingProxy.Call each.
    /// </summary>
    public class WcfClientChannel : IChannelSender
    {
        private readonly IWcfRemotingProxy _Proxy;
        private readonly string _RemoteServer;
        private readonly IClientChannelSinkProvider _SinkProvider;

        public WcfClientChannel(IWcfRemotingProxy proxy, string remoteServer)
        {
            _Proxy = proxy;
            _RemoteServer = remoteServer;
            _SinkProvider = new BinaryClientFormatterSinkProvider();
            _SinkProvider.Next = new WcfClientTransportSinkProvider(proxy);
        }

        public string ChannelName { get { return "wcfclient"; } }

        public int ChannelPriority { get { return 1; } }

        /// <summary>
        /// Takes the urls of the remote server (any scheme, the server's host and port) and those
        /// of the WCF server channel (the objects it hands out), and splits off the object's uri.
        /// </summary>
        public string Parse(string url, out string objectURI)
        {
            objectURI = null;
            if (url == null)
                return null;
            int scheme = url.IndexOf("://", StringComparison.Ordinal);
            if (scheme < 0)
                return null;
            int slash = url.IndexOf('/', scheme + 3);
            string authority = slash < 0 ? url.Substring(scheme + 3) : url.Substring(scheme + 3, slash - scheme - 3);
            bool wcfServer = url.StartsWith(WcfServerChannel.Scheme, StringComparison.OrdinalIgnoreCase);
            if (!wcfServer && !string.IsNullOrEmpty(_RemoteServer) && string.Compare(authority, _RemoteServer, StringComparison.OrdinalIgnoreCase) != 0)
                return null;
            if (slash < 0)
                return url;
            objectURI = url.Substring(slash + 1);
            return url.Substring(0, slash);
        }

        public IMessageSink CreateMessageSink(string url, object remoteChannelData, out string objectURI)
        {
            objectURI = null;
            if (url == null)
            {
                IChannelDataStore store = remoteChannelData as IChannelDataStore;
                if (store == null || store.ChannelUris == null || store.ChannelUris.Length == 0)
                    return null;
                url = store.ChannelUris[0];
            }
            if (Parse(url, out objectURI) == null)
                return null;
            return (IMessageSink)_SinkProvider.CreateSink(this, url, remoteChannelData);
        }
    }
}
