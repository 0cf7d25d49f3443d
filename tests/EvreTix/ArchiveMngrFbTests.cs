/*
 * Runs the archive manager view end to end against an application server started separately on the
 * Firebird database. The test seeds a firm, two cards and one document's values by direct SQL,
 * then starts the server from a linked copy of the test's binaries. While a provider is in scope,
 * it routes the listed interfaces to that server over a TCP remoting channel. A proxy main window
 * captures the linked view and answers prompts yes, and a timer closes protocol forms. The view's
 * private handlers are then invoked by reflection in order, and the finally block restores
 * globals, stops the server and removes rows and files.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using EvreTix.ArchiveMngr;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Archive;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// The archive manager (UCArchiveMngr, the menu's Архів) on Firebird, the database it opens on: the application
    /// server runs on the Firebird database of db/fb/create.sh (its global.xml naming FB), and the view's objects
    /// (IStartupConnect, IRDHistory, IArchive, IProgress, IDFDocs) are the server's, reached through its TCP channel.
    /// </summary>
    public class ArchiveMngrFbTests
    {
        /// <summary>
        /// Firm and Card1 share one value but key different tables (ORG and CARD). Clean deletes by
        /// these same values.
        /// </summary>
        private const long Firm = 900000311, Card1 = 900000311, Card2 = 900000312;
        /// <summary>
        /// The test's direct SQL and the server's generated global.xml both use this string, so
        /// both sides read and write the same database.
        /// </summary>
        private const string FbConnection = "DataSource=localhost;Database=/var/lib/firebird/3.0/data/zvit.fdb;User=ZVIT;Password=zvit;Charset=UTF8";

        /// <summary>The named objects from the server, the others as before.</summary>
        private sealed class RemoteObjects : IObjectProvider, IDisposable
        {
            /// <summary>
            /// Captured before the constructor installs this instance as the environment's
            /// provider. Dispose puts it back, and every lookup outside the remote map is delegated
            /// to it.
            /// </summary>
            private readonly IObjectProvider _Previous = MELVILIAEnvironment.CurrEnvironment.Provider;
            private readonly Dictionary<Type, string> _Remote;
            private readonly int _Port;

            public RemoteObjects(int port, Dictionary<Type, string> remote)
            {
                _Port = port;
                _Remote = remote;
                // From here until Dispose, every lookup through the current environment passes
                // through this instance; the test scopes that with a using block.
                MELVILIAEnvironment.CurrEnvironment.Provider = this;
            }

            public void Dispose() { MELVILIAEnvironment.CurrEnvironment.Provider = _Previous; }

            public object GetObject(Type object_type, object[] param, Dictionary<string, object> customEnvironment)
            {
                string name;
                // A mapped type becomes a remoting proxy on the loopback host at the given port,
                // named from the map; for example, IArchive gives a URL ending in /Archive. For
                // remote types, param and customEnvironment are not used. Unmapped types go to the
                // previous provider with all arguments.
                return _Remote.TryGetValue(object_type, out name) ? Activator.GetObject(object_type, "tcp://127.0.0.1:" + _Port + "/" + name)
                    : _Previous.GetObject(object_type, param, customEnvironment);
            }

            public object GetObject(Type object_type, object[] param) { return GetObject(object_type, param, null); }
            public object GetObject(Type object_type) { return GetObject(object_type, null, null); }
            /// <summary>
            /// Lookups by type name never go to the server.
            /// </summary>
            public object GetObject(string object_type) { return _Previous.GetObject(object_type); }
            public IDMFEnvironment Env { get { return _Previous.Env; } }
            public void AddSimpleType(Type name, string ForActive, object[] active_params, string remote, bool create_once) { _Previous.AddSimpleType(name, ForActive, active_params, remote, create_once); }
            public bool OnlyLocal { get { return _Previous.OnlyLocal; } set { _Previous.OnlyLocal = value; } }
            public bool UseInternalConfig { get { return _Previous.UseInternalConfig; } set { _Previous.UseInternalConfig = value; } }
            public string MainServiceAddr { get { return _Previous.MainServiceAddr; } set { _Previous.MainServiceAddr = value; } }
            public void Reset(string remoteServerAddr) { _Previous.Reset(remoteServerAddr); }
            public Assembly GetInMemoryAssembly(string name) { return _Previous.GetInMemoryAssembly(name); }
        }

        /// <summary>The main window: the view is linked into it, its questions are answered yes.</summary>
        private sealed class MainWindow : RealProxy
        {
            public UserControl Linked;
            public readonly List<string> Asked = new List<string>();

            public MainWindow() : base(typeof(IMainWindow)) { }

            /// <summary>
            /// Every IMainWindow call on the transparent proxy arrives here by method name, with
            /// property getters as get_ names. A member not listed returns NotSupportedException
            /// through the message, so a new call made by the view fails the test instead of
            /// passing silently.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    // An empty array rather than null for the tab controls.
                    case "get_TabUserControls": result = new UserControl[0]; break;
                    // Keeps the view that Run creates, so the test can reach it after Run returns.
                    case "LinkControl": Linked = (UserControl)call.Args[0]; break;
                    // Each prompt's text is recorded and answered Yes; this is what lets the
                    // delete confirmation go through.
                    case "SafeMsgBox": Asked.Add((string)call.Args[0]); result = DialogResult.Yes; break;
                    case "GetSubSysColor": result = System.Drawing.Color.Empty; break;
                    case "ShowWait": result = new object(); break;
                    case "ActivateControl": case "ApplySubSysSubColor": case "CloseAllExceptMainMenuAndCurrent": case "HideWait": break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                // A return message with the result and no out arguments.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Starts at a random port from 20000 to 28999 and walks upward until a loopback listener
        /// can bind. The listener is stopped before returning, so the server can bind the same port
        /// next.
        /// </summary>
        internal static int FreePort()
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

        /// <summary>The server from a folder of links to bin/, with a global.xml of its own naming the Firebird database.</summary>
        internal static Process StartFbServer(int port, string links)
        {
            // cp -as recreates the directory tree with symbolic links to bin's files instead of
            // copies. The links folder does not exist yet, so cp creates it as the copy.
            Process.Start("cp", "-as \"" + AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "\" \"" + links + "\"").WaitForExit();
            // bin/'s link CONFIG (to its config) is copied as a link to bin/: under MONO_IOMAP a new config/global.xml could
            // resolve through it (the folder first listed of the two) into bin/'s own, and the server then found none of its own
            File.Delete(Path.Combine(links, "CONFIG"));
            string global = Path.Combine(links, "config", "global.xml");
            File.Delete(global); // a link to bin/'s file: replaced, not written through
            // The new file names the FB connection type and the shared connection string. The
            // other entries are fixed values the server reads.
            File.WriteAllText(global, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<items>\n  <ConnectionType value=\"FB\"/>\n  <ConnectionString value=\""
                + FbConnection + "\"/>\n  <MODE value=\"NET\">NET</MODE>\n  <VERSION value=\"01.00.000\">01.00.000</VERSION>\n  <CMPHost value=\"localhost\"/>\n  <CMPPort value=\"9995\"/>\n</items>\n");
            // The server runs under mono in console mode on the chosen port. Its working directory
            // is the links folder, so it finds the rewritten config rather than bin's.
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(links, "MELVILIA.AppServer.exe") + "\" -console -plain: -port:" + port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = links
            };
            // MONO_IOMAP=all makes Mono resolve file paths case-insensitively; this is why the
            // CONFIG link had to go.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            var process = Process.Start(info);
            string line;
            // Blocks until the server prints <Done>. If the output ends first, line is null and
            // the assertion below fails.
            while ((line = process.StandardOutput.ReadLine()) != null && line != "<Done>")
            {
            }
            Assert.Equal("<Done>", line);
            // Keeps reading the server's output on a background thread so its redirected pipe
            // never fills. Because the thread is a background thread, it does not keep the test
            // process alive.
            new System.Threading.Thread(() => { while (process.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
            return process;
        }

        /// <summary>
        /// Loads the Firebird data manager by assembly and type name and opens a fresh connection
        /// for each statement, disposed afterwards. Parameters follow the statement as alternating
        /// name and value pairs.
        /// </summary>
        private static void Fb(string sql, params object[] prms)
        {
            var db = (IZvData)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB.ZvDataMgr").Unwrap();
            using (DbConnection con = db.NewConnect(FbConnection))
                db.Execute(con, sql, prms);
        }

        /// <summary>
        /// Same as Fb, but returns the first column of the first row.
        /// </summary>
        private static object FbScalar(string sql, params object[] prms)
        {
            var db = (IZvData)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB.ZvDataMgr").Unwrap();
            using (DbConnection con = db.NewConnect(FbConnection))
                return db.ExecuteScalar(con, sql, prms);
        }

        /// <summary>
        /// Deletes children before parents: archive cards, archives, cards, then the firm. Runs
        /// before seeding to clear what an earlier run left, and again in finally.
        /// </summary>
        private static void Clean()
        {
            Fb("DELETE FROM ARCHCARD WHERE CARDCODE IN (@c1, @c2)", "c1", Card1, "c2", Card2);
            Fb("DELETE FROM ARCHIVES WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM CARD WHERE CODE IN (@c1, @c2)", "c1", Card1, "c2", Card2);
            Fb("DELETE FROM ORG WHERE CODE = @firm", "firm", Firm);
        }

        /// <summary>
        /// The manager opens (its connection is Firebird), and its start button archives the firm's documents out of
        /// processing, one base a month, with their values: the bases are made in the chosen folder, entered into the
        /// register, listed, and their cards leave the database; the protocol names them; one is disconnected.
        /// </summary>
        [Fact]
        public void TheManagerArchivesTheFirmsDocumentsOnFirebird()
        {
            // Clears the thread's ambient transaction so the direct statements and the view's
            // calls run without one.
            System.Transactions.Transaction.Current = null;
            Clean();
            string dir = Path.Combine(Path.GetTempPath(), "arch-fb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The April base is copied here later and re-added from here through the open dialog.
            string restored = Path.Combine(Path.GetTempPath(), "12345678_20250401-20250430.fdb");
            Fb("INSERT INTO ORG (CODE, EDRPOU) VALUES (@firm, '12345678')", "firm", Firm);
            // Card1 is dated the 10th of month 3 and Card2 the 10th of month 4. With a monthly
            // period this yields two bases, named from the EDRPOU and each month's first and last
            // day, as checked after the start button.
            foreach (var c in new[] { Tuple.Create(Card1, 3), Tuple.Create(Card2, 4) })
            {
                Fb("INSERT INTO CARD (CODE, IDORG, DOCID) VALUES (@card, @firm, @docid)", "card", c.Item1, "firm", Firm, "docid", "DOC" + c.Item1);
                Fb("INSERT INTO RDCARD (CARDCODE, IDORG, CHARCODE, DOCDATE, NUM) VALUES (@card, @firm, 'J1201002', @date, 'N1')", "card", c.Item1, "firm", Firm, "date", new DateTime(2025, c.Item2, 10));
            }
            // Only Card1 gets document values (NAKL_TYPE 2), which the export and the journal
            // opening check at the end.
            Fb("INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE) VALUES (@card, @firm, 2)", "card", Card1, "firm", Firm);

            int port = FreePort();
            string links = Path.Combine(Path.GetTempPath(), "appserver-fb-" + Guid.NewGuid().ToString("N"));
            Process server = StartFbServer(port, links);
            // The channel name includes the port so it is unique. It is registered without
            // security and unregistered in finally.
            var channel = new TcpClientChannel("archive-fb-test-" + port, null);
            ChannelServices.RegisterChannel(channel, false);
            var window = new MainWindow();
            // The globals overwritten below are saved here and restored in finally.
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            string edrpou = Globals.CurrentFirmEDRPOU, dept = Globals.CurrentFirmDept, version = Globals.PrgVersion;
            var protocol = new List<string>();
            // A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
            // while a modal form is open. Each tick collects the text of every open FormTextPrm,
            // with its nested controls, and closes it.
            var closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (FormTextPrm form in Application.OpenForms.OfType<FormTextPrm>().ToList())
                {
                    protocol.Add(string.Join("\n", form.Controls.Cast<Control>().SelectMany(Texts)));
                    form.Close();
                }
            };
            try
            {
                // Set before Run, because the view takes the window, firm and version from these
                // globals.
                Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
                Globals.CurrentFirm = Firm;
                Globals.CurrentFirmEDRPOU = "12345678";
                Globals.CurrentFirmDept = "";
                Globals.PrgVersion = "1.0";
                using (new RemoteObjects(port, new Dictionary<Type, string>
                {
                    { typeof(IStartupConnect), "StartupConnect" }, { typeof(IRDHistory), "RDHistory" }, { typeof(IArchive), "Archive" },
                    { typeof(IProgress), "Progress" }, { typeof(ZvitDocFlowInterface.Rst.IDFDocs), "DFDocsMgr" }, { typeof(IReps), "Reps" },
                }))
                {
                    // Goes through the remote IStartupConnect, so it also proves the server is
                    // reachable.
                    Assert.True(UCArchiveMngr.CheckConnection());
                    // Run links a new view into the proxy window, which keeps it in Linked.
                    UCArchiveMngr.Run(Globals.MainWindow);
                    using (var view = (UCArchiveMngr)window.Linked)
                    {
                        // The controls and handlers are private instance members reached by name.
                        // Renaming one in the view breaks this test at run time, not at compile
                        // time.
                        BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
                        var path = (UltraTextEditor)typeof(UCArchiveMngr).GetField("uTEPath", hidden).GetValue(view);
                        var period = (UltraComboEditor)typeof(UCArchiveMngr).GetField("uCmbPeriod", hidden).GetValue(view);
                        path.Text = dir;
                        period.SelectedIndex = 0; // a month
                        closer.Start();
                        // The handler runs synchronously. The timer, started just before it,
                        // closes the protocol form shown during the run, so the call can return.
                        typeof(UCArchiveMngr).GetMethod("uBtStart_Click", hidden).Invoke(view, new object[] { null, EventArgs.Empty });
                        closer.Stop();

                        // One base file per month of the cards' dates.
                        Assert.Equal(new[] { "12345678_20250301-20250331.fdb", "12345678_20250401-20250430.fdb" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f));
                        // Exactly one protocol form was shown, and it names the March base.
                        Assert.Contains("12345678_20250301-20250331", Assert.Single(protocol));
                        // The archived cards have left the CARD table.
                        Assert.Equal(0, Convert.ToInt32(FbScalar("SELECT COUNT(*) FROM CARD WHERE CODE IN (@c1, @c2)", "c1", Card1, "c2", Card2)));
                        var grid = (UltraGrid)typeof(UCArchiveMngr).GetField("uGridArch", hidden).GetValue(view);
                        Assert.Equal(new[] { "Підключений", "Підключений" }, grid.Rows.Select(r => Convert.ToString(r.Cells["ARCH_STATUSNAME"].Value)));
                        grid.ActiveRow = grid.Rows[1];
                        // Acts on the active row, the April base, and turns it from connected to
                        // disconnected.
                        typeof(UCArchiveMngr).GetMethod("uBtnAct_Click", hidden).Invoke(view, new object[] { null, EventArgs.Empty });
                        Assert.Equal(new[] { "Підключений", "Відключений" }, grid.Rows.Select(r => Convert.ToString(r.Cells["ARCH_STATUSNAME"].Value)));

                        // Restored from its file: the disconnected base's entry deleted from the register (Del, answered
                        // yes) and the base added back (Add, the open dialog answered with the base, copied to the
                        // temporary folder, where the dialog opens: Mono's next file dialog opens on the folder this one
                        // was in, which must stay): listed and connected again.
                        File.Copy(Path.Combine(dir, "12345678_20250401-20250430.fdb"), restored, true);
                        grid.ActiveRow = grid.Rows[1];
                        grid.Selected.Rows.Clear();
                        grid.Selected.Rows.Add(grid.Rows[1]);
                        typeof(UCArchiveMngr).GetMethod("uBtnDel_Click", hidden).Invoke(view, new object[] { null, EventArgs.Empty });
                        // After the confirmed delete, only the March base is listed.
                        Assert.Equal(new[] { "Підключений" }, grid.Rows.Select(r => Convert.ToString(r.Cells["ARCH_STATUSNAME"].Value)));
                        path.Text = Path.GetTempPath();
                        // The lambda answers the Open dialog with the restored copy's path,
                        // whatever name it is given. The timer is disposed once the Add handler
                        // returns.
                        using (Timer open = MailBoxTests.FileDialogAnswer("Open", name => restored))
                        {
                            open.Start();
                            typeof(UCArchiveMngr).GetMethod("uBtnAdd_Click", hidden).Invoke(view, new object[] { null, EventArgs.Empty });
                        }
                        // The re-added base is listed again and shows as connected.
                        Assert.Equal(new[] { "Підключений", "Підключений" }, grid.Rows.Select(r => Convert.ToString(r.Cells["ARCH_STATUSNAME"].Value)));

                        // The document's values are in its base, as the archived document's export reads them.
                        IArchive archive = MELVILIAEnvironment.GetObject<IArchive>();
                        bool present;
                        // The path of the base holding Card1 is assigned to pathConn before the
                        // export, and present reports that the base exists.
                        archive.pathConn = archive.GetPathforDoc(Card1, out present);
                        Assert.True(present);
                        IProgress progress = MELVILIAEnvironment.GetObject<IProgress>();
                        // The export returns a Guid naming a temporary file on the server.
                        // IProgress reads that file and then deletes it.
                        Guid exported = archive.ExportDocument("DOC" + Card1);
                        var values = new System.Data.DataSet();
                        values.ReadXml(new MemoryStream(progress.ReadTempFileStream(exported)));
                        progress.DeleteTempFile(exported);
                        // The MAIN table holds one row with the NAKL_TYPE seeded for Card1.
                        Assert.Equal(2, Convert.ToInt32(Assert.Single(values.Tables["MAIN"].Rows.Cast<System.Data.DataRow>())["NAKL_TYPE"]));

                        // Opened from its journal (IReps.OpenDocumentFromArchive), the archived document has its values and archive.
                        ZDocumentImplData doc = MELVILIAEnvironment.GetObject<IReps>().OpenDocumentFromArchive(Card1);
                        Assert.True(doc.IsArchivedDoc);
                        Assert.Equal(2, Convert.ToInt32(Assert.Single(doc.vDocumentDS.Tables["MAIN"].Rows.Cast<System.Data.DataRow>())["NAKL_TYPE"]));
                        // Card1's recorded archive identifier is the March base.
                        Assert.Equal("12345678_20250301-20250331", MELVILIAEnvironment.GetObject<IRDHistory>().GetARCH_IDENTForDocument(Card1));
                    }
                }
                // Stops the server through its dispatcher and allows it thirty seconds to exit.
                var dispatcher = (ISrvDispatch)Activator.GetObject(typeof(ISrvDispatch), "tcp://127.0.0.1:" + port + "/SrvDispatchMgr");
                dispatcher.StopService();
                Assert.True(server.WaitForExit(30000));
            }
            finally
            {
                closer.Dispose();
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmEDRPOU = edrpou;
                Globals.CurrentFirmDept = dept;
                Globals.PrgVersion = version;
                // Cleared so later tests do not find this test's proxy in the static field.
                UCArchiveMngr._MainWindow = null;
                ChannelServices.UnregisterChannel(channel);
                // Covers the case where the test failed before the dispatcher stopped the server.
                if (!server.HasExited)
                    server.Kill();
                Clean();
                Directory.Delete(dir, true);
                Directory.Delete(links, true);
                File.Delete(restored);
            }
        }

        /// <summary>
        /// Returns the control's own text, then its descendants' texts, depth first.
        /// </summary>
        private static IEnumerable<string> Texts(Control c)
        {
            return new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(Texts));
        }
    }
}
