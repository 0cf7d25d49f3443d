/*
 * Acts as the transport sink at the end of a client channel sink chain. It stamps the target
 * object uri into the request headers, packs headers and body with WcfTransportMessage, sends the
 * bytes through the proxy's Call and unpacks the reply into response headers and stream. The async
 * path makes the same blocking call and then pushes the response up the sink stack.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace MELVILIA.WcfChannel
{
    /// <summary>
    /// Sends a formatted request through IWcfRemotingProxy.Call and hands back the response.
    /// </summary>
    internal class WcfClientTransportSink : IClientChannelSink
    {
        private readonly IWcfRemotingProxy _Proxy;
        private readonly string _ObjectURI;

        public WcfClientTransportSink(IWcfRemotingProxy proxy, string objectURI)
        {
            _Proxy = proxy;
            _ObjectURI = objectURI;
        }

        public IClientChannelSink NextChannelSink { get { return null; } }

        public IDictionary Properties { get { return null; } }

        public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream,
            out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            string uri = _ObjectURI;
            IMethodMessage mm = msg as IMethodMessage;
            // A uri carried by the message itself takes precedence over the one parsed from the
            // url when this sink was created.
            if (mm != null && mm.Uri != null)
                uri = mm.Uri;
            requestHeaders[CommonTransportKeys.RequestUri] = uri;
            byte[] response = _Proxy.Call(WcfTransportMessage.Pack(requestHeaders, requestStream));
            WcfTransportMessage.Unpack(response, out responseHeaders, out responseStream);
        }

        public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            ITransportHeaders responseHeaders;
            Stream responseStream;
            ProcessMessage(msg, headers, stream, out responseHeaders, out responseStream);
            IMethodMessage mm = msg as IMethodMessage;
            // A one-way call is still sent and its reply is dropped, because nothing on the stack
            // waits for a response.
            if (mm != null && RemotingServices.IsOneWay(mm.MethodBase))
                return;
            sinkStack.AsyncProcessResponse(responseHeaders, responseStream);
        }

        public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
        {
            throw new NotSupportedException();
        }

        public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
        {
            // Returning null makes the formatter sink create its own request stream.
            return null;
        }
    }
}
