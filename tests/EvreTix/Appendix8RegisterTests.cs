using System;
using System.Data;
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
    /// Appendix 8's register (UCAppendix8Rst), as the main window's item mnuAppendix8 runs it once the licence allows
    /// Appendix8: with no packet of the period it lists the packet's form (8062) with its table (8063) through the
    /// server's IAppendix8, and its "add" on the table creates the packet and the table's card, opens it and lists both.
    /// </summary>
    public class Appendix8RegisterTests
    {
        private const long Org = 900008062;

        [Fact]
        public void ThePacketsTableIsAddedAndListed()
        {
            System.Transactions.Transaction.Current = null;
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1); // the register's first period
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (8062, 8063)");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (8062, 'P0800B01', 'P0800', 'Пачка додатка 8', 0)");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (8063, 'P0801B01', 'P0801', 'Додаток 8', 0)");
                foreach (string table in new[] { "MAIN", "TAB1" }) // the table's form's tables, as its update makes them
                {
                    db.Execute(con, "CREATE SEQUENCE IF NOT EXISTS GEN_FP0801B01_" + table + "_ID");
                    db.Execute(con, "CREATE TABLE IF NOT EXISTS FP0801B01_" + table + " (CODE bigint PRIMARY KEY, CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, "
                        + (table == "MAIN" ? "FORM_TYPE integer" : "RECNO bigint, ROWNUM integer, NUMIDENT varchar, LN varchar, NM varchar, FTN varchar, CD integer,"
                        + " START_DT varchar, END_DT varchar") + ")");
                }
            }
            var server = new global::ZvitPublishedObjects.Server.Reps();
            server.SaveOvlFile("P0800B01.tmpl", Convert.FromBase64String(TeldanexFormsTests.Template(new[] { "CODE", "CARDCODE", "FIRM_EDRPOU" },
                new[] { "CODE", "CARDCODE", "ROWNUM" }, new[] { "FIRM_EDRPOU" }).ToBinaryString()), 8062);
            server.SaveOvlFile("P0801B01.tmpl", Convert.FromBase64String(TeldanexFormsTests.Template(new[] { "CODE", "CARDCODE", "FORM_TYPE" },
                new[] { "CODE", "CARDCODE", "RECNO", "ROWNUM", "NUMIDENT", "LN", "NM", "FTN", "CD", "START_DT", "END_DT" }, // the columns its e-form UCTab1 reads
                new[] { "NUMIDENT", "LN", "NM", "FTN", "START_DT", "END_DT" }).ToBinaryString()), 8063);
            var reps = (IReps)ReportEditorOpenTests.Served(typeof(IReps), server);
            reps.UnloadTemplateByCode(8062);
            reps.UnloadTemplateByCode(8063);

            var window = new ReportEditorOpenTests.MainWindow { Messages = new System.Collections.Generic.List<string>() };
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            bool modern = Globals.ModernView;
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long user = Globals.UserID;
            Globals.UserID = -Environment.TickCount & 0x7FFFFFFF; // the settings the register and the editor keep go with this user
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = Org;
            Globals.ModernView = true;
            Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 1, FirmCode = Org };
            SubSystemAccess.ResetCache(); // the user's roles: none set, so the add is open
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IAppendix8),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook))
                .With(typeof(IReps), reps)
                .With(typeof(IAppendix8), ReportEditorOpenTests.Served(typeof(IAppendix8), new global::ZvitPublishedObjects.Server.Appendix8()));
            Type view = typeof(global::EvreTix.TELDANEX.Contribution.Appendix8.UCAppendix8Rst);
            try
            {
                // What mnuAppendix8's handler runs once CanRunModule allows Appendix8.
                global::EvreTix.TELDANEX.Contribution.Appendix8.UCAppendix8Rst.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.Contribution.Appendix8.UCAppendix8Rst>(window.Tabs.Single());
                var grid = (UltraGrid)view.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                UltraGridRow packet = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                Assert.Equal(0L, Convert.ToInt64(packet.Cells["CARDCODE"].Value)); // the packet's form, no packet yet
                UltraGridRow table = Assert.Single(packet.ChildBands[0].Rows.Cast<UltraGridRow>());
                Assert.Equal(8063L, Convert.ToInt64(table.Cells["FORMCODE"].Value));

                grid.ActiveRow = table;
                view.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });

                var made = new DataTable();
                ZvData.DB.FillTableNC(made, "SELECT t.CODE, t.IDPARENT FROM CARD t JOIN CARD p ON p.CODE = t.IDPARENT AND p.FORM = 8062"
                    + " WHERE t.FORM = 8063 AND t.IDORG = @org", "org", Org);
                DataRow added = Assert.Single(made.Rows.Cast<DataRow>());
                Assert.Equal(2, window.Tabs.Count); // the table's editor
                register.RefreshView();
                packet = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                Assert.Equal(Convert.ToInt64(added["IDPARENT"]), Convert.ToInt64(packet.Cells["CARDCODE"].Value));
                Assert.Equal(Convert.ToInt64(added["CODE"]), Convert.ToInt64(Assert.Single(packet.ChildBands[0].Rows.Cast<UltraGridRow>()).Cells["CARDCODE"].Value));
                Assert.Empty(window.Messages);
                foreach (Control tab in window.Tabs.ToList())
                    tab.Dispose();
            }
            finally
            {
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
                Globals.ModernView = modern;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
                string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
                if (System.IO.Directory.Exists(settings))
                    System.IO.Directory.Delete(settings, true);
                Globals.UserID = user;
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE IN (8062, 8063)");
                }
            }
        }
    }
}
