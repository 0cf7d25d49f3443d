/*
 * Runs two checks of a month's tax invoice register inside NaklImportAbsentTests.InRegister, which
 * supplies the main window, the register's view and its DocNaklRst. Each test deletes the firm's
 * lines, headers and cards before and after it runs. It keeps the J1201508.tmpl templates through
 * NaklAddTests.KeepTemplates and restores them afterwards. It adds the register's FORM row only
 * when that row is missing and then deletes only that row. It saves a template so that DocSave can
 * create the register, then inserts one incoming line straight into FJ1201501_TAB1. The view's and
 * register's private methods are then reached by reflection to load that line and run the check.
 */
using System;
using System.Reflection;
using MELVILIA.Document.MetaInfo;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The register of tax invoices of a month (Nakl.UCDocNaklRstMain5, past the module's licence) over the server's Nakl
    /// and Reps on PostgreSQL: Перевірити податкові номери lists the incoming line's tax number of spaces and a letter in
    /// the result's panel, and its Очистити ІПН clears it; the panel's row, made active, puts the register on its line
    /// (PositionByLine), which divided by the register's page of lines (DocNaklRstParam.FetchRowCount), none.
    /// </summary>
    public class NaklRstCheckTests
    {
        /// <summary>
        /// This firm code owns every row these tests make; the clean-up deletes each card with this
        /// IDORG.
        /// </summary>
        private const long Firm = 900000291;

        [Fact]
        public void AWrongTaxNumberIsFoundAndClearedInTheRegister()
        {
            DateTime month = new DateTime(2026, 3, 1);
            // Stays 0 unless this test inserted the FORM row, in which case it holds that row's
            // code for the delete in finally.
            int formAdded = 0;
            // Deletes from child to parent, lines then headers then cards, each found through
            // CARD.IDORG, with any ambient transaction cleared first.
            Action clean = () =>
            {
                System.Transactions.Transaction.Current = null;
                global::ZvData.DB.ExecuteNC("DELETE FROM FJ1201501_TAB1 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Firm);
                global::ZvData.DB.ExecuteNC("DELETE FROM FJ1201501_MAIN WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Firm);
                global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Firm);
            };
            // Cleaning before the run as well means the header lookup below finds only the
            // register this run saves.
            clean();
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            Action restore = NaklAddTests.KeepTemplates("J1201508.tmpl");
            try
            {
                NaklImportAbsentTests.InRegister(Firm, month, reps, served => served, (main, view, rst, window) =>
                {
                    // Uses the latest form code for this register type and month. The assignment
                    // inside the arguments records the code only when the row is actually
                    // inserted.
                    int rstForm = (int)NaklFunction.GetNaklRstFormCodeLast(rst.RstType, month, true);
                    if (Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM FORM WHERE CODE = @form", "form", rstForm)) == 0)
                        global::ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'J1201508', 'J12015', 'Реєстр', 0)", "form", formAdded = rstForm);
                    // The template is stored against the register's form before DocSave, which
                    // creates the register's card and header.
                    reps.SaveOvlFile("J1201508.tmpl", Convert.FromBase64String(NaklAddTests.Template(("HZ", TypeProperty.typeLong)).ToBinaryString()), rstForm);
                    rst.DocSave();
                    // Gets the new register's card code through its header joined to the firm's
                    // card.
                    long card = Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT M.CARDCODE FROM FJ1201501_MAIN M JOIN CARD C ON C.CODE = M.CARDCODE WHERE C.IDORG = @org", "org", Firm));
                    // Adds one incoming line whose tax number holds a space and a letter, the
                    // value the format check must list.
                    global::ZvData.DB.ExecuteNC("INSERT INTO FJ1201501_TAB1 (CARDCODE, RECNO, TAB1_A1, TAB1_A4, TAB1_A5) VALUES (@card, 1, '1', 'ТОВ Постачальник', '12 34A')", "card", card);
                    // Invokes a private one-argument handler of the view with a null argument.
                    Func<string, object> call = name => view.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null });
                    // Switching to the incoming tab first makes refresh_Execute load the incoming
                    // line just inserted.
                    view.GetType().GetMethod("ActivateIncoming", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
                    call("refresh_Execute");

                    // the check's result as DocNaklRst_FormatINN_Execute shows it (FillResultTabAfterCheck)
                    var found = new System.Data.DataTable();
                    // CHK, LINE and TAB are int columns, and TXT and COLNAME are strings;
                    // FormatINN fills the table by reference.
                    foreach (string col in new[] { "CHK", "TXT", "LINE", "TAB", "COLNAME" })
                        found.Columns.Add(col, col == "TXT" || col == "COLNAME" ? typeof(string) : typeof(int));
                    // The check is called through the client's INakl for the card and must report
                    // true.
                    Assert.True(MELVILIA.Config.MELVILIAEnvironment.GetObject<INakl>().FormatINN(card, ref found));
                    var inn = view.GetType().GetField("ugINN", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    // Builds the result panel the way the view's own handler does, from the found
                    // rows, the check's two text arguments and the ugINN grid.
                    view.GetType().GetMethod("FillResultTabAfterCheck", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { found, "formatINN", "Некоректні символи", inn });
                    var result = (global::Infragistics.Win.UltraWinGrid.UltraGrid)view.GetType().GetField("ugCheckNDS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    // Exactly one result row, because only the single line's tax number was found.
                    Assert.Equal(1, result.Rows.Count);
                    // ClearIPNItems works from the result grid; the query below shows that it
                    // cleared the listed line's TAB1_A5 in the database.
                    view.GetType().GetMethod("ClearIPNItems", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { result });

                    // The ?? maps a null scalar to DBNull, so either form of an empty column
                    // passes.
                    Assert.Equal(DBNull.Value, global::ZvData.DB.ExecuteScalarNC("SELECT TAB1_A5 FROM FJ1201501_TAB1 WHERE CARDCODE = @card", "card", card) ?? DBNull.Value);
                });
            }
            finally
            {
                restore();
                clean();
                // Removes the FORM row only if this test added it.
                global::ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", formAdded);
            }
        }

        /// <summary>The register's check (CheckError) run again as its question offers: a line dated outside the period is
        /// one warning, counted once, not once a pass.</summary>
        [Fact]
        public void ARerunCheckCountsALinesWarningOnce()
        {
            DateTime month = new DateTime(2026, 3, 1);
            int formAdded = 0;
            Action clean = () =>
            {
                System.Transactions.Transaction.Current = null;
                global::ZvData.DB.ExecuteNC("DELETE FROM FJ1201501_TAB1 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Firm);
                global::ZvData.DB.ExecuteNC("DELETE FROM FJ1201501_MAIN WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Firm);
                global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Firm);
            };
            clean();
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            Action restore = NaklAddTests.KeepTemplates("J1201508.tmpl");
            try
            {
                // The set-up matches the first test; only the inserted line and the check differ.
                NaklImportAbsentTests.InRegister(Firm, month, reps, served => served, (main, view, rst, window) =>
                {
                    int rstForm = (int)NaklFunction.GetNaklRstFormCodeLast(rst.RstType, month, true);
                    if (Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM FORM WHERE CODE = @form", "form", rstForm)) == 0)
                        global::ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'J1201508', 'J12015', 'Реєстр', 0)", "form", formAdded = rstForm);
                    reps.SaveOvlFile("J1201508.tmpl", Convert.FromBase64String(NaklAddTests.Template(("HZ", TypeProperty.typeLong)).ToBinaryString()), rstForm);
                    rst.DocSave();
                    long card = Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT M.CARDCODE FROM FJ1201501_MAIN M JOIN CARD C ON C.CODE = M.CARDCODE WHERE C.IDORG = @org", "org", Firm));
                    // The line is dated two months before the register's month, which puts it
                    // outside the period and produces one warning.
                    global::ZvData.DB.ExecuteNC("INSERT INTO FJ1201501_TAB1 (CARDCODE, RECNO, TAB1_A1, TAB1_A2, TAB1_A4, TAB1_A5) VALUES (@card, 1, '1', @date, 'ТОВ Постачальник', '123456789012')",
                        "card", card, "date", month.AddMonths(-2));
                    view.GetType().GetMethod("ActivateIncoming", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
                    view.GetType().GetMethod("refresh_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null });

                    var found = new System.Data.DataTable();
                    // The table CheckError fills has MSGTYPE in place of CHK; LINE, TAB and
                    // MSGTYPE are int columns.
                    foreach (string col in new[] { "TXT", "LINE", "TAB", "COLNAME", "MSGTYPE" })
                        found.Columns.Add(col, col == "TXT" || col == "COLNAME" ? typeof(string) : typeof(int));
                    // CheckError takes the table, a false flag and a count, and reflection writes
                    // the returned count back into args[2].
                    var args = new object[] { found, false, 0 };
                    global::ZvitClientInterface.IMainWindow shown = global::ZvitClientInterface.Client.Globals.MainWindow;
                    // While the check runs, the window is wrapped in OrgCardTests.AnsweringYes so
                    // the rerun question is answered yes; the finally block puts the previous
                    // window back even if CheckError throws.
                    global::ZvitClientInterface.Client.Globals.MainWindow = (global::ZvitClientInterface.IMainWindow)new OrgCardTests.AnsweringYes(shown).GetTransparentProxy();
                    try { rst.GetType().GetMethod("CheckError", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rst, args); }
                    finally { global::ZvitClientInterface.Client.Globals.MainWindow = shown; }
                    // A count of 1 after the rerun means the outside-period line was counted once
                    // in total, not once for each pass.
                    Assert.Equal(1, (int)args[2]);
                });
            }
            finally
            {
                restore();
                clean();
                // Removes the FORM row only if this test added it.
                global::ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", formAdded);
            }
        }
    }
}
