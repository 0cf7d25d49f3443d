using System;
using System.Data;
using System.IO;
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
    /// The joint ESV/1DF reports' register (UCEsv1DfRst, opened as mnuEsv1DfRst opens it once the licence allows ZDFO): its
    /// "import from DBF" with a file of appendix 5 (the dialogs answered as the user does: the file in WIN 1251, a new
    /// report, its type and number as they stand) uploads the file (IUniImp) and makes through IDBFImport.ImportEsv1Df a
    /// new report of the form in force with its appendix 5, whose rows are the file's (FJ0510506_TAB1); its "add rows from
    /// DBF" on a report's appendix 5 (IDBFImport.Import5_TAB1) puts the file's rows into the appendix.
    /// </summary>
    public class Esv1DfDbfImportTests
    {
        private const long Org = 900005201;
        private const int Yr = 20110, Dod5 = 900005501; // the report's form as a fresh install ships it, its appendix 5 the test's

        /// <summary>
        /// A DBF of two persons' rows of appendix 5 and (withReport) a report of the register's period with its appendix 5;
        /// the register opened and its tool run (on the appendix's row) with its dialogs answered; gives the rows of the
        /// firm's appendix 5 of a report as RECNO|ROWNUM|NUMIDENT|LN|ZO.
        /// </summary>
        private static string[] Run(string tool, bool withReport)
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @dod5 OR GRPCODE = 'J05105'", "dod5", Dod5);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@dod5, 'J0510506', 'J05105', 'Додаток 5', 0)", "dod5", Dod5);
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FJ0510506_TAB1 (CODE bigint PRIMARY KEY, CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO bigint,"
                    + " ROWNUM bigint, NUMIDENT varchar, LN varchar, NM varchar, FTN varchar, ZO bigint)"); // as the form's update makes it
                db.Execute(con, "CREATE SEQUENCE IF NOT EXISTS GEN_FJ0510506_TAB1_ID");
            }
            var server = new global::ZvitPublishedObjects.Server.Reps();
            server.SaveOvlFile("J0510506.tmpl", Convert.FromBase64String(TeldanexFormsTests.Template(new[] { "CODE", "CARDCODE" },
                new[] { "ROWNUM", "NUMIDENT", "LN", "NM", "FTN", "ZO" }, new[] { "NUMIDENT", "LN", "NM", "FTN" }).ToBinaryString()), Dod5);
            var reps = (IReps)ReportEditorOpenTests.Served(typeof(IReps), server);
            reps.UnloadTemplateByCode(Dod5);

            string dir = RegisterRun.PersonsDbf("esv1df-dbf", "DOD5", new[] { "ROWNUM", "ZO" },
                new object[] { "2345678901", "ПЕТРЕНКО", "ІВАН", "СТЕПАНОВИЧ", 1m, 1m },
                new object[] { "3456789012", "КОВАЛЬ", "ОЛЕНА", "ПЕТРІВНА", 2m, 1m });

            string protocol = null;
            var answer = RegisterRun.Answering(form =>
            {
                if (form is global::EvreTix.TELDANEX.FormAddRows)
                {
                    form.Controls.OfType<TextBox>().Single().Text = Path.Combine(dir, "DOD5.DBF");
                    form.AcceptButton.PerformClick();
                }
                else if (form is global::EvreTix.Esv1Df.FormImportEsv1DfDbf)
                {
                    form.Controls.Find("edDod5M1", true).Single().Text = Path.Combine(dir, "DOD5.DBF");
                    form.Controls.Find("uceCodePage", true).OfType<Infragistics.Win.UltraWinEditors.UltraComboEditor>().Single().SelectedIndex = 0; // WIN 1251
                    form.Controls.Find("ubtnOk", true).OfType<DevExpress.XtraEditors.SimpleButton>().Single().PerformClick();
                }
                else if (form is global::EvreTix.Esv1Df.Migration.FormCopyOldTeldanex) // a new report (the dialog's start)
                    form.Controls.Find("ubtnOk", true).OfType<DevExpress.XtraEditors.SimpleButton>().Single().PerformClick();
                else if (form is global::EvreTix.Esv1Df.FormEsv1DfAddNewRep)
                    ((Button)form.AcceptButton).PerformClick();
            }, text => protocol = text);
            Type view = typeof(global::EvreTix.Esv1Df.UCEsv1DfRst);
            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IEsv1Df), typeof(IUniImp),
                    typeof(IDBFImport), typeof(IProgress), typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook), typeof(IAccessToForms))
                .With(typeof(IReps), reps)
                .With(typeof(IEsv1Df), ReportEditorOpenTests.Served(typeof(IEsv1Df), new global::ZvitPublishedObjects.Server.Esv1Df()))
                .With(typeof(IUniImp), ReportEditorOpenTests.Served(typeof(IUniImp), new global::ZvitPublishedObjects.Server.UniImp()))
                .With(typeof(IDBFImport), ReportEditorOpenTests.Served(typeof(IDBFImport), new global::ZvitPublishedObjects.Server.DBFImport()))
                .With(typeof(IProgress), ReportEditorOpenTests.Served(typeof(IProgress), new global::ZvitPublishedObjects.Server.Progress())), jur: true))
            try
            {
                // What mnuEsv1DfRst's handler runs once CanRunModule allows ZDFO.
                global::EvreTix.Esv1Df.UCEsv1DfRst.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.Esv1Df.UCEsv1DfRst>(run.Window.Tabs.Single());
                if (withReport)
                {
                    object period = view.GetField("_PerCombos", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    var crt = new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = Yr, PerType = (EPeriodType)period.GetType().GetProperty("PerType").GetValue(period),
                        PerDate = (DateTime)period.GetType().GetProperty("PerDate").GetValue(period), CtrlSum = -1, CrtUserId = 1 };
                    crt.IDParent = reps.CreateDocument(crt);
                    crt.FormCode = Dod5;
                    reps.CreateDocument(crt);
                }
                register.RefreshView();
                if (withReport)
                {
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)view.GetField("ugRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    grid.ActiveRow = grid.Rows[0].ChildBands[0].Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                        .Single(r => ((Esv1DfRstReport)r.ListObject).FormCode == Dod5);
                }
                answer.Start();
                view.GetMethod(tool, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                // the add of rows reads its file on a task and shows the protocol when it ends (an async void tool)
                for (int i = 0; i < 600 && protocol == null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                answer.Stop();

                Assert.True(protocol != null, string.Join(";", run.Window.Messages)); // the protocol shown, no fault
                var rows = new DataTable();
                global::ZvData.DB.FillTableNC(rows, "SELECT T.RECNO, T.ROWNUM, T.NUMIDENT, T.LN, T.ZO FROM FJ0510506_TAB1 T JOIN CARD C ON C.CODE = T.CARDCODE"
                    + " JOIN CARD Y ON Y.CODE = C.IDPARENT WHERE C.IDORG = @org AND C.FORM = @dod5 AND Y.FORM = @yr ORDER BY T.RECNO", "org", Org, "dod5", Dod5, "yr", Yr);
                Assert.True(rows.Rows.Count == 2, protocol);
                Assert.Empty(run.Window.Messages);
                register.Dispose();
                return rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
            }
            finally
            {
                answer.Dispose();
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE = @dod5", "dod5", Dod5);
                }
                Directory.Delete(dir, true);
            }
        }

        /// <summary>The tool "import from DBF" with the file as appendix 5's (a new report with its appendix 5).</summary>
        [Fact]
        public void AFileOfAppendix5BecomesANewReportsAppendix5()
        {
            Assert.Equal(new[] { "1|1|2345678901|ПЕТРЕНКО|1", "2|2|3456789012|КОВАЛЬ|1" }, Run("importMonthPersDBF_Execute", false));
        }

        /// <summary>The tool "add rows from DBF" on the listed report's appendix 5 (the report unsigned, before the signing stage).</summary>
        [Fact]
        public void TheFilesRowsAreAddedToTheReportsAppendix5()
        {
            Assert.Equal(new[] { "1|1|2345678901|ПЕТРЕНКО|1", "2|2|3456789012|КОВАЛЬ|1" }, Run("addrowsFromDBFMonthPers_Execute", true));
        }
    }
}
