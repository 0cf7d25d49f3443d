using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitDocFlowGUI.Comparison;
using ZvitInterface;
using ZvitShared.Helpers;
using Tests.ZvitCorpGUI;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The comparison of the firm's documents with the tax office's register (ERPN): for the period the server counts
    /// the documents of both by day; a day whose extract came after it but whose counts differ is told as documents
    /// missing, to be asked of the register.
    /// </summary>
    public class ComparisonERPNTests
    {
        // The main window: the subsystem's colour, its wait panel and its menu's tools, made as they are asked.
        private sealed class MainWindow : RealProxy
        {
            public MainWindow() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object value;
                switch (call.MethodName)
                {
                    case "GetSubSysColor": value = Color.LightBlue; break;
                    case "GetLeftPartWidth": value = 200; break;
                    case "ShowWait": value = new UserControl(); break;
                    case "HideWait": value = null; break;
                    case "GetMenuItemByName": value = new ButtonTool((string)call.Args[0]); break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void ADayWhoseCountsDifferIsToldAsDocumentsMissing()
        {
            DateTime day = DateTime.Today.AddDays(-1);
            var details = new DataTable();
            foreach (string column in new[] { "FORDATE", "SENDDATE" })
                details.Columns.Add(column, typeof(DateTime));
            foreach (string column in new[] { "ANSWERCODE", "ANSWERCODESMKOR", "REQCODE" })
                details.Columns.Add(column, typeof(long));
            details.Columns.Add("CNTACTUAL", typeof(bool));
            details.Columns.Add("ISFILL", typeof(int));
            // The extract of the day came the day after it (current), but the counts of the firm and the register differ.
            details.Rows.Add(day, day.AddDays(1).AddHours(10), 7L, DBNull.Value, 3L, false, 0);
            var counters = new DataTable();
            counters.Columns.Add("ROUTE", typeof(int));
            counters.Columns.Add("REALCNT", typeof(int));
            counters.Rows.Add(2, 5);

            IMainWindow oldWindow = Globals.MainWindow;
            Ctx oldCtx = Globals.Ctx;
            Globals.MainWindow = (IMainWindow)new MainWindow().GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            try
            {
                using (new ServedObjects()
                    .Serve<IOrg>("GetOrgDateBeg", a => new DateTime(2020, 1, 1))
                    .Serve<IReps>("GetPeriodList", a => new List<PeriodInfo>())
                    // the user's roles set nothing for the mail, so it may receive it
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => null)
                    .Serve<IComparison>("UpdateStopAtRegInProd", a => null)
                    .Serve<IComparison>("GetCardcodesToConvert", a => new List<long>())
                    .Serve<IComparison>("GetRegStatCounters", a => counters)
                    .Serve<IComparison>("GetRegStatCountersDetail", a => details)
                    .Serve<IComparison>("CheckDocSMKOR", a => { a[1] = false; return false; }))
                using (var form = new Form())
                {
                    var comparison = new UCComparisonERPN { Dock = DockStyle.Fill };
                    form.Controls.Add(comparison);
                    form.Show();
                    comparison.RefreshView();

                    UltraLabel told = Label(comparison, "uLbl3"), missing = Label(comparison, "uLbl2"), extract = Label(comparison, "uLblNoActual");
                    Assert.True(told.Visible);
                    Assert.StartsWith("Для отримання документів, яких не вистачає", told.Text);
                    Assert.True(missing.Visible);
                    Assert.False(extract.Visible);
                }
            }
            finally
            {
                Globals.MainWindow = oldWindow;
                Globals.Ctx = oldCtx;
            }
        }

        private static UltraLabel Label(UCComparisonERPN comparison, string name)
        {
            return (UltraLabel)typeof(UCComparisonERPN).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(comparison);
        }
    }
}
