/*
 * Checks two server channel sinks by putting EchoSink after them as the next sink and calling
 * ProcessMessage directly with headers and streams built by hand. The zip sink is tested with the
 * interface configuration loaded, once with a gzip request marked use_zip and once with a plain
 * one. The authenticated sink is tested with a provider that has no user source configured. The
 * class is in the CurrentConfig collection because it loads the static configuration.
 */
using System.IO;
using System.IO.Compression;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using MELVILIA.Config;
using MELVILIA.Sink.Server;
using Xunit;

namespace Tests.MELVILIASinkServer
{
    /// <summary>
    /// The end of the chain: answers each request with its own bytes, and keeps what it was given.
    /// </summary>
    internal class EchoSink : IServerChannelSink
    {
        /// <summary>
        /// Holds the request bytes as the next sink received them; null means the call never
        /// reached it.
        /// </summary>
        public byte[] Received;

        public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders, Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            var copy = new MemoryStream();
            requestStream.CopyTo(copy);
            Received = copy.ToArray();
            responseMsg = null;
            responseHeaders = new TransportHeaders();
            // The answer is the same bytes, so the caller can compare what comes back with what
            // was sent.
            responseStream = new MemoryStream(Received);
            // Complete tells the sink in front that the answer is ready at once.
            return ServerProcessing.Complete;
        }

        public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
        {
        }

        public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
        {
            return null;
        }

        public IServerChannelSink NextChannelSink
        {
            get { return null; }
        }

        public System.Collections.IDictionary Properties
        {
            get { return null; }
        }
    }

    [Collection("CurrentConfig")]
    public class ServerSinkTests
    {
        /// <summary>
        /// Gzips data into a new array. The true argument keeps the memory stream open after the
        /// GZipStream is disposed; disposing writes out the last compressed bytes, so ToArray
        /// returns the whole packed data.
        /// </summary>
        private static byte[] Pack(byte[] data)
        {
            var packed = new MemoryStream();
            using (var zip = new GZipStream(packed, CompressionMode.Compress, true))
                zip.Write(data, 0, data.Length);
            return packed.ToArray();
        }

        [Fact]
        public void ZipSinkUnpacksRequestsAndPacksLargeAnswers()
        {
            CurrentConfig.LoadConfig(AppConfig.IFacesConfigFile);
            var echo = new EchoSink();
            var sink = new ServerZipSink(echo);
            // 5000 bytes cycling through 0 to 6, large enough that the answer is expected to come
            // back packed, unlike the three-byte answer below.
            var large = new byte[5000];
            for (var i = 0; i < large.Length; i++)
                large[i] = (byte) (i % 7);

            var headers = new TransportHeaders();
            headers["use_zip"] = "true";
            sink.ProcessMessage(null, null, headers, new MemoryStream(Pack(large)), out _, out var responseHeaders, out var responseStream);
            Assert.Equal(large, echo.Received);
            Assert.Equal("true", responseHeaders["use_zip"]);
            var unpacked = new MemoryStream();
            using (var zip = new GZipStream(responseStream, CompressionMode.Decompress))
                zip.CopyTo(unpacked);
            Assert.Equal(large, unpacked.ToArray());

            // Without use_zip the request passes through as it is, and the three-byte answer
            // returns unpacked and without a use_zip header.
            sink.ProcessMessage(null, null, new TransportHeaders(), new MemoryStream(new byte[] { 1, 2, 3 }), out _, out responseHeaders, out responseStream);
            Assert.Null(responseHeaders["use_zip"]);
            Assert.Equal(3, responseStream.Length);
        }

        [Fact]
        public void AuthenticatedSinkRefusesCallsWhenNoUserProviderIsConfigured()
        {
            var echo = new EchoSink();
            var sink = new ServerAuthenticatedSink(new ServerAuthenticatedSinkProvider(), echo);
            var headers = new TransportHeaders();
            // The sender's address header is set the way a channel would set it.
            headers["__IPAddress"] = "127.0.0.1";
            sink.ProcessMessage(null, null, headers, new MemoryStream(new byte[] { 1 }), out _, out var responseHeaders, out _);
            Assert.Equal("not_server_configure", responseHeaders["security_error_code"]);
            // Received still being null shows the request was stopped before it reached the next
            // sink.
            Assert.Null(echo.Received);
        }
    }
}
