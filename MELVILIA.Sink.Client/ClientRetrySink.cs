/*
 * Every synchronous call is copied into memory once and then handed to the next sink up to three
 * times, one second apart, while it keeps failing with a connection error. Any other exception
 * passes up unchanged. Asynchronous requests and responses go through untouched and are never
 * retried. The retry switch is kept per thread, so turning it off on one thread leaves the others
 * retrying.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Threading;

namespace MELVILIA.Sink.Client
{
    /// <summary>
    /// A client channel sink that sends a call again when the server cannot be reached, and
    /// throws RetryException when the tries are used up or retrying is turned off for the
    /// current thread (CanRetry).
    /// </summary>
    public class ClientRetrySink : BaseChannelSinkWithProperties, IClientChannelSink
    {
        private const int RetryCount = 3;
        private const int RetryDelayMs = 1000;

        /// <summary>
        /// Each thread gets its own copy, and it starts as false. The flag is stored inverted so
        /// that this default means retrying is on.
        /// </summary>
        [ThreadStatic]
        private static bool _RetryOff;

        private readonly IClientChannelSink _NextSink;

        public ClientRetrySink(IClientChannelSink nextSink)
        {
            _NextSink = nextSink;
        }

        /// <summary>
        /// Whether a failed call of the current thread is sent again.
        /// </summary>
        public static bool CanRetry
        {
            get { return !_RetryOff; }
            set { _RetryOff = !value; }
        }

        public IClientChannelSink NextChannelSink { get { return _NextSink; } }

        public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream,
            out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            // The caller's stream may be readable only once. A copy lets every attempt rewind to
            // the start and send the same bytes again. A null request leaves the copy empty.
            MemoryStream request = new MemoryStream();
            if (requestStream != null)
                requestStream.CopyTo(request);
            for (int attempt = 1; ; attempt++)
            {
                request.Position = 0;
                try
                {
                    _NextSink.ProcessMessage(msg, requestHeaders, request, out responseHeaders, out responseStream);
                    return;
                }
                catch (Exception ex)
                {
                    if (!IsConnectionFailure(ex))
                        throw;
                    // With three tries: attempt 1 fails and sleeps, attempt 2 fails and sleeps,
                    // then attempt 3 throws RetryException. That makes at most three sends and
                    // about two seconds of waiting.
                    if (!CanRetry || attempt >= RetryCount)
                        throw new RetryException(ex.Message, ex);
                    Thread.Sleep(RetryDelayMs);
                }
            }
        }

        /// <summary>
        /// Passed straight on, without buffering or retry.
        /// </summary>
        public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            _NextSink.AsyncProcessRequest(sinkStack, msg, headers, stream);
        }

        public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
        {
            sinkStack.AsyncProcessResponse(headers, stream);
        }

        public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
        {
            return null;
        }

        private static bool IsConnectionFailure(Exception ex)
        {
            // && binds tighter than ||, so a RemotingException counts only when its inner
            // exception is a SocketException.
            return ex is SocketException || ex is IOException || ex is RemotingException && ex.InnerException is SocketException;
        }
    }
}
