/*
 * Makes the sink that ends a client chain: CreateSink asks the channel to parse the url and binds
 * the resulting object uri, with the shared proxy, to a new transport sink.
 */
using System.Runtime.Remoting.Channels;

namespace MELVILIA.WcfChannel
{
    /// <summary>
    /// The last provider of WcfClientChannel's chain: makes the sink that sends over WCF.
    /// </summary>
    internal class WcfClientTransportSinkProvider : IClientChannelSinkProvider
    {
        private readonly IWcfRemotingProxy _Proxy;

        public WcfClientTransportSinkProvider(IWcfRemotingProxy proxy)
        {
            _Proxy = proxy;
        }

        /// <summary>
        /// Always null, and set is ignored, so no provider can follow this one.
        /// </summary>
        public IClientChannelSinkProvider Next
        {
            get { return null; }
            set { }
        }

        public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
        {
            string objectURI;
            channel.Parse(url, out objectURI);
            return new WcfClientTransportSink(_Proxy, objectURI);
        }
    }
}
