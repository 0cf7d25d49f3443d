using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using EvreTix.CorrespondenceJournal.Monitors;
using EvreTix.CorrespondenceJournal.Settings;
using ZvitShared.AutomaticProcessing;
using ZvitShared.AutomaticProcessing.Settings;

namespace EvreTix.CorrespondenceJournal
{
    /// <summary>
    /// The journal's list of jobs (which run, in which order, and whose settings page shows), its start and stop
    /// line, and the handlers its designer code hooks.
    /// </summary>
    public partial class UCGlobalAutoProcJournal : UserControl, ITabUserControl2, ITabUserControl, IUCAutoRefreshView, IAutoProcEventsSubscriber, ITabUserControl4
    {
        private delegate void AutoRefreshViewExt(JournalEventsDS.JournalLogsExtDataTable journalTable);

        private delegate void UpdateStatusEventHandler(string statusText);

        /// <summary>While set, the jobs and their settings cannot be changed (the monitor sets it while they run).</summary>
        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                _ReadOnly = value;
                uExpGrpBoxPanelSett.Enabled = !value;
            }
        }

        /// <summary>Whether the journal's filter row is shown.</summary>
        public bool IsFilterEnabled
        {
            get { return ugJournalLogs.Rows.FilterRow != null && !ugJournalLogs.Rows.FilterRow.Hidden; }
        }

        /// <summary>Shows who last started or stopped the processing; called from any thread.</summary>
        public void UpdateInitiatorInfo(OperationInitiator initiator)
        {
            if (this.IsDisposed || this.Disposing)
                return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<OperationInitiator>(ucStatusBanner.Update), initiator);
            }
            else
            {
                ucStatusBanner.Update(initiator);
            }
        }

        #region Список обробників

        /// <summary>
        /// Fills the list of jobs from the runner: the common settings first, then each job with its name from the
        /// log table, and puts each one's settings page (and monitor, if it has one) in place.
        /// </summary>
        private void LoadAvailableProcList()
        {
            if (_AutoProcRunner == null)
                return;

            _DTItems.Rows.Clear();
            AddItemRow(LogEnum.MOD_COMMON, 1);
            var common = CommonSettingsControl;
            if (common != null)
            {
                _SettNavList[LogEnum.MOD_COMMON] = common;
                _SettNavList[LogEnum.l_am_CommonSett] = common;
            }

            foreach (IAutoProcItem item in _AutoProcRunner.AutoItemProcList)
            {
                AddItemRow(item.LogEnumName, 0);
                if (!_SettNavList.ContainsKey(item.LogEnumName) && item.Settings != null)
                {
                    var ctrl = item.Settings.CreateControl(AccessSettings) as UCAutoProcSettBase;
                    if (ctrl != null)
                    {
                        ctrl.Dock = DockStyle.Fill;
                        ctrl.Parent = uPanelSettContainer.ClientArea;
                        ctrl.SendToBack();
                        ctrl.DataBind();
                        _SettNavList[item.LogEnumName] = ctrl;
                        AddConfigChangeHandler(ctrl.Controls);
                    }
                }
                if (item.MonitorType != null && !_MonitorNavList.ContainsKey(item.LogEnumName))
                {
                    var monitor = Activator.CreateInstance(item.MonitorType, new List<AutoProcItemSettBase>() { item.Settings }) as UCProcMonitorBase;
                    if (monitor != null)
                    {
                        UltraTab tab = tcMonitors.Tabs.Add(item.LogEnumName.ToString());
                        tab.Text = monitor.TabCaption;
                        tab.TabPage.Controls.Add(monitor);
                        monitor.Dock = DockStyle.Fill;
                        _MonitorNavList[item.LogEnumName] = monitor;
                    }
                }
            }
            LoadRunnedProcList();
        }

        private void AddItemRow(LogEnum logEnum, short common)
        {
            DataRow row = _DTItems.NewRow();
            row["COMMON"] = common;
            row["CODE"] = (short)logEnum;
            row["NAME"] = GetLogName(logEnum);
            _DTItems.Rows.Add(row);
        }

        /// <summary>The job's name as the log table gives it (its code by name, then its text; the last row of a code wins,
        /// as the view's own name of the common settings follows the server's rows); else the code's name.</summary>
        private string GetLogName(LogEnum logEnum)
        {
            if (_LogNumTable != null && _LogNumTable.Columns.Count > 1)
            {
                for (int i = _LogNumTable.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = _LogNumTable.Rows[i];
                    if (Convert.ToString(row[0]) == logEnum.ToString() || Convert.ToString(row[0]) == ((int)logEnum).ToString())
                        return Convert.ToString(row[1]);
                }
            }
            return logEnum.ToString();
        }

        /// <summary>
        /// Marks the jobs of the runner's run list, numbered in its order, and numbers the others in the order of
        /// the inactive list; the list shows the common settings, then the jobs that run, then the others.
        /// </summary>
        private void LoadRunnedProcList()
        {
            if (_AutoProcRunner == null)
                return;
            List<LogEnum> runList = _AutoProcRunner.AutoItemProcList.RunProcEnumList;
            foreach (DataRow row in _DTItems.Rows)
            {
                LogEnum item = (LogEnum)Convert.ToInt16(row["CODE"]);
                int order = runList.IndexOf(item);
                int inactiveOrder = _InactiveItemsOrder.IndexOf(item);
                if (item == LogEnum.MOD_COMMON)
                    row["CHECK"] = DBNull.Value;
                else
                    row["CHECK"] = order >= 0;
                row["ORDER"] = (short)(order >= 0 ? order : short.MaxValue);
                row["INACTIVEORDER"] = (short)(inactiveOrder >= 0 ? inactiveOrder : short.MaxValue);
            }
            bsItems.Sort = "COMMON DESC, ORDER, INACTIVEORDER";
        }

        /// <summary>Takes the jobs out of the run list.</summary>
        private void DeleteRunnedProcs(List<LogEnum> items)
        {
            SetSelectedItems(items, false);
            foreach (LogEnum item in items)
            {
                if (!_InactiveItemsOrder.Contains(item))
                    _InactiveItemsOrder.Add(item);
            }
            UpdateRunnerParams();
            LoadRunnedProcList();
        }

        /// <summary>Makes the job the current one in the list and shows its settings.</summary>
        public void ActivateItem(LogEnum item)
        {
            foreach (UltraGridRow row in ugItems.Rows)
            {
                if (Convert.ToInt16(row.Cells["CODE"].Value) == (short)item)
                {
                    ugItems.ActiveRow = row;
                    break;
                }
            }
            ShowItemSettings(item);
        }

        private void ShowItemSettings(LogEnum? item)
        {
            UCAutoProcSettBase ctrl;
            if (item != null && _SettNavList.TryGetValue((LogEnum)item, out ctrl))
                ctrl.BringToFront();
        }

        /// <summary>
        /// Whether the list holds only the processing of incoming documents, whose need of the encipher certificate
        /// UpdateRunnerParams works out from its own settings.
        /// </summary>
        private bool OnOnlySpecial(List<LogEnum> items)
        {
            foreach (LogEnum item in items)
            {
                if (!(_AutoProcRunner.AutoItemProcList[item] is ZvitShared.AutomaticProcessing.Processors.ProcessIncomingDocuments))
                    return false;
            }
            return true;
        }

        /// <summary>Sets the registering in the ERPN (the jobs' NaklRstToERPN setting) on every job that has it.</summary>
        private void SetAutoProcERPNSett(bool setInERPN)
        {
            if (_AutoProcRunner == null)
                return;
            var prms = new Dictionary<string, string>() { { SETINERPN_PROC_SETT, setInERPN.ToString() } };
            foreach (IAutoProcItem item in _AutoProcRunner.AutoItemProcList)
            {
                if (item.Settings != null)
                    item.Settings.SetStringProps(prms);
            }
        }

        /// <summary>
        /// A settings page's values changed by hand are no longer those of the loaded settings file: the common page
        /// then names the user's own settings again.
        /// </summary>
        private void AddConfigChangeHandler(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c is CheckBox)
                    (c as CheckBox).CheckedChanged += ConfigChanged;
                else if (c is EditorButtonControlBase)
                    (c as EditorButtonControlBase).ValueChanged += ConfigChanged;
                else if (c is UltraOptionSet)
                    (c as UltraOptionSet).ValueChanged += ConfigChanged;
                AddConfigChangeHandler(c.Controls);
            }
        }

        private void ConfigChanged(object sender, EventArgs e)
        {
            CommonSettingsControl.ResetSettTypeLbl();
        }

        #endregion

        #region Події елементів

        private void ugItems_AfterRowActivate(object sender, EventArgs e)
        {
            ShowItemSettings(ActiveEnum);
        }

        private void ugItems_AfterCellActivate(object sender, EventArgs e)
        {
            ShowItemSettings(ActiveEnum);
        }

        /// <summary>A job checked joins the end of the run list; one unchecked goes to the inactive list.</summary>
        private void ugItems_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key != "CHECK" || _ReadOnly)
                return;
            LogEnum item = (LogEnum)Convert.ToInt16(e.Cell.Row.Cells["CODE"].Value);
            bool check;
            if (item == LogEnum.MOD_COMMON || !bool.TryParse(e.Cell.Text, out check))
                return;
            e.Cell.Value = check;
            List<LogEnum> runList = _AutoProcRunner.AutoItemProcList.RunProcEnumList;
            runList.Remove(item);
            _InactiveItemsOrder.Remove(item);
            if (check)
                runList.Add(item);
            else
                _InactiveItemsOrder.Add(item);
            _AutoProcRunner.AutoItemProcList.RunProcEnumList = runList;
            LoadRunnedProcList();
            UpdateRunnerParams();
            ActivateItem(item);
        }

        private void ubUp_Click(object sender, EventArgs e)
        {
            MoveActiveItem(-1);
        }

        private void ubDown_Click(object sender, EventArgs e)
        {
            MoveActiveItem(1);
        }

        /// <summary>Moves the current job one place up or down among the jobs that run, or among the others.</summary>
        private void MoveActiveItem(int shift)
        {
            LogEnum? active = ActiveEnum;
            if (active == null || active == LogEnum.MOD_COMMON || _ReadOnly)
                return;
            LogEnum item = (LogEnum)active;
            List<LogEnum> runList = _AutoProcRunner.AutoItemProcList.RunProcEnumList;
            List<LogEnum> list = runList.Contains(item) ? runList : _InactiveItemsOrder;
            if (list == _InactiveItemsOrder)
            {
                foreach (DataRow row in _DTItems.Select("", "INACTIVEORDER"))
                {
                    LogEnum code = (LogEnum)Convert.ToInt16(row["CODE"]);
                    if (code != LogEnum.MOD_COMMON && !runList.Contains(code) && !list.Contains(code))
                        list.Add(code);
                }
            }
            int index = list.IndexOf(item);
            int other = index + shift;
            if (index < 0 || other < 0 || other >= list.Count)
                return;
            list[index] = list[other];
            list[other] = item;
            if (list == runList)
                _AutoProcRunner.AutoItemProcList.RunProcEnumList = runList;
            LoadRunnedProcList();
            UpdateRunnerParams();
            ActivateItem(item);
        }

        private void tcMonitors_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (e.Tab != null)
                UpdateViewForTab(e.Tab);
        }

        private void tcMonitors_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void uneLastRecCount_EditorSpinButtonClick(object sender, SpinButtonClickEventArgs e)
        {
            int ival = Convert.ToInt32(uneLastRecCount.Value);
            if (e.ButtonType == SpinButtonItem.NextItem)
            {
                if (ival > Convert.ToInt32(uneLastRecCount.MinValue))
                    uneLastRecCount.Value = ival - 1;
            }
            else
            {
                if (ival < Convert.ToInt32(uneLastRecCount.MaxValue))
                    uneLastRecCount.Value = ival + 1;
            }
        }

        /// <summary>A new period (the filter's show button) reloads the journal.</summary>
        private void UcFilterPeriods_OnFilterPeriodsFieldValueChanged()
        {
            RefreshJournal();
        }

        private void filterLoad(object sender, EventArgs e)
        {
            ucFilterPeriods.RefreshView();
        }

        /// <summary>The check columns' filter offers their pictures (yes, no, empty) instead of the cells' values.</summary>
        private void ugJournalLogs_BeforeRowFilterDropDownPopulate(object sender, BeforeRowFilterDropDownPopulateEventArgs e)
        {
            Infragistics.Win.ValueList vl = e.ValueList;
            ImageFilterCellDataFilter.CreateValueListForColumn(e.Column.Key, ref vl);
            if (vl != null && vl.ValueListItems.Count > 0)
                e.Handled = true;
        }

        /// <summary>The check columns' "empty" item filters the cells left empty (a row with no check).</summary>
        private void ugJournalLogs_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
        {
            if (e.NewColumnFilter == null || !ImageFilterCellDataFilter.ColumnKeys.Contains(e.NewColumnFilter.Column.Key))
                return;
            foreach (FilterCondition fc in e.NewColumnFilter.FilterConditions)
            {
                if (fc.CompareValue != null && fc.CompareValue.ToString() == "empty")
                    fc.CompareValue = String.Empty;
            }
        }

        #endregion

        #region Дії меню

        public void find_Execute(ToolBase tool)
        {
            _GridController.Search();
        }

        public void filter_on_Execute(ToolBase tool)
        {
            _GridController.FilterOn();
        }

        public void filter_off_Execute(ToolBase tool)
        {
            _GridController.FilterOff();
        }

        /// <summary>Starts the jobs of the run list at the common interval, if their settings allow it.</summary>
        private void start_rcv_action_Execute(ToolBase tool)
        {
            if (!CheckIsStartPossible())
                return;
            UpdateRunnerParams();
            var presenter = _AutoProcRunner as IRcvMailProcessorPresenter;
            if (presenter != null && presenter.StartReceive(Interval, true, _SubSystem))
            {
                UpdateInitiatorInfo(new OperationInitiator()
                {
                    MachineName = Environment.MachineName,
                    UserId = Client.Globals.UserID,
                    State = AutoProcState.Started,
                    OperTime = DateTime.UtcNow,
                    NextStart = DateTime.Now.AddMilliseconds(_AutoProcRunner.Interval)
                });
                UpdateStatus("Запущено");
            }
            UpdateMenu();
        }

        /// <summary>Stops the processing; the menu stays locked until the jobs have stopped.</summary>
        private void stop_rcv_action_Execute(ToolBase tool)
        {
            _IsStopping = true;
            HideWorkingArea();
            try
            {
                var presenter = _AutoProcRunner as IRcvMailProcessorPresenter;
                if (presenter != null)
                    presenter.StopReceive();
                if (!Client.Globals.Ctx.IsUnifiedAutoProc && !Client.Globals.Ctx.IsLocal)
                    ActualizeServerState(true);
                else
                    UpdateInitiatorInfo(new OperationInitiator()
                    {
                        MachineName = Environment.MachineName,
                        UserId = Client.Globals.UserID,
                        State = AutoProcState.Stopped,
                        OperTime = DateTime.UtcNow
                    });
                UpdateStatus("Зупинено");
            }
            finally
            {
                ShowWorkingArea();
                _IsStopping = false;
            }
            if (Client.Globals.MainWindow != null && !_IsClosing)
                UpdateMenu();
        }

        #endregion
    }
}
