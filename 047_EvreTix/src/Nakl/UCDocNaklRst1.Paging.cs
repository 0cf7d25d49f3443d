/*
 * Handles paging, row positioning, sort and filter resets, edit permissions and printing for the
 * grid of document table rows. The page count comes from TAB1ROWCOUNT on the first main row, or
 * from a filtered count, divided by the fetch size in DocNaklRstParam. Choosing a page in the
 * combo sets CurrPage, reloads data through RefreshDS and switches the add-row on or off.
 * CustomRefreshView is the full reload sequence and must run its steps in order. Cell edits keep
 * running totals in the main row, and selected rows can be copied into a document instance and
 * printed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface;
using System.Reflection;
using System.Data;

using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using ZvitClientInterface.Client;
using TXTextControl;
using ZvitInterface.Adm;

using ZvitData;
using Infragistics.Win.UltraWinToolbars;
using EvreTix.Doc;
using MELVILIA.Document.Data;


namespace EvreTix.Nakl
{
    public partial class UCDocNaklRst1 : UserControl, ITabUserControl2, ITabUserControl, IDocNaklRstTab
    {
        /// <summary>
        /// Scans the loaded grid rows in order and compares NAKLCODE to CurrCode by string form.
        /// The first match becomes the active row and the only selected row. With no match, the
        /// active row and selection stay as they were. The DBNull check comes first so that
        /// ToString is never called on an empty cell.
        /// </summary>
        internal void PositionByCode()
        {
            foreach (UltraGridRow row in this.uGrid.Rows)
            {
                if (row.Cells["NAKLCODE"].Value != System.DBNull.Value && row.Cells["NAKLCODE"].Value.ToString().Equals(CurrCode.ToString()))
                {
                    this.uGrid.ActiveRow = row;
                    this.uGrid.Selected.Rows.Clear();
                    this.uGrid.Selected.Rows.Add(this.uGrid.ActiveRow);
                    break;
                }
            }
        }
        public void load_from_1c_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Without Change rights the method returns quietly, and nothing is loaded or
            // refreshed.
            if (!SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.Change, false)) { return; }
            FDocNaklRst.Load1CDocument();
            // The main window refresh runs first, then CustomRefreshView reloads this control's
            // data and restores the layout and position.
            Client.Globals.MainWindow.RefreshView(true);
            CustomRefreshView();
        }
        internal void CustomRefreshView()
        {
            if (_SaveView)
            {
                SaveView();
            }

            // The main table is emptied before RefreshDS so that InitPageCombo reads a freshly
            // loaded TAB1ROWCOUNT rather than an old one.
            if (FDocNaklRst.DS.FJ1201501_MAIN.Count > 0)
            {
                FDocNaklRst.DS.FJ1201501_MAIN.Clear();
            }
            FDocNaklRst.RefreshDS();
            SetGridCaptions(FGrid);

            UpdateGridFooter(FGrid);
            // Must follow RefreshDS, because it reads the first main row to rebuild the page list.
            InitPageCombo();
            LoadView();
            _SaveView = true;
            // Runs after LoadView, so the row matching CurrCode is selected in the reloaded grid.
            PositionByCode();
            if (FDocNaklRst.NaklRstRebuildSumFooterEvent != null)
            {
                FDocNaklRst.NaklRstRebuildSumFooterEvent();
            }
        }

        /// <summary>
        /// The combo holds integer items, so Value is cast straight to int. The spin button
        /// disabled in uCEditorPages_EditorSpinButtonClick is enabled again here, once the new page
        /// is loaded.
        /// </summary>
        private void uCEditorPages_ValueChanged(object sender, EventArgs e)
        {
            CurrPage = (int)this.uCEditorPages.Value;
            FDocNaklRst.RefreshDS();
            ShowEmptyRows();
            ((SpinEditorButton)uCEditorPages.ButtonsRight[0]).Enabled = true;
        }
        public void ShowEmptyRows()
        {
            // Only the last page of an editable document gets a fixed add-row on top. New rows are
            // therefore appended only where the last records are shown.
            if (CurrPage == PageCount && !this.FDocNaklRst.IsBlocked && !this.FDocNaklRst.IsReadonly)
            {
                uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
                uGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
            }
            else
            {
                uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
                uGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            }
        }
        /// <summary>
        /// Процедура инициализации комбо со списком страниц грида. Номера очередной страници и их количиства
        /// </summary>
        public void  InitPageCombo()
        {
            // With an empty main table the combo and page fields are left untouched.
            if (this.FDocNaklRst.DS.FJ1201501_MAIN.Count > 0)
            {
                NaklDS.FJ1201501_MAINRow row = this.FDocNaklRst.DS.FJ1201501_MAIN[0];
                DocNaklRstParam param = new DocNaklRstParam();
                param.IDOrg = Client.Globals.CurrentFirm;
                param.PortionRNN = this.FDocNaklRst.CurPortion;
                param.IsJur = Client.Globals.IsCurrFirmJur;
                // Example: TAB1ROWCOUNT 250 and fetch size 100 give Ceiling(2.5) = 3 pages. A null
                // or zero row count gives one page.
                if (!row.IsTAB1ROWCOUNTNull() && row.TAB1ROWCOUNT != 0)
                {
                    this.RowCount = row.TAB1ROWCOUNT;

                    int count = this.RowCount;
                    int fetch = param.FetchRowCount;
                    if (FFilterConditionList.Count > 0)
                    {
                        count = NaklIntf.GetDocNaklRowCountAcordingFiltCond(row.CARDCODE, "FJ1201501_TAB1", FFilterConditionList);
                        // A filter matching nothing would give 0 pages and an empty combo, so the
                        // count is forced to 1 to keep one page.
                        if (count == 0) count = 1;
                    }
                    this.PageCount = (int)Math.Ceiling((double)count / (double)fetch);
                }
                else
                {
                    this.PageCount =  1;
                }

                // The handler is detached so that clearing and refilling the items does not
                // trigger RefreshDS for each change.
                this.uCEditorPages.ValueChanged -= new EventHandler(uCEditorPages_ValueChanged);

                this.uCEditorPages.Items.Clear();
                var currPageExist = false;

                for (int i = 1; i <= this.PageCount; i++)
                {
                    if(CurrPage == i)
                    {
                        currPageExist = true;
                    }
                    this.uCEditorPages.Items.Add(i);
                }



                // Проверка на то, чтобы точно не было проблем при переходе по страницам
                if(!currPageExist)
                {
                    this.CurrPage = System.Convert.ToInt32(this.uCEditorPages.Items[this.uCEditorPages.Items.Count - 1].DataValue);

                    this.uCEditorPages.ValueChanged += new EventHandler(uCEditorPages_ValueChanged);
                    this.uCEditorPages.Value = CurrPage;
                }
                else
                {
                    this.uCEditorPages.Value = CurrPage;
                    this.uCEditorPages.ValueChanged += new EventHandler(uCEditorPages_ValueChanged);
                }
            }
        }
        public void ReSetCurrPage()
        {
            // Returns paging to a single empty page. The combo items are rebuilt only on the next
            // InitPageCombo.
            this.CurrPage = 1;
            this.PageCount = 1;
            this.RowCount = 0;
        }
        /// <summary>
        /// Процедура реализующая переход на последнюю страницу грида со списком записей
        /// </summary>
        public void GoToEnd() 
        {

            // Selecting the last item raises ValueChanged only if the page actually changes. That
            // event loads the page and calls ShowEmptyRows.
            uCEditorPages.SelectedItem = uCEditorPages.Items[uCEditorPages.Items.Count - 1];

            // Covers the case where the last page was already selected, so no ValueChanged fired
            // but the add-row still has to appear.
            if (!uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows && !this.FDocNaklRst.IsBlocked && !this.FDocNaklRst.IsReadonly)
            {
                uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
                uGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
            }
        }
        /// <summary>
        /// Производит перевод на последнею страницу грида при это сбрасывает параметры фильтрации и сортировки
        /// </summary>
        public void GoToEndWithReSetFillParams() 
        {
            DocNaklRstParam param = new DocNaklRstParam();
            param.IDOrg = Client.Globals.CurrentFirm;
            param.PortionRNN = this.FDocNaklRst.CurPortion;

            // Uses the unfiltered RowCount, since filters are cleared below. Example: 250 rows
            // with fetch 100 gives page 3. A RowCount of 0 gives page 0, which is raised to 1.
            // Only CurrPage is set here, and the combo selection is not changed.
            this.CurrPage = (int)Math.Ceiling((double)this.RowCount / (double)param.FetchRowCount);
            if (this.CurrPage == 0)
            {
                this.CurrPage = 1;
            }

            // The handler is detached so that this programmatic sort change is not handled like a
            // user sort.
            this.uGrid.AfterSortChange -= new BandEventHandler(uGrid_AfterSortChange);

            this.uGrid.DisplayLayout.Bands[0].SortedColumns.Clear();

            if (this.uGrid.DisplayLayout.Bands[0].Columns.IndexOf("HNP") >= 0)
            {
                this.uGrid.DisplayLayout.Bands[0].SortedColumns.Insert(0, this.uGrid.DisplayLayout.Bands[0].Columns["HNP"], false);
            }

            // Both columns are inserted at index 0, so RECNO ends up as the first sort key and
            // HNP, when present, as the second.
            this.uGrid.DisplayLayout.Bands[0].SortedColumns.Insert(0, this.uGrid.DisplayLayout.Bands[0].Columns["RECNO"], false);

            this.uGrid.AfterSortChange += new BandEventHandler(uGrid_AfterSortChange);

            this.curSortedColumn = null;
            this.curSortIndicator = SortIndicator.None;

            // Only the stored filter conditions are cleared here. The grid's column filters are
            // left as they are, unlike in ReSetFillParams.
            FFilterConditionList.Clear();
        }

        /// <summary>
        /// NextItem lowers SelectedIndex by one and PreviousItem raises it by one, each only within
        /// the range 1 to PageCount. The spin button stays disabled until
        /// uCEditorPages_ValueChanged has loaded the chosen page, so clicks cannot pile up.
        /// </summary>
        private void uCEditorPages_EditorSpinButtonClick(object sender, SpinButtonClickEventArgs e)
        {
            if (e.ButtonType == SpinButtonItem.NextItem)
            {
                if (this.CurrPage > 1)
                {
                    ((SpinEditorButton)uCEditorPages.ButtonsRight[0]).Enabled = false;
                    uCEditorPages.SelectedIndex = uCEditorPages.SelectedIndex - 1;
                }
            }
            else if (e.ButtonType == SpinButtonItem.PreviousItem)
            {
                if (this.CurrPage < this.PageCount)
                {
                    ((SpinEditorButton)uCEditorPages.ButtonsRight[0]).Enabled = false;
                    uCEditorPages.SelectedIndex = uCEditorPages.SelectedIndex + 1;
                }
            }
        }

        /// <summary>
        /// For the amount columns listed below, the matching total in the first main row is
        /// adjusted by the difference between the old and new cell value, and the footer summary is
        /// given that total. The footer therefore reflects the whole document rather than only the
        /// rows on this page. Edits in the filter row are ignored.
        /// </summary>
        private void uGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            UltraGridBand Band = uGrid.DisplayLayout.Bands[0];
            if (e.Cell.Row is Infragistics.Win.UltraWinGrid.UltraGridFilterRow)
                return;
            
            string key = e.Cell.Column.Key;
            
            if (key == "TAB1_A6" || key == "TAB1_A7" || key == "TAB1_A8" || key == "TAB1_A9" || key == "TAB1_A10" ||
                key == "TAB1_A11" || key == "TAB1_A12" || key == "TAB1_A13" || key == "TAB1_A14" || key == "TAB1_A71" ||
                key == "TAB1_A81" || key == "TAB1_A73" || key == "TAB1_A83" || key == "TAB1_A72" || key == "TAB1_A82" ||
                key == "TAB1_A91" || key == "TAB1_A101" || key == "TAB1_A111" || key == "TAB1_A121")
            {
                NaklDS.FJ1201501_TAB1Row row = ((e.Cell.Row.ListObject as System.Data.DataRowView).Row as NaklDS.FJ1201501_TAB1Row);

                // Empty values count as 0, so clearing a cell subtracts its old value from the
                // total.
                double old_val = (row[key] == DBNull.Value ? 0 : Convert.ToDouble(row[key]));
                double new_val = (e.NewValue == DBNull.Value ? 0 : Convert.ToDouble(e.NewValue));
                
                // If the value is numerically unchanged, the total and the summary are left alone.
                if (old_val != new_val)
                {
                    SummarySettings curSummary = null;
                    string sumColumnName = string.Empty;
                    switch (key)
                    {
                        case "TAB1_A6": curSummary = Band.Summaries["A6_SUM"]; sumColumnName = "A1_6"; break;
                        case "TAB1_A7": curSummary = Band.Summaries["A7_SUM"]; sumColumnName = "A1_7"; break;
                        case "TAB1_A8": curSummary = Band.Summaries["A8_SUM"]; sumColumnName = "A1_8"; break;
                        case "TAB1_A9": curSummary = Band.Summaries["A9_SUM"]; sumColumnName = "A1_9"; break;
                        case "TAB1_A10": curSummary = Band.Summaries["A10_SUM"]; sumColumnName = "A1_10"; break;
                        case "TAB1_A11": curSummary = Band.Summaries["A11_SUM"]; sumColumnName = "A1_11"; break;
                        case "TAB1_A12": curSummary = Band.Summaries["A12_SUM"]; sumColumnName = "A1_12"; break;
                        case "TAB1_A13": curSummary = Band.Summaries["A13_SUM"]; sumColumnName = "A1_13"; break;
                        case "TAB1_A14": curSummary = Band.Summaries["A14_SUM"]; sumColumnName = "A1_14"; break;
                        case "TAB1_A71": curSummary = Band.Summaries["A71_SUM"]; sumColumnName = "A1_71"; break;
                        case "TAB1_A81": curSummary = Band.Summaries["A81_SUM"]; sumColumnName = "A1_81"; break;
                        case "TAB1_A72": curSummary = Band.Summaries["A72_SUM"]; sumColumnName = "A1_72"; break;
                        case "TAB1_A82": curSummary = Band.Summaries["A82_SUM"]; sumColumnName = "A1_82"; break;
                        case "TAB1_A73": curSummary = Band.Summaries["A73_SUM"]; sumColumnName = "A1_73"; break;
                        case "TAB1_A83": curSummary = Band.Summaries["A83_SUM"]; sumColumnName = "A1_83"; break;
                        case "TAB1_A91": curSummary = Band.Summaries["A91_SUM"]; sumColumnName = "A1_91"; break;
                        case "TAB1_A101": curSummary = Band.Summaries["A101_SUM"]; sumColumnName = "A1_101"; break;
                        case "TAB1_A111": curSummary = Band.Summaries["A111_SUM"]; sumColumnName = "A1_111"; break;
                        case "TAB1_A121": curSummary = Band.Summaries["A121_SUM"]; sumColumnName = "A1_121"; break;
                    }
                    if (curSummary != null)
                    {
                        NaklDS.FJ1201501_MAINRow mainRow = this.FDocNaklRst.DS.FJ1201501_MAIN[0];
                        double sum = 0;
                        if (mainRow != null)
                        {
                            sum = (mainRow[sumColumnName] == DBNull.Value ? 0 : Convert.ToDouble(mainRow[sumColumnName]));
                        }
                        // Example: a total of 1000 with a cell changed from 200 to 150 gives 1000
                        // - 200 + 150 = 950.
                        sum = sum - old_val + new_val;
                        curSummary.CustomSummaryCalculator = new CustomSummary(sum);
                        if (mainRow != null)
                        {
                            mainRow[sumColumnName] = sum;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Restores the default ordering of RECNO first, then HNP when that column exists, and
        /// forgets the remembered user sort. The sort handler is detached while doing so, so this
        /// change is not handled as a user sort.
        /// </summary>
        internal void ResetSortParams()
        {
            this.uGrid.AfterSortChange -= new BandEventHandler(uGrid_AfterSortChange);

            this.uGrid.DisplayLayout.Bands[0].SortedColumns.Clear();

            if (this.uGrid.DisplayLayout.Bands[0].Columns.IndexOf("HNP") >= 0)
            {
                this.uGrid.DisplayLayout.Bands[0].SortedColumns.Insert(0, this.uGrid.DisplayLayout.Bands[0].Columns["HNP"], false);
            }

            this.uGrid.DisplayLayout.Bands[0].SortedColumns.Insert(0, this.uGrid.DisplayLayout.Bands[0].Columns["RECNO"], false);

            this.uGrid.AfterSortChange += new BandEventHandler(uGrid_AfterSortChange);

            this.curSortedColumn = null;
            this.curSortIndicator = SortIndicator.None;
        }

        public void ReSetFillParams()
        {
            DocNaklRstParam param = new DocNaklRstParam();

            // Returns to page 1, restores the default sort, then clears both the stored filter
            // conditions and every column filter in the grid before switching filtering off.
            this.CurrPage = 1;

            ResetSortParams();
            
            FFilterConditionList.Clear();
            foreach (ColumnFilter colFilter in gridController.Grid.DisplayLayout.Bands[0].ColumnFilters)
            {
                colFilter.FilterConditions.Clear();
            }
            gridController.FilterOff();
        }

        internal void PositionByLine(int line)
        {
            if (line > 0)
            {
                DocNaklRstParam param = new DocNaklRstParam();
                param.IDOrg = Client.Globals.CurrentFirm;
                param.PortionRNN = this.FDocNaklRst.CurPortion;
                int CurrPage = (int)Math.Ceiling((decimal)line / (decimal)param.FetchRowCount);

                this.uCEditorPages.SelectedIndex = CurrPage-1;
                int currLine = line - ((CurrPage - 1) * param.FetchRowCount);

                // The row is selected only if the loaded page holds that many rows. Otherwise only
                // the page changes.
                if (this.uGrid.Rows.Count > 0 && this.uGrid.Rows.Count >= currLine  && currLine > 0)
                {
                    this.uGrid.ActiveRow = this.uGrid.Rows[currLine - 1];
                    this.uGrid.Selected.Rows.Clear();
                    this.uGrid.Selected.Rows.Add(this.uGrid.ActiveRow);
                }
            }
        }

        internal void ActivateCell(string colName)
        {
            // Nothing happens without a name, without an active row, or when the active row has no
            // such cell.
            if (string.IsNullOrEmpty(colName)) return;

            if (this.uGrid.ActiveRow != null && this.uGrid.ActiveRow.Cells.Exists(colName))
            {
                UltraGridCell curCell = this.uGrid.ActiveRow.Cells[colName];
                this.uGrid.ActiveCell = curCell;
                curCell.Activate();
            }
        }

        /// <summary>
        /// The toolbar buttons are updated first, even for blocked or read-only documents, where
        /// the column activation is then left as it is. Activation is set per column, so it applies
        /// to every row in the band until another row is activated.
        /// </summary>
        private void uGrid_AfterRowActivate(object sender, EventArgs e)
        {
            this.CopyAdd1ActivateBnts();
            if (this.FDocNaklRst.IsBlocked || this.FDocNaklRst.IsReadonly) return;
            if (this.uGrid.ActiveRow != null)
            {
                if (this.uGrid.ActiveRow.Cells["NAKLCODE"].Value != System.DBNull.Value)
                {
                    foreach (UltraGridColumn col in this.uGrid.DisplayLayout.Bands[0].Columns)
                    {
                        if (!col.Hidden)
                        {
                            // For a saved row, that is one with NAKLCODE set, each visible column
                            // outside this list is disabled. The listed columns keep whatever
                            // activation they already had.
                            if (!col.Key.Equals("PKRED")
                                && !col.Key.Equals("TAB1_A2")
                                && !col.Key.Equals("TAB1_A1")
                                && !col.Key.Equals("TAB1_KOR")
                                && !col.Key.Equals("TAB1_NREZ")
                                && !col.Key.Equals("TAB1_A5U")
                                && !col.Key.Equals("TAB1_DEPT")
                                && !col.Key.Equals("TAB1_WMDTYPE_STR")
                                && !col.Key.Equals("TAB1_DTVN")
                                && !col.Key.Equals("TAB1_ABLDEPT")
                                && !col.Key.Equals("TAB1_ABLEDRPOU")
                                && !col.Key.Equals("TAB1_LIT1")
                                && !col.Key.Equals("TAB1_LIT2")
                                && !col.Key.Equals("TAB1_A31")
                                && !col.Key.Equals("TAB1_KM")
                                && !col.Key.Equals("TAB1_CX")
                                && !col.Key.Equals("TAB1_D2")
                                && !col.Key.Equals("TAB1_LIT3"))
                            {
                                col.CellActivation = Activation.Disabled;
                            }
                        }
                    }
                }
                else
                {
                    // A new row, with no NAKLCODE, gets every visible column editable except the
                    // four department and date columns named below.
                    this.uGrid.ActiveRow.Band.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                    foreach (UltraGridColumn col in this.uGrid.DisplayLayout.Bands[0].Columns)
                    {
                        if (!col.Hidden)
                        {
                            if (col.Key.Equals("TAB1_DEPT")
                                || col.Key.Equals("TAB1_DTVN")
                                || col.Key.Equals("TAB1_ABLDEPT")
                                || col.Key.Equals("TAB1_ABLEDRPOU"))
                            {
                                col.CellActivation = Activation.Disabled;
                            }
                            else
                            {
                                col.CellActivation = Activation.AllowEdit;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copy and DocNaklRst_Add1 are enabled only when the active row is a saved row with
        /// NAKLCODE set. Tools that are not found are skipped, and with no active row both tools
        /// keep their state.
        /// </summary>
        public void CopyAdd1ActivateBnts()
        {
            if (this.uGrid.ActiveRow != null)
            {
                if (this.uGrid.ActiveRow.Cells["NAKLCODE"].Value != System.DBNull.Value)
                {
                    ToolBase tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("copy");
                    if (tool != null) tool.SharedProps.Enabled = true;

                    tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("DocNaklRst_Add1");
                    if (tool != null) tool.SharedProps.Enabled = true;
                }
                else
                {
                    ToolBase tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("copy");
                    if (tool != null) tool.SharedProps.Enabled = false;
                    tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("DocNaklRst_Add1");
                    if (tool != null) tool.SharedProps.Enabled = false;
                }
            }
        }

        internal void PrintSelectedRows()
        {
            List<UltraGridRow> rows = new List<UltraGridRow>();
            // Only the currently loaded page is searched, so rows selected on other pages are not
            // printed.
            foreach (UltraGridRow row in uGrid.Rows)
            {
                if (!row.IsFilterRow && row.Selected) { rows.Add(row); }
            }
            if (rows.Count > 0 && FDocNaklRst.DS.FJ1201501_MAIN.Rows.Count > 0)
            {
                long card_code = FDocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE;

                // A document of the main row's CARDCODE is opened without data, filled from the
                // grid and passed to the print routine.
                ZDocumentImplData ImplData = RepsIntf.OpenDocumentWithoutData(card_code, false);
                //Заполнение основной таблицы значениями из грида (всех но в одной строке)
                MELVILIA.Document.VisualDocument Doc = ImplData.GetDocumentInstance();

                foreach (DataColumn col in ((DataTable)FDocNaklRst.DS.FJ1201501_MAIN).Columns)
                {                    
                    // Columns whose names start with A1 to A4 are skipped. That includes the
                    // running totals such as A1_6 kept by uGrid_BeforeCellUpdate.
                    if (!col.ColumnName.StartsWith("A1") && !col.ColumnName.StartsWith("A2")
                        && !col.ColumnName.StartsWith("A3") && !col.ColumnName.StartsWith("A4"))
                    {
                        MELVILIA.Document.MetaInfo.PropertyInfo prop = ((AbstractDocumentRow)Doc).GetPropertyInfoByName(col.ColumnName);
                        if (prop != null)
                        {
                            ((AbstractDocumentRow)Doc).SetValue(prop, FDocNaklRst.DS.FJ1201501_MAIN[0][col]);                            
                        }
                    }
                }
                //Заполнение таблицы значениями из грида
                MELVILIA.Document.Data.IDocumentTable NaklTable = ((AbstractDocumentRow)ImplData.GetDocumentInstance()).GetTable("TAB1");
                // The table is cleared first, so that it holds exactly one row per selected grid
                // row in the order the rows appear.
                NaklTable.Clear();
                foreach (UltraGridRow row in rows)
                {
                    int index = NaklTable.NewRow();
                    IDocumentRow doc_row = NaklTable.GetRow(index);
                    System.Data.DataRow row1 = (row.ListObject as System.Data.DataRowView).Row;

                    foreach (DataColumn Column in row1.Table.Columns)
                    {
                        MELVILIA.Document.MetaInfo.PropertyInfo prop = NaklTable.GetPropertyByName(Column.ColumnName);
                        // Only non-null values whose column name matches a property of TAB1 are
                        // copied. Any other cell is left at the new row's default.
                        if (row1[Column] != DBNull.Value)
                        {
                            if (prop != null)
                            {
                                doc_row.SetValue(prop, row1[Column]);
                            }                                
                        }
                    }
                }
                // The single filled document is printed as a one-item list under the DocNakls
                // subsystem.
                DocManager.PrintDocumentList(new List<ZDocumentImplData>() { ImplData }, SubSystems.DocNakls, true);
            }
        }
    }
}
