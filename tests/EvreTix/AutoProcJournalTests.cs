/*
 * Opens the automatic mail processing journal through the main form's mnuAutoProc command and
 * checks its job list, its settings pages, its handling of stored settings that name an unknown
 * job, and a job ticked with a click. Each test starts a session, serves IJournalEvents'
 * GetLogInfo and GetAutoHandlerParams from an in-process JournalEvents, creates FormMain, runs the
 * command and takes the journal as the form's single tab. Each finally block stops the journal's
 * private client timer, disposes its presenter's control and restores the current firm, the
 * context and the stored UCGlobalAutoProcJournal_Journal configuration, which these tests read and
 * overwrite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.CorrespondenceJournal;
using EvreTix.CorrespondenceJournal.Settings;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Config;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitShared.AutomaticProcessing;

namespace Tests.EvreTix
{
    /// <summary>
    /// The automatic processing of the mail with its jobs' settings (UCGlobalAutoProcJournal, the correspondence journal's
    /// settings pages), as the main window's item mnuAutoProc opens it.
    /// </summary>
    public class AutoProcJournalTests
    {
        /// <summary>
        /// Registers the server's Org type for IOrg in the configuration provider before the
        /// class's first test.
        /// </summary>
        static AutoProcJournalTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IOrg), "ZvitPublishedObjects.Server.Org, ZvitPublishedObjects", null, null, false);
        }

        [Fact]
        public void TheMenuOpensTheJobsWithTheirSettingsPages()
        {
            // The globals and the stored journal configuration are captured before StartSession or
            // the journal can change them.
            long firm = Globals.CurrentFirm;
            var ctx = Globals.Ctx;
            // Only this test captures and restores the message box host.
            var host = global::ZvitShared.GUIDispatchers.MsgBox.Host;
            var kept = UserConfig.GetConfig("UCGlobalAutoProcJournal_Journal");
            UCGlobalAutoProcJournal journal = null;
            try
            {
                ezvit.FormMain.StartSession(); // as the station starts the session once its user has logged in
                var server = new global::ZvitPublishedObjects.Server.JournalEvents(); // the server's journal of events (no automatic handler runs here)
                using (new ServedObjects().Serve<IJournalEvents>("GetLogInfo", a => server.GetLogInfo())
                    .Serve<IJournalEvents>("GetAutoHandlerParams", a => server.GetAutoHandlerParams((long)a[0])))
                using (var main = new ezvit.FormMain())
                {
                    // RunCommand must report the command as handled, and the journal must then be
                    // the form's only tab.
                    Assert.True(main.RunCommand("mnuAutoProc"));
                    journal = Assert.IsType<UCGlobalAutoProcJournal>(Assert.Single(main.TabUserControls));
                    // Both sides are sorted, so order is ignored, while a missing or extra job
                    // still fails the comparison.
                    Assert.Equal(AutoProcItemListFactory.Jobs.Keys.OrderBy(j => j), journal.AutoProcRunner.AutoItemProcList.AllProcEnumList.OrderBy(j => j));

                    // Activating DocumentProcessing fills the private settings container; the
                    // first control nested one level inside its children must be the incoming-mail
                    // page.
                    journal.ActivateItem(LogEnum.DocumentProcessing);
                    var pages = (Control)typeof(UCGlobalAutoProcJournal).GetField("uPanelSettContainer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(journal);
                    Assert.IsType<UCProcIncomingSett>(pages.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).First());
                }
            }
            finally
            {
                // journal stays null when an assertion fails before the tab is found, and the
                // cleanup of its timer and presenter is then skipped.
                if (journal != null)
                {
                    ((Timer)typeof(UCGlobalAutoProcJournal).GetField("_ClientTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(journal))?.Stop();
                    (journal.AutoProcRunner as IRcvMailProcessorPresenter)?.DisposeUC();
                }
                Globals.CurrentFirm = firm;
                Globals.Ctx = ctx;
                global::ZvitShared.GUIDispatchers.MsgBox.Host = host;
                // Writes back the configuration read before the test, undoing what the journal
                // saved during it.
                UserConfig.SaveConfig("UCGlobalAutoProcJournal_Journal", kept);
            }
        }

        /// <summary>Settings whose list of stopped jobs names a job this version lacks: the rest are still applied
        /// and saved back.</summary>
        [Fact]
        public void AnUnknownStoppedJobLeavesTheOtherSettingsApplied()
        {
            long firm = Globals.CurrentFirm;
            var ctx = Globals.Ctx;
            var kept = UserConfig.GetConfig("UCGlobalAutoProcJournal_Journal");
            UCGlobalAutoProcJournal journal = null;
            try
            {
                ezvit.FormMain.StartSession();
                // The stored settings hold only an inactive list naming a job the current list
                // lacks.
                UserConfig.SaveConfig("UCGlobalAutoProcJournal_Journal", new Dictionary<string, string> { { "inactive-list", "OldJob" } });
                var server = new global::ZvitPublishedObjects.Server.JournalEvents();
                using (new ServedObjects().Serve<IJournalEvents>("GetLogInfo", a => server.GetLogInfo())
                    .Serve<IJournalEvents>("GetAutoHandlerParams", a => server.GetAutoHandlerParams((long)a[0])))
                using (var main = new ezvit.FormMain())
                {
                    Assert.True(main.RunCommand("mnuAutoProc"));
                    journal = Assert.IsType<UCGlobalAutoProcJournal>(Assert.Single(main.TabUserControls));
                    // The check reads settings-moved back from UserConfig, so it proves the
                    // journal saved its settings after meeting the unknown job.
                    Assert.Equal("true", UserConfig.GetConfig("UCGlobalAutoProcJournal_Journal")["settings-moved"]);
                }
            }
            finally
            {
                if (journal != null)
                {
                    ((Timer)typeof(UCGlobalAutoProcJournal).GetField("_ClientTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(journal))?.Stop();
                    (journal.AutoProcRunner as IRcvMailProcessorPresenter)?.DisposeUC();
                }
                Globals.CurrentFirm = firm;
                Globals.Ctx = ctx;
                UserConfig.SaveConfig("UCGlobalAutoProcJournal_Journal", kept);
            }
        }

        /// <summary>A job ticked in the list with a click (Mono's check box cell marks no cell dirty) joins the run list,
        /// and the list keeps its rows.</summary>
        [Fact]
        public void AJobTickedWithAClickJoinsTheRunList()
        {
            long firm = Globals.CurrentFirm;
            var ctx = Globals.Ctx;
            var kept = UserConfig.GetConfig("UCGlobalAutoProcJournal_Journal");
            UCGlobalAutoProcJournal journal = null;
            try
            {
                ezvit.FormMain.StartSession();
                var server = new global::ZvitPublishedObjects.Server.JournalEvents();
                using (new ServedObjects().Serve<IJournalEvents>("GetLogInfo", a => server.GetLogInfo())
                    .Serve<IJournalEvents>("GetAutoHandlerParams", a => server.GetAutoHandlerParams((long)a[0])))
                using (var main = new ezvit.FormMain())
                {
                    Assert.True(main.RunCommand("mnuAutoProc"));
                    journal = Assert.IsType<UCGlobalAutoProcJournal>(Assert.Single(main.TabUserControls));
                    // The UltraGrid keeps a DataGridView in its private View field; the test
                    // drives that view directly.
                    var grid = (UltraGrid)typeof(UCGlobalAutoProcJournal).GetField("ugItems", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(journal);
                    var view = (DataGridView)typeof(UltraGridBase).GetField("View", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
                    Assert.True(grid.Handle != IntPtr.Zero && view.Handle != IntPtr.Zero); // the grid's window, which BeginInvoke needs
                    // The row count before the click, compared again at the end.
                    int rows = view.Rows.Count;
                    var viewRow = typeof(UltraGridBase).GetMethod("ViewRow", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Maps a view row index to the job in its CODE cell, through the grid's
                    // private ViewRow method; the cell value is converted to a short and cast to
                    // LogEnum.
                    Func<int, LogEnum> job = r => (LogEnum)Convert.ToInt16(((UltraGridRow)viewRow.Invoke(grid, new object[] { r })).Cells["CODE"].Value);
                    // Index of the first check box column, the one a click ticks.
                    int check = view.Columns.Cast<DataGridViewColumn>().First(c => c is DataGridViewCheckBoxColumn).Index;
                    List<LogEnum> runList = journal.AutoProcRunner.AutoItemProcList.RunProcEnumList;
                    // Picks the first row whose job is neither MOD_COMMON nor already in the run
                    // list, so the tick is a real change; First throws if there is none.
                    int i = Enumerable.Range(0, rows).First(r => job(r) != LogEnum.MOD_COMMON && !runList.Contains(job(r)));
                    LogEnum ticked = job(i);

                    // The cell is made current first, so BeginEdit puts that cell into edit mode.
                    view.CurrentCell = view.Rows[i].Cells[check];
                    var click = new DataGridViewCellEventArgs(check, i);
                    // Mono's check box cell on a click: in edit mode, its edited value toggled, the cell not marked dirty
                    Assert.True(view.BeginEdit(false));
                    ((IDataGridViewEditingCell)view.CurrentCell).EditingCellFormattedValue = true;
                    // OnCellContentClick is raised by reflection with the edited value already
                    // true; DoEvents then runs the work posted to the grid's window.
                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { click });
                    Application.DoEvents();

                    Assert.Contains(ticked, journal.AutoProcRunner.AutoItemProcList.RunProcEnumList);
                    // The same count as before the click: no rows were lost or added.
                    Assert.Equal(rows, view.Rows.Count);
                }
            }
            finally
            {
                if (journal != null)
                {
                    ((Timer)typeof(UCGlobalAutoProcJournal).GetField("_ClientTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(journal))?.Stop();
                    (journal.AutoProcRunner as IRcvMailProcessorPresenter)?.DisposeUC();
                }
                Globals.CurrentFirm = firm;
                Globals.Ctx = ctx;
                UserConfig.SaveConfig("UCGlobalAutoProcJournal_Journal", kept);
            }
        }
    }
}
