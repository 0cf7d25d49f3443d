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
    /// The contribution report's register (UCContribution, appendix 4), as the main window's item mnuContribution runs it
    /// once the licence allows Contribution: it lists the firm's report of the month (the report's main form the forms
    /// register holds for the period, E0400?01) with its forms through the server's IContribution; its "add" on a table
    /// the report lacks (table 1, E0401I01) creates the table's card in the report, opens it and lists it; the listed
    /// report is deleted.
    /// </summary>
    public class ContributionRegisterTests
    {
        private const long Org = 900004000;
        private const int Form = 900004000;

        private static readonly Type View = typeof(global::EvreTix.TELDANEX.Contribution.UCContribution);

        [Fact]
        public void TheMonthsReportIsListedAndATableIsAddedToIt()
        {
            InRegister((register, grid, window, made) =>
            {
                UltraGridRow table1 = grid.Rows[0].ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == 9709);
                Assert.Equal(DBNull.Value, table1.Cells["CARDCODE"].Value);

                grid.ActiveRow = table1; // the report's state read: before signing (a card of no signing row)
                View.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });

                long added = Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE FORM = 9709 AND IDPARENT = @report", "report", made));
                Assert.Equal(2, window.Tabs.Count); // the new table's editor
                table1 = grid.Rows[0].ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == 9709);
                Assert.Equal(added, Convert.ToInt64(table1.Cells["CARDCODE"].Value));
            });
        }

        /// <summary>Перерахувати документ in the added table 1's editor (ESVDocEditParams): the report's table 6 is looked
        /// for (GetCardCodeByFormAndIDParent); the report has none, so the table stays as it is.</summary>
        [Fact]
        public void TheAddedTableOneIsReckonedWithNoTableSix()
        {
            InRegister((register, grid, window, made) =>
            {
                grid.ActiveRow = grid.Rows[0].ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == 9709);
                View.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                var editor = Assert.IsType<global::EvreTix.UCDocMain2>(window.Tabs[1]).CurDoc;
                Assert.False(editor.ReadOnly);
                editor.CalcDocument();
            });
        }

        /// <summary>Змінити on the report's table 7 not made yet (БСВ, the shipped 9720, E0407C01, the firm keeping the special
        /// seniority): its card is made, its persons taken from the firm's staff of the month (FillNewBSVDoc; the firm has
        /// none, so it keeps its one empty line) and it opens.</summary>
        [Fact]
        public void TableSevenIsMadeAndFilledFromTheStaff()
        {
            InRegister((register, grid, window, made) =>
            {
                try
                {
                    ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, PFUPILG) VALUES (@org, '12345678', 'ТОВ', 1)", "org", Org);
                    register.RefreshView();
                    grid.ActiveRow = grid.Rows[0].ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == 9720);
                    View.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                    Assert.Equal(1L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE FORM = 9720 AND IDPARENT = @made", "made", made)));
                    Assert.Equal(2, window.Tabs.Count); // its editor
                }
                finally
                {
                    ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
                }
            });
        }

        /// <summary>Сортувати таблицю 6 on the listed report: its table 6's persons are numbered (RECNO, the order the
        /// document reads them in) by surname (SortTAB6).</summary>
        [Fact]
        public void TheReportsTableSixIsSorted()
        {
            InRegister((register, grid, window, made) =>
            {
                ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (900004006, 'E0406I01', 'E0406', 'Таблиця 6', 0)");
                ZvData.DB.ExecuteNC("DROP TABLE IF EXISTS FE0406I01_TAB1"); // TeldanexFormsTests makes it with other columns
                ZvData.DB.ExecuteNC("CREATE TABLE FE0406I01_TAB1 (CODE bigserial, CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, LN varchar, NM varchar, FTN varchar)"); // as the form's update makes it
                ZvData.DB.ExecuteNC("INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE, IDPARENT) SELECT IDORG, 900004006, PERTYPE, PERDATE, CRTDATE, CODE FROM CARD WHERE CODE = @made", "made", made);
                ZvData.DB.ExecuteNC("INSERT INTO FE0406I01_TAB1 (CARDCODE, RECNO, LN) SELECT CODE, 0, 'ШЕВЧЕНКО' FROM CARD WHERE IDPARENT = @made", "made", made);
                ZvData.DB.ExecuteNC("INSERT INTO FE0406I01_TAB1 (CARDCODE, RECNO, LN) SELECT CODE, 1, 'АНДРІЄНКО' FROM CARD WHERE IDPARENT = @made", "made", made);
                grid.ActiveRow = grid.Rows[0];
                View.GetMethod("sortTab6EV_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Single(window.Messages); // sorted
                window.Messages.Clear();
                Assert.Equal("АНДРІЄНКО", ZvData.DB.ExecuteScalarNC("SELECT LN FROM FE0406I01_TAB1 WHERE RECNO = 0 AND CARDCODE IN (SELECT CODE FROM CARD WHERE IDPARENT = @made)", "made", made));
                ZvData.DB.ExecuteNC("DROP TABLE FE0406I01_TAB1");
            });
        }

        /// <summary>Консолідувати with a second report of the month, each holding a table 6 of one person (none signed, as a
        /// saved report stands): the second merges into the first (ConsolidateContribution), one report listed, its table 6
        /// with both persons, the second's after the first's.</summary>
        [Fact]
        public void TheMonthsReportsAreConsolidatedIntoTheFirst()
        {
            InRegister((register, grid, window, made) =>
            {
                ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (900004006, 'E0406I01', 'E0406', 'Таблиця 6', 0)");
                ZvData.DB.ExecuteNC("DROP TABLE IF EXISTS FE0406I01_TAB1");
                ZvData.DB.ExecuteNC("CREATE TABLE FE0406I01_TAB1 (CODE bigserial, CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, LN varchar)"); // as the form's update makes it
                ZvData.DB.ExecuteNC("INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE) SELECT IDORG, FORM, PERTYPE, PERDATE, CRTDATE FROM CARD WHERE CODE = @made", "made", made);
                ZvData.DB.ExecuteNC("INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE, IDPARENT) SELECT IDORG, 900004006, PERTYPE, PERDATE, CRTDATE, CODE FROM CARD WHERE IDORG = @org", "org", Org);
                ZvData.DB.ExecuteNC("INSERT INTO FE0406I01_TAB1 (CARDCODE, RECNO, LN) SELECT CODE, 0, CASE WHEN IDPARENT = @made THEN 'ШЕВЧЕНКО' ELSE 'АНДРІЄНКО' END FROM CARD WHERE FORM = 900004006", "made", made);
                register.RefreshView();
                View.GetMethod("consolidate_mnthPers_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Equal(made, Convert.ToInt64(Assert.Single(grid.Rows.Cast<UltraGridRow>()).Cells["CARDCODE"].Value));
                Assert.Equal("АНДРІЄНКО", ZvData.DB.ExecuteScalarNC("SELECT LN FROM FE0406I01_TAB1 t JOIN CARD c ON c.CODE = t.CARDCODE WHERE c.IDPARENT = @made AND t.RECNO = 1", "made", made));
                ZvData.DB.ExecuteNC("DROP TABLE FE0406I01_TAB1");
            });
        }

        [Fact]
        public void TheListedReportIsDeleted()
        {
            InRegister((register, grid, window, made) =>
            {
                RegisterRun.FirstRowDeleted(View, register, grid, window, Org);
            });
        }

        /// <summary>The classic view (no ModernView) lists the report with its receipts read for each card (none yet).</summary>
        [Fact]
        public void TheReportIsListedWithItsReceiptsInTheClassicView()
        {
            InRegister((register, grid, window, made) =>
            {
                Assert.Equal(DBNull.Value, grid.Rows[0].Cells["KVT1"].Value);
            }, modern: false);
        }

        [Fact]
        public void AnEmptyRegisterOpens()
        {
            // a firm with no report (a fresh database's first period): the list is still the two related tables, each a
            // band, and no row is activated
            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IContribution),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook))
                .With(typeof(IContribution), ReportEditorOpenTests.Served(typeof(IContribution), new global::ZvitPublishedObjects.Server.Contribution()))))
            {
                run.Window.Interop1C = new ezvit.ClientInterop1C(); // the main window's and the firm's (no department), which the
                Globals.CurrentFirmDept = string.Empty;             // menu's update reads with no row active
                global::EvreTix.TELDANEX.Contribution.UCContribution.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.Contribution.UCContribution>(run.Window.Tabs.Single());
                register.RefreshView(); // the main window's refresh
                var grid = (UltraGrid)View.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                Assert.Empty(grid.Rows);
                Assert.Equal("relMAIN", grid.DisplayLayout.Bands[1].Key); // the reports' forms, the relation's table
                Assert.True(grid.DisplayLayout.Bands[1].Columns["IDPARENT"].Hidden);
                Assert.Empty(run.Window.Messages);
                register.Dispose();
            }
        }

        /// <summary>What mnuContribution's handler runs once CanRunModule allows Contribution, for the firm's one report of the month; all undone after.</summary>
        private static void InRegister(Action<global::EvreTix.TELDANEX.Contribution.UCContribution, UltraGrid, ReportEditorOpenTests.MainWindow, long> job, bool modern = true)
        {
            System.Transactions.Transaction.Current = null;
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1); // the register's first period
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (@form, 9709) OR CHARCODE IN ('E0400I01', 'E0401I01')", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'E0400I01', 'E0400', 'Додаток 4', 0)", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (9709, 'E0401I01', 'E0401', 'Таблиця 1', 0)"); // table 1 as the tree lists it under a report of a later form than 11766
            }
            IReps reps = RegisterRun.Templates(new[] { "CODE", "CARDCODE", "FIRM_EDRPOU" },
                new[] { "CODE", "CARDCODE", "ROWNUM" }, new[] { "FIRM_EDRPOU" }, Tuple.Create(Form, "E0400I01"), Tuple.Create(9709, "E0401I01"));
            long made = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = Form, PerType = EPeriodType.Month, PerDate = month, CtrlSum = -1, CrtUserId = 1 });

            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IContribution),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook))
                .With(typeof(IReps), reps)
                .With(typeof(IContribution), ReportEditorOpenTests.Served(typeof(IContribution), new global::ZvitPublishedObjects.Server.Contribution())), modern: modern))
            try
            {
                global::EvreTix.TELDANEX.Contribution.UCContribution.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.Contribution.UCContribution>(run.Window.Tabs.Single());
                register.RefreshView(); // the main window's refresh (the register reads nothing as it opens)
                var grid = (UltraGrid)View.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                Assert.Equal(made, Convert.ToInt64(Assert.Single(grid.Rows.Cast<UltraGridRow>()).Cells["CARDCODE"].Value));
                job(register, grid, run.Window, made);
                Assert.Empty(run.Window.Messages);
            }
            finally
            {
                foreach (System.Windows.Forms.Control tab in run.Window.Tabs.ToList())
                    tab.Dispose();
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE IN (@form, 9709, 900004006)", "form", Form); // and the test's table 6
                }
            }
        }
    }
}
