using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The correspondence journal (UCCorrespondenceJournal), past the licence check (begun where its Run goes on once the key allows it): the
    /// organisations that have mail are listed, the first is chosen and its messages of the period are asked of the
    /// server's ICorrespodenceJournal and shown.
    /// </summary>
    public class CorrespondenceJournalTests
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
                    case "ActivateControl": case "HideWait": case "SetStatusText": break;
                    case "ShowWait": result = new UserControl(); break;
                    case "GetButtonToolByName": case "GetMenuItemByName": result = new ButtonTool((string)call.Args[0]); break;
                    case "GetStateButtonToolByName": result = new StateButtonTool((string)call.Args[0]); break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheFirstOrganisationsMessagesAreShown()
        {
            var orgs = new DataTable();
            foreach (string column in new[] { "CODE", "NAME", "EDRPOU", "DEPT", "CHILDCOUNT", "FOLDERCODE", "FOLDERIDPARENT", "FOLDERNAME" })
                orgs.Columns.Add(column);
            orgs.Rows.Add(5, "Світанок", "12345678", null, 1, null, null, null);
            var filters = new List<CorrespJrnlFilter>();
            IMainWindow mainWindow = Globals.MainWindow;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            try
            {
                using (new ServedObjects()
                    .Serve<IProtect>("CanProcess", a => new RefusingProtect().CanProcess((long)a[0], (bool)a[1])) // the licence stand-in: refused
                    .Serve<ICorrespodenceJournal>("GetOrgsWithFolders", a => orgs)
                    .Serve<ICorrespodenceJournal>("GetRowsCountCardJournal", a => 1)
                    .Serve<ICorrespodenceJournal>("GetCorrespodenceJournal", a =>
                    {
                        filters.Add((CorrespJrnlFilter)a[0]);
                        var data = new DocJournalDS();
                        data.CARD.AddCARDRow(77, "Лист", DateTime.Today, "0", "0", DateTime.Today, "", DateTime.Today, DateTime.Today, "0", "", "", 0);
                        return data;
                    }))
                {
                    // UCCorrespondenceJournal.Run checks the key itself (CanProcess): begun after it, with what RunPrm does next.
                    var journal = new global::EvreTix.CorrespondenceJournal.UCCorrespondenceJournal(CorrespJournalMode.Incoming);
                    Type type = journal.GetType();
                    type.GetMethod("InitInstance", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(journal, new object[] { DateTime.Today, DateTime.Today });
                    var receiving = global::ZvitShared.AutomaticProcessing.RcvMailProcessor.CreateInstance(Globals.Ctx, journal);
                    receiving.AllowReceiveMail = false; // no mail is received here: its passes would outlive the test
                    type.GetField("_RcvMailProcessorPresenter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .SetValue(journal, receiving);
                    type.GetMethod("LoadSettings", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(journal, null);
                    var tab = new Form();
                    tab.Controls.Add(journal);
                    tab.Show(); // the main window shows its tab
                    journal.RefreshView();
                    Application.DoEvents(); // the count the journal posts to itself

                    Assert.Equal(5L, filters.Last().OrgID);
                    Assert.Equal(DateTime.Today, filters.Last().FromDate);
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(global::EvreTix.CorrespondenceJournal.UCCorrespondenceJournal)
                        .GetField("uGJournal", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(journal);
                    Assert.Equal(77L, Convert.ToInt64(grid.Rows[0].Cells["CODE"].Value));
                    journal.CloseQuery();
                    receiving.DisposeUC(); // its passes would ask the refusing licence long after the test
                    tab.Dispose();
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
            }
        }

        /// <summary>
        /// The mail sent and received (the journal in its correspondence mode, RunMode) from the main window: Підсистеми →
        /// Кореспонденція (mnuCorrespondenceAll) is under the journal's licence, which refuses here, so nothing opens; past
        /// the licence the mode's list is MailBoxTests.ReceivedAndSentMailAndTheReceiptAreListed.
        /// </summary>
        [Fact]
        public void TheMainWindowsCorrespondenceItemIsUnderTheJournalsLicence()
        {
            long firm = Globals.CurrentFirm;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IOrg), "ZvitPublishedObjects.Server.Org, ZvitPublishedObjects", null, null, false);
            try
            {
                using (var main = new ezvit.FormMain())
                {
                    Assert.NotNull(main.GetMenuItemByName("mnuCorrespondenceAll"));
                    Assert.False(main.RunCommand("mnuCorrespondenceAll"));
                    Assert.Empty(main.TabUserControls);
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
            }
        }
    }
}
