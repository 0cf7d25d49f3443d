/*
 * A server channel sink that hands each synchronous request straight to the next sink and returns
 * that sink's result and out values unchanged. Asynchronous responses go back through the response
 * sink stack untouched, and the sink supplies no response stream of its own.
 */
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace MELVILIA.Sink.Server
{
    /// <summary>
    /// The sink that ServerGuardSinkProvider puts in the server's chain: it hands each call on to the
    /// next sink.
    /// </summary>
    public class ServerGuardSink : BaseChannelObjectWithProperties, IServerChannelSink, IChannelSinkBase
    {
        protected IServerChannelSinkProvider prProvider;
        protected IServerChannelSink prNext;

        public ServerGuardSink(IServerChannelSinkProvider provider, IServerChannelSink next)
        {
            this.prProvider = provider;
            this.prNext = next;
        }

        public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders, Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            // The next sink must be set, since it fills all three out values.
            return this.prNext.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream, out responseMsg, out responseHeaders, out responseStream);
        }

        public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            sinkStack.AsyncProcessResponse(msg, headers, stream);
        }

        public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
        {
            // Null means this sink offers no stream for the response.
            return null;
        }

        public IServerChannelSink NextChannelSink
        {
            get { return this.prNext; }
        }
    }
}
