/*
 * Checks that the automatic processing view for the certification centre's documents lists the
 * firm's incoming act of the current month. The test inserts a CARD and an RDCARD row for one
 * organisation code. It swaps the main window, current firm, user id and the configuration
 * provider, which serves IReps from an in-process Reps, then runs the view and reads its private
 * grid by reflection. The finally block restores each swapped value and removes the settings
 * folder the view wrote for the temporary user.
 */
using System;
using System.Linq;
using System.Reflection;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// The automatic processing of the certification centre's documents (UCAutoPrcDocVALREREL), as the main window's
    /// item mnuAutoPrcDocVALREREL runs it once the licence allows BuhDoc: it lists the firm's incoming act of the month
    /// with its partner through the server's IReps.GetTableAutoProcessDocVALREREL.
    /// </summary>
    public class AutoPrcDocVALRERELTests
    {
        /// <summary>
        /// Used as both the card code and the organisation id of the inserted rows.
        /// </summary>
        private const long Org = 900015100;

        [Fact]
        public void TheMonthsActIsListed()
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                // All of the organisation's cards are removed first, so the grid's single row
                // cannot come from an earlier run.
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, DOCNAME, MODDATE) VALUES (@org, @org, 'Акт наданих послуг', @now)", "org", Org, "now", DateTime.Now);
                // The document date is the first day of the current month, so it stays inside the
                // month whatever day the test runs.
                db.Execute(con, "INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, CHARCODE, DOCDATE, PEDRPOU, PNAME) VALUES (@org, @org, 2, '13', @day, '12345678', 'ТОВ Партнер')",
                    "org", Org, "day", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));
            }

            var window = new ReportEditorOpenTests.MainWindow { Messages = new System.Collections.Generic.List<string>() };
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            long user = Globals.UserID;
            // Unary minus binds before the mask: a tick count of 1000 gives -1000 & 0x7FFFFFFF =
            // 2147482648, a non-negative id.
            Globals.UserID = -Environment.TickCount & 0x7FFFFFFF; // the settings the view keeps go with this user
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = Org;
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            // The whole provider is replaced, with IReps served from Reps; prev is put back in
            // finally.
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(IReps))
                .With(typeof(IReps), ReportEditorOpenTests.Served(typeof(IReps), new global::ZvitPublishedObjects.Server.Reps()));
            try
            {
                // What mnuAutoPrcDocVALREREL's handler runs once CanRunModule allows BuhDoc.
                global::EvreTix.VALRERELDoc.UCAutoPrcDocVALREREL.Run(Globals.MainWindow);
                var view = Assert.IsType<global::EvreTix.VALRERELDoc.UCAutoPrcDocVALREREL>(window.Tabs.Single());
                var grid = (UltraGrid)view.GetType().GetField("ultraGrid2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                // Single fails the test unless exactly one row is listed.
                UltraGridRow listed = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                Assert.Equal(Org, Convert.ToInt64(listed.Cells["CODE"].Value));
                Assert.Equal("ТОВ Партнер", listed.Cells["PARTNERNAME"].Value);
                Assert.Equal("Акт наданих послуг", listed.Cells["DOCNAME"].Value);
                // The proxy's Messages list stays empty while the view loads.
                Assert.Empty(window.Messages);
                view.Dispose();
            }
            finally
            {
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
                // The folder is named after the temporary user id, so it is removed before UserID
                // is restored.
                string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
                if (System.IO.Directory.Exists(settings))
                    System.IO.Directory.Delete(settings, true);
                Globals.UserID = user;
            }
        }
    }
}
