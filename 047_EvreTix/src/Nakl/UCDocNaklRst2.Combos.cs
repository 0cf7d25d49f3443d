/*
 * Handles grid editing and toolbar combo events for the sales-invoice register table. Edits pass
 * through uGrid_AfterCellUpdate, which cleans the text, fills dependent cells, and then rewrites
 * TAB2_A6 as the rounded sum of TotalColumns. CurrCellUpdated is shared with that write so a
 * nested update of TAB2_A6 stops early. Period, year and type combos copy their selection into
 * FDocNaklRst and refresh captions and the footer; the Update* methods do the reverse, detaching
 * the combo handlers while they set the text. Cell-button clicks and F3 fill cells from catalog
 * lookups via FormZvitSpr.GetRecord.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Nakl
{
    public partial class UCDocNaklRst2
    {
        // Колонки, из которых складывается общая сумма по строке (TAB2_A6)
        private static readonly string[] TotalColumns =
        {
            "TAB2_A7", "TAB2_A8", "TAB2_A9", "TAB2_A10", "TAB2_A11", "TAB2_A13",
            "TAB2_A71", "TAB2_A81", "TAB2_A73", "TAB2_A83", "TAB2_A14"
        };

        /// <summary>
        /// Значение ячейки строки как число (пустое значение считается нулем)
        /// </summary>
        private double GetCellDouble(UltraGridRow row, string key)
        {
            // DBNull becomes 0 before conversion, so a blank cell adds nothing to a row total.
            object value = row.Cells[key].Value;
            return _ToDouble(value == DBNull.Value ? 0 : value);
        }

        /// <summary>
        /// Общая сумма по строке
        /// </summary>
        private double GetRowTotal(UltraGridRow row)
        {
            // TAB2_A6 is not in TotalColumns, so the stored total never feeds back into itself.
            double total = 0;
            foreach (string key in TotalColumns)
                total += GetCellDouble(row, key);
            return total;
        }

        /// <summary>
        /// Editing is ignored while the document is read-only or blocked, and for the grid's filter
        /// row.
        /// </summary>
        private void uGrid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (FDocNaklRst.IsReadonly || FDocNaklRst.IsBlocked)
                return;
            if (e.Cell.Row is UltraGridFilterRow)
                return;

            // Pipe and backslash characters are replaced with "/", and spaces are stripped from
            // TAB2_A3. For example, "12 3\4" in TAB2_A3 becomes "123/4".
            if (e.Cell.Value != DBNull.Value && e.Cell.Value != null)
            {
                if (e.Cell.Value.ToString().Contains("|"))
                    e.Cell.Value = e.Cell.Value.ToString().Replace("|", "/");
                if (e.Cell.Value.ToString().Contains("\\"))
                    e.Cell.Value = e.Cell.Value.ToString().Replace("\\", "/");
                if (e.Cell.Column.Key.ToUpperInvariant() == "TAB2_A3" && e.Cell.Value.ToString().Contains(" "))
                    e.Cell.Value = e.Cell.Value.ToString().Replace(" ", string.Empty);
            }

            string columnKey = e.Cell.Column.Key;
            // The check sits outside the try, so an early return here leaves CurrCellUpdated set
            // for the outer call, whose finally clears it.
            if (CurrCellUpdated == columnKey)
                return;

            try
            {
                UltraGridRow row = e.Cell.Row;
                switch (columnKey)
                {
                    case "TAB2_A1":
                    case "TAB2_A5":
                        // Surrounding whitespace is removed only when trimming changes the text,
                        // so an unchanged value is not written back.
                        if (e.Cell.Value != DBNull.Value)
                        {
                            string text = e.Cell.Value.ToString();
                            string trimmed = text.Trim();
                            if (!string.IsNullOrEmpty(text) && text != trimmed)
                                e.Cell.Value = trimmed;
                        }
                        break;

                    case "PZOB":
                        // код должен быть числом
                        if (e.Cell.Value != DBNull.Value && !string.IsNullOrEmpty(e.Cell.Value.ToString()))
                        {
                            // A value that does not parse as an int is cleared. Only
                            // FormatException is caught here, and any other exception reaches the
                            // outer catch.
                            try
                            {
                                Convert.ToInt32(e.Cell.Value);
                            }
                            catch (FormatException)
                            {
                                e.Cell.Value = DBNull.Value;
                            }
                        }
                        break;

                    case "TAB2_A7":
                        // TAB2_A8 follows TAB2_A7 at 0.2 only while TAB2_A31 is empty, rounded to
                        // 2 places with halves away from zero. For example, 12.345 gives 2.469,
                        // which rounds to 2.47.
                        if (row.Cells["TAB2_A31"].Value == null || row.Cells["TAB2_A31"].Value == DBNull.Value)
                            row.Cells["TAB2_A8"].Value = Math.Round(Convert.ToDouble(e.Cell.Value == DBNull.Value ? 0 : e.Cell.Value) * 0.2, 2, MidpointRounding.AwayFromZero);
                        break;

                    case "TAB2_A71":
                        // TAB2_A81 is always recomputed from TAB2_A71 at 0.07. For example, 150
                        // gives 10.5.
                        row.Cells["TAB2_A81"].Value = Math.Round(Convert.ToDouble(e.Cell.Value == DBNull.Value ? 0 : e.Cell.Value) * 0.07, 2, MidpointRounding.AwayFromZero);
                        break;

                    case "TAB2_A73":
                        // TAB2_A83 is always recomputed from TAB2_A73 at 0.14. For example, 100
                        // gives 14.
                        row.Cells["TAB2_A83"].Value = Math.Round(Convert.ToDouble(e.Cell.Value == DBNull.Value ? 0 : e.Cell.Value) * 0.14, 2, MidpointRounding.AwayFromZero);
                        break;

                    case "TAB2_A5U":
                        // TAB2_LIT gets "У" only when TAB2_A5U equals 1. Any other value, or an
                        // empty one, clears it.
                        if (e.Cell.Value != DBNull.Value && Convert.ToInt32(e.Cell.Value) == 1)
                            row.Cells["TAB2_LIT"].Value = "У";
                        else
                            row.Cells["TAB2_LIT"].Value = string.Empty;
                        break;

                    case "TAB2_A6":
                        // A user edit of TAB2_A6 is replaced by the computed sum, and the common
                        // step below writes the same value again.
                        double cellTotal = GetRowTotal(row);
                        CurrCellUpdated = "TAB2_A6";
                        e.Cell.Value = Math.Round(cellTotal, 2, MidpointRounding.AwayFromZero);
                        break;

                    case "TAB2_WMDTYPE_STR":
                        if (e.Cell.Value != DBNull.Value && !string.IsNullOrEmpty(e.Cell.Value.ToString()))
                        {
                            string docType = e.Cell.Value.ToString();
                            // Any of these four codes ticks TAB2_KOR. Other codes leave TAB2_KOR
                            // unchanged.
                            if (docType.Equals("РКУ") || docType.Equals("РК") || docType.Equals("РКЕ") || docType.Equals("РКП"))
                                row.Cells["TAB2_KOR"].Value = true;
                        }
                        break;

                    case "TAB2_KOR":
                        // A warning is shown when TAB2_KOR is ticked while the document-type code
                        // is "ПНЕ". The value is left as entered.
                        if (row.Cells["TAB2_KOR"].Value != DBNull.Value && Convert.ToBoolean(row.Cells["TAB2_KOR"].Value)
                            && row.Cells["TAB2_WMDTYPE_STR"].Value != DBNull.Value
                            && !string.IsNullOrEmpty(row.Cells["TAB2_WMDTYPE_STR"].Value.ToString())
                            && row.Cells["TAB2_WMDTYPE_STR"].Value.ToString().Equals("ПНЕ"))
                        {
                            MsgBox.Show("Увага! Перевірте коректність вибору виду документа. Відмітка \"Коригування\" встановлюється для виду документа РКЕ", MessageBoxIcon.Exclamation);
                        }
                        break;

                    case "TAB2_A3":
                        if (e.Cell.Value != DBNull.Value && !string.IsNullOrEmpty(e.Cell.Value.ToString()))
                        {
                            // числовая часть номера (до символа "/")
                            string number = e.Cell.Value.ToString().Trim();
                            // Only text before the first "/" is kept for the numeric copy. For
                            // example, "123/4" gives 123. A leading "/" (slashPos 0) keeps the
                            // whole string, which then fails to parse and yields 0.
                            int slashPos = number.IndexOf('/');
                            if (slashPos > 0)
                                number = number.Substring(0, slashPos);

                            // An empty value in TAB2_A3 skips this block, so TAB2_A3I keeps its
                            // old value.
                            if (number.Length > 0)
                            {
                                try
                                {
                                    row.Cells["TAB2_A3I"].Value = Convert.ToInt64(number);
                                }
                                catch
                                {
                                    row.Cells["TAB2_A3I"].Value = 0;
                                }
                            }
                            else
                                row.Cells["TAB2_A3I"].Value = 0;
                        }
                        break;

                    case "TAB2_A9":
                        // While TAB2_A31 is filled, TAB2_A8 follows TAB2_A9 at 0.07 and TAB2_A7 is
                        // zeroed. For example, TAB2_A9 = 500 gives TAB2_A8 = 35.
                        if (row.Cells["TAB2_A31"].Value != null && row.Cells["TAB2_A31"].Value != DBNull.Value)
                        {
                            row.Cells["TAB2_A8"].Value = Math.Round(Convert.ToDouble(e.Cell.Value == DBNull.Value ? 0 : e.Cell.Value) * 0.07, 2, MidpointRounding.AwayFromZero);
                            row.Cells["TAB2_A7"].Value = 0;
                        }
                        break;

                    case "TAB2_A31":
                        // Filling TAB2_A31 switches TAB2_A8 to the TAB2_A9 rule at 0.07. Clearing
                        // it restores the TAB2_A7 rule at 0.2, so toggling the field recomputes
                        // TAB2_A8 from whichever source now applies.
                        if (e.Cell.Value != null && e.Cell.Value != DBNull.Value)
                        {
                            if (row.Cells["TAB2_A9"].Value != null && row.Cells["TAB2_A9"].Value != DBNull.Value)
                            {
                                row.Cells["TAB2_A8"].Value = Math.Round(Convert.ToDouble(row.Cells["TAB2_A9"].Value) * 0.07, 2, MidpointRounding.AwayFromZero);
                                row.Cells["TAB2_A7"].Value = 0;
                            }
                        }
                        else if (row.Cells["TAB2_A7"].Value != null && row.Cells["TAB2_A7"].Value != DBNull.Value)
                        {
                            row.Cells["TAB2_A8"].Value = Math.Round(Convert.ToDouble(row.Cells["TAB2_A7"].Value) * 0.2, 2, MidpointRounding.AwayFromZero);
                        }
                        break;
                }

                // Every handled edit ends by recomputing TAB2_A6. For example, TAB2_A7 = 1000 and
                // TAB2_A8 = 200 with all other total columns empty gives 1200. An exception in any
                // case above falls into the empty catch and skips this step.
                double total = GetRowTotal(row);
                CurrCellUpdated = "TAB2_A6";
                row.Cells["TAB2_A6"].Value = Math.Round(total, 2, MidpointRounding.AwayFromZero);
            }
            catch
            {
            }
            finally
            {
                CurrCellUpdated = string.Empty;
            }
        }

        private void SaveEvent()
        {
            if (_SaveView)
                SaveView();

            // Exiting edit mode comes first so a value still being typed is committed to the cell
            // before the grid and both binding sources push their changes.
            uGrid.PerformAction(UltraGridAction.ExitEditMode);
            uGrid.UpdateData();
            Main_bindingSource.EndEdit();
            Tab2_bindingSource.EndEdit();
        }

        private void UpdateRstTypeCombos()
        {
            // The specification panel is shown only for the Spec and SpecNew register types.
            Panel_Spec.Visible = FDocNaklRst.RstType == NaklGalsaRixType.Spec || FDocNaklRst.RstType == NaklGalsaRixType.SpecNew;

            if (tsTypeRst != null && tsTypeRst.ComboBox != null)
            {
                // The handler is detached while the text is set, so the programmatic change does
                // not run ChangeRstType.
                tsTypeRst.SelectedIndexChanged -= tsTypeRst_SelectedIndexChanged;
                tsTypeRst.Text = DocNaklRst.GetTestNklItem((int)FDocNaklRst.RstType);
                tsTypeRst.SelectedIndexChanged += tsTypeRst_SelectedIndexChanged;
            }

            if (FDocNaklRst.NaklStatusEvent != null)
                FDocNaklRst.NaklStatusEvent("Статус: " + FDocNaklRst.GetStatusName(FDocNaklRst.DocumentStatus));
        }

        private void UpdatePerCombos()
        {
            // The top panel is visible only when the numeric value of RstType is below 9. The
            // period handlers repeat this check.
            Top_uPanel.Visible = (int)FDocNaklRst.RstType < 9;

            // Both handlers are detached while the combos are synced, so the document's period is
            // not rewritten from half-updated combos.
            tsComboPeriod.SelectedIndexChanged -= tsComboPeriod_SelectedIndexChanged;
            tsComboYear.SelectedIndexChanged -= tsComboYear_SelectedIndexChanged;

            List<PeriodInfo> periods = RepsIntf.GetPeriodList(PerCombos.IsAll);
            int month = FDocNaklRst.PerDate.Month;
            int year = FDocNaklRst.PerDate.Year;

            // The period text is set from the entry whose month and period type match. If several
            // match, the last one wins. If none match, the text stays unchanged.
            foreach (PeriodInfo period in periods)
            {
                if (period.PerMonth == month && period.PerType == FDocNaklRst.PerType)
                    tsComboPeriod.Text = period.ToString();
            }
            tsComboYear.Text = year.ToString();

            tsComboPeriod.SelectedIndexChanged += tsComboPeriod_SelectedIndexChanged;
            tsComboYear.SelectedIndexChanged += tsComboYear_SelectedIndexChanged;

            SetGridCaptions(uGrid);

            if (FDocNaklRst.NaklStatusEvent != null)
                FDocNaklRst.NaklStatusEvent("Статус: " + FDocNaklRst.GetStatusName(FDocNaklRst.DocumentStatus));
        }

        public void ChangeStatus(string str)
        {
            LabelTool statusLabel = Client.Globals.MainWindow.GetLabelToolByName("tsLblStatus");
            if (statusLabel != null)
                statusLabel.SharedProps.Caption = str;
        }

        private void UpdateState()
        {
            // The combo index is taken directly from the integer value of State, so the item order
            // must match the enum.
            tsState.SelectedIndex = (int)FDocNaklRst.State;
        }

        private void UpdatePageCombos()
        {
            InitPageCombo();
        }

        private void tsComboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // PerCombos supplies both the period type and the date, so the period and year
            // handlers are identical.
            FDocNaklRst.PerType = PerCombos.PerType;
            FDocNaklRst.PerDate = PerCombos.PerDate;
            SetGridCaptions(uGrid);
            UpdateGridFooter(uGrid);
            RefreshLblPeriod();
            Top_uPanel.Visible = (int)FDocNaklRst.RstType < 9;
        }

        private void tsComboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            FDocNaklRst.PerType = PerCombos.PerType;
            FDocNaklRst.PerDate = PerCombos.PerDate;
            SetGridCaptions(uGrid);
            UpdateGridFooter(uGrid);
            RefreshLblPeriod();
            Top_uPanel.Visible = (int)FDocNaklRst.RstType < 9;
        }

        private void tsTypeRst_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeRstType(null);
        }

        internal void ChangeRstType(NaklGalsaRixType? rstType)
        {
            // While the register combo is being reinitialised, type changes are ignored.
            if (FDocNaklRst.ReInitRstCombo)
                return;

            if (!rstType.HasValue)
            {
                // When no type is passed, it is read from the main window's toolbar combo, whose
                // selected item carries a NaklRstTypeItem as its DataValue.
                ComboBoxTool typeCombo = Client.Globals.MainWindow.GetComboBoxToolByName("tsTypeRst");
                if (typeCombo != null && typeCombo.SelectedItem != null)
                    rstType = ((NaklRstTypeItem)((ValueListItem)typeCombo.SelectedItem).DataValue).ID;
            }

            if (rstType.HasValue)
            {
                // The requested type is mapped through GetLastRstType using the period date and
                // the firm flag. The combo then shows the resulting type, which may differ from
                // the one selected.
                FDocNaklRst.RstType = NaklFunction.GetLastRstType(rstType.Value, FDocNaklRst.PerDate, Client.Globals.IsCurrFirmJur).RstType;
                tsTypeRst.Text = DocNaklRst.GetTestNklItem((int)FDocNaklRst.RstType);
            }

            Panel_Spec.Visible = FDocNaklRst.RstType == NaklGalsaRixType.Spec || FDocNaklRst.RstType == NaklGalsaRixType.SpecNew;
            UpdateGridFooter(uGrid);
        }

        private void uGrid_AfterSortChange(object sender, BandEventArgs e)
        {
            if (e.Band.SortedColumns.Count != 0)
            {
                // The last entry in SortedColumns is the column just clicked. A repeat click on it
                // that turns descending into ascending is treated as the third click, which
                // restores the default order.
                UltraGridColumn lastSorted = e.Band.SortedColumns[e.Band.SortedColumns.Count - 1];

                // третий щелчок по заголовку колонки - возврат к исходной сортировке
                if (curSortedColumn != null && curSortedColumn.Key == lastSorted.Key
                    && lastSorted.SortIndicator == SortIndicator.Ascending && curSortIndicator == SortIndicator.Descending)
                {
                    // The handler is detached while HNP is re-added, so that sort change does not
                    // re-enter this method.
                    uGrid.AfterSortChange -= uGrid_AfterSortChange;
                    e.Band.SortedColumns.Clear();
                    if (e.Band.Columns.IndexOf("HNP") >= 0)
                        e.Band.SortedColumns.Insert(0, e.Band.Columns["HNP"], false);
                    uGrid.AfterSortChange += uGrid_AfterSortChange;

                    // RECNO is inserted at index 0 ahead of HNP, so it becomes the first sort key.
                    // The return skips RefreshDS on this path.
                    e.Band.SortedColumns.Insert(0, e.Band.Columns["RECNO"], false);
                    curSortedColumn = null;
                    curSortIndicator = SortIndicator.None;
                    return;
                }

                curSortedColumn = lastSorted;
                curSortIndicator = lastSorted.SortIndicator;
            }

            // After any other sort change, the data is reloaded from the first record.
            FDocNaklRst.RefreshDS(NaklMoveType.First);
        }

        private void uGrid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (!e.Row.Cells.Exists("NAKLTYPE"))
                return;

            // NAKLTYPE 1 or 2 selects an icon from slot 0 or 1. NAKLREG equal to 1 switches to the
            // accepted set.
            object naklType = e.Row.Cells["NAKLTYPE"].Value;
            Image image = null;
            bool accepted = false;

            if (e.Row.Cells.Exists("NAKLREG") && e.Row.Cells["NAKLREG"].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells["NAKLREG"].Value) == 1)
                accepted = true;

            if (naklType != DBNull.Value)
            {
                switch (Convert.ToInt32(naklType))
                {
                    case 1:
                        image = accepted ? NAKL_ACCEPT_IMG[0] : NAKL_IMG[0];
                        break;
                    case 2:
                        image = accepted ? NAKL_ACCEPT_IMG[1] : NAKL_IMG[1];
                        break;
                }
            }

            // Any other type, or an empty one, sets a null image, which clears an icon left by an
            // earlier initialisation of the row.
            e.Row.Cells["NAKLTYPE"].Appearance.ImageBackground = image;
        }

        private void uGrid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Only data cells open the record editor, so double-clicks elsewhere in the grid do
            // nothing.
            if (e.Cell.IsDataCell)
                edit_rec_Execute(null);
        }

        private void uGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            if (FDocNaklRst.IsBlocked || FDocNaklRst.IsReadonly)
                return;
            if (uGrid.ActiveCell == null)
                return;

            // The lookup date depends on the period, the register type and the firm flag, and it
            // is passed as both date arguments of each catalog lookup.
            DateTime dateBeg = NaklFunction.GetDateBegRnnByRstType(FDocNaklRst.PerDate, FDocNaklRst.RstType, Client.Globals.IsCurrFirmJur);
            UltraGridCell cell = uGrid.ActiveCell;
            Dictionary<string, object> record;

            if (cell.Column.Key == "PZOB")
            {
                long code;
                // A code that cannot be parsed is looked up as 0.
                if (!long.TryParse(Convert.ToString(cell.Value), out code))
                    code = 0L;
                // From the cutoff date onward, the PZOB lookup passes 2 as its last argument
                // instead of null.
                if (dateBeg >= new DateTime(2011, 3, 1))
                    record = FormZvitSpr.GetRecord(84, code, dateBeg, dateBeg, 2);
                else
                    record = FormZvitSpr.GetRecord(84, code, dateBeg, dateBeg, null);

                // A result with more than one entry counts as a selection. Otherwise the cell is
                // left as it was.
                if (record.Count > 1)
                    cell.Value = record["NUM"].ToString();
            }
            else if (cell.Column.Key == "TAB2_WMDTYPE_STR")
            {
                // The catalog number depends on IsRVODDoc. The lookup starts from the stored code
                // in TAB2_WMDTYPE, not from the displayed text.
                record = FormZvitSpr.GetRecord(FDocNaklRst.IsRVODDoc ? 395 : 264, cell.Row.Cells["TAB2_WMDTYPE"].Value.ToString(), dateBeg, dateBeg, null);
                if (record.Count > 1)
                {
                    if (!string.IsNullOrEmpty(record["NUM"].ToString()))
                        cell.Row.Cells["TAB2_WMDTYPE"].Value = record["NUM"].ToString();
                    else
                        cell.Row.Cells["TAB2_WMDTYPE"].Value = DBNull.Value;

                    // The code goes into the displayed column, and the same TAB2_KOR rules as in
                    // uGrid_AfterCellUpdate are applied to it.
                    string charCode = record["CHARCODE"].ToString();
                    cell.Row.Cells["TAB2_WMDTYPE_STR"].Value = charCode;

                    if (charCode == "РК" || charCode == "РКУ" || charCode == "РКЕ" || charCode == "РКП")
                        cell.Row.Cells["TAB2_KOR"].Value = true;

                    if (charCode == "ПНЕ" && cell.Row.Cells["TAB2_KOR"].Value != DBNull.Value && Convert.ToBoolean(cell.Row.Cells["TAB2_KOR"].Value))
                        MsgBox.Show("Увага! Перевірте коректність вибору виду документа. Відмітка \"Коригування\" встановлюється для виду документа РКЕ", MessageBoxIcon.Exclamation);
                }
            }
            else if (cell.Column.Key == "TAB2_TP")
            {
                record = FormZvitSpr.GetRecord(2028, cell.Row.Cells["TAB2_TP"].Value.ToString(), dateBeg, dateBeg, null);
                if (record.Count > 1)
                {
                    if (!string.IsNullOrEmpty(record["NUM"].ToString()))
                        cell.Row.Cells["TAB2_TP"].Value = record["NUM"].ToString();
                    else
                        cell.Row.Cells["TAB2_TP"].Value = DBNull.Value;
                }
            }

            // Rows with a NAKLCODE stop here, so the counterpart and TAB2_LGOT lookups below run
            // only for rows without one.
            if (e.Cell.Row.Cells["NAKLCODE"].Value != DBNull.Value)
                return;

            if (cell.Column.Key == "TAB2_A4" || cell.Column.Key == "TAB2_A5")
            {
                // Both TAB2_A4 and TAB2_A5 are filled from one lookup keyed by the TAB2_A5 value.
                // An empty NREZ is stored as 0.
                record = FormZvitSpr.GetRecord(47, cell.Row.Cells["TAB2_A5"].Value.ToString());
                if (record.Count > 1)
                {
                    cell.Row.Cells["TAB2_A4"].Value = record["NAME"].ToString();
                    cell.Row.Cells["TAB2_A5"].Value = record["INDTAXNUM"].ToString();
                    cell.Row.Cells["TAB2_NREZ"].Value = record["NREZ"] == DBNull.Value ? 0 : record["NREZ"];
                }
            }
            else if (cell.Column.Key == "TAB2_LGOT")
            {
                // Only the selected record's NUM is written back to TAB2_LGOT.
                record = FormZvitSpr.GetRecord(22, cell.Row.Cells["TAB2_LGOT"].Value.ToString());
                if (record.Count > 1)
                    cell.Row.Cells["TAB2_LGOT"].Value = record["NUM"].ToString();
            }
        }

        private void uGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3 && uGrid.ActiveCell != null)
            {
                // F3 acts like clicking the button of the active cell.
                CellEventArgs cellArgs = new CellEventArgs(uGrid.ActiveCell);
                uGrid_ClickCellButton(sender, cellArgs);
            }

            if (e.KeyCode == Keys.PageUp)
            {
                // CurrPage counts from 1 while Items counts from 0, so page p is Items[p - 1]. For
                // example, on page 3 PageUp selects Items[1], which is page 2.
                int prevPage = CurrPage - 1;
                if (prevPage >= 1)
                    uCEditorPages.SelectedItem = uCEditorPages.Items[prevPage - 1];
            }

            if (e.KeyCode == Keys.PageDown)
            {
                // PageDown stops at the last page. For example, with 5 items on page 5, nextPage
                // is 6 and nothing happens.
                int nextPage = CurrPage + 1;
                if (nextPage <= uCEditorPages.Items.Count)
                    uCEditorPages.SelectedItem = uCEditorPages.Items[nextPage - 1];
            }

            if (e.Control)
            {
                // Ctrl+Home selects the first page and Ctrl+End selects the last.
                if (e.KeyCode == Keys.Home)
                {
                    uCEditorPages.SelectedItem = uCEditorPages.Items[0];
                    return;
                }
                if (e.KeyCode == Keys.End)
                    uCEditorPages.SelectedItem = uCEditorPages.Items[uCEditorPages.Items.Count - 1];
            }
        }
    }
}
