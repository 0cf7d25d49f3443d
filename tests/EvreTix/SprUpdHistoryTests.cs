/*
 * Inserts rows straight into UPDHISTORY or FORMRELEASE, opens the update history views on a
 * FormMain inside OrgWizardTests.ServerObjects, and reads each view's private grid, RichTextBox
 * and BindingSource by reflection. The first two tests check that activating a version's row shows
 * its COMM description, loaded as RTF or, when that fails, as plain text. The third checks that
 * the forms' update journal lists an inserted release. Each test deletes every row of its table in
 * finally, whether or not the asserts pass.
 */
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EvreTix.Spr;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Tests.EvreTix
{
    /// <summary>
    /// The update histories, past the licence check, as the main window's menu items run them, through the server's
    /// objects on the PostgreSQL database: the program's (UCUpdHistory, UPDHISTORY) lists the versions without their
    /// descriptions and fetches a version's description when its row is activated; the forms' (UCUpdTmplHistory,
    /// FORMRELEASE) lists the forms' updates.
    /// </summary>
    public class SprUpdHistoryTests
    {
        [Fact]
        public void AVersionsDescriptionIsFetchedWhenItsRowIsActivated()
        {
            try
            {
                using (OrgWizardTests.ServerObjects())
                {
                    // COMM is stored as bytes: each version step gets an ASCII-encoded RTF
                    // document.
                    ZvData.DB.ExecuteNC("INSERT INTO UPDHISTORY (STARTVER, ENDVER, COMM) VALUES ('9.1.0', '9.1.1', @c1), ('9.1.1', '9.1.2', @c2)",
                        "c1", Encoding.ASCII.GetBytes(@"{\rtf1\ansi Version 1\par}"), "c2", Encoding.ASCII.GetBytes(@"{\rtf1\ansi Version 2\par}"));
                    using (var main = new FormMain())
                    {
                        // What mnuUpdHistory's handler runs once CanRunModule allows HELP_SUBSYS.
                        UCUpdHistory.Run(main);
                        // Run must have added exactly one tab control, and that control must be
                        // the history view.
                        var view = Assert.IsType<UCUpdHistory>(main.TabUserControls.Single());
                        var grid = (UltraGrid)typeof(UCUpdHistory).GetField("uGridUpdHist", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                        var viewer = (RichTextBox)typeof(UCUpdHistory).GetField("uteCOMMENT", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                        var versions = (BindingSource)typeof(UCUpdHistory).GetField("bsUpdHistory", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                        // Both inserted version steps are listed.
                        Assert.Equal(2, grid.Rows.Count);

                        // A click on a row: the list's position and the grid's active row move together.
                        versions.Position = 1;
                        // The list's position is moved first and then the grid's active row, as a
                        // click does. The viewer must then hold the second step's text with its
                        // RTF markup removed.
                        grid.ActiveRow = grid.Rows[1];
                        Assert.Equal("Version 2", viewer.Text.Trim());
                    }
                }
            }
            finally
            {
                // Every row of UPDHISTORY is removed, not only the ones this test inserted.
                ZvData.DB.ExecuteNC("DELETE FROM UPDHISTORY");
            }
        }

        [Fact]
        public void ADescriptionThatFailsToLoadAsRtfIsShownAsPlainText()
        {
            try
            {
                using (OrgWizardTests.ServerObjects())
                {
                    // This description does not open as an RTF document and holds a backslash
                    // before a quote. The viewer must show it exactly as stored.
                    ZvData.DB.ExecuteNC("INSERT INTO UPDHISTORY (STARTVER, ENDVER, COMM) VALUES ('9.1.0', '9.1.1', @c1)",
                        "c1", Encoding.ASCII.GetBytes(@"Backups go to D:\'Temp'"));
                    using (var main = new FormMain())
                    {
                        UCUpdHistory.Run(main);
                        var view = Assert.IsType<UCUpdHistory>(main.TabUserControls.Single());
                        var grid = (UltraGrid)typeof(UCUpdHistory).GetField("uGridUpdHist", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                        var viewer = (RichTextBox)typeof(UCUpdHistory).GetField("uteCOMMENT", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                        // The active row is cleared first, so that setting row 0 is a real change
                        // of the active row.
                        grid.ActiveRow = null;
                        grid.ActiveRow = grid.Rows[0];
                        Assert.Equal(@"Backups go to D:\'Temp'", viewer.Text.Trim());
                    }
                }
            }
            finally
            {
                ZvData.DB.ExecuteNC("DELETE FROM UPDHISTORY");
            }
        }

        [Fact]
        public void TheFormsUpdateJournalListsTheUpdates()
        {
            try
            {
                using (OrgWizardTests.ServerObjects())
                {
                    // A single release row, whose VER the grid's only row must show.
                    ZvData.DB.ExecuteNC("INSERT INTO FORMRELEASE (UPDDATE, VER) VALUES (@d, '2026.12')", "d", new System.DateTime(2026, 12, 14, 9, 30, 0));
                    using (var main = new FormMain())
                    {
                        // What mnuUpdTmplHistory's handler runs once CanRunModule allows HELP_SUBSYS.
                        UCUpdTmplHistory.Run(main);
                        var view = Assert.IsType<UCUpdTmplHistory>(main.TabUserControls.Single());
                        var grid = (UltraGrid)typeof(UCUpdTmplHistory).GetField("uGridUpdHist", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                        Assert.Equal("2026.12", Assert.Single(grid.Rows).Cells["VER"].Value);
                    }
                }
            }
            finally
            {
                // Every row of FORMRELEASE is removed, not only the inserted one.
                ZvData.DB.ExecuteNC("DELETE FROM FORMRELEASE");
            }
        }
    }
}
