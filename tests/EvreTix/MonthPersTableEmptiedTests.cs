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
    /// The monthly personification's register (UCMonthPers, as mnuMonthPers opens it once the licence allows Uppd): table 6
    /// added to the period's packet opens in its grid (UCIndaniGrid) with the add's one blank row; the user closes it so,
    /// and the grid deletes the table through the server's IMonthPers (DeleteTab1ByCardCode with its form 5860, then
    /// DeleteFP0406B01_MAINByCardCode, which deletes the card once its rows are gone); the register refreshed lists table 6
    /// with no card.
    /// </summary>
    public class MonthPersTableEmptiedTests
    {
        private const long Org = 900005861;

        [Fact]
        public void ATableLeftEmptyIsDeletedWithItsRows()
        {
            System.Transactions.Transaction.Current = null;
            DateTime period = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1); // the register's first period
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            }
            IReps reps = RegisterRun.Templates(null, null, null); // the shipped forms 5858 and 5860 and their templates
            reps.UnloadTemplateByCode(5860);
            long packet = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = 5858, PerType = EPeriodType.Month, PerDate = period, CtrlSum = -1, CrtUserId = 1 });

            Type view = typeof(global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers);
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            using (var run = MonthPersRegisterTests.Served(Org, reps))
            try
            {
                Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 1, FirmCode = Org }; // the editor's load reads it
                // What mnuMonthPers's handler runs once CanRunModule allows Uppd.
                global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers>(run.Window.Tabs.Single());
                run.Window.Messages.Clear(); // the register's warning that its period is not of 2010, as it opens
                var grid = (UltraGrid)view.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                Func<UltraGridRow> table6 = () => grid.Rows.Cast<UltraGridRow>().Single().ChildBands[0].Rows.Cast<UltraGridRow>()
                    .Single(r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == 5860);
                grid.ActiveRow = table6();
                view.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                long card = Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE FORM = 5860 AND IDPARENT = @packet", "packet", packet));
                Func<string, long> rows = table => Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM " + table + " WHERE CARDCODE = @card", "card", card));
                Assert.Equal(1L, rows("FP0406B01_TAB1")); // the add's blank row
                var tab = Assert.IsType<global::EvreTix.UCDocMain2>(run.Window.Tabs[1]);
                Assert.IsType<global::EvreTix.TELDANEX.MothlyPersonification.UGrids.UCIndaniGrid>(typeof(global::EvreTix.UCDocEdit2).GetField("eForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tab.CurDoc));

                object userData = null;
                Assert.Equal(global::EvreTix.CloseControlResult.Yes, tab.TryCloseControl(ref userData)); // the main window closes the tab, the table left empty

                Assert.Equal(0L, rows("FP0406B01_TAB1"));
                Assert.Equal(0L, rows("FP0406B01_MAIN"));
                Assert.Equal(0L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE CODE = @card", "card", card)));
                register.RefreshView(); // the main window's refresh
                Assert.Equal(DBNull.Value, table6().Cells["CARDCODE"].Value);
                Assert.Empty(run.Window.Messages);
            }
            finally
            {
                Globals.Ctx = ctx;
                foreach (System.Windows.Forms.Control tab in run.Window.Tabs.ToList())
                    tab.Dispose();
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                }
            }
        }

        /// <summary>
        /// Table 6 opened so in its grid (UCIndaniGrid): the user types a surname and then a name into the blank row and
        /// leaves the row; both reach the grid's document row.
        /// </summary>
        [Fact]
        public void TwoCellsTypedIntoARowBothReachTheDocument()
        {
            System.Transactions.Transaction.Current = null;
            DateTime period = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1); // the register's first period
            ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            IReps reps = RegisterRun.Templates(null, null, null);
            reps.UnloadTemplateByCode(5860);
            reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = 5858, PerType = EPeriodType.Month, PerDate = period, CtrlSum = -1, CrtUserId = 1 });

            Type view = typeof(global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers);
            Type indani = typeof(global::EvreTix.TELDANEX.MothlyPersonification.UGrids.UCIndaniGrid);
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            using (var run = MonthPersRegisterTests.Served(Org, reps))
            try
            {
                Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 1, FirmCode = Org }; // the editor's load reads it
                global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers.Run(Globals.MainWindow);
                var register = run.Window.Tabs.Single();
                var grid = (UltraGrid)view.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().Single().ChildBands[0].Rows.Cast<UltraGridRow>()
                    .Single(r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == 5860);
                view.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                var tab = Assert.IsType<global::EvreTix.UCDocMain2>(run.Window.Tabs[1]);
                object form = typeof(global::EvreTix.UCDocEdit2).GetField("eForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tab.CurDoc);
                var rows = (UltraGrid)indani.GetField("uGridDocTable", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                run.Window.Messages.Clear();

                UltraGridRow row = rows.Rows[0];
                row.Cells["TAB1_LN"].Value = "ШЕВЧЕНКО";
                row.Cells["TAB1_NM"].Value = "ТАРАС";
                row.Update(); // the row left

                var document = (MELVILIA.Document.VisualDocument)indani.GetField("visualDoc", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                MELVILIA.Document.Data.IDocumentRow docRow = document.GetTable("TAB1").GetRow(0);
                Assert.Equal("ШЕВЧЕНКО|ТАРАС", docRow.GetValue("TAB1_LN") + "|" + docRow.GetValue("TAB1_NM"));
            }
            finally
            {
                Globals.Ctx = ctx;
                foreach (System.Windows.Forms.Control tab in run.Window.Tabs.ToList())
                    tab.Dispose();
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            }
        }
    }
}
