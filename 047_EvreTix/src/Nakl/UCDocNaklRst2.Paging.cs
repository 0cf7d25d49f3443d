/*
 * Handles paging, footer totals, sorting and filter resets, row activation and printing for a grid
 * of table-2 rows (uGrid) belonging to the document held in FDocNaklRst. Paging state lives in
 * CurrPage, PageCount and RowCount. InitPageCombo derives these from the first FJ1201501_MAIN row
 * and fills the uCEditorPages editor. Changing that editor's value reloads the data through
 * RefreshDS and then ShowEmptyRows, which lets new rows be added only on the last page. Amount
 * columns keep running totals both in grid summaries and in fields of FJ1201501_MAIN[0], updated
 * by cell edits (BeforeCellUpdate) or entered through the form in SetNaklExAccIn. Several methods
 * unhook an event handler, change the grid or editor, and hook it back, so that their own changes
 * do not start a reload or sort handling.
 */
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix;
using ZvitInterface;
using ZvitInterface.Adm;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace EvreTix.Nakl
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCDocNaklRst2 : UserControl, ITabUserControl2, ITabUserControl, IDocNaklRstTab
    {
        /// <summary>
        /// Builds one key/caption/val entry per amount column, seeded from the sum4_ fields, and
        /// shows them in FormExAccIn. If the form returns true, each entry's val becomes the grid
        /// summary value and is written to the matching A4_ field of FJ1201501_MAIN[0]. The band's
        /// Summaries must hold an entry keyed by each column key, and FJ1201501_MAIN must have a
        /// row, or the indexers throw.
        /// </summary>
        public void SetNaklExAccIn()
        {
            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            // Must run before the sum4_ fields are read below, since those fields supply the
            // starting values shown in the form.
            this.GetExAccInVal();
            this.FormatLbl(list, "TAB2_A6", this.sum4_a6.ToString());
            this.FormatLbl(list, "TAB2_A7", this.sum4_a7.ToString());
            this.FormatLbl(list, "TAB2_A8", this.sum4_a8.ToString());
            // Columns depend on RstType. From 24 up, A71, A81, A73, A83 and A14 are added, and
            // from 14 up, A13. For example, RstType 14 lists A6 to A11 plus A13, but none of the
            // 24-only columns.
            if ((int)this.FDocNaklRst.RstType >= 24)
            {
                this.FormatLbl(list, "TAB2_A71", this.sum4_a71.ToString());
                this.FormatLbl(list, "TAB2_A81", this.sum4_a81.ToString());
                this.FormatLbl(list, "TAB2_A73", this.sum4_a73.ToString());
                this.FormatLbl(list, "TAB2_A83", this.sum4_a83.ToString());
            }
            this.FormatLbl(list, "TAB2_A9", this.sum4_a9.ToString());
            this.FormatLbl(list, "TAB2_A10", this.sum4_a10.ToString());
            if ((int)this.FDocNaklRst.RstType >= 24)
            {
                this.FormatLbl(list, "TAB2_A14", this.sum4_a14.ToString());
            }
            this.FormatLbl(list, "TAB2_A11", this.sum4_a11.ToString());
            if ((int)this.FDocNaklRst.RstType >= 14)
            {
                this.FormatLbl(list, "TAB2_A13", this.sum4_a13.ToString());
            }
            // The entries are read back after the call, so any val the form changes in a
            // dictionary is what gets applied.
            if (FormExAccIn.CallFormExAccIn(list))
            {
                foreach (Dictionary<string, string> dictionary in list)
                {
                    double val;
                    // If parsing fails, val stays 0, so unparsable text writes 0 into both the
                    // summary and the main row. The text was produced by ToString under the same
                    // current culture, so unchanged values parse back.
                    double.TryParse(dictionary["val"], out val);
                    // The summary is replaced on every accepted entry, even when the value was not
                    // changed in the form.
                    this.uGrid.DisplayLayout.Bands[0].Summaries[dictionary["key"]].CustomSummaryCalculator = new CustomSummary(val);
                    string text = dictionary["key"];
                    // Maps the column key to its A4_ field of the single main row. A key with no
                    // branch here only updates the summary.
                    if (text != null)
                    {
                        if (!(text == "TAB2_A6"))
                        {
                            if (!(text == "TAB2_A7"))
                            {
                                if (!(text == "TAB2_A8"))
                                {
                                    if (!(text == "TAB2_A9"))
                                    {
                                        if (!(text == "TAB2_A10"))
                                        {
                                            if (!(text == "TAB2_A11"))
                                            {
                                                if (!(text == "TAB2_A13"))
                                                {
                                                    if (!(text == "TAB2_A71"))
                                                    {
                                                        if (!(text == "TAB2_A81"))
                                                        {
                                                            if (!(text == "TAB2_A73"))
                                                            {
                                                                if (!(text == "TAB2_A83"))
                                                                {
                                                                    if (text == "TAB2_A14")
                                                                    {
                                                                        this.FDocNaklRst.DS.FJ1201501_MAIN[0].A4_14 = val;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    this.FDocNaklRst.DS.FJ1201501_MAIN[0].A4_83 = val;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                this.FDocNaklRst.DS.FJ1201501_MAIN[0].A4_73 = val;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            this.FDocNaklRst.DS.FJ1201501_MAIN[0].A4_81 = val;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        this.FDocNaklRst.DS.FJ1201501_MAIN[0].A4_71 = val;
                                                    }
                                                }
                                                else
                                                {
                                                    this.FDocNaklRst.DS.FJ1201501_MAIN[0].A4_13 = val;
                                                }
                                            }
                                            else
                                            {
                                                this.FDocNaklRst.DS.FJ1201501_MAIN[0].A4_11 = val;
                                            }
                                        }
                                        else
                                        {
                                            this.FDocNaklRst.DS.FJ1201501_MAIN[0].A4_10 = val;
                                        }
                                    }
                                    else
                                    {
                                        this.FDocNaklRst.DS.FJ1201501_MAIN[0].A4_9 = val;
                                    }
                                }
                                else
                                {
                                    this.FDocNaklRst.DS.FJ1201501_MAIN[0].A4_8 = val;
                                }
                            }
                            else
                            {
                                this.FDocNaklRst.DS.FJ1201501_MAIN[0].A4_7 = val;
                            }
                        }
                        else
                        {
                            this.FDocNaklRst.DS.FJ1201501_MAIN[0].A4_6 = val;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the form label from the column header caption by splitting it at the last
        /// newline. The text after that newline follows the fixed prefix, then " - ", then the text
        /// before it with newlines turned into spaces. For example, "Sum\nwith VAT\n7" gives the
        /// prefix + "7 - Sum with VAT". A caption without a newline gives the prefix + " - " + the
        /// whole caption.
        /// </summary>
        private void FormatLbl(List<Dictionary<string, string>> lst, string colName, string sum2_val)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("Табл. 2 гр.");
            string text = string.Empty;
            // Throws if colName is not a column of band 0. Callers pass only keys that the grid is
            // expected to have.
            int num = this.uGrid.DisplayLayout.Bands[0].Columns[colName].Header.Caption.LastIndexOf('\n');
            if (num != -1)
            {
                text = this.uGrid.DisplayLayout.Bands[0].Columns[colName].Header.Caption.Substring(num + 1);
            }
            stringBuilder.Append(text);
            stringBuilder.Append(" - ");
            if (num != -1)
            {
                stringBuilder.Append(this.uGrid.DisplayLayout.Bands[0].Columns[colName].Header.Caption.Remove(num).Replace('\n', ' '));
            }
            else
            {
                stringBuilder.Append(this.uGrid.DisplayLayout.Bands[0].Columns[colName].Header.Caption.Replace('\n', ' '));
            }
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // Stores the column's own Key rather than colName. SetNaklExAccIn later uses it both
            // to find the summary and to choose the main-row field.
            dictionary.Add("key", this.uGrid.DisplayLayout.Bands[0].Columns[colName].Key);
            dictionary.Add("caption", stringBuilder.ToString());
            dictionary.Add("val", sum2_val);
            lst.Add(dictionary);
        }

        /// <summary>
        /// Scans only the rows of the current page for the first one whose NAKLCODE text equals
        /// CurrCode's text, and makes it the active and only selected row. If nothing matches, the
        /// active row and selection stay as they were.
        /// </summary>
        internal void PositionByCode()
        {
            foreach (UltraGridRow ultraGridRow in this.uGrid.Rows)
            {
                if (ultraGridRow.Cells["NAKLCODE"].Value != DBNull.Value && ultraGridRow.Cells["NAKLCODE"].Value.ToString().Equals(this.CurrCode.ToString()))
                {
                    this.uGrid.ActiveRow = ultraGridRow;
                    this.uGrid.Selected.Rows.Clear();
                    this.uGrid.Selected.Rows.Add(this.uGrid.ActiveRow);
                    break;
                }
            }
        }

        /// <summary>
        /// Stops silently if the subsystem access check fails. The signer check runs only for a
        /// positive CurrentCARDCODE. After the load, the main window is refreshed first and this
        /// control's view is rebuilt last.
        /// </summary>
        public void load_from_1c_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(this.FDocNaklRst._SubSystem, (SettingsType)3, false))
            {
                return;
            }
            if (this.FDocNaklRst.CurrentCARDCODE > 0L && !Utils.CheckSigners(this.FDocNaklRst.CurrentCARDCODE, false))
            {
                return;
            }
            this.FDocNaklRst.Load1CDocument();
            Globals.MainWindow.RefreshView(true);
            this.CustomRefreshView();
        }

        /// <summary>
        /// Rebuilds this control after the data changed. The layout is saved only if _SaveView is
        /// set, which happens at the end of the first run, so the layout from before any load is
        /// never saved over a saved one. InitPageCombo must follow RefreshDS because it reads
        /// TAB2ROWCOUNT from the refreshed main row. PositionByCode runs last so the reloaded page
        /// can be matched against CurrCode.
        /// </summary>
        internal void CustomRefreshView()
        {
            if (this._SaveView)
            {
                this.SaveView();
            }
            // Clearing the main table first means RefreshDS fills it anew rather than alongside
            // the stale row read through index 0 elsewhere.
            if (this.FDocNaklRst.DS.FJ1201501_MAIN.Count > 0)
            {
                this.FDocNaklRst.DS.FJ1201501_MAIN.Clear();
            }
            this.FDocNaklRst.RefreshDS(new NaklMoveType?((NaklMoveType)1));
            this.SetGridCaptions(this.FGrid);
            this.UpdateGridFooter(this.FGrid);
            this.InitPageCombo();
            this.LoadView();
            this._SaveView = true;
            this.PositionByCode();
            // Gives subscribers a chance to rebuild the sum footer once captions, paging and
            // layout are in place.
            if (this.FDocNaklRst.NaklRstRebuildSumFooterEvent != null)
            {
                this.FDocNaklRst.NaklRstRebuildSumFooterEvent.Invoke();
            }
        }

        /// <summary>
        /// The editor's items are the page numbers themselves, so its value is cast directly to
        /// CurrPage. A null value would throw here. The spin button that the spin handler disabled
        /// is re-enabled only after the page has been reloaded.
        /// </summary>
        private void uCEditorPages_ValueChanged(object sender, EventArgs e)
        {
            this.CurrPage = (int)this.uCEditorPages.Value;
            this.FDocNaklRst.RefreshDS(new NaklMoveType?((NaklMoveType)1));
            this.ShowEmptyRows();
            (this.uCEditorPages.ButtonsRight[0] as SpinEditorButton).Enabled = true;
        }

        /// <summary>
        /// New rows may be added only on the last page of an editable, unblocked document. Every
        /// other case hides empty rows and sets AllowAddNew to No.
        /// </summary>
        public void ShowEmptyRows()
        {
            if (this.CurrPage == this.PageCount && !this.FDocNaklRst.IsBlocked && !this.FDocNaklRst.IsReadonly)
            {
                this.uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
                this.uGrid.DisplayLayout.Override.AllowAddNew = (AllowAddNew)6;
                return;
            }
            this.uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
            this.uGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
        }

        /// <summary>
        /// Computes PageCount and rebuilds the page editor. It uses TAB2ROWCOUNT, or the server's
        /// count for the active filter conditions, divided by FetchRowCount and rounded up. For
        /// example, 250 rows at 100 per page gives 3 pages. A null or zero TAB2ROWCOUNT gives 1
        /// page. If the main table is empty, only RowCount is reset and the editor keeps its old
        /// items.
        /// </summary>
        public void InitPageCombo()
        {
            this.RowCount = 0;
            if (this.FDocNaklRst.DS.FJ1201501_MAIN.Count > 0)
            {
                NaklDS.FJ1201501_MAINRow fj1201501_MAINRow = this.FDocNaklRst.DS.FJ1201501_MAIN[0];
                DocNaklRstParam docNaklRstParam = new DocNaklRstParam();
                docNaklRstParam.IDOrg = Globals.CurrentFirm;
                docNaklRstParam.PortionRNN = this.FDocNaklRst.CurPortion;
                if (!fj1201501_MAINRow.IsTAB2ROWCOUNTNull() && fj1201501_MAINRow.TAB2ROWCOUNT != 0)
                {
                    this.RowCount = fj1201501_MAINRow.TAB2ROWCOUNT;
                    int num = this.RowCount;
                    int fetchRowCount = docNaklRstParam.FetchRowCount;
                    // When filter conditions are present, the filtered row count replaces the
                    // stored total. A filter that matches nothing is counted as 1 row, so one
                    // empty page still exists instead of 0 pages.
                    List<DocNaklFilterCondition> list = this.FDocNaklRst.InsertDeptFilter(this.FFilterConditionList);
                    if (list.Count > 0)
                    {
                        num = this.NaklIntf.GetDocNaklRowCountAcordingFiltCond(fj1201501_MAINRow.CARDCODE, "FJ1201501_TAB2", list);
                        if (num == 0)
                        {
                            num = 1;
                        }
                    }
                    this.PageCount = (int)Math.Ceiling((double)num / (double)fetchRowCount);
                }
                else
                {
                    this.PageCount = 1;
                }
                // The handler is detached while the items are cleared and refilled, so this
                // rebuild does not trigger a page reload for each change.
                this.uCEditorPages.ValueChanged -= this.uCEditorPages_ValueChanged;
                ValueListItemsCollection items = this.uCEditorPages.Items;
                items.Clear();
                bool flag = false;
                for (int i = 1; i <= this.PageCount; i++)
                {
                    if (this.CurrPage == i)
                    {
                        flag = true;
                    }
                    items.Add(i);
                }
                // If CurrPage is past the new last page, for example page 4 when only 3 remain, it
                // moves to the last page. Here the handler is reattached before the value is set,
                // so the reload for that page does run. When CurrPage is still valid, the value is
                // set before reattaching, and no reload happens.
                if (!flag)
                {
                    this.CurrPage = Convert.ToInt32(this.uCEditorPages.Items[this.uCEditorPages.Items.Count - 1].DataValue);
                    this.uCEditorPages.ValueChanged += this.uCEditorPages_ValueChanged;
                    this.uCEditorPages.Value = this.CurrPage;
                    return;
                }
                this.uCEditorPages.Value = this.CurrPage;
                this.uCEditorPages.ValueChanged += this.uCEditorPages_ValueChanged;
            }
        }

        /// <summary>
        /// Resets only the counters. The page editor's items and value stay until InitPageCombo
        /// runs again.
        /// </summary>
        public void ReSetCurrPage()
        {
            this.CurrPage = 1;
            this.PageCount = 1;
            this.RowCount = 0;
        }

        /// <summary>
        /// Points CurrPage at the last page for the current RowCount, for example 201 rows at 100
        /// per page gives page 3. RowCount 0 is kept at page 1. It then restores the default sort
        /// and drops the filter conditions list. The grid's own column filters are left as they
        /// are, and the editor is not touched, so a later InitPageCombo shows this page.
        /// </summary>
        public void GoToEndWithReSetFillParams()
        {
            DocNaklRstParam docNaklRstParam = new DocNaklRstParam();
            docNaklRstParam.IDOrg = Globals.CurrentFirm;
            docNaklRstParam.PortionRNN = this.FDocNaklRst.CurPortion;
            this.CurrPage = (int)Math.Ceiling((double)this.RowCount / (double)docNaklRstParam.FetchRowCount);
            if (this.CurrPage == 0)
            {
                this.CurrPage = 1;
            }
            // The sort handler is detached so resetting the sort is not handled as a user sort.
            // RECNO is inserted at position 0 after HNP, which makes RECNO the primary sort key
            // and HNP, when present, the secondary one.
            this.uGrid.AfterSortChange -= this.uGrid_AfterSortChange;
            this.uGrid.DisplayLayout.Bands[0].SortedColumns.Clear();
            if (this.uGrid.DisplayLayout.Bands[0].Columns.IndexOf("HNP") >= 0)
            {
                this.uGrid.DisplayLayout.Bands[0].SortedColumns.Insert(0, this.uGrid.DisplayLayout.Bands[0].Columns["HNP"], false);
            }
            this.uGrid.DisplayLayout.Bands[0].SortedColumns.Insert(0, this.uGrid.DisplayLayout.Bands[0].Columns["RECNO"], false);
            this.uGrid.AfterSortChange += this.uGrid_AfterSortChange;
            this.curSortedColumn = null;
            this.curSortIndicator = SortIndicator.None;
            this.FFilterConditionList.Clear();
        }

        /// <summary>
        /// Restores the default sort, RECNO first and then HNP if that column exists, without
        /// raising the sort handler, and forgets the remembered sort column and direction.
        /// </summary>
        internal void ResetSortParams()
        {
            this.uGrid.AfterSortChange -= this.uGrid_AfterSortChange;
            this.uGrid.DisplayLayout.Bands[0].SortedColumns.Clear();
            if (this.uGrid.DisplayLayout.Bands[0].Columns.IndexOf("HNP") >= 0)
            {
                this.uGrid.DisplayLayout.Bands[0].SortedColumns.Insert(0, this.uGrid.DisplayLayout.Bands[0].Columns["HNP"], false);
            }
            this.uGrid.DisplayLayout.Bands[0].SortedColumns.Insert(0, this.uGrid.DisplayLayout.Bands[0].Columns["RECNO"], false);
            this.uGrid.AfterSortChange += this.uGrid_AfterSortChange;
            this.curSortedColumn = null;
            this.curSortIndicator = SortIndicator.None;
        }

        /// <summary>
        /// Returns to page 1 with the default sort and no filtering. It clears the condition list,
        /// the conditions of every column filter in the grid, and then turns filtering off through
        /// the grid controller.
        /// </summary>
        public void ReSetFillParams()
        {
            new DocNaklRstParam();
            this.CurrPage = 1;
            this.ResetSortParams();
            this.FFilterConditionList.Clear();
            foreach (object obj in ((IEnumerable)this.gridController.Grid.DisplayLayout.Bands[0].ColumnFilters))
            {
                ((ColumnFilter)obj).FilterConditions.Clear();
            }
            this.gridController.FilterOff();
        }

        /// <summary>
        /// Selecting the last item changes the editor's value, which raises
        /// uCEditorPages_ValueChanged and loads that page. If the editor has no items, the index
        /// set is -1. Empty rows are then switched on directly when editing is allowed, matching
        /// what ShowEmptyRows does on the last page.
        /// </summary>
        public void GoToEnd()
        {
            this.uCEditorPages.SelectedIndex = this.uCEditorPages.Items.Count - 1;
            if (!this.uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows && !this.FDocNaklRst.IsBlocked && !this.FDocNaklRst.IsReadonly)
            {
                this.uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
                this.uGrid.DisplayLayout.Override.AllowAddNew = (AllowAddNew)6;
            }
        }

        /// <summary>
        /// One spin button type moves one page back while CurrPage is above 1, and the other moves
        /// one page forward while below PageCount. At either end nothing happens. Before moving,
        /// the spin button is disabled so further clicks are ignored until ValueChanged has
        /// reloaded the page and enabled it again.
        /// </summary>
        private void uCEditorPages_EditorSpinButtonClick(object sender, SpinButtonClickEventArgs e)
        {
            if (e.ButtonType == (SpinButtonItem)0)
            {
                if (this.CurrPage > 1)
                {
                    (this.uCEditorPages.ButtonsRight[0] as SpinEditorButton).Enabled = false;
                    this.uCEditorPages.SelectedIndex = this.uCEditorPages.SelectedIndex - 1;
                    return;
                }
            }
            else if (e.ButtonType == (SpinButtonItem)1 && this.CurrPage < this.PageCount)
            {
                (this.uCEditorPages.ButtonsRight[0] as SpinEditorButton).Enabled = false;
                this.uCEditorPages.SelectedIndex = this.uCEditorPages.SelectedIndex + 1;
            }
        }

        private void uGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            UltraGridBand ultraGridBand = this.uGrid.DisplayLayout.Bands[0];
            if (e.Cell.Row is UltraGridFilterRow)
            {
                return;
            }
            string key = e.Cell.Column.Key;
            if (key != "TAB2_A6" && key != "TAB2_A7" && key != "TAB2_A8" && key != "TAB2_A9" && key != "TAB2_A10" && key != "TAB2_A11" && key != "TAB2_A13" && key != "TAB2_A71" && key != "TAB2_A81" && key != "TAB2_A73" && key != "TAB2_A83" && key != "TAB2_A14")
            {
                return;
            }
            NaklDS.FJ1201501_TAB2Row fj1201501_TAB2Row = ((e.Cell.Row.ListObject as DataRowView).Row as NaklDS.FJ1201501_TAB2Row);
            double val = (fj1201501_TAB2Row[key] == DBNull.Value) ? 0.0 : Convert.ToDouble(fj1201501_TAB2Row[key]);
            double val2 = (e.NewValue == DBNull.Value) ? 0.0 : Convert.ToDouble(e.NewValue);
            // Only a real change adjusts the total, so re-entering the same amount leaves the
            // totals untouched.
            if (val != val2)
            {
                SummarySettings summarySettings = null;
                string sum2 = string.Empty;
                // Each amount column maps to a summary named after it with _SUM and to the
                // main-row field A2_ with the same number. For example, TAB2_A73 maps to A73_SUM
                // and A2_73.
                string text = key;
                if (text != null)
                {
                    if (!(text == "TAB2_A6"))
                    {
                        if (!(text == "TAB2_A7"))
                        {
                            if (!(text == "TAB2_A8"))
                            {
                                if (!(text == "TAB2_A9"))
                                {
                                    if (!(text == "TAB2_A10"))
                                    {
                                        if (!(text == "TAB2_A11"))
                                        {
                                            if (!(text == "TAB2_A13"))
                                            {
                                                if (!(text == "TAB2_A71"))
                                                {
                                                    if (!(text == "TAB2_A81"))
                                                    {
                                                        if (!(text == "TAB2_A73"))
                                                        {
                                                            if (!(text == "TAB2_A83"))
                                                            {
                                                                if (text == "TAB2_A14")
                                                                {
                                                                    summarySettings = ultraGridBand.Summaries["A14_SUM"];
                                                                    sum2 = "A2_14";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                summarySettings = ultraGridBand.Summaries["A83_SUM"];
                                                                sum2 = "A2_83";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            summarySettings = ultraGridBand.Summaries["A73_SUM"];
                                                            sum2 = "A2_73";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        summarySettings = ultraGridBand.Summaries["A81_SUM"];
                                                        sum2 = "A2_81";
                                                    }
                                                }
                                                else
                                                {
                                                    summarySettings = ultraGridBand.Summaries["A71_SUM"];
                                                    sum2 = "A2_71";
                                                }
                                            }
                                            else
                                            {
                                                summarySettings = ultraGridBand.Summaries["A13_SUM"];
                                                sum2 = "A2_13";
                                            }
                                        }
                                        else
                                        {
                                            summarySettings = ultraGridBand.Summaries["A11_SUM"];
                                            sum2 = "A2_11";
                                        }
                                    }
                                    else
                                    {
                                        summarySettings = ultraGridBand.Summaries["A10_SUM"];
                                        sum2 = "A2_10";
                                    }
                                }
                                else
                                {
                                    summarySettings = ultraGridBand.Summaries["A9_SUM"];
                                    sum2 = "A2_9";
                                }
                            }
                            else
                            {
                                summarySettings = ultraGridBand.Summaries["A8_SUM"];
                                sum2 = "A2_8";
                            }
                        }
                        else
                        {
                            summarySettings = ultraGridBand.Summaries["A7_SUM"];
                            sum2 = "A2_7";
                        }
                    }
                    else
                    {
                        summarySettings = ultraGridBand.Summaries["A6_SUM"];
                        sum2 = "A2_6";
                    }
                }
                if (summarySettings != null)
                {
                    NaklDS.FJ1201501_MAINRow fj1201501_MAINRow = this.FDocNaklRst.DS.FJ1201501_MAIN[0];
                    double num = 0.0;
                    if (fj1201501_MAINRow != null)
                    {
                        num = ((fj1201501_MAINRow[sum2] == DBNull.Value) ? 0.0 : Convert.ToDouble(fj1201501_MAINRow[sum2]));
                    }
                    // The new total is the stored total minus the old cell value plus the new one.
                    // For example, stored 1000, old 200 and new 350 give 1150. The result updates
                    // both the summary and the main row, so later edits start from it.
                    num = num - val + val2;
                    summarySettings.CustomSummaryCalculator = new CustomSummary(num);
                    if (fj1201501_MAINRow != null)
                    {
                        fj1201501_MAINRow[sum2] = num;
                    }
                }
            }
        }

        internal void PositionByLine(int line)
        {
            if (line > 0)
            {
                DocNaklRstParam docNaklRstParam = new DocNaklRstParam();
                docNaklRstParam.IDOrg = Globals.CurrentFirm;
                docNaklRstParam.PortionRNN = this.FDocNaklRst.CurPortion;
                int page = (int)Math.Ceiling((decimal)line / (decimal)docNaklRstParam.FetchRowCount);
                this.uCEditorPages.SelectedIndex = page - 1;
                int rowOnPage = line - (page - 1) * docNaklRstParam.FetchRowCount;
                if (this.uGrid.Rows.Count > 0 && this.uGrid.Rows.Count >= rowOnPage && rowOnPage > 0)
                {
                    this.uGrid.ActiveRow = this.uGrid.Rows[rowOnPage - 1];
                    this.uGrid.Selected.Rows.Clear();
                    this.uGrid.Selected.Rows.Add(this.uGrid.ActiveRow);
                }
            }
        }

        /// <summary>
        /// Moves focus to the named cell of the active row. It does nothing for an empty name, when
        /// no row is active, or when the row has no such cell.
        /// </summary>
        internal void ActivateCell(string colName)
        {
            if (string.IsNullOrEmpty(colName))
            {
                return;
            }
            if (this.uGrid.ActiveRow != null && this.uGrid.ActiveRow.Cells.Exists(colName))
            {
                UltraGridCell cell = this.uGrid.ActiveRow.Cells[colName];
                this.uGrid.ActiveCell = cell;
                cell.Activate();
            }
        }

        /// <summary>
        /// Adjusts column editability each time a row is activated. The toolbar buttons are updated
        /// first, even for blocked or read-only documents. CellActivation is set per column, so it
        /// applies to all rows and is set again on every activation.
        /// </summary>
        private void uGrid_AfterRowActivate(object sender, EventArgs e)
        {
            this.CopyAdd1ActivateBnts();
            if (this.FDocNaklRst.IsBlocked || this.FDocNaklRst.IsReadonly)
            {
                return;
            }
            if (this.uGrid.ActiveRow != null)
            {
                // A row with a NAKLCODE is an existing row. Every visible column except the listed
                // ones gets the restricted activation, and the listed columns keep whatever
                // setting they already have.
                if (this.uGrid.ActiveRow.Cells["NAKLCODE"].Value != DBNull.Value)
                {
                    foreach (UltraGridColumn ultraGridColumn in this.uGrid.DisplayLayout.Bands[0].Columns)
                    {
                        if (!ultraGridColumn.Hidden && !ultraGridColumn.Key.Equals("PZOB") && !ultraGridColumn.Key.Equals("TAB2_A1") && !ultraGridColumn.Key.Equals("TAB2_KOR") && !ultraGridColumn.Key.Equals("TAB2_NREZ") && !ultraGridColumn.Key.Equals("TAB2_A5U") && !ultraGridColumn.Key.Equals("TAB2_WMDTYPE_STR") && !ultraGridColumn.Key.Equals("TAB2_ABLDEPT") && !ultraGridColumn.Key.Equals("TAB2_ABLEDRPOU") && !ultraGridColumn.Key.Equals("TAB2_TP") && !ultraGridColumn.Key.Equals("TAB2_LIT"))
                        {
                            ultraGridColumn.CellActivation = (Activation)3;
                        }
                    }
                    return;
                }
                // A row without a NAKLCODE has not been saved yet. Updates are allowed and every
                // visible column becomes editable, except TAB2_ABLDEPT and TAB2_ABLEDRPOU, which
                // get the same restricted activation as above.
                this.uGrid.ActiveRow.Band.Override.AllowUpdate = DefaultableBoolean.True;
                foreach (UltraGridColumn ultraGridColumn2 in this.uGrid.DisplayLayout.Bands[0].Columns)
                {
                    if (!ultraGridColumn2.Hidden)
                    {
                        if (ultraGridColumn2.Key.Equals("TAB2_ABLDEPT") || ultraGridColumn2.Key.Equals("TAB2_ABLEDRPOU"))
                        {
                            ultraGridColumn2.CellActivation = (Activation)3;
                        }
                        else
                        {
                            ultraGridColumn2.CellActivation = Activation.AllowEdit;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables the copy and DocNaklRst_Add1 toolbar buttons for a row that has a NAKLCODE, and
        /// disables them for a row without one. If no row is active, the buttons keep their state,
        /// and a button the main window does not return is skipped.
        /// </summary>
        public void CopyAdd1ActivateBnts()
        {
            if (this.uGrid.ActiveRow != null)
            {
                if (this.uGrid.ActiveRow.Cells["NAKLCODE"].Value != DBNull.Value)
                {
                    ToolBase buttonToolByName = Globals.MainWindow.GetButtonToolByName("copy");
                    if (buttonToolByName != null)
                    {
                        buttonToolByName.SharedProps.Enabled = true;
                    }
                    buttonToolByName = Globals.MainWindow.GetButtonToolByName("DocNaklRst_Add1");
                    if (buttonToolByName != null)
                    {
                        buttonToolByName.SharedProps.Enabled = true;
                        return;
                    }
                }
                else
                {
                    ToolBase buttonToolByName2 = Globals.MainWindow.GetButtonToolByName("copy");
                    if (buttonToolByName2 != null)
                    {
                        buttonToolByName2.SharedProps.Enabled = false;
                    }
                    buttonToolByName2 = Globals.MainWindow.GetButtonToolByName("DocNaklRst_Add1");
                    if (buttonToolByName2 != null)
                    {
                        buttonToolByName2.SharedProps.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Prints only the selected, non-filter rows of the current page. It does nothing when none
        /// are selected or the main table is empty. The document is opened by the main row's
        /// CARDCODE without data, header values are copied into it, and TAB2 is rebuilt from the
        /// selected rows before the single document is printed.
        /// </summary>
        internal void PrintSelectedRows()
        {
            List<UltraGridRow> list = new List<UltraGridRow>();
            foreach (UltraGridRow ultraGridRow in this.uGrid.Rows)
            {
                if (!ultraGridRow.IsFilterRow && ultraGridRow.Selected)
                {
                    list.Add(ultraGridRow);
                }
            }
            if (list.Count > 0 && this.FDocNaklRst.DS.FJ1201501_MAIN.Rows.Count > 0)
            {
                long cardcode = this.FDocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE;
                ZDocumentImplData zdocumentImplData = this.RepsIntf.OpenDocumentWithoutData(cardcode, false);
                MELVILIA.Document.VisualDocument documentInstance = zdocumentImplData.GetDocumentInstance();
                foreach (DataColumn dataColumn in this.FDocNaklRst.DS.FJ1201501_MAIN.Columns)
                {
                    // Columns whose names start with A1 to A4, which includes longer ones such as
                    // A4_14 or A10, are not copied into the header. Other columns are copied only
                    // when the document has a property with the same name.
                    if (!dataColumn.ColumnName.StartsWith("A1") && !dataColumn.ColumnName.StartsWith("A2") && !dataColumn.ColumnName.StartsWith("A3") && !dataColumn.ColumnName.StartsWith("A4"))
                    {
                        MELVILIA.Document.MetaInfo.PropertyInfo propertyInfoByName = documentInstance.GetPropertyInfoByName(dataColumn.ColumnName);
                        if (propertyInfoByName != null)
                        {
                            documentInstance.SetValue(propertyInfoByName, this.FDocNaklRst.DS.FJ1201501_MAIN[0][dataColumn]);
                        }
                    }
                }
                MELVILIA.Document.Data.IDocumentTable documentTable = zdocumentImplData.GetDocumentInstance().GetTable("TAB2");
                // TAB2 is emptied first so the printout holds only the selected rows. For each
                // row, only non-null values with a matching property name are set.
                documentTable.Clear();
                foreach (UltraGridRow ultraGridRow2 in list)
                {
                    MELVILIA.Document.Data.IDocumentRow documentRow = documentTable.GetRow(documentTable.NewRow());
                    DataRow row = (ultraGridRow2.ListObject as DataRowView).Row;
                    foreach (DataColumn dataColumn2 in row.Table.Columns)
                    {
                        MELVILIA.Document.MetaInfo.PropertyInfo propertyByName = documentTable.GetPropertyByName(dataColumn2.ColumnName);
                        if (row[dataColumn2] != DBNull.Value && propertyByName != null)
                        {
                            documentRow.SetValue(propertyByName, row[dataColumn2]);
                        }
                    }
                }
                Doc.DocManager.PrintDocumentList(new List<ZDocumentImplData>
                {
                    zdocumentImplData
                }, (SubSystems)12293, true);
            }
        }
    }
}
