/*
 * Runs the MELVILIA transport's server and client in one process over loopback. A temporary config
 * maps IEchoService to EchoService in the ObjectProvider section. The server starts on a free
 * port, and the client, pointed at that port, hands out proxies whose calls go through the
 * channel. The first test covers each protocol number and the win7 switch, then the path through
 * the environment's provider. The second calls GetProxy from eight threads while the pool fills,
 * then checks that stopping the client leaves no connection established.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using MELVILIA.Config;
using MELVILIA.Transport;
using Xunit;

namespace Tests.MELVILIATransport
{
    public interface IEchoService
    {
        string Echo(string text);
    }

    public class EchoService : IEchoService
    {
        public string Echo(string text)
        {
            // A null argument throws, so the test can check that the server's exception reaches
            // the caller as ArgumentNullException.
            if (text == null)
                throw new ArgumentNullException(nameof(text));
            // The reply carries the caller's PcName from ClientCallContext. With both ends on one
            // machine, the tests expect Environment.MachineName.
            return text + " from " + ClientCallContext.Current.PcName;
        }
    }

    /// <summary>
    /// Tests in one xUnit collection do not run in parallel, so these runs never overlap with
    /// others that change CurrentConfig.
    /// </summary>
    [Collection("CurrentConfig")]
    public class TransportTests
    {
        private static int FreePort()
        {
            // Port 0 makes the system choose a free port. The listener is stopped at once so the
            // server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Theory]
        [InlineData(1, false)]
        [InlineData(2, false)]
        [InlineData(3, false)]
        [InlineData(3, true)]
        public void CallPassesThroughTheChannelOnLoopback(int protocol, bool win7)
        {
            var ifaces = Path.GetTempFileName();
            File.WriteAllText(ifaces,
                "<configuration><MELVILIA><ObjectProvider><TYPE name=\"" + typeof(IEchoService).AssemblyQualifiedName +
                "\" type=\"" + typeof(EchoService).AssemblyQualifiedName + "\"/></ObjectProvider></MELVILIA></configuration>");
            // The mapping is loaded first and the file deleted after, so only what was loaded is
            // used.
            CurrentConfig.LoadConfigFullPath(ifaces);
            File.Delete(ifaces);

            var port = FreePort();
            var env = MELVILIAEnvironment.CurrEnvironment;
            env["bindTo"] = "127.0.0.1";
            env["Protocol"] = protocol.ToString();
            MELVILIAEnvironment.ServicePort = port;
            Server.Start();

            env["host"] = "localhost";
            env["port"] = port;
            MELVILIAEnvironment.ChannelProtocol = protocol;
            // isWin7 is set before Start, so the client starts with the chosen mode.
            Client.isWin7 = win7;
            Client.Start();

            var echo = Client.GetProxy<IEchoService>();
            Assert.Equal("hello from " + Environment.MachineName, echo.Echo("hello"));
            Assert.Throws<ArgumentNullException>(() => echo.Echo(null));

            // The program asks its environment's provider, which hands over to the transport.
            env["remote_server"] = "localhost:" + port;
            // With UseCoreProxy and remote_server set, the call goes through env.Provider. Both
            // are reset in finally, so later tests get the plain provider.
            MELVILIAEnvironment.UseCoreProxy = true;
            try
            {
                var viaProvider = (IEchoService) env.Provider.GetObject(typeof(IEchoService));
                Assert.Equal("again from " + Environment.MachineName, viaProvider.Echo("again"));
            }
            finally
            {
                MELVILIAEnvironment.UseCoreProxy = false;
                env.Remove("remote_server");
            }
        }

        [Fact]
        public void ProxiesAreHandedOutToManyThreadsWhileThePoolFills()
        {
            var ifaces = Path.GetTempFileName();
            File.WriteAllText(ifaces,
                "<configuration><MELVILIA><ObjectProvider><TYPE name=\"" + typeof(IEchoService).AssemblyQualifiedName +
                "\" type=\"" + typeof(EchoService).AssemblyQualifiedName + "\"/></ObjectProvider></MELVILIA></configuration>");
            CurrentConfig.LoadConfigFullPath(ifaces);
            File.Delete(ifaces);

            var port = FreePort();
            var env = MELVILIAEnvironment.CurrEnvironment;
            env["bindTo"] = "127.0.0.1";
            env["Protocol"] = "2";
            MELVILIAEnvironment.ServicePort = port;
            Server.Start();

            env["host"] = "localhost";
            env["port"] = port;
            MELVILIAEnvironment.ChannelProtocol = 2;
            Client.isWin7 = false;
            // StopAndClear runs before Start, so the pool begins empty for this test.
            Client.StopAndClear();
            Client.Start();

            var errors = new ConcurrentQueue<Exception>();
            var filled = new ManualResetEventSlim();
            var threads = Enumerable.Range(0, 8).Select(n => new Thread(() =>
            {
                int after = 0;
                // Each thread loops until filled is set, then makes 5000 more calls. The ||
                // short-circuits, so after only counts up once filled is set.
                while (!filled.IsSet || after++ < 5000)
                {
                    try
                    {
                        // A null proxy is recorded as an error, just like a thrown exception.
                        if (Client.GetProxy(typeof(IEchoService)) == null)
                            errors.Enqueue(new NullReferenceException());
                    }
                    catch (Exception ex)
                    {
                        errors.Enqueue(ex);
                    }
                }
            })).ToList();
            threads.ForEach(t => t.Start());
            // StartPull runs while the threads are already calling GetProxy, so proxies are asked
            // for while the pool is being filled.
            Client.StartPull();
            filled.Set();
            threads.ForEach(t => t.Join());
            Assert.Empty(errors);

            var echo = (IEchoService) Client.GetProxy(typeof(IEchoService));
            Assert.Equal("hello from " + Environment.MachineName, echo.Echo("hello"));

            // Each client of the pool is still there to be let go: none stays connected.
            Client.StopAndClear();
            Func<int> connected = () => IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections()
                .Count(c => c.RemoteEndPoint.Port == port && c.State == TcpState.Established);
            // Polls up to 100 times at 100 ms, about ten seconds, for established connections to
            // the port to go away.
            for (int wait = 0; wait < 100 && connected() > 0; wait++)
                Thread.Sleep(100);
            Assert.Equal(0, connected());
            // The client is started again for the tests that follow.
            Client.Start();
        }
    }
}
