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
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (5858, 5860)");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (5858, 'P0400B01', 'P0400', 'Пачка', 0)");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (5860, 'P0406B01', 'P0406', 'Таблиця 6', 0)");
                db.Execute(con, TeldanexFormsTests.Tab6Main); // the forms' tables the packet's list joins, as their updates make them
                foreach (string table in new[] { "FP0400B01_MAIN", "FP0405B01_MAIN", "FP0407B01_MAIN", "FP0408B01_MAIN", "FP0409B01_MAIN", "FP0410B01_MAIN" })
                    db.Execute(con, "CREATE TABLE IF NOT EXISTS " + table + " (CODE bigint, CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer)");
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FP0406B01_TAB1 (CODE bigint PRIMARY KEY, CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE,"
                    + " RECNO bigint, TAB1_ROWNUM integer, TAB1_NUMIDENT varchar(10), TAB1_ZO integer, TAB1_ZIC integer, TAB1_SUM_TOTAL numeric, TAB1_SUM_INS numeric,"
                    + " TAB1_OTK integer, TAB1_EXP integer, TAB1_SUM_MAX numeric, TAB1_LN varchar, TAB1_NM varchar, TAB1_FTN varchar)");
                foreach (string table in new[] { "FP0406B01_MAIN", "FP0406B01_TAB1" }) // a new row numbered from GEN_<table>_ID, as an update's table numbers it (the add saves through IReps)
                {
                    db.Execute(con, "CREATE SEQUENCE IF NOT EXISTS GEN_" + table + "_ID");
                    db.Execute(con, "ALTER TABLE " + table + " ALTER COLUMN CODE SET DEFAULT nextval('GEN_" + table + "_ID')");
                }
            }
            IReps reps = RegisterRun.Templates(new[] { "CODE", "CARDCODE", "FIRM_EDRPOU", "FORM_TYPE" },
                new[] { "CODE", "CARDCODE", "RECNO", "TAB1_ROWNUM", "TAB1_NUMIDENT", "TAB1_ZO", "TAB1_ZIC", "TAB1_SUM_TOTAL", "TAB1_SUM_INS",
                    "TAB1_OTK", "TAB1_EXP", "TAB1_SUM_MAX", "TAB1_LN", "TAB1_NM", "TAB1_FTN" },
                new[] { "NUMIDENT", "LN", "NM", "FTN", "FIRM_EDRPOU" }, Tuple.Create(5858, "P0400B01"), Tuple.Create(5860, "P0406B01"));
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
                    db.Execute(con, "DELETE FROM FORM WHERE CODE IN (5858, 5860)");
                }
            }
        }
    }
}
