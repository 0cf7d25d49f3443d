/*
 * Runs the period journal against the database through the server's Reps. It checks the listed
 * reports as the year and period filters change, and how the journal's menu strip and shared tools
 * behave once it sits in the main window. The first test answers IMainWindow with a small
 * RealProxy; the other two use a real FormMain through InMainWindow. Each saves the Globals values
 * it changes and sets them to its organisation, resetting the subsystem access cache. In finally
 * it restores them and resets the cache again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitPlusGUI;
using ZvitShared.Helpers;

namespace Tests.ZvitPlusGUI
{
    /// <summary>
    /// The journal of a period (Підсистеми → Документи на основі встановленого періоду, UCGalsaRixByPer) on the PostgreSQL
    /// database through the server's Reps: the organisation's report of the chosen month is listed, all periods take the
    /// year's, and the period's filter moved to another month leaves it out.
    /// </summary>
    public class GalsaRixByPerServerTests
    {
        /// <summary>
        /// Answers four IMainWindow members; any other call fails with NotSupportedException, so an
        /// unexpected call shows up as an exception in the view.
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
                    case "get_TabUserControls": result = Tabs.ToArray(); break;
                    // The linked view is later taken from Tabs.
                    case "LinkControl": Tabs.Add((UserControl)call.Args[0]); break;
                    case "ActivateControl": break;
                    // Unlike the proxy in GalsaRixByPer5Tests, each call returns a new tool, so
                    // state set on one is not seen on the next.
                    case "GetButtonToolByName": result = new ButtonTool((string)call.Args[0]); break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Registers SingleDbStartupConnect once for the class, before any test asks DataFactory
        /// for the database.
        /// </summary>
        static GalsaRixByPerServerTests()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        private static T Field<T>(object o, string name)
        {
            // The journal's controls are private fields of its base class, so they are read from
            // BaseType.
            return (T)typeof(UCGalsaRixByPer).BaseType.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void TheMonthsReportIsListedAndAnotherMonthLeavesItOut()
        {
            const long org = 900000165;
            const int form = 900000165;
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                // Rows naming the form are cleared before the form's own rows and then rewritten,
                // so a rerun starts from the same data.
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORMPRT WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                db.Execute(con, "DELETE FROM PART WHERE CODE = @form", "form", form);
                db.Execute(con, "DELETE FROM GROUPS WHERE CODE = @form", "form", form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'T0100165', 'Звіт')", "form", form);
                // the form's part and group, which the journal shows it under
                db.Execute(con, "INSERT INTO PART (CODE, NAME) VALUES (@form, 'ДПС')", "form", form);
                db.Execute(con, "INSERT INTO GROUPS (CODE, NAME) VALUES (@form, 'Податкова звітність')", "form", form);
                db.Execute(con, "INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (@form, @form, @form)", "form", form);
            }
            var server = new global::ZvitPublishedObjects.Server.Reps();
            // One monthly document for March 2026, the month the first check selects.
            server.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "12345678", FormCode = form, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });

            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = org };
            Globals.CurrentFirm = org;
            SubSystemAccess.ResetCache();
            try
            {
                using (new ServedObjects()
                    .Serve<IReps>("GetPeriodList", a => server.GetPeriodList((bool)a[0]))
                    .Serve<IReps>("GetRepRst", a => server.GetRepRst((RepListForSignRstParams)a[0], a[1], (bool)a[2], (long)a[3], (bool)a[4]))
                    .Serve<IOrg>("GetOrgDateBeg", a => new DateTime(2020, 1, 1))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                {
                    UCGalsaRixByPer.Run(Globals.MainWindow);
                    var view = (UCGalsaRixByPer)window.Tabs.Single();
                    try
                    {
                        var period = Field<ToolStripComboBox>(view, "tsComboPeriod");
                        var grid = Field<UltraGrid>(view, "ultraGrid1");
                        // The year combo's items are matched as the int 2026.
                        Field<ToolStripComboBox>(view, "tsComboYear").SelectedItem = 2026;
                        // Periods are found by their shown text; a missing text gives -1, which
                        // clears the selection rather than throwing.
                        period.SelectedIndex = period.Items.Cast<object>().ToList().FindIndex(p => p.ToString() == "Березень");
                        Assert.Contains("T0100165", grid.Rows.Select(r => r.Cells["CHARCODE"].Value as string));

                        // all periods: the whole year's
                        period.SelectedIndex = period.Items.Cast<object>().ToList().FindIndex(p => p.ToString() == "Всі періоди");
                        Assert.Contains("T0100165", grid.Rows.Select(r => r.Cells["CHARCODE"].Value as string));
                        // The label text begins with a space before Всі.
                        Assert.Equal(" Всі, 2026", Field<Infragistics.Win.Misc.UltraLabel>(view, "ultraLabel2").Text);

                        period.SelectedIndex = period.Items.Cast<object>().ToList().FindIndex(p => p.ToString() == "Квітень");
                        // April of the same year has no document, so the form is not listed.
                        Assert.DoesNotContain("T0100165", grid.Rows.Select(r => r.Cells["CHARCODE"].Value as string));
                    }
                    finally { view.Dispose(); }
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                SubSystemAccess.ResetCache();
            }
        }

        /// <summary>Opened in the main window, the view keeps its own menu strip (hidden: the Дії menu offers its tools) out of
        /// the main window's strip of the view's hidden tool strips.</summary>
        [Fact]
        public void TheMainWindowLeavesTheViewsHiddenMenuStripOut()
        {
            InMainWindow((main, view) =>
            {
                // The view's own menu strip still holds its five items.
                Assert.Equal(5, Field<MenuStrip>(view, "menuStrip1").Items.Count);
                // No item captioned Файл may appear on the main window's tool strips other than
                // menu strips.
                Assert.DoesNotContain(main.Controls.OfType<ToolStrip>().Where(s => !(s is MenuStrip)).SelectMany(s => s.Items.Cast<ToolStripItem>()), i => i.Text == "Файл");
            });
        }

        /// <summary>The journal's Додати, greyed by another view's (Контрагенти greys the shared add, edit and del while its
        /// partners' grid has the focus), is enabled again with the journal's tab, whose UpdateMenu only ever disables; the other
        /// view's tab shows it greyed again, as that view left it.</summary>
        [Fact]
        public void TheJournalsToolsAreNotLeftAsAnotherViewGreyedThem()
        {
            InMainWindow((main, view) =>
            {
                // A second tab to switch to, with no handling of the shared tools of its own.
                var other = new UserControl();
                main.LinkControl(other);
                // DoEvents processes pending window messages so the tab switch settles before the
                // next step.
                Application.DoEvents();
                // Greyed while the other tab is active, as another view would leave it.
                main.GetButtonToolByName("add").SharedProps.Enabled = false;
                main.ActivateControl(view);
                Application.DoEvents();
                // Switching to the journal enables add again.
                Assert.True(main.GetButtonToolByName("add").SharedProps.Enabled);
                main.ActivateControl(other);
                Application.DoEvents();
                // Back on the other tab, the add tool is greyed again.
                Assert.False(main.GetButtonToolByName("add").SharedProps.Enabled);
            });
        }

        // The journal opened by its menu item's method in the main window, on the organisation's reports of the server's Reps.
        private static void InMainWindow(Action<ezvit.FormMain, UCGalsaRixByPer> job)
        {
            // The context and firm are saved here and put back in finally, whatever job does.
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            // Writes no rows of its own; the organisation code is the one GalsaRixByPer5Tests
            // inserts.
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 900000166 };
            Globals.CurrentFirm = 900000166;
            SubSystemAccess.ResetCache();
            try
            {
                // IReps and IOrg are handed to Forward with new server objects, and a few IOrg and
                // IManageRolesData calls get fixed answers on top.
                using (Tests.EvreTix.NaklAddTests.Forward<IOrg>(Tests.EvreTix.NaklAddTests.Forward<IReps>(new ServedObjects(), new global::ZvitPublishedObjects.Server.Reps()), new global::ZvitPublishedObjects.Server.Org())
                    .Serve<IOrg>("GetOrgListForLogin", a => new global::ZvitData.OrgDS())
                    .Serve<IOrg>("GetOrgDateBeg", a => new DateTime(2020, 1, 1))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                using (var main = new ezvit.FormMain())
                {
                    main.Show();
                    // Run is given the real main window, which links the view as its tab.
                    UCGalsaRixByPer.Run(main);
                    main.RefreshView(true);
                    // Assert.Single fails unless Run left exactly one tab.
                    job(main, (UCGalsaRixByPer)Assert.Single(main.TabUserControls));
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
