/*
 * Tests the register of postings to state bodies, UCGovPosting, in two ways. The first replaces
 * Globals.MainWindow with a RealProxy that records linked tabs, stubs the server calls, and checks
 * the year and firm a refresh passes to GetPostingRst. The second registers the real server
 * GovPosting over a single database, seeds GOVPOSTING rows for a test firm, opens the register
 * through FormMain's menu command, and reads the grid before and after the refresh button. Both
 * put back the globals they change in finally blocks and reset SubSystemAccess's cache on each
 * side.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.Helpers;

namespace Tests.EvreTix
{
    /// <summary>
    /// The register of postings to the state bodies (Posting.UCGovPosting): refreshed, it asks the server's IGovPosting
    /// for the firm's postings of the year its year box shows (this year at first), and lists them.
    /// </summary>
    public class GovPostingTests
    {
        /// <summary>
        /// Fakes IMainWindow through remoting: every interface call reaches Invoke as a message.
        /// Only the members the register uses are answered; any other call returns
        /// NotSupportedException to the caller.
        /// </summary>
        private sealed class MainWindow : RealProxy
        {
            public readonly List<UserControl> Tabs = new List<UserControl>();

            public MainWindow() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    // get_TabUserControls is the property getter's method name. It returns a copy
                    // of the linked tabs.
                    case "get_TabUserControls": result = Tabs.ToArray(); break;
                    // Recording each linked control lets the test find the register Run opened in
                    // Tabs[0].
                    case "LinkControl": Tabs.Add((UserControl)call.Args[0]); break;
                    case "ActivateControl": break;
                    // Returns a new ButtonTool with the requested name, so tool lookups never come
                    // back null.
                    case "GetButtonToolByName": result = new ButtonTool((string)call.Args[0]); break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                // Void and value-returning calls share this reply; for LinkControl and
                // ActivateControl the result stays null.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheFirmsPostingsOfTheYearAreListed()
        {
            // These statics are shared with other tests, so they are saved here and restored in
            // finally.
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = 8;
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 8 };
            // Clears cached subsystem access, so none carries over from another test's context.
            SubSystemAccess.ResetCache();
            object[] asked = null;
            try
            {
                using (new ServedObjects()
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>())
                    .Serve<IOrg>("GetOrgDateBeg", a => new DateTime(2020, 1, 1))
                    .Serve<IGovPosting>("GetPostingRst", a =>
                    {
                        // Keeps the arguments: asked[0] is the year and asked[1] is the firm, both
                        // checked below.
                        asked = a;
                        var postings = new global::ZvitData.GovPostingDS();
                        // One empty row is enough to show that the register binds what the server
                        // returns.
                        postings.GPRST.Rows.Add(postings.GPRST.NewRow());
                        return postings;
                    }))
                {
                    global::EvreTix.Posting.UCGovPosting.Run(Globals.MainWindow);
                    var register = (global::EvreTix.Posting.UCGovPosting)window.Tabs[0];
                    Func<string, object> field = name => typeof(global::EvreTix.Posting.UCGovPosting)
                        .GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    register.RefreshView();

                    Assert.Equal(DateTime.Now.Year, asked[0]);
                    Assert.Equal(8L, Convert.ToInt64(asked[1]));
                    // One server row gives one bound posting.
                    Assert.Equal(1, ((BindingSource)field("bsPosting")).Count);
                    register.Dispose();
                }
            }
            finally
            {
                // Restored even when an assertion fails, so later tests see the original window,
                // firm and context.
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        /// <summary>Підсистеми → Розсилки державних органів (mnuGovPosting, no licence named): the register opens in the
        /// main window, which refreshes it once its tab is shown, so it lists the firm's postings of this year that the
        /// server's GovPosting reads from the database; Оновити (the register has no handler of its own) reads them again.</summary>
        [Fact]
        public void TheMenuItemListsTheServersPostings()
        {
            // The startup connection points at the single test database, and IGovPosting resolves
            // to the real server class, so the register reads the rows inserted below.
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IGovPosting), typeof(global::ZvitPublishedObjects.Server.GovPosting).AssemblyQualifiedName, null, null, false);
            // Clears any ambient transaction left behind, so the setup's statements are not
            // enlisted in it.
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (var con = db.NewConnect())
            {
                // Earlier rows of the test firm are removed first, so the grid holds exactly the
                // seeded posting.
                db.Execute(con, "DELETE FROM GOVPOSTING WHERE IDORG = 900000182");
                db.Execute(con, "INSERT INTO GOVPOSTING (FILENAME, IDORG, PDATE, RCVDATE) VALUES ('p182.xml', 900000182, @date, @date)", "date", DateTime.Today);
            }
            long firm = Globals.CurrentFirm;
            Ctx ctx = Globals.Ctx;
            // Context and current firm both use the seeded firm code, so the register's query
            // matches the inserted rows.
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 900000182 };
            Globals.CurrentFirm = 900000182;
            SubSystemAccess.ResetCache();
            try
            {
                using (new ServedObjects()
                    .Serve<IOrg>("GetOrgListForLogin", a => new global::ZvitData.OrgDS())
                    .Serve<IOrg>("GetOrgDateBeg", a => new DateTime(2020, 1, 1))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                using (var main = new ezvit.FormMain())
                {
                    main.Show();
                    // Runs the menu item by name, as a click would.
                    Assert.True(main.RunCommand("mnuGovPosting"));
                    var register = (global::EvreTix.Posting.UCGovPosting)Assert.Single(main.TabUserControls);
                    // Pumps pending messages so the main window's refresh on showing the tab runs
                    // before the grid is read.
                    Application.DoEvents();
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(global::EvreTix.Posting.UCGovPosting)
                        .GetField("ugPost", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    Assert.Equal("p182.xml", Assert.Single(grid.Rows).Cells["FILENAME"].Value);

                    using (var con = db.NewConnect())
                        db.Execute(con, "INSERT INTO GOVPOSTING (FILENAME, IDORG, PDATE, RCVDATE) VALUES ('p183.xml', 900000182, @date, @date)", "date", DateTime.Today);
                    // The register has no refresh handler of its own, so a count of two shows that
                    // the main window's button made it read again.
                    main.GetButtonToolByName("refresh").PerformClick();
                    Assert.Equal(2, grid.Rows.Count);
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
