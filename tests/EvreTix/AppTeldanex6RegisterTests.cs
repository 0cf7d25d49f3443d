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
    /// Appendix 6's register (UCAppTELDANEX6), as the main window's item mnuAppTELDANEX6 runs it once the licence allows
    /// AppTELDANEX6: it lists the firm's appendix 6 of the year (the report's form the forms register holds for the
    /// period, E0600?01) with its forms through the server's IAppendixTELDANEX, and its "add" of table 1 (E0601?01)
    /// creates the table's card in the listed report and opens it.
    /// </summary>
    public class AppTeldanex6RegisterTests
    {
        private const long Org = 900006000;
        private const int Form = 900006000;
        private const int Tab1 = 9933; // table 1 of 12.2013 on, which the forms' tree lists (FE0601D)

        private static readonly Type View = typeof(global::EvreTix.TELDANEX.Appendixes.Appendix6.UCAppTELDANEX6);

        [Fact]
        public void TheYearsAppendixIsListedAndItsTable1IsAdded()
        {
            InRegister((register, grid, window, made) =>
            {
                grid.ActiveRow = grid.Rows[0];
                View.GetMethod("add_tab1_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Table1Added(window, made);
            });
        }

        [Fact]
        public void Table1IsAddedFromTheFormsTreeBeforeTheAppendixIsSigned()
        {
            InRegister((register, grid, window, made) =>
            {
                grid.ActiveRow = grid.Rows[0]; // the appendix's properties read: no signature yet
                grid.ActiveRow = Assert.Single(grid.Rows[0].ChildBands[0].Rows.Cast<UltraGridRow>(), r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == Tab1);
                View.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.False(Assert.IsType<global::EvreTix.UCDocMain2>(window.Tabs.Last()).CurDoc.Doc.ReadOnly);
                Table1Added(window, made);
            });
        }

        [Fact]
        public void TheListedAppendixIsDeleted()
        {
            InRegister((register, grid, window, made) =>
            {
                RegisterRun.FirstRowDeleted(View, register, grid, window, Org);
            });
        }

        /// <summary>
        /// A firm with no appendix of the year: Змінити стан документа (as another view left it enabled) has no document to
        /// change and does nothing (it threw NullReferenceException).
        /// </summary>
        [Fact]
        public void TheChangeOfStateWithNoAppendixDoesNothing()
        {
            const long empty = Org + 1;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", empty);
            using (var run = new RegisterRun(empty, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IAppendixTELDANEX),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook), typeof(IGovQry))
                .With(typeof(IReps), ReportEditorOpenTests.Served(typeof(IReps), new global::ZvitPublishedObjects.Server.Reps()))
                .With(typeof(IAppendixTELDANEX), ReportEditorOpenTests.Served(typeof(IAppendixTELDANEX), new global::ZvitPublishedObjects.Server.AppendixTELDANEX())), modern: true))
            {
                global::EvreTix.TELDANEX.Appendixes.Appendix6.UCAppTELDANEX6.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.Appendixes.Appendix6.UCAppTELDANEX6>(run.Window.Tabs.Single());
                using (register)
                {
                    register.RefreshView();
                    View.GetMethod("change_doc_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                    Assert.Empty(run.Window.Messages);
                }
            }
        }

        /// <summary>
        /// A firm with no appendix of the year: Експорт with no row of the list has no appendix to export and does nothing (it
        /// threw NullReferenceException).
        /// </summary>
        [Fact]
        public void TheExportWithNoAppendixDoesNothing()
        {
            const long empty = Org + 1;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", empty);
            using (var run = new RegisterRun(empty, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IAppendixTELDANEX),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook), typeof(IGovQry))
                .With(typeof(IReps), ReportEditorOpenTests.Served(typeof(IReps), new global::ZvitPublishedObjects.Server.Reps()))
                .With(typeof(IAppendixTELDANEX), ReportEditorOpenTests.Served(typeof(IAppendixTELDANEX), new global::ZvitPublishedObjects.Server.AppendixTELDANEX())), modern: true))
            {
                global::EvreTix.TELDANEX.Appendixes.Appendix6.UCAppTELDANEX6.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.Appendixes.Appendix6.UCAppTELDANEX6>(run.Window.Tabs.Single());
                using (register)
                {
                    register.RefreshView();
                    View.GetMethod("export_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                    Assert.Empty(run.Window.Messages);
                }
            }
        }

        /// <summary>Table 1's card made under the appendix, its editor opened.</summary>
        private static void Table1Added(ReportEditorOpenTests.MainWindow window, long made)
        {
            var added = new System.Data.DataTable();
            ZvData.DB.FillTableNC(added, "SELECT CODE FROM CARD WHERE FORM = @form AND IDPARENT = @made", "form", Tab1, "made", made);
            Assert.Single(added.Rows.Cast<System.Data.DataRow>());
            Assert.Equal(2, window.Tabs.Count); // the new table's editor
        }

        /// <summary>What mnuAppTELDANEX6's handler runs once CanRunModule allows AppTELDANEX6, for the firm's one appendix of the year; all undone after.</summary>
        private static void InRegister(Action<global::EvreTix.TELDANEX.Appendixes.Appendix6.UCAppTELDANEX6, UltraGrid, ReportEditorOpenTests.MainWindow, long> job)
        {
            System.Transactions.Transaction.Current = null;
            DateTime month = new DateTime(DateTime.Now.Year, 12, 1); // the register's first year, as its December month
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (@form, @tab1) OR CHARCODE IN ('E0600I01', 'E0601I01')", "form", Form, "tab1", Tab1);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'E0600I01', 'E0600', 'Додаток 6', 0)", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'E0601I01', 'E0601', 'Таблиця 1', 0)", "form", Tab1);
                foreach (string table in new[] { "FE0601D_MAIN", "FE0602D_MAIN", "FE0603D_MAIN", "FE0604D_MAIN" }) // the forms' tree joins them, as the forms' updates make them
                    db.Execute(con, "CREATE TABLE IF NOT EXISTS " + table + " (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer)");
            }
            IReps reps = RegisterRun.Templates(new[] { "CODE", "CARDCODE", "FIRM_EDRPOU", "FORM_TYPE" },
                new[] { "CODE", "CARDCODE", "ROWNUM", "PK" }, new[] { "FIRM_EDRPOU" }, Tuple.Create(Form, "E0600I01"), Tuple.Create(Tab1, "E0601I01"));
            long made = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = Form, PerType = EPeriodType.Month, PerDate = month, CtrlSum = -1, CrtUserId = 1 });

            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IAppendixTELDANEX),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook), typeof(IGovQry))
                .With(typeof(IReps), reps)
                .With(typeof(IAppendixTELDANEX), ReportEditorOpenTests.Served(typeof(IAppendixTELDANEX), new global::ZvitPublishedObjects.Server.AppendixTELDANEX())), modern: true))
            try
            {
                global::EvreTix.TELDANEX.Appendixes.Appendix6.UCAppTELDANEX6.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.Appendixes.Appendix6.UCAppTELDANEX6>(run.Window.Tabs.Single());
                register.RefreshView(); // the main window's refresh (the register reads nothing as it opens)
                var grid = (UltraGrid)View.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                Assert.Equal(made, Convert.ToInt64(Assert.Single(grid.Rows.Cast<UltraGridRow>()).Cells["CARDCODE"].Value));
                job(register, grid, run.Window, made);
                Assert.Empty(run.Window.Messages);
            }
            finally
            {
                foreach (System.Windows.Forms.Control tab in run.Window.Tabs)
                    tab.Dispose();
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE IN (@form, @tab1)", "form", Form, "tab1", Tab1);
                }
            }
        }
    }
}
