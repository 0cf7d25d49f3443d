using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;

namespace Tests.APMonitor
{
    /// <summary>
    /// The monitor starts the processing of its organisation on the service (the configuration, the certificates'
    /// pass, then the start, which the licence check lets through) and stops it from its main window; the journal's
    /// banner shows who started and who stopped it.
    /// </summary>
    [Collection("CurrentConfig")]
    public class StartStopTests
    {
        internal static ServedObjects Serve(IAPServiceControl control)
        {
            var org = new OrgDS();
            org.ORG.AddORGRow(org.ORG.NewORGRow());
            org.ORG[0].CODE = 11;
            org.ORG[0].EDRPOU = "12345678";
            var kinds = new RTFTmplDS.HBSDOCDataTable();
            kinds.Columns.Remove(kinds.CHECKEDColumn);
            var users = new UsersDS.UserDataTable();
            users.AddUserRow(0, 7, "Адмін", 0, "admin", "", "", "", 0, 0, "", "", 0, "", "7", "", "");
            var served = new ServedObjects()
                .Serve<IOrg>("GetOrgInfo", args => org.ORG)
                .Serve<IOrg>("GetOrgByCode", args => org)
                .Serve<IOrg>("GetOrgDateBeg", args => new DateTime(2020, 1, 1))
                .Serve<IUser>("GetUserData", args => users)
                .Serve<IUser>("GetAllUsers", args => users)
                .Serve<ICert>("GetOrgCertReestr", args => new CertDS.CERTIFDataTable())
                .Serve<IGlobalConfig>("get_ApStoreKeys", args => false)
                .Serve<IJournalEvents>("GetLogInfo", args => new JournalEventsDS.LogsDataTable())
                .Serve<IJournalEvents>("GetUserJournalLogsExt", args => new JournalEventsDS.JournalLogsExtDataTable())
                .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", args => new SubSystemSettingsCollection { IsAvailable = true })
                .Serve<IRTFs>("GetAutoprocThrdCnt", args => 1)
                .Serve<IRTFs>("SetAutoprocThrdCnt", args => null)
                .Serve<IRTFs>("GetAllAccessibleCharcodesForOrg", args => new List<string>())
                .Serve<IRTFTmpl>("GetHBSDOCSpr", args => kinds)
                .Serve<IReps>("GetAutoExportPdfValue", args => 0)
                .Serve<IZMail>("GetAddrListByType", args => new MailAddrBookDS.ADDRBOOKDataTable());
            // the service's control answers the monitor as the service publishes it
            foreach (MethodInfo method in typeof(IAPServiceControl).GetMethods())
                served.Serve<IAPServiceControl>(method.Name, args => method.Invoke(control, args));
            return served;
        }

        [Fact]
        public void TheMonitorStartsAndStopsTheProcessingOfItsOrganisation()
        {
            var control = new global::ZvitShared.Mechanics.APServiceControl();
            control.Stop(null);
            var savedCtx = Globals.Ctx;
            using (Serve(control))
            {
                Globals.UserID = 7;
                Globals.UserLogin = "admin";
                Globals.Ctx = new global::EvreTix.CtxProvider { IsUnifiedAutoProc = true };
                Type controllerType = typeof(global::APMonitor.FormChooseFewOrg).Assembly.GetType("APMonitor.Controller");
                object controller = Activator.CreateInstance(controllerType, true);
                controllerType.GetMethod("Init").Invoke(controller, new object[] { new List<long> { 11 }, false });
                var form = (Form)Activator.CreateInstance(controllerType.Assembly.GetType("APMonitor.FormMain"), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { controller }, null);
                ((System.Timers.Timer)controllerType.GetField("_RefreshTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(controller)).Stop();
                var items = (System.Collections.IList)controllerType.GetField("_Items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(controller);
                object item = items[0];
                var journal = (global::EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal)item.GetType().GetField("UserControl").GetValue(item);
                Control banner = journal.Controls.Find("ucStatusBanner", true)[0].Controls[0];
                try
                {
                    form.Show();
                    // what the start button runs once the licence check has let it through: the certificates' pass,
                    // then the start itself
                    var start = Activator.CreateInstance(controllerType.Assembly.GetType("APMonitor.StartAction"), new object[] { Enum.Parse(controllerType.Assembly.GetType("APMonitor.ActionType"), "Start") });
                    MethodInfo internalAction = controllerType.GetMethod("ProcessActionInternal", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.Null(internalAction.Invoke(controller, new[] { start }));
                    Assert.Null(internalAction.Invoke(controller, new[] { start }));
                    Assert.Equal(AutoProcState.Started, control.State);
                    Assert.Equal(new List<long> { 11 }, control.GetConfiguredOrgs());
                    Assert.Equal(AutoProcState.Started, item.GetType().GetField("itemState").GetValue(item));
                    controllerType.GetMethod("ProcessAction", new[] { start.GetType().BaseType }).Invoke(controller, new[] { Activator.CreateInstance(start.GetType().BaseType, Enum.Parse(controllerType.Assembly.GetType("APMonitor.ActionType"), "Update")) });
                    Assert.StartsWith("Запущено: admin (" + Environment.MachineName + ")", banner.Text);

                    // the stop button
                    controllerType.GetMethod("ProcessAction", new[] { start.GetType().BaseType }).Invoke(controller, new[] { Activator.CreateInstance(start.GetType().BaseType, Enum.Parse(controllerType.Assembly.GetType("APMonitor.ActionType"), "StopAll")) });
                    Assert.Equal(AutoProcState.Stopped, control.State);
                    Assert.Equal(AutoProcState.Stopped, item.GetType().GetField("itemState").GetValue(item));
                    Assert.StartsWith("Зупинено: admin (", banner.Text);
                }
                finally
                {
                    control.Stop(null);
                    ((System.Timers.Timer)controllerType.GetField("_RefreshTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(controller)).Stop();
                    ((System.Windows.Forms.Timer)typeof(global::EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal)
                        .GetField("_ClientTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(journal))?.Stop();
                    (journal.AutoProcRunner as global::ZvitShared.AutomaticProcessing.IRcvMailProcessorPresenter)?.DisposeUC();
                    form.Dispose();
                    Globals.Ctx = savedCtx;
                }
            }
        }
    }
}
