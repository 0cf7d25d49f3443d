using System.Net;
using System.Net.Sockets;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>The server's resources (the published IBlockResource) as the settings' windows call them.</summary>
    public class BlockResourceTests
    {
        /// <summary>Параметри організації → Проксі-сервер → Перевірити: a proxy that answers passes, one that does not fails with the error.</summary>
        [Fact]
        public void ProxyConnectionIsCheckedAgainstItsHostAndPort()
        {
            IBlockResource resources = new BlockResource();
            var proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            int port = ((IPEndPoint)proxy.LocalEndpoint).Port;
            string message;
            Assert.True(resources.CheckProxyConnection(2, "http://127.0.0.1:" + port, "", "", "", false, out message));
            proxy.Stop();
            Assert.False(resources.CheckProxyConnection(2, "http://127.0.0.1:" + port, "", "", "", false, out message));
            Assert.NotEmpty(message);
        }
    }
}
