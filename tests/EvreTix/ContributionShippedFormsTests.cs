using System;
using System.Linq;
using System.Reflection;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// Додаток 4 (UCContribution) of a fresh install's month from 2016, as mnuContribution runs it: its forms are the ones
    /// the schemas ship (the main form 9715, E0400C01, in force from 2016, and its tables 5 to 9), their templates the
    /// server's TMPL folder's, everything through the server's objects.
    /// </summary>
    public class ContributionShippedFormsTests
    {
        private const long Org = 900093000;

        private static readonly Type View = typeof(global::EvreTix.TELDANEX.Contribution.UCContribution);

        /// <summary>Додати makes the month's report of the shipped main form, listed with its tables; Змінити on its list of
        /// tables opens it.</summary>
        [Fact]
        public void AddMakesTheMonthsReportWhichIsListedAndOpens()
        {
            InRegister((register, grid, window) =>
            {
                Run(register, "add_Execute");
                UltraGridRow report = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                long card = Convert.ToInt64(report.Cells["CARDCODE"].Value);
                Assert.Equal(9715L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT FORM FROM CARD WHERE CODE = @card", "card", card)));
                Assert.Equal(new long[] { 9715, 9744, 9719, 9720, 9721, 9722 }, Tables(report).Select(r => Convert.ToInt64(r.Cells["FORMCODE"].Value)));

                grid.ActiveRow = Tables(report).First(); // Перелік таблиць звіту, the report's own card
                Run(register, "edit_Execute");
                Assert.Equal(2, window.Tabs.Count);
            });
        }

        /// <summary>Змінити on the report's table 6 makes its card with a row (FE0406C01_TAB1); with a second person's row,
        /// Сортувати таблицю 6 numbers them by surname.</summary>
        [Fact]
        public void TableSixTakesARowAndIsSorted()
        {
            InRegister((register, grid, window) =>
            {
                Run(register, "add_Execute");
                grid.ActiveRow = Tables(grid.Rows[0]).Single(r => Convert.ToInt64(r.Cells["FORMCODE"].Value) == 9719);
                Run(register, "edit_Execute");
                Assert.Equal(2, window.Tabs.Count);
                long table6 = Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE FORM = 9719 AND IDORG = @org", "org", Org));
                ZvData.DB.ExecuteNC("UPDATE FE0406C01_TAB1 SET LN = 'ШЕВЧЕНКО' WHERE CARDCODE = @card", "card", table6);
                ZvData.DB.ExecuteNC("INSERT INTO FE0406C01_TAB1 (CARDCODE, RECNO, LN) VALUES (@card, 2, 'АНДРІЄНКО')", "card", table6);

                grid.ActiveRow = Tables(grid.Rows[0]).Single(r => Convert.ToInt64(r.Cells["FORMCODE"].Value) == 9719);
                Run(register, "sortTab6EV_Execute");
                Assert.Single(window.Messages); // sorted
                window.Messages.Clear();
                Assert.Equal("АНДРІЄНКО", ZvData.DB.ExecuteScalarNC("SELECT LN FROM FE0406C01_TAB1 WHERE CARDCODE = @card AND RECNO = 0", "card", table6));
            });
        }

        private static UltraGridRow[] Tables(UltraGridRow report)
        {
            return report.ChildBands[0].Rows.Cast<UltraGridRow>().ToArray();
        }

        private static void Run(object register, string tool)
        {
            View.GetMethod(tool, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
        }

        /// <summary>The register of the firm's first period (the previous month), no report in it; all undone after.</summary>
        private static void InRegister(Action<global::EvreTix.TELDANEX.Contribution.UCContribution, UltraGrid, ReportEditorOpenTests.MainWindow> job)
        {
            System.Transactions.Transaction.Current = null;
            ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IContribution),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook))
                .With(typeof(IReps), ReportEditorOpenTests.Served(typeof(IReps), new global::ZvitPublishedObjects.Server.Reps()))
                .With(typeof(IContribution), ReportEditorOpenTests.Served(typeof(IContribution), new global::ZvitPublishedObjects.Server.Contribution()))))
            try
            {
                global::EvreTix.TELDANEX.Contribution.UCContribution.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.Contribution.UCContribution>(run.Window.Tabs.Single());
                register.RefreshView();
                var grid = (UltraGrid)View.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                job(register, grid, run.Window);
                Assert.Empty(run.Window.Messages);
            }
            finally
            {
                foreach (System.Windows.Forms.Control tab in run.Window.Tabs.ToList())
                    tab.Dispose();
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            }
        }
    }
}
