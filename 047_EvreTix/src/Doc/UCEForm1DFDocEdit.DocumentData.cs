/*
 * Keeps two copies of one row table in step: the local DataTable TAB1 bound to the grid
 * uGridDocTable, and the model's table "TAB1" returned by visualDoc.GetTable, with rows paired by
 * their RECNO value. AddTableRow and DeleteTableRow change both copies at once, while
 * PostDocumentData pushes pending TAB1 changes into the model through a RECNO-to-row dictionary
 * that BeginPostData builds and EndPostData drops. Header values in the first MAIN row are derived
 * from TAB1 (row count, distinct TAB1_A2 count, column sums) and from firm fields chosen by
 * template code. Script calculation in the model is switched off during bulk writes and then
 * restored. Grid events report which operations are enabled through selectionChangedEventHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using Infragistics.Shared;

using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Data;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;

using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using EvreTix.Doc;
using EvreTix.Properties;

namespace EvreTix.Doc
{
    public partial class UCEForm1DFDocEdit : UserControl, IDocEFormOperation
    {
        /// <summary>
        /// Exposes the model script's isScriptAllow flag; PostDocumentData and AddTableRow save it,
        /// clear it during bulk writes and put the saved value back, so a value set here outlasts
        /// those calls.
        /// </summary>
        public bool AutoCalcDocument
        {
            get
            {
                return visualDoc.Script.isScriptAllow;
            }
            set
            {
                visualDoc.Script.isScriptAllow = value;
            }
        }

        /// <summary>
        /// In an editable, non-empty table, makes sure every row in both copies has a RECNO,
        /// copying TAB1_A1 where RECNO is null or DBNull. If any row lacks TAB1_A1, RecalcRows runs
        /// first so there is a number to copy. LoadDPACdValues and the repaint run in every case,
        /// read-only included.
        /// </summary>
        public void RefreshDocument()
        {
            if (!this.ReadOnly)
            {
                if (TAB1.Rows.Count > 0)
                {
                    IDocumentTable doc_table = visualDoc.GetTable("TAB1");
                    Int32 doc_row_count = doc_table.GetRowCount();

                    // проверяем, есть ли строки, в которых неправильно рассчитаны поля
                    object row_recno;
                    bool need_recalc = false;
                    // One row with DBNull in TAB1_A1 is enough; the scan stops at the first such
                    // row.
                    foreach (object e in TAB1.Rows)
                    {
                        if (((DataRow)e)["TAB1_A1"] == DBNull.Value)
                        {
                            need_recalc = true;
                            break;
                        }
                    }
                    if (need_recalc)
                        this.RecalcRows();

                    // PostDocumentData and DeleteTableRow convert RECNO to an int to pair grid
                    // rows with model rows, so it has to be filled before either runs.
                    foreach (DataRow row in TAB1.Rows)
                    {
                        row_recno = row["RECNO"];
                        if (row_recno == null || row_recno == DBNull.Value)
                        {
                            row["RECNO"] = row["TAB1_A1"];
                        }
                    }

                    // Same fill on the model side, so a row numbered by TAB1_A1 gets the same
                    // RECNO in both copies.
                    for (int i = 0; i < doc_row_count; i++)
                    {
                        IDocumentRow r = doc_table.GetRow(i);
                        row_recno = r.GetValue("RECNO");
                        if (row_recno == null || row_recno == DBNull.Value)
                        {
                            r.SetValue("RECNO", r.GetValue("TAB1_A1"));
                        }
                    }
                }
            }
            // Runs even when the control is read-only or the table is empty.
            LoadDPACdValues();
            // Invalidate(false) marks only this control for repaint, not its children; Update then
            // paints it at once instead of waiting for the message queue.
            this.Invalidate(false);
            this.Update();
        }

        /// <summary>
        /// The delegate is cast with as, so one of another type becomes null, and combining or
        /// removing null leaves the handler list as it was.
        /// </summary>
        public void SetCallBackChanged(System.Delegate operation_enabled_delegate)
        {
            this.selectionChangedEventHandler += (operation_enabled_delegate as ReportOperationEnabledEventHandler);
        }

        public void RemoveCallBackChanged(System.Delegate operation_enabled_delegate)
        {
            this.selectionChangedEventHandler -= (operation_enabled_delegate as ReportOperationEnabledEventHandler);
        }

        /// <summary>
        /// Steps run in a fixed order: commit the pending grid edit, snapshot TAB1's changes,
        /// refresh the totals, send a modified MAIN row through the converter, then copy each
        /// changed grid row into the model with scripts paused, and finally recalculate the
        /// document once.
        /// </summary>
        public void PostDocumentData()
        {
            visualDoc.SetAttribute("doc_ban_creation_first_row", "1");

            // EndEdit commits the binding source's current edit into TAB1, so the GetChanges call
            // below sees the value being typed.
            mainDSBS.EndEdit();

            // GetChanges returns a separate table of added, modified and deleted rows, or null
            // when there are none; later edits to TAB1 do not alter this snapshot.
            DataTable changes = TAB1.GetChanges();
            // Totals are refreshed only when rows changed, and before the MAIN check below, so the
            // totals written here can themselves mark MAIN as Modified and get sent.
            if (changes != null)
                StoreSumValues();

            // Only a row in state Modified is sent; an Unchanged row, or a newly Added MAIN row
            // from RefreshSysFields, is not.
            if (MAIN.Rows[0].RowState == DataRowState.Modified)
            {
                ZvitInterface.VisualDocDSConverter dsConv = new VisualDocDSConverter(this.visualDoc);
                if (docDS != null)
                {
                    if (docDS.Tables != null)
                    {
                        var dt = docDS.Tables["MAIN"];
                        if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
                        {
                            try
                            {
                                var row = dt.Rows[0];
                                // When both columns exist and PN holds a value, PNSTR receives
                                // PN's text form before the data set reaches the converter; a
                                // DBNull PN leaves PNSTR as it was.
                                if (dt.Columns.Contains("PN") && dt.Columns.Contains("PNSTR"))
                                    if (row["PN"] != System.DBNull.Value)
                                        row["PNSTR"] = row["PN"]?.ToString();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // Hands the "MAIN" table of docDS to the model through the converter, whether or
                // not the PNSTR step ran.
                dsConv.SetDS("MAIN", docDS);
            }

            if (changes != null)
            {
                // Scripts are paused so each SetValue below does not start a recalculation; the
                // finally block restores the saved flag and runs CalculateDocument once at the
                // end.
                bool script_allow = visualDoc.Script.isScriptAllow;
                visualDoc.Script.isScriptAllow = false;
                
                try
                {
                    IDocumentTable doc_table = visualDoc.GetTable("TAB1");
                    Int32 doc_row_count = doc_table.GetRowCount();

                    // Turns false as soon as any changed row fails, which keeps TAB1's changes
                    // pending.
                    bool posted = true;
                    // Fills _TableMapDic from the model's current RECNO values; the loop below
                    // uses it to find the model row for each changed grid row.
                    this.BeginPostData();

                    // листаем все изменения
                    foreach (DataRow row in changes.Rows)
                    {
                        // A failure on one row is noted, and the loop moves on to the next row.
                        try
                        {
                            // The changed row's RECNO is the key into _TableMapDic; a value that
                            // cannot be converted to int throws, and the row counts as failed.
                            int pos = Convert.ToInt32(row["RECNO"]);
                            IDocumentRow doc_row;
                            //пытаемся сгенерированную строку документа
                            if (!_TableMapDic.ContainsKey(pos))
                            {
                                // A RECNO the model does not know gets a new row at the end: with
                                // 5 model rows it is inserted at index 5 and the count becomes 6.
                                // The map entry lets a later changed row with the same RECNO reuse
                                // that row.
                                doc_table.InsertRow(doc_row_count);
                                doc_row_count++;
                                doc_row = doc_table.GetRow(doc_row_count - 1);
                                _TableMapDic[pos] = doc_row;
                            }
                            else
                            {
                                doc_row = _TableMapDic[pos];
                            }

                            // Only columns for which the model table returns a PropertyInfo are
                            // copied; any other column of the changes table is skipped.
                            foreach (DataColumn col in changes.Columns)
                            {
                                PropertyInfo p = doc_table.GetPropertyByName(col.ColumnName);
                                if (p != null)
                                    doc_row.SetValue(p, row[col]);
                            }
                        }
                        catch { posted = false; }
                    }
                    // Accepting here makes the next GetChanges return null, so an unchanged grid
                    // posts nothing; after a failed row the changes stay for the next post.
                    if (posted)
                        TAB1.AcceptChanges();
                }
                finally
                {
                    // Runs after an exception too, so the map is dropped and the script flag
                    // restored whatever happened in the loop.
                    this.EndPostData();

                    visualDoc.Script.isScriptAllow = script_allow;
                    // One full recalculation after all rows have been written, instead of one per
                    // value.
                    visualDoc.Script.CalculateDocument();
                }
            }
        }

        /// <summary>
        /// Reuses or creates the map, then indexes every model row by its RECNO parsed as an int.
        /// Rows whose RECNO is null or not an integer string are left out, and on duplicate RECNOs
        /// the later row wins; for example RECNO values "1", "2" and "x" give keys 1 and 2 only.
        /// </summary>
        private void BeginPostData()
        {
            if (_TableMapDic == null)
                _TableMapDic = new Dictionary<Int32, IDocumentRow>();
            else
                _TableMapDic.Clear();

            IDocumentTable doc_table = visualDoc.GetTable("TAB1");
            Int32 doc_row_count = doc_table.GetRowCount();
            PropertyInfo pp = doc_table.GetPropertyByName("RECNO");
            for (int i = 0; i < doc_row_count; i++)
            {
                IDocumentRow doc_row = doc_table.GetRow(i);
                object pos = doc_row.GetValue(pp);
                int p;
                if ((pos != null) && int.TryParse(pos.ToString(), out p))
                {
                    _TableMapDic[p] = doc_row;
                }
            }

        }

        /// <summary>
        /// Clears and nulls the map, so it exists only between BeginPostData and EndPostData.
        /// </summary>
        private void EndPostData()
        {
            if (_TableMapDic != null)
                _TableMapDic.Clear();
            _TableMapDic = null;
        }

        /// <summary>
        /// Scans the first doc_row_count model rows in order and returns the first whose RECNO
        /// converts to pos, or null if none does. Unlike BeginPostData it uses Convert.ToInt32, so
        /// a non-numeric RECNO throws here rather than being skipped.
        /// </summary>
        private IDocumentRow GetDocumentRow(Int32 pos, Int32 doc_row_count, IDocumentTable doc_table)
        {
            for (int i = 0; i < doc_row_count; i++)
            {
                IDocumentRow doc_row = doc_table.GetRow(i);
                object doc_pos = doc_row.GetValue("RECNO");
                if ((doc_pos != null) && (Convert.ToInt32(doc_pos) == pos))
                {
                    return doc_row;
                }
            }
            return null;
        }

        /// <summary>
        /// Copies the first row of ds's first table into MAIN for the columns MAIN also has,
        /// creating MAIN's row when it is missing; columns MAIN lacks are ignored. Firm fields are
        /// then derived by StoreFizData, and when the flags are None both copies of the table are
        /// renumbered.
        /// </summary>
        public void RefreshSysFields(DataSet ds)
        {
            // ds must hold a first table with at least one row, or this indexing throws.
            DataRow source_row = ds.Tables[0].Rows[0];
            DataRow main_row;
            if (MAIN.Rows.Count < 1)
            {
                main_row = MAIN.NewRow();
                MAIN.Rows.Add(main_row);
            }
            else
            {
                main_row = MAIN.Rows[0];
            }

            foreach (DataColumn column in ds.Tables[0].Columns)
            {
                // в заголовках дока должно помещаться только
                // системные поля
                if (MAIN.Columns.Contains(column.ColumnName))
                {
                    main_row[column.ColumnName] = source_row[column.ColumnName];
                }
            }


            this.StoreFizData();

            // Only with DocFlags.None are RECNO and TAB1_A1 renumbered 1..n in grid display order,
            // and model rows are remapped with the same old-to-new numbers.
            if(CurDocFlags == ZvitInterface.DocFlags.None)
            {
                int cnt = 1;
                // Maps each old RECNO to its new number; grid order RECNO 4, 2, 7 gives {4→1, 2→2,
                // 7→3}. A duplicate old RECNO makes Add throw.
                Dictionary<int, int> d = new Dictionary<int, int>();
                foreach (UltraGridRow ug_row in uGridDocTable.Rows)
                {
                    int rn = Convert.ToInt32(ug_row.Cells["RECNO"].Value);
                    ug_row.Cells["RECNO"].Value = cnt;
                    ug_row.Cells["TAB1_A1"].Value = cnt;
                    d.Add(rn, cnt);
                    cnt++;
                    // Update commits the changed cells of the grid row into its bound DataRow.
                    ug_row.Update();
                }


                IDocumentTable doc_table = visualDoc.GetTable("TAB1");
                Int32 doc_row_count = doc_table.GetRowCount();
                for (int i = 0; i < doc_row_count; i++)
                {
                    IDocumentRow doc_row = doc_table.GetRow(i);
                    int rn = Convert.ToInt32(doc_row.GetValue("RECNO"));
                    // Model rows whose RECNO is not in the map keep their old numbers.
                    if (d.ContainsKey(rn))
                    {
                        doc_row.SetValue("RECNO", d[rn]);
                        doc_row.SetValue("TAB1_A1", d[rn]);
                    }
                }
                // добавляем сортировку по полю RECNO
                doc_table.Sort("RECNO", SortType.Desc);
                // Leaves the model table in ascending RECNO order, matching the new numbering in
                // the grid.
                doc_table.Sort("RECNO", SortType.Asc);
            }
        }

        public void OpenCellDictionary()
        {
        }

        /// <summary>
        /// When a cell enters edit mode, listeners get a null sender and three flags: the first is
        /// true only for columns TAB1_A5, TAB1_A8 and TAB1_OZNAKA, the second is always true, and
        /// the third is true only while TAB1 has rows.
        /// </summary>
        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
        {
            UltraGridColumn curr_column = uGridDocTable.ActiveCell.Column;
            bool need_sprav_enable = (curr_column.Key == "TAB1_A5" || curr_column.Key == "TAB1_A8" || curr_column.Key == "TAB1_OZNAKA");
            bool other_operations_enable = this.TAB1.Rows.Count > 0;
            DocOperationEnabledEventArgs operations_state = new DocOperationEnabledEventArgs(need_sprav_enable, true, other_operations_enable);
            if (this.selectionChangedEventHandler != null)
                this.selectionChangedEventHandler(null, operations_state);
        }

        /// <summary>
        /// Sends (false, true, true) only when a whole row, not a cell, becomes active in an
        /// editable, non-empty table; otherwise nothing is sent.
        /// </summary>
        private void uGridDocTable_AfterRowActivate(object sender, EventArgs e)
        {
            if (!this.ReadOnly && this.selectionChangedEventHandler != null && uGridDocTable.ActiveCell == null && TAB1.Rows.Count > 0)
            {
                DocOperationEnabledEventArgs operations_state = new DocOperationEnabledEventArgs(false, true, true);
                this.selectionChangedEventHandler(null, operations_state);
            }
        }


        /// <summary>
        /// Adds one row to TAB1 and to the model with TAB1_A5 set to 101 and TAB1_A8 to 0. With
        /// DocFlags.None it goes just after the active row, both copies are renumbered 1..n, and
        /// the grid is sorted again by RECNO ascending; otherwise it is appended after LastPosition
        /// and LastRecnoPosition.
        /// </summary>
        public void AddTableRow()
        {
            // снимаем сортировку (если есть сортировка, то номер строки можно ставить любой)
            uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();

            //сохраняем активную строку грида
            if (uGridDocTable.ActiveRow != null)
            {
                // An active row that is not a data row ends the method with nothing added; a data
                // row first has its pending edits committed by Update.
                if (!uGridDocTable.ActiveRow.IsDataRow)
                    return;
                uGridDocTable.ActiveRow.Update();
            }
            Int32 new_position = 0;
            Int32 new_row_pos = 0;
            if (CurDocFlags == ZvitInterface.DocFlags.None && uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.IsDataRow)
            {
                // вставляем запись после активной строки
                new_position = Convert.ToInt32(uGridDocTable.ActiveRow.Cells["TAB1_A1"].Value) + 1;
                // Example: an active row with TAB1_A1 3 at index 2 gives new_position 4 and
                // new_row_pos 3, so the new row lands directly below it.
                new_row_pos = uGridDocTable.ActiveRow.Index + 1;
            }
            else
            {
                new_position = LastPosition + 1;
                new_row_pos = LastRecnoPosition + 1;
            }
            // получаем текущие изменения в документе
            DataTable changes = TAB1.GetChanges();

            //добавляем в локальный_набор строку
            DataRow new_row = TAB1.NewRow();
            new_row["TAB1_A1"] = new_position;
            new_row["RECNO"] = new_row_pos;
            new_row["TAB1_A5"] = 101;
            new_row["TAB1_A51"] = "101";
            new_row["TAB1_A8"] = 0;
            new_row["TAB1_A81"] = "-";

            // DataRowCollection.InsertAt appends when the position is past the last row.
            if (CurDocFlags == ZvitInterface.DocFlags.None)
                TAB1.Rows.InsertAt(new_row, new_row_pos);
            else
                TAB1.Rows.Add(new_row);

            IDocumentTable doc_table = visualDoc.GetTable("TAB1");

            PropertyInfo recNoPI = doc_table.GetPropertyByName("RECNO");
            PropertyInfo TAB1A1PI = doc_table.GetPropertyByName("TAB1_A1");


            Int32 nrow_index = 0;

            // The model row is inserted at the same index when that index is in range; otherwise
            // NewRow supplies the index of the new model row.
            if (CurDocFlags == ZvitInterface.DocFlags.None && new_row_pos < doc_table.GetRowCount())
                nrow_index = doc_table.InsertRow(new_row_pos);
            else
                nrow_index = doc_table.NewRow();
            // The same defaults as the grid row are written into the model row.
            doc_table.GetRow(nrow_index).SetValue(TAB1A1PI, new_position);
            doc_table.GetRow(nrow_index).SetValue(recNoPI, new_row_pos);
            doc_table.GetRow(nrow_index).SetValue("TAB1_A5", 101);
            doc_table.GetRow(nrow_index).SetValue("TAB1_A51", "101");
            doc_table.GetRow(nrow_index).SetValue("TAB1_A8", 0);
            doc_table.GetRow(nrow_index).SetValue("TAB1_A81", "-");

            if (CurDocFlags == ZvitInterface.DocFlags.None)
            {
                int cnt = 1;
                int record_num = TAB1.Columns.IndexOf("RECNO");
                int num = TAB1.Columns.IndexOf("TAB1_A1");
                // Renumbers TAB1 1..n following the grid's row order, so the numbers match what is
                // shown; DataBind then refreshes the grid.
                foreach (UltraGridRow ug_row in uGridDocTable.Rows)
                {
                    if (ug_row.ListObject != null)
                    {
                        // Rows without a bound DataRowView are skipped and do not use up a number.
                        DataRow row = ((DataRowView)ug_row.ListObject).Row;
                        if (row != null)
                            if (row != null)
                            {
                                row[record_num] = cnt;
                                row[num] = cnt;
                                cnt++;
                            }
                    }
                }
                ((UltraGrid)uGridDocTable).DataBind();

                // Model rows are renumbered by index with scripts paused; the saved flag is
                // restored afterwards, but no recalculation is started here.
                cnt = 1;
                bool script_allow = visualDoc.Script.isScriptAllow;

                try
                {
                    visualDoc.Script.isScriptAllow = false;
                    int record_count = doc_table.GetRowCount();
                    for (int i = 0; i < record_count; i++)
                    {
                        IDocumentRow r = doc_table.GetRow(i);
                        r.SetValue(recNoPI, cnt);
                        r.SetValue(TAB1A1PI, cnt);
                        cnt++;
                    }
                }
                finally
                {
                    visualDoc.Script.isScriptAllow = script_allow;
                }
                // добавляем сортировку по полю RECNO
                uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Insert(0, uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"], false);
            }

            // Refreshes the KK and KF counts in MAIN for the new row.
            this.StoreMainTableData();

            uGridDocTable.Rows[nrow_index].Activate();
            // The snapshot was taken before the insert: if TAB1 had no pending changes then, the
            // new row and renumbering are accepted, so adding a row alone leaves nothing for
            // PostDocumentData to post.
            if (changes == null)
                TAB1.AcceptChanges();
        }

        public void EditTableRow()
        {
        }

        /// <summary>
        /// Gathers the active row plus the rows of all selected cells and selected rows, without
        /// repeats, and removes each from the model (found by RECNO) and from TAB1; a row with no
        /// matching model row stays. With DocFlags.None the table is renumbered afterwards, then
        /// counts are refreshed and a row near the old position is activated.
        /// </summary>
        public void DeleteTableRow()
        {

            int select_row_idx = 0;

            // признак успешного удаления записи
            bool deleted = false;

            // получаем список строк, по которым нужно произвести удаления
            // представим, что нам нужно работать со строками таблицы DataTable

            List<DataRow> selectedRows = new List<DataRow>();

            SelectedCellsCollection selected_cells = uGridDocTable.Selected.Cells;
            int active_vindex = 0;
            // An active row with a negative VisibleIndex ends the method with nothing deleted.
            if (uGridDocTable.ActiveRow != null)
                if (uGridDocTable.ActiveRow.VisibleIndex < 0)
                    return;

            SelectedRowsCollection selected_rows = uGridDocTable.Selected.Rows;

            if (uGridDocTable.ActiveRow != null)
            {
                if (!uGridDocTable.ActiveRow.IsDataRow)
                    return;
                selectedRows.Add((DataRow)((DataRowView)uGridDocTable.ActiveRow.ListObject).Row);
                select_row_idx = uGridDocTable.ActiveRow.Index;
                active_vindex = uGridDocTable.ActiveRow.VisibleIndex;
            }


            // Rows of selected cells are added after the active row, skipping any already listed.
            foreach (UltraGridCell cell in selected_cells)
            {
                DataRow row = (DataRow)((DataRowView)cell.Row.ListObject).Row;
                if (!selectedRows.Contains(row))
                    selectedRows.Add(row);
            }

            foreach (UltraGridRow cell in selected_rows)
            {
                DataRow row = (DataRow)((DataRowView)cell.ListObject).Row;
                if (!selectedRows.Contains(row))
                    selectedRows.Add(row);
            }

            // получаем текущие изменения в документе
            List<int> exist_keys = new List<int>();
            // exist_keys collects the RECNO of each row that already had pending changes before
            // the deletion.
            DataTable changes = null;
            if (selectedRows.Count > 0)
            {
                changes = TAB1.GetChanges();
                if (changes != null)
                {
                    foreach (DataRow row in changes.Rows)
                    {
                        exist_keys.Add(Convert.ToInt32(row["RECNO"]));
                    }
                }
            }

            IDocumentTable doc_table = visualDoc.GetTable("TAB1");

            foreach (DataRow row in selectedRows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    Int32 pos = Convert.ToInt32(row["RECNO"]);
                    int doc_row_count = doc_table.GetRowCount();

                    // The model count is read on every pass because each removal shrinks the
                    // table.
                    IDocumentRow doc_row = GetDocumentRow(pos, doc_row_count, doc_table);
                    if (doc_row != null)
                    {
                        doc_table.RemoveRow(doc_row.RowIndex);
                        // Rows.Remove detaches the row outright instead of marking it Deleted, so
                        // a later GetChanges does not report it.
                        TAB1.Rows.Remove(row);
                        deleted = true;
                    }
                }
            }

            if (deleted && CurDocFlags == ZvitInterface.DocFlags.None)
            {
                // там, где есть плана изменения, и надо удалить строки, нужно перезаписать RECNO, иначе фокус пропадает
                bool modification = false;
                // After RecalcRows renumbers, each row whose new RECNO is not in exist_keys has
                // its changes accepted, so only rows at numbers that were pending before stay
                // pending; with pending keys {5}, only the row now numbered 5 keeps its state.
                // Totals are stored if any row was accepted.
                this.RecalcRows();
                foreach (DataRow dr in TAB1.Rows)
                {
                    int pos = Convert.ToInt32(dr["RECNO"]);
                    if (!exist_keys.Contains(pos)) 
                    {
                        dr.AcceptChanges();
                        modification = true;
                    }
                }
                if (modification)
                {
                    this.StoreSumValues();
                }
            }
            if (deleted)
                this.StoreMainTableData();
            // Clamps the remembered index to the last row; with an empty grid it becomes -1 and no
            // row is activated.
            if (select_row_idx >= uGridDocTable.Rows.Count)
                select_row_idx = uGridDocTable.Rows.Count - 1;

            if (select_row_idx > -1 && select_row_idx < uGridDocTable.Rows.Count)
                uGridDocTable.Rows[select_row_idx].Activate();

            // If the row just activated is hidden, the row now shown at the old visible index is
            // activated instead.
            if (uGridDocTable.ActiveRow != null)
                if (uGridDocTable.ActiveRow.VisibleIndex < 0)
                {
                    foreach (UltraGridRow row in uGridDocTable.Rows)
                    {
                        if (row.VisibleIndex == active_vindex)
                        {
                            row.Activate();
                            break;
                        }
                    }
                }
        }


        public void CalcDocument()
        {
        }

        /// <summary>
        /// Focuses the grid; once docDS is loaded it also fills the TAB1_A21 names and the
        /// TAB1_A5/TAB1_A8 defaults.
        /// </summary>
        public void SetFocus()
        {
            uGridDocTable.Focus();
            if (docDS == null)
                return;

            this.MapFIOInnList();

            this.MapA5_A8Fields();
        }

        /// <summary>
        /// Fills TAB1_A5/TAB1_A51 with 101/"101" and TAB1_A8/TAB1_A81 with 0/"-" wherever the
        /// value's text is empty, which covers DBNull; these are the same defaults AddTableRow
        /// uses.
        /// </summary>
        private void MapA5_A8Fields()
        {
            foreach (DataRow row in TAB1.Rows)
            {
                if (String.IsNullOrEmpty(row["TAB1_A5"].ToString()))
                {
                    row["TAB1_A5"] = 101;
                    row["TAB1_A51"] = "101";
                }

                if (String.IsNullOrEmpty(row["TAB1_A8"].ToString()))
                {
                    row["TAB1_A8"] = 0;
                    row["TAB1_A81"] = "-";
                }
            }
        }

        /// <summary>
        /// Runs only when TAB1 has no pending changes and ends with AcceptChanges, so the filled
        /// names do not show up as edits for PostDocumentData. Distinct non-empty TAB1_A2 values
        /// are looked up, and TAB1_A21 is taken from the physical-person result first and the
        /// share-holder result second.
        /// </summary>
        private void MapFIOInnList()
        {
            if (TAB1.GetChanges() == null)
            {

                List<String> innList = new List<String>();

                foreach (object e in TAB1.Rows)
                {
                    string inn = ((DataRow)e)["TAB1_A2"].ToString();
                    if (!string.IsNullOrEmpty(inn) && !innList.Contains(inn))
                        innList.Add(inn);
                }

                DateTime min_month = DateTime.MinValue;
                DateTime max_month = DateTime.MinValue;
                DateTime perdate = FDocData.FCardData.IsPERDATENull() ? DateTime.MinValue : FDocData.FCardData.PERDATE;


                // A PERDATE at the start of a month gives a window from the start of the month two
                // months earlier to the last second of PERDATE's month; without PERDATE both
                // bounds stay DateTime.MinValue.
                if (perdate != DateTime.MinValue)
                {
                    min_month = perdate.AddMonths(-2);
                    max_month = (perdate.AddMonths(1)).AddSeconds(-1);
                }

                Dictionary<String, String> phys_person_fioList = ZvitInterface.ObjHelper.GetReps.FillPhysPersonFIO(innList, Globals.CurrentFirm, min_month, max_month);
                Dictionary<String, String> share_holder_list = ZvitInterface.ObjHelper.GetReps.FillShareHoldersFIO(innList, Globals.CurrentFirm);

                // A TAB1_A2 value found in neither lookup leaves TAB1_A21 unchanged.
                foreach (DataRow r in TAB1.Rows)
                {
                    string inn = r["TAB1_A2"].ToString();
                    if (!String.IsNullOrEmpty(inn))
                    {
                        if (phys_person_fioList.ContainsKey(inn))
                            r["TAB1_A21"] = phys_person_fioList[inn];
                        else if (share_holder_list.ContainsKey(inn))
                            r["TAB1_A21"] = share_holder_list[inn];
                    }
                }
                TAB1.AcceptChanges();
            }
        }

        public void CheckDocument()
        {
            // Rows is counted once; the loop below walks backwards and inserts each error at index
            // 0, so the final list is in ascending row order.
            int rows_cnt = TAB1.Rows.Count;
            // A table whose single row is the blank placeholder is not checked.
            if (rows_cnt == 1 && TAB1.Rows[0].RowState != DataRowState.Deleted
                && string.IsNullOrEmpty(TAB1.Rows[0]["TAB1_A2"].ToString()))
                return;
            // Пробегаем по таблице 1 и проверяем корректность ИНН,
            // если все хорошо, то ничего не делаем, иначе добавляем в таблицу ошибок
            for (int i = rows_cnt - 1; i >= 0; i--)
            {
                // A DBNull TAB1_A2 becomes an empty string before it is matched against
                // regexPatternINN.
                if (TAB1.Rows[i].RowState != DataRowState.Deleted && !Regex.IsMatch(TAB1.Rows[i]["TAB1_A2"].ToString(), regexPatternINN))
                {
                    // The line stored is the 1-based row number i + 1, which
                    // ErrorListSelectedIndexChanged turns back into a TAB1 index.
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("TAB1_A2", String.Format(EvreTix.Properties.Resources.Wrong1DF_IPN, TAB1.Rows[i]["TAB1_A2"].ToString()), i + 1));
                }
            }
        }

        /// <summary>
        /// Field "KA" focuses the page-number editor. A line number selects TAB1 row line - 1; if
        /// that row exists and is not Deleted, the grid row with the same RECNO is found and its
        /// cell whose column key equals field_name becomes active. An unknown key or line leaves
        /// the grid as it was.
        /// </summary>
        public void ErrorListSelectedIndexChanged(String field_name, int? line)
        {
            if (field_name == "KA")
                uTextEditorPageNum.Focus();

            if (line != null)
            {
                if (TAB1.Rows.Count > (int)line - 1)
                    if (TAB1.Rows[(int)line - 1].RowState != DataRowState.Deleted)
                    {
                        long recno = Convert.ToInt64(TAB1.Rows[(int)line - 1]["RECNO"]);
                        bool finded = false;
                        foreach (UltraGridRow ug_row in uGridDocTable.Rows)
                        {
                            if (Convert.ToInt64(ug_row.Cells["RECNO"].Value) == recno)
                            {
                                foreach (UltraGridCell g_cell in ug_row.Cells)
                                {
                                    if (g_cell.Column.Key.Equals(field_name))
                                    {

                                        uGridDocTable.ActiveCell = g_cell;
                                        finded = true;
                                        break;
                                    }
                                }
                                if (finded)
                                    break;
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Lets backspace (char code 8) and the digits 0–9 through; setting Handled on any other
        /// key stops it from being typed.
        /// </summary>
        private void uTextEditorWorkStaff_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar == 8)
                return;

            if (e.KeyChar < '0' || e.KeyChar > '9')
                e.Handled = true;
        }

        /// <summary>
        /// N7 always takes FIRM_EDRPOU. The template code then chooses the layout: either the
        /// firm's head and accountant fields are copied in with N1 set to "X", or the head fields
        /// are blanked with N2 set to "X" and the head's data moved into FIZ_OS, PHON or FIZINN.
        /// Any other template code changes only N7.
        /// </summary>
        internal void StoreFizData()
        {
            DataRow main_row = MAIN.Rows[0];

            main_row["N7"] = main_row["FIRM_EDRPOU"];

            // For this code the layout also depends on Globals.IsCurrFirmJur; the non-jur branch
            // blanks the accountant fields as well, which the F-coded branch below keeps.
            if (FDocData.FTmpl.FTmplData.CHARCODE == "J0500102")
            {
                if (!Globals.IsCurrFirmJur)
                {
                    main_row["N1"] = "";
                    main_row["N2"] = "X";

                    main_row["RUKINN"] = "";
                    main_row["RUK"] = "";
                    main_row["RUKTELS"] = "";
                    main_row["BUHINN"] = "";
                    main_row["BUH"] = "";
                    main_row["BUHTELS"] = "";
                    // Writing a column MAIN lacks would throw, so the optional columns FIZ_OS,
                    // PHON and FIZINN are checked first.
                    if (main_row.Table.Columns.Contains("FIZ_OS"))
                        main_row["FIZ_OS"] = main_row["FIRM_RUK"];
                    if (main_row.Table.Columns.Contains("PHON"))
                        main_row["PHON"] = main_row["FIRM_RUKTELS"];
                }
                else
                {
                    main_row["N1"] = "X";
                    main_row["N2"] = "";

                    main_row["RUKINN"] = main_row["FIRM_RUKINN"];
                    main_row["RUK"] = main_row["FIRM_RUK"];
                    main_row["RUKTELS"] = main_row["FIRM_RUKTELS"];
                    main_row["BUHINN"] = main_row["FIRM_BUHINN"];
                    main_row["BUH"] = main_row["FIRM_BUH"];
                    main_row["BUHTELS"] = main_row["FIRM_BUHTELS"];
                    if (main_row.Table.Columns.Contains("FIZ_OS"))
                        main_row["FIZ_OS"] = "";
                    if (main_row.Table.Columns.Contains("PHON"))
                        main_row["PHON"] = "";
                }
            }
            else if (FDocData.FTmpl.FTmplData.CHARCODE == "J0500103" || FDocData.FTmpl.FTmplData.CHARCODE == "J0500104" || FDocData.FTmpl.FTmplData.CHARCODE == "J0500105")
            {
                main_row["N1"] = "X";
                main_row["N2"] = "";

                main_row["RUKINN"] = main_row["FIRM_RUKINN"];
                main_row["RUK"] = main_row["FIRM_RUK"];
                main_row["RUKTELS"] = main_row["FIRM_RUKTELS"];
                main_row["BUHINN"] = main_row["FIRM_BUHINN"];
                main_row["BUH"] = main_row["FIRM_BUH"];
                main_row["BUHTELS"] = main_row["FIRM_BUHTELS"];

                if (MAIN.Columns.Contains("FIZINN"))
                    main_row["FIZINN"] = "";
                if (main_row.Table.Columns.Contains("FIZ_OS"))
                    main_row["FIZ_OS"] = "";
                if (main_row.Table.Columns.Contains("PHON"))
                    main_row["PHON"] = "";
            }

            else if (FDocData.FTmpl.FTmplData.CHARCODE == "F0500103" || FDocData.FTmpl.FTmplData.CHARCODE == "F0500104" || FDocData.FTmpl.FTmplData.CHARCODE == "F0500105")
            {
                main_row["N1"] = "";
                main_row["N2"] = "X";

                main_row["RUKINN"] = "";
                main_row["RUK"] = "";
                main_row["RUKTELS"] = "";
                main_row["BUHINN"] = main_row["FIRM_BUHINN"];
                main_row["BUH"] = main_row["FIRM_BUH"];
                main_row["BUHTELS"] = main_row["FIRM_BUHTELS"];
                if (MAIN.Columns.Contains("FIZINN"))
                    main_row["FIZINN"] = main_row["FIRM_RUKINN"];
                if (main_row.Table.Columns.Contains("FIZ_OS"))
                    main_row["FIZ_OS"] = main_row["FIRM_RUK"];
                if (main_row.Table.Columns.Contains("PHON"))
                    main_row["PHON"] = main_row["FIRM_RUKTELS"];
            }
        }

        /// <summary>
        /// Reads a grid summary by key; a missing summary, or a null or DBNull value, gives 0.
        /// </summary>
        private Double GetSumValue(String name)
        {
            SummaryValuesCollection svc = uGridDocTable.Rows.SummaryValues;
            Double result = 0;
            if (svc[name] != null)
            {
                object val = svc[name].Value;
                if ((val != null) && (val != DBNull.Value))
                    result = Convert.ToDouble(svc[name].Value);
            }
            return result;
        }

        /// <summary>
        /// Сохраняет суммы в таблицу MAIN из таблицы TAB1
        /// </summary>
        private void StoreSumValues()
        {
            // Only when the status has neither Creating nor Clarifying are totals written, rounded
            // to two places away from zero (0.125 becomes 0.13), with summaries fixed at the
            // grid's bottom; otherwise the four totals are set to DBNull and the summary area goes
            // back to default.
            if ((StatusComboToFlags() & (DocFlags.Creating | DocFlags.Clarifying)) == 0)
            {
                Double sum_col3 = GetSumValue("TAB1_A3SUM");
                Double sum_col31 = GetSumValue("TAB1_A31SUM");
                Double sum_col4 = GetSumValue("TAB1_A4SUM");
                Double sum_col41 = GetSumValue("TAB1_A41SUM");

                MAIN.Rows[0]["TA3"] = Math.Round(sum_col3,2, MidpointRounding.AwayFromZero);
                MAIN.Rows[0]["TA31"] = Math.Round(sum_col31, 2, MidpointRounding.AwayFromZero);
                MAIN.Rows[0]["TA4"] = Math.Round(sum_col4, 2, MidpointRounding.AwayFromZero); ;
                MAIN.Rows[0]["TA41"] = Math.Round(sum_col41, 2, MidpointRounding.AwayFromZero); ;
                uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
            }
            else
            {
                MAIN.Rows[0]["TA3"] = System.DBNull.Value;
                MAIN.Rows[0]["TA31"] = System.DBNull.Value;
                MAIN.Rows[0]["TA4"] = System.DBNull.Value;
                MAIN.Rows[0]["TA41"] = System.DBNull.Value;
                uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.Default;
            }
        }

        /// <summary>
        /// Clears N3–N5, then marks exactly one: Creating takes priority over Clarifying, and with
        /// neither set N5 is marked. docFlags is rewritten so at most one of the two bits stays
        /// set; Creating|Clarifying becomes Creating. The VD text and the flags, as an int string,
        /// then go into the model.
        /// </summary>
        internal void StoreDocFlags(ref DocFlags docFlags)
        {
            MAIN.Rows[0]["N5"] = "";
            MAIN.Rows[0]["N4"] = "";
            MAIN.Rows[0]["N3"] = "";

            if ((docFlags & DocFlags.Creating) != 0)
            {
                docFlags &= ~DocFlags.Creating;
                docFlags &= ~DocFlags.Clarifying;
                docFlags |= DocFlags.Creating;
                MAIN.Rows[0]["N4"] = "X";
                MAIN.Rows[0]["VD"] = "Новий";
            }
            else if ((docFlags & DocFlags.Clarifying) != 0)
            {
                docFlags &= ~DocFlags.Creating;
                docFlags &= ~DocFlags.Clarifying;
                docFlags |= DocFlags.Clarifying;
                MAIN.Rows[0]["N3"] = "X";
                MAIN.Rows[0]["VD"] = "Уточнюючий";
            }
            else
            {
                docFlags &= ~DocFlags.Creating;
                docFlags &= ~DocFlags.Clarifying;

                MAIN.Rows[0]["N5"] = "X";
                MAIN.Rows[0]["VD"] = "";
            }

            // Totals are refreshed before VD and the flags are handed to the model.
            this.StoreSumValues();

            visualDoc.SetValue("VD", (object)MAIN.Rows[0]["VD"]);
            visualDoc.SetAttribute("doc_flags", ((Int32)docFlags).ToString());
        }

        /// <summary>
        /// KK gets TAB1's row count and KF the number of distinct non-empty TAB1_A2 values as text;
        /// A2 values "1", "1", "", DBNull, "2" give KK 5 and KF "2".
        /// </summary>
        private void StoreMainTableData()
        {
            MAIN.Rows[0]["KK"] = TAB1.Rows.Count;

            List<String> innList = new List<String>();

            foreach (DataRow r in TAB1.Rows)
            {
                string inn = r["TAB1_A2"] == DBNull.Value ? string.Empty : r["TAB1_A2"].ToString();
                if (!String.IsNullOrEmpty(inn) && !innList.Contains(inn))
                    innList.Add(inn);
            }

            MAIN.Rows[0]["KF"] = innList.Count.ToString();
        }

        private void uGridDocTable_CellChange(object sender, CellEventArgs e)
        {
        }
    }
}
