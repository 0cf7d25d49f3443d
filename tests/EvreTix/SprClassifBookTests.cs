/*
 * Tests of the classifiers' book, UCClassif, opened through its Run. Each test clears and reseeds
 * the CLASSIF and REPCODE rows with codes from 900000001 up, then swaps Globals.MainWindow,
 * Globals.Ctx and the environment's provider, and restores them in finally. The first two tests
 * use the proxy MainWindow below, which records the tabs and tools the book asks for. The last
 * test uses a real FormMain over OrgWizardTests.ServerObjects. The book's private fields and
 * methods are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using EvreTix.Spr.Classif;
using ezvit;
using Infragistics.Win.UltraWinListView;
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
    /// The classifiers' book (UCClassif), as its Run opens it: the server's classifiers are listed (all but the
    /// ones the book keeps back), the first is chosen and its codes are shown; adding is offered only for a
    /// classifier with a reference book type.
    /// </summary>
    public class SprClassifBookTests
    {
        // The main window: its tabs and its tools by key.
        private sealed class MainWindow : RealProxy
        {
            /// <summary>
            /// Each LinkControl call appends here, and get_TabUserControls returns a copy as an
            /// array, so the view that Run opens is found as the single tab.
            /// </summary>
            public readonly List<UserControl> Tabs = new List<UserControl>();
            /// <summary>
            /// A tool is created on its first request by name and reused after that, so a test
            /// reads the same ButtonTool whose Enabled state the view set, such as add_rec.
            /// </summary>
            public readonly Dictionary<string, ButtonTool> Tools = new Dictionary<string, ButtonTool>();

            /// <summary>
            /// GetTransparentProxy then yields an object that casts to IMainWindow, and every call
            /// made on it arrives at Invoke.
            /// </summary>
            public MainWindow() : base(typeof(IMainWindow)) { }

            /// <summary>
            /// Calls are matched on the method's name; property reads arrive as their getter names,
            /// such as get_TabUserControls.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    case "get_TabUserControls": result = Tabs.ToArray(); break;
                    case "LinkControl": Tabs.Add((UserControl)call.Args[0]); break;
                    // These calls are accepted and do nothing; their result stays null.
                    case "ActivateControl": case "ApplySubSysSubColor": break;
                    case "GetSubSysColor": result = Color.White; break;
                    case "GetLeftPartWidth": result = 200; break;
                    // Both lookups share one dictionary, so a menu item and a button tool with the
                    // same name are one object.
                    case "GetMenuItemByName": case "GetButtonToolByName":
                        ButtonTool tool;
                        if (!Tools.TryGetValue((string)call.Args[0], out tool))
                            Tools[(string)call.Args[0]] = tool = new ButtonTool((string)call.Args[0]);
                        result = tool;
                        break;
                    // Any member not listed fails with NotSupportedException carrying its name, so
                    // a view that calls something else shows up as an error in the test.
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                // No out arguments are returned (null, 0), and the call's own logical call context
                // is passed back.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// The book over the server's IReps (in place): the classifications of CLASSIF are listed (but SP, which the book keeps
        /// back), the first one's codes (REPCODE of its IDCLASSIF) shown, and the grid's search finds a code by its name; adding
        /// is offered only for a classifier with a reference book type.
        /// </summary>
        [Fact]
        public void TheServersClassificationsOpenAndACodeIsFoundByItsName()
        {
            // The ambient transaction is cleared, so the statements below are not enlisted in one
            // left on this thread.
            System.Transactions.Transaction.Current = null;
            // The codes go first, because they point at the classifiers through IDCLASSIF; a rerun
            // then starts from the same rows.
            ZvData.DB.ExecuteNC("DELETE FROM REPCODE WHERE IDCLASSIF IN (900000001, 900000002)");
            ZvData.DB.ExecuteNC("DELETE FROM CLASSIF WHERE CODE IN (900000001, 900000002, 900000003)");
            // КОПФГ has no IDHBTYPE, КВЕД has 9 and SP has 4. The test expects SP to be kept back,
            // and adding to be enabled for КВЕД only.
            ZvData.DB.ExecuteNC("INSERT INTO CLASSIF (CODE, NAME, IDHBTYPE) VALUES (900000001, 'КОПФГ', NULL), (900000002, 'КВЕД', 9), (900000003, 'SP', 4)");
            // КОПФГ gets two codes, 110 and 140; КВЕД gets one.
            ZvData.DB.ExecuteNC("INSERT INTO REPCODE (CODE, NUM, NAME, IDCLASSIF) VALUES (900000011, '110', 'Приватне підприємство', 900000001),"
                + " (900000012, '140', 'Державне підприємство', 900000001), (900000013, '01.11', 'Вирощування зернових', 900000002)");
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            // The cache is reset both before and after the test, so this test's Ctx shares nothing
            // it caches with other tests.
            SubSystemAccess.ResetCache();
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            // Both listed interfaces get the helper's defaults, and only IReps is replaced by the
            // server's Reps.
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IManageRolesData))
                .With(typeof(IReps), ReportEditorOpenTests.Served(typeof(IReps), new global::ZvitPublishedObjects.Server.Reps()));
            try
            {
                UCClassif.Run(Globals.MainWindow);
                var view = (UCClassif)window.Tabs.Single();
                var list = (UltraListView)typeof(UCClassif).GetField("ulClassif", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                var names = list.Items.Cast<UltraListViewItem>().Select(i => i.Text).ToList();
                // Both a missing КОПФГ (IndexOf returns -1) and a КОПФГ listed after КВЕД fail
                // this check.
                Assert.True(names.IndexOf("КОПФГ") >= 0 && names.IndexOf("КОПФГ") < names.IndexOf("КВЕД"));
                Assert.DoesNotContain("SP", names);
                list.ActiveItem = list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "КОПФГ");
                // RefreshGrid is invoked directly after the choice, so the grid holds КОПФГ's
                // codes whatever the list's events do.
                typeof(UCClassif).GetMethod("RefreshGrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
                var ucCls = (UCCls)typeof(UCClassif).GetField("ucCls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                var shown = (BindingSource)typeof(UCCls).GetField("bsCls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ucCls);
                // The codes are listed in the order 110, 140; the second test relies on this when
                // it takes row 1.
                Assert.Equal(new[] { "110", "140" }, shown.Cast<DataRowView>().Select(r => r["NUM"].ToString()).ToArray());
                // The dictionary's indexer throws if the view never asked for add_rec, so this
                // also checks that the tool was requested.
                Assert.False(window.Tools["add_rec"].SharedProps.Enabled); // КОПФГ has no book type

                // Find opens the FormGridSearch dialog, and FindNext searches with the text set on
                // it.
                ucCls.Find();
                var search = Application.OpenForms.OfType<FormGridSearch>().Single();
                // The lowercase text still finds "Державне підприємство", so the search ignores
                // case; the active row becomes code 140.
                search.SearchText = "державне";
                ucCls.FindNext();
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(UCCls).GetField("ufCls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ucCls);
                Assert.Equal("140", ((DataRowView)grid.ActiveRow.ListObject)["NUM"]);
                search.Close();

                list.ActiveItem = list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "КВЕД");
                typeof(UCClassif).GetMethod("RefreshGrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
                // КВЕД has reference book type 9, so the same tool is now enabled.
                Assert.True(window.Tools["add_rec"].SharedProps.Enabled);
                view.Dispose();
            }
            finally
            {
                // The saved globals are put back even when an assertion fails, so later tests see
                // the original window, context and provider.
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        /// <summary>
        /// Codes chosen while the grid has no active row are read from the chosen rows (their read went through the active
        /// row, of which there was none: NullReferenceException).
        /// </summary>
        [Fact]
        public void TheChosenCodesAreReadWithoutAnActiveRow()
        {
            System.Transactions.Transaction.Current = null;
            ZvData.DB.ExecuteNC("DELETE FROM REPCODE WHERE IDCLASSIF IN (900000001, 900000002)");
            ZvData.DB.ExecuteNC("DELETE FROM CLASSIF WHERE CODE IN (900000001, 900000002, 900000003)");
            // Only КОПФГ is seeded, with the same two codes as in the first test.
            ZvData.DB.ExecuteNC("INSERT INTO CLASSIF (CODE, NAME, IDHBTYPE) VALUES (900000001, 'КОПФГ', NULL)");
            ZvData.DB.ExecuteNC("INSERT INTO REPCODE (CODE, NUM, NAME, IDCLASSIF) VALUES (900000011, '110', 'Приватне підприємство', 900000001),"
                + " (900000012, '140', 'Державне підприємство', 900000001)");
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            SubSystemAccess.ResetCache();
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IManageRolesData))
                .With(typeof(IReps), ReportEditorOpenTests.Served(typeof(IReps), new global::ZvitPublishedObjects.Server.Reps()));
            try
            {
                UCClassif.Run(Globals.MainWindow);
                var view = (UCClassif)window.Tabs.Single();
                var list = (UltraListView)typeof(UCClassif).GetField("ulClassif", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                list.ActiveItem = list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "КОПФГ");
                typeof(UCClassif).GetMethod("RefreshGrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
                var ucCls = (UCCls)typeof(UCClassif).GetField("ucCls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(UCCls).GetField("ufCls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ucCls);
                // The grid is left with no active row and one selected row: row 1, which is code
                // 140.
                grid.ActiveRow = null;
                grid.Selected.Rows.Add(grid.Rows[1]);
                Assert.Null(grid.ActiveRow);
                // The records come from the selected rows alone, so the result is 140 even though
                // no row is active.
                Assert.Equal(new[] { "140" }, ucCls.GetSprRecords().Select(r => r["NUM"].ToString()));
                view.Dispose();
            }
            finally
            {
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        /// <summary>
        /// Довідники → Класифікатори on a fresh database, which holds no classifications: the book's tab comes back after
        /// another's, and its tools, set again, offer nothing to add to, edit or delete (the menu's update read the chosen
        /// classifier, of which there is none, and the station ended).
        /// </summary>
        [Fact]
        public void AnEmptyBooksTabComesBack()
        {
            // Nothing is inserted, so the book may open with no classifier to choose.
            System.Transactions.Transaction.Current = null;
            ZvData.DB.ExecuteNC("DELETE FROM REPCODE WHERE IDCLASSIF IN (900000001, 900000002)");
            ZvData.DB.ExecuteNC("DELETE FROM CLASSIF WHERE CODE IN (900000001, 900000002, 900000003)");
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            // IdUser is 0 here, while the proxy tests use 1.
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = 1 };
            SubSystemAccess.ResetCache();
            try
            {
                // The server objects and the form are disposed before finally restores the
                // globals.
                using (OrgWizardTests.ServerObjects())
                using (var main = new FormMain())
                {
                    Globals.MainWindow = main;
                    main.Show();
                    UCClassif.Run(main);
                    UserControl view = main.TabUserControls.Single();
                    // Linking another control shows it in place of the book, so the next
                    // ActivateControl brings the book back and sets its tools again.
                    main.LinkControl(new UserControl());
                    // The tool is turned on first, so the assertion below shows that the book's
                    // return turned it off.
                    main.GetButtonToolByName("add_rec").SharedProps.Enabled = true; // as the other view left it
                    main.ActivateControl(view);
                    // Pending window messages from the activation are run before the tool's state
                    // is read.
                    Application.DoEvents();
                    Assert.False(main.GetButtonToolByName("add_rec").SharedProps.Enabled);
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
