using System;
using System.Collections.Generic;
using System.Linq;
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
    /// <summary>The monitor's controller with its main window over one organisation (11), as its start makes them.</summary>
    internal sealed class Monitor : IDisposable
    {
        public readonly Type ControllerType = typeof(global::APMonitor.FormChooseFewOrg).Assembly.GetType("APMonitor.Controller");
        public readonly object Controller;
        public readonly object Item;
        public readonly global::EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal Journal;
        public readonly Form Form;
        private readonly global::ZvitShared.Helpers.Ctx _SavedCtx = Globals.Ctx;

        public Monitor()
        {
            // a user of its own: the organisations' detached contexts are kept by organisation and user
            Globals.UserID = 9;
            Globals.UserLogin = "admin";
            Globals.Ctx = new global::EvreTix.CtxProvider { IsUnifiedAutoProc = true };
            Controller = Activator.CreateInstance(ControllerType, true);
            ControllerType.GetMethod("Init").Invoke(Controller, new object[] { new List<long> { 11 }, false });
            Form = (Form)Activator.CreateInstance(ControllerType.Assembly.GetType("APMonitor.FormMain"), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { Controller }, null);
            RefreshTimer.Stop();
            Item = ((System.Collections.IList)ControllerType.GetField("_Items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Controller))[0];
            Journal = (global::EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal)Item.GetType().GetField("UserControl").GetValue(Item);
            Form.Show();
        }

        private System.Timers.Timer RefreshTimer => (System.Timers.Timer)ControllerType.GetField("_RefreshTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Controller);

        public object Action(string type, string actionClass = "ActionBase") =>
            Activator.CreateInstance(ControllerType.Assembly.GetType("APMonitor." + actionClass), Enum.Parse(ControllerType.Assembly.GetType("APMonitor.ActionType"), type));

        /// <summary>What the toolbar's button runs (the licence check aside, as the start's own steps are taken by the test).</summary>
        public void Run(object action) => ControllerType.GetMethod("ProcessAction", new[] { action.GetType() }).Invoke(Controller, new[] { action });

        public AutoProcState ItemState => (AutoProcState)Item.GetType().GetField("itemState").GetValue(Item);

        public void Dispose()
        {
            RefreshTimer.Stop();
            ((System.Windows.Forms.Timer)typeof(global::EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal)
                .GetField("_ClientTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Journal))?.Stop();
            (Journal.AutoProcRunner as global::ZvitShared.AutomaticProcessing.IRcvMailProcessorPresenter)?.DisposeUC();
            Form.Dispose();
            // the window system's late answers to the closed window are taken here, not by a later test's modal box
            // (which they closed at once)
            TakeLateAnswers();
            Globals.Ctx = _SavedCtx;
        }

        /// <summary>The window system's late answers to the window taken (a modal box opened before them is closed by them at once).</summary>
        public static void TakeLateAnswers()
        {
            for (DateTime until = DateTime.Now.AddMilliseconds(500); DateTime.Now < until; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
        }
    }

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
                .Serve<IRTFTmpl>("GetHBSDOCSpr", args =>
                {
                    // a table of its own each time, as the server's answer is
                    var kinds = new RTFTmplDS.HBSDOCDataTable();
                    kinds.Columns.Remove(kinds.CHECKEDColumn);
                    return kinds;
                })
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
            using (Serve(control))
            using (var monitor = new Monitor())
            {
                try
                {
                    // the organisation's tab shows its journal (no other page over it)
                    Assert.Same(monitor.Journal, monitor.Journal.Parent.Controls.Cast<Control>().First(c => c.Visible));
                    Control banner = monitor.Journal.Controls.Find("ucStatusBanner", true)[0].Controls[0];
                    // what the start button runs once the licence check has let it through: the certificates' pass,
                    // then the start itself
                    object start = monitor.Action("Start", "StartAction");
                    MethodInfo internalAction = monitor.ControllerType.GetMethod("ProcessActionInternal", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.Null(internalAction.Invoke(monitor.Controller, new[] { start }));
                    Assert.Null(internalAction.Invoke(monitor.Controller, new[] { start }));
                    Assert.Equal(AutoProcState.Started, control.State);
                    Assert.Equal(new List<long> { 11 }, control.GetConfiguredOrgs());
                    Assert.Equal(AutoProcState.Started, monitor.ItemState);
                    monitor.Run(monitor.Action("Update"));
                    Assert.StartsWith("Запущено: admin (" + Environment.MachineName + ")", banner.Text);

                    // the stop button
                    monitor.Run(monitor.Action("StopAll"));
                    Assert.Equal(AutoProcState.Stopped, control.State);
                    Assert.Equal(AutoProcState.Stopped, monitor.ItemState);
                    Assert.StartsWith("Зупинено: admin (", banner.Text);
                }
                finally
                {
                    control.Stop(null);
                    // the service's configuration is kept for the process: the organisation leaves it
                    ((System.Collections.IDictionary)control.GetType().GetField("_Config", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Remove(11L);
                }
            }
        }

        /// <summary>
        /// While an action (Очистити журнал, Старт, ...) waits for the service, the main window shows its wait over
        /// itself, a dimmed copy of what lies under it (a screen copy through user32's GetWindowDC).
        /// </summary>
        [Fact]
        public void TheWaitOverTheMainWindowIsPainted()
        {
            using (Serve(new global::ZvitShared.Mechanics.APServiceControl()))
            using (var monitor = new Monitor())
            {
                System.Exception thrown = null;
                System.Threading.ThreadExceptionEventHandler paint = (s, e) => thrown = thrown ?? e.Exception;
                Application.ThreadException += paint;
                try
                {
                    var wait = (Control)monitor.Form.GetType().GetMethod("ShowWaitControl").Invoke(monitor.Form, new object[] { "Зачекайте" });
                    Monitor.TakeLateAnswers();
                    Assert.Null(thrown);
                    Assert.True(wait.Visible, wait.Parent + " " + monitor.Form.Visible + " " + wait.Bounds);
                }
                finally { Application.ThreadException -= paint; }
            }
        }
    }
}
