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
    /// The contribution report's register (UCContribution, as mnuContribution opens it once the licence allows Contribution):
    /// table 5 added to the month's report opens in its grid (Contribution's UCSPGrid) with one blank row; the user closes
    /// it so, and the grid deletes the table through the server's IContribution (DeleteTab1ByCardCode, DeleteMAINByCardCode,
    /// named with the 09/2013 form 9888, which the database lacks: the card's own form is 9744), its rows gone from its
    /// form's tables; the register refreshed lists table 5 with no card. Table 5 is the shipped form (E0405C01), with its
    /// tables and template.
    /// </summary>
    public class ContributionTableEmptiedTests
    {
        private const long Org = 900004150;
        private const int Form = 900004150;
        private const int Tab5 = 9744; // table 5 as the tree lists it under a report of a later form than 11766, shipped

        [Fact]
        public void ATableLeftEmptyIsDeletedWithItsRows()
        {
            System.Transactions.Transaction.Current = null;
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1); // the register's first period
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'E0400I01', 'E0400', 'Додаток 4', 0)", "form", Form);
            }
            var server = new global::ZvitPublishedObjects.Server.Reps();
            server.SaveOvlFile("E0400I01.tmpl", Convert.FromBase64String(TeldanexFormsTests.Template(new[] { "CODE", "CARDCODE", "FIRM_EDRPOU" },
                new[] { "CODE", "CARDCODE", "ROWNUM" }, new[] { "FIRM_EDRPOU" }).ToBinaryString()), Form);
            var reps = (IReps)ReportEditorOpenTests.Served(typeof(IReps), server);
            reps.UnloadTemplateByCode(Tab5);
            long report = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = Form, PerType = EPeriodType.Month, PerDate = month, CtrlSum = -1, CrtUserId = 1 });

            var provider = new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IContribution),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook))
                .With(typeof(IReps), reps)
                .With(typeof(IGovQry), new global::ZvitPublishedObjects.Server.GovQry()) // the tab's close asks whether a state query's list was read
                .With(typeof(IContribution), ReportEditorOpenTests.Served(typeof(IContribution), new global::ZvitPublishedObjects.Server.Contribution()));
            Type view = typeof(global::EvreTix.TELDANEX.Contribution.UCContribution);
            var run = new RegisterRun(Org, provider, modern: true);
            var window = run.Window;
            try
            {
                // What mnuContribution's handler runs once CanRunModule allows Contribution.
                global::EvreTix.TELDANEX.Contribution.UCContribution.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.Contribution.UCContribution>(window.Tabs.Single());
                register.RefreshView();
                var grid = (UltraGrid)view.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                Func<UltraGridRow> table5 = () => grid.Rows[0].ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == Tab5);
                grid.ActiveRow = table5();
                view.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                long card = Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE FORM = @tab5 AND IDPARENT = @report", "tab5", Tab5, "report", report));
                Func<string, long> rows = table => Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM " + table + " WHERE CARDCODE = @card", "card", card));
                Assert.Equal(1L, rows("FE0405C01_TAB1")); // the add's blank row
                var tab = Assert.IsType<global::EvreTix.UCDocMain2>(window.Tabs[1]);
                Assert.IsType<global::EvreTix.TELDANEX.Contribution.UGrids.UCSPGrid>(typeof(global::EvreTix.UCDocEdit2).GetField("eForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tab.CurDoc));

                object userData = null;
                Assert.Equal(global::EvreTix.CloseControlResult.Yes, tab.TryCloseControl(ref userData)); // the main window closes the tab, the table left empty

                Assert.Equal(0L, rows("FE0405C01_TAB1"));
                Assert.Equal(0L, rows("FE0405C01_MAIN"));
                Assert.Equal(0L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE CODE = @card", "card", card)));
                register.RefreshView(); // the main window's refresh
                Assert.Equal(DBNull.Value, table5().Cells["CARDCODE"].Value);
                Assert.Empty(window.Messages);
            }
            finally
            {
                foreach (System.Windows.Forms.Control tab in window.Tabs.ToList())
                    tab.Dispose();
                run.Dispose();
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                }
            }
        }
    }
}
