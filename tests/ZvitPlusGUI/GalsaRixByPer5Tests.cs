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
using ZvitInterface.ExeCryptor;
using ZvitPlusGUI;
using ZvitShared.Helpers;

namespace Tests.ZvitPlusGUI
{
    /// <summary>The five-period view (UCGalsaRixByPer5), as the menu opens it behind the licence check.</summary>
    public class GalsaRixByPer5Tests
    {
        internal sealed class MainWindow : RealProxy
        {
            public readonly List<UserControl> Tabs = new List<UserControl>();
            public readonly List<string> Messages = new List<string>();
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
                    case "GetPopupMenuToolByName": result = new PopupMenuTool((string)call.Args[0]); break;
                    case "GetButtonToolByName":
                    case "GetMenuItemByName":
                        ToolBase tool;
                        if (!Tools.TryGetValue((string)call.Args[0], out tool))
                            Tools[(string)call.Args[0]] = tool = new ButtonTool((string)call.Args[0]);
                        result = tool;
                        break;
                    // a long job's wait panel, the view refreshed, a message box answered OK and noted
                    case "ShowWait": result = new UserControl(); break;
                    case "HideWait":
                    case "RefreshView": break;
                    case "SafeMsgBox": Messages.Add((string)call.Args[0]); result = DialogResult.OK; break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheViewOpensWithTheFirmsReportsAndTheirDocuments()
        {
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            string dept = Globals.CurrentFirmDept;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 7 };
            Globals.CurrentFirm = 7;
            Globals.CurrentFirmDept = string.Empty;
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
                        var r = t.NewREPRST2Row(); r.CODE = 10; r.FORM = 1; r.CHARCODE = "J0100"; r.NAME = "Декларація"; t.Rows.Add(r);
                        r = t.NewREPRST2Row(); r.CODE = 11; r.FORM = 2; r.CHARCODE = "J0101"; r.NAME = "Додаток"; r.IDPARENT = 10; t.Rows.Add(r);
                        return t;
                    })
                    .Serve<IProtect>("CanRunModule", a => false)
                    .Serve<IOrg>("GetOrgDateBeg", a => new DateTime(2020, 1, 1))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                {
                    UCGalsaRixByPer5.Run(Globals.MainWindow);
                    var view = (UCGalsaRixByPer5)window.Tabs.Single();
                    try
                    {
                        Assert.Equal(7, asked.Last().IDOrg);
                        var grid = (UltraGrid)typeof(UCGalsaRixByPer5).BaseType.GetField("ultraGrid1",
                            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                        var report = grid.Rows.Single();
                        Assert.Equal("J0100", report.Cells["CHARCODE"].Value);
                        Assert.Equal(new[] { "J0101" }, report.ChildBands[0].Rows.Select(r => r.Cells["CHARCODE"].Value.ToString()));
                    }
                    finally { view.Dispose(); }
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmDept = dept;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
