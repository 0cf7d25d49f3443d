/*
 * Handles row deletion, validation, navigation and total bookkeeping for a form with two grid
 * tabs: "r1_2" shows table TAB1 in uGridDocTable and "r3" shows TAB2 in uGridDocTable2. Each table
 * row is tied to a row of the visual document by its RECNO value, so deletion removes both sides
 * together. After changes, column summaries from the first grid are rounded and copied into
 * main-table fields and the visual document. Row and distinct-INN counts go into MAIN, and the
 * bound editors are re-read so they show them. Name lookup by INN runs on focus and only on tables
 * with no pending edits.
 */
namespace EvreTix.Esv1Df.EForms
{
    using MELVILIA.Document;
    using MELVILIA.Document.Data;
    using MELVILIA.Report.Control;
    using MELVILIA.Report.Document;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Resources;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using ZvitClientInterface;
    using ZvitClientInterface.Client;
    using EvreTix.TELDANEX;
    using ZvitInterface;
    using static ZvitInterface.ObjHelper;

    public partial class UCEsv1DfDod4EForm : DocEFormOperationEx, ICustomToolCaption
    {
        /// <summary>
        /// Удаляет выделенные строки.
        /// </summary>
        public override void DeleteTableRow()
        {
            // With no active tab there is no grid to delete from, so nothing happens.
            if (this.tcView.ActiveTab == null)
            {
                return;
            }

            // The "r1_2" branch works on uGridDocTable, TAB1 and document table "TAB1". The "r3"
            // branch below repeats the same steps for uGridDocTable2, TAB2 and "TAB2".
            if (this.tcView.ActiveTab.Key == "r1_2")
            {
                // index and visibleIndex keep the active row's position so focus can be moved to a
                // nearby row once the deleted rows are gone.
                int index = 0;
                bool search_row = false;
                List<DataRow> list_del_rows = new List<DataRow>();

                SelectedCellsCollection curCells = uGridDocTable.Selected.Cells;
                int visibleIndex = 0;

                // An active row that is not currently displayed cancels the whole deletion.
                if (uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.VisibleIndex < 0)
                {
                    return;
                }

                SelectedRowsCollection selRows = uGridDocTable.Selected.Rows;

                if (uGridDocTable.ActiveRow != null)
                {
                    // Rows that are not data rows are not backed by a DataRowView, so the cast
                    // below would fail; deletion stops instead.
                    if (!uGridDocTable.ActiveRow.IsDataRow)
                    {
                        return;
                    }
                    list_del_rows.Add(((DataRowView)uGridDocTable.ActiveRow.ListObject).Row);
                    index = uGridDocTable.ActiveRow.Index;
                    visibleIndex = uGridDocTable.ActiveRow.VisibleIndex;
                }

                // The rows of selected cells and the selected rows join the active row. The
                // Contains checks keep a row picked in several ways in the list only once, so it
                // is removed once.
                foreach (UltraGridCell cellItem in curCells)
                {
                    DataRow dataRow = ((DataRowView)cellItem.Row.ListObject).Row;
                    if (!list_del_rows.Contains(dataRow))
                    {
                        list_del_rows.Add(dataRow);
                    }
                }

                foreach (UltraGridRow rowItem in selRows)
                {
                    DataRow dataRow = ((DataRowView)rowItem.ListObject).Row;
                    if (!list_del_rows.Contains(dataRow))
                    {
                        list_del_rows.Add(dataRow);
                    }
                }

                List<int> exc_rows = new List<int>();
                DataTable dtc = null;
                // Before anything is removed, the RECNO of every row that already has pending
                // changes is recorded. After renumbering, only these rows keep their changed
                // state.
                if (list_del_rows.Count > 0)
                {
                    dtc = TAB1.GetChanges();
                    if (dtc != null)
                    {
                        foreach (DataRow row in dtc.Rows)
                        {
                            exc_rows.Add(Convert.ToInt32(row["RECNO"]));
                        }
                    }
                }

                // The visual document's own table is updated alongside the DataTable, so both must
                // be changed in the same pass.
                IDocumentTable doc_tbl = visualDoc.GetTable("TAB1");

                foreach (DataRow dataRow in list_del_rows)
                {
                    // Rows already marked Deleted are skipped, because reading a field such as
                    // RECNO from a deleted DataRow throws.
                    if (dataRow.RowState != DataRowState.Deleted)
                    {
                        int cur_recno = Convert.ToInt32(dataRow["RECNO"]);
                        int rowCount = doc_tbl.GetRowCount();

                        // A row is removed only when a document row comes back for its RECNO. The
                        // document row goes first, by its RowIndex, and then the DataRow, so the
                        // two tables stay in step. search_row records that at least one pair was
                        // removed.
                        IDocumentRow documentRow = GetDocumentRow(cur_recno, rowCount, doc_tbl);
                        if (documentRow != null)
                        {
                            doc_tbl.RemoveRow(documentRow.RowIndex);
                            TAB1.Rows.Remove(dataRow);
                            search_row = true;
                        }
                    }
                }

                // Renumbering and change acceptance happen only for documents whose CurDocFlags
                // equals CommonFlag.
                if (search_row && CurDocFlags == ZvitInterface.DocFlags.CommonFlag)
                {
                    bool fl = false;
                    RecalcRows();
                    // Rows whose RECNO was not among the earlier pending changes are accepted, so
                    // they do not appear edited just because of the deletion. Example: if only
                    // RECNO 2 had pending edits, every other remaining row is accepted and RECNO 2
                    // stays changed.
                    foreach (DataRow row in TAB1.Rows)
                    {
                        int rn = System.Convert.ToInt32(row["RECNO"]);
                        if (!exc_rows.Contains(rn))
                        {
                            row.AcceptChanges();
                            fl = true;
                        }
                    }

                    // fl is true once any row was accepted. The Count check also refreshes the
                    // totals when the last row was deleted, because then no row can be accepted.
                    if (fl || TAB1.Rows.Count == 0)
                    {
                        //INNOV_TELDANEX-1 - При удалении строки в ГрафаН3 остаётся размер суммирования старого документа 

                        StoreSumValues();
                    }
                }

                // KK and KF are recomputed after any successful removal, whatever the document
                // flags are.
                if (search_row)
                {
                    StoreMainTableData();
                }

                // The saved index is clamped to the new row count. Example: deleting the last of 5
                // rows at index 4 leaves 4 rows, so index becomes 3. Deleting every row gives -1,
                // and nothing is activated.
                if (index >= uGridDocTable.Rows.Count)
                {
                    index = uGridDocTable.Rows.Count - 1;
                }
                // Set focus to other row to avoid exception
                if (index > -1 && index < uGridDocTable.Rows.Count)
                {
                    uGridDocTable.Rows[index].Activate();
                }
                // If the row activated by index is not displayed, the first row at the saved
                // visible position is activated instead.
                if (uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.VisibleIndex < 0)
                {
                    foreach (UltraGridRow item in uGridDocTable.Rows)
                    {
                        if (item.VisibleIndex == visibleIndex)
                        {
                            item.Activate();
                            break;
                        }
                    }
                }
            }
            else if (this.tcView.ActiveTab.Key == "r3")
            {
                // The same deletion sequence runs for the "r3" tab on uGridDocTable2 and TAB2.
                int index = 0;
                bool search_row = false;
                List<DataRow> list_del_rows = new List<DataRow>();

                SelectedCellsCollection curCells = uGridDocTable2.Selected.Cells;
                int visibleIndex = 0;

                if (uGridDocTable2.ActiveRow != null && uGridDocTable2.ActiveRow.VisibleIndex < 0)
                {
                    return;
                }

                SelectedRowsCollection selRows = uGridDocTable2.Selected.Rows;

                if (uGridDocTable2.ActiveRow != null)
                {
                    if (!uGridDocTable2.ActiveRow.IsDataRow)
                    {
                        return;
                    }
                    list_del_rows.Add(((DataRowView)uGridDocTable2.ActiveRow.ListObject).Row);
                    index = uGridDocTable2.ActiveRow.Index;
                    visibleIndex = uGridDocTable2.ActiveRow.VisibleIndex;
                }

                foreach (UltraGridCell cellItem in curCells)
                {
                    DataRow dataRow = ((DataRowView)cellItem.Row.ListObject).Row;
                    if (!list_del_rows.Contains(dataRow))
                    {
                        list_del_rows.Add(dataRow);
                    }
                }

                foreach (UltraGridRow rowItem in selRows)
                {
                    DataRow dataRow = ((DataRowView)rowItem.ListObject).Row;
                    if (!list_del_rows.Contains(dataRow))
                    {
                        list_del_rows.Add(dataRow);
                    }
                }

                List<int> exc_rows = new List<int>();
                DataTable dtc = null;
                if (list_del_rows.Count > 0)
                {
                    // TAB2 may be null here, so its pending changes are read through a
                    // null-conditional call.
                    dtc = TAB2?.GetChanges();
                    if (dtc != null)
                    {
                        foreach (DataRow row in dtc.Rows)
                        {
                            exc_rows.Add(Convert.ToInt32(row["RECNO"]));
                        }
                    }
                }

                IDocumentTable doc_tbl = visualDoc.GetTable("TAB2");

                foreach (DataRow dataRow in list_del_rows)
                {
                    if (dataRow.RowState != DataRowState.Deleted)
                    {
                        int cur_recno = Convert.ToInt32(dataRow["RECNO"] ?? 0);
                        int rowCount = doc_tbl.GetRowCount();

                        IDocumentRow documentRow = GetDocumentRow(cur_recno, rowCount, doc_tbl);
                        if (documentRow != null)
                        {
                            doc_tbl.RemoveRow(documentRow.RowIndex);
                            TAB2.Rows.Remove(dataRow);
                            search_row = true;
                        }
                    }
                }

                if (search_row && CurDocFlags == ZvitInterface.DocFlags.CommonFlag)
                {
                    bool fl = false;
                    RecalcRows();
                    foreach (DataRow row in TAB2.Rows)
                    {
                        int rn = System.Convert.ToInt32(row["RECNO"]);
                        if (!exc_rows.Contains(rn))
                        {
                            row.AcceptChanges();
                            fl = true;
                        }
                    }

                    // Unlike the first branch, totals are stored here only when at least one
                    // remaining row was accepted.
                    if (fl)
                    {
                        //INNOV_TELDANEX-1 - При удалении строки в ГрафаН3 остаётся размер суммирования старого документа 

                        StoreSumValues();
                    }
                }

                if (search_row)
                {
                    StoreMainTableData();
                }

                // The same clamping and focus fallback as in the first branch, applied to
                // uGridDocTable2.
                if (index >= uGridDocTable2.Rows.Count)
                {
                    index = uGridDocTable2.Rows.Count - 1;
                }
                // Set focus to other row to avoid exception
                if (index > -1 && index < uGridDocTable2.Rows.Count)
                {
                    uGridDocTable2.Rows[index].Activate();
                }
                if (uGridDocTable2.ActiveRow != null && uGridDocTable2.ActiveRow.VisibleIndex < 0)
                {
                    foreach (UltraGridRow item in uGridDocTable2.Rows)
                    {
                        if (item.VisibleIndex == visibleIndex)
                        {
                            item.Activate();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Расчет отчета.
        /// </summary>
        public override void CalcDocument()
        {
            return;
        }
        public override void SetFocus()
        {
            // The first grid receives focus even when no data set is loaded. Only the mapping
            // steps depend on docDS.
            this.uGridDocTable.Focus();

            if (docDS == null) return;

            // Names are filled first for TAB1 and then for TAB2, and the TAB1_A5 default comes
            // last. Because of this order, the defaults written by MapA5_A8Fields are not accepted
            // by the name mapping's AcceptChanges and remain pending changes.
            MapFIOInnList();
            MapFIOInnList2();
            MapA5_A8Fields();
        }
        private void MapA5_A8Fields()
        {
            // An empty TAB1_A5 is set to 101 in every TAB1 row. A DBNull value turns into an empty
            // string through ToString, so null counts as empty too.
            foreach (DataRow item in TAB1.Rows)
            {
                if (string.IsNullOrEmpty(item["TAB1_A5"].ToString()))
                {
                    item["TAB1_A5"] = 101;
                }
            }
        }
        /// <summary>
        /// Fills TAB1_A21 with a name looked up by the INN in TAB1_A2.
        /// </summary>
        private void MapFIOInnList()
        {
            //для 2022 обновляему ФИО по данным ФЛП

            if (TAB1.GetChanges() == null)
            {
                //подищеваем инн
                HashSet<string> innList = new HashSet<string>();
                // Distinct non-empty INNs are collected so that each lookup receives every INN
                // once.
                foreach (DataRow item in TAB1.Rows)
                {
                    string inn = item["TAB1_A2"].ToString();
                    if (!string.IsNullOrEmpty(inn) && !innList.Contains(inn))
                    {
                        innList.Add(inn);
                    }
                }

                // When no effective date can be found, both bounds stay DateTime.MinValue and go
                // to the person lookup unchanged.
                DateTime dtmFIOBegin = DateTime.MinValue, dtmFIOEnd = DateTime.MinValue;
                DateTime effectiveDate;

                // либо дата по NMonth, либо дата периода
                if (this.NMonthKv != null)
                {
                    effectiveDate = TELDANEXFunc.GetDateByNMonth(this.NMonthKv.Value, FDocData.FCardData.PERDATE);
                }
                else
                {
                    effectiveDate = FDocData.FCardData.IsPERDATENull() ? DateTime.MinValue : FDocData.FCardData.PERDATE;
                }

                // The window starts two months before the effective date and ends one second
                // before the month after it. Example: 2022-03-01 00:00 gives 2022-01-01 00:00 to
                // 2022-03-31 23:59:59.
                if (effectiveDate != DateTime.MinValue)
                {
                    dtmFIOBegin = effectiveDate.AddMonths(-2);
                    dtmFIOEnd = effectiveDate.AddMonths(1).AddSeconds(-1);
                }

                List<string> innValues = innList.ToList();
                // Two lookups are made: physical persons within the date window, and shareholders
                // without a date range. Both take the same INN list and the current firm.
                Dictionary<string, string> dic_innFio_s90 = ZvitInterface.ObjHelper.GetReps.FillPhysPersonFIO(innValues, Globals.CurrentFirm, dtmFIOBegin, dtmFIOEnd);
                Dictionary<string, string> dic_innFio_s92_93 = ZvitInterface.ObjHelper.GetReps.FillShareHoldersFIO(innValues, Globals.CurrentFirm);

                // For each row, a name from the physical-person lookup wins. The shareholder name
                // is used only when the INN is missing from the first result, and rows found in
                // neither keep their current TAB1_A21.
                foreach (DataRow item in TAB1.Rows)
                {
                    string inn = item["TAB1_A2"].ToString();
                    if (!string.IsNullOrEmpty(inn))
                    {
                        if (dic_innFio_s90.ContainsKey(inn))
                        {
                            item["TAB1_A21"] = dic_innFio_s90[inn];
                        }
                        else if (dic_innFio_s92_93.ContainsKey(inn))
                        {
                            item["TAB1_A21"] = dic_innFio_s92_93[inn];
                        }
                    }
                }
                    
                // The filled names are accepted so they do not count as user edits. The GetChanges
                // check above ensures no user edit is accepted with them.
                TAB1.AcceptChanges();
            }
        }
        /// <summary>
        /// Fills TAB2_A21 from TAB2_A2 by the same rules as the TAB1 mapping. It does nothing when
        /// TAB2 is null or has pending changes.
        /// </summary>
        private void MapFIOInnList2()
        {
            if (TAB2 != null)
            {
                //для 2022 обновляему ФИО по данным ФЛП
                if (TAB2.GetChanges() == null)
                {
                    //подищеваем инн
                    HashSet<string> innList = new HashSet<string>();
                    foreach (DataRow item in TAB2.Rows)
                    {
                        string inn = item["TAB2_A2"].ToString();
                        if (!string.IsNullOrEmpty(inn) && !innList.Contains(inn))
                        {
                            innList.Add(inn);
                        }
                    }

                    DateTime dtmFIOBegin = DateTime.MinValue, dtmFIOEnd = DateTime.MinValue;
                    DateTime effectiveDate;

                    // либо дата по NMonth, либо дата периода
                    if (this.NMonthKv != null)
                    {
                        effectiveDate = TELDANEXFunc.GetDateByNMonth(this.NMonthKv.Value, FDocData.FCardData.PERDATE);
                    }
                    else
                    {
                        effectiveDate = FDocData.FCardData.IsPERDATENull() ? DateTime.MinValue : FDocData.FCardData.PERDATE;
                    }

                    if (effectiveDate != DateTime.MinValue)
                    {
                        dtmFIOBegin = effectiveDate.AddMonths(-2);
                        dtmFIOEnd = effectiveDate.AddMonths(1).AddSeconds(-1);
                    }

                    List<string> innValues = innList.ToList();
                    Dictionary<string, string> dic_innFio_88 = ZvitInterface.ObjHelper.GetReps.FillPhysPersonFIO(innValues, Globals.CurrentFirm, dtmFIOBegin, dtmFIOEnd);
                    Dictionary<string, string> dic_innFio_8 = ZvitInterface.ObjHelper.GetReps.FillShareHoldersFIO(innValues, Globals.CurrentFirm);

                    foreach (DataRow item in TAB2.Rows)
                    {
                        string inn = item["TAB2_A2"].ToString();
                        if (!string.IsNullOrEmpty(inn))
                        {
                            if (dic_innFio_88.ContainsKey(inn))
                            {
                                item["TAB2_A21"] = dic_innFio_88[inn];
                            }
                            else if (dic_innFio_8.ContainsKey(inn))
                            {
                                item["TAB2_A21"] = dic_innFio_8[inn];
                            }
                        }
                    }

                    TAB2.AcceptChanges();
                }
            }
        }
        /// <summary>
        /// Проверка отчета.
        /// </summary>
        public override void CheckDocument()
        {
            int countTab1 = TAB1.Rows.Count;
            // An empty table, or its single blank placeholder row, has nothing to check.
            if (countTab1 == 0 || (countTab1 == 1 && TAB1.Rows[0].RowState != DataRowState.Deleted
                && string.IsNullOrEmpty(TAB1.Rows[0]["TAB1_A2"].ToString())))
            {
                return;
            }
            // The loop walks from the last row to the first and inserts each error at position 0.
            // The list therefore ends up in ascending row order, before any errors already in it.
            for (int i = countTab1 - 1; i >= 0; i--)
            {
                // Deleted rows are skipped. Each remaining TAB1_A2 value must match
                // regexPatternINN, or an error is recorded.
                if (TAB1.Rows[i].RowState != DataRowState.Deleted && !Regex.IsMatch(TAB1.Rows[i]["TAB1_A2"].ToString(), regexPatternINN))
                {
                    // The error line is the 1-based row position in TAB1, which
                    // ErrorListSelectedIndexChanged turns back into a row index by subtracting 1.
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("TAB1_A2", string.Format(Properties.Resources.Wrong1DF_IPN, TAB1.Rows[i]["TAB1_A2"].ToString()), i + 1));
                                          
                }
            }
        }


        public override void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
            // Errors on field "KA" move focus to the page-number editor, and the row lookup below
            // still runs if a line is given.
            if (field_name == "KA")
            {
                uTextEditorPageNum.Focus();
            }

            // The 1-based line must point to an existing, non-deleted TAB1 row. Only TAB1 is
            // searched, so errors are never located in the second grid.
            if (line != null && line > 0 && TAB1.Rows.Count > line - 1 && TAB1.Rows[(int)line - 1].RowState != DataRowState.Deleted)
            {
                // The grid row is matched by RECNO rather than by position, because the grid's row
                // order need not match TAB1's row order.
                long recno = Convert.ToInt64(TAB1.Rows[(int)line - 1]["RECNO"]);

                for (int i = 0; i < uGridDocTable.Rows.Count; i++)
                {
                    UltraGridRow gridRow = uGridDocTable.Rows[i];

                    if (Convert.ToInt64(gridRow.Cells["RECNO"].Value) == recno)
                    {
                        // The cell whose column key equals the error's field name becomes active,
                        // and the search ends at the first match.
                        foreach (UltraGridCell gridCell in gridRow.Cells)
                        {
                            if (gridCell.Column.Key.Equals(field_name))
                            {
                                this.uGridDocTable.ActiveCell = gridCell;
                                return;
                            }
                        }
                    }
                }
            }
        }
        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Entering edit mode reports the active cell to selectionChangedEventHandler, together
            // with the table name and the cell's grid row index.
            UltraGridColumn column = this.uGridDocTable.ActiveCell.Column;
            // The first flag is true only for columns TAB1_A5, TAB1_A8 and TAB1_OZNAKA; the third
            // says whether TAB1 has any rows.
            bool collumnVisible = column.Key == "TAB1_A5" || column.Key == "TAB1_A8" || column.Key == "TAB1_OZNAKA";
            bool hasRows = TAB1.Rows.Count > 0;
            DocOperationEnabledEventArgs e1 = new DocOperationEnabledEventArgs(collumnVisible, true, hasRows);

            CellInfo cellInfo = new CellInfo();
            cellInfo.FieldName = column.Key;
            cellInfo.TableName = "TAB1";
            // Line is the grid row's 0-based Index, unlike the 1-based line numbers of the error
            // list.
            cellInfo.Line = uGridDocTable.ActiveCell.Row.Index;
            this.selectionChangedEventHandler(cellInfo, e1);

        }
        private void uGridDocTable2_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Same report as for the first grid, with TAB2 column keys and table name "TAB2".
            UltraGridColumn column = this.uGridDocTable2.ActiveCell.Column;
            bool collumnVisible = column.Key == "TAB2_A5" || column.Key == "TAB2_A8" || column.Key == "TAB2_OZNAKA";
            bool hasRows = TAB2.Rows.Count > 0;
            DocOperationEnabledEventArgs e1 = new DocOperationEnabledEventArgs(collumnVisible, true, hasRows);

            CellInfo cellInfo = new CellInfo();
            cellInfo.FieldName = column.Key;
            cellInfo.TableName = "TAB2";
            cellInfo.Line = uGridDocTable2.ActiveCell.Row.Index;
            this.selectionChangedEventHandler(cellInfo, e1);

        }
        private void uGridDocTable_AfterRowActivate(object sender, EventArgs e)
        {
            // Activating a row with no active cell sends a notification without cell info only
            // when the form is editable, a handler is attached and TAB1 has rows.
            int lineNum = TAB1.Rows.Count;
            bool hasRows = lineNum > 0;
            if (!this.ReadOnly && selectionChangedEventHandler != null && uGridDocTable.ActiveCell == null && hasRows)
            {
                DocOperationEnabledEventArgs e1 = new DocOperationEnabledEventArgs(false, true, hasRows);
                this.selectionChangedEventHandler(null, e1);
            }
        }
        private void uGridDocTable2_AfterRowActivate(object sender, EventArgs e)
        {
            // Same rule as for the first grid, checked against TAB2's row count.
            int lineNum = TAB2.Rows.Count;
            bool hasRows = lineNum > 0;
            if (!this.ReadOnly && selectionChangedEventHandler != null && uGridDocTable2.ActiveCell == null && hasRows)
            {
                DocOperationEnabledEventArgs e1 = new DocOperationEnabledEventArgs(false, true, hasRows);
                this.selectionChangedEventHandler(null, e1);
            }
        }
        private void uTextEditorWorkStaff_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is always let through so digits can be erased.
            if (e.KeyChar == (char)Keys.Back)
            {
                return;
            }
            // Any character outside '0' to '9' (codes 48 to 57) is marked handled and never
            // reaches the editor, so only digits can be typed.
            if (e.KeyChar < (char)48 || e.KeyChar > (char)57)
            {
                e.Handled = true;
            }
        }
        internal void StoreFizData()
        {
        }
        /// <summary>
        /// Returns the named summary value of the first grid's rows, or 0 when that summary does
        /// not exist or its value is null or DBNull.
        /// </summary>
        double GetSumValue(string name)
        {
            SummaryValuesCollection coll = uGridDocTable.Rows.SummaryValues;
            object value;
            double sum = 0;
            if (coll[name] != null)
            {
                value = coll[name].Value;
                if (value != null && value != System.DBNull.Value)
                {
                    sum = System.Convert.ToDouble(value);
                }
            }
            return sum;
        }
        private void StoreSumValues()
        {
            // Totals are published only when none of the bits in mask 576 are set in the card's
            // FLAGS. Otherwise every total field is cleared.
            if ((FDocData.FCardData.FLAGS & 576) == 0)
            {
                // The six grid summaries are read from the first grid only, and each feeds one
                // main field.
                double sum2 = GetSumValue("TAB1_A3SUM");    //G3
                double sum3 = GetSumValue("TAB1_A31SUM");   //G31
                double sum4 = GetSumValue("TAB1_A4SUM");    //G4
                double sum5 = GetSumValue("TAB1_A41SUM");   //G41

                double sum6 = GetSumValue("TAB1_A05SUM");   //За попердній рік.
                double sum7 = GetSumValue("TAB1_A051SUM");  //За попердній рік.



                // Each total is rounded to 2 decimals with midpoint values rounded away from zero
                // (0.125 becomes 0.13). It is then written both to the main table and to the
                // visual document, so the two stay equal.
                double T1 = Math.Round(sum2, 2, MidpointRounding.AwayFromZero);
                SetMainFieldData<double>("TA3", T1);
                visualDoc.SetValue("TA3", T1);

                T1 = Math.Round(sum3, 2, MidpointRounding.AwayFromZero);
                SetMainFieldData<double>("TA31", T1);
                visualDoc.SetValue("TA31", T1);

                T1 = Math.Round(sum4, 2, MidpointRounding.AwayFromZero);
                SetMainFieldData<double>("TA4", T1);
                visualDoc.SetValue("TA4", T1);

                T1 = Math.Round(sum5, 2, MidpointRounding.AwayFromZero);
                SetMainFieldData<double>("TA41", T1);
                visualDoc.SetValue("TA41", T1);

                T1 = Math.Round(sum6, 2, MidpointRounding.AwayFromZero);
                SetMainFieldData<double>("TA05", T1);
                visualDoc.SetValue("TA05", T1);

                T1 = Math.Round(sum7, 2, MidpointRounding.AwayFromZero);
                SetMainFieldData<double>("TA051", T1);
                visualDoc.SetValue("TA051", T1);

                // Summaries are shown only in group-by rows while totals are published and are
                // hidden in the else branch.
                uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.InGroupByRows;
            }
            else
            {
                // The main table gets DBNull and the visual document gets null, so the fields
                // become empty instead of zero.
                SetMainFieldData<System.DBNull>("TA3", System.DBNull.Value);
                visualDoc.SetValue("TA3", null);

                SetMainFieldData<System.DBNull>("TA31", System.DBNull.Value);
                visualDoc.SetValue("TA31", null);

                SetMainFieldData<System.DBNull>("TA4", System.DBNull.Value);
                visualDoc.SetValue("TA4", null);

                SetMainFieldData<System.DBNull>("TA41", System.DBNull.Value);
                visualDoc.SetValue("TA41", null);

                SetMainFieldData<System.DBNull>("TA05", System.DBNull.Value);
                visualDoc.SetValue("TA05", null);

                SetMainFieldData<System.DBNull>("TA051", System.DBNull.Value);
                visualDoc.SetValue("TA051", null);

                uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.None;
            }
        }
        internal void StoreDocFlags(ref DocFlags docFlags)
        {
            // Whether MAIN already had pending changes is recorded before any write, and this
            // decides the AcceptChanges step at the end.
            bool fl = MAIN.GetChanges() != null;

            // All three marks are reset to 0 first, so exactly one of HZ, HZN or HZU ends up as 1.
            SetMainFieldData("HZ", 0);
            visualDoc.SetValue("HZ", 0);

            SetMainFieldData("HZN", 0);
            visualDoc.SetValue("HZN", 0);

            SetMainFieldData("HZU", 0);
            visualDoc.SetValue("HZU", 0);

            // InterimFlag takes precedence over DecreaseFlag. If both are set, only InterimFlag
            // stays and HZN becomes 1. If neither is set, both are cleared and HZ becomes 1. The
            // caller's docFlags is changed through ref.
            if ((docFlags & DocFlags.InterimFlag) != 0)
            {
                docFlags &= ~DocFlags.InterimFlag;
                docFlags &= ~DocFlags.DecreaseFlag;
                docFlags |= DocFlags.InterimFlag;

                SetMainFieldData("HZN", 1);
                visualDoc.SetValue("HZN", 1);
            }
            else if ((docFlags & DocFlags.DecreaseFlag) != 0)
            {
                docFlags &= ~DocFlags.InterimFlag;
                docFlags &= ~DocFlags.DecreaseFlag;
                docFlags |= DocFlags.DecreaseFlag;

                SetMainFieldData("HZU", 1);
                visualDoc.SetValue("HZU", 1);
            }
            else
            {
                docFlags &= ~DocFlags.InterimFlag;
                docFlags &= ~DocFlags.DecreaseFlag;

                SetMainFieldData("HZ", 1);
                visualDoc.SetValue("HZ", 1);
            }

            // Totals are republished on every flag store, because the FLAGS mask checked there may
            // have changed.
            StoreSumValues();

            // When MAIN had no pending changes before this call, these writes are accepted so that
            // storing flags alone does not mark the main table as edited.
            if (!fl)
            {
                MAIN.AcceptChanges();
            }

            // The resulting flags are stored in the visual document as a decimal integer string.
            visualDoc.SetAttribute("doc_flags", ((int)docFlags).ToString());
        }

