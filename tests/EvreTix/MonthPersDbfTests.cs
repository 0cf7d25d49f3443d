using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// The monthly personification's register (UCMonthPers, as mnuMonthPers opens it once the licence allows Uppd) and
    /// its "add rows from DBF" on the packet's table 6: the client reads the file (ImportMonthPers.GetDBFTable, through
    /// the DBF stand-in), numbers its rows after the table's last (IMonthPers.GetMaxRECNO) and writes them through
    /// IMonthPers.UpdateFP0406B01_TAB1 into FP0406B01_TAB1.
    /// </summary>
    public class MonthPersDbfTests
    {
        private const long Org = 900005860;

        [Fact]
        public void TheFilesRowsAreAddedToThePacketsTable6()
        {
            System.Transactions.Transaction.Current = null;
            DateTime period = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1); // the register's first period
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (5858, 5860)");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (5858, 'P0400B01', 'P0400', 'Пачка', 0)");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (5860, 'P0406B01', 'P0406', 'Таблиця 6', 0)");
                db.Execute(con, TeldanexFormsTests.Tab6Main); // the forms' tables the packet's list joins, as their updates make them
                foreach (string table in new[] { "FP0405B01_MAIN", "FP0407B01_MAIN", "FP0408B01_MAIN", "FP0409B01_MAIN", "FP0410B01_MAIN" })
                    db.Execute(con, "CREATE TABLE IF NOT EXISTS " + table + " (CODE bigint, CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer)");
                db.Execute(con, "CREATE SEQUENCE IF NOT EXISTS GEN_FP0406B01_TAB1_ID");
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FP0406B01_TAB1 (CODE bigint PRIMARY KEY, CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE,"
                    + " RECNO bigint, TAB1_ROWNUM integer, TAB1_NUMIDENT varchar(10), TAB1_ZO integer, TAB1_ZIC integer, TAB1_SUM_TOTAL numeric, TAB1_SUM_INS numeric,"
                    + " TAB1_OTK integer, TAB1_EXP integer, TAB1_SUM_MAX numeric, TAB1_LN varchar, TAB1_NM varchar, TAB1_FTN varchar)");
            }
            var server = new global::ZvitPublishedObjects.Server.Reps();
            foreach (var form in new[] { Tuple.Create(5858, "P0400B01"), Tuple.Create(5860, "P0406B01") })
                server.SaveOvlFile(form.Item2 + ".tmpl", Convert.FromBase64String(TeldanexFormsTests.Template(new[] { "CODE", "CARDCODE", "FIRM_EDRPOU" },
                    new[] { "CODE", "CARDCODE", "ROWNUM" }, new[] { "FIRM_EDRPOU" }).ToBinaryString()), form.Item1);
            var reps = (IReps)ReportEditorOpenTests.Served(typeof(IReps), server);
            long packet = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = 5858, PerType = EPeriodType.Month, PerDate = period, CtrlSum = -1, CrtUserId = 1 });
            long table6 = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = 5860, PerType = EPeriodType.Month, PerDate = period, IDParent = packet, CtrlSum = 1, CrtUserId = 1 });

            string dir = Path.Combine(Path.GetTempPath(), "monthpers-dbf-" + Guid.NewGuid().ToString("N"));
            var file = new DataTable("TAB6");
            foreach (string column in new[] { "NUMIDENT", "LN", "NM", "FTN" })
                file.Columns.Add(column, typeof(string));
            foreach (string column in new[] { "ROWNUM", "ZO", "ZIC", "SUM_TOTAL", "SUM_INS", "SUM_MAX", "OTK", "EXP" })
                file.Columns.Add(column, typeof(decimal));
            file.Rows.Add("1234567899", "Шевченко", "Тарас", "Григорович", 1m, 1m, null, 1000m, 220m, null, null, null);
            file.Rows.Add("2222222225", "Франко", "Іван", "Якович", 2m, 1m, null, 1500.5m, 330.11m, null, null, null);
            new NaklImportDBFTests.Writer().Write(dir, file);

            var window = new ReportEditorOpenTests.MainWindow { Messages = new System.Collections.Generic.List<string>(), Interop1C = new ezvit.ClientInterop1C() };
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            bool modern = Globals.ModernView;
            long user = Globals.UserID;
            Globals.UserID = -Environment.TickCount & 0x7FFFFFFF; // the settings the register keeps go with this user
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = Org;
            Globals.ModernView = true;
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IMonthPers),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook))
                .With(typeof(IReps), reps)
                .With(typeof(IMonthPers), ReportEditorOpenTests.Served(typeof(IMonthPers), new global::ZvitPublishedObjects.Server.MonthPers()));
            string protocol = null;
            // the tool's dialogs answered as the user does: the file chosen, the protocol read and closed
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    if (form is global::EvreTix.TELDANEX.FormAddRows)
                    {
                        form.Controls.OfType<TextBox>().Single().Text = Path.Combine(dir, "TAB6.DBF");
                        form.AcceptButton.PerformClick();
                    }
                    else if (form is FormTextPrm)
                    {
                        Func<Control, System.Collections.Generic.IEnumerable<Control>> all = null;
                        all = c => c.Controls.Cast<Control>().SelectMany(all).Prepend(c);
                        protocol = string.Join("\n", all(form).Select(c => c.Text));
                        form.Close();
                    }
            };
            Type view = typeof(global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers);
            try
            {
                // What mnuMonthPers's handler runs once CanRunModule allows Uppd.
                global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers>(window.Tabs.Single());
                var grid = (UltraGrid)view.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().Single().ChildBands[0].Rows.Cast<UltraGridRow>()
                    .Single(r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == 5860);
                answer.Start();
                view.GetMethod("addrowsFromDBFMonthPers_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                answer.Stop();

                Assert.Contains("Імпорт виконано вдало.", protocol);
                var rows = new DataTable();
                ZvData.DB.FillTableNC(rows, "SELECT RECNO, TAB1_ROWNUM, TAB1_NUMIDENT, TAB1_LN, TAB1_SUM_TOTAL FROM FP0406B01_TAB1 WHERE CARDCODE = @card ORDER BY RECNO", "card", table6);
                Assert.Equal(new[] { "1|1|1234567899|ШЕВЧЕНКО|1000", "2|2|2222222225|ФРАНКО|1500.5" }, rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray
                    .Select(v => v is decimal d ? d.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(v)))));
                register.Dispose();
            }
            finally
            {
                answer.Dispose();
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
                Globals.ModernView = modern;
                string settings = Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
                if (Directory.Exists(settings))
                    Directory.Delete(settings, true);
                Globals.UserID = user;
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE IN (5858, 5860)");
                }
                Directory.Delete(dir, true);
            }
        }
    }
}
