using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// The joint ESV/1DF reports' register (UCEsv1DfRst), as the main window's item mnuEsv1DfRst runs it once the licence
    /// allows ZDFO, over the server's IEsv1Df: with no report of the period it lists the report's form in force with its
    /// own row of that form and its appendix, and its "add" (the new report's type and number answered OK) creates the
    /// report, which it then lists;
    /// the report deleted goes to the register's recycle bin, which lists it, and is restored from it. The report's form is
    /// the one a fresh install ships (J0500106, 20110, its template in the server's TMPL folder); its appendix 1 the test's.
    /// </summary>
    public class Esv1DfRstAddTests
    {
        private const long Org = 900005001;
        private const int Yr = 20110, Dod1 = 900005101;

        private static readonly Type View = typeof(global::EvreTix.Esv1Df.UCEsv1DfRst);

        [Fact]
        public void AReportIsAddedAndListed()
        {
            InRegister((register, rows, window) =>
            {
                var form = Assert.IsType<Esv1DfRstReportLevel1>(rows.Cast<object>().Single());
                Assert.Null(form.CardCode); // the form in force, no report yet
                Assert.Equal(new[] { Yr, Dod1 }, form.ChildReps.Select(r => r.FormCode)); // its own row of the year's form, its appendix

                long made = Add(register);
                var report = Assert.IsType<Esv1DfRstReportLevel1>(rows.Cast<object>().Single());
                Assert.Equal(made, report.CardCode);
                Assert.Equal(new long?[] { made, null }, report.ChildReps.Select(r => r.CardCode)); // its appendix not yet made
            });
        }

        /// <summary>
        /// On a fresh install's forms alone: the register lists the shipped form in force, its Додати makes the report of it
        /// (its number kept in FJ0500106_MAIN), which the register lists, and Змінити opens it in the document editor.
        /// </summary>
        [Fact]
        public void AReportOfTheShippedFormIsAddedListedAndOpened()
        {
            InRegister((register, rows, window) =>
            {
                Assert.Equal(new[] { Yr }, Assert.IsType<Esv1DfRstReportLevel1>(rows.Cast<object>().Single()).ChildReps.Select(r => r.FormCode));
                long made = Add(register);
                Assert.Equal(made, Assert.IsType<Esv1DfRstReportLevel1>(rows.Cast<object>().Single()).CardCode);
                Assert.Equal(1L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT PNUM FROM FJ0500106_MAIN WHERE CARDCODE = @card", "card", made)));

                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)View.GetField("ugRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                grid.ActiveCell = grid.Rows[0].Cells[0];
                View.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                var editor = Assert.IsType<global::EvreTix.UCDocMain>(window.Tabs.Last());
                Assert.Equal(made, editor.CurDoc.Doc.FCardCode);
                editor.Dispose();
            }, appendix: false);
        }

        [Fact]
        public void AReportIsDeletedIntoTheRecycleBinAndRestoredFromIt()
        {
            InRegister((register, rows, window) =>
            {
                long made = Add(register);
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)View.GetField("ugRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                grid.ActiveRow = grid.Rows[0];
                window.Answer = DialogResult.Yes; // the confirmation
                View.GetMethod("del_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Single(window.Messages); // the confirmation, no error
                window.Messages.Clear();
                Assert.Null(Assert.IsType<Esv1DfRstReportLevel1>(rows.Cast<object>().Single()).CardCode); // the form in force again
                Assert.Equal(1, Convert.ToInt32(ZvData.DB.ExecuteScalarNC("SELECT INTRASH FROM CARD WHERE CODE = @code", "code", made)));

                var filter = (Infragistics.Win.UltraWinEditors.UltraOptionSet)View.GetField("opsFilter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                filter.Value = 2; // the bin
                Assert.Equal(made, Assert.IsType<Esv1DfRstReportLevel1>(rows.Cast<object>().Single()).CardCode);

                grid.ActiveRow = grid.Rows[0];
                register.restore_from_trash_Execute(null);
                Assert.Single(window.Messages); // restored
                window.Messages.Clear();
                Assert.Empty(rows.Cast<object>());
                filter.Value = filter.Items[0].DataValue; // the reports
                Assert.Equal(made, Assert.IsType<Esv1DfRstReportLevel1>(rows.Cast<object>().Single()).CardCode);
            });
        }

        /// <summary>
        /// Об'єднати звіти (consolidate_mnthPers): the period's two reports, each with its appendix 1, ticked in FormSelectConsReps
        /// and the new report's number answered OK: the server's IEsv1Df.Consolidate makes a report marked consolidated with
        /// one appendix 1 of both appendixes' rows, which the register lists beside them.
        /// </summary>
        [Fact]
        public void TwoReportsAreConsolidatedIntoOne()
        {
            InRegister((register, rows, window) =>
            {
                ZvData.DB.ExecuteNC(TeldanexFormsTests.Dod1Tab1);
                Add(register);
                Add(register);
                var reps = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
                var reports = new DataTable();
                ZvData.DB.FillTableNC(reports, "SELECT CODE, PERDATE FROM CARD WHERE FORM = @yr AND IDORG = @org ORDER BY CODE", "yr", Yr, "org", Org);
                foreach (DataRow report in reports.Rows)
                {
                    long dod1 = reps.CreateDocument(new DocCrtParam { IDOrg = Org, FormCode = Dod1, PerType = EPeriodType.Month, PerDate = Convert.ToDateTime(report[1]), IDParent = Convert.ToInt64(report[0]) });
                    ZvData.DB.ExecuteNC("INSERT INTO FJ0510106_TAB1 (CARDCODE, RECNO, ROWNUM, NUMIDENT) VALUES (@card, 0, 1, @num)", "card", dod1, "num", "100000000" + reports.Rows.IndexOf(report));
                }
                using (var answer = new Timer { Interval = 100 }) // the reports, all ticked; the new report's number as it stands
                {
                    answer.Tick += (s, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (f is global::EvreTix.Esv1Df.FormSelectConsReps || f is global::EvreTix.Esv1Df.FormEsv1DfAddNewRep));
                        foreach (CheckedListBox list in dialog?.Controls.OfType<CheckedListBox>() ?? new CheckedListBox[0])
                            for (int i = 0; i < list.Items.Count; i++)
                                list.SetItemChecked(i, true);
                        ((Button)dialog?.AcceptButton)?.PerformClick();
                    };
                    answer.Start();
                    View.GetMethod("consolidate_mnthPers_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                }
                long made = Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE FORM = @yr AND IDORG = @org AND CONSOLED = @all", "yr", Yr, "org", Org, "all", (int)ConsolidateStatus.All));
                var consolidated = new DataTable();
                ZvData.DB.FillTableNC(consolidated, "SELECT NUMIDENT, ROWNUM FROM FJ0510106_TAB1 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDPARENT = @made) ORDER BY ROWNUM", "made", made);
                Assert.Equal(new[] { "1000000000 1", "1000000001 2" }, consolidated.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
                Assert.Equal(3, rows.Count);
            });
        }

        /// <summary>The register's "add" (the new report's type and number answered OK): the report made.</summary>
        private static long Add(global::EvreTix.Esv1Df.UCEsv1DfRst register)
        {
            using (var answer = new Timer { Interval = 100 }) // the new report's type and number: as they stand, OK
            {
                answer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<global::EvreTix.Esv1Df.FormEsv1DfAddNewRep>().FirstOrDefault();
                    if (dialog == null || !dialog.Visible) return;
                    answer.Stop();
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                answer.Start();
                View.GetMethod("add_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
            }
            return Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE FORM = @yr AND IDORG = @org", "yr", Yr, "org", Org));
        }

        /// <summary>What mnuEsv1DfRst's handler runs once CanRunModule allows ZDFO, refreshed, for the firm with no report; all undone after.</summary>
        private static void InRegister(Action<global::EvreTix.Esv1Df.UCEsv1DfRst, BindingSource, ReportEditorOpenTests.MainWindow> job, bool appendix = true)
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @dod1 OR GRPCODE = 'J05101'", "dod1", Dod1);
                if (appendix)
                    db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@dod1, 'J0510106', 'J05101', 'Додаток 1', 0)", "dod1", Dod1);
            }
            var reps = (IReps)ReportEditorOpenTests.Served(typeof(IReps), new global::ZvitPublishedObjects.Server.Reps());

            global::EvreTix.Esv1Df.UCEsv1DfRst register = null;
            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IEsv1Df),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook), typeof(IAccessToForms))
                .With(typeof(IReps), reps)
                .With(typeof(IEsv1Df), ReportEditorOpenTests.Served(typeof(IEsv1Df), new global::ZvitPublishedObjects.Server.Esv1Df())), jur: true))
            try
            {
                global::EvreTix.Esv1Df.UCEsv1DfRst.Run(Globals.MainWindow);
                register = Assert.IsType<global::EvreTix.Esv1Df.UCEsv1DfRst>(run.Window.Tabs.Single());
                register.RefreshView();
                job(register, (BindingSource)View.GetField("bsRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register), run.Window);
                Assert.Empty(run.Window.Messages);
            }
            finally
            {
                register?.Dispose();
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE = @dod1", "dod1", Dod1);
                }
            }
        }
    }
}
