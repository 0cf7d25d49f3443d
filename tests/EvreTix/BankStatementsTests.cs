/*
 * Checks that the bank statements register, refreshed over the server's AppendixRD, shows only the
 * firm's own live bank statement, with its attached file beneath it. The test registers the
 * startup connection and AppendixRD types, clears old rows, then inserts four cards with their
 * RDCARD rows and one RDAPPENDIX row. It swaps the main window and current firm, serves the
 * licence, period, status and firm start calls through ServedObjects, then builds the register
 * directly, refreshes it and reads its private files grid. The finally block restores both
 * globals; the inserted rows stay until the next run's deletes.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The register of bank statements (BankST.UCBankStatements), past its module's licence check: refreshed, it asks
    /// the server's IAppendixRD for the firm's statements of its period and shows them.
    /// </summary>
    public class BankStatementsTests
    {
        /// <summary>
        /// Proxy for IMainWindow that answers the calls the register makes: ShowWait returns a new
        /// object, GetLeftPartWidth returns 200, and the tool and menu lookups build a ButtonTool
        /// named after their argument. Any other member returns a NotSupportedException, so an
        /// unexpected call fails the test.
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
                    case "ActivateControl": case "ApplySubSysSubColor": case "HideWait": case "SetMenuItemCaption": break;
                    case "ShowWait": result = new object(); break;
                    case "GetSubSysColor": result = System.Drawing.Color.White; break;
                    case "GetLeftPartWidth": result = 200; break;
                    case "GetButtonToolByName": case "GetMenuItemByName": result = new ButtonTool((string)call.Args[0]); break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>Over the server's AppendixRD on PostgreSQL: the register of its first dates (up to today) shows the
        /// firm's bank statement of today with its file under it; a document of another kind, one in the recycle bin
        /// and another firm's stay out.</summary>
        [Fact]
        public void TheServersStatementsOfThePeriodAreShownWithTheirFiles()
        {
            // Registered inside the test, before anything asks for IStartupConnect or IAppendixRD.
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IAppendixRD), typeof(global::ZvitPublishedObjects.Server.AppendixRD).AssemblyQualifiedName, null, null, false);
            System.Transactions.Transaction.Current = null;
            const long Firm = 900000185;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (var con = db.NewConnect())
            {
                // Removes the attachments and the cards of the firm and of the next code, which
                // the other firm's card uses, so leftovers from an earlier run cannot add rows.
                db.Execute(con, "DELETE FROM RDAPPENDIX WHERE IDORG = @org", "org", Firm);
                db.Execute(con, "DELETE FROM CARD WHERE IDORG IN (@org, @other)", "org", Firm, "other", Firm + 1);
                DateTime date = DateTime.Today;
                // Each tuple is card code, organisation, CHARCODE and INTRASH. Card Firm+1 is the
                // firm's live BANK_ST, Firm+2 has another template, Firm+3 is a BANK_ST in the
                // trash and Firm+4 is a BANK_ST of firm Firm+1, so only Firm+1 should pass the
                // register's filters.
                foreach (var d in new[] { Tuple.Create(Firm + 1, Firm, "BANK_ST", 0), Tuple.Create(Firm + 2, Firm, "ACT_01", 0), Tuple.Create(Firm + 3, Firm, "BANK_ST", 1), Tuple.Create(Firm + 4, Firm + 1, "BANK_ST", 0) })
                {
                    db.Execute(con, "INSERT INTO CARD (CODE, IDORG, DOCNAME, INTRASH) VALUES (@card, @org, 'Виписка', @trash)", "card", d.Item1, "org", d.Item2, "trash", d.Item4);
                    db.Execute(con, "INSERT INTO RDCARD (CARDCODE, IDORG, CHARCODE, DOCDATE, NUM) VALUES (@card, @org, @tmpl, @date, '7')", "card", d.Item1, "org", d.Item2, "tmpl", d.Item3, "date", date);
                }
                // Only the expected statement gets a file, dated today like the cards.
                db.Execute(con, "INSERT INTO RDAPPENDIX (CARDCODE, IDORG, FILENAME, IMPDATE) VALUES (@card, @org, 'statement.xml', @date)", "card", Firm + 1, "org", Firm, "date", date);
            }
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = Firm;
            try
            {
                // The served calls return false for every module check, one period entry for month
                // 3, an empty status table and a fixed firm start date.
                using (new ServedObjects()
                    .Serve<IProtect>("CanRunModule", a => false) // the licence stand-in: every module refused
                    .Serve<IReps>("GetPeriodList", a => new List<PeriodInfo> { new PeriodInfo { PerType = EPeriodType.None, PerMonth = 3, PerMonthBeg = 3, PerName = "Березень", PerDesc = "Березень" } })
                    .Serve<IReps>("GetCardSttNames", a => new global::ZvitData.DocJournalDS.CARDSENDSTTDataTable())
                    .Serve<IOrg>("GetOrgDateBeg", a => new DateTime(2020, 1, 1)))
                {
                    // UCBankStatements.Run checks the Bank module's licence itself: begun after it, with the register it makes.
                    var register = new global::EvreTix.BankST.UCBankStatements();
                    // RefreshView runs the query that fills the files grid.
                    register.RefreshView();

                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(global::EvreTix.BankST.UCBankStatements)
                        .GetField("uGridFiles", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    // Single over the top-level rows: the other three cards must be filtered out.
                    var statement = Assert.Single(grid.Rows);
                    Assert.Equal(Firm + 1, Convert.ToInt64(statement.Cells["CODE"].Value));
                    // The attached file must be the only row of the statement's first child band.
                    Assert.Equal("statement.xml", Assert.Single(statement.ChildBands[0].Rows).Cells["FILENAME"].Value);
                    register.Dispose();
                }
            }
            finally
            {
                // The inserted rows are not deleted here; the deletes at the start of the next run
                // remove them.
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
            }
        }
    }
}
