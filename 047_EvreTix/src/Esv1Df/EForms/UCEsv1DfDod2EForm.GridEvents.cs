/*
 * Event handlers and overrides for an e-form whose main part is the uGridDocTable grid bound to
 * TAB1 rows. Editing flows through several handlers in turn. BeforeCellActivate records the cell
 * text in strCellVal. BeforeCellDeactivate compares against that text and runs field checks.
 * CellDataError handles values the grid could not convert. CellChange derives SUM_MAX and SUM_INS.
 * AfterCellUpdate recalculates totals. The handlers share currentCollName, strCellVal, the
 * sort-tracking fields and the _LockCalcTotals counter. The remaining overrides manage main-window
 * menu tools, row copying and read-only blocking of edits.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.XPath;
using System.Linq;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;

using TXTextControl;

using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report.Control;

using ZvitInterface;
using ZvitShared;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using Globals = ZvitClientInterface.Client.Globals;
using Infragistics.Win.UltraWinTree;
using EvreTix.TELDANEX;
using EvreTix.TELDANEX.MothlyPersonification;
using static ZvitInterface.ObjHelper;

namespace EvreTix.Esv1Df.EForms {
    public partial class UCEsv1DfDod2EForm : DocEFormOperationEx {
        /// <summary>
        /// Runs when the grid rejects a typed value for a column's type. For the listed columns it
        /// shows a column-specific message, clears the cell, records the column key in
        /// currentCollName and puts the grid back into edit mode, so the user must retype the
        /// value.
        /// </summary>
        private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e) {
            // When the grid is forcing an exit from the cell, nothing is shown and only the grid's
            // own error event is suppressed.
            if (e.ForceExit != true) {
                // Keeping edit mode and switching off the grid's default error event means the
                // custom MsgBox is the only message the user sees.
                e.StayInEditMode = true;
                e.RaiseErrorEvent = false;

                // This bound of 31 is used only inside the START_DT and STOP_DT messages. It does
                // not change what the grid accepts.
                int kolPostFPDays = 31;
                switch (uGridDocTable.ActiveCell.Column.Key) {
                    case "PAY_MNTH":
                        MsgBox.Show("Значення поля \"Місяць\" повинно бути цілим числом від 1 до 12", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);

                        break;
                    case "PAY_YEAR":
                        MsgBox.Show("Значення поля \"Рік\" повинно бути цілим числом від 2000 до 2050", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);

                        break;

                    case "START_DT":
                        MsgBox.Show("Значення поля \"Дата початку\" повинно бути цілим числом від 1 до " + kolPostFPDays.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);

                        break;

                    case "STOP_DT":
                        MsgBox.Show("Значення поля \"Дата кінця\" повинно бути цілим числом від 1 до " + kolPostFPDays.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);

                        break;

                    case "PAY_TP":
                        // The message text depends on the period. Cards dated on or after
                        // ZMonthPersValidate.Date01_2013 mention the range 1 to 4, earlier cards
                        // mention 1 or 2.
                        if(FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013) {
                            MsgBox.Show("Значення поля \"Тип нарахувань\" повинно бути від 1 до 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        } else {
                            MsgBox.Show("Значення поля \"Тип нарахувань\" повинно бути 1 або 2", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        uGridDocTable.ActiveCell.Value = null;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);
                        break;
                    case "OZN":
                        MsgBox.Show("Значення поля \"Ознака\" повинно бути 0, 1 або пусто", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);

                        break;
                    // Other columns get no message, but they still stay in edit mode with the
                    // default error suppressed, set just above.
                    default:
                        break;
                }
            } else {
                e.RaiseErrorEvent = false;
            }
        }

        /// <summary>
        /// Snapshot of the cell text before the user reaches it, with null stored as an empty
        /// string. BeforeCellDeactivate compares against this to detect edits.
        /// </summary>
        private void uGridDocTable_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            strCellVal = e.Cell.Value?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Validates the active cell as the user leaves it. Each failed check shows a message and
        /// returns, so later checks in this method are not run for that cell.
        /// </summary>
        private void uGridDocTable_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // Rows that are not data rows are never validated here.
            if (!uGridDocTable.ActiveCell.Row.IsDataRow)
                return;

            // An unchanged cell is not rechecked. For example, tabbing through a cell that held
            // "5" and still holds "5" skips every check below.
            if (strCellVal.Equals(uGridDocTable.ActiveCell.Value?.ToString() ?? string.Empty))
                return;

            // These seven columns must not be blank once edited. Whitespace-only text counts as
            // blank because the text is trimmed first.
            if (uGridDocTable.ActiveCell.Column.Key.Equals("NUMIDENT") || uGridDocTable.ActiveCell.Column.Key.Equals("LN") || uGridDocTable.ActiveCell.Column.Key.Equals("NM") || uGridDocTable.ActiveCell.Column.Key.Equals("ZO") || uGridDocTable.ActiveCell.Column.Key.Equals("SUM_TOTAL") || uGridDocTable.ActiveCell.Column.Key.Equals("SUM_MAX") || uGridDocTable.ActiveCell.Column.Key.Equals("SUM_INS"))
            {
                if (string.IsNullOrEmpty(uGridDocTable.ActiveCell.Text.Trim()))
                {
                    MsgBox.Show(string.Format(Properties.MonthPers.RequiredField, uGridDocTable.ActiveCell.Column.Header.Caption),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Cards whose PERDATE is earlier than ContibutionFunc.DTContributionFrom09_11 also
            // require the start and stop day columns.
            if (this.FDocData.FCardData.PERDATE < ContibutionFunc.DTContributionFrom09_11) {
                if (uGridDocTable.ActiveCell.Column.Key.Equals("START_DT") || uGridDocTable.ActiveCell.Column.Key.Equals("STOP_DT")) {
                    if (string.IsNullOrEmpty(uGridDocTable.ActiveCell.Text.Trim())) {
                        MsgBox.Show(string.Format(Properties.MonthPers.RequiredField, uGridDocTable.ActiveCell.Column.Header.Caption),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            string msgStr;
            switch (uGridDocTable.ActiveCell.Column.Key)
            {
                case "NUMIDENT":
                    // CheckIPN reports failure through msgStr. A non-empty string means the
                    // identifier was rejected.
                    ZMonthPersValidate.CheckIPN(uGridDocTable.ActiveCell.Value?.ToString(), out msgStr);
                    if (!string.IsNullOrEmpty(msgStr))
                    {
                        MsgBox.Show(msgStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;
                case "LN":
                case "NM":
                case "FTN":
                    // Last name, first name and FTN all go through the same CheckFIO check, which
                    // returns the error text directly.
                    msgStr = ZMonthPersValidate.CheckFIO(uGridDocTable.ActiveCell.Value?.ToString());
                    if (!string.IsNullOrEmpty(msgStr))
                    {
                        MsgBox.Show(msgStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;


                case "START_DT":

                    // The start day is compared only when a stop day exists in the same row.
                    if (uGridDocTable.ActiveRow == null || uGridDocTable.ActiveRow.Cells["STOP_DT"].Value == null)
                        break;

                    int stop_dt;
                    // TryParse leaves 0 on unparsable text, so the check below also skips the
                    // comparison for non-numeric or non-positive stop days.
                    int.TryParse(uGridDocTable.ActiveRow.Cells["STOP_DT"].Value?.ToString(), out stop_dt);

                    if (stop_dt <= 0)
                        break;

                    int start_dt = 0;
                    // The edited start day is read from the cell's Text, while the other bound
                    // comes from the cell's Value.
                    int.TryParse(uGridDocTable.ActiveRow.Cells["START_DT"].Text, out start_dt);
                    // Arguments go in (start, stop) order here and in the STOP_DT branch. When the
                    // call returns true, the edited day is cleared and the grid re-enters edit
                    // mode on it.
                    if (mnthPersMain.EndGreatedThanStart(start_dt, stop_dt))
                    {
                        MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;

                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);
                        return;
                    }
                    break;

                case "STOP_DT":
                    if (uGridDocTable.ActiveRow == null || uGridDocTable.ActiveRow.Cells["START_DT"].Value == null)
                        break;

                    int start1_dt;
                    // Value is known to be non-null here because of the check just above.
                    int.TryParse(uGridDocTable.ActiveRow.Cells["START_DT"].Value.ToString(), out start1_dt);

                    if (start1_dt <= 0)
                        break;

                    int stop1_dt = 0;
                    int.TryParse(uGridDocTable.ActiveRow.Cells["STOP_DT"].Text, out stop1_dt);
                    if (mnthPersMain.EndGreatedThanStart(start1_dt, stop1_dt))
                    {
                        MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;

                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);
                        return;
                    }
                    break;

                case "ZO":
                    // The ZO code is checked only when MAIN.NMONTHKV has a value. The date passed
                    // is the period end date derived from NMONTHKV and the card's PERDATE.
                    if (MAIN.NMONTHKV != null)
                    {
                        if (!ZMonthPersValidate.CheckZOSC_TAB8(uGridDocTable.ActiveCell.Value?.ToString(), TELDANEXFunc.GetDateEndByNMonth(MAIN.NMONTHKV.Value, this.FDocData.FCardData.PERDATE), out msgStr))
                        {
                            MsgBox.Show(msgStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            uGridDocTable.ActiveCell.Value = null;

                            currentCollName = uGridDocTable.ActiveCell.Column.Key;
                            uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);
                            return;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Restores the saved grid layout and filter state when the control loads. ReleaseAllEvent
        /// saves the layout again.
        /// </summary>
        private void UCIndaniSovbesGrid_Load(object sender, EventArgs e) {
            _CtrlGrid.LoadView();
            _CtrlGrid.ActualizeFilterState();
        }

        /// <summary>
        /// Gives column-header sorting a three-step cycle: ascending, then descending, then a reset
        /// to ascending by CODE. For example, clicking column X sorts and stores X ascending, and a
        /// second click stores X descending. A third click arrives as ascending while the stored
        /// state is descending, so the sort is replaced by CODE and curSortedColumn is reset. The
        /// next click on X then starts the cycle again.
        /// </summary>
        private void uGridDocTable_AfterSortChange(object sender, BandEventArgs e)
        {
            // With no sorted columns there is nothing to record.
            if (e.Band.SortedColumns.Count == 0)
                return;

            if (curSortedColumn != null && curSortedColumn.Key == e.Band.SortedColumns[0].Key
                && e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending && curSortIndicator == SortIndicator.Descending)
            {
                e.Band.SortedColumns.Clear();
                // The false argument means not descending, so the reset sorts by CODE ascending.
                e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                curSortedColumn = null;
                return;
            }

            // Only the first sorted column is tracked, so multi-column sorts are compared by their
            // leading column alone.
            curSortedColumn = e.Band.SortedColumns[0];
            curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
        }

        /// <summary>
        /// Records the last updated column. Totals are recalculated only for double-typed columns,
        /// and only for updates made after the cell has left edit mode.
        /// </summary>
        private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
        {
            this.currentCollName = e.Cell.Column.Key;
            if (e.Cell.Column.DataType == typeof(double))
            {
                if (e.Cell.IsInEditMode == false)
                {
                    CalcTotals();
                }
            }
        }


        /// <summary>
        /// The setter deliberately ignores the page count it receives.
        /// </summary>
        public override int SetPageCount
        {
            set { }
        }

        /// <summary>
        /// Detaches the selection-changed handlers, drops the document references and then saves
        /// the grid layout. _CtrlGrid is not cleared, so SaveView still has its grid.
        /// </summary>
        public override void ReleaseAllEvent()
        {
            Delegate.RemoveAll(selectionChangedEventHandler, selectionChangedEventHandler);
            selectionChangedEventHandler = null;

            visualDoc = null;
            FDocData = null;

            _CtrlGrid.SaveView();
        }

        /// <summary>
        /// Clears the editable values first, then reloads the system fields for the card code, so
        /// those fields are filled back in before the document is refreshed.
        /// </summary>
        public override void ClearDocument()
        {
            this.visualDoc.ClearEditable();
            DataSet dsFiels = ZvitInterface.ObjHelper.GetReps.GetSysFields(this.FDocData.FCardCode);
            this.RefreshSysFields(dsFiels);
            this.RefreshDocument();
        }

        /// <summary>
        /// Handles only the find and find_next tools and returns false for any other tool key.
        /// </summary>
        public override bool DefaultMenuProc(ToolBase tool)
        {
            if (tool.Key.Equals("find"))
            {
                this.Find();
                return true;
            }
            else if (tool.Key.Equals("find_next"))
            {
                this.Find_Next();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hides the two search tools. Tools the main window does not return are skipped.
        /// </summary>
        public override void DeactivateEFormMenu()
        {
            ToolBase tool = Globals.MainWindow.GetMenuItemByName("find");
            if (tool != null)
                tool.SharedProps.Visible = false;

            tool = Globals.MainWindow.GetMenuItemByName("find_next");
            if (tool != null)
                tool.SharedProps.Visible = false;
        }

        /// <summary>
        /// Shows and enables the same two search tools that DeactivateEFormMenu hides.
        /// </summary>
        public override void ActivateEFormMenu()
        {
            ToolBase tool = Globals.MainWindow.GetMenuItemByName("find");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = true;
            }

            tool = Globals.MainWindow.GetMenuItemByName("find_next");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = true;
            }
            else
                return;
        }

        /// <summary>
        /// Recalculation is available only when the form is editable. Loading data,
        /// auto-calculation and the sign-registry tool are always disabled for this form.
        /// </summary>
        public override void RefreshEFormMenu()
        {
            ToolBase tool = Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (tool != null)
                tool.SharedProps.Enabled = !this.ReadOnly;


            tool = Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (tool != null)
                tool.SharedProps.Enabled = false;

            tool = Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (tool != null)
                tool.SharedProps.Enabled = false;


            tool = Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (tool != null)
                tool.SharedProps.Enabled = false;
            

            _CtrlGrid.ActualizeFilterState();
        }

        public override bool DocFlagsChanged(ref DocFlags docFlags)
        {
            return false;
        }

        public override DialogResult? CloseQuery()
        {
            return null;
        }

        /// <summary>
        /// Duplicates each selected row, or the active row when nothing is selected. Each copy is
        /// inserted into TAB1 directly after its source row and gets every property except RECNO,
        /// CODE, CARDCODE and ROWNUM. After copying, the table and totals are recalculated and the
        /// current single-column sort is reapplied. Focus then moves to NUMIDENT in the row after
        /// the original active row. For example, with no sort and only row 3 active, the copy lands
        /// at index 4 and that row's NUMIDENT is activated.
        /// </summary>
        public override void CopyTableRows()
        {
            if (uGridDocTable.ActiveRow == null || uGridDocTable.ActiveRow.IsDataRow == false)
                return;

            int curRow = uGridDocTable.ActiveRow.Index + 1;

            SelectedRowsCollection selRows = uGridDocTable.Selected.Rows;
            // Adding the active row to the selection also leaves it selected after the copy.
            if (selRows.Count == 0)
                selRows.Add(uGridDocTable.ActiveRow);

            Tab1Row tabSource;
            Tab1Row tabDest;
            foreach (UltraGridRow itm in selRows)
            {
                tabSource = itm.ListObject as Tab1Row;
                tabDest = TAB1.AddNew(TAB1.IndexOf(tabSource) + 1);

                foreach (var propInfo in tabSource.Row.Properties)
                {
                    if (propInfo.Name != "RECNO" && propInfo.Name != "CODE" && propInfo.Name != "CARDCODE" && propInfo.Name != "ROWNUM")
                    {
                        tabDest.Row.SetValue(propInfo, tabSource.Row.GetValue(propInfo));
                    }
                }
            }
            // Recalculation runs once after all copies, not once per copied row.
            ReCalcTable();
            CalcTotals();
            // Clearing and re-adding the single sorted column forces the grid to re-sort, so the
            // new rows are placed by the sort order. Multi-column sorts are left untouched.
            if(uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Count == 1)
            {
                UltraGridColumn col = uGridDocTable.DisplayLayout.Bands[0].SortedColumns[0];
                var key = col.Key;
                var sort = col.SortIndicator;
                uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Add(key, sort == SortIndicator.Descending);
            }
            uGridDocTable.ActiveCell = uGridDocTable.Rows[curRow].Cells["NUMIDENT"];
        }

        public override bool CanEditTableRow()
        {
            return this.ReadOnly == false;
        }

        public override bool ExportDocument()
        {
            return false;
        }

        /// <summary>
        /// Ctrl+A selects every row. F3 on an active cell acts as if that cell's button had been
        /// clicked.
        /// </summary>
        private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
                uGridDocTable.Selected.Rows.AddRange((UltraGridRow[])uGridDocTable.Rows.All);

            if (e.KeyCode == Keys.F3 && uGridDocTable.ActiveCell != null)
            {
                uGridDocTable_ClickCellButton(uGridDocTable, new CellEventArgs(uGridDocTable.ActiveCell));
            }
        }

        /// <summary>
        /// Reacts to each edit keystroke. _LockCalcTotals stays raised while the handler runs and
        /// is lowered in finally even if an exception is thrown.
        /// </summary>
        private void uGridDocTable_CellChange(object sender, CellEventArgs e)
        {
            Tab1Row row = (e.Cell.Row.ListObject as Tab1Row);

            try {
                _LockCalcTotals++;

                // When SUM_TOTAL changes, SUM_MAX is set from it. The date used for the cap is the
                // period end from NMONTHKV, or mnthPersMain.PerDate when NMONTHKV is null. If the
                // row has both PAY_YEAR and PAY_MNTH, the first day of that month is used instead.
                if (e.Cell.IsDataCell && e.Cell.Column.Key == "SUM_TOTAL") {
                    DateTime dTime;
                    if (MAIN.NMONTHKV != null)
                    {
                        dTime = TELDANEXFunc.GetDateEndByNMonth(MAIN.NMONTHKV.Value, this.FDocData.FCardData.PERDATE);
                    }
                    else
                    {
                        dTime = mnthPersMain.PerDate;
                    }

                    if (e.Cell.Row.Cells["PAY_MNTH"].Value != DBNull.Value && e.Cell.Row.Cells["PAY_MNTH"].Value != null &&
                        e.Cell.Row.Cells["PAY_YEAR"].Value != DBNull.Value && e.Cell.Row.Cells["PAY_YEAR"].Value != null)
                    {
                        dTime = new DateTime(Convert.ToInt32(e.Cell.Row.Cells["PAY_YEAR"].Value), Convert.ToInt32(e.Cell.Row.Cells["PAY_MNTH"].Value), 1);
                    }
                    decimal sumTotal = new decimal();
                    // Unparsable text leaves sumTotal at 0, so SUM_MAX becomes 0.
                    decimal.TryParse(e.Cell.Text, out sumTotal);
                    decimal maxSum = GetSumMaxBySumTotal(sumTotal, dTime);

                    e.Cell.Row.Cells["SUM_MAX"].Value = maxSum;
                    // When the cap reduced the sum, for example a total of 20000 against a cap of
                    // 15000, SUM_MAX gets 15000 and the grid re-enters edit mode.
                    if (maxSum != sumTotal) {
                        uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }

                // SUM_INS is set to 22 percent of SUM_MAX only under these conditions: PAY_TP is
                // empty, both month and year are set, the year is 2016 or later, and ZO is one of
                // the six listed codes. The result is rounded to 2 places away from zero. For
                // example, 1000.05 * 22 / 100 = 220.011, which rounds to 220.01. A null SUM_MAX
                // counts as 0.
                if (e.Cell.Row.IsDataRow && row != null)
                {
                    if (row.PAY_TP == null) {
                        if (row.PAY_MNTH != null) {
                            if (row.PAY_YEAR != null) {
                                if (row.PAY_YEAR >= 2016) {
                                    if (row.ZO == 20 || row.ZO == 21 || row.ZO == 24 || row.ZO == 33 || row.ZO == 34 || row.ZO == 70) {
                                        row.SUM_INS = Math.Round(row.SUM_MAX.GetValueOrDefault() * 22 / 100, 2, MidpointRounding.AwayFromZero);
                                    }
                                }
                            }
                        }
                    }
                }
            } finally {
                _LockCalcTotals--;
            }
        }

        /// <summary>
        /// In read-only mode, entering edit mode is cancelled except on filter-row cells, so
        /// filtering still works.
        /// </summary>
        void UGridDocTable_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (readOnly)
            {
                if (uGridDocTable.ActiveCell != null && uGridDocTable.ActiveCell.IsFilterRowCell)
                    return;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Uses the same read-only rule as above to cancel cell value updates, again sparing
        /// filter-row cells.
        /// </summary>
        void UGridDocTable_BeforeCellUpdate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (readOnly)
            {
                if (uGridDocTable.ActiveCell != null && uGridDocTable.ActiveCell.IsFilterRowCell)
                    return;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Caps the sum at the integer maximum that MonthPersMain.GetMaxSum returns for the given
        /// date. For example, 8000 against a maximum of 6700 gives 6700, while 5000 is returned
        /// unchanged.
        /// </summary>
        private decimal GetSumMaxBySumTotal(decimal sum_total, DateTime dTime)
        {
            int maxBySum = MonthPersMain.GetMaxSum(dTime);
            if(sum_total > maxBySum)
            {
                sum_total = maxBySum;
            }

            return sum_total;
        }
    }
}
