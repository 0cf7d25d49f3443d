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
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitPlusGUI;
using ZvitShared.Helpers;

namespace Tests.ZvitPlusGUI
{
    /// <summary>The period view (UCGalsaRixByPer), as the menu opens it: the organisation's reports of the chosen period.</summary>
    public class GalsaRixByPerTests
    {
        private sealed class MainWindow : RealProxy
        {
            public readonly List<UserControl> Tabs = new List<UserControl>();
            public readonly Dictionary<string, ToolBase> Tools = new Dictionary<string, ToolBase>();

            public MainWindow() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    case "get_TabUserControls": result = Tabs.ToArray(); break;
                    case "LinkControl": Tabs.Add((UserControl)call.Args[0]); break;
                    case "ActivateControl": break;
                    case "GetButtonToolByName":
                        ToolBase tool;
                        if (!Tools.TryGetValue((string)call.Args[0], out tool))
                            Tools[(string)call.Args[0]] = tool = new ButtonTool((string)call.Args[0]);
                        result = tool;
                        break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        // Opens the view from the menu with the server's reports of the period; gives the view and the asks' parameters.
        private static void WithView(Action<UCGalsaRixByPer, List<RepListForSignRstParams>, MainWindow> check)
        {
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 7 };
            Globals.CurrentFirm = 7;
            SubSystemAccess.ResetCache();
            var asked = new List<RepListForSignRstParams>();
            try
            {
                using (new ServedObjects()
                    .Serve<IReps>("GetPeriodList", a => new List<PeriodInfo> {
                        new PeriodInfo { PerType = EPeriodType.None, PerMonth = 0, PerDesc = "Всі" },
                        new PeriodInfo { PerType = EPeriodType.Month, PerMonth = 3, PerDesc = "Березень" } })
                    .Serve<IReps>("GetRepRst", a =>
                    {
                        asked.Add((RepListForSignRstParams)a[0]);
                        var t = new RepDS.REPRST2DataTable();
                        t.Columns.Add("UREAD", typeof(int));
                        var r = t.NewREPRST2Row(); r.CODE = 10; r.FORM = 1; r.CHARCODE = "J0100"; r.NAME = "Декларація"; r.STATUS = 3; t.Rows.Add(r);
                        r = t.NewREPRST2Row(); r.CODE = 11; r.FORM = 2; r.CHARCODE = "J0101"; r.NAME = "Додаток"; r.IDPARENT = 10; t.Rows.Add(r);
                        r = t.NewREPRST2Row(); r.CODE = 12; r.FORM = 3; r.CHARCODE = "J0200"; r.NAME = "Розрахунок"; r.IDPARENT = 99; t.Rows.Add(r);
                        return t;
                    })
                    .Serve<IOrg>("GetOrgDateBeg", a => new DateTime(2020, 1, 1))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                {
                    UCGalsaRixByPer.Run(Globals.MainWindow);
                    var view = (UCGalsaRixByPer)window.Tabs.Single();
                    try { check(view, asked, window); }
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

        private static T Field<T>(object o, string name)
        {
            return (T)typeof(UCGalsaRixByPer).BaseType.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void TheViewShowsThePeriodsReportsWithTheirDocumentsUnderThem()
        {
            WithView((view, asked, window) =>
            {
                var year = Field<ToolStripComboBox>(view, "tsComboYear");
                Field<ToolStripComboBox>(view, "tsComboPeriod").SelectedIndex = 1;
                year.SelectedItem = 2024;

                var prm = asked.Last();
                Assert.Equal(7, prm.IDOrg);
                Assert.Equal(EPeriodType.Month, prm.PerType);
                Assert.Equal(new DateTime(2024, 3, 1), prm.PerDateBeg);
                var grid = Field<UltraGrid>(view, "ultraGrid1");
                // The card under a card of the period is that report's document; one whose parent is not shown is a report.
                Assert.Equal(new[] { "J0100", "J0200" }, grid.Rows.Select(r => r.Cells["CHARCODE"].Value.ToString()).OrderBy(c => c));
                var report = grid.Rows.Single(r => (long)r.Cells["CODE"].Value == 10);
                Assert.Equal(new[] { "J0101" }, report.ChildBands[0].Rows.Select(r => r.Cells["CHARCODE"].Value.ToString()));
                Assert.Equal("Документи на основі встановленого періоду", view.Caption);
            });
        }

        [Fact]
        public void AllPeriodsAskTheWholeYear()
        {
            WithView((view, asked, window) =>
            {
                Field<ToolStripComboBox>(view, "tsComboYear").SelectedItem = 2023;
                Field<ToolStripComboBox>(view, "tsComboPeriod").SelectedIndex = 0;

                var prm = asked.Last();
                Assert.Equal(EPeriodType.None, prm.PerType);
                Assert.Equal(new DateTime(2023, 1, 1), prm.PerDateBeg);
                Assert.Equal(new DateTime(2024, 1, 1), prm.PerDateEnd);
                Assert.Equal(" Всі, 2023", Field<Infragistics.Win.Misc.UltraLabel>(view, "ultraLabel2").Text);
            });
        }
    }
}
