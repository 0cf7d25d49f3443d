/*
 * Checks the overdue-form warning against real FORM rows and captures the warning through a
 * recording proxy in place of the main window. The static constructor registers
 * SingleDbStartupConnect for IStartupConnect before the test body runs. The test rewrites two FORM
 * rows, swaps Globals.MainWindow for the proxy, calls CheckOverdueForms twice, and restores the
 * previous window in finally so other tests sharing the global see it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// Before a report is printed the editor warns of its form being out of date (UCDocEdit2.PrintDocument's IsOverdueDoc:
    /// DocManager.CheckOverdueForms), on the PostgreSQL database through the server's Reps: a form whose cancellation
    /// date has passed is named in the warning, a current one gives none.
    /// </summary>
    public class ReportPrintOverdueTests
    {
        /// <summary>
        /// Fake main window built on a remoting proxy: every interface call arrives in Invoke, so
        /// only the members handled there need any code.
        /// </summary>
        private sealed class MainWindow : RealProxy
        {
            public readonly List<string> Messages = new List<string>();
            public MainWindow() : base(typeof(global::ZvitClientInterface.IMainWindow)) { }
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // Any member other than SafeMsgBox answers with a NotSupportedException, so an
                // unexpected call fails the test instead of passing silently.
                if (call.MethodName != "SafeMsgBox")
                    return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                // The first argument is taken as the message text; answering OK lets the caller
                // carry on as if the user had confirmed.
                Messages.Add((string)call.Args[0]);
                return new ReturnMessage(DialogResult.OK, null, 0, call.LogicalCallContext, call);
            }
        }

        static ReportPrintOverdueTests()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void AFormPastItsCancellationIsNamedInTheWarning()
        {
            // Clears the ambient transaction so the setup statements do not enlist in one left on
            // this thread.
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                // Deleting first makes the insert repeatable after an earlier run.
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (900000168, 900000169)");
                // One form's DATEEND is yesterday and the other's is NULL, so only the first
                // counts as past its cancellation.
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME, DATEEND) VALUES (900000168, 'T0100168', 'Скасований', @past), (900000169, 'T0100169', 'Чинний', NULL)",
                    "past", DateTime.Today.AddDays(-1));
            }
            var window = new MainWindow();
            global::ZvitClientInterface.IMainWindow previous = Globals.MainWindow;
            Globals.MainWindow = (global::ZvitClientInterface.IMainWindow)window.GetTransparentProxy();
            try
            {
                // With only the current form there should be no message at all.
                global::EvreTix.Doc.DocManager.CheckOverdueForms(new long[] { 900000169 });
                Assert.Empty(window.Messages);

                // With both forms there should be exactly one message, naming the cancelled form
                // by CHARCODE and NAME and leaving the current one out.
                global::EvreTix.Doc.DocManager.CheckOverdueForms(new long[] { 900000168, 900000169 });
                string warning = Assert.Single(window.Messages);
                Assert.Contains("T0100168 Скасований", warning);
                Assert.DoesNotContain("T0100169", warning);
            }
            finally
            {
                Globals.MainWindow = previous;
            }
        }
    }
}
