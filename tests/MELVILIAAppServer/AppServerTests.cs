using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Data.Common;
using System.Security.Cryptography;
using System.Text;
using MELVILIA.Config;
using PayInterface;
using Xunit;
using ZvitInterface;
using ZvitServerData;

namespace Tests.MELVILIAAppServer
{
    /// <summary>
    /// The console run of the application server, as its README starts it: it reads its settings,
    /// publishes its objects on this machine and stops when its dispatcher is told to, as the
    /// monitoring does.
    /// </summary>
    public class AppServerTests
    {
        // A free port below the system's range of ephemeral ports: one from that range could be taken by an outgoing
        // connection while the test has the service stopped, and the service could not listen on it again.
        private static int FreePort()
        {
            for (int port = new Random().Next(20000, 29000); ; port++)
            {
                var listener = new TcpListener(IPAddress.Loopback, port);
                try
                {
                    listener.Start();
                    listener.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        // "-plain:" runs the server alone; without it the console run is the monitor, which runs the server as its child.
        private static Process StartServer(int port, string mode = " -plain:")
        {
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            if (!windows)
            {
                // The server deletes the old libraries it names from its own folder at start (ZvitPathEnv.RemoveOldX32Dll),
                // miveno.dll among them, which the client's views in this one bin/ load: it runs from a folder of links.
                string links = Path.Combine(Path.GetTempPath(), "appserver-" + Guid.NewGuid().ToString("N"));
                Process.Start("cp", "-as \"" + dir.TrimEnd('/') + "\" \"" + links + "\"").WaitForExit();
                dir = links;
            }
            string exe = Path.Combine(dir, "MELVILIA.AppServer.exe");
            var info = new ProcessStartInfo(windows ? exe : "mono", (windows ? "" : "\"" + exe + "\" ") + "-console -port:" + port + mode)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = dir
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            var process = Process.Start(info);
            // The console prints <Done> once the channel is open and the objects are published.
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && line != "<Done>")
            {
            }
            Assert.Equal("<Done>", line);
            // What the server writes later is read away, so that it never waits on a full pipe (a restart writes again).
            new System.Threading.Thread(() => { while (process.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
            return process;
        }

        /// <summary>
        /// Starts the server, runs the client's calls through its TCP channel on loopback, then stops it
        /// through its dispatcher as the monitoring does.
        /// </summary>
        private static void WithServer(Action<int> calls)
        {
            int port = FreePort();
            Process server = StartServer(port);
            var channel = new TcpClientChannel("appserver-test-" + port, null);
            ChannelServices.RegisterChannel(channel, false);
            try
            {
                calls(port);
                var dispatcher = Remote<ISrvDispatch>(port, "SrvDispatchMgr");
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

        private static T Remote<T>(int port, string name)
        {
            return (T) Activator.GetObject(typeof(T), "tcp://127.0.0.1:" + port + "/" + name);
        }

        [Fact]
        public void ServerPublishesItsDispatcherOnLoopbackAndStopsWhenAsked()
        {
            WithServer(port => { });
        }

        private static bool Answers(ISrvDispatch dispatcher)
        {
            try
            {
                return !dispatcher.IsServiceStoped();
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool Eventually(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
                System.Threading.Thread.Sleep(100);
            return condition();
        }

        [Fact]
        public void ConsoleCommandsStopAndStartTheServiceAndExitEndsTheRun()
        {
            int port = FreePort();
            Process server = StartServer(port);
            var channel = new TcpClientChannel("appserver-console-test-" + port, null);
            ChannelServices.RegisterChannel(channel, false);
            try
            {
                var dispatcher = Remote<ISrvDispatch>(port, "SrvDispatchMgr");
                Assert.True(Eventually(() => Answers(dispatcher)));
                server.StandardInput.WriteLine("stop");
                Assert.True(Eventually(() => !Answers(dispatcher)));
                server.StandardInput.WriteLine("start");
                Assert.True(Eventually(() => Answers(dispatcher)));
                server.StandardInput.WriteLine("exit");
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

        private static int[] Children(int pid)
        {
            var ps = Process.Start(new ProcessStartInfo("ps", "-o pid= --ppid " + pid) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = ps.StandardOutput.ReadToEnd();
            ps.WaitForExit();
            return output.Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
        }

        private static bool Running(int pid)
        {
            try
            {
                return !Process.GetProcessById(pid).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// The monitoring role, as Program.Main chooses it for a console run without "-plain:": the monitor runs the
        /// server as its child (-sid), whose channel answers; a child that dies is started again; "exit" ends both.
        /// </summary>
        [Fact]
        public void MonitorRunsTheServerAsItsChildStartsItAgainWhenItDiesAndEndsItOnExit()
        {
            int port = FreePort();
            Process monitor = StartServer(port, "");
            var channel = new TcpClientChannel("appserver-monitor-test-" + port, null);
            ChannelServices.RegisterChannel(channel, false);
            var started = new List<int>();
            try
            {
                var dispatcher = Remote<ISrvDispatch>(port, "SrvDispatchMgr");
                Assert.True(Eventually(() => Answers(dispatcher)));
                int child = Children(monitor.Id).Single();
                started.Add(child);
                started.AddRange(Children(child)); // the server's own child (APService)
                Process.GetProcessById(child).Kill();
                Assert.True(Eventually(() => Children(monitor.Id).Any(id => id != child) && Answers(dispatcher)));
                int restarted = Children(monitor.Id).Single();
                started.Add(restarted);
                started.AddRange(Children(restarted));
                monitor.StandardInput.WriteLine("exit");
                Assert.True(monitor.WaitForExit(60000));
                Assert.Equal(0, monitor.ExitCode);
                Assert.True(Eventually(() => !Running(restarted)));
            }
            finally
            {
                ChannelServices.UnregisterChannel(channel);
                foreach (int id in started.Where(Running))
                    try
                    {
                        Process.GetProcessById(id).Kill();
                    }
                    catch (Exception)
                    {
                    }
                if (!monitor.HasExited)
                    monitor.Kill();
            }
        }

        [Fact]
        public void LogInIsCheckedOnTheServerAndOffersTheUsersOrganisations()
        {
            // A user whose password is stored as the client's change of password stores it.
            const long Rcd = 900000101, Org = 900000102;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            string hash;
            using (var sha1 = SHA1.Create())
                hash = Convert.ToBase64String(sha1.ComputeHash(Encoding.Unicode.GetBytes("secret")));
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM IUSER WHERE RCD = @rcd", "rcd", Rcd);
                db.Execute(con, "INSERT INTO IUSER (RCD, CD, NAME, FIO, PASSWD) VALUES (@rcd, @rcd, 'appserver-test', 'Test User', @pwd)", "rcd", Rcd, "pwd", hash);
                // The organisation in which the user holds a role, and one beside it.
                db.Execute(con, "DELETE FROM REL_USER_ROLE_ORG WHERE IDUSER = @rcd", "rcd", Rcd);
                // Also the copies a restore of a backup made of this database gives new codes.
                db.Execute(con, "DELETE FROM ORG WHERE CODE IN (@org, @other) OR EDRPOU = '90000102'", "org", Org, "other", Org + 1);
                db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '90000102', 'Test Org'), (@other, '87654321', 'Other Org')", "org", Org, "other", Org + 1);
                db.Execute(con, "INSERT INTO REL_USER_ROLE_ORG (IDUSER, IDROLE, IDORG) VALUES (@rcd, 5, @org)", "rcd", Rcd, "org", Org);
            }

            try
            {
                WithServer(port =>
                {
                    var users = Remote<IUser>(port, "User");
                    long userId;
                    Assert.False(users.CheckLogin("appserver-test", "wrong", out userId));
                    Assert.True(users.CheckLogin("appserver-test", "secret", out userId));
                    Assert.Equal(Rcd, userId);
                    Assert.Contains(users.GetAllUsers(), row => row.NAME == "appserver-test" && row.RCD == Rcd.ToString());

                    // Not an administrator: the organisations to choose are those of the user's roles.
                    Assert.False(users.CheckUserAdministrator(userId));
                    var org = Remote<IOrg>(port, "Org");
                    var orgs = org.GetOrgListForLoginNewModule(userId).OrgShortList;
                    Assert.Single(orgs);
                    Assert.Equal("Test Org", orgs[0].SHORTNAME);
                    // The chosen organisation, found by its EDRPOU (no department) and read by its code.
                    Assert.Equal(Org, org.GetOrgCode("90000102", null));
                    Assert.Equal("Test Org", org.GetOrgByCode(Org).ORG[0].NAME);
                });
            }
            finally
            {
                // Its user (no CD) would stay in every later list of users, and the registers' lists of authors read CD.
                using (DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM REL_USER_ROLE_ORG WHERE IDUSER = @rcd", "rcd", Rcd);
                    db.Execute(con, "DELETE FROM IUSER WHERE RCD = @rcd", "rcd", Rcd);
                    db.Execute(con, "DELETE FROM ORG WHERE CODE IN (@org, @other)", "org", Org, "other", Org + 1);
                }
            }
        }

        [Fact]
        public void PayrollQueryRunsOnTheServersDatabase()
        {
            WithServer(port =>
            {
                var pay = Remote<IPayService>(port, "PayService");
                var table = pay.GetTableByQry("SELECT COUNT(*) AS N FROM ORG");
                Assert.Single(table.Rows);
                Assert.True(Convert.ToInt64(table.Rows[0]["N"]) >= 0);
                // the backups' questions on the payroll (the wizard's version of the earlier program, a firm's payroll), which
                // the server's IBackup hands to the payroll's backup manager as ifaces.config publishes it
                var backup = Remote<global::ZvitInterface.Backup.IBackup>(port, "Backup");
                Assert.Equal(0, backup.GetLastMivenoVer());
                Assert.False(backup.PayOrgExists(-1L));
            });
        }

        [Fact]
        public void DocumentForSigningIsKeptOnTheServerAndReadBack()
        {
            const long Firm = 900000103;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM SIGNFILE_M WHERE IDORG = @org", "org", Firm);
                db.Execute(con, "DELETE FROM SIGNFILE_FOLDER WHERE IDORG = @org", "org", Firm);
            }

            WithServer(port =>
            {
                var sign = Remote<ISignFile>(port, "SignFile");
                long folder = sign.AppendFolder(Firm, 0, "Contracts");
                int package = sign.AddFile_M(Firm, "Contract 1", new DateTime(2024, 5, 2), folder);
                var bytes = new byte[] { 1, 2, 3, 250 };
                int file = sign.AddFile_D(package, "contract.pdf", bytes, 1);
                Assert.Equal(bytes, sign.LoadByteFile(file));
                Assert.True(sign.NameDocExists("Contract 1", folder, Firm));
                Assert.Equal("contract.pdf", sign.GetSIGNFILE_LOAD(Firm, 0, folder).SIGNFILE_D.Rows[0]["FILENAME"]);
            });
        }
    }
}
