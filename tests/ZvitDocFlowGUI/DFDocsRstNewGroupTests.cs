using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface.Client;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// Реєстр документів документообігу's Дії → Групувати документи, as the user runs it on two documents chosen in the
    /// register opened in the main window by clicks on their row selectors (which activated no row, so Дії stayed the one-row menu): the two cards become one group (CARD.GRPID), which the register's rows show
    /// after the register reads them again; Розгрупувати undoes it (the main window had no tools groupdocs and degroupdocs).
    /// </summary>
    public class DFDocsRstNewGroupTests
    {
        private const long Org = 920000381, Card = 920000382;

        [Fact]
        public void GroupDocumentsGroupsTheTwoChosenCards()
        {
            foreach (string sql in new[] { "DELETE FROM RDCARD WHERE IDORG = @org", "DELETE FROM CARD WHERE IDORG = @org", "DELETE FROM ORG WHERE CODE = @org",
                "INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345678', 'Перша', 'ТОВ Перша')" })
                global::ZvData.DB.ExecuteNC(sql, "org", Org);
            for (long card = Card; card < Card + 2; card++)
            {
                global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME) VALUES (@card, @org, 0, 0, @date, 'Акт')",
                    "card", card, "org", Org, "date", DateTime.Today);
                global::ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM, CHARCODE) VALUES (@card, @org, 2, 10103, @date, @num, 'ACT')",
                    "card", card, "org", Org, "date", DateTime.Today, "num", "АКТ-" + card);
            }
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = Org };
            // the boxes of the cards of no form (their properties cannot be opened) are answered OK
            var boxes = new Timer { Interval = 200 };
            boxes.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")?.Controls.Cast<Control>()
                .SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            boxes.Start();
            try
            {
                using (var services = Tests.EvreTix.OrgWizardTests.ServerObjects())
                {
                    services.Add<IStartupConnect>((method, args) => method == "get_isGlobalFB" ? false : (object)null);
                    var server = new global::ZvitDocFlowServer.Rst.V2.DFDocsMgrV2();
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        try { return typeof(IDFDocsV2).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args); }
                        catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
                    });
                    using (var main = new FormMain())
                    {
                        main.Show();
                        Globals.LoadOrgParams(Org);
                        UCDFDocsRstNew.Run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCDFDocsRstNew>());
                        try
                        {
                            UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single(g => !(g.Parent is global::EvreTix.RTFDoc.UCLinkedDocs));
                            Assert.Equal(2, grid.Rows.Count);
                            ChooseBoth(grid);
                            var tool = main.GetMenuItemByName("groupdocs");
                            Assert.True(tool.SharedProps.Visible && tool.SharedProps.Enabled);
                            tool.PerformClick();
                            Assert.Equal(1L, Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT COUNT(DISTINCT GRPID) FROM CARD WHERE IDORG = @org AND GRPID IS NOT NULL", "org", Org)));
                            // the register read again shows both rows in that group
                            var groups = grid.Rows.Select(r => r.Cells["GRPID"].Value as string).ToArray();
                            Assert.Equal(2, groups.Length);
                            Assert.False(string.IsNullOrEmpty(groups[0]));
                            Assert.Equal(groups[0], groups[1]);
                            // and Розгрупувати on them takes them out of it (IRTFs.BreakRdcardLink threw)
                            ChooseBoth(grid);
                            main.GetMenuItemByName("degroupdocs").PerformClick();
                            Assert.Equal(0L, Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE IDORG = @org AND (GRPID IS NOT NULL OR IDPARENT IS NOT NULL)", "org", Org)));
                            Assert.All(grid.Rows, r => Assert.Equal(DBNull.Value, r.Cells["GRPID"].Value));
                        }
                        finally
                        {
                            ExciseLicenseRstTests.StopDelayTimer(rst);
                            rst.Dispose();
                        }
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                boxes.Dispose();
            }
        }

        /// <summary>A click on the first row's selector, a Ctrl+click on the second's (Ctrl held in Mono's X11 keyboard state); the register then updates Дії itself.</summary>
        private static void ChooseBoth(UltraGrid grid)
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static;
            var view = (DataGridView)typeof(UltraGridBase).GetField("View", flags).GetValue(grid);
            object driver = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetField("driver", flags).GetValue(null);
            object keyboard = driver.GetType().GetField("Keyboard", flags).GetValue(driver);
            var keys = (byte[])keyboard.GetType().GetField("key_state_table", flags).GetValue(keyboard);
            Action pump = () => { for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; System.Threading.Thread.Sleep(10)) Application.DoEvents(); };
            pump();
            for (int i = 0; i < 2; i++)
            {
                keys[(int)Keys.ControlKey] = (byte)(i == 0 ? 0 : 0x80);
                var click = new MouseEventArgs(MouseButtons.Left, 1, view.RowHeadersWidth / 2, view.GetRowDisplayRectangle(i, true).Y + 5, 0);
                foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(DataGridView).GetMethod(name, flags).Invoke(view, new object[] { click });
            }
            keys[(int)Keys.ControlKey] = 0;
            pump();
        }
    }
}
