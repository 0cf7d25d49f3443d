using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// The contribution report's register (UCContribution, opened as mnuContribution opens it once the licence allows
    /// Contribution) and its DBF imports over the server's IUniImp (the upload), IDBFImport and IContribution: a file of
    /// table 6's rows (the shipped E0406C01) becomes the rows of the table's card (FE0406C01_TAB1), the file's fields in the
    /// columns of their names.
    /// </summary>
    public class ContributionDbfTests
    {
        private const long Org = 900004100;
        private const int Form = 900004100;
        private const int Tab6 = 9719; // table 6 as the tree lists it under a report of a later form than 11766, shipped (E0406C01)

        /// <summary>
        /// The report of the register's first period with its table 6, a DBF of two persons' rows; the register opened and
        /// its tool run on the table's row with its dialogs answered (the file given in the one of the given type, the
        /// protocol closed); gives the rows of the firm's table 6 as RECNO|ROWNUM|NUMIDENT|LN|ZO|SUM_TOTAL.
        /// </summary>
        private static string[] Run(string tool, Type dialog, Action<Form, string> answerDialog, bool withTable)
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
            reps.UnloadTemplateByCode(Tab6);
            long report = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = Form, PerType = EPeriodType.Month, PerDate = month, CtrlSum = -1, CrtUserId = 1 });
            if (withTable)
                reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = Tab6, PerType = EPeriodType.Month, PerDate = month, IDParent = report, CrtUserId = 1 });

            string dir = RegisterRun.PersonsDbf("esv-dbf", "TAB6", new[] { "ROWNUM", "ZO", "SUM_TOTAL" },
                new object[] { "2345678901", "ПЕТРЕНКО", "ІВАН", "СТЕПАНОВИЧ", 1m, 1m, 8000.5m },
                new object[] { "3456789012", "КОВАЛЬ", "ОЛЕНА", "ПЕТРІВНА", 2m, 1m, 7200m });

            string protocol = null;
            // the tool's dialogs answered as the user does: the file chosen, the protocol read and closed
            var answer = RegisterRun.Answering(form =>
            {
                if (dialog.IsInstanceOfType(form))
                    answerDialog(form, Path.Combine(dir, "TAB6.DBF"));
            }, text => protocol = text);
            Type view = typeof(global::EvreTix.TELDANEX.Contribution.UCContribution);
            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IContribution), typeof(IUniImp),
                    typeof(IDBFImport), typeof(IProgress), typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook))
                .With(typeof(IReps), reps)
                .With(typeof(IContribution), ReportEditorOpenTests.Served(typeof(IContribution), new global::ZvitPublishedObjects.Server.Contribution()))
                .With(typeof(IUniImp), ReportEditorOpenTests.Served(typeof(IUniImp), new global::ZvitPublishedObjects.Server.UniImp()))
                .With(typeof(IDBFImport), ReportEditorOpenTests.Served(typeof(IDBFImport), new global::ZvitPublishedObjects.Server.DBFImport()))
                .With(typeof(IProgress), ReportEditorOpenTests.Served(typeof(IProgress), new global::ZvitPublishedObjects.Server.Progress())), modern: true))
            try
            {
                // What mnuContribution's handler runs once CanRunModule allows Contribution.
                global::EvreTix.TELDANEX.Contribution.UCContribution.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.Contribution.UCContribution>(run.Window.Tabs.Single());
                register.RefreshView();
                var grid = (UltraGrid)view.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                grid.ActiveRow = grid.Rows[0].ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == Tab6);
                answer.Start();
                view.GetMethod(tool, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                answer.Stop();

                Assert.NotNull(protocol);
                var rows = new DataTable();
                global::ZvData.DB.FillTableNC(rows, "SELECT T.RECNO, T.ROWNUM, T.NUMIDENT, T.LN, T.ZO, T.SUM_TOTAL FROM FE0406C01_TAB1 T JOIN CARD C ON C.CODE = T.CARDCODE"
                    + " WHERE C.IDORG = @org AND C.FORM = @tab6 ORDER BY T.RECNO", "org", Org, "tab6", Tab6);
                Assert.True(rows.Rows.Count == 2, protocol);
                Assert.Empty(run.Window.Messages);
                register.Dispose();
                return rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is decimal d
                    ? d.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(v)))).ToArray();
            }
            finally
            {
                answer.Dispose();
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                }
                Directory.Delete(dir, true);
            }
        }

        /// <summary>The tool "add rows from DBF" on the report's table 6 (IDBFImport.Import6_TAB1, IContribution.UpdateTable).</summary>
        [Fact]
        public void TheFilesRowsBecomeTheRowsOfTable6()
        {
            Assert.Equal(new[] { "1|1|2345678901|ПЕТРЕНКО|1|8000.5", "2|2|3456789012|КОВАЛЬ|1|7200" },
                Run("addrowsFromDBFMonthPers_Execute", typeof(global::EvreTix.TELDANEX.FormAddRows), (form, file) =>
                {
                    form.Controls.OfType<TextBox>().Single().Text = file;
                    form.AcceptButton.PerformClick();
                }, true));
        }

        /// <summary>The tool "import from DBF" with the file as table 6's (IDBFImport.ImportESVDBF: a new report of the period with its table 6).</summary>
        [Fact]
        public void TheFileOfTable6BecomesANewReportsTable6()
        {
            Assert.Equal(new[] { "1|1|2345678901|ПЕТРЕНКО|1|8000.5", "2|2|3456789012|КОВАЛЬ|1|7200" },
                Run("importMonthPersDBF_Execute", typeof(global::EvreTix.TELDANEX.Contribution.ImportDBF.FormImportContribution), (form, file) =>
                {
                    form.Controls.Find("utxtTbl6", true).Single().Text = file;
                    form.Controls.Find("uceCodePage", true).OfType<Infragistics.Win.UltraWinEditors.UltraComboEditor>().Single().SelectedIndex = 0; // WIN 1251, as the file is
                    form.Controls.Find("ubtnOk", true).OfType<DevExpress.XtraEditors.SimpleButton>().Single().PerformClick();
                }, false));
        }
    }
}
