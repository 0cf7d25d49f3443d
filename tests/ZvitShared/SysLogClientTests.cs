using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MELVILIA.Config;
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
        public static readonly List<LogData> Received = new List<LogData>();
        public static CancellationTokenSource StopAfterReceive;

        public Task<bool> ReceiveLogFilesAsync(string fileName, byte[] data, string pcName, string pcIP)
        {
            lock (Received)
                Received.Add(new LogData { FileName = fileName, Data = data, PcName = pcName, PcIP = pcIP });
            StopAfterReceive.Cancel();
            return Task.FromResult(true);
        }

        public AdmConsoleDS FillData(AdmConsoleDS ds, string[] tables)
        {
            ds.SYSLOG_SETTINGS.Clear();
            ds.ADMCONSLOGSETTING.Clear();
            ds.SYSLOG_SETTINGS.AddSYSLOG_SETTINGSRow(1, new DateTime(2000, 1, 1), 1);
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
            lock (SysLogServerSide.Received)
                SysLogServerSide.Received.Clear();
            SysLogServerSide.StopAfterReceive = new CancellationTokenSource();
            var worker = SysLogClient.LogFilesWorkerAsync(SysLogServerSide.StopAfterReceive.Token);
            Assert.True(worker.Wait(TimeSpan.FromSeconds(30)), "nothing was sent");
            Assert.Single(SysLogServerSide.Received);
            return SysLogServerSide.Received[0];
        }

        [Fact]
        public void ClientLogGoesToTheServerOnlyWithTheBytesAppendedSinceTheLastSend()
        {
            var oldEnv = MELVILIAEnvironment.CurrEnvironment;
            var oldLogDir = Logger.LogDir;
            var logDir = Path.Combine(Path.GetTempPath(), "syslog-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(logDir);
            // The uploader keeps its progress in the program's data folder, which the global settings name.
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var globalXml = Path.Combine(bin, "config", "global.xml");
            var oldGlobal = File.ReadAllText(globalXml);
            try
            {
                ZvitConfig.SetGblValue(bin, "APPDATA", logDir);
                var env = new MELVILIAEnvironment();
                env.Provider.OnlyLocal = true;
                env.Provider.AddSimpleType(typeof(ISysLog), typeof(SysLogServerSide).AssemblyQualifiedName, null, null, true);
                env.Provider.AddSimpleType(typeof(IAdmConsole), typeof(SysLogServerSide).AssemblyQualifiedName, null, null, true);
                MELVILIAEnvironment.CurrEnvironment = env;
                Logger.LogDir = logDir;

                var clientLog = Path.Combine(logDir, "Ezvit_20261214.log");
                File.WriteAllText(clientLog, "12:00:01 Старт клієнта\r\n", Encoding.GetEncoding(1251));
                // A mail log is switched off in the settings, and a binary file is never sent.
                File.WriteAllText(Path.Combine(logDir, "mail_20261214.log"), "12:00:02 receive\r\n");
                File.WriteAllBytes(Path.Combine(logDir, "Ezvit_dump.log"), new byte[] { 1, 0, 2, 0 });

                var first = RunOnePass();
                Assert.Equal("Ezvit_20261214.log", first.FileName);
                Assert.Equal(File.ReadAllBytes(clientLog), first.Data);
                Assert.Equal(Environment.MachineName, first.PcName);

                File.AppendAllText(clientLog, "12:05:00 Вихід\r\n", Encoding.GetEncoding(1251));
                var second = RunOnePass();
                Assert.Equal("12:05:00 Вихід\r\n", Encoding.GetEncoding(1251).GetString(second.Data));
                Assert.True(File.Exists(Path.Combine(logDir, "CONFIG", "logsync.json")));
            }
            finally
            {
                MELVILIAEnvironment.CurrEnvironment = oldEnv;
                Logger.LogDir = oldLogDir;
                File.WriteAllText(globalXml, oldGlobal);
                Directory.Delete(logDir, true);
            }
        }
    }
}
