using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace MELVILIA.WcfChannel
{
    /// <summary>
    /// The server side of a remoting channel whose transport is WCF: the WCF service
    /// (IWcfRemotingProxy) hands every request it receives to Call, which runs it through the
    /// channel's sink chain (formatter, then dispatch) and returns the packed response. The
    /// references to objects that the server hands out carry the channel uri
    /// "wcf://&lt;machine&gt;:&lt;port&gt;", which WcfClientChannel sends back to its server.
    /// </summary>
    public class WcfServerChannel : IChannelReceiver
    {
        internal const string Scheme = "wcf://";

        private readonly string _ChannelName = "wcfserver";
        private readonly int _ChannelPriority = 1;
        private readonly ChannelDataStore _ChannelData;
        private readonly IServerChannelSink _SinkChain;

        public WcfServerChannel(IDictionary properties, IServerChannelSinkProvider sinkProvider)
        {
            string port = "0";
            if (properties != null)
            {
                if (properties["name"] != null)
                    _ChannelName = properties["name"].ToString();
                if (properties["priority"] != null)
                    _ChannelPriority = Convert.ToInt32(properties["priority"]);
                if (properties["port"] != null)
                    port = properties["port"].ToString();
            }
            _ChannelData = new ChannelDataStore(new string[] { Scheme + Environment.MachineName + ":" + port });
            if (sinkProvider == null)
                sinkProvider = new BinaryServerFormatterSinkProvider();
            for (IServerChannelSinkProvider p = sinkProvider; p != null; p = p.Next)
                p.GetChannelData(_ChannelData);
            _SinkChain = ChannelServices.CreateServerChannelSinkChain(sinkProvider, this);
        }

        public string ChannelName { get { return _ChannelName; } }

        public int ChannelPriority { get { return _ChannelPriority; } }

        public object ChannelData { get { return _ChannelData; } }

        /// <summary>
        /// Runs one packed request through the sink chain and returns the packed response.
        /// </summary>
        public byte[] Call(byte[] request)
        {
            ITransportHeaders requestHeaders;
            Stream requestStream;
            WcfTransportMessage.Unpack(request, out requestHeaders, out requestStream);

            ServerChannelSinkStack stack = new ServerChannelSinkStack();
            IMessage responseMessage;
            ITransportHeaders responseHeaders;
            Stream responseStream;
            ServerProcessing processing = _SinkChain.ProcessMessage(stack, null, requestHeaders, requestStream,
                out responseMessage, out responseHeaders, out responseStream);
            if (processing == ServerProcessing.OneWay)
                return WcfTransportMessage.Pack(new TransportHeaders(), null);
            return WcfTransportMessage.Pack(responseHeaders, responseStream);
        }

        public string Parse(string url, out string objectURI)
        {
            objectURI = null;
            if (url == null)
                return null;
            int scheme = url.IndexOf("://", StringComparison.Ordinal);
            if (scheme < 0)
                return null;
            int slash = url.IndexOf('/', scheme + 3);
            if (slash < 0)
                return url;
            objectURI = url.Substring(slash);
            return url.Substring(0, slash);
        }

        public string[] GetUrlsForUri(string objectURI)
        {
            if (!objectURI.StartsWith("/", StringComparison.Ordinal))
                objectURI = "/" + objectURI;
            return new string[] { _ChannelData.ChannelUris[0] + objectURI };
        }

        public void StartListening(object data)
        {
            // The WCF service host listens; the channel only processes what it is handed.
        }

        public void StopListening(object data)
        {
        }
    }
}