        /// <summary>
        /// Сохраняет в хранилище данные, вычисленные на форме.
        /// </summary>
        private void StoreMainTableData()
        {
            // KK is set to TAB1's row count, and is written only when it is DBNull or different,
            // so an unchanged count causes no change in MAIN.
            if (MAIN.Rows[0]["KK"] == System.DBNull.Value || System.Convert.ToInt32(MAIN.Rows[0]["KK"]) != TAB1.Rows.Count)
            {
                MAIN.Rows[0]["KK"] = TAB1.Rows.Count;
            }

            HashSet<string> listInn = new HashSet<string>();

            // KF counts distinct non-empty INNs. Example: three rows with INNs A, A and empty give
            // KK 3 and KF 1.
            foreach (DataRow item in TAB1.Rows)
            {
                string inn = item["TAB1_A2"] == System.DBNull.Value ? string.Empty : item["TAB1_A2"].ToString();
                if (!string.IsNullOrEmpty(inn) && !listInn.Contains(inn))
                {
                    listInn.Add(inn);
                }
            }

            if (MAIN.Rows[0]["KF"] == System.DBNull.Value || System.Convert.ToInt32(MAIN.Rows[0]["KF"]) != listInn.Count)
            {
                MAIN.Rows[0]["KF"] = listInn.Count;
            }

            // The editors bound to these counts are re-read so the new values appear at once.
            ReloadCountTotals();
        }

        private void ReloadCountTotals()
        {
            // Calls ReadValue on every data binding of the control, which pulls the current
            // data-source value into it. Controls without bindings are left alone.
            void ReloadBind(Control c)
            {
                if (c.DataBindings != null)
                {
                    foreach (var d in c.DataBindings)
                    {
                        ((Binding)d).ReadValue();
                    }
                }
            }

            ReloadBind(uTextEditorRowCount);
            ReloadBind(uTextEditorFizNum);
            ReloadBind(uTextEditorPageNum);
        }

        private void uGridDocTable_CellChange(object sender, CellEventArgs e)
        {
        }
    }
}
