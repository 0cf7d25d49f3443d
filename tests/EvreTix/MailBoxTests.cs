using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using Tests.ZvitCorpGUI;
using Tests.ZvitServerData;
using Xunit;
using ZvData;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitPublishedObjects.Server;
using Journal = global::EvreTix.CorrespondenceJournal.UCCorrespondenceJournal;

namespace Tests.EvreTix
{
    /// <summary>
    /// The mail box (the correspondence journal, UCCorrespondenceJournal) against the server's published
    /// ICorrespodenceJournal on the PostgreSQL database of db/pg/create.sh, over the mail operations the mail filters
    /// write (IReps.AddCardJournalOper): the received document is listed as incoming, and the correspondence lists the
    /// file received, the file sent and the receipt matched to the sent document, newest first.
    /// </summary>
    public class MailBoxTests
    {
        private const long Org = 900000761, Received = 900000761, Sent = 900000762;
        private static readonly DateTime Day = new DateTime(2001, 2, 3);

        private sealed class MainWindow : RealProxy
        {
            public MainWindow() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    case "ActivateControl": case "HideWait": case "SetStatusText": break;
                    case "ShowWait": result = new UserControl(); break;
                    case "GetButtonToolByName": case "GetMenuItemByName": result = new ButtonTool((string)call.Args[0]); break;
                    case "GetStateButtonToolByName": result = new StateButtonTool((string)call.Args[0]); break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        static MailBoxTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(ICorrespodenceJournal), typeof(CorrespodenceJournal).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>The journal's rows as the grid shows them, in the mode, for the test's day.</summary>
        private static List<UltraGridRow> Shown(CorrespJournalMode mode)
        {
            var journal = new Journal(mode);
            BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(Journal).GetMethod("InitInstance", hidden).Invoke(journal, new object[] { Day, Day });
            var receiving = global::ZvitShared.AutomaticProcessing.RcvMailProcessor.CreateInstance(Globals.Ctx, journal);
            receiving.AllowReceiveMail = false; // no mail is received here
            typeof(Journal).GetField("_RcvMailProcessorPresenter", hidden).SetValue(journal, receiving);
            typeof(Journal).GetMethod("LoadSettings", hidden).Invoke(journal, null);
            using (var tab = new Form())
            {
                tab.Controls.Add(journal);
                tab.Show();
                journal.RefreshView();
                Application.DoEvents();
                var rows = ((UltraGrid)typeof(Journal).GetField("uGJournal", hidden).GetValue(journal)).Rows.Cast<UltraGridRow>().ToList();
                journal.CloseQuery();
                receiving.DisposeUC();
                return rows;
            }
        }

        [Fact]
        public void ReceivedAndSentMailAndTheReceiptAreListed()
        {
            System.Transactions.Transaction.Current = null;
            DB.ExecuteNC("DELETE FROM CARD WHERE CODE IN (@r, @s)", "r", Received, "s", Sent);
            DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '90000761', 'Поштова скринька')", "org", Org);
            DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, MOVETYPE, DOCNAME) VALUES (@r, @org, @in, 'Лист партнера'), (@s, @org, @out, 'Звіт')",
                "r", Received, "s", Sent, "org", Org, "in", (int)DocMoveType.Input, "out", (int)DocMoveType.Output);
            IReps reps = new Reps();
            reps.AddCardJournalOper(Received, "in.p7s", OperFileType.TransportMessage, DocSendStt.Received, null, null, null, null, "12345678", "partner@ukr.net", "test", receptDate: Day.AddHours(9));
            reps.AddCardJournalOper(Sent, "out.p7s", OperFileType.TransportMessage, DocSendStt.Sended, null, null, null, null, "12345678", "partner@ukr.net", "test", receptDate: Day.AddHours(10));
            reps.AddCardJournalOper(Sent, "kvt1.p7s", OperFileType.TransportMessage, DocSendStt.DoveDelivered, null, null, 1, null, "12345678", "partner@ukr.net", "test", receptDate: Day.AddHours(11));

            IMainWindow mainWindow = Globals.MainWindow;
            Globals.MainWindow = (IMainWindow)new MainWindow().GetTransparentProxy();
            try
            {
                using (new ServedObjects().Serve<IProtect>("CanProcess", a => new RefusingProtect().CanProcess((long)a[0], (bool)a[1])))
                {
                    UltraGridRow incoming = Assert.Single(Shown(CorrespJournalMode.Incoming));
                    Assert.Equal(Received, Convert.ToInt64(incoming.Cells["CODE"].Value));

                    List<UltraGridRow> mail = Shown(CorrespJournalMode.Correspondence);
                    Assert.Equal(new[] { "kvt1.p7s", "out.p7s", "in.p7s" }, mail.Select(r => (string)r.Cells["FILENAME"].Value));
                    Assert.Equal(Sent, Convert.ToInt64(mail[0].Cells["CARDCODE"].Value));
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
            }
        }
    }
}
