using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using ezvit;
using Tests.Station;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitDocFlowGUI.Comparison;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitServerData;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The comparisons of the firm's documents with the tax office's registers, opened as their menu items run them
    /// (past the licence's check) and refreshed with Оновити over the server's Comparison and the PostgreSQL test
    /// database: ЄРПН lists the period's total and its days of the counters of the tax invoices (a day whose counts
    /// differ is told as documents missing); ЄРАН (пальне), whose fuel excise documents have no table, lists none.
    /// </summary>
    public class ComparisonERPNTests
    {
        // The organisation of this test's counters, far above what the sequences hand out.
        private const long Org = 950000461;

        [Fact]
        public void TheRefreshListsThePeriodsCountersAndTellsTheMissingDocuments()
        {
            Refreshed<UCComparisonERPN>(UCComparisonERPN.Run, comparison =>
            {
                UltraGridRow total = Assert.Single(Grid(comparison, "gridMain").Rows);
                Assert.Equal(new[] { 3, 2 }, new[] { "REALCNT", "REQCNT" }.Select(c => Convert.ToInt32(total.Cells[c].Value)));
                UltraGridRow day = Assert.Single(Grid(comparison, "gridDetail").Rows);
                Assert.Equal(DateTime.Today.AddDays(-1), Convert.ToDateTime(day.Cells["FORDATE"].Value));
                Assert.True(Label(comparison, "uLbl2").Visible);
                Assert.StartsWith("Для отримання актуальних витягів із ЄРПН  та документів", Label(comparison, "uLbl3").Text);
                // За період: the month's choice takes the place of the interval's dates
                Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(comparison, "ultraOptionSet1").CheckedIndex = 0;
                Assert.True(Field<Control>(comparison, "uCmbMonth").Enabled);
                Assert.False(Field<Control>(comparison, "uDTEditorBegin").Enabled);
            });
        }

        [Fact]
        public void TheERANRefreshListsNoCountersOfTheTaxInvoices()
        {
            Refreshed<UCComparisonERAN>(UCComparisonERAN.Run, comparison =>
            {
                Assert.Empty(Grid(comparison, "gridMain").Rows);
                Assert.Empty(Grid(comparison, "gridDetail").Rows);
            });
        }

        /// <summary>
        /// Відправити запити СМКОР в ЄРПН на дату while another user (2) holds the firm's receiving of the mail through the
        /// server's ZMail: the send is refused with the view's own message; once that user frees it, the send goes on to
        /// its own answer, and the lock it took to look is free again.
        /// </summary>
        [Fact]
        public void TheSMKORSendIsRefusedWhileAnotherUserReceivesTheMail()
        {
            Refreshed<UCComparisonERPN>(UCComparisonERPN.Run, comparison =>
            {
                var told = new List<string>();
                IMainWindow main = Globals.MainWindow;
                Globals.MainWindow = (IMainWindow)new Telling(main, told).GetTransparentProxy();
                var other = new global::ZvitPublishedObjects.Server.ZMail();
                Guid session = Guid.NewGuid();
                MethodInfo process = typeof(UCComparisonERPN).GetMethod("ProcessAction", BindingFlags.Instance | BindingFlags.NonPublic);
                try
                {
                    Assert.True(other.LockRcvThreads(RcvMethod.FTP, Org, 2L, session));
                    process.Invoke(comparison, new object[] { UCComparisonERPN.DocActions.SMKORList });
                    Assert.Equal("Увага! Виконується прийом та обробка пошти,\nобов'язково дочекайтесь завершення операції.", Assert.Single(told));
                    other.UnlockRcvThreads(RcvMethod.FTP, Org, session);
                    process.Invoke(comparison, new object[] { UCComparisonERPN.DocActions.SMKORList });
                    Assert.Equal(2, told.Count);
                    Assert.DoesNotContain("Увага!", told[1]);
                    Assert.True(other.LockRcvThreads(RcvMethod.FTP, Org, 2L, session));
                    Assert.True(other.LockRcvThreads(RcvMethod.LocalFolder, Org, 2L, session));
                }
                finally
                {
                    other.UnlockRcvThreads(RcvMethod.FTP, Org, session);
                    other.UnlockRcvThreads(RcvMethod.LocalFolder, Org, session);
                    Globals.MainWindow = main;
                }
            });
        }

        /// <summary>
        /// Відправити запити в ЄРПН for a day whose counters have no count of the register's answer yet (CNTREQ empty):
        /// the day is collected for a request by date and the send goes on to the firm's VAT number (none here, and the
        /// user's answer stops it), instead of failing on the empty count.
        /// </summary>
        [Fact]
        public void TheSendCollectsADayWithoutTheAnswersCount()
        {
            Refreshed<UCComparisonERPN>(UCComparisonERPN.Run, comparison =>
            {
                IZvData db = DataFactory.GetZInterface<IZvData>();
                using (DbConnection con = db.NewConnect())
                    db.Execute(con, "UPDATE DOCREGCOUNTER SET CNTREQ = NULL WHERE IDORG = @org", "org", Org);
                Field<DevExpress.XtraEditors.SimpleButton>(comparison, "uBtnRefresh").PerformClick();
                Assert.Equal(DBNull.Value, Assert.Single(Grid(comparison, "gridDetail").Rows).Cells["CNTREQ"].Value);
                var told = new List<string>();
                IMainWindow main = Globals.MainWindow;
                Globals.MainWindow = (IMainWindow)new Telling(main, told).GetTransparentProxy();
                try
                {
                    typeof(UCComparisonERPN).GetMethod("ProcessAction", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(comparison, new object[] { UCComparisonERPN.DocActions.Send });
                }
                finally
                {
                    Globals.MainWindow = main;
                }
                Assert.Equal("Не вказаний номер платника ПДВ у карточці підприємства. Продовжити?", Assert.Single(told));
            });
        }

        /// <summary>
        /// The view's next actions (its formatted link label) are painted whole: every pixel a plain drawing of the
        /// label's text inks, the label inks too (clipped to misplaced measures, it painted only a few letters of each word).
        /// </summary>
        [Fact]
        public void TheNextActionsArePaintedWhole()
        {
            Refreshed<UCComparisonERPN>(UCComparisonERPN.Run, comparison =>
            {
                var actions = Field<Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel>(comparison, "uFLink");
                Assert.Contains("Стан зупинених у реєстрації ПН та РК (СМКОР)", actions.Text);
                var painted = new Bitmap(actions.Width, actions.Height);
                actions.DrawToBitmap(painted, new Rectangle(Point.Empty, actions.Size));
                var plain = new Bitmap(actions.Width, actions.Height);
                using (Graphics graphics = Graphics.FromImage(plain))
                {
                    graphics.Clear(actions.BackColor);
                    graphics.DrawString(actions.Text, actions.Font, Brushes.Black, actions.ClientRectangle);
                }
                int background = actions.BackColor.ToArgb(), inked = 0, missing = 0;
                for (int x = 0; x < plain.Width; x++)
                    for (int y = 0; y < plain.Height; y++)
                        if (plain.GetPixel(x, y).ToArgb() != background)
                        {
                            inked++;
                            if (painted.GetPixel(x, y).ToArgb() == background)
                                missing++;
                        }
                Assert.True(inked > 0 && missing < inked / 20, missing + " of the " + inked + " inked pixels are not painted");
            });
        }

        // The main window, its messages to the user kept and answered OK.
        private sealed class Telling : System.Runtime.Remoting.Proxies.RealProxy
        {
            private readonly IMainWindow _Main;
            private readonly List<string> _Told;
            public Telling(IMainWindow main, List<string> told) : base(typeof(IMainWindow)) { _Main = main; _Told = told; }

            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                if (call.MethodName == "SafeMsgBox")
                    _Told.Add((string)call.Args[0]);
                object result = call.MethodName == "SafeMsgBox" ? DialogResult.OK : call.MethodBase.Invoke(_Main, call.Args);
                return new System.Runtime.Remoting.Messaging.ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Yesterday's counters of the organisation (3 registered tax invoices, 2 by the register's answer, no query),
        /// the view opened by its Run and its Оновити clicked; the check gets the view.
        /// </summary>
        private static void Refreshed<T>(Action run, Action<T> check) where T : UserControl
        {
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM DOCREGCOUNTER WHERE IDORG = @org", "org", Org);
                db.Execute(con, "INSERT INTO DOCREGCOUNTER (IDORG, FORDATE, CNTREAL, CNTREQ) VALUES (@org, @day, 3, 2)",
                    "org", Org, "day", DateTime.Today.AddDays(-1));
            }
            Ctx oldCtx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = Org };
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IOrg>((method, args) =>
                    {
                        if (method == "GetOrgDateBeg")
                            return new DateTime(2020, 1, 1);
                        // the firm's card: no VAT number
                        if (method == "GetOrgFieldsByCode")
                            return null;
                        var orgs = new global::ZvitData.OrgDS();
                        orgs.OrgShortList.AddOrgShortListRow(0, Org, "", "12345678", "First Ltd", "First");
                        return orgs;
                    });
                    services.Add<IProtect>((method, args) => method == "GetInstalledHWKeys" ? new List<uint>() : (object)false);
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection()
                        : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>>() : null);
                    var reps = new global::ZvitPublishedObjects.Server.Reps();
                    services.Add<IReps>((method, args) => typeof(IReps).GetMethod(method).Invoke(reps, args));
                    var mail = new global::ZvitPublishedObjects.Server.ZMail();
                    services.Add<IZMail>((method, args) => typeof(IZMail).GetMethod(method).Invoke(mail, args));
                    var journal = new global::ZvitPublishedObjects.Server.JournalEvents();
                    services.Add<IJournalEvents>((method, args) => typeof(IJournalEvents).GetMethod(method).Invoke(journal, args));
                    // the server's Comparison, its tables as the TCP channel hands them over (the binary formatter)
                    var server = new global::ZvitPublishedObjects.Server.Comparison();
                    services.Add<IComparison>((method, args) =>
                    {
                        object answer = typeof(IComparison).GetMethod(method).Invoke(server, args);
                        if (!(answer is DataTable))
                            return answer;
                        var stream = new System.IO.MemoryStream();
                        var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        formatter.Serialize(stream, answer);
                        stream.Position = 0;
                        return formatter.Deserialize(stream);
                    });
                    using (var main = new FormMain())
                    {
                        main.Show();
                        // what the menu item runs once CanRunModule allows Comparison
                        run();
                        var comparison = Assert.IsType<T>(Assert.Single(main.TabUserControls));
                        Field<DevExpress.XtraEditors.SimpleButton>(comparison, "uBtnRefresh").PerformClick();
                        check(comparison);
                    }
                }
            }
            finally
            {
                Globals.Ctx = oldCtx;
                using (DbConnection con = db.NewConnect())
                    db.Execute(con, "DELETE FROM DOCREGCOUNTER WHERE IDORG = @org", "org", Org);
            }
        }

        private static UltraGrid Grid(UserControl comparison, string name) { return Field<UltraGrid>(comparison, name); }

        private static UltraLabel Label(UserControl comparison, string name) { return Field<UltraLabel>(comparison, name); }

        private static TField Field<TField>(UserControl comparison, string name)
        {
            return (TField)comparison.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(comparison);
        }
    }
}
