using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using static ZvitData.RTFDocDS;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The register's members its other pieces call and the first commit lacks: the third stage of its filtering
    /// (the documents of the chosen state), the blocked documents' check, the rows of a group and the grids' and
    /// timer's handlers.
    /// </summary>
    public partial class UCPDRst2
    {
        private bool _BlinkOn;

        /// <summary>
        /// The register as a tab of the main window (MAINMENU.XML mnuPDRst): the primary documents of the current
        /// month, opening on every type of the outgoing route; an open one is activated and read again.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            UCPDRst2 rst = w.TabUserControls.OfType<UCPDRst2>().FirstOrDefault();
            if (rst == null)
            {
                // the tab takes the view's Text (the register's Caption is empty): the menu item's caption
                rst = new UCPDRst2(RstRunType.Primary) { Text = "Реєстр первинних документів" };
                rst.SetParams(new GalsaRixHandlerParams { PerDate = DateTime.Today, PerChkType = PeriodChkType.pctMonth,
                    RstConfigItem = new RstConfigItem { RstPart = RTFDocPart.Primary, DocTypeCode = -1, RstRoute = RTFDocRoute.Outgoing, RstStateFilter = PDRstFilter.All } });
                w.LinkControl(rst);
            }
            w.ActivateControl(rst);
            rst.RefreshView();
        }

        /// <summary>
        /// The third stage of the filtering: the documents of the chosen part, type and state, over the register's
        /// period (the month of its date, or the year), or the whole recycle bin.
        /// </summary>
        protected virtual void PerformFilterStage3(bool checkForLock)
        {
            if (checkForLock && (_lockReloadGrid != 0 || _lockFilterStage3 != 0))
                return;
            PDNavFltrItem filter = CurStateFilter;
            if (filter == null)
                return;
            DateTime perDate = _params == null ? DateTime.Today : _params.PerDate;
            bool byMonth = _params == null || _params.PerChkType == PeriodChkType.pctMonth;
            RTFGalsaRixParams prms = new RTFGalsaRixParams
            {
                IDOrg = Client.Globals.CurrentFirm,
                UserID = Client.Globals.UserID,
                PartCode = _RtfPartMode,
                Route = filter.Route,
                DocSendStts = filter.States.Count > 0 ? filter.States.ToArray() : null,
                DocStatuses = filter.Statuses.Count > 0 ? filter.Statuses.ToArray() : null,
                NaklSendDpaStatuses = filter.NaklSendDpaStatuses.Count > 0 ? filter.NaklSendDpaStatuses.ToArray() : null,
                DocTypeCode = (SDoc)DocTypeCodeFilter,
                IsJournalAutoProc = _IsAutoProc,
                DateBeg = byMonth ? new DateTime(perDate.Year, perDate.Month, 1) : new DateTime(perDate.Year, 1, 1),
            };
            prms.DateEnd = byMonth ? prms.DateBeg.AddMonths(1) : prms.DateBeg.AddYears(1);
            _lockReloadGrid++;
            try
            {
                Cursor = Cursors.WaitCursor;
                SwitchToGridData(filter.InRecycle ? DataSwitch.RecycleData : DataSwitch.PrimaryDocsData, filter.RstFilter, prms);
            }
            finally
            {
                _lockReloadGrid--;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// True when the row's document is held open elsewhere: it is added to the blocked list, shown at once when
        /// asked.
        /// </summary>
        protected virtual bool CheckForBlocking(RDRSTRow row, string actionName, ref List<string> blockedList, bool showMsg)
        {
            if (row == null || !ObjHelper.GetBlockedResource.IsResourceBlocking(row.CARDCODE))
                return false;
            if (blockedList == null)
                blockedList = new List<string>();
            string name = row.IsDOCNAMENull() ? string.Empty : row.DOCNAME;
            blockedList.Add(row.IsNUMNull() || string.IsNullOrEmpty(row.NUM) ? name : name + " № " + row.NUM);
            if (showMsg)
                ShowBlockingListMsg(actionName, blockedList);
            return true;
        }

        /// <summary>Lists the documents the action left alone because they were blocked; nothing when none were.</summary>
        protected virtual void ShowBlockingListMsg(string actionName, List<string> blockedList)
        {
            if (blockedList == null || blockedList.Count == 0)
                return;
            MsgBox.Show("Операцію \"" + actionName + "\" не виконано для заблокованих документів:" + Environment.NewLine
                + string.Join(Environment.NewLine, blockedList), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>The data rows under a group-by row, through the groups inside it.</summary>
        protected virtual void FillRowsForGroup(UltraGridGroupByRow groupRow, ref List<UltraGridRow> rows)
        {
            if (rows == null)
                rows = new List<UltraGridRow>();
            foreach (UltraGridRow row in groupRow.Rows)
            {
                UltraGridGroupByRow inner = row as UltraGridGroupByRow;
                if (inner != null)
                    FillRowsForGroup(inner, ref rows);
                else
                    rows.Add(row);
            }
        }

        /// <summary>
        /// A change of the selection enables the row operations while a row is chosen (RefreshRowOpMenuItems ends by
        /// calling this handler, so it does not call that back).
        /// </summary>
        private void ugRst_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            bool rowChosen = ugRst.Selected.Rows.Count > 0 || ugRst.ActiveRow != null;
            RTFDocMenus.UpdateMenuStatusEnabled(rowChosen, "del", "edit", "copy");
        }

        /// <summary>The counts by document type of both routes, as ReloadCntTable last read them (read now when it has not).</summary>
        protected virtual RDRSTCNTDataTable LoadPartCntTable()
        {
            if (_InCntTable == null && _OutCntTable == null)
                ReloadCntTable(DocTypeCodeFilter);
            RDRSTCNTDataTable table = new RDRSTCNTDataTable();
            if (_InCntTable != null)
                table.Merge(_InCntTable);
            if (_OutCntTable != null)
                table.Merge(_OutCntTable);
            return table;
        }

        /// <summary>
        /// The state of the route where the document the register is to position on now stands (its send state,
        /// status and tax office state, as SaveNewDocPosition kept them); null when there is none or no state holds it.
        /// </summary>
        protected virtual PDNavFltrItem NewPositionedRstFilter
        {
            get
            {
                if (!_NewPositionCardCode.HasValue)
                    return null;
                IEnumerable<PDNavFltrItem> items = Enumerable.Empty<PDNavFltrItem>();
                if (_InNavParams != null)
                    items = items.Concat(_InNavParams.Values);
                if (_OutNavParams != null)
                    items = items.Concat(_OutNavParams.Values);
                return items.FirstOrDefault(item => item.Route == _NewPositionDocRoute && !item.InRecycle
                    && item.States.Contains(_NewPositionDocSendStt)
                    && (!_NewPositionDocStatus.HasValue || item.Statuses.Count == 0 || item.Statuses.Contains(_NewPositionDocStatus.Value))
                    && (!_NewPositionNaklSendDpaStt.HasValue || item.NaklSendDpaStatuses.Count == 0 || item.NaklSendDpaStatuses.Contains(_NewPositionNaklSendDpaStt.Value)));
            }
        }

        /// <summary>The states with unread documents blink in the tree: bold and plain in turn.</summary>
        private void timerBlinkNew_Tick(object sender, EventArgs e)
        {
            _BlinkOn = !_BlinkOn;
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in tvStt.Nodes)
                BlinkNode(node);
        }

        private void BlinkNode(Infragistics.Win.UltraWinTree.UltraTreeNode node)
        {
            PDNavFltrItem item = node.Tag as PDNavFltrItem;
            if (item != null && item.HasUnread)
                node.Override.NodeAppearance.FontData.Bold = _BlinkOn ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode child in node.Nodes)
                BlinkNode(child);
        }

        /// <summary>A double click on a document waiting for its operation opens the document.</summary>
        private void ugOpWaitRst_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (e.Row == null || e.Row.Cells["CARDCODE"].Value == null || e.Row.Cells["CARDCODE"].Value is DBNull)
                return;
            OpenDocView(Convert.ToInt64(e.Row.Cells["CARDCODE"].Value), false, false);
        }

        /// <summary>The documents of the chosen rows, as the register's operations take them.</summary>
        private PDRstUtils.DocInfoList GetSelectedDocInfoList()
        {
            var cards = new List<long>();
            foreach (UltraGridRow row in SelectedGridRows)
            {
                RDRSTRow rst = row.ListObject is System.Data.DataRowView view ? view.Row as RDRSTRow : null;
                if (rst != null && !rst.IsCARDCODENull())
                    cards.Add(rst.CARDCODE);
            }
            return PDRstUtils.GetDocInfoList(cards);
        }

        /// <summary>The chosen documents sent again after the user agrees, as UCPDRst's handler does it.</summary>
        public void sendAgain_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            PDRstUtils.DocInfoList docsInfo = GetSelectedDocInfoList();
            if (docsInfo == null || docsInfo.Count == 0)
                return;
            _lockReloadGrid++;
            try
            {
                if (MsgBox.Show("Обрані документи будуть відправлені повторно. Продовжити?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    PDRstUtils.SendAgain(docsInfo, null, null, null);
            }
            finally
            {
                _lockReloadGrid--;
            }
            RefreshView();
        }

        /// <summary>The chosen documents passed to 1C, as UCPDRst's handler does it.</summary>
        public void send_to_1C_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            PDRstUtils.send_to_1C_Execute(GetSelectedDocInfoList());
        }

        /// <summary>
        /// The grid's column filters kept as the register's filter of the server's rows (the new conditions for the
        /// column being changed): each condition by its column, operator (by name) and value, the columns the
        /// register does not filter by (DOCTYPE, STAN, NNSTAN) left out; the rows are read again.
        /// </summary>
        private void ugRst_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
        {
            _FilterConditionList.Clear();
            foreach (ColumnFilter columnFilter in ugRst.DisplayLayout.Bands[0].ColumnFilters)
            {
                ColumnFilter current = columnFilter.Column.Key == e.NewColumnFilter.Column.Key ? e.NewColumnFilter : columnFilter;
                if (current.FilterConditions == null || current.Column.Key == "DOCTYPE" || current.Column.Key == "STAN" || current.Column.Key == "NNSTAN")
                    continue;
                foreach (FilterCondition condition in current.FilterConditions)
                {
                    if (condition.CompareValue == null)
                        continue;
                    _FilterConditionList.Add(new PrimaryDocsFilterCondition
                    {
                        CompareName = current.Column.Key,
                        CompareOperator = (CustomFilterComparisionOperator)Enum.Parse(typeof(CustomFilterComparisionOperator), condition.ComparisionOperator.ToString()),
                        CompareValue = condition.CompareValue,
                    });
                }
            }
            PerformFilterStage3(true);
        }
    }
}
