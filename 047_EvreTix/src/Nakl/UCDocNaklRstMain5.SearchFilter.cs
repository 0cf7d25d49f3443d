/*
 * Runs the toolbar commands of a document-register user control: deselecting, text search over the
 * document list, refresh, duplicate checks, refreshing system fields and grid filtering. Search
 * goes through _DocNaklRst, which returns a hit relative to the start line; the running position
 * is kept in lineFinded and used to place the Reestr or Journal grid, and the search can restart
 * from the top once the user agrees. Filtering first sets per-column operators on the active grid,
 * then rebuilds a DocNaklFilterCondition list on every filter change and hands it to the current
 * view's Filter property, while turning filters off clears everything and unhooks the handlers.
 * Further tool-click handlers dispatch by tool key to selection, printing, export and a
 * registration refresh on auxiliary grids, and that refresh collects checked rows into add and
 * remove batches and runs a signing and lock check before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using ZvitInterface;
using ZvitClientInterface;
using ZvitInterface.Adm;

using ZvitShared.Client;

using EvreTix.Doc.DocProps;
using EvreTix.Nakl.FiscalAcc;


using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;


using ZvitShared.Resource;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.Nakl {
    public partial class UCDocNaklRstMain5 : UserControl, ITabUserControl2, ITabPropsDocEditAdapter, IDocNaklRstTab, IVATDocView {

        #region  Custom ToolBar Tools

        /// <summary>
        /// In the Searching view the selection belongs to _DocNaklSelect, so the call is forwarded
        /// there; otherwise both row and cell selections are cleared, because the grid can hold
        /// either kind.
        /// </summary>
        void deselect_Execute(ToolBase tool) {
            if (CurrentView == CurrentViewKind.Searching) {
                _DocNaklSelect.deselect_Execute(tool);
            } else {
                gridController.Grid.Selected.Rows.Clear();
                gridController.Grid.Selected.Cells.Clear();
            }
        }

        /// <summary>
        /// In the Searching view the command re-runs that component's search; in the other views it
        /// opens a non-modal search form wired to this control's search methods.
        /// </summary>
        void find_Execute(ToolBase tool) {
            if (CurrentView == CurrentViewKind.Searching) {
                if (this._DocNaklSelect != null) {
                    this._DocNaklSelect.Search();
                }
            } else {
                // A previous search form is disposed first, so only one is open and the callbacks
                // below work on the form held in _frm.
                if (_frm != null) {
                    this._frm.Dispose();
                    _frm = null;
                }
                // SearchNext and DoSearch are passed as callbacks, and both use _frm, so _frm must
                // be assigned before the user can start a search.
                _frm = new FormGridSearch(SearchNext, DoSearch);
                // TopLevel with Show(this) makes an owned, modeless window, so the user can keep
                // working in the grid while the form stays open.
                _frm.TopLevel = true;
                _frm.Show(this);
            }
        }

        /// <summary>
        /// Continues from the last hit, because the current lineFinded is passed as the start line.
        /// </summary>
        private void SearchNext() {
            DoSearch(this.lineFinded);
        }

        /// <summary>
        /// A null line marks a fresh search, so the running position is reset to 0; a value means
        /// the search continues from that line.
        /// </summary>
        private void DoSearch(int? line) {
            if (!line.HasValue) {
                lineFinded = 0;
            }
            // On a hit, focus goes back to the search form so the user can search again at once.
            if (SearchFrom(line)) {
                _frm.Focus();
            } else {
                // On a miss the form is hidden while the yes/no question box uses it as owner, and
                // is shown again afterwards; any answer but Yes leaves the position unchanged.
                _frm.Visible = false;
                if (MsgBox.Show(_frm, "Почати заново?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.Yes) {
                    _frm.Visible = true;
                    _frm.Focus();
                    return;
                }
                _frm.Visible = true;
                _frm.Focus();
                // On Yes both the running position and the start line are reset to 0, so the
                // second pass scans from the top; if it also finds nothing, a not-found message is
                // shown.
                lineFinded = 0;
                line = 0;
                if (SearchFrom(line)) {
                    _frm.Focus();
                } else {
                    _frm.Visible = false;
                    MsgBox.Show(_frm, "Нічого не знайдено", Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK);
                    _frm.Visible = true;
                    _frm.Focus();
                }
            }
        }

        private bool SearchFrom(int? line) {
            bool retVal = false;

            string colname;
            object ss = null;
            try {
                // The wait indicator is shown before the search and hidden in the finally block,
                // so it is removed even when Search throws.
                ss = Client.Globals.MainWindow.ShowWait(NaklResource.SearchWait);
                (ss as UserControl).Refresh();
                // GetValueOrDefault turns a null line into 0, so a fresh search starts at the
                // first line.
                int cline = this._DocNaklRst.Search(line.GetValueOrDefault(), _frm.SearchText, out colname);
                if (cline > 0) {
                    lineFinded = cline + lineFinded;
                    // Only the Reestr and Journal grids are positioned; in any other view the hit
                    // still updates lineFinded and returns true, but no grid moves.
                    if (CurrentView == CurrentViewKind.Reestr) {
                        _DocNaklRst1.PositionByLine(lineFinded);
                        _DocNaklRst1.ActivateCell(colname);
                    } else if (CurrentView == CurrentViewKind.Journal) {
                        _DocNaklRst2.PositionByLine(lineFinded);
                        _DocNaklRst2.ActivateCell(colname);
                    }

                    retVal = true;
                }
            } finally {
                if (ss != null) Client.Globals.MainWindow.HideWait(ss);

            }

            return retVal;
        }

        void refresh_Execute(ToolBase tool) {
            CustomRefreshView(false);
        }

        /// <summary>
        /// The Journal view checks for outgoing duplicates and every other view checks for incoming
        /// ones, both for the current card, the period date and the current firm.
        /// </summary>
        void checkIncomingDuplicate_Execute(ToolBase tool) {
            string msgStr = string.Empty;
            if (_DocNaklRst.CurrentView == CurrentViewKind.Journal) {
                msgStr = ZvitInterface.ObjHelper.GetNakl.CheckDuplicateOutgoingNakl(_DocNaklRst.CurrentCARDCODE, this.PerDate, Client.Globals.CurrentFirm);
            } else {
                msgStr = ZvitInterface.ObjHelper.GetNakl.CheckDuplicateIncomingNakl(_DocNaklRst.CurrentCARDCODE, this.PerDate, Client.Globals.CurrentFirm);
            }
            // A non-empty result is the report text and opens in a text form; an empty result
            // means no duplicates and only an information box is shown.
            if (!string.IsNullOrEmpty(msgStr)) {
                FormTextPrm.CallFormTextPrm(this.PerDate.Year, msgStr, NaklResource.CaptionRes);
            } else {
                MsgBox.Show(ZvitInterface.NaklsResource.NoDuplicate, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        void refresh_sysfld_Execute(ToolBase tool) {
            // Without change access for the control's subsystem the command returns and does
            // nothing.
            if (!SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, SettingsType.ChangeAccess, false)) {
                return;
            } else {
                _DocNaklRst.RefreshSysFields();
            }
        }

        /// <summary>
        /// This uses the grid controller's own search, which is separate from the lineFinded search
        /// driven by the search form.
        /// </summary>
        void find_next_Execute(ToolBase tool) {
            gridController.SearchNext();

        }
        /// <summary>
        /// Turns on the grid filter. In non-Searching views it also sets operators per column and
        /// hooks the handlers that turn grid filters into view filters.
        /// </summary>
        void filter_on_Execute(ToolBase tool) {
            gridController.FilterOn();

            if (CurrentView == CurrentViewKind.Searching) {
                this._DocNaklSelect.SetGridFilter();
            } else {
                var activeGrid = gridController.Grid;
                // Leaving edit mode commits any pending cell edit before the filter settings
                // change.
                activeGrid.PerformAction(UltraGridAction.ExitEditMode);

                foreach (var columnFilter in activeGrid.DisplayLayout.Bands[0].ColumnFilters) {
                    // Columns whose key contains these substrings only get Like and NotLike with
                    // Like as the default. The filter-change handler gives their Equals on the
                    // blanks and non-blanks items special treatment.
                    if (columnFilter.Column.Key.Contains("ABLEDRPOU") || columnFilter.Column.Key.Contains("ABLDEPT")) {
                        columnFilter.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Like | FilterOperatorDropDownItems.NotLike;
                        columnFilter.Column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Like;
                        columnFilter.Column.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
                        columnFilter.FilterConditions.Clear();
                    } else {
                        // Date and numeric columns get equality and ordering operators with Equals
                        // as the default; every other data type gets Like and NotLike with Like as
                        // the default.
                        if (columnFilter.Column.DataType == typeof(DateTime)
                            || columnFilter.Column.DataType == typeof(double)
                            || columnFilter.Column.DataType == typeof(Int32)
                            || columnFilter.Column.DataType == typeof(Int64)
                            || columnFilter.Column.DataType == typeof(Decimal)
                            || columnFilter.Column.DataType == typeof(float)) {
                            columnFilter.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Equals | FilterOperatorDropDownItems.NotEquals | FilterOperatorDropDownItems.LessThan | FilterOperatorDropDownItems.LessThanOrEqualTo | FilterOperatorDropDownItems.GreaterThan | FilterOperatorDropDownItems.GreaterThanOrEqualTo;
                            columnFilter.Column.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
                            columnFilter.Column.FilterOperandStyle = FilterOperandStyle.DropDownList;
                            columnFilter.Column.FilterComparisonStyle = FilterComparisonStyle.CaseInsensitive;
                            columnFilter.Column.FilterOperatorLocation = FilterOperatorLocation.WithOperatorInDropDown;
                            columnFilter.Column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Equals;
                        } else {
                            columnFilter.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Like | FilterOperatorDropDownItems.NotLike;
                            columnFilter.Column.FilterOperatorLocation = FilterOperatorLocation.WithOperand;
                            columnFilter.Column.FilterOperandStyle = FilterOperandStyle.DropDownList;
                            columnFilter.Column.FilterComparisonStyle = FilterComparisonStyle.CaseInsensitive;
                            columnFilter.Column.FilterOperatorLocation = FilterOperatorLocation.WithOperatorInDropDown;
                            columnFilter.Column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Like;
                        }
                        // Every column is evaluated on each cell value change and starts with no
                        // conditions, so conditions set earlier are dropped when filtering is
                        // turned on.
                        columnFilter.Column.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
                        columnFilter.FilterConditions.Clear();
                    }
                }

                // These handlers are removed in filter_off_Execute; BeforeRowFilterChanged is the
                // one that passes the grid filter to the data view.
                activeGrid.BeforeRowFilterChanged += activeGrid_BeforeRowFilterChanged;
                activeGrid.BeforeRowFilterDropDown += Grid_BeforeRowFilterDropDown;
            }
        }

        /// <summary>
        /// Rebuilds the full condition list from every column on each change. The event fires
        /// before the grid stores the new filter, so the changing column is read from
        /// e.NewColumnFilter and the others from the collection.
        /// </summary>
        void activeGrid_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e) {

            ColumnFiltersCollection columnFilters = gridController.Grid.DisplayLayout.Bands[0].ColumnFilters;
            List<DocNaklFilterCondition> filter = new List<DocNaklFilterCondition>();
            foreach (ColumnFilter colFilter in columnFilters) {
                ColumnFilter cFilter = null;
                if (colFilter.Column.Key == e.NewColumnFilter.Column.Key) {
                    cFilter = e.NewColumnFilter;
                } else {
                    cFilter = colFilter;
                }
                if (cFilter.FilterConditions != null) {
                    foreach (FilterCondition fc in cFilter.FilterConditions) {
                        // The grid operator is mapped to NaklFilterComparisionOperator by enum
                        // name, so names must match; an operator with no member of the same name
                        // makes Enum.Parse throw.
                        NaklFilterComparisionOperator op = (NaklFilterComparisionOperator)Enum.Parse(typeof(NaklFilterComparisionOperator), fc.ComparisionOperator.ToString());
                        if (op == NaklFilterComparisionOperator.Like || op == NaklFilterComparisionOperator.NotLike) {
                            // Like values without a wildcard are wrapped, so "abc" becomes "*abc*"
                            // and works as a contains match; values that already contain * stay as
                            // typed.
                            if (!fc.CompareValue.ToString().Contains("*")) {
                                fc.CompareValue = string.Format("*{0}*", fc.CompareValue);
                            }
                        } else if (op == NaklFilterComparisionOperator.Equals) {
                            // For those columns the grid's blanks and non-blanks items arrive as
                            // Equals with their caption text. They are recognised by comparing
                            // against the captions from Customizer, then turned into IsNull or
                            // NonNull with the grid's blank sentinel values.
                            if (colFilter.Column.Key.Contains("ABLEDRPOU") || colFilter.Column.Key.Contains("ABLDEPT")) {
                                string blankStr = Infragistics.Win.UltraWinGrid.Resources.Customizer.GetCustomizedString("RowFilterDropDownBlanksItem");
                                string nonBlankStr = Infragistics.Win.UltraWinGrid.Resources.Customizer.GetCustomizedString("RowFilterDropDownNonBlanksItem");
                                string compareStr = fc.CompareValue.ToString();
                                if (compareStr == blankStr) {
                                    fc.CompareValue = FilterCondition.BlankCellValue;
                                    op = NaklFilterComparisionOperator.IsNull;
                                } else if (compareStr == nonBlankStr) {
                                    fc.CompareValue = FilterCondition.NonBlankCellValue;
                                    op = NaklFilterComparisionOperator.NonNull;
                                }
                            }
                        }
                        // One condition is added for each grid condition, so a column with two
                        // conditions gives two entries; the flag tells whether the column is shown
                        // as a checkbox.
                        filter.Add(new DocNaklFilterCondition(colFilter.Column.Style == ColumnStyle.CheckBox) { CompareName = fc.Column.Key, CompareOperator = op, CompareValue = fc.CompareValue });
                    }
                }
            }

            // Only the Reestr and Journal views take the list; in any other view the rebuilt
            // conditions are discarded.
            if (CurrentView == CurrentViewKind.Reestr) {
                _DocNaklRst1.Filter = filter;
            } else if (CurrentView == CurrentViewKind.Journal) {
                _DocNaklRst2.Filter = filter;
            }

        }

        /// <summary>
        /// All column conditions are cleared before the filter is turned off and the handlers are
        /// removed, so the grid shows no stale criteria when filtering is enabled again.
        /// </summary>
        void filter_off_Execute(ToolBase tool) {
            foreach (ColumnFilter filter in gridController.Grid.DisplayLayout.Bands[0].ColumnFilters) {
                filter.FilterConditions.Clear();
            }
            gridController.FilterOff();

            gridController.Grid.BeforeRowFilterChanged -= activeGrid_BeforeRowFilterChanged;
            gridController.Grid.BeforeRowFilterDropDown -= Grid_BeforeRowFilterDropDown;

            // Each view's filter is reset (null, or an emptied list for Searching) before
            // RefreshView, so the reload runs without the old conditions.
            if (CurrentView == CurrentViewKind.Reestr) {
                this._DocNaklRst1.Filter = null;
            } else if (CurrentView == CurrentViewKind.Journal) {
                this._DocNaklRst2.Filter = null;
            } else if (CurrentView == CurrentViewKind.Searching) {
                ((List<FilteringCondition>)_DocNaklSelect.FilterParams).Clear();
            }
            RefreshView();
        }

        void utbManagerError(object sender, ToolClickEventArgs e) {
        }
        /// <summary>
        /// The grid is found by name through a recursive search of child controls; if none is
        /// found, or it is not an UltraGrid, the click is ignored.
        /// </summary>
        void utbManagerCheckNaklReg(object sender, ToolClickEventArgs e) {
            Control[] controls = this.Controls.Find("ugCheckNaklReg", true);
            if (controls != null && controls.Length > 0) {
                UltraGrid grid = controls[0] as UltraGrid;
                if (grid != null) {
                    string key = e.Tool.Key;

                    switch (key) {
                        case "btnSelectAll":
                            SelectAllItems(grid);
                            break;
                        case "btnDeselectAll":
                            DeselectAllItems(grid);
                            break;
                        case "btnExecute":
                            RefreshIncomingNaklInRNN(grid);
                            break;
                        case "print":
                            PrintRegNaklItems(grid);
                            break;
                        case "btnExpExcel":
                            ExportRegNaklToExcel(grid);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This handler and the two after it dispatch the same tool keys and differ only in the
        /// grid they act on; unknown keys are ignored.
        /// </summary>
        void utbManagerNDS(object sender, ToolClickEventArgs e) {
            string key = e.Tool.Key;

            switch (key) {
                case "btnSelectAll":
                    SelectAllItems(ugNDS);
                    break;
                case "btnDeselectAll":
                    DeselectAllItems(ugNDS);
                    break;
                case "btnClearINN":
                    ClearIPNItems(ugNDS);
                    break;
                case "print":
                    PrintAllItems(ugNDS);
                    break;
                case "export":
                    ExportToWord(ugNDS);
                    break;
            }
        }

        /// <summary>
        /// Same key set as the handler above, applied to ugINN.
        /// </summary>
        void utbManagerINN(object sender, ToolClickEventArgs e) {
            string key = e.Tool.Key;

            switch (key) {
                case "btnSelectAll":
                    SelectAllItems(ugINN);
                    break;
                case "btnDeselectAll":
                    DeselectAllItems(ugINN);
                    break;
                case "btnClearINN":
                    ClearIPNItems(ugINN);
                    break;
                case "print":
                    PrintAllItems(ugINN);
                    break;
                case "export":
                    ExportToWord(ugINN);
                    break;
            }
        }

        /// <summary>
        /// Same key set again, applied to ugCheckNDS.
        /// </summary>
        void utbManager_ToolClick(object sender, ToolClickEventArgs e) {
            string key = e.Tool.Key;

            switch (key) {
                case "btnSelectAll":
                    SelectAllItems(ugCheckNDS);
                    break;
                case "btnDeselectAll":
                    DeselectAllItems(ugCheckNDS);
                    break;
                case "btnClearINN":
                    ClearIPNItems(ugCheckNDS);
                    break;
                case "print":
                    PrintAllItems(ugCheckNDS);
                    break;
                case "export":
                    ExportToWord(ugCheckNDS);
                    break;
            }
        }

        /// <summary>
        /// Handles rows whose CHK is 1: rows with ADDBTN 1 go into the add batch, and the others go
        /// into the remove dictionary when they have an RNNCODE. Every processed row is deleted
        /// from the grid, and its card code is collected for the signing and lock check that runs
        /// before any change is saved.
        /// </summary>
        private void RefreshIncomingNaklInRNN(UltraGrid grid) {
            if (grid.Rows.Count > 0) {
                // UpdateData commits pending cell edits, so the CHK values read below match what
                // the user ticked.
                grid.UpdateData();

                object ss = null;
                string msgStr = string.Empty;
                try {
                    ss = Client.Globals.MainWindow.ShowWait(NaklResource.Waiting);
                    (ss as UserControl).Refresh();

                    List<long> cardCodeList = new List<long>();
                    List<AddNaklRegRNN> AddNaklRegRNNList = new List<AddNaklRegRNN>();
                    Dictionary<long, NaklMoveType> RemoveNaklRegListRNN = new Dictionary<long, NaklMoveType>();

                    // i only advances on unchecked rows, because deleting a row shifts the next
                    // one into index i; with rows A (checked) and B, A is deleted and B is then
                    // examined at index 0.
                    int i = 0;
                    while (i < grid.Rows.Count) {
                        if (grid.Rows[i].Cells["CHK"].Value != DBNull.Value && Convert.ToInt32(grid.Rows[i].Cells["CHK"].Value) == 1) {

                            if (Convert.ToInt32(grid.Rows[i].Cells["ADDBTN"].Value) == 1) {
                                // DBNull cells get defaults: DateTime.MinValue for dates, empty
                                // strings, 0 for numbers and NaklMoveType.AllOut for the type.
                                AddNaklRegRNNList.Add(new AddNaklRegRNN() {
                                    RegDate = grid.Rows[i].Cells["REGDATE"].Value != DBNull.Value ? Convert.ToDateTime(grid.Rows[i].Cells["REGDATE"].Value) : DateTime.MinValue,
                                    VPDate = grid.Rows[i].Cells["VPDATE"].Value != DBNull.Value ? Convert.ToDateTime(grid.Rows[i].Cells["VPDATE"].Value) : DateTime.MinValue,
                                    IPN = grid.Rows[i].Cells["IPN"].Value == DBNull.Value ? string.Empty : grid.Rows[i].Cells["IPN"].Value.ToString(),
                                    NUM = grid.Rows[i].Cells["NUM"].Value == DBNull.Value ? string.Empty : grid.Rows[i].Cells["NUM"].Value.ToString(),
                                    SumPDV = grid.Rows[i].Cells["SUMPDV"].Value == DBNull.Value ? 0.0 : Convert.ToDouble(grid.Rows[i].Cells["SUMPDV"].Value),
                                    DocType = grid.Rows[i].Cells["DOCTYPE"].Value == DBNull.Value ? string.Empty : grid.Rows[i].Cells["DOCTYPE"].Value.ToString(),
                                    Nakl_Type = grid.Rows[i].Cells["NAKL_TYPE"].Value == DBNull.Value ? NaklMoveType.AllOut : (NaklMoveType)Convert.ToInt32(grid.Rows[i].Cells["NAKL_TYPE"].Value),
                                    RegCode = grid.Rows[i].Cells["REGCODE"].Value == DBNull.Value ? 0 : Convert.ToInt32(grid.Rows[i].Cells["REGCODE"].Value)
                                });
                                long cardCode = grid.Rows[i].Cells["CARDCODE"].Value == DBNull.Value ? 0 : Convert.ToInt32(grid.Rows[i].Cells["CARDCODE"].Value);
                                if (cardCode > 0 && !cardCodeList.Contains(cardCode)) {
                                    cardCodeList.Add(cardCode);
                                }
                                // Delete(false) removes the row without the grid's confirmation
                                // prompt.
                                grid.Rows[i].Delete(false);
                            } else {
                                if (grid.Rows[i].Cells["RNNCODE"].Value != DBNull.Value) {
                                    NaklMoveType type = grid.Rows[i].Cells["NAKL_TYPE"].Value == DBNull.Value ? NaklMoveType.AllOut : (NaklMoveType)Convert.ToInt32(grid.Rows[i].Cells["NAKL_TYPE"].Value);
                                    // Dictionary.Add throws on a duplicate key, so two checked
                                    // rows with the same RNNCODE end the method with an exception.
                                    RemoveNaklRegListRNN.Add(Convert.ToInt64(grid.Rows[i].Cells["RNNCODE"].Value), type);
                                }
                                long cardCode = grid.Rows[i].Cells["CARDCODE"].Value == DBNull.Value ? 0 : Convert.ToInt32(grid.Rows[i].Cells["CARDCODE"].Value);
                                if (cardCode > 0 && !cardCodeList.Contains(cardCode)) {
                                    cardCodeList.Add(cardCode);
                                }
                                grid.Rows[i].Delete(false);
                            }
                        } else {
                            i++;
                        }
                    }

                    // Each collected card is checked in order. A card with document sign rows
                    // stops with the signed message. Otherwise, when PortionCount is not 1 or the
                    // register is blocked, the card's resource lock is checked. The first failure
                    // ends the loop, and a non-empty message skips every change below.
                    if (cardCodeList.Count > 0) {
                        foreach (long cardCode in cardCodeList) {
                            if (ObjHelper.GetReps.GetDocSignRowWithOutData(cardCode).Rows.Count > 0) {
                                msgStr = NaklResource.RNNSigned;
                                break;
                            } else if (_DocNaklRst.PortionCount != 1 || _DocNaklRst.IsBlocked) {
                                Guid objResourceID = ResourceLifeTimeManager.ClientLifeTimeResourceInstance.BlockResourceInterface.GetRnnResourceID(cardCode);
                                if (ResourceLifeTimeManager.ClientLifeTimeResourceInstance.BlockResourceInterface.IsResourceBlocking(objResourceID)) {
                                    msgStr = NaklResource.RNNIsBloked;
                                    break;
                                }
                            }
                        }
                    }
                    // These counters are filled by reference by the add and remove calls and stay
                    // 0 for an empty batch.
                    int totalCount = 0;
                    int addNew = 0;
                    int existsAdd = 0;
                    int removeNew = 0;
                    int removeExists = 0;
                    if (string.IsNullOrEmpty(msgStr)) {
                        if (AddNaklRegRNNList.Count > 0) {
                            // The text returned by AddNaklReg is kept and later appended after the
                            // protocol line.
                            msgStr = ObjHelper.GetNakl.AddNaklReg(AddNaklRegRNNList, _DocNaklRst.CurrentCARDCODE, Client.Globals.CurrentFirm, Client.Globals.CurrentFirmDept, Client.Globals.IsCurrFirmJur, ref totalCount, ref addNew, ref existsAdd);
                        }
                        if (RemoveNaklRegListRNN.Count > 0) {
                            ObjHelper.GetNakl.RemoveNaklReg(RemoveNaklRegListRNN, ref removeNew, ref removeExists);
                        }
                        // save_Execute runs whenever the checks pass, even when both batches are
                        // empty.
                        save_Execute(null);
                        // The protocol line takes the five counters in this order: total, added,
                        // already present, removed, already removed.
                        msgStr = string.Format(NaklResource.ImpNaklProtocol, totalCount, addNew, existsAdd, removeNew, removeExists) + msgStr;
                    }
                } finally {
                    if (ss != null) Client.Globals.MainWindow.HideWait(ss);
                }
                if (!string.IsNullOrEmpty(msgStr)) {

                    // The report is shown in a text form whose name is stamped with the current
                    // time, with hours and minutes joined by a hyphen so the name has no colon.
                    FormTextPrm.CallFormTextPrm(DateTime.Now.Year, msgStr, Client.Globals.PrgName, string.Format("NoExistDocs_{0}", DateTime.Now.ToString("dd.MM.yyyy HH-mm")));
                }
            }
        }

        /// <summary>
        /// An empty grid exports nothing; otherwise the whole grid goes to ExportUltraGridToExcel.
        /// </summary>
        private void ExportRegNaklToExcel(UltraGrid grid) {
            if (grid.Rows.Count > 0) {
                ExportUltraGridToExcel exp = new ExportUltraGridToExcel(grid);
                exp.Export();
            }
        }

        /// <summary>
        /// Joins the TXT cell of every row, one per line, in a RichTextBox and saves it as an RTF
        /// file; the dialog filter only offers *.rtf.
        /// </summary>
        private void ExportToWord(UltraGrid grid) {
            StringBuilder sb = new StringBuilder();
            foreach (UltraGridRow item in grid.Rows) {
                sb.Append(item.Cells["TXT"].Value);
                sb.Append(Environment.NewLine);
            }
            RichTextBox richTBox = new RichTextBox();
            richTBox.Clear();
            richTBox.AppendText(sb.ToString());

            // The using block disposes the RichTextBox created above, even when the dialog is
            // cancelled or the save fails.
            using (richTBox)
            using (SaveFileDialog saveFileDialog = new SaveFileDialog()) {
                saveFileDialog.Filter = @"Word|*.rtf";

                if (saveFileDialog.ShowDialog(this) == DialogResult.OK && saveFileDialog.FileName.Length > 0) {
                    try {
                        // A save error is shown to the user.
                        richTBox.SaveFile(saveFileDialog.FileName);
                    } catch (Exception ex) {
                        MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// On a non-empty grid each row becomes a two-line entry followed by an empty line, and the
        /// text is sent to PrintTextManager.
        /// </summary>
        private void PrintRegNaklItems(UltraGrid grid) {
            if (grid.Rows.Count > 0) {
                StringBuilder sb = new StringBuilder();
                foreach (UltraGridRow row in grid.Rows) {
                    FormatExpMsgNaklReg(sb, row);
                    sb.Append(Environment.NewLine);
                }
                Doc.PrintTextManager.Print(sb.ToString());
            }
        }

        /// <summary>
        /// Writes TXT, then "№" with NUM, then the VPDATE date; a second, indented line holds the
        /// registration date, IPN and SUMPDV. For example, NUM 12 appears as "№12". Dates use
        /// dd.MM.yyyy, and a DBNull date becomes an empty string.
        /// </summary>
        private static void FormatExpMsgNaklReg(StringBuilder sb, UltraGridRow row) {
            sb.AppendFormat("{0} №{1} від {2}\r\n\tДата реєстрації: {3} ІПН: {4} Сума ПДВ: {5}", new object[]{
                                                                                               row.Cells["TXT"].Value,                                                                                               
                                                                                               row.Cells["NUM"].Value,
                                                                                               row.Cells["VPDATE"].Value == DBNull.Value ? "" : Convert.ToDateTime(row.Cells["VPDATE"].Value).ToString("dd.MM.yyyy"),
                                                                                               row.Cells["REGDATE"].Value == DBNull.Value ? "" : Convert.ToDateTime(row.Cells["REGDATE"].Value).ToString("dd.MM.yyyy"),
                                                                                               row.Cells["IPN"].Value,
                                                                                               row.Cells["SUMPDV"].Value
                                                                                           });
        }
        #endregion Custom ToolBar tools


    }
}
