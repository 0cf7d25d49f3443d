/*
 * Drives the request register's filter panel, grid, properties panel and menu state. On load it
 * fills the author and type lists, restores the saved settings, syncs which editors are enabled,
 * and reads the grid once. fillFilter turns the panel into a GovQryRstParams. Grid selection,
 * click and filter events re-evaluate the main menu tools from the active row and the current
 * state filter. LoadPropsTabs fills the properties tabs from the active row's card, and ShowProps
 * and HideProps open or collapse the panel using the height kept in _PropsTabParams.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using EvreTix.galsarix;

namespace EvreTix.Doc
{
    /// <summary>
    /// The piece of the register of the requests to the tax office that the first commit lacks: its start, the filter
    /// panel (the filter it gives, its handlers), the grid's and the properties panel's handlers, the menu's state and
    /// the journal's events.
    /// </summary>
    public partial class UCGovQry : UserControl, ITabUserControl2, ITabUserControl, ICustomToolCaption, ISubSysFilter
    {
        /// <summary>The authors' list row that stands for all of them (its VCODE, as LoadConfig looks for it).</summary>
        private const string ALL_AUTHORS = "Всі";

        #region Start
        private void UCGovQry_Load(object sender, EventArgs e)
        {
            // Both lists are filled before LoadConfig so that the saved author ticks and type
            // choice have rows and items to apply to.
            FillAuthors();
            FillTypes();
            LoadConfig();
            // The three handlers ignore their arguments, so calling them with nulls just makes the
            // editors' Enabled state match the radios and checkboxes LoadConfig may have set.
            periodInterval_CheckedChanged(null, null);
            onDate_ultraCheckEditor_CheckedChanged(null, null);
            receivingDate_ultraCheckEditor_CheckedChanged(null, null);
            // The period combo handlers skip refreshing while _LockRefresh is set. Clearing it
            // only after the saved state is applied, followed by one UpdateGrid, gives a single
            // read with the restored filter.
            _LockRefresh = false;
            UpdateGrid();
        }

        /// <summary>The authors' list: all of them, then each user (VCODE the user's code as text).</summary>
        private void FillAuthors()
        {
            DataTable authors = new DataTable();
            authors.Columns.Add("CODE", typeof(long));
            authors.Columns.Add("VCODE", typeof(string));
            authors.Columns.Add("NAME", typeof(string));
            authors.Columns.Add("CHECKED", typeof(bool));
            // The "all" row has CODE 0 and uses the same text for VCODE and NAME; fillFilter
            // recognises it by VCODE alone.
            authors.Rows.Add(0L, ALL_AUTHORS, ALL_AUTHORS, false);
            foreach (UsersDS.UserRow user in ObjHelper.GetUser.GetAllUsers())
                authors.Rows.Add((long)user.CD, user.CD.ToString(), user.IsNAMENull() ? string.Empty : user.NAME, false);
            authors_uc.DataSource = authors;
        }

        /// <summary>The kinds of requests: all of them first, then each kind at the index of its key.</summary>
        private void FillTypes()
        {
            type_ultraComboEditor.Items.Clear();
            // The first item has value 0 and the "all" text, and is selected below. fillFilter
            // sends the selected position, not the item value, so this entry gives GovReqType 0.
            type_ultraComboEditor.Items.Add(0, ALL_AUTHORS);
            foreach (KeyValuePair<int, string> item in ObjHelper.GetGovQry.GetGovQryReqTypes(false))
                type_ultraComboEditor.Items.Add(item.Key, item.Value);
            type_ultraComboEditor.SelectedIndex = 0;
        }
        #endregion

        #region The filter panel
        /// <summary>The filter the panel gives; the organisation, part, user and state are added by UpdateGrid.</summary>
        private GovQryRstParams fillFilter()
        {
            GovQryRstParams filter = new GovQryRstParams();
            filter.Period = rbPeriod.Checked;
            filter.PerDate = PerCombosI.PerDate;
            filter.Interval = rbInterval.Checked;
            // Only the date part of each editor is used, so a time left in an editor does not
            // narrow the range.
            filter.IntervalStart = intervalStart_udte.DateTime.Date;
            filter.IntervalEnd = intervalEnd_udte.DateTime.Date;
            filter.OnDate = onDate_ultraCheckEditor.Checked;
            filter.OnDateStart = onDateStart_ultraDateTimeEditor.DateTime.Date;
            filter.OnDateEnd = onDateEnd_ultraDateTimeEditor.DateTime.Date;
            filter.ReceivingDate = receivingDate_ultraCheckEditor.Checked;
            filter.ReceivingDateStart = receivingDateStart_ultraDateTimeEditor.DateTime.Date;
            filter.ReceivingDateEnd = receivingDateEnd_ultraDateTimeEditor.DateTime.Date;
            // Surrounding spaces are trimmed. A number made only of spaces counts as empty and
            // turns IsNumber off.
            filter.Number = number_ute.Text.Trim();
            filter.IsNumber = filter.Number.Length > 0;
            // An editor with nothing selected reports -1, which is raised to 0 here, the same as
            // the "all" entry.
            filter.GovReqType = Math.Max(0, type_ultraComboEditor.SelectedIndex);
            filter.Authors = new List<long>();
            bool all = false;
            foreach (UltraGridRow row in authors_uc.Rows)
            {
                // Rows whose CHECKED cell is DBNull or false are skipped.
                if (row.Cells["CHECKED"].Value == DBNull.Value || !Convert.ToBoolean(row.Cells["CHECKED"].Value))
                    continue;
                string vcode = Convert.ToString(row.Cells["VCODE"].Value);
                long code;
                if (vcode == ALL_AUTHORS)
                    all = true;
                else if (long.TryParse(vcode, out code))
                    filter.Authors.Add(code);
            }
            // The author condition applies only when specific users are ticked and "all" is not.
            // For example, ticking "all" and user 5 puts 5 in Authors but leaves IsAuthors false,
            // and ticking nothing also leaves it false.
            filter.IsAuthors = !all && filter.Authors.Count > 0;
            return filter;
        }

        /// <summary>The filter the register now shows is kept for the next start.</summary>
        private void updateFilters()
        {
            SaveConfig();
        }

        private void periodInterval_CheckedChanged(object sender, EventArgs e)
        {
            // Period and interval are mutually exclusive radios, so only one pair of editors is
            // enabled at a time.
            periodMonth_ultraComboEditor.Enabled = rbPeriod.Checked;
            periodYear_ultraComboEditor.Enabled = rbPeriod.Checked;
            intervalStart_udte.Enabled = rbInterval.Checked;
            intervalEnd_udte.Enabled = rbInterval.Checked;
        }

        private void onDate_ultraCheckEditor_CheckedChanged(object sender, EventArgs e)
        {
            onDateStart_ultraDateTimeEditor.Enabled = onDate_ultraCheckEditor.Checked;
            onDateEnd_ultraDateTimeEditor.Enabled = onDate_ultraCheckEditor.Checked;
        }

        private void receivingDate_ultraCheckEditor_CheckedChanged(object sender, EventArgs e)
        {
            receivingDateStart_ultraDateTimeEditor.Enabled = receivingDate_ultraCheckEditor.Checked;
            receivingDateEnd_ultraDateTimeEditor.Enabled = receivingDate_ultraCheckEditor.Checked;
        }

        /// <summary>Another period: the register shows it (the period combos' handler of the first commit).</summary>
        private void periodMonth_ultraComboEditor_ValueChanged(object sender, EventArgs e)
        {
            // The change is passed to the same refresh that the period combos use, unless
            // _LockRefresh is set.
            if (!_LockRefresh)
                tsComboPeriod_SelectedIndexChanged(sender, e);
        }

        private void periodYear_ultraComboEditor_ValueChanged(object sender, EventArgs e)
        {
            if (!_LockRefresh)
                tsComboPeriod_SelectedIndexChanged(sender, e);
        }

        /// <summary>The interval's start is never after its end.</summary>
        private void intervalStart_udte_ValueChanged(object sender, EventArgs e)
        {
            // Moving the end raises intervalEnd_udte_ValueChanged, but there end equals start, so
            // the pair does not bounce. For example, start 10 March with end 5 March makes the end
            // 10 March.
            if (intervalStart_udte.DateTime > intervalEnd_udte.DateTime)
                intervalEnd_udte.DateTime = intervalStart_udte.DateTime;
        }

        private void intervalEnd_udte_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the start handler. End 1 March with start 5 March pulls the start back to 1
            // March.
            if (intervalEnd_udte.DateTime < intervalStart_udte.DateTime)
                intervalStart_udte.DateTime = intervalEnd_udte.DateTime;
        }

        /// <summary>The filter panel's button: the register is read again with the panel's filter.</summary>
        private void ubAccept_Click(object sender, EventArgs e)
        {
            // Unlike the combo handlers this is not gated by _LockRefresh, so the button always
            // triggers a read.
            tsComboPeriod_SelectedIndexChanged(sender, e);
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            setButtonLocation();
        }
        #endregion

        #region The grid
        /// <summary>The active row, the selected one when none is active; a filter row counts as none.</summary>
        private static UltraGridRow GetActiveRow(UltraGrid grid)
        {
            UltraGridRow row = grid.ActiveRow;
            // When no row is active, the first selected row stands in for it, so menu state and
            // the properties panel still follow a selection.
            if (row == null && grid.Selected.Rows.Count > 0)
                row = grid.Selected.Rows[0];
            return row == null || row.IsFilterRow ? null : row;
        }

        private void grData_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            _GridController.LoadView();
        }

        private void grData_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // The menu is left alone while _LockCurTab is set.
            if (!_LockCurTab)
                UpdateMenu();
        }

        private void grData_Click(object sender, EventArgs e)
        {
            UpdateMenu();
        }

        private void grData_FilterRow(object sender, FilterRowEventArgs e)
        {
            // The grid's own filter decides; the register adds no condition of its own.
        }

        private void grData_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            // Filtering can hide the active row, so the filter state is refreshed before the menu
            // tools are re-evaluated.
            _GridController.ActualizeFilterState();
            UpdateMenu();
        }

        /// <summary>The sort in force before a change, so that the view keeps it.</summary>
        private void grData_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            // The first sorted column and its indicator are recorded only when a sort exists. With
            // no sort the previously stored values remain.
            if (e.Band.SortedColumns.Count > 0)
            {
                curSortedColumn = e.Band.SortedColumns[0];
                curSortIndicator = curSortedColumn.SortIndicator;
            }
        }

        private void grData_AfterSortChange(object sender, BandEventArgs e)
        {
            // Column layout is refreshed before SaveView, so the saved view holds the new sort
            // together with the matching columns.
            RefreshGridColumnsView();
            _GridController.SaveView();
        }

        /// <summary>The child rows' columns follow the moved columns of the main band (RefreshGridColumnsView
        /// unhooks and rehooks this handler), and the view is kept.</summary>
        private void grData_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
        {
            RefreshGridColumnsView();
            _GridController.SaveView();
        }
        #endregion

        #region The menu
        private void EnableSend()
        {
            ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName("send_reestr");
            if (tool != null)
            {
                UltraGridRow row = GetActiveRow(grData);
                // Sending needs a row that has a card (CARDCODE not DBNull) and a state filter
                // other than the trash.
                tool.SharedProps.Enabled = row != null && row.Cells["CARDCODE"].Value != DBNull.Value
                    && CurFltr != DocSttFilterVal.InTrash;
            }
        }

        private void EnableCopy()
        {
            ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (tool != null)
                tool.SharedProps.Enabled = GetActiveRow(grData) != null && CurFltr != DocSttFilterVal.InTrash;
        }

        private void EnablePrint()
        {
            ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName("print");
            if (tool != null)
            {
                UltraGridRow row = GetActiveRow(grData);
                // Printing needs a row with a card but, unlike send and copy, stays enabled in the
                // trash.
                tool.SharedProps.Enabled = row != null && row.Cells["CARDCODE"].Value != DBNull.Value;
            }
        }

        /// <summary>The tools that change the register follow the user's rights in the documents' subsystem.</summary>
        private void UpdateAccessButtonTool()
        {
            foreach (KeyValuePair<string, SettingsType> access in new[] {
                new KeyValuePair<string, SettingsType>("edit", SettingsType.Edit),
                new KeyValuePair<string, SettingsType>("del", SettingsType.Delete),
                new KeyValuePair<string, SettingsType>("send_reestr", SettingsType.Send) })
            {
                ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName(access.Key);
                // This step only turns tools off. A tool already disabled stays disabled, and an
                // enabled one is disabled when the user lacks the matching right in
                // SubSystems.DOC.
                if (tool != null && tool.SharedProps.Enabled)
                    tool.SharedProps.Enabled = SubSystemAccess.IsAccess(SubSystems.DOC, access.Value, false);
            }
        }

        public void ChangeToolsCaption()
        {
            Client.Globals.MainWindow.SetMenuItemCaption("edit", "Відкрити запит");
            Client.Globals.MainWindow.SetMenuItemCaption("del", "Видалити запит");
        }

        /// <summary>The journal's event of a request's card.</summary>
        private void AddLogEvent(LogEnum eventType, long cardCode)
        {
            UltraGridRow row = GetActiveRow(grData);
            // The name comes from the active row, or is empty when there is no row or DOCNAME is
            // DBNull. The card code is taken from the argument, not from that row.
            string name = row != null && row.Cells["DOCNAME"].Value != DBNull.Value ? Convert.ToString(row.Cells["DOCNAME"].Value) : string.Empty;
            Client.Globals.CurrentEvent(eventType, EvreTix.Properties.GovQry.Caption + " " + name, cardCode);
        }
        #endregion

        #region The properties panel
        /// <summary>No row with a card: the panel's tabs are disabled.</summary>
        private void CheckAndDisablePropsTab()
        {
            UltraGridRow row = GetActiveRow(grData);
            // Only disables; enabling happens in LoadPropsTabs once a card is actually found.
            if (row == null || row.Cells["CARDCODE"].Value == DBNull.Value)
                DisablePropsTab();
        }

        public void DisablePropsTab()
        {
            foreach (UltraTab tab in tcProps.Tabs)
                tab.Enabled = false;
            // Disabling also collapses the panel, so no stale tab stays open over a row without a
            // card.
            HideProps();
        }

        public void EnablePropsTab()
        {
            foreach (UltraTab tab in tcProps.Tabs)
                tab.Enabled = true;
        }

        /// <summary>The panel's tabs of the active request's card (its actions, properties, errors and comment).</summary>
        public void LoadPropsTabs()
        {
            // While the tabs are being loaded, handlers that call back into the panel see this
            // flag and return, which keeps the load from re-entering or opening the panel.
            if (_LockReloadPropsTab)
                return;
            UltraGridRow row = GetActiveRow(grData);
            if (row == null || row.Cells["CARDCODE"].Value == DBNull.Value)
            {
                DisablePropsTab();
                return;
            }
            long cardCode = Convert.ToInt64(row.Cells["CARDCODE"].Value);
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            // The current user's id is passed as int.
            RstDocPropInfo propInfo = reps.GetRstDocPropInfo(cardCode, (int)Client.Globals.UserID);
            // A missing result, a missing card table or an empty one all disable the tabs the same
            // way as a row without a card.
            if (propInfo == null || propInfo.CardTable == null || propInfo.CardTable.Rows.Count == 0)
            {
                DisablePropsTab();
                return;
            }
            EnablePropsTab();
            RepDS.CARDRow card = propInfo.CardTable[0];
            FormInfo formInfo;
            DateTime? periodFrom;
            // When no form info is found it is passed on as null rather than stopping the load.
            if (!reps.GetFormInfo((long)card.FORM, (EPeriodType)card.PERTYPE, card.PERDATE, out formInfo, out periodFrom))
                formInfo = null;
            // The flag makes tcProps_ActiveTabChanged ignore tab changes made by the load, so
            // filling the tabs does not open the panel. The finally block clears it even if
            // loading throws.
            _LockReloadPropsTab = true;
            try
            {
                GalsaRixHelper.LoadPropsTabs(tcProps, tbMgrProps, (EPeriodType)card.PERTYPE, card.PERDATE, formInfo, propInfo.CardTable,
                    propInfo.OperTable, true, true, false, false, ZFormPartSubSys.All);
                // The props and comment tabs are reloaded only if the previous step created them.
                if (tcProps.Tabs.Exists("props"))
                    GalsaRixHelper.ReloadPropsTab(tcProps.Tabs["props"], lvPropsList, ZFormPartSubSys.None);
                if (tcProps.Tabs.Exists("comment"))
                    GalsaRixHelper.ReloadNotesTab(tcProps.Tabs["comment"], rtNotesText);
            }
            finally
            {
                _LockReloadPropsTab = false;
            }
        }

        private void ShowProps()
        {
            if (_PropsTabParams.PropsVisible)
                return;
            // The panel reopens at the saved height but never lower than the tab control itself.
            pnlProps.ClientSize = new Size(pnlProps.ClientSize.Width, Math.Max(_PropsTabParams.PropsHeight, tcProps.Height));
            splProps.Visible = true;
            _PropsTabParams.PropsVisible = true;
        }

        private void HideProps()
        {
            if (!_PropsTabParams.PropsVisible)
                return;
            // The current height is saved before collapsing so that ShowProps can restore it.
            _PropsTabParams.PropsHeight = pnlProps.ClientSize.Height;
            // The collapsed height leaves only the tab strip: for example, a tab control 200 high
            // with 170 of page area leaves 30.
            pnlProps.ClientSize = new Size(pnlProps.ClientSize.Width, tcProps.Height - tcProps.TabPageSize.Height);
            splProps.Visible = false;
            _PropsTabParams.PropsVisible = false;
            // Clearing the active tab raises ActiveTabChanged with a null tab, which that handler
            // ignores. Resetting propsActiveIdx to -1 means the next click on any tab opens the
            // panel.
            tcProps.SelectedTab = null;
            tcProps.ActiveTab = null;
            propsActiveIdx = -1;
        }

        private void tcProps_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            // Changes with no tab, or made during LoadPropsTabs, neither record an index nor open
            // the panel.
            if (e.Tab == null || _LockReloadPropsTab)
                return;
            propsActiveIdx = e.Tab.Index;
            ShowProps();
        }

        /// <summary>A click on the open tab closes the panel; on another, the panel opens.</summary>
        private void tcProps_MouseClick(object sender, MouseEventArgs e)
        {
            // The hit element may be a child of the tab item, so the loop climbs through the
            // parents until it reaches a tab item element. A click outside any enabled tab does
            // nothing.
            for (UIElement element = tcProps.UIElement.ElementFromPoint(e.Location); element != null; element = element.Parent)
            {
                Infragistics.Win.UltraWinTabs.TabItemUIElement tabElement = element as Infragistics.Win.UltraWinTabs.TabItemUIElement;
                if (tabElement == null || tabElement.TabItem == null || !element.Enabled)
                    continue;
                // Only a click on the tab already recorded as active, while the panel is open,
                // collapses it. Any other enabled tab opens the panel.
                if (tabElement.TabItem.Index == propsActiveIdx && _PropsTabParams.PropsVisible)
                    HideProps();
                else
                    ShowProps();
                return;
            }
        }

        private void tcProps_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                HideProps();
                // Focus goes back to the grid so that keyboard work continues in the register.
                grData.Focus();
            }
        }

        private void tbMgrProps_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys other than these three are ignored.
            switch (e.Tool.Key)
            {
                case "close":
                    HideProps();
                    break;
                case "print":
                    print_Execute(e.Tool);
                    break;
                case "export":
                    export_Execute(e.Tool);
                    break;
            }
        }

        /// <summary>The actions' links of the panel: the register's own operation of the code, then the view is
        /// read again.</summary>
        private void ucPropsActions_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // The link label is told not to open the link reference itself; the reference is only
            // used as an action code.
            e.OpenLink = false;
            switch (e.LinkRef)
            {
                case "Edit":
                    edit_Execute(null);
                    break;
                case "Send":
                case "SendAgain":
                    // Send and SendAgain both run the same send operation.
                    send_reestr_Execute(null);
                    break;
                default:
                    // Unknown action codes return here, so the view is not re-read for them.
                    return;
            }
            // After an edit or send the view is read again so the grid and panel show the card's
            // new state.
            RefreshView();
        }
        #endregion
    }
}
