using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.ServiceModel;
using MELVILIA.WcfChannel;
using Xunit;

namespace Tests.WcfChannel
{
    public class WcfChannelTests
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

        private static readonly object Sync = new object();
        private static string _Url;
        private static ServiceHost _Host;
        private static WcfClientChannel _Client;

        private static Calculator Connect()
        {
            lock (Sync)
            {
                if (_Url == null)
                {
                    TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                    free.Start();
                    int port = ((IPEndPoint)free.LocalEndpoint).Port;
                    free.Stop();
                    string server = "localhost:" + port;
                    string address = "net.tcp://" + server + "/wcfremoteproxy";

                    RemotingProxy.Server = new WcfServerChannel(new Hashtable(), null);
                    ChannelServices.RegisterChannel(RemotingProxy.Server, false);
                    RemotingServices.Marshal(new Calculator(), "Calculator");
                    _Host = new ServiceHost(typeof(RemotingProxy));
                    _Host.AddServiceEndpoint(typeof(IWcfRemotingProxy), new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue }, new Uri(address));
                    _Host.Open();

                    RetryChannelFactory<IWcfRemotingProxy> factory = new RetryChannelFactory<IWcfRemotingProxy>(
                        new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue }, address);
                    _Client = new WcfClientChannel(factory.CreateChannel(), server);
                    ChannelServices.RegisterChannel(_Client, false);
                    _Url = "tcp://" + server + "/Calculator";
                }
            }
            return (Calculator)Activator.GetObject(typeof(Calculator), _Url);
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
            Connect();
            ObjRef reference = RemotingServices.Marshal(new Calculator());
            IChannelDataStore wcfData = null;
            foreach (object data in reference.ChannelInfo.ChannelData)
            {
                IChannelDataStore store = data as IChannelDataStore;
                if (store != null && store.ChannelUris != null && store.ChannelUris.Length > 0 && store.ChannelUris[0].StartsWith("wcf://"))
                    wcfData = store;
            }
            Assert.NotNull(wcfData);
            string objectUri;
            Assert.NotNull(_Client.CreateMessageSink(null, wcfData, out objectUri));
        }
    }
}
