using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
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
        /// Stands where the WCF service host is: hands the request bytes to the server channel.
        /// </summary>
        private class DirectProxy : IWcfRemotingProxy
        {
            public WcfServerChannel Server;

            public byte[] Call(byte[] request)
            {
                return Server.Call(request);
            }
        }

        private static readonly object Sync = new object();
        private static string _Url;

        private static Calculator Connect()
        {
            lock (Sync)
            {
                if (_Url == null)
                {
                    Hashtable props = new Hashtable();
                    props["name"] = "wcf test server";
                    WcfServerChannel server = new WcfServerChannel(props, null);
                    ChannelServices.RegisterChannel(server, false);
                    ChannelServices.RegisterChannel(new WcfClientChannel(new DirectProxy { Server = server }, "wcftest:9996"), false);
                    RemotingServices.Marshal(new Calculator(), "Calculator");
                    _Url = "tcp://wcftest:9996/Calculator";
                }
            }
            return (Calculator)Activator.GetObject(typeof(Calculator), _Url);
        }

        [Fact]
        public void RemoteCallGoesThroughTheWcfProxyAndBack()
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
    }
}
