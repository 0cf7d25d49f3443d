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
    /// The register of the joint ESV and 1DF reports (UCEsv1DfRst): refreshed, it asks the server's IEsv1Df for the
    /// firm's reports of its period and lists them.
    /// </summary>
    public class Esv1DfRstTests
    {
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
                    case "LinkControl": Tabs.Add((UserControl)call.Args[0]); break;
                    case "ActivateControl": case "ApplySubSysSubColor": break;
                    case "GetSubSysColor": result = System.Drawing.Color.White; break;
                    case "GetLeftPartWidth": result = 200; break;
                    case "GetButtonToolByName": case "GetMenuItemByName": result = new ButtonTool((string)call.Args[0]); break;
                    case "GetStateButtonToolByName": result = new StateButtonTool((string)call.Args[0]); break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheFirmsReportsOfThePeriodAreListed()
        {
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = 6;
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 6 };
            SubSystemAccess.ResetCache();
            object[] asked = null;
            try
            {
                using (new ServedObjects()
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>())
                    .Serve<IReps>("GetPeriodList", a => new List<PeriodInfo>
                    {
                        new PeriodInfo { PerType = EPeriodType.Month, PerMonth = 3, PerMonthBeg = 3, PerName = "Березень", PerDesc = "Березень" },
                        new PeriodInfo { PerType = EPeriodType.Quarter, PerMonth = 3, PerMonthBeg = 1, PerName = "I квартал", PerDesc = "I квартал" },
                    })
                    .Serve<IReps>("GetCardSttNames", a => new global::ZvitData.DocJournalDS.CARDSENDSTTDataTable())
                    .Serve<IReps>("GetCHARCODEByFormCode", a => string.Empty)
                    .Serve<IEsv1Df>("GetRst", a =>
                    {
                        asked = a;
                        return new List<Esv1DfRstReportLevel1> { new Esv1DfRstReportLevel1() };
                    }))
                {
                    global::EvreTix.Esv1Df.UCEsv1DfRst.Run(Globals.MainWindow);
                    var register = (global::EvreTix.Esv1Df.UCEsv1DfRst)window.Tabs[0];
                    register.RefreshView();

                    Assert.Equal(6L, asked[0]);
                    var rows = (BindingSource)typeof(global::EvreTix.Esv1Df.UCEsv1DfRst)
                        .GetField("bsRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    Assert.Equal(1, rows.Count);
                    register.Dispose();
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
