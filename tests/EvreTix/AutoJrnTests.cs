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
using ZvitData;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The journal of the automatic processing of mail (UCAutoJrn) from the main window's menu: refreshed, it asks the
    /// server's ICorrespodenceJournal for the firm's operations between its two dates and lists them.
    /// </summary>
    public class AutoJrnTests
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
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheFirmsOperationsBetweenTheDatesAreListed()
        {
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = 4;
            object[] asked = null;
            try
            {
                using (new ServedObjects()
                    .Serve<IJournalEvents>("CurrentEvent", a => null)
                    .Serve<ICorrespodenceJournal>("GetCardOperJrn", a =>
                    {
                        asked = a;
                        var operations = new DocJournalDS.CARDOPJRNDataTable();
                        operations.Rows.Add(operations.NewRow());
                        return operations;
                    }))
                {
                    global::EvreTix.CorrespondenceJournal.UCAutoJrn.Run(Globals.MainWindow);
                    var journal = (global::EvreTix.CorrespondenceJournal.UCAutoJrn)window.Tabs[0];
                    Func<string, object> field = name => typeof(global::EvreTix.CorrespondenceJournal.UCAutoJrn)
                        .GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(journal);
                    var from = (DateTimePicker)field("cbDateBeg");
                    var to = (DateTimePicker)field("cbDateEnd");
                    from.Checked = to.Checked = true;
                    from.Value = new DateTime(2026, 3, 1);
                    to.Value = new DateTime(2026, 3, 31);
                    journal.RefreshView();

                    Assert.Equal(4L, Convert.ToInt64(asked[0]));
                    Assert.Equal(new DateTime(2026, 3, 1), asked[1]);
                    Assert.Equal(new DateTime(2026, 3, 31), asked[2]);
                    Assert.Equal(1, ((BindingSource)field("bsData")).Count);
                    journal.Dispose();
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
            }
        }
    }
}
