/*
 * Starts the built service as a separate console process on a free port and checks, through .NET
 * remoting, that it publishes its processing control, stopped and with no organisations. It then
 * checks that typing exit ends the process. The config file is rewritten for the port and always
 * restored, and the process's log files are removed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using ZvitInterface;

namespace Tests.ZvitShared
{
    [Collection("CurrentConfig")]
    public class APServiceTests
    {
        /// <summary>
        /// Port 0 lets the system pick a free loopback port; the listener is closed again so the
        /// service can take that port.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ServiceStartedInItsConsoleFormPublishesTheControlOfItsProcessingAndStopsOnExit()
        {
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var config = Path.Combine(bin, "config", "APService.client.config");
            var oldConfig = File.ReadAllText(config);
            var port = FreePort();
            File.WriteAllText(config, oldConfig.Replace("port=\"50000\"", "port=\"" + port + "\""));
            // Under Mono the exe runs through the mono command; MONO_IOMAP makes Mono ignore case
            // and separator differences in file paths.
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : Path.Combine(bin, "APService.exe"), (mono ? "APService.exe " : "") + "-console")
            {
                WorkingDirectory = bin,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            var service = Process.Start(start);
            try
            {
                var control = (IAPServiceControl) Activator.GetObject(typeof(IAPServiceControl), "tcp://127.0.0.1:" + port + "/APServiceControl");
                AutoProcState? state = null;
                // Remoting calls fail until the service has published its objects, so State is
                // retried every 200 ms for up to 30 seconds.
                for (var deadline = DateTime.Now.AddSeconds(30); state == null && DateTime.Now < deadline; Thread.Sleep(200))
                {
                    try { state = control.State; }
                    catch (Exception) { }
                }
                // The monitor finds it published under its class's name, with nothing started yet.
                Assert.Equal(AutoProcState.Stopped, state);
                Assert.Empty(control.GetConfiguredOrgs());

                // The console form reads exit from standard input and writes Stopped... before it
                // ends.
                service.StandardInput.WriteLine("exit");
                Assert.True(service.WaitForExit(30000), "the service did not stop");
                Assert.Contains("Stopped...", service.StandardOutput.ReadToEnd());
            }
            finally
            {
                if (!service.HasExited)
                    service.Kill();
                File.WriteAllText(config, oldConfig);
                foreach (var log in Directory.GetFiles(bin, "APService" + service.Id + "_*.log"))
                    File.Delete(log);
            }
        }
    }
}
