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
    /// The monthly personification's register (UCMonthPers, as mnuMonthPers opens it once the licence allows Uppd) and
    /// its DBF imports of table 6: the client reads the file (ImportMonthPers.GetDBFTable, through the DBF stand-in),
    /// numbers its rows after the table's last (IMonthPers.GetMaxRECNO) and writes them through IMonthPers.UpdateFP0406B01_TAB1
    /// into FP0406B01_TAB1 (the import of a new packet its header too, UpdateFP0406B01_MAIN).
    /// </summary>
    public class MonthPersDbfTests
    {
        private const long Org = 900005860;

        /// <summary>
        /// The firm, a DBF of two persons' rows of table 6 and (withPacket) the register's first period's packet with its
        /// table 6; the register opened and its tool run (on the table's row) with its dialogs answered (the file given in
        /// the one of the given type, the protocol read and closed); gives the rows of the firm's table 6 as
        /// RECNO|ROWNUM|NUMIDENT|LN|SUM_TOTAL and its MAIN rows' FORM_TYPE|FIRM_EDRPOU.
        /// </summary>
        private static (string[], string[]) Run(string tool, Type dialog, Action<Form, string> answerDialog, bool withPacket)
        {
            System.Transactions.Transaction.Current = null;
            DateTime period = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1); // the register's first period
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM ORG WHERE CODE = @org", "org", Org);
                db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME, PFUDEPT) VALUES (@org, '38005860', 'ТОВ Пачка', '2601')", "org", Org);
            }
            IReps reps = RegisterRun.Templates(null, null, null); // the shipped forms 5858 and 5860 and their templates
            if (withPacket)
            {
                long packet = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "38005860", FormCode = 5858, PerType = EPeriodType.Month, PerDate = period, CtrlSum = -1, CrtUserId = 1 });
                reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "38005860", FormCode = 5860, PerType = EPeriodType.Month, PerDate = period, IDParent = packet, CtrlSum = 1, CrtUserId = 1 });
            }

            string dir = RegisterRun.PersonsDbf("monthpers-dbf", "TAB6", new[] { "ROWNUM", "ZO", "ZIC", "SUM_TOTAL", "SUM_INS", "SUM_MAX", "OTK", "EXP" },
                new object[] { "1234567899", "Шевченко", "Тарас", "Григорович", 1m, 1m, null, 1000m, 220m, null, null, null },
                new object[] { "2222222225", "Франко", "Іван", "Якович", 2m, 1m, null, 1500.5m, 330.11m, null, null, null });

            string protocol = null;
            // the tool's dialogs answered as the user does: the file chosen, the protocol read and closed
            var answer = RegisterRun.Answering(form =>
            {
                if (dialog.IsInstanceOfType(form))
                    answerDialog(form, Path.Combine(dir, "TAB6.DBF"));
            }, text => protocol = text);
            Type view = typeof(global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers);
            using (var run = MonthPersRegisterTests.Served(Org, reps))
            try
            {
                // What mnuMonthPers's handler runs once CanRunModule allows Uppd.
                global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers>(run.Window.Tabs.Single());
                var grid = (UltraGrid)view.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                if (withPacket)
                    grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().Single().ChildBands[0].Rows.Cast<UltraGridRow>()
                        .Single(r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == 5860);
                answer.Start();
                view.GetMethod(tool, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                answer.Stop();

                Assert.Contains("Імпорт виконано вдало.", protocol);
                Func<string, string[]> rows = sql =>
                {
                    var table = new DataTable();
                    ZvData.DB.FillTableNC(table, sql, "org", Org);
                    return table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is decimal d
                        ? d.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(v)))).ToArray();
                };
                return (rows("SELECT T.RECNO, T.TAB1_ROWNUM, T.TAB1_NUMIDENT, T.TAB1_LN, T.TAB1_SUM_TOTAL FROM FP0406B01_TAB1 T JOIN CARD C ON C.CODE = T.CARDCODE"
                    + " WHERE C.IDORG = @org ORDER BY T.RECNO"),
                    rows("SELECT M.FORM_TYPE, M.FIRM_EDRPOU FROM FP0406B01_MAIN M JOIN CARD C ON C.CODE = M.CARDCODE WHERE C.IDORG = @org"));
            }
            finally
            {
                answer.Dispose();
                foreach (Control tab in run.Window.Tabs.ToList())
                    tab.Dispose();
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM ORG WHERE CODE = @org", "org", Org);
                }
                Directory.Delete(dir, true);
            }
        }

        private static readonly string[] Rows6 = { "1|1|1234567899|ШЕВЧЕНКО|1000", "2|2|2222222225|ФРАНКО|1500.5" };

        /// <summary>The tool "add rows from DBF" on the packet's table 6 (FormAddRows; the rows alone are written).</summary>
        [Fact]
        public void TheFilesRowsAreAddedToThePacketsTable6()
        {
            var (tab1, main) = Run("addrowsFromDBFMonthPers_Execute", typeof(global::EvreTix.TELDANEX.FormAddRows), (form, file) =>
            {
                form.Controls.OfType<TextBox>().Single().Text = file;
                form.AcceptButton.PerformClick();
            }, true);
            Assert.Equal(Rows6, tab1);
            Assert.Empty(main);
        }

        /// <summary>The tool "import from DBF" with the file as table 6's (FormImportMonthPers): a new packet of the period with its table 6, MAIN and rows.</summary>
        [Fact]
        public void TheFileOfTable6BecomesANewPacketsTable6()
        {
            var (tab1, main) = Run("importMonthPersDBF_Execute", typeof(global::EvreTix.TELDANEX.MothlyPersonification.Import.FormImportMonthPers), (form, file) =>
            {
                form.Controls.Find("utxtTbl6", true).Single().Text = file;
                form.Controls.Find("uceCodePage", true).OfType<Infragistics.Win.UltraWinEditors.UltraComboEditor>().Single().SelectedIndex = 0; // WIN 1251, as the file is
                form.Controls.Find("ubtnOk", true).OfType<Button>().Single().PerformClick();
            }, false);
            Assert.Equal(Rows6, tab1);
            Assert.Equal(new[] { "1|38005860" }, main);
        }

        /// <summary>
        /// The tool "import from DBF" with the file of table 6 given as table 5's too, which lacks table 5's START_DT: the
        /// protocol names the column, table 6 is stored, and table 5's document, made before its columns are checked, is
        /// deleted again.
        /// </summary>
        [Fact]
        public void ATableFileLackingAColumnLeavesNoDocumentOfThatTable()
        {
            System.Transactions.Transaction.Current = null;
            ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, PFUDEPT) VALUES (@org, '38005860', 'ТОВ Пачка', '2601')", "org", Org);
            string dir = RegisterRun.PersonsDbf("monthpers-dbf", "TAB6", new[] { "ROWNUM", "ZO", "ZIC", "SUM_TOTAL", "SUM_INS", "SUM_MAX", "OTK", "EXP" },
                new object[] { "1234567899", "Шевченко", "Тарас", "Григорович", 1m, 1m, null, 1000m, 220m, null, null, null });
            string protocol = null;
            var answer = RegisterRun.Answering(form =>
            {
                if (form is global::EvreTix.TELDANEX.MothlyPersonification.Import.FormImportMonthPers)
                {
                    form.Controls.Find("utxtTbl5", true).Single().Text = Path.Combine(dir, "TAB6.DBF");
                    form.Controls.Find("utxtTbl6", true).Single().Text = Path.Combine(dir, "TAB6.DBF");
                    form.Controls.Find("ubtnOk", true).OfType<Button>().Single().PerformClick();
                }
            }, text => protocol = text);
            Type view = typeof(global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers);
            using (var run = MonthPersRegisterTests.Served(Org, RegisterRun.Templates(null, null, null)))
            try
            {
                global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers.Run(Globals.MainWindow);
                answer.Start();
                view.GetMethod("importMonthPersDBF_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(run.Window.Tabs.Single(), new object[] { null });
                answer.Stop();

                Assert.Contains("START_DT", protocol);
                Func<int, long> cards = form => Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE IDORG = @org AND FORM = " + form, "org", Org));
                Assert.Equal(1L, cards(5860));
                Assert.Equal(0L, cards(5859));
            }
            finally
            {
                answer.Dispose();
                foreach (Control tab in run.Window.Tabs.ToList())
                    tab.Dispose();
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
                Directory.Delete(dir, true);
            }
        }
    }
}
