/*
 * Two tests drive the tax-invoice register view's import from DBF end to end: server
 * implementations are registered on the environment's provider, the firm's register rows are
 * deleted, a file is placed in a fresh temp folder, and NaklImportAbsentTests.InRegister opens the
 * register view for the firm and month. Inside the view, two timers answer the file dialog and the
 * period dialog while the import's handler is invoked by reflection. The first test then reads the
 * register's lines back from the database. The second only checks that the single message left is
 * not the success text. Both tests key every row they make or delete by the same firm code and
 * remove their folder in finally.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZvitInterface;
using ZvitShared.Resource;

namespace Tests.EvreTix
{
    /// <summary>
    /// The register of tax invoices' import from DBF (Nakl.UCDocNaklRstMain5's tool DocNaklRst_ImpRstFromTxtDbf, past the
    /// module's licence as NaklRstOpenTests opens it), over the server's Nakl, UniImp (the upload), Progress and DBFImport
    /// on PostgreSQL: a DBF of two issued invoices' lines, chosen in the file dialog and imported as a new portion in the
    /// Windows code page (FormNaklSelPer), becomes the firm's register of the month with those lines.
    /// </summary>
    public class NaklImportDBFTests
    {
        /// <summary>
        /// Every CARD and register row these tests create or delete is selected by this IDORG, so
        /// cleanup never touches other firms' data.
        /// </summary>
        private const long Firm = 900000941;

        /// <summary>Writes the test's DBF file through the dBase writer.</summary>
        internal sealed class Writer : global::ZvitInterface.DBF.DBFExportBase
        {
            /// <summary>
            /// The table's name goes in as the file's name, and the file dialog's answer below
            /// points at dir/RNN.DBF, so the table must stay named "RNN".
            /// </summary>
            public void Write(string dir, DataTable table) { ExportTable(dir, table.TableName, null, table, null, false, false); }
        }

        [Fact]
        public void ADbfOfIssuedLinesBecomesTheRegisterOfTheMonth()
        {
            var provider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            // Client calls in this process reach the server classes directly, over the test
            // database, instead of a remote server.
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(INakl), typeof(global::ZvitPublishedObjects.Server.Nakl).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IFiscalAcc), typeof(global::ZvitPublishedObjects.Server.FiscalAcc).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IUniImp), typeof(global::ZvitPublishedObjects.Server.UniImp).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IProgress), typeof(global::ZvitPublishedObjects.Server.Progress).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IDBFImport), typeof(global::ZvitPublishedObjects.Server.DBFImport).AssemblyQualifiedName, null, null, false);
            // Clears the ambient transaction so the commands below do not join one left open by
            // earlier code.
            System.Transactions.Transaction.Current = null;
            // The register's period is the first day of the current month, and the file's dates
            // are offsets from it: AddDays(2) is the third day, AddDays(9) the tenth.
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            // Deletes lines before register headers before cards, child rows first. It runs once
            // before the test to clear a failed run's leftovers, and again in finally.
            Action clean = () =>
            {
                using (var con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM FJ1201501_TAB2 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Firm);
                    db.Execute(con, "DELETE FROM FJ1201501_MAIN WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Firm);
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Firm);
                }
            };
            clean();
            // Stays 0 unless the FORM row is inserted below, and the finally deletes by this code.
            int formAdded = 0;
            // The "N" format gives 32 hex digits without hyphens, so each run gets its own folder.
            string dir = Path.Combine(Path.GetTempPath(), "nakl-dbf-" + Guid.NewGuid().ToString("N"));
            var file = new DataTable("RNN");
            file.Columns.Add("TAB2_A1", typeof(string));
            file.Columns.Add("TAB2_A2", typeof(DateTime));
            file.Columns.Add("TAB2_A4", typeof(string));
            file.Columns.Add("TAB2_A5", typeof(string));
            file.Columns.Add("TAB2_A6", typeof(decimal));
            // 120.5m and 60m come back from the database as "120.5" and "60" in the assertion
            // below.
            file.Rows.Add("1", month.AddDays(2), "ТОВ Покупець", "123456789012", 120.5m);
            file.Rows.Add("2", month.AddDays(9), "ПП Інший", "210987654321", 60m);
            new Writer().Write(dir, file);

            // the period's dialog answered as the user does: a new portion, the file's Windows code page, OK
            var answer = new Timer { Interval = 100 };
            // Ticks run on the UI thread while the dialog's modal loop runs. ToList takes a
            // snapshot because clicking OK closes the form and changes OpenForms.
            answer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.OfType<global::EvreTix.Nakl.FormNaklSelPer>().Where(f => f.Visible).ToList())
                {
                    form.Controls.Find("rbCreateNewPortion", true).OfType<RadioButton>().Single().Checked = true;
                    form.Controls.Find("ucCodePageDBF", true).OfType<Infragistics.Win.UltraWinEditors.UltraComboEditor>().Single().SelectedIndex = 0;
                    form.Controls.Find("btOK", true).OfType<DevExpress.XtraEditors.SimpleButton>().Single().PerformClick();
                }
            };
            // Started only just before the import, so nothing else answers the file dialog. It is
            // disposed, not stopped, in finally.
            Timer open = MailBoxTests.FileDialogAnswer("Open", name => Path.Combine(dir, "RNN.DBF"));
            try
            {
                // served => served adds no served answers beyond the ones InRegister sets up
                // itself.
                NaklImportAbsentTests.InRegister(Firm, month, new global::ZvitPublishedObjects.Server.Reps(), served => served, (main, view, rst, window) =>
                {
                    // The form code of the register for the view's type at this month. A FORM row
                    // is inserted only when none exists, and formAdded is assigned inside the
                    // insert's arguments so the finally removes only a row this test made.
                    int rstForm = (int)NaklFunction.GetNaklRstFormCodeLast(rst.RstType, month, true);
                    using (var con = db.NewConnect())
                        if (Convert.ToInt64(db.ExecuteScalar(con, "SELECT COUNT(*) FROM FORM WHERE CODE = @form", "form", rstForm)) == 0)
                            db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'J1201508', 'J12015', 'Реєстр', 0)", "form", formAdded = rstForm);

                    open.Start();
                    answer.Start();
                    // The import blocks in its modal dialogs, which is why both timers must
                    // already be running when the private handler is invoked.
                    view.GetType().GetMethod("DocNaklRst_ImpRstFromTxtDbf_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null });
                    answer.Stop();

                    // The view may ask whether to save the register. Dropping that question leaves
                    // the import's own result as the only message.
                    window.Messages.RemoveAll(m => m == NaklResource.SaveDoc);
                    Assert.Equal("Імпорт виконано вдало", Assert.Single(window.Messages));
                    var lines = new DataTable();
                    // Ordering by RECNO makes row 0 the file's first line, which the checks below
                    // rely on.
                    global::ZvData.DB.FillTableNC(lines, "SELECT T.TAB2_A1, T.TAB2_A2, T.TAB2_A4, T.TAB2_A6, M.RSTTYPE, M.HNP, C.FORM, C.PERDATE FROM FJ1201501_TAB2 T"
                        + " JOIN FJ1201501_MAIN M ON M.CARDCODE = T.CARDCODE JOIN CARD C ON C.CODE = T.CARDCODE WHERE C.IDORG = @org ORDER BY T.RECNO", "org", Firm);
                    Assert.Equal(new[] { "1|ТОВ Покупець|120.5", "2|ПП Інший|60" }, lines.Rows.Cast<DataRow>()
                        .Select(r => r[0] + "|" + r[2] + "|" + Convert.ToDecimal(r[3]).ToString(System.Globalization.CultureInfo.InvariantCulture)));
                    DataRow first = lines.Rows[0];
                    Assert.Equal(month.AddDays(2), Convert.ToDateTime(first[1]));
                    // HNP 1 marks the first portion, since the dialog asked for a new one on an
                    // empty month.
                    Assert.Equal((int)rst.RstType, Convert.ToInt32(first[4])); // the register of the dialog's type, its first portion, of the month
                    Assert.Equal(1, Convert.ToInt32(first[5]));
                    Assert.Equal(rstForm, Convert.ToInt32(first[6]));
                    // PERDATE is the month's first day, so the card is the register of the month
                    // the view shows.
                    Assert.Equal(month, Convert.ToDateTime(first[7]));
                });
            }
            finally
            {
                open.Dispose();
                answer.Dispose();
                clean();
                // Executed even when formAdded is still 0, in which case it deletes by code 0.
                global::ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", formAdded);
                // The folder is removed after cleanup of the rows, with its files, recursively.
                Directory.Delete(dir, true);
            }
        }

        /// <summary>A file named .dbf that is no DBF fails on the server's read: the import says so, not "Імпорт виконано вдало".</summary>
        [Fact]
        public void AFileThatIsNoDbfIsReportedAsAFailure()
        {
            var provider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(INakl), typeof(global::ZvitPublishedObjects.Server.Nakl).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IFiscalAcc), typeof(global::ZvitPublishedObjects.Server.FiscalAcc).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IUniImp), typeof(global::ZvitPublishedObjects.Server.UniImp).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IProgress), typeof(global::ZvitPublishedObjects.Server.Progress).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IDBFImport), typeof(global::ZvitPublishedObjects.Server.DBFImport).AssemblyQualifiedName, null, null, false);
            // Same registration as the first test, since this import also runs through the
            // server's UniImp and DBFImport.
            System.Transactions.Transaction.Current = null;
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Action clean = () =>
            {
                // Clears the ambient transaction inside clean as well, so the deletes also run
                // outside any transaction when clean is called from finally after a failed import.
                System.Transactions.Transaction.Current = null;
                global::ZvData.DB.ExecuteNC("DELETE FROM FJ1201501_MAIN WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Firm);
                global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Firm);
            };
            clean();
            string dir = Path.Combine(Path.GetTempPath(), "nakl-dbf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Plain text under a .DBF name, so only the server's read can reject it.
            File.WriteAllText(Path.Combine(dir, "RNN.DBF"), "not a table");
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.OfType<global::EvreTix.Nakl.FormNaklSelPer>().Where(f => f.Visible).ToList())
                {
                    form.Controls.Find("rbCreateNewPortion", true).OfType<RadioButton>().Single().Checked = true;
                    form.Controls.Find("ucCodePageDBF", true).OfType<Infragistics.Win.UltraWinEditors.UltraComboEditor>().Single().SelectedIndex = 0;
                    form.Controls.Find("btOK", true).OfType<DevExpress.XtraEditors.SimpleButton>().Single().PerformClick();
                }
            };
            Timer open = MailBoxTests.FileDialogAnswer("Open", name => Path.Combine(dir, "RNN.DBF"));
            try
            {
                NaklImportAbsentTests.InRegister(Firm, month, new global::ZvitPublishedObjects.Server.Reps(), served => served, (main, view, rst, window) =>
                {
                    open.Start();
                    answer.Start();
                    view.GetType().GetMethod("DocNaklRst_ImpRstFromTxtDbf_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null });
                    answer.Stop();

                    window.Messages.RemoveAll(m => m == NaklResource.SaveDoc);
                    // Exactly one message must remain, and it must differ from the success text,
                    // so a silent failure also fails the test.
                    Assert.NotEqual("Імпорт виконано вдало", Assert.Single(window.Messages));
                });
            }
            finally
            {
                open.Dispose();
                answer.Dispose();
                clean();
                Directory.Delete(dir, true);
            }
        }
    }
}
