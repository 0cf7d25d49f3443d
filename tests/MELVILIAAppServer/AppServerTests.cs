using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using MELVILIA.Config;
using Xunit;

namespace Tests.MELVILIAAppServer
{
    /// <summary>
    /// The console run of the application server, as its README starts it: it reads its settings,
    /// publishes its objects on this machine and stops when its dispatcher is told to, as the
    /// monitoring does.
    /// </summary>
    public class AppServerTests
    {
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static Process StartServer(int port)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MELVILIA.AppServer.exe");
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            var info = new ProcessStartInfo(windows ? exe : "mono", (windows ? "" : "\"" + exe + "\" ") + "-console -port:" + port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            var process = Process.Start(info);
            // The console prints <Done> once the channel is open and the objects are published.
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && line != "<Done>")
            {
            }
            Assert.Equal("<Done>", line);
            return process;
        }

        [Fact]
        public void ServerPublishesItsDispatcherOnLoopbackAndStopsWhenAsked()
        {
            int port = FreePort();
            Process server = StartServer(port);
            var channel = new TcpClientChannel("appserver-test-" + port, null);
            ChannelServices.RegisterChannel(channel, false);
            try
            {
                var dispatcher = (ISrvDispatch) Activator.GetObject(typeof(ISrvDispatch), "tcp://127.0.0.1:" + port + "/SrvDispatchMgr");
                Assert.False(dispatcher.IsServiceStoped());
                dispatcher.StopService();
                Assert.True(server.WaitForExit(30000));
                Assert.Equal(0, server.ExitCode);
            }
            finally
            {
                ChannelServices.UnregisterChannel(channel);
                if (!server.HasExited)
                    server.Kill();
            }
        }
    }
}
