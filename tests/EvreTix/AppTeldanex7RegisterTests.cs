/*
 * Exercises appendix 7's register and its table-1 tab against the live database and the real
 * AppendixTELDANEX server object. Each test first removes the firm's cards and the form's row,
 * recreates the form and the tables that later queries join, using CREATE TABLE IF NOT EXISTS, and
 * then seeds a report card. The first test opens the register in RegisterRun's window, reads its
 * private grid by reflection and calls its private add handler. The second test builds UCApp7Tab1
 * directly over a parent card and a child card inserted by hand, and cleans up in finally.
 */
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
    /// Appendix 7's register (UCAppTELDANEX7), as the main window's item mnuAppTELDANEX7 runs it once the licence allows
    /// TELDANEX7_APPENDIX: it lists the firm's appendix 7 of the month (the report's form the forms register holds for
    /// the period, E0700?01, IReps.GetFormInfo) through the server's IAppendixTELDANEX, and its "add" on the listed report
    /// (a form in force) creates another card of it, saved, and lists it.
    /// </summary>
    public class AppTeldanex7RegisterTests
    {
        /// <summary>
        /// These codes differ from the ones the other register tests here use, so deleting by IDORG
        /// or CODE only reaches this file's rows.
        /// </summary>
        private const long Org = 900007000;
        private const int Form = 900007000;

        [Fact]
        public void TheMonthsAppendixIsListedAndAnotherIsAdded()
        {
            // Clears any ambient transaction, so the setup commands below do not enlist in one
            // left over from an earlier test.
            System.Transactions.Transaction.Current = null;
            // The card must be dated in this month; a card for any other period would not be
            // listed, and the single-row assert would fail.
            DateTime month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1); // the register's first period
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                // Cards are deleted before the form they point to, so a rerun after a failed run
                // starts with no cards. The CHARCODE clause also drops a form row that holds the
                // same char code under another code.
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form OR CHARCODE = 'E0700I01'", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'E0700I01', 'E0700', 'Додаток 7', 0)", "form", Form);
                // the report's tables and the table the forms' tree joins, as the forms' updates make them
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FE0700I01_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, CODE bigint, FIRM_EDRPOU varchar)");
                // The table's columns match the second name list given to Templates below (CODE,
                // CARDCODE, ROWNUM), plus RECNO.
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FE0700I01_TAB1 (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, CODE bigint, ROWNUM integer)");
                // No row is inserted into this table. It has to exist because a join to a missing
                // table would fail in SQL.
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FE0701D_MAIN (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer)");
            }
            // The returned IReps is the one the window is given through With below, so the seeded
            // card and the register's add go through the same templates.
            IReps reps = RegisterRun.Templates(new[] { "CODE", "CARDCODE", "FIRM_EDRPOU" },
                new[] { "CODE", "CARDCODE", "ROWNUM" }, new[] { "FIRM_EDRPOU" }, Tuple.Create(Form, "E0700I01"));
            // made holds the new card's code, and the grid's single row is checked against it.
            long made = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = Form, PerType = EPeriodType.Month, PerDate = month, CtrlSum = -1, CrtUserId = 1 });

            Type view = typeof(global::EvreTix.TELDANEX.Appendixes.Appendix7.UCAppTELDANEX7);
            // IReps and IAppendixTELDANEX are then replaced with real implementations through
            // With.
            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IAppendixTELDANEX),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook))
                .With(typeof(IReps), reps)
                .With(typeof(IAppendixTELDANEX), ReportEditorOpenTests.Served(typeof(IAppendixTELDANEX), new global::ZvitPublishedObjects.Server.AppendixTELDANEX())), modern: true))
            {
                // What mnuAppTELDANEX7's handler runs once CanRunModule allows TELDANEX7_APPENDIX.
                global::EvreTix.TELDANEX.Appendixes.Appendix7.UCAppTELDANEX7.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.Appendixes.Appendix7.UCAppTELDANEX7>(run.Window.Tabs.Single());
                register.RefreshView(); // the main window's refresh (the register reads nothing as it opens)
                // ugDocTree is a private field, so it is read by reflection, and the test breaks
                // if that field is renamed.
                var grid = (UltraGrid)view.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                UltraGridRow listed = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                Assert.Equal(made, Convert.ToInt64(listed.Cells["CARDCODE"].Value));

                // The listed report is made the active row before add runs, and null is passed as
                // the handler's single argument.
                grid.ActiveRow = listed;
                view.GetMethod("add_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });

                Assert.Empty(run.Window.Messages);
                // After add, the grid must hold two rows: the seeded card and a new card with
                // another code under the same form.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Contains(grid.Rows.Cast<UltraGridRow>(), r => Convert.ToInt64(r.Cells["CARDCODE"].Value) != made && Convert.ToInt32(r.Cells["FORMCODE"].Value) == Form);
                register.Dispose();
            }
        }

        /// <summary>The report's table 1 on its tab (UCApp7Tab1, as the register opens it for the report): the persons'
        /// cards under the report with their rows (GetAppendix7Table).</summary>
        [Fact]
        public void TheReportsTableOneIsListedOnItsTab()
        {
            System.Transactions.Transaction.Current = null;
            DateTime month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                // Here the form is deleted by its code only, with no CHARCODE clause.
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'E0700I01', 'E0700', 'Додаток 7', 0)", "form", Form);
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FE0701D_MAIN (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer)");
                db.Execute(con, "ALTER TABLE FE0701D_MAIN ADD COLUMN IF NOT EXISTS NUMIDENT varchar, ADD COLUMN IF NOT EXISTS LN varchar, ADD COLUMN IF NOT EXISTS NM varchar, ADD COLUMN IF NOT EXISTS FTN varchar,"
                    + " ADD COLUMN IF NOT EXISTS START_DT date, ADD COLUMN IF NOT EXISTS END_DT date, ADD COLUMN IF NOT EXISTS SUM_D integer, ADD COLUMN IF NOT EXISTS SUMY_0 numeric"); // the columns the tab reads, as the form's update makes them
                // The parent card is inserted directly instead of through CreateDocument, with
                // CRTDATE equal to the period.
                db.Execute(con, "INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE) VALUES (@org, @form, @type, @month, @month)", "org", Org, "form", Form, "type", (int)EPeriodType.Month, "month", month);
                // Copies every card of the firm as a child of itself. At this point the parent is
                // the only card, so exactly one child results, with IDPARENT set to the parent's
                // code.
                db.Execute(con, "INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE, IDPARENT) SELECT IDORG, FORM, PERTYPE, PERDATE, CRTDATE, CODE FROM CARD WHERE IDORG = @org", "org", Org);
                // Only the child card gets an FE0701D_MAIN row, holding the identifier and last
                // name that the tab should show.
                db.Execute(con, "INSERT INTO FE0701D_MAIN (CARDCODE, NUMIDENT, LN) SELECT CODE, '1234567890', 'ШЕВЧЕНКО' FROM CARD WHERE IDORG = @org AND IDPARENT IS NOT NULL", "org", Org);
            }
            // The parent is the firm's one card with no IDPARENT, and its code is what the tab is
            // opened for.
            long made = Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE IDORG = @org AND IDPARENT IS NULL", "org", Org));
            // No IReps is listed here, because the tab is constructed directly and not through the
            // register.
            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IAppendixTELDANEX), typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData))
                .With(typeof(IAppendixTELDANEX), ReportEditorOpenTests.Served(typeof(IAppendixTELDANEX), new global::ZvitPublishedObjects.Server.AppendixTELDANEX()))))
            try
            {
                // Disposing the tab in the using releases the control before the cleanup in
                // finally runs.
                using (var tab = new global::EvreTix.TELDANEX.Appendixes.Appendix7.UCApp7Tab1(Globals.MainWindow, true, made, month, EPeriodType.Month))
                {
                    // uGrid is the tab's private grid. The one expected row comes from the one
                    // child card.
                    var rows = ((UltraGrid)tab.GetType().GetField("uGrid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tab)).Rows;
                    Assert.Equal("ШЕВЧЕНКО", Assert.Single(rows.Cast<UltraGridRow>()).Cells["LN"].Value);
                }
            }
            finally
            {
                // Runs even when an assertion fails. Deleting cards by IDORG also removes their
                // FE0701D_MAIN rows through ON DELETE CASCADE.
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", Form);
            }
        }
    }
}
