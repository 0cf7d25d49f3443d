/*
 * Checks that the mail-processing journal, opened through a proxy main window, lists only the
 * firm's operations whose dates fall inside its checked date range. The test writes a card and two
 * operations into the database through the server's Reps. It then swaps Globals.MainWindow and
 * Globals.CurrentFirm for its own values, runs the journal, sets its private date pickers by
 * reflection, refreshes it and reads the one row from its binding source. The finally block
 * restores both globals and deletes the rows it added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The journal of the automatic processing of mail (UCAutoJrn) from the main window's menu: refreshed, it asks the
    /// server's ICorrespodenceJournal (PostgreSQL, db/pg/create.sh) for the firm's operations between its two dates and lists them.
    /// </summary>
    public class AutoJrnTests
    {
        /// <summary>
        /// Registers SingleDbStartupConnect as the type behind IStartupConnect in the configuration
        /// provider; a static constructor runs once, before the first test of the class.
        /// </summary>
        static AutoJrnTests()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// Proxy for IMainWindow that answers only the calls the journal makes here. LinkControl
        /// records the opened control in Tabs, get_TabUserControls returns an array copy of them,
        /// two calls are ignored and GetSubSysColor returns white. Any other member returns a
        /// NotSupportedException, so an unexpected call fails the test instead of yielding null.
        /// </summary>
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

        /// <summary>The firm's operations of CARDJOURNALOPER (as the mail filters write them) come from the server's CorrespodenceJournal.</summary>
        [Fact]
        public void TheFirmsOperationsBetweenTheDatesAreListed()
        {
            // One code serves as both firm and card; the rows for this card are deleted before the
            // inserts and again in finally, so a run that failed halfway does not disturb the next
            // one.
            const long Firm = 900000771, Card = 900000771;
            // With no ambient transaction, the statements below are not enlisted in one left on
            // this thread.
            System.Transactions.Transaction.Current = null;
            // Operations are deleted before the card they refer to; the card is then inserted
            // fresh with the firm's id and the output move type.
            ZvData.DB.ExecuteNC("DELETE FROM CARDJOURNALOPER WHERE CARDCODE = @card", "card", Card);
            ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", Card);
            ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, MOVETYPE, DOCNAME) VALUES (@card, @firm, @out, 'Звіт')", "card", Card, "firm", Firm, "out", (int)DocMoveType.Output);
            IReps reps = new global::ZvitPublishedObjects.Server.Reps();
            // The first operation's reception date is the last day of the range set below, the
            // second's is the day after with another status, so only out.p7s should be listed.
            reps.AddCardJournalOper(Card, "out.p7s", OperFileType.TransportMessage, DocSendStt.Sended, null, null, null, null, "12345678", "partner@ukr.net", "test", receptDate: new DateTime(2026, 3, 31, 10, 0, 0));
            reps.AddCardJournalOper(Card, "kvt.p7s", OperFileType.TransportMessage, DocSendStt.DoveDelivered, null, null, 1, null, "12345678", "partner@ukr.net", "test", receptDate: new DateTime(2026, 4, 1, 9, 0, 0));
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            var window = new MainWindow();
            // Globals.MainWindow is swapped for the proxy before Run, because Run links its
            // control to that window.
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = Firm;
            try
            {
                global::EvreTix.CorrespondenceJournal.UCAutoJrn.Run(Globals.MainWindow);
                var journal = (global::EvreTix.CorrespondenceJournal.UCAutoJrn)window.Tabs[0];
                // Reads a private instance field of the journal by name; used for the date pickers
                // and the binding source.
                Func<string, object> field = name => typeof(global::EvreTix.CorrespondenceJournal.UCAutoJrn)
                    .GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(journal);
                var from = (DateTimePicker)field("cbDateBeg");
                var to = (DateTimePicker)field("cbDateEnd");
                // Both pickers are checked and span one month; the refresh is expected to use this
                // range, leaving out the operation dated after its end.
                from.Checked = to.Checked = true;
                from.Value = new DateTime(2026, 3, 1);
                to.Value = new DateTime(2026, 3, 31);
                journal.RefreshView();

                // Single fails the test when the binding source holds no rows or more than one.
                var row = (System.Data.DataRowView)((BindingSource)field("bsData")).Cast<object>().Single();
                // CARDCODE is converted to long so the comparison does not depend on the column's
                // numeric type.
                Assert.Equal(new object[] { "out.p7s", Card, "Звіт" }, new[] { row["FILENAME"], Convert.ToInt64(row["CARDCODE"]), row["DOCNAME"] });
                journal.Dispose();
            }
            finally
            {
                // Globals are restored before the cleanup deletes, so a failing delete still
                // leaves them as they were.
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
                ZvData.DB.ExecuteNC("DELETE FROM CARDJOURNALOPER WHERE CARDCODE = @card", "card", Card);
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", Card);
            }
        }
    }
}
