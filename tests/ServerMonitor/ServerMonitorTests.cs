/*
 * Each test drives one server-monitor piece inside this process, with no server of its own
 * running. The pieces are port probing and service control through ServiceControl, the patches
 * list that FormNewPatchesList builds from package folders under Update, the update timer that
 * feeds that list into a form owned by the main monitor window, and proxy settings saved and
 * checked through the published IUser. The Update tests create that folder under the base
 * directory and delete it whole in finally. The update-timer test needs Globals.MainMonitorWindow
 * set before the first tick and stopped and cleared afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using MELVILIA.Config;
using ZvitInterface;
using ZvitServerMonitor;
using Xunit;

namespace Tests.ServerMonitor
{
    /// <summary>
    /// The server monitor's jobs, with the server's objects made in this process by the provider (no
    /// remote_server is set here) from ifaces.config, as the application server publishes them.
    /// </summary>
    public class ServerMonitorTests
    {
        [Fact]
        public void ServerStateFollowsWhetherItsPortAnswers()
        {
            // Port 0 lets the system pick a free port, read back from LocalEndpoint, so the test
            // never collides with a port already in use.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string address = "localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            // While the listener is started, a connection to "host:port" succeeds and the server
            // counts as running.
            Assert.True(ServiceControl.IsServerRunning(address));
            listener.Stop();
            // After Stop the same port refuses connections, so the probe must report not running.
            Assert.False(ServiceControl.IsServerRunning(address));
            // An address with no port part is expected to count as not running rather than throw.
            Assert.False(ServiceControl.IsServerRunning("localhost"));
        }

        [Fact]
        public void StopWithoutAServerOfItsOwnIsNotFound()
        {
            // No server is started by this process, so the Stop operation is expected to find
            // nothing to stop.
            Assert.Equal(SControlRetCode.NotFound, ServiceControl.Execute(SControlOperId.Stop));
        }

        [Fact]
        public void UpdateListShowsThePackagesAboveTheServersVersion()
        {
            // The patches list reads its packages from this folder under the application's base
            // directory, as the test relies on.
            string update = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update");
            // A fresh name, so the assertion finds this package and nothing left from another run.
            string package = Path.Combine(update, "test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(package);
            try
            {
                // DSTVERSION 99.00.000 is above any version the server reports here, so the
                // package must be listed as newer.
                File.WriteAllText(Path.Combine(package, "UPDATE.CONFIG.XML"),
                    "<config><PATCH><PATCHHEAD><SRCVERSION>01.00.000</SRCVERSION><DSTVERSION>99.00.000</DSTVERSION>" +
                    "<COMMENT>next</COMMENT></PATCHHEAD></PATCH></config>");
                using (var form = new FormNewPatchesList())
                {
                    FormNewPatchesList.RefreshData(form);
                    Assert.Contains(Path.GetFileName(package), form.Patches);
                }
            }
            finally
            {
                // The whole Update folder is removed, not only the package, so each test that uses
                // it starts from an empty folder.
                Directory.Delete(update, true);
            }
        }

        [Fact]
        public void AnAskedCheckForUpdatesLeavesTheHourlyCheck()
        {
            string update = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update");
            // Writes one package folder with its config and returns its name, so a call can be
            // passed straight to listed.
            Func<string, string> addPackage = name =>
            {
                Directory.CreateDirectory(Path.Combine(update, name));
                File.WriteAllText(Path.Combine(update, name, "UPDATE.CONFIG.XML"),
                    "<config><PATCH><PATCHHEAD><SRCVERSION>01.00.000</SRCVERSION><DSTVERSION>99.00.000</DSTVERSION>" +
                    "</PATCHHEAD></PATCH></config>");
                return name;
            };
            FormNewPatchesList patches = null;
            // Polls for up to ms milliseconds, pumping the message loop each round so the timer's
            // work can reach the form, and returns true as soon as the named package appears in
            // the patches form.
            Func<string, int, bool> listed = (name, ms) =>
            {
                DateTime until = DateTime.Now.AddMilliseconds(ms);
                while (DateTime.Now < until)
                {
                    System.Windows.Forms.Application.DoEvents();
                    // The ?? keeps the first FormNewPatchesList found among the main window's
                    // owned forms, so later polls check that same form.
                    patches = patches ?? ((FormServerMonitor)Globals.MainMonitorWindow).OwnedForms.OfType<FormNewPatchesList>().FirstOrDefault();
                    if (patches != null && patches.Patches.Contains(name))
                        return true;
                    System.Threading.Thread.Sleep(20);
                }
                return false;
            };
            using (var main = new FormServerMonitor())
            {
                // Reading Handle creates the window, so the main form exists as a window before
                // the timer's check reaches it.
                IntPtr handle = main.Handle;
                // listed looks up the patches form through this global, so it must be set before
                // the first tick.
                Globals.MainMonitorWindow = main;
                try
                {
                    // The start checks at once, then the button asks for a check now.
                    UpdaterTimer.TimerTick();
                    // The first tick checks at once, so a package added just after it should be
                    // listed within the 10-second wait.
                    Assert.True(listed(addPackage("first"), 10000));
                    string asked = addPackage("asked");
                    // The second tick stands for the button's check on request, which must list
                    // the package added in between.
                    UpdaterTimer.TimerTick();
                    Assert.True(listed(asked, 10000));
                    // The next check comes an hour later, not at once again.
                    Assert.False(listed(addPackage("later"), 2000));
                }
                finally
                {
                    // The timer is stopped first, so no later check runs against a cleared main
                    // window or a deleted Update folder.
                    UpdaterTimer.StopCheckForNewPatches();
                    Globals.MainMonitorWindow = null;
                    Directory.Delete(update, true);
                }
            }
        }

        [Fact]
        public void ProxySettingsAreSavedAndCheckedOnTheServer()
        {
            var user = MELVILIAEnvironment.GetObject<ZvitServerMonitorIntf.IUser>();
            // Next(99999) yields 0..99998, so the ID falls in 900000..999998 and its proxy file is
            // unlikely to clash with another user's.
            long userID = 900000 + new Random().Next(99999);
            try
            {
                // Login and domain are saved along with the URL; only the proxy kind, URL and
                // domain are read back and compared.
                user.SetUserProxy(userID, new UserProxyDesc { UseProxyVar = 2, Url = "proxy.local:3128", Login = "user", Domain = "corp" });
                UserProxyDesc read = user.GetUserProxy(userID);
                Assert.Equal(2, read.UseProxyVar);
                Assert.Equal("proxy.local:3128", read.Url);
                Assert.Equal("corp", read.Domain);
            }
            finally
            {
                // The settings live in config/UserProxy.<id>.xml under the base directory; for ID
                // 912345 the file is UserProxy.912345.xml.
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "UserProxy." + userID + ".xml"));
            }

            // Opening and then stopping a listener yields a port that nothing listens on, so the
            // proxy check below must fail.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string errDesc;
            // A failed check returns false and is expected to explain itself in errDesc.
            Assert.False(user.CheckProxyConnection(2, "http://127.0.0.1:" + port, "user", "pwd", "", false, out errDesc));
            Assert.False(string.IsNullOrEmpty(errDesc));

            string login, domain;
            // In the DOMAIN\login form the part before the backslash is the domain and the part
            // after it is the login.
            Assert.True(ZUserCredentials.GetDomainUserLoginPair(@"CORP\ivan", out login, out domain));
            Assert.Equal("ivan", login);
            Assert.Equal("CORP", domain);
            // In the login@domain form the domain is everything after the @.
            Assert.True(ZUserCredentials.GetDomainUserLoginPair("ivan@corp.local", out login, out domain));
            Assert.Equal("corp.local", domain);
            // A bare name with neither separator is refused.
            Assert.False(ZUserCredentials.GetDomainUserLoginPair("ivan", out login, out domain));
        }
    }
}
