using System;
using System.Data;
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
    /// The pension fund's appendixes' register (UCAppTELDANEX, "Додатки ПФУ"), as the main window's item mnuAppTELDANEX runs
    /// it once the licence allows its subsystem: it lists the firm's appendixes of the chosen year (2010, the one year its
    /// "add" takes) through the server's IAppendixTELDANEX, and its "add" of appendix 5 (simple) creates the appendix's card
    /// (form 5855, saved) with its form (5848) and lists it beside the other.
    /// </summary>
    public class AppTeldanexRegisterTests
    {
        private const long Org = 900005855;

        [Fact]
        public void TheYearsAppendixIsListedAndAnAppendixIsAdded()
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (5855, 5848)");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (5855, 'P0601B01', 'P0601', 'Додаток 5', 0)");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (5848, 'P0505B01', 'P0505', 'Таблиця 5', 0)");
                // the appendix's tables, as its form's update makes them
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FP0601B01_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, CODE bigint, FIRM_EDRPOU varchar)");
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FP0601B01_TAB1 (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, CODE bigint, ROWNUM integer)");
            }
            IReps reps = RegisterRun.Templates(new[] { "CODE", "CARDCODE", "FIRM_EDRPOU" },
                new[] { "CODE", "CARDCODE", "ROWNUM" }, new[] { "FIRM_EDRPOU" }, Tuple.Create(5855, "P0601B01"), Tuple.Create(5848, "P0505B01"));
            DateTime year = new DateTime(2010, 12, 1); // the register's period of the year
            long made = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = 5855, PerType = EPeriodType.Year, PerDate = year, CtrlSum = -1, CrtUserId = 1 });

            DateTime workBeg = Globals.WorkDateBeg;
            Globals.WorkDateBeg = new DateTime(2010, 1, 1); // the firm's work from 2010: the register's years start there
            Type view = typeof(global::EvreTix.TELDANEX.Appendixes.UCAppTELDANEX);
            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IAppendixTELDANEX),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook))
                .With(typeof(IReps), reps)
                .With(typeof(IAppendixTELDANEX), ReportEditorOpenTests.Served(typeof(IAppendixTELDANEX), new global::ZvitPublishedObjects.Server.AppendixTELDANEX())), modern: true, ctx: false))
            try
            {
                // What mnuAppTELDANEX's handler runs once CanRunModule allows the register's subsystem.
                global::EvreTix.TELDANEX.Appendixes.UCAppTELDANEX.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.Appendixes.UCAppTELDANEX>(run.Window.Tabs.Single());
                var years = (ToolStripComboBox)view.GetField("tsComboYear", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                years.SelectedItem = 2010;
                var grid = (UltraGrid)view.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                Assert.Equal(made, Convert.ToInt64(Assert.Single(grid.Rows.Cast<UltraGridRow>()).Cells["CARDCODE"].Value));

                view.GetMethod("addApp5SimpleTeldanex_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });

                Assert.Equal(2, grid.Rows.Count);
                UltraGridRow added = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt64(r.Cells["CARDCODE"].Value) != made);
                Assert.Contains(added.ChildBands[0].Rows.Cast<UltraGridRow>(), r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == 5848);
                Assert.Empty(run.Window.Messages);
                register.Dispose();
            }
            finally
            {
                Globals.WorkDateBeg = workBeg;
            }
        }
    }
}
