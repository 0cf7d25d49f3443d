/*
 * Implements row copying and bulk field changes for a form with two grid tabs. Tab "r1_2" works on
 * the TAB1 DataTable through uGridDocTable, and tab "r3" works on TAB2 through uGridDocTable2.
 * CopyTableRows writes every copy twice, once into the bound DataTable and once into the visual
 * document's table of the same name, and keeps the RECNO and numbering columns of both in step.
 * ChangeDataDoc opens a change dialog and writes the values it returns straight into the grid's
 * DataRows. The remaining members handle form load, grid editing events, reading NMONTHKV from the
 * first MAIN row, and sorting values into the Dod1 sets.
 */
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Web.WebView2.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Doc;
using EvreTix.TELDANEX;
using ZvitInterface;
using ZvitShared;


namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod4EForm : DocEFormOperationEx, ICustomToolCaption
    {
        #region Выполнение операций на форме
        /// <summary>
        /// Does nothing when the form is read-only or CheckNMonth fails. The active tab's key picks
        /// the table, and any key other than "r1_2" or "r3" leaves the method with no effect.
        /// </summary>
        public override void CopyTableRows()
        {
            if (ReadOnly)
                return;

            if (!CheckNMonth())
                return;

            if (tcView.ActiveTab.Key == "r1_2")
            {
                if (uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.IsDataRow)
                {
                    // Leaving edit mode and updating the active row first commits any pending cell
                    // edit, so the copy takes the values the user sees.
                    uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                    uGridDocTable.ActiveRow.Update();

                    int pos = 0;
                    int recnopos = 0;
                    // In DiacAdd mode the copies go directly after the active row. pos is that
                    // row's TAB1_A1 plus one, or 1 when it is empty, and recnopos is its grid
                    // index plus one. For example, an active row at index 4 with TAB1_A1 = 5 gives
                    // pos 6 and recnopos 5. In any other mode the copies are appended after
                    // LastPosition and LastRecnoPosition.
                    if (CurDocFlags == DocFlags.DiacAdd && uGridDocTable.ActiveRow != null &&
                        uGridDocTable.ActiveRow.IsDataRow)
                    {
                        if (uGridDocTable.ActiveRow.Cells["TAB1_A1"].Value == System.DBNull.Value) pos = 1;
                        else pos = Convert.ToInt32(uGridDocTable.ActiveRow.Cells["TAB1_A1"].Value ?? 0) + 1;
                        recnopos = uGridDocTable.ActiveRow.Index + 1;
                    }
                    else
                    {
                        pos = LastPosition + 1;
                        recnopos = LastRecnoPosition + 1;
                    }
                    IDocumentTable tab1 = visualDoc.GetTable("TAB1");
                    PropertyInfo prRecno = tab1.GetPropertyByName("RECNO");
                    PropertyInfo prCrit1 = tab1.GetPropertyByName("TAB1_A1");
                    int newrow = 0;

                    TAB1.GetChanges();
                    // With no selected rows, the active row is added to the selection so that the
                    // loop copies exactly that row.
                    SelectedRowsCollection selRows = uGridDocTable.Selected.Rows;
                    if (selRows.Count == 0)
                    {
                        selRows.Add(uGridDocTable.ActiveRow);
                    }

                    foreach (UltraGridRow r in selRows)
                    {
                        // Each copy takes the running pos and recnopos. It copies every other
                        // column except RECNO, CODE, CARDCODE, ROWNUM and the numbering column,
                        // and those are left at the new row's defaults.
                        DataRow nrow = TAB1.NewRow();
                        nrow["TAB1_A1"] = pos;
                        nrow["RECNO"] = recnopos;

                        DataRowView drv = r.ListObject as DataRowView;

                        foreach (DataColumn col in drv.Row.Table.Columns)
                        {
                            if (col.ColumnName == "RECNO" || col.ColumnName == "CODE" || col.ColumnName == "CARDCODE" ||
                                col.ColumnName == "ROWNUM" || col.ColumnName == "TAB1_A1") continue;
                            nrow[col] = drv.Row[col];
                        }
                        // In DiacAdd mode recnopos is used as the index into TAB1.Rows, so the
                        // DataRow lands right after the source position. Otherwise it is appended
                        // at the end.
                        if (CurDocFlags == DocFlags.DiacAdd)
                            TAB1.Rows.InsertAt(nrow, recnopos);
                        else
                            TAB1.Rows.Add(nrow);

                        // The document table mirrors the DataTable. It inserts at recnopos only
                        // while that index is below tab1.Count and appends otherwise. newrow keeps
                        // the returned index, and after the loop it holds the index of the last
                        // copy.
                        if (CurDocFlags == DocFlags.DiacAdd && recnopos < tab1.Count)
                            newrow = tab1.InsertRow(recnopos);
                        else
                            newrow = tab1.NewRow();

                        IDocumentRow docrow = tab1.GetRow(newrow);
                        docrow.SetValue(prCrit1, pos);
                        docrow.SetValue(prRecno, recnopos);
                        // Copies each DataRow column into the document row property of the same
                        // name, so the document row gets the same values as nrow. Columns with no
                        // matching property are skipped.
                        foreach (DataColumn col in drv.Row.Table.Columns)
                        {
                            PropertyInfo prop = docrow.Properties.FirstOrDefault(p => p.Name == col.ColumnName);
                            if (prop != null)
                                docrow.SetValue(prop, nrow[col]);
                        }


                        // Consecutive copies get consecutive numbers. For example, three selected
                        // rows starting at pos 6 become 6, 7 and 8.
                        pos++;
                        recnopos++;
                    }


                    // An insertion leaves the following rows with stale numbers, so both RECNO and
                    // TAB1_A1 are renumbered from 1. For example, copying row 2 of five gives the
                    // copy number 3, and the old rows 3 to 5 become 4 to 6.
                    if (CurDocFlags == DocFlags.DiacAdd)
                    {
                        int recno = 1;
                        int posRecno = TAB1.Columns.IndexOf("RECNO");
                        int posNum = TAB1.Columns.IndexOf("TAB1_A1");

                        // The first DataBind makes the grid show the inserted DataRows, so the
                        // numbering follows grid order. The second DataBind refreshes the grid
                        // with the new numbers.
                        uGridDocTable.DataBind();
                        foreach (UltraGridRow ugr in uGridDocTable.Rows)
                        {
                            if (ugr.ListObject != null)
                            {
                                DataRow r = (ugr.ListObject as System.Data.DataRowView).Row;
                                if (r != null && r != null)
                                {
                                    r[posRecno] = recno;
                                    r[posNum] = recno;
                                    recno++;
                                }
                            }
                        }
                        uGridDocTable.DataBind();

                        recno = 1;
                        // Document scripts are switched off while every document row is
                        // renumbered. The previous setting is restored in finally, even if a
                        // SetValue throws.
                        bool isScrAllow = visualDoc.Script.isScriptAllow;
                        try
                        {
                            visualDoc.Script.isScriptAllow = false;
                            int rCount = tab1.GetRowCount();
                            for (int i = 0; i < rCount; i++)
                            {
                                IDocumentRow docrow = tab1.GetRow(i);
                                docrow.SetValue(prRecno, recno);
                                docrow.SetValue(prCrit1, recno);
                                recno++;
                            }
                        }
                        finally
                        {
                            visualDoc.Script.isScriptAllow = isScrAllow;
                        }
                    }

                    // The main table data and the sums are stored only after all copies and
                    // renumbering are finished.
                    StoreMainTableData();
                    StoreSumValues();

                    // The document index of the last copy is used here as a grid row index to
                    // activate that row.
                    uGridDocTable.Rows[newrow].Activate();

                    // The active cell moves to TAB1_A2 of the row after the activated one, clamped
                    // to the last row. For example, with 10 rows and index 9 activated, actrow
                    // becomes 10 and is clamped to 9.
                    int actrow = uGridDocTable.ActiveRow.Index + 1;
                    if (actrow >= uGridDocTable.Rows.Count)
                    {
                        actrow = uGridDocTable.Rows.Count - 1;
                    }
                    // When exactly one column is sorted, the sort is cleared and added again with
                    // the same key and direction. This makes the grid re-sort so the new rows move
                    // to their sorted place.
                    if (uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Count == 1)
                    {
                        var sc = uGridDocTable.DisplayLayout.Bands[0].SortedColumns[0];
                        var key = sc.Key;
                        var order = sc.SortIndicator;
                        uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                        uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Add(key, order == SortIndicator.Descending);
                    }
                    uGridDocTable.ActiveCell = uGridDocTable.Rows[actrow].Cells["TAB1_A2"];
                }
            } else if (tcView.ActiveTab.Key == "r3")
            {
                // Follows the same steps for TAB2, keyed on TAB2_A1 and using LastPosition2 and
                // LastRecnoPosition2. The differences are the change snapshot below and the early
                // return at the end.
                if (uGridDocTable2.ActiveRow != null && uGridDocTable2.ActiveRow.IsDataRow)
                {
                    uGridDocTable2.PerformAction(UltraGridAction.ExitEditMode);
                    uGridDocTable2.ActiveRow.Update();

                    int pos = 0;
                    int recnopos = 0;
                    if (CurDocFlags == DocFlags.DiacAdd && uGridDocTable2.ActiveRow != null &&
                        uGridDocTable2.ActiveRow.IsDataRow)
                    {
                        if (uGridDocTable2.ActiveRow.Cells["TAB2_A1"].Value == System.DBNull.Value) pos = 1;
                        else pos = Convert.ToInt32(uGridDocTable2.ActiveRow.Cells["TAB2_A1"].Value ?? 0) + 1;
                        recnopos = uGridDocTable2.ActiveRow.Index + 1;
                    }
                    else
                    {
                        pos = LastPosition2 + 1;
                        recnopos = LastRecnoPosition2 + 1;
                    }
                    // The snapshot of TAB2's pending changes is taken before any copy is made.
                    // Later it decides whether the copy is accepted as unchanged data.
                    DataTable tab2changes = this.TAB2.GetChanges();

                    IDocumentTable tab2 = visualDoc.GetTable("TAB2");
                    PropertyInfo prRecno = tab2.GetPropertyByName("RECNO");
                    PropertyInfo prCrit1 = tab2.GetPropertyByName("TAB2_A1");
                    int newrow = 0;

                    SelectedRowsCollection selRows = uGridDocTable2.Selected.Rows;
                    if (selRows.Count == 0)
                    {
                        selRows.Add(uGridDocTable2.ActiveRow);
                    }

                    foreach (UltraGridRow r in selRows)
                    {
                        DataRow nrow = TAB2.NewRow();
                        nrow["TAB2_A1"] = pos;
                        nrow["RECNO"] = recnopos;

                        DataRowView drv = r.ListObject as DataRowView;

                        foreach (DataColumn col in drv.Row.Table.Columns)
                        {
                            if (col.ColumnName == "RECNO" || col.ColumnName == "CODE" || col.ColumnName == "CARDCODE" ||
                                col.ColumnName == "ROWNUM" || col.ColumnName == "TAB2_A1") continue;
                            nrow[col] = drv.Row[col];
                        }
                        if (CurDocFlags == DocFlags.DiacAdd)
                            TAB2.Rows.InsertAt(nrow, recnopos);
                        else
                            TAB2.Rows.Add(nrow);

                        if (CurDocFlags == DocFlags.DiacAdd && recnopos < tab2.Count)
                            newrow = tab2.InsertRow(recnopos);
                        else
                            newrow = tab2.NewRow();

                        IDocumentRow docrow = tab2.GetRow(newrow);
                        docrow.SetValue(prCrit1, pos);
                        docrow.SetValue(prRecno, recnopos);
                        foreach (DataColumn col in drv.Row.Table.Columns)
                        {
                            PropertyInfo prop = docrow.Properties.FirstOrDefault(p => p.Name == col.ColumnName);
                            if (prop != null)
                                docrow.SetValue(prop, nrow[col]);
                        }

                        pos++;
                        recnopos++;
                    }


                    if (CurDocFlags == DocFlags.DiacAdd)
                    {
                        int recno = 1;
                        int posRecno = TAB2.Columns.IndexOf("RECNO");
                        int posNum = TAB2.Columns.IndexOf("TAB2_A1");

                        // Renumbers RECNO and TAB2_A11 from 1 in grid row order, and then rebinds
                        // the grid so it shows the new numbers.
                        foreach (UltraGridRow ugr in uGridDocTable2.Rows)
                        {
                            if (ugr.ListObject != null)
                            {
                                DataRow r = (ugr.ListObject as System.Data.DataRowView).Row;
                                if (r != null && r != null)
                                {
                                    r[posRecno] = recno;
                                    r[posNum] = recno;
                                    recno++;
                                }
                            }
                        }
                        uGridDocTable2.DataBind();

                        recno = 1;
                        bool isScrAllow = visualDoc.Script.isScriptAllow;
                        try
                        {
                            visualDoc.Script.isScriptAllow = false;
                            int rCount = tab2.GetRowCount();
                            for (int i = 0; i < rCount; i++)
                            {
                                IDocumentRow docrow = tab2.GetRow(i);
                                docrow.SetValue(prRecno, recno);
                                docrow.SetValue(prCrit1, recno);
                                recno++;
                            }
                        }
                        finally
                        {
                            visualDoc.Script.isScriptAllow = isScrAllow;
                        }
                    }

                    StoreMainTableData();
                    StoreSumValues();

                    uGridDocTable2.Rows[newrow].Activate();


                    // If TAB2 had no pending changes before the copy, all rows, including the
                    // copies, are marked unchanged. The method then returns without moving the
                    // active cell or re-sorting.
                    if (tab2changes == null)
                    {
                        TAB2.AcceptChanges();
                        return;
                    }

                    int actrow = uGridDocTable2.ActiveRow.Index + 1;
                    if (actrow >= uGridDocTable2.Rows.Count)
                    {
                        actrow = uGridDocTable2.Rows.Count - 1;
                    }
                    if (uGridDocTable2.DisplayLayout.Bands[0].SortedColumns.Count == 1)
                    {
                        var sc = uGridDocTable2.DisplayLayout.Bands[0].SortedColumns[0];
                        var key = sc.Key;
                        var order = sc.SortIndicator;
                        uGridDocTable2.DisplayLayout.Bands[0].SortedColumns.Clear();
                        uGridDocTable2.DisplayLayout.Bands[0].SortedColumns.Add(key, order == SortIndicator.Descending);
                    }
                    uGridDocTable2.ActiveCell = uGridDocTable2.Rows[actrow].Cells["TAB2_A2"];
                }
            }
        }

        /// <summary>
        /// Applies the values chosen in a change dialog to the active tab's rows. The dialog gets
        /// the period date, the card's CHARCODE and whether the document is primary.
        /// </summary>
        public override void ChangeDataDoc()
        {
            // The document counts as primary only when neither the Clarify flag nor the Cancel
            // flag is set.
            bool isPrimaryDoc = (CurDocFlags & DocFlags.Clarify) == 0 && (CurDocFlags & DocFlags.Cancel) == 0;
            Change1DFInfo changeInfo;
            DateTime perDate;
            // When MAIN holds a NMONTHKV value, the period date is derived from it and the card's
            // PERDATE via GetDateByNMonth. Otherwise PERDATE is used as it is.
            if (NMonthKv.HasValue)
                perDate = TELDANEXFunc.GetDateByNMonth(NMonthKv.Value, FDocData.FCardData.PERDATE);
            else
                perDate = FDocData.FCardData.PERDATE;

            if (tcView.ActiveTab.Key == "r1_2")
            {
                // Changes are applied only when the dialog returns true and gives back a non-null
                // changeInfo.
                if (Form1DFChangeA31A5.CallForm1DFChangeA31A5(perDate, FDocData.FCardData.CHARCODE, out changeInfo, isPrimaryDoc) && changeInfo != null)
                {
                    IEnumerable<UltraGridRow> rows = null;
                    // SelectType All takes every data row of the grid, and OnlySelected takes the
                    // rows GridController reports as selected. Any other SelectType leaves rows
                    // null, so nothing is changed.
                    if (changeInfo.SelectType == CheckSelectedType.All)
                        rows = uGridDocTable.Rows.OfType<UltraGridRow>().Where(r => r.IsDataRow);
                    else if (changeInfo.SelectType == CheckSelectedType.OnlySelected)
                        rows = GridController.GetSelectedRows(uGridDocTable, false).OfType<UltraGridRow>();

                    if (rows != null)
                    {
                        foreach (UltraGridRow row in rows)
                        {
                            // Values are written straight to the underlying DataRow, and grid rows
                            // without a DataRowView are skipped.
                            DataRowView drv = row.ListObject as DataRowView;
                            if (drv == null)
                                continue;

                            // Each b flag says whether its field is applied at all. ODVal is
                            // written only when it has a value, and any value other than 101 or 1
                            // also clears TAB1_A8.
                            if (changeInfo.bODVal && changeInfo.ODVal.HasValue)
                            {
                                drv.Row["TAB1_A5"] = changeInfo.ODVal.Value;
                                if (changeInfo.ODVal.Value != 101 && changeInfo.ODVal.Value != 1)
                                    drv.Row["TAB1_A8"] = System.DBNull.Value;
                            }
                            // For Sum and SumPay, a set flag with a null value clears the column
                            // to DBNull instead of leaving it unchanged.
                            if (changeInfo.bSum)
                            {
                                if (changeInfo.Sum.HasValue)
                                    drv.Row["TAB1_A31"] = changeInfo.Sum.Value;
                                else
                                    drv.Row["TAB1_A31"] = System.DBNull.Value;
                            }
                            if (changeInfo.bSumPay)
                            {
                                if (changeInfo.SumPay.HasValue)
                                    drv.Row["TAB1_A3"] = changeInfo.SumPay.Value;
                                else
                                    drv.Row["TAB1_A3"] = System.DBNull.Value;
                            }
                            // OVal is applied only to clarifying or cancelling documents. The
                            // value -1 clears TAB1_OZNAKA, and any other value is stored as it is.
                            if (changeInfo.bOVal &&
                                ((CurDocFlags & DocFlags.Clarify) != 0 || (CurDocFlags & DocFlags.Cancel) != 0) &&
                                changeInfo.OVal.HasValue)
                            {
                                if (changeInfo.OVal.Value == -1)
                                    drv.Row["TAB1_OZNAKA"] = System.DBNull.Value;
                                else
                                    drv.Row["TAB1_OZNAKA"] = changeInfo.OVal.Value;
                            }
                        }
                    }
                }
            }
            else if (tcView.ActiveTab.Key == "r3")
            {
                // Opens a different dialog for the "r3" tab. Row selection works the same way, but
                // only OVal is applied, to TAB2_A11.
                if (Form1DFChangeA31A5.CallFormEsv1DFR3Change(perDate, FDocData.FCardData.CHARCODE, out changeInfo, isPrimaryDoc) && changeInfo != null)
                {
                    IEnumerable<UltraGridRow> rows = null;
                    if (changeInfo.SelectType == CheckSelectedType.All)
                        rows = uGridDocTable2.Rows.OfType<UltraGridRow>().Where(r => r.IsDataRow);
                    else if (changeInfo.SelectType == CheckSelectedType.OnlySelected)
                        rows = GridController.GetSelectedRows(uGridDocTable2, false).OfType<UltraGridRow>();

                    if (rows != null)
                    {
                        foreach (UltraGridRow row in rows)
                        {
                            DataRowView drv = row.ListObject as DataRowView;
                            if (drv == null)
                                continue;

                            // Unlike the TAB1 branch, there is no bOVal check here. A present OVal
                            // is applied whenever the document is clarifying or cancelling, and -1
                            // clears the column.
                            if (((CurDocFlags & DocFlags.Clarify) != 0 || (CurDocFlags & DocFlags.Cancel) != 0) &&
                                changeInfo.OVal.HasValue)
                            {
                                if (changeInfo.OVal.Value == -1)
                                    drv.Row["TAB2_A11"] = System.DBNull.Value;
                                else
                                    drv.Row["TAB2_A11"] = changeInfo.OVal.Value;
                            }
                        }
                    }
                }
            }
        }

        #endregion Выполнение операций на форме

        #region Свойства
        /// <summary>
        /// The form itself is the control handed to the host.
        /// </summary>
        public override UserControl GetUserControl()
        {
            return this;
        }

        #endregion Свойства

        #region Внутренние процедуры и функции
        /// <summary>
        /// On load, when CHARCODE does not end with "08", the seven-and-eight-suffixed editors and
        /// two labels are hidden and the layout is cut to 8 rows.
        /// </summary>
        private void UCEForm1DFDocEdit_Load(object sender, EventArgs e)
        {
            if (!FDocData.FCardData.CHARCODE.EndsWith("08"))
            {
                umeTA3_7.Visible = false;
                umeTA3_8.Visible = false;
                umeTA31_7.Visible = false;
                umeTA31_8.Visible = false;
                umeTA4_7.Visible = false;
                umeTA4_8.Visible = false;
                umeTA41_7.Visible = false;
                umeTA41_8.Visible = false;
                umeTA5_7.Visible = false;
                umeTA5_8.Visible = false;
                umeTA51_7.Visible = false;
                umeTA51_8.Visible = false;
                ultraLabel15.Visible = false;
                ultraLabel19.Visible = false;
                tableLayoutPanel2.RowCount = 8;
            }
            // Without a TAB2 table the tab control switches to Wizard style. The first tab is then
            // made active and selected before the grid view, the filter state and the
            // configuration are loaded.
            if (TAB2 == null)
                tcView.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;

            tcView.ActiveTab = tcView.Tabs[0];
            tcView.SelectedTab = tcView.Tabs[0];
            _CtrlGrid.LoadView(true, false);
            _CtrlGrid.ActualizeFilterState();
            LoadConfig();
        }

        /// <summary>
        /// Shows a format error message, which is specific to dates when the active cell's column
        /// holds DateTime. The grid's own error is suppressed and the cell's original value is
        /// restored.
        /// </summary>
        private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            InputGrid grid = sender as InputGrid;
            if (grid == null)
                return;

            string message = "Неправильний формат даних.";
            if (grid.ActiveCell.Column.DataType == typeof(DateTime))
                message = "Неправильний формат дати.";

            MsgBox.Show(message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
        }

        /// <summary>
        /// In read-only mode every edit is cancelled except in a filter row cell of either grid, so
        /// filtering keeps working. Both grids are checked whatever the sender is.
        /// </summary>
        private void UGridDocTable_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if (readOnly)
            {
                if ((uGridDocTable.ActiveCell != null && uGridDocTable.ActiveCell.IsFilterRowCell) ||
                    (uGridDocTable2.ActiveCell != null && uGridDocTable2.ActiveCell.IsFilterRowCell))
                    return;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Uses the same read-only rule as entering edit mode, so that a cell update outside a
        /// filter row is also cancelled.
        /// </summary>
        private void UGridDocTable_BeforeCellUpdate(object sender, CancelEventArgs e)
        {
            if (readOnly)
            {
                if ((uGridDocTable.ActiveCell != null && uGridDocTable.ActiveCell.IsFilterRowCell) ||
                    (uGridDocTable2.ActiveCell != null && uGridDocTable2.ActiveCell.IsFilterRowCell))
                    return;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// For an invalid month number, shows a message that it must be 1, 2 or 3 and reverts the
        /// editor to its previous value.
        /// </summary>
        private void edNMonthKv_MaskValidationError(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskValidationErrorEventArgs e)
        {
            MsgBox.Show("Номер місяця повинен бути 1, 2 або 3");
            e.Revert = true;
        }

        /// <summary>
        /// Reads NMONTHKV from the first MAIN row. It returns null when MAIN is missing or empty or
        /// the field is DBNull.
        /// </summary>
        private long? NMonthKv
        {
            get
            {
                if (MAIN == null || MAIN.Rows.Count < 1) return null;
                else
                {
                    object v = MAIN.Rows[0]["NMONTHKV"];
                    return (v == System.DBNull.Value) ? (long?)null : Convert.ToInt64(v);
                }
            }
        }

        /// <summary>
        /// A null value is treated as 0, so it counts as correct only if 0 is in
        /// Dod1CorrectPayTpValues.
        /// </summary>
        public bool IsDod1RowPayTypeCorrect(long? value)
        {
            long payType = value.GetValueOrDefault();
            return Dod1CorrectPayTpValues.Contains(payType);
        }

        /// <summary>
        /// A null value is treated as -1. The sets are checked in order from group 1 to group 4, so
        /// a value found in several sets gets the lowest group number, and a value in none of them
        /// gives 0.
        /// </summary>
        public int GetOznGroupForDod1Row(long? value)
        {
            long ozn = value.GetValueOrDefault(-1L);
            if (Dod1OznTypesGroup1.Contains(ozn))
                return 1;
            if (Dod1OznTypesGroup2.Contains(ozn))
                return 2;
            if (Dod1OznTypesGroup3.Contains(ozn))
                return 3;
            if (Dod1OznTypesGroup4.Contains(ozn))
                return 4;
            return 0;
        }
        #endregion Внутренние процедуры и функции

    }
}
