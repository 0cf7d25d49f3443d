using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.ServiceModel;
using MELVILIA.WcfChannel;
using Xunit;

namespace Tests.WcfChannel
{
    public class Calculator : MarshalByRefObject
    {
        public int Add(int a, int b)
        {
            return a + b;
        }

        public void Fail(string message)
        {
            throw new InvalidOperationException(message);
        }
    }

    /// <summary>
    /// The service the WCF host publishes, as the application server's WcfRemotingProxy:
    /// hands the request bytes to the server channel.
    /// </summary>
    public class RemotingProxy : IWcfRemotingProxy
    {
        public static WcfServerChannel Server;

        public byte[] Call(byte[] request)
        {
            return Server.Call(request);
        }
    }

    /// <summary>
    /// A WCF proxy set up as the application server and its client do: the server channel with a
    /// published object behind a net.tcp service host, the client channel over a retrying
    /// channel factory. The channels are the process's, so they go away after the tests.
    /// </summary>
    public class WcfProxyFixture : IDisposable
    {
        // A port that is free on this machine now.
        private static readonly string ServerAddress = "localhost:" + FreePort();

        private static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private readonly ServiceHost _Host;
        private readonly Calculator _Published = new Calculator();

        public WcfProxyFixture()
        {
            string address = "net.tcp://" + ServerAddress + "/wcfremoteproxy";
            RemotingProxy.Server = new WcfServerChannel(new Hashtable(), null);
            ChannelServices.RegisterChannel(RemotingProxy.Server, false);
            RemotingServices.Marshal(_Published, "Calculator");
            _Host = new ServiceHost(typeof(RemotingProxy));
            _Host.AddServiceEndpoint(typeof(IWcfRemotingProxy), new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue }, new Uri(address));
            _Host.Open();

            RetryChannelFactory<IWcfRemotingProxy> factory = new RetryChannelFactory<IWcfRemotingProxy>(
                new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue }, address);
            Client = new WcfClientChannel(factory.CreateChannel(), ServerAddress);
            ChannelServices.RegisterChannel(Client, false);
            Url = "tcp://" + ServerAddress + "/Calculator";
        }

        public WcfClientChannel Client { get; private set; }

        public string Url { get; private set; }

        public void Dispose()
        {
            ChannelServices.UnregisterChannel(Client);
            RemotingServices.Disconnect(_Published);
            _Host.Close();
            ChannelServices.UnregisterChannel(RemotingProxy.Server);
        }
    }

    [Collection("CurrentConfig")]
    public class WcfChannelTests : IClassFixture<WcfProxyFixture>
    {
        private readonly WcfProxyFixture _Proxy;

        public WcfChannelTests(WcfProxyFixture proxy)
        {
            _Proxy = proxy;
        }

        private Calculator Connect()
        {
            return (Calculator)Activator.GetObject(typeof(Calculator), _Proxy.Url);
        }

        [Fact]
        public void RemoteCallGoesThroughTheWcfServiceAndBack()
        {
            Calculator calc = Connect();
            Assert.True(RemotingServices.IsTransparentProxy(calc));
            Assert.Equal(5, calc.Add(2, 3));
        }

        [Fact]
        public void ServerExceptionReachesTheCaller()
        {
            Calculator calc = Connect();
            InvalidOperationException ex = Assert.Throws<InvalidOperationException>(() => calc.Fail("no such document"));
            Assert.Equal("no such document", ex.Message);
        }

        /// <summary>
        /// An object that a published object hands out is reached, from another process, through
        /// the channel data of its reference: the client channel must take the server channel's.
        /// </summary>
        [Fact]
        public void ReferenceHandedOutByTheServerLeadsBackThroughTheClientChannel()
        {
            Calculator handedOut = new Calculator();
            ObjRef reference = RemotingServices.Marshal(handedOut);
            try
            {
                IChannelDataStore wcfData = null;
                foreach (object data in reference.ChannelInfo.ChannelData)
                {
                    IChannelDataStore store = data as IChannelDataStore;
                    if (store != null && store.ChannelUris != null && store.ChannelUris.Length > 0 && store.ChannelUris[0].StartsWith("wcf://"))
                        wcfData = store;
                }
                Assert.NotNull(wcfData);
                string objectUri;
                Assert.NotNull(_Proxy.Client.CreateMessageSink(null, wcfData, out objectUri));
            }
            finally
            {
                RemotingServices.Disconnect(handedOut);
            }
        }
    }
}
