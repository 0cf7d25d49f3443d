/*
 * Opens the primary-document register UCPDRst2 for 15 March 2026 with a monthly period and checks
 * the date range it asks for and the rows it shows. Globals get a proxy main window and a detached
 * context for the test firm, then two documents are written to the database, one in March and one
 * in April. ServedObjects forwards the register's list and count calls to a real RTFs server and
 * records each parameter object passed. The last recorded call must span March only, and the
 * grid's binding source must hold only the March document. The previous globals are restored
 * afterwards.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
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
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The register of primary documents (UCPDRst2) opened for a date: it asks the server's IRTFs.GetGalsaRix2 (RTFs over the
    /// PostgreSQL test database) for the firm's documents of that date's month and shows them, not those of the next month.
    /// </summary>
    public class PDRegisterPeriodTests
    {
        // The firm's and its documents' codes, far above what the sequences hand out.
        private const long Firm = 920000856, Card = 920000856;

        /// <summary>
        /// A transparent proxy for IMainWindow that answers only the three calls the register makes
        /// on the main window.
        /// </summary>
        private sealed class MainWindow : RealProxy
        {
            public MainWindow() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    // A new ButtonTool named as asked, so tool lookups never return null.
                    case "GetButtonToolByName": case "GetMenuItemByName": result = new ButtonTool((string)call.Args[0]); break;
                    case "GetSubSysColor": result = Color.White; break;
                    // Any other call fails, naming the method, so an unexpected use of the main
                    // window shows up.
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheRegisterShowsTheDocumentsOfTheMonthOfItsDate()
        {
            // The current globals are kept so the finally block can put them back for other tests.
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            Globals.MainWindow = (IMainWindow)new MainWindow().GetTransparentProxy();
            long firm = Globals.CurrentFirm;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = Firm };
            Globals.CurrentFirm = Firm;
            var asked = new List<RTFGalsaRixParams>();
            // Clears any ambient transaction, then removes the firm's rows from an earlier run.
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE IDORG = @org", "org", Firm);
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Firm);
            // Number 12 dated 15 March and number 13 dated 2 April; the second lies in the next
            // month and must not be listed.
            foreach (var doc in new[] { Tuple.Create(Card, "12", new DateTime(2026, 3, 15)), Tuple.Create(Card + 1, "13", new DateTime(2026, 4, 2)) })
            {
                global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, DOCNAME, SENDSTT, INTRASH) VALUES (@card, @org, 'Акт', 0, 0)", "card", doc.Item1, "org", Firm);
                global::ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, PARTCODE, CHARCODE, NUM, DOCDATE) VALUES (@card, @org, @route, @part, 'AKT1', @num, @date)",
                    "card", doc.Item1, "org", Firm, "route", (int)RTFDocRoute.Incoming, "part", (int)RTFDocPart.Primary, "num", doc.Item2, "date", doc.Item3);
            }
            var server = new global::ZvitPublishedObjects.Server.RTFs();
            try
            {
                // Sign settings and document types are served empty; the count call reaches the
                // server through the interface's method by reflection.
                using (new ServedObjects()
                    .Serve<ISignSettings>("GetSignInfoList", a => new SignInfo[0])
                    .Serve<IRTFTmpl>("GetHBSDOCSpr", a => new RTFTmplDS.HBSDOCDataTable())
                    .Serve<IRTFs>("GetGalsaRixCount", a => typeof(IRTFs).GetMethod("GetGalsaRixCount").Invoke(server, a))
                    .Serve<IRTFs>("GetGalsaRix2", a =>
                    {
                        // Every parameter object is kept, so the one from the refresh can be
                        // checked after it.
                        asked.Add((RTFGalsaRixParams)a[0]);
                        return server.GetGalsaRix2((RTFGalsaRixParams)a[0], (PDRstFilter)a[1]);
                    }))
                {
                    var view = new global::EvreTix.RTFDoc.UCPDRst2(RstRunType.Primary);
                    view.SetParams(new global::EvreTix.RTFDoc.GalsaRixHandlerParams { PerDate = new DateTime(2026, 3, 15), PerChkType = global::EvreTix.RTFDoc.PeriodChkType.pctMonth,
                        RstConfigItem = new global::EvreTix.RTFDoc.RstConfigItem { RstPart = RTFDocPart.Primary, DocTypeCode = -1, RstRoute = RTFDocRoute.Incoming } });
                    view.RefreshView();

                    // The last call is the one RefreshView made.
                    RTFGalsaRixParams prms = asked[asked.Count - 1];
                    Assert.Equal(Firm, prms.IDOrg);
                    // From 15 March with a monthly period, the range begins on 1 March and ends on
                    // 1 April, which leaves 2 April out.
                    Assert.Equal(new DateTime(2026, 3, 1), prms.DateBeg);
                    Assert.Equal(new DateTime(2026, 4, 1), prms.DateEnd);
                    // The register's private binding source holds the rows the grid shows.
                    var rows = (BindingSource)typeof(global::EvreTix.RTFDoc.UCPDRst2).GetField("bsRst", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    Assert.Equal(new[] { "12" }, rows.Cast<System.Data.DataRowView>().Select(r => r["NUM"]).ToArray());
                    view.Dispose();
                }
            }
            finally
            {
                // Restored in finally so a failed assertion does not leave the proxy and test firm
                // in the globals.
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
            }
        }
    }
}
