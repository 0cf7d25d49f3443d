/*
 * Loads journal events into the grid and keeps the auto-processing tab's menu, settings panels and
 * layout in step with the runner, and restores persisted settings at start. Run finds or creates
 * the control, builds its AutoProcRunner, loads settings and links it to the main window. While
 * the runner is processing, a timer on a pool thread calls RefreshJournal. A refresh flows through
 * GetJournal, AutoRefreshView, RefreshView, UpdateActiveMonitor and UpdateMenu, and cross-thread
 * calls go through Invoke unless the main thread is in a wait state. _JournalTable,
 * _GridController, _StatusText and the _IsStopping and _IsClosing flags are shared by these paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using MELVILIA.Config;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.CorrespondenceJournal.Monitors;
using EvreTix.CorrespondenceJournal.Settings;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared;
using ZvitShared.AutomaticProcessing;
using ZvitShared.AutomaticProcessing.Processors;
using ZvitShared.Resource;
using MELVILIA.Common;
using System.Xml.Linq;
using MELVILIA.DocEngine;
using ZvitShared.AutomaticProcessing.Settings;

namespace EvreTix.CorrespondenceJournal
{     
    using Utils = ZvitClientInterface.Utils;
    /// <summary>
    /// Вікно для автоматичної обробки.
    /// </summary>
    public partial class UCGlobalAutoProcJournal
        : UserControl, ITabUserControl2, ITabUserControl, IUCAutoRefreshView, IAutoProcEventsSubscriber, ITabUserControl4
    {
        //! Вибірка з БД та розбивка на таблиці.
        JournalEventsDS.JournalLogsExtDataTable GetJournal()
        {
            // The row limit is re-read from the count editor on every fetch, so a change there
            // takes effect on the next refresh.
            MAX_ROW_COUNT = Convert.ToInt32(uneLastRecCount.Value);

            JournalEventsDS.JournalLogsExtDataTable journalTableAll;

            // Both bounds come from the period filter on every fetch, so each refresh reflects the
            // current period.
            var dtFrom = Convert.ToDateTime(ucFilterPeriods.dtFrom);
            var dtTo = Convert.ToDateTime(ucFilterPeriods.dtTo);

            // The first fetch only stores the table; later fetches also move the grid off the
            // previous table before replacing it.
            if (_JournalTable == null)
            {
                // IdUser is Int32.MinValue when ShowAllUsersEventsInJournal is set and the current
                // user's id otherwise. Unlike the refresh query below, this call leaves
                // SelectSystemEvents and SelectUserEvents at the criteria defaults.
                journalTableAll = ObjHelper.GetJournalEvents.GetUserJournalLogsExt(new LogLoadCriteria
                {
                    OrgCode = _Context.FirmCode,
                    MaxRowsToReturn = MAX_ROW_COUNT,
                    EventTypes = CorrectedLogEnumList,
                    IdUser = Client.Globals.ShowAllUsersEventsInJournal ? Int32.MinValue : Client.Globals.UserID,
                    MinJrnCode = -1,
                    dtFltBeg = dtFrom,
                    dtFltEnd = dtTo,
                    ReturnLongDocName = true
                });

                _JournalTable = journalTableAll;
            }
            else
            {
                // The refresh query sets SelectSystemEvents and SelectUserEvents explicitly; the
                // other criteria match the first fetch.
                journalTableAll = ObjHelper.GetJournalEvents.GetUserJournalLogsExt(new LogLoadCriteria
                {
                    OrgCode = _Context.FirmCode,
                    MaxRowsToReturn = MAX_ROW_COUNT,
                    EventTypes = CorrectedLogEnumList,
                    SelectSystemEvents = true,
                    SelectUserEvents = true,
                    MinJrnCode = -1,
                    // Для отримання подій які були створені або відредаговані іншими учасниками.
                    IdUser = Client.Globals.ShowAllUsersEventsInJournal ? Int32.MinValue : Client.Globals.UserID,
                    dtFltBeg = dtFrom,
                    dtFltEnd = dtTo,
                    ReturnLongDocName = true
                });
                var t = journalTableAll;

                // ResetDataSource changes the binding source, so it must run on the UI thread.
                // From the timer thread it is marshalled with Invoke, which blocks until the UI
                // thread has run it.
                if (this.InvokeRequired)
                {
                    Invoke(new ResetDataSourceDelegate(ResetDataSource));
                }
                else
                {
                    ResetDataSource();
                }
                // _JournalTable is replaced only after the grid has moved onto an empty clone, so
                // the grid is not left bound to the table that ResetDataSource disposed.
                _JournalTable = t;
            }

            // The two image columns are added to each fetched table when absent, as string
            // columns. UpdateActiveMonitor later attaches an image data filter to them by key.
            if (!journalTableAll.Columns.Contains(CHECKEDKIMG))
            {
                journalTableAll.Columns.Add(CHECKEDKIMG);
            }
            if (!journalTableAll.Columns.Contains(CHECKLICIMG))
            {
                journalTableAll.Columns.Add(CHECKLICIMG);
            }

            return journalTableAll;
        }

        private void ResetDataSource()
        {
            // DataTable.Clone copies the schema without rows, so the grid keeps its columns but
            // shows no data while the old table is disposed. Nothing happens if the binding source
            // holds no JournalLogsExtDataTable.
            var currentDS = bSJournal.DataSource as JournalEventsDS.JournalLogsExtDataTable;
            if (currentDS != null)
            {
                bSJournal.DataSource = currentDS.Clone();
                currentDS.Dispose();
            }
        }
        //! Подія за сповіщувачем.
        private void _Timer_Tick(object sender, ElapsedEventArgs e)
        {
            // System.Timers raises Elapsed on a pool thread, and a tick does nothing unless the
            // runner is currently processing.
            if (_AutoProcRunner.CurrentlyInProcessing)
            {
                // The timer is switched off during the refresh so a slow fetch cannot overlap the
                // next Elapsed event. The finally block turns it back on even if the refresh
                // throws.
                _Timer.Enabled = false;
                try
                {
                    RefreshJournal();
                    // Only a local context updates the initiator record: this machine, the current
                    // user, Running, the UTC time of the tick, and a next start of local now plus
                    // the runner interval in milliseconds. For example, an interval of 300000
                    // gives a next start five minutes later.
                    if (Client.Globals.Ctx.IsLocal)
                    {
                        UpdateInitiatorInfo(new OperationInitiator()
                        {
                            MachineName = Environment.MachineName,
                            UserId = Client.Globals.UserID,
                            State = AutoProcState.Running,
                            OperTime = DateTime.UtcNow,
                            NextStart = DateTime.Now.AddMilliseconds(_AutoProcRunner.Interval)
                        });
                    }
                }
                finally
                {
                    _Timer.Enabled = true;
                }
            }
        }

        public void RefreshJournal()
        {
            // The journal is fetched on the calling thread, which may be the timer thread; only
            // the view update is marshalled.
            var t = GetJournal();

            // Marshalling is needed if either this control or the main window form belongs to
            // another thread.
            if (this.InvokeRequired || (Client.Globals.MainWindow != null && 
                (Client.Globals.MainWindow.Win32Window as Form).InvokeRequired))
            {
                // Invoke waits for the UI thread to run the delegate. So when the main thread is
                // in a wait, sleep or join state, the update is skipped and the fetched table is
                // dropped until the next refresh.
                if (_MainThread.ThreadState != ThreadState.WaitSleepJoin)
                {
                    Invoke(new AutoRefreshViewExt(AutoRefreshView), t);
                }
            }
            else
            {
                AutoRefreshView(t);
            }
        }

        private IReps RepsManager
        {
            get
            {
                // The service is resolved from the environment provider on each access; the as
                // cast yields null for anything that is not IReps.
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            }
        }

        private void HideWorkingArea()
        {
            // Disables the main menu on behalf of this control with the stop message; it does
            // nothing without a main window.
            if (Client.Globals.MainWindow != null)
            {
                Client.Globals.MainWindow.SafeDisableMenu(this, SubScrRes.ProcStopMessage);
            }
        }

        private void ShowWorkingArea()
        {
            // Re-enables the menu only while _IsStopping is set. This pairs it with the
            // HideWorkingArea call that RefreshView makes during a stop.
            if (_IsStopping)
            {
                Client.Globals.MainWindow.EnableSafeDisabledMenu(this);
            }
        }

        public bool TabChanging()
        {
            // Leaving the tab is always allowed.
            return true;
        }
        //! Запуск сеансу роботи модуля "Автоматична Обробка".
        public static void Run(IMainWindow _MainWindow, Dictionary<string, object> prms)
        {
            UCGlobalAutoProcJournal autoProcJournal = null;

            var mainW = Client.Globals.MainWindow;

            SubSystems targetSubSystem;
            try
            {
                // The subsystem name is parsed with Enum.Parse. A missing key gives
                // SubSystems.Journal; a null value or an unknown name throws and also ends in
                // SubSystems.Journal through the catch.
                object res;
                if (prms.TryGetValue("subsystem", out res))
                {
                    targetSubSystem = (SubSystems)Enum.Parse(typeof(SubSystems), res.ToString());
                }
                else
                {
                    targetSubSystem = SubSystems.Journal;
                }
            }
            catch
            {
                targetSubSystem = SubSystems.Journal;
            }

            // Each tab control and its chain of parents is searched for a journal of the same
            // subsystem, so a repeated Run activates that instance instead of opening another. A
            // journal of another subsystem is reset to null and the climb continues.
            foreach (UserControl ctrl in mainW.TabUserControls)
            {
                Control c = ctrl;

                do
                {
                    autoProcJournal = c as UCGlobalAutoProcJournal;
                    if (autoProcJournal != null)
                    {
                        if (autoProcJournal._SubSystem == targetSubSystem)
                        {
                            // This break only leaves the do-while; the check below leaves the
                            // foreach.
                            break;
                        }
                        autoProcJournal = null;
                    }
                    c = c.Parent;
                } while (c != null);

                if (autoProcJournal != null)
                {
                    break;
                }
            }

            if (autoProcJournal == null)
            {
                // The runner is created before LoadSettings because loading writes its Interval
                // and run list. The new control is passed as two of the runner's arguments and
                // shares _LogNumTable with it.
                autoProcJournal = new UCGlobalAutoProcJournal(targetSubSystem);

                autoProcJournal._AutoProcRunner = new AutoProcRunner(Client.Globals.Ctx, autoProcJournal,
                    autoProcJournal, autoProcJournal._LogNumTable, targetSubSystem);

                autoProcJournal.LoadSettings();

                autoProcJournal._Load();
                mainW.LinkControl(autoProcJournal);
            }

            mainW.ActivateControl(autoProcJournal);
            // The sub-color is applied with SubSystems.Journal whatever subsystem was requested.
            mainW.ApplySubSysSubColor(SubSystems.Journal, autoProcJournal);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // Auto-sizing applies only to a visible control in a normal-state form. maxHeight is
            // the tallest content of the settings container plus 30 DPI-scaled pixels.
            if (ParentForm != null && ParentForm.WindowState == FormWindowState.Normal)
            {
                if (Visible)
                {
                    var maxHeight = this.GetMaxVirtualHeight(uPanelSettContainer) + DPIUtil.RD(30);

                    var minExpHeight = DPIUtil.RD(24);

                    // When the settings group box runs past the bottom, it is shrunk to end
                    // minExpHeight above the control's bottom and the shrink is remembered. With
                    // Height 500, the box at Y 300 and its bottom at 560, the new height is 500 −
                    // 300 − 24 = 176 at 100% scaling.
                    if (uExpGrpBoxSett.Bottom > this.Height)
                    {
                        uExpGrpBoxSett.Height = this.Height - uExpGrpBoxSett.Location.Y - minExpHeight;
                        _LayoutAutoChanged = true;
                    }
                    else if (_LayoutAutoChanged && maxHeight + uExpGrpBoxPanelSett.Top > uExpGrpBoxSett.Height
                        && maxHeight + uExpGrpBoxPanelSett.Top < this.Height)
                    {
                        // A remembered shrink is undone once the content (maxHeight plus the inner
                        // panel's Top) is taller than the box yet fits in the control. Content of
                        // 200 with Top 20 gives 220, which is applied when the box is 176 and the
                        // control is taller than 220.
                        _LayoutAutoChanged = false;
                        uExpGrpBoxSett.Height = maxHeight + uExpGrpBoxPanelSett.Top;
                    }
                }
            }
            base.OnLayout(e);
        }
        //! Повертає висоту контейнера з урахуванням всіх внутрішніх елементів.
        private int GetMaxVirtualHeight(Control c)
        {
            // An auto-scrolling UltraPanel reports its preferred height. Other panels are measured
            // through their ClientArea children, where their controls live.
            if (c is UltraPanel)
            {
                var p = c as UltraPanel;
                if (p.AutoScroll)
                {
                    return p.PreferredSize.Height;
                }
                return GetMaxVirtualHeightFromCollection(p.ClientArea.Controls);
            }

            // A leaf returns its own height, and a container returns the largest value among its
            // children, so stacked children are not added up: children of 40 and 60 give 60.
            if (c.Controls.Count == 0)
            {
                return c.Size.Height;
            }

            return GetMaxVirtualHeightFromCollection(c.Controls);
        }
        //! Повертає найбільшу висоту серед елементів колекції.
        private int GetMaxVirtualHeightFromCollection(Control.ControlCollection cs)
        {
            // An empty collection gives 0.
            int height = 0;
            foreach (Control c in cs)
            {
                var controlHeight = GetMaxVirtualHeight(c);
                if (controlHeight > height)
                {
                    height = controlHeight;
                }
            }
            return height;
        }
        //! Змінити активний монітор.
        private void UpdateActiveMonitor(JournalEventsDS.JournalLogsExtDataTable journalTable)
        {
            // The selected monitor tab is refreshed and the grid controller switched before the
            // journal grid is rebound.
            if (tcMonitors.SelectedTab != null)
            {
                UpdateViewForTab(tcMonitors.SelectedTab);
            }

            // A null table means the caller has none, so a fresh one is fetched here on the
            // current thread.
            if (journalTable == null)
            {
                journalTable = GetJournal();
            }

            // BeginUpdate suspends grid painting while the data source and editors change; the
            // finally guarantees EndUpdate even if binding throws.
            ugJournalLogs.BeginUpdate();
            try
            {
                // Rebinding happens only when a different table object arrives, so a refresh with
                // the same table keeps the grid's binding.
                if (bSJournal.DataSource != journalTable)
                {
                    bSJournal.DataSource = journalTable;
                    ugJournalLogs.DataSource = bSJournal;
                }

                var band = ugJournalLogs.DisplayLayout.Bands[0];
                // The image columns exist only after GetJournal has added them. Each gets the
                // shared ImageFilterCellDataFilter, and its key is added to ColumnKeys on every
                // call.
                if (band.Columns.Exists(CHECKEDKIMG))
                {
                    band.Columns[CHECKEDKIMG].Editor.DataFilter = ImageFilterCellDataFilter.Instance;
                    ImageFilterCellDataFilter.ColumnKeys.Add(CHECKEDKIMG);
                }
                if (band.Columns.Exists(CHECKLICIMG))
                {
                    band.Columns[CHECKLICIMG].Editor.DataFilter = ImageFilterCellDataFilter.Instance;
                    ImageFilterCellDataFilter.ColumnKeys.Add(CHECKLICIMG);
                }
            }
            finally
            {
                ugJournalLogs.EndUpdate();
            }

            SetupViewForSubSystem();
            // After rebinding, the last row is scrolled into view; nothing is scrolled for an
            // empty grid.
            if (ugJournalLogs.Rows.Count > 0)
            {
                var lastRow = ugJournalLogs.Rows[ugJournalLogs.Rows.Count - 1];
                ugJournalLogs.ActiveRowScrollRegion.ScrollRowIntoView(lastRow);
            }
        }

        private string GetDocsCntName(int cnt)
        {
            // Picks one of three resource formats from the last digits. Last two digits of 11–14
            // always take DocsCase3 (for example 112). Otherwise a last digit of 1 takes DocsCase1
            // (1, 21, 101), 2–4 take DocsCase2 (3, 22), and 0 and 5–9 take DocsCase3. A negative
            // count has a negative remainder and so falls to DocsCase3.
            var lastDigit = cnt % 10;
            var lastTwoDigits = cnt % 100;

            if (lastTwoDigits >= 11 && lastTwoDigits <= 14)
            {
                return string.Format(SubScrRes.DocsCase3, cnt);
            }
            if (lastDigit == 1)
            {
                return string.Format(SubScrRes.DocsCase1, cnt);
            }
            if (lastDigit > 1 && lastDigit <= 4)
            {
                return string.Format(SubScrRes.DocsCase2, cnt);
            }
            return string.Format(SubScrRes.DocsCase3, cnt);
        }
        //! Визначення режиму для вільної роботи.
        private bool UpdateViewForTab(UltraTab tab)
        {
            // The outgoing controller saves its view before the reference is replaced.
            _GridController.SaveView();
            // Every control on the page is checked, and the last one decides _GridController. A
            // monitor supplies its own controller, read through a cast to UCOperMonitor, and
            // refreshes its view; any other control selects _LocalController and refreshes the
            // menu.
            foreach (var c in tab.TabPage.Controls)
            {
                if (c is UCProcMonitorBase)
                {
                    _GridController = (c as UCOperMonitor).GridController;
                    (c as UCProcMonitorBase).RefreshView();
                }
                else
                {
                    _GridController = _LocalController;
                    if (Client.Globals.MainWindow != null)
                    {
                        UpdateMenu();
                    }
                }
            }
            // The filter state is re-applied for whichever controller is now current; the method
            // returns false in every case.
            _GridController.ActualizeFilterState();

            return false;
        }
        //! Установити різні профіля відображення.
        private void SetupViewForSubSystem()
        {
            // IDAPPENDIX and CHECKEDK are hidden in every subsystem; the rest applies only to
            // DocRegister.
            var band = ugJournalLogs.DisplayLayout.Bands[0];

            if (band.Columns.Exists("IDAPPENDIX"))
            {
                band.Columns["IDAPPENDIX"].Hidden = true;
            }
            if (band.Columns.Exists(CHECKEDK))
            {
                band.Columns[CHECKEDK].Hidden = true;
            }

            // For DocRegister, the partner code, name, sum and send-status columns and both image
            // columns are hidden, while PERDATE is shown. IndexOf >= 0 is the same existence check
            // as Exists above.
            if (_SubSystem == SubSystems.DocRegister)
            {
                if (band.Columns.IndexOf("PEDRPOU") >= 0)
                {
                    band.Columns["PEDRPOU"].Hidden = true;
                }

                if (band.Columns.IndexOf("PNAME") >= 0)
                {
                    band.Columns["PNAME"].Hidden = true;
                }

                if (band.Columns.IndexOf("DOCSUM") >= 0)
                {
                    band.Columns["DOCSUM"].Hidden = true;
                }

                if (band.Columns.IndexOf("SENDSTTNAME") >= 0)
                {
                    band.Columns["SENDSTTNAME"].Hidden = true;
                }

                if (band.Columns.IndexOf("PERDATE") >= 0)
                {
                    band.Columns["PERDATE"].Hidden = false;
                }

                if (band.Columns.IndexOf(CHECKEDKIMG) >= 0)
                {
                    band.Columns[CHECKEDKIMG].Hidden = true;
                }

                if (band.Columns.IndexOf(CHECKLICIMG) >= 0)
                {
                    band.Columns[CHECKLICIMG].Hidden = true;
                }
            }
        }

        private UCCommon CommonSettingsControl
        {
            get
            {
                // The common settings control is built at most once and cached in _SettNavList
                // under the LogEnum.AutomaticProcessingAddItem key. Creation needs the list, the
                // runner and its CommonSettings.
                if (_SettNavList != null 
                    && !_SettNavList.ContainsKey(LogEnum.AutomaticProcessingAddItem)
                    && _AutoProcRunner != null
                    && _AutoProcRunner.AutoItemProcList.CommonSettings != null)
                {
                    // The new control fills the settings container behind the other panels, is
                    // data-bound, and its child controls get the config-change handler.
                    var comCntr = 
                        _AutoProcRunner.AutoItemProcList.CommonSettings.CreateControl(AccessSettings) as UCAutoProcSettBase;
                    if (comCntr != null)
                    {
                        comCntr.Dock = DockStyle.Fill;
                        comCntr.Parent = uPanelSettContainer.ClientArea;
                        comCntr.SendToBack();
                        comCntr.DataBind();
                        _SettNavList[LogEnum.AutomaticProcessingAddItem] = comCntr;

                        AddConfigChangeHandler(comCntr.Controls);
                    }
                }
                // The cached entry is returned cast to UCCommon, which gives null if the entry is
                // another settings control type.
                return _SettNavList[LogEnum.AutomaticProcessingAddItem] as UCCommon;
            }
        }

        private CommonSettings CommonSettings
        {
            get
            {
                // Settings are read through the control, so CommonSettingsControl must be
                // available.
                return CommonSettingsControl.Settings;
            }
        }
        //! Оновлення спільних налаштувань.
        private void UpdateCommonSettings()
        {
            // Re-binds the common settings control to its settings object.
            CommonSettingsControl.DataBind();
        }


        //! Оновити доступність - видимість елементів меню.
        public void UpdateMenu()
        {
            // Start and stop are first disabled and then re-enabled below only for the matching
            // runner state, so with no runner both stay disabled.
            var item = Client.Globals.MainWindow.GetMenuItemByName("start_rcv_action");
            if (item != null)
            {
                item.SharedProps.Enabled = false;
            }

            item = Client.Globals.MainWindow.GetMenuItemByName("exportRst");
            if (item != null)
            {
                item.SharedProps.Visible = item.SharedProps.Enabled = true;
            }
            
            item = Client.Globals.MainWindow.GetMenuItemByName("stop_rcv_action");
            if (item != null)
            {
                item.SharedProps.Enabled = false;
            }

            item = Client.Globals.MainWindow.GetMenuItemByName("auto_proc_rst");
            if (item != null)
            {
                // The auto export item is shown and enabled together, as
                // PDRstUtils.CanShowAutoExportItem decides.
                item.SharedProps.Enabled = item.SharedProps.Visible = RTFDoc.PDRstUtils.CanShowAutoExportItem();
            }

            // Filter operations are offered only when the grid has rows.
            if (ugJournalLogs.Rows.Count > 0)
            {
                GridController.SetActiveFilterOperation(true, false);
            }
            else
            {
                GridController.SetActiveFilterOperation(false, false);
            }

            if (_AutoProcRunner != null)
            {
                // While the runner works, stop is enabled unless a stop is already under way, and
                // the common settings are locked. When it is idle, start is enabled, except in
                // DocRegister, where demo mode keeps it off.
                if (_AutoProcRunner.IsWorking)
                {
                    item = Client.Globals.MainWindow.GetMenuItemByName("stop_rcv_action");
                    if (item != null)
                    {
                        item.SharedProps.Enabled = !_IsStopping;
                    }
                       
                    CommonSettingsControl.SetState(CommonSettingsEnum.SettingsEnabled, false);
                }
                else
                {
                    item = Client.Globals.MainWindow.GetMenuItemByName("start_rcv_action");
                    if (item != null)
                    {
                        if (_SubSystem == SubSystems.DocRegister)
                        {
                            item.SharedProps.Enabled = !Client.Globals.DemoMode;
                        }
                        else
                        {
                            item.SharedProps.Enabled = true;
                        }
                    }
                }
            }

            // The access checks run after the state logic, so a missing AutoProcStart or
            // JournalDeleting right overrides the enabling above.
            if (!RTFDocMain.IsAccessible(this.AccessSettings, SettingsType.AutoProcStart))
            {
                item = Client.Globals.MainWindow.GetMenuItemByName("start_rcv_action");
                if (item != null)
                {
                    item.SharedProps.Enabled = false;
                }
            }

            if (!RTFDocMain.IsAccessible(this.AccessSettings, SettingsType.JournalDeleting))
            {
                item = Client.Globals.MainWindow.GetMenuItemByName("clear_action");
                if (item != null)
                {
                    item.SharedProps.Enabled = false;
                }
            }

            _GridController.ActualizeFilterState();

            // Find is enabled exactly when the grid has rows.
            if (ugJournalLogs.Rows.Count > 0)
            {
                item = Client.Globals.MainWindow.GetMenuItemByName("find");
                if (item != null)
                {
                    item.SharedProps.Enabled = true;
                }
            }
            else
            {
                item = Client.Globals.MainWindow.GetMenuItemByName("find");
                if (item != null)
                {
                    item.SharedProps.Enabled = false;
                }
            }

            // The update_nakl_values item is visible only when Client.Globals.InZvit is set.
            item = Client.Globals.MainWindow.GetMenuItemByName("update_nakl_values");
            if (item != null)
            {
                item.SharedProps.Visible = Client.Globals.InZvit;
            }

        }

        private void update_nakl_values_Execute(ToolBase tool)
        {
            // Asks GetNakl to update the PDV values for the current firm code.
            ObjHelper.GetNakl.UpdateNaklPDVValues(_Context.FirmCode);
        }

        //! Завершення роботи сеансу модуля "Автоматична обробка".
        public bool CloseQuery()
        {
            // Closing is refused with a warning while a stop is in progress.
            if (_IsStopping)
            {
                MsgBox.Show("Дочекайтеся завершення операцій автоматичної обробки!",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            // _IsClosing is set first so that UpdateStatusText ignores status updates arriving
            // during shutdown.
            _IsClosing = true;

            // The grid view and settings are saved before the runner is stopped.
            _GridController.SaveView();

            SaveSettings();

            if (_AutoProcRunner != null)
            {
                // The stop handler is called directly with no tool, and then the main window's
                // auto-processing timer is reverted.
                stop_rcv_action_Execute(null);
                Client.Globals.MainWindow.RevertAutoprocTimer();                
            }

            // _IsStopping was false on entry, so this re-enables the menu only if the stop call
            // above set it.
            ShowWorkingArea();
            return true;
        }

        #region ITabUserControl2 implementation
        public string Caption
        {
            // The caption is fixed, and the setter ignores assigned values.
            get { return "Автоматична обробка документів"; }
            set { }
        }

        public void RefreshView()
        {
            // The _AccessSettings field is cleared, then every settings control in _SettNavList
            // receives the AccessSettings value before the view refreshes with a freshly fetched
            // journal.
            _AccessSettings = null;
            if (_SettNavList != null)
            {
                foreach (var c in _SettNavList)
                {
                    c.Value.AccessSettings = AccessSettings;
                }
            }

            RefreshView(null);
        }

        public void RefreshView(JournalEventsDS.JournalLogsExtDataTable journalTable)
        {
            // A null table makes UpdateActiveMonitor fetch one.
            UpdateActiveMonitor(journalTable);

            if (Client.Globals.MainWindow != null)
            {
                UpdateMenu();
            }
            
            // Status text deferred by UpdateStatusText while the tab was inactive is shown once
            // and then cleared.
            if (!string.IsNullOrEmpty(_StatusText))
            {
                UpdateStatus(_StatusText);
                _StatusText = null;
            }

            // During a stop, each refresh disables the menu again with the stop message.
            if (_IsStopping)
            {
                HideWorkingArea();
            }
        }

        public void UpdateStatus(string statusText)
        {
        }
        #endregion

        #region IUCAutoRefreshView implementation
        public void AutoRefreshView()
        {
            // Refreshes only when the main window's current tab control has this control's type.
            var currentTabControlType = Client.Globals.MainWindow.CurrentTabControlType();
            if (currentTabControlType != null && (currentTabControlType == this.GetType()))
            {
                RefreshView();
            }
        }
        //! Встановлення статусного рядка.
        public void UpdateStatusText(string statusText)
        {
            // Once CloseQuery has started, status text is dropped.
            if (_IsClosing)
            {
                return;
            }

            var currentTabControlType = Client.Globals.MainWindow.CurrentTabControlType();
            if (currentTabControlType != null && (currentTabControlType == this.GetType()))
            {
                // From another thread the update is marshalled with Invoke and skipped when the
                // main thread is waiting. On the UI thread, any exception from UpdateStatus is
                // ignored.
                if (this.InvokeRequired)
                {
                    if (_MainThread.ThreadState != ThreadState.WaitSleepJoin)
                    {
                        Invoke(new UpdateStatusEventHandler(UpdateStatus), statusText);
                    }
                }
                else
                {
                    try
                    {
                        UpdateStatus(statusText);
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // For an inactive tab, only the latest text is kept, overwriting any earlier one,
                // until RefreshView shows it.
                _StatusText = statusText;
            }
        }

        public void AutoRefreshView(JournalEventsDS.JournalLogsExtDataTable journalTable)
        {
            // Without a main window there is no tab check, so the view is always refreshed.
            if (Client.Globals.MainWindow == null)
            {
                RefreshView(journalTable);
                return;
            }

            var currentTabControlType = Client.Globals.MainWindow.CurrentTabControlType();
            if (currentTabControlType != null && (currentTabControlType == this.GetType()))
            {
                RefreshView(journalTable);
            }
        }
        #endregion

        #region Робота з конфігураціями
        private void LoadSettings()
        {
            // The config is applied before the handlers are attached, so LoadAllSettings and
            // SaveAllSettings are not called during this load.
            var cfg = GetConfig(false);
            
            LoadSettings(cfg);

            CommonSettingsControl.LoadSettings += new MethodInvoker(LoadAllSettings);
            CommonSettingsControl.SaveSettings += new MethodInvoker(SaveAllSettings);
        }
        //! Зчитування всіх налаштувань.
        private void LoadSettings(Dictionary<string, string> cfg)
        {
            var isERPNSett = false;
            // Any exception ends the load where it occurs and is discarded, so later steps,
            // including saving the config, are skipped.
            try
            {
                List<LogEnum> run_list;
                var setInterval = false;
                string inactiveItemsStr;

                int timeInterval;
                // The stored interval is in minutes, so a value of 5 sets Interval to 5 ×
                // MINUTE_IN_MILISECOND. The key is then blanked, so after the save below the next
                // load finds an empty value, fails to parse it and takes
                // CommonSettings.AutoProcInterval.
                if (cfg.ContainsKey(SETK_INTERVAL) && (int.TryParse(cfg[SETK_INTERVAL], out timeInterval))
                    && (_AutoProcRunner != null))
                {
                    _AutoProcRunner.Interval = timeInterval * MINUTE_IN_MILISECOND;
                    setInterval = true;
                    cfg[SETK_INTERVAL] = string.Empty; //щоб перезаписалось тільки в настройкач потоків...
                }
                // Without a usable stored value, the interval comes from the common settings.
                if (!setInterval)
                {
                    _AutoProcRunner.Interval = CommonSettings.AutoProcInterval;
                }

                if (cfg.ContainsKey(SETK_RUNLIST))
                {
                    run_list = new List<LogEnum>();
                    // The run list holds colon-separated LogEnum names, and names not defined in
                    // LogEnum are dropped. For example, "PDImportByPath:Unknown" keeps only
                    // PDImportByPath.
                    var nstr = cfg[SETK_RUNLIST].Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

                    bool useOldPDImport = Client.Globals.UseOldPDImportAutoproc;

                    foreach (var val in nstr)
                    {
                        if (Enum.IsDefined(typeof(LogEnum), val))
                        {
                            run_list.Add((LogEnum)Enum.Parse(typeof(LogEnum), val));

                            var logValue = run_list[run_list.Count - 1];
                            // The path import entry is switched to the variant matching
                            // UseOldPDImportAutoproc. With the flag off, PDImportByPath1251
                            // becomes PDImportByPath; with it on, the reverse happens.
                            if (!useOldPDImport && logValue == LogEnum.PDImportByPath1251)
                            {
                                run_list[run_list.Count - 1] = LogEnum.PDImportByPath;
                            }
                            else if (useOldPDImport && logValue == LogEnum.PDImportByPath)
                            {
                                run_list[run_list.Count - 1] = LogEnum.PDImportByPath1251;
                            }
                        }
                    }
                    _AutoProcRunner.AutoItemProcList.RunProcEnumList = run_list;

                    var nakl_created_from_journal = true;
                    // If no processing item's type name contains NaklSendToDPA, NaklSendToPartner
                    // is removed from run_list after it has been assigned.
                    foreach (IAutoProcItem lg in _AutoProcRunner.AutoItemProcList)
                    {
                        if (lg.GetType().ToString().Contains("NaklSendToDPA"))
                        {
                            nakl_created_from_journal = false;
                            break;
                        }
                    }

                    if (nakl_created_from_journal)
                    {
                        if (run_list.Contains(LogEnum.NaklSendToPartner))
                        {
                            run_list.Remove(LogEnum.NaklSendToPartner);
                        }
                    }
                }

                if (cfg.TryGetValue(SETK_INACTIVE_LIST, out inactiveItemsStr)
                    && !string.IsNullOrEmpty(inactiveItemsStr))
                {
                    // Names are comma-separated; names that cannot be parsed are skipped. An empty
                    // value leaves _InactiveItemsOrder as it was.
                    var inactiveItems = new List<LogEnum>();
                    foreach (var x in inactiveItemsStr.Split(','))
                    {
                        LogEnum item;
                        if (Enum.TryParse(x, out item))
                            inactiveItems.Add(item);
                    }
                    _InactiveItemsOrder = inactiveItems;
                }

                // Without the doc-flow subsystem for this firm, OutDocIncludeInDocFlow is removed,
                // and NaklSendToPartner too unless the NN exchange mode is IIT. The license
                // warning appears only if something was removed.
                if (!DocFlowSubSys.IsEnabled(_Context.FirmCode))
                { 
                    var itemList = _AutoProcRunner.AutoItemProcList.RunProcEnumList;

                    var removeItem = false;
                    if( itemList.Contains(LogEnum.OutDocIncludeInDocFlow) )
                    {
                        itemList.Remove(LogEnum.OutDocIncludeInDocFlow);
                        removeItem = true;
                    }

                    if( !(MELVILIAEnvironment.GetObject<IDFDocParams>().GetNNXchgMode(_Context.FirmCode) == ZvitInterface.DocFlow.NNXchgMode.IIT)
                        && itemList.Contains(LogEnum.NaklSendToPartner) )
                    {
                        itemList.Remove(LogEnum.NaklSendToPartner);
                        removeItem = true;
                    }

                    if( removeItem )
                    {
                        MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // This block runs only for a config without SETK_SETTINGS_IS_MOVED. Setting that
                // key and saving below makes it run once per config, copying the old keys into
                // CommonSettings.
                if (!cfg.ContainsKey(SETK_SETTINGS_IS_MOVED))
                {
                    //Update the setting values in the object.
                    cfg[SETK_SETTINGS_IS_MOVED] = "true";

                    bool s;
                    if (cfg.ContainsKey(SETK_SETINERPN))
                    {
                        // Only "True" or "False", in any case, are accepted; any other value is
                        // treated like a missing setting.
                        if (!bool.TryParse(cfg[SETK_SETINERPN], out s))
                        {
                            s = true;
                        }
                    }
                    else //Немає натсройки - робити з ЄРПН.
                    {
                        s = true;
                    }
                    CommonSettings.SetERPNProp = s;

                    var t = "";
                    // TryGetValue leaves t null for a missing key, so missing, empty and
                    // unparsable values all give ReceiveEmail true.
                    cfg.TryGetValue(SETK_RCVMAIL, out t);
                    bool recmail;
                    if (string.IsNullOrEmpty(t))
                    {
                        recmail = true;
                    }
                    else
                    {
                       if (!bool.TryParse(t, out recmail))
                       {
                           recmail = true;
                       }
                    }
                    CommonSettings.ReceiveEmail = recmail;

                    var b = false;
                    // ReplacePartnerData is true only for the value "true" in any case.
                    // SendOnlyWithCorrectPartners below is false only for "false", so any other
                    // value keeps each default.
                    if (cfg.TryGetValue(SETK_REPLACE_WITH_EDK_DATA, out t) && t.ToLower() == "true")
                    {
                        b = true;
                    }
                    CommonSettings.ReplacePartnerData = b;

                    var c = true;
                    if (cfg.TryGetValue(SETK_SEND_EDK_CHECKED_ONLY, out t) && t.ToLower() == "false")
                    {
                        c = false;
                    }
                    CommonSettings.SendOnlyWithCorrectPartners = c;
                }

                // The config, with the blanked interval and the migration marker, is written back
                // under GetConfigName(true).
                UserConfig.SaveConfig(GetConfigName(true), cfg);

                // With an embedded DB connection, the control switches to minimal thread mode,
                // sets _ThrdCntMul to -1 and disables the receive-email option. Otherwise the
                // settings control is re-bound.
                if (ObjHelper.GetJournalEvents.CheckIsEmbeddedDBConnection())
                {
                    _MinThreadsMode = true;
                    _ThrdCntMul = -1;

                    CommonSettingsControl.SetState(CommonSettingsEnum.DisableReceiveEmail, false);
                }
                else
                {
                    CommonSettingsControl.DataBind();
                }

                // isERPNSett stays false throughout, so NotReceiveByMail is always set to false.
                // The ERPN setting from CommonSettings is then passed to SetAutoProcERPNSett.
                _AutoProcRunner.NotReceiveByMail = isERPNSett;
                SetAutoProcERPNSett(CommonSettings.SetERPNProp);
            }
            catch
            {
            }
        }
        #endregion
    }
}
