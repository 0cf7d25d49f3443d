/*
 * Sends real client log files through the transport to an in-process server on loopback and checks
 * what arrives. A temporary config publishes SysLogServerSide for both interfaces; it supplies the
 * log settings, records each upload in static fields and cancels the worker's token, which ends
 * one pass. The test runs two passes to see that the second sends only the appended bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MELVILIA.Config;
using MELVILIA.Transport;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.SysLog;

namespace Tests.ZvitShared
{
    /// <summary>
    /// The server's side of the two calls the uploader makes: the settings it reads and the receiver of the log bytes.
    /// </summary>
    public class SysLogServerSide : ISysLog, IAdmConsole
    {
        /// <summary>What arrived, with the machine name as the transport's call context carries it.</summary>
        public static readonly List<LogData> Received = new List<LogData>();
        /// <summary>
        /// Cancelled on the first receipt so that the worker started in RunOnePass returns;
        /// RunOnePass sets a fresh source before each pass.
        /// </summary>
        public static CancellationTokenSource StopAfterReceive;

        public Task<bool> ReceiveLogFilesAsync(string fileName, byte[] data, string pcName, string pcIP)
        {
            // The machine name is taken from the call context rather than from the pcName
            // argument, so the test checks what the transport carries.
            lock (Received)
                Received.Add(new LogData { FileName = fileName, Data = data, PcName = ClientCallContext.Current.PcName, PcIP = pcIP });
            StopAfterReceive.Cancel();
            return Task.FromResult(true);
        }

        public AdmConsoleDS FillData(AdmConsoleDS ds, string[] tables)
        {
            ds.SYSLOG_SETTINGS.Clear();
            ds.ADMCONSLOGSETTING.Clear();
            ds.SYSLOG_SETTINGS.AddSYSLOG_SETTINGSRow(1, new DateTime(2000, 1, 1), 1);
            // Switches the Client log on and the Mail log off, so of the test's log files only the
            // client one is expected to be sent.
            ds.ADMCONSLOGSETTING.AddADMCONSLOGSETTINGRow(1, "Client");
            ds.ADMCONSLOGSETTING.AddADMCONSLOGSETTINGRow(0, "Mail");
            return ds;
        }

        public void SaveChanges(object ds, string[] tables)
        {
            throw new NotSupportedException();
        }
    }

    [Collection("CurrentConfig")]
    public class SysLogClientTests
    {
        private static LogData RunOnePass()
        {
            // The list is static and shared between passes, so it is emptied first; Assert.Single
            // below then shows that one pass sends exactly one file.
            lock (SysLogServerSide.Received)
                SysLogServerSide.Received.Clear();
            SysLogServerSide.StopAfterReceive = new CancellationTokenSource();
            var worker = SysLogClient.LogFilesWorkerAsync(SysLogServerSide.StopAfterReceive.Token);
            // Wait returns false after 30 seconds if the server never received anything and so
            // never cancelled the token.
            Assert.True(worker.Wait(TimeSpan.FromSeconds(30)), "nothing was sent");
            Assert.Single(SysLogServerSide.Received);
            return SysLogServerSide.Received[0];
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free port; the listener is stopped right away so that
            // the server below can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ClientLogGoesToTheServerOnLoopbackOnlyWithTheBytesAppendedSinceTheLastSend()
        {
            // The server publishes its side of the two calls; the client reaches them through the transport.
            var ifaces = Path.GetTempFileName();
            var serverSide = typeof(SysLogServerSide).AssemblyQualifiedName;
            // The server creates SysLogServerSide from the type name given here, which is why the
            // test reads its results through static fields.
            File.WriteAllText(ifaces,
                "<configuration><MELVILIA><ObjectProvider>" +
                "<TYPE name=\"" + typeof(ISysLog).AssemblyQualifiedName + "\" type=\"" + serverSide + "\"/>" +
                "<TYPE name=\"" + typeof(IAdmConsole).AssemblyQualifiedName + "\" type=\"" + serverSide + "\"/>" +
                "</ObjectProvider></MELVILIA></configuration>");
            CurrentConfig.LoadConfigFullPath(ifaces);
            File.Delete(ifaces);
            var port = FreePort();
            var env = MELVILIAEnvironment.CurrEnvironment;
            env["bindTo"] = "127.0.0.1";
            env["Protocol"] = "1";
            MELVILIAEnvironment.ServicePort = port;
            Server.Start();
            env["host"] = "localhost";
            env["port"] = port;
            MELVILIAEnvironment.ChannelProtocol = 1;
            // Only this server: the clients that earlier runs started are let go first.
            Client.StopAndClear();
            Client.Start();
            env["remote_server"] = "localhost:" + port;
            MELVILIAEnvironment.UseCoreProxy = true;

            var oldLogDir = Logger.LogDir;
            // A fresh folder per run holds both the logs and the uploader's progress file, and it
            // is deleted in finally.
            var logDir = Path.Combine(Path.GetTempPath(), "syslog-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(logDir);
            // The uploader keeps its progress in the program's data folder, which the global settings name.
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var globalXml = Path.Combine(bin, "config", "global.xml");
            // global.xml is read before SetGblValue changes APPDATA in it, and it is written back
            // in finally.
            var oldGlobal = File.ReadAllText(globalXml);
            try
            {
                ZvitConfig.SetGblValue(bin, "APPDATA", logDir);
                Logger.LogDir = logDir;

                var clientLog = Path.Combine(logDir, "Ezvit_20261214.log");
                File.WriteAllText(clientLog, "12:00:01 Старт клієнта\r\n", Encoding.GetEncoding(1251));
                // A mail log is switched off in the settings, and a binary file is never sent.
                File.WriteAllText(Path.Combine(logDir, "mail_20261214.log"), "12:00:02 receive\r\n");
                File.WriteAllBytes(Path.Combine(logDir, "Ezvit_dump.log"), new byte[] { 1, 0, 2, 0 });

                var first = RunOnePass();
                Assert.Equal("Ezvit_20261214.log", first.FileName);
                Assert.Equal(File.ReadAllBytes(clientLog), first.Data);
                // Equals the local machine name because the client and the server run in one
                // process.
                Assert.Equal(Environment.MachineName, first.PcName);

                File.AppendAllText(clientLog, "12:05:00 Вихід\r\n", Encoding.GetEncoding(1251));
                var second = RunOnePass();
                // Only the appended line arrives, which shows that the client remembers how far it
                // has already sent.
                Assert.Equal("12:05:00 Вихід\r\n", Encoding.GetEncoding(1251).GetString(second.Data));
                // The progress is kept under CONFIG in the data folder that APPDATA names.
                Assert.True(File.Exists(Path.Combine(logDir, "CONFIG", "logsync.json")));
            }
            finally
            {
                MELVILIAEnvironment.UseCoreProxy = false;
                env.Remove("remote_server");
                Client.StopAndClear();
                Logger.LogDir = oldLogDir;
                File.WriteAllText(globalXml, oldGlobal);
                Directory.Delete(logDir, true);
            }
        }
    }
}
