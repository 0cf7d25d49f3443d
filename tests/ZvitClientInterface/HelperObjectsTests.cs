using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using MELVILIA.Config;
using Xunit;
using ZvitClientInterface;
using ZvitInterface;

namespace Tests.ZvitClientInterface
{
    /// <summary>
    /// The session's server objects by kind (Globals.HelperObjects), as the template designer reads a new template's
    /// author (Шаблони первинних документів → Додати запис): called by name on the application server's object across
    /// its TCP channel (the server on the Firebird test database).
    /// </summary>
    public class HelperObjectsTests
    {
        private const string UserType = "ZvitPublishedObjects.Server.User, ZvitPublishedObjects";

        [Fact]
        public void TheUsersDataIsReadFromTheServersObjectByName()
        {
            System.Transactions.Transaction.Current = null;
            int port = Tests.EvreTix.ArchiveMngrFbTests.FreePort();
            Process server = Tests.EvreTix.ArchiveMngrFbTests.StartFbServer(port, Path.Combine(Path.GetTempPath(), "appserver-fb-" + Guid.NewGuid().ToString("N")));
            var channel = new TcpClientChannel("helper-objects-test-" + port, null);
            ChannelServices.RegisterChannel(channel, false);
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IUser), UserType, null, "127.0.0.1:" + port, false);
            try
            {
                var users = global::ZvitClientInterface.Client.Globals.HelperObjects[GHelper.GHUser].GetUserData(0);
                Assert.Equal("Admin", users[0].NAME);
                ((ISrvDispatch)Activator.GetObject(typeof(ISrvDispatch), "tcp://127.0.0.1:" + port + "/SrvDispatchMgr")).StopService();
                Assert.True(server.WaitForExit(30000));
            }
            finally
            {
                provider.AddSimpleType(typeof(IUser), UserType, null, null, false);
                ChannelServices.UnregisterChannel(channel);
                if (!server.HasExited)
                    server.Kill();
            }
        }
    }
}
