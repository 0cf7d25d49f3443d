/*
 * Drives ClientRetrySink over a stub transport that throws a SocketException for its first
 * Failures calls and then answers with a one-byte stream. The tests check that a failed send is
 * repeated with the full request still readable, and that with the static CanRetry switched off
 * the first failure surfaces as RetryException. Because CanRetry is static, the second test
 * restores it in finally so later tests see retry enabled.
 */
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using MELVILIA.Sink.Client;
using Xunit;

namespace Tests.SinkClient
{
    public class ClientRetrySinkTests
    {
        /// <summary>
        /// The transport below the retry sink: fails the first calls as an unreachable server does.
        /// </summary>
        private class FlakyTransport : IClientChannelSink
        {
            /// <summary>
            /// Failures is how many leading calls throw; Calls counts every call, failed or not.
            /// </summary>
            public int Failures;
            public int Calls;

            public IClientChannelSink NextChannelSink { get { return null; } }

            public IDictionary Properties { get { return null; } }

            public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream,
                out ITransportHeaders responseHeaders, out Stream responseStream)
            {
                Calls++;
                // Every call, a repeated one included, must find all three request bytes unread,
                // so a retry has to hand over the request from its start again.
                Assert.Equal(3, requestStream.Length - requestStream.Position);
                if (Calls <= Failures)
                    throw new SocketException(10061);
                responseHeaders = new TransportHeaders();
                // The byte 42 marks this stub's answer, which the tests read back.
                responseStream = new MemoryStream(new byte[] { 42 });
            }

            public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream) { }

            public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream) { }

            public Stream GetRequestStream(IMessage msg, ITransportHeaders headers) { return null; }
        }

        /// <summary>
        /// Sends the bytes 1, 2, 3 with a null message and empty headers and returns the response
        /// stream the sink passes back.
        /// </summary>
        private static Stream Send(ClientRetrySink sink)
        {
            ITransportHeaders responseHeaders;
            Stream responseStream;
            sink.ProcessMessage(null, new TransportHeaders(), new MemoryStream(new byte[] { 1, 2, 3 }), out responseHeaders, out responseStream);
            return responseStream;
        }

        [Fact]
        public void LostConnectionIsSentAgainWithTheSameRequest()
        {
            FlakyTransport transport = new FlakyTransport { Failures = 1 };
            Stream response = Send(new ClientRetrySink(transport));
            // One failure then one success gives two calls in all, and the successful answer's 42
            // reaches the caller.
            Assert.Equal(2, transport.Calls);
            Assert.Equal(42, response.ReadByte());
        }

        [Fact]
        public void WithRetryOffALostConnectionBecomesRetryException()
        {
            FlakyTransport transport = new FlakyTransport { Failures = 5 };
            ClientRetrySink.CanRetry = false;
            try
            {
                Assert.Throws<RetryException>(() => Send(new ClientRetrySink(transport)));
                // With retry off the sink stops at the first SocketException, so only one call
                // reaches the transport although five would fail.
                Assert.Equal(1, transport.Calls);
            }
            finally
            {
                ClientRetrySink.CanRetry = true;
            }
        }
    }
}
