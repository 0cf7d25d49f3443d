using System;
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
    /// Щомісячна персоніфікація on the shipped forms (the packet 5858, table 5 5859, their tables and templates), as
    /// mnuMonthPers opens it for the firm, the year picker set to 2010: Змінити on table 5 of the period's packet makes
    /// the packet and its table 5, saved as an initial one, and the register lists them; Створити коригуючий on that table
    /// makes a new packet of the period holding a corrective table 5.
    /// </summary>
    public class MonthPersAddTests
    {
        private const long Org = 900005859;

        private static readonly Type View = typeof(global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers);

        [Fact]
        public void TableFiveIsAddedToANewPacketOf2010AndListed()
        {
            InRegister2010((register, grid, window) =>
            {
                long card = AddTableFive(register, grid);
                long packet = Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT IDPARENT FROM CARD WHERE CODE = @card", "card", card));
                Assert.Equal(new DateTime(2010, DateTime.Today.AddMonths(-1).Month, 1), Convert.ToDateTime(ZvData.DB.ExecuteScalarNC("SELECT PERDATE FROM CARD WHERE CODE = @packet AND FORM = 5858", "packet", packet)));
                Assert.Equal(1, Convert.ToInt32(ZvData.DB.ExecuteScalarNC("SELECT FORM_TYPE FROM FP0405B01_MAIN WHERE CARDCODE = @card", "card", card)));
                Assert.Equal(2, window.Tabs.Count); // the new table's editor
                UltraGridRow listed = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                Assert.Equal(packet, Convert.ToInt64(listed.Cells["CARDCODE"].Value));
                Assert.Equal(card, Convert.ToInt64(Table5(listed).Cells["CARDCODE"].Value));
                Assert.Empty(window.Messages);
            });
        }

        [Fact]
        public void ASavedTableFiveGetsACorrectiveOneInANewPacket()
        {
            InRegister2010((register, grid, window) =>
            {
                long card = AddTableFive(register, grid);
                grid.ActiveRow = Table5(grid.Rows.Cast<UltraGridRow>().Single());
                View.GetMethod("crtCorrected_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });

                long corrective = Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE IDORG = @org AND FORM = 5859 AND CODE <> @card", "org", Org, "card", card));
                Assert.Equal("2|X", string.Join("|", ZvData.DB.ExecuteScalarNC("SELECT FORM_TYPE FROM FP0405B01_MAIN WHERE CARDCODE = @card", "card", corrective),
                    ZvData.DB.ExecuteScalarNC("SELECT KR FROM FP0405B01_MAIN WHERE CARDCODE = @card", "card", corrective)));
                Assert.Equal(2, grid.Rows.Count); // the two packets of the period
                Assert.Contains(grid.Rows.Cast<UltraGridRow>(), r => Convert.ToInt64(Table5(r).Cells["CARDCODE"].Value) == corrective);
                Assert.Empty(window.Messages);
            });
        }

        private static UltraGridRow Table5(UltraGridRow packet)
        {
            return packet.ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == 5859);
        }

        /// <summary>Змінити (edit_Execute) on table 5 of the listed packet, as yet with no card: gives the card made.</summary>
        private static long AddTableFive(global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers register, UltraGrid grid)
        {
            grid.ActiveRow = Table5(grid.Rows.Cast<UltraGridRow>().Single());
            Assert.Equal(DBNull.Value, grid.ActiveRow.Cells["CARDCODE"].Value);
            View.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
            register.RefreshView(); // the main window's refresh
            return Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE IDORG = @org AND FORM = 5859", "org", Org));
        }

        /// <summary>What mnuMonthPers's handler runs once CanRunModule allows Uppd, its year then chosen 2010; all undone after.</summary>
        private static void InRegister2010(Action<global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers, UltraGrid, ReportEditorOpenTests.MainWindow> job)
        {
            System.Transactions.Transaction.Current = null;
            ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, PFUDEPT) VALUES (@org, '38005859', 'ТОВ Пачка', '2601')", "org", Org); // the firm whose fields a new table takes
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            using (var run = MonthPersRegisterTests.Served(Org, RegisterRun.Templates(null, null, null)))
            try
            {
                Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 1, FirmCode = Org }; // the editor's load reads it
                global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers>(run.Window.Tabs.Single());
                var grid = (UltraGrid)View.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                var year = (ToolStripComboBox)View.GetField("tsComboYear", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                year.SelectedItem = 2010;
                run.Window.Messages.Clear(); // the warning as the register opens on a period of another year
                job(register, grid, run.Window);
            }
            finally
            {
                Globals.Ctx = ctx;
                foreach (Control tab in run.Window.Tabs.ToList())
                    tab.Dispose();
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            }
        }
    }
}
