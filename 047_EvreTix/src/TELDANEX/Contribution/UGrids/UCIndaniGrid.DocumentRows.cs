/*
 * Keeps the editable grid's TAB1 DataTable in step with the TAB1 table of the visual document and
 * handles the row-level commands (add, copy, delete, check, jump to error). TAB1_RowChanged copies
 * added and changed DataRows into document rows, matched by RECNO. Bulk commands detach that
 * handler, edit TAB1 directly, then push all of TAB1 into the document through RefreshReportView
 * and rebind the grid. ReCalcTable renumbers document rows and DataRows by position so their RECNO
 * values match again. The field currentCollName is shared state: while it holds a column name, a
 * change event copies only that column.
 */
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using EvreTix.TELDANEX.Contribution;
using EvreTix.TELDANEX.MothlyPersonification;
using EvreTix.Properties;
using ZvitInterface;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.TELDANEX.Contribution.UGrids
{
    /// <summary>
    /// Контрол для забезпечення редагування документа 
    /// 'Ведомость учета страхового стажа застрахованого лица' 
    /// (F0416804Z)
    /// </summary>
    public partial class UCIndaniGrid: UserControl, IDocEFormOperation
    {
        #region Row Validate
        /// <summary>
        /// Mirrors each DataRow add or change into visualDoc's TAB1 while the handler is attached.
        /// Deletes fall through both branches, so a document row is removed only by DeleteTableRow
        /// calling RemoveRow itself.
        /// </summary>
        private void TAB1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add)
            {
                int recNo = Convert.ToInt32(e.Row["RECNO"]);
                IDocumentTable DTab1 = visualDoc.GetTable("TAB1");
                // A RECNO inside the document's row range inserts at that index and shifts later
                // rows down; any other value appends. For example, with 5 document rows, RECNO 3
                // inserts at index 3 and RECNO 7 appends.
                int pos = (recNo < DTab1.GetRowCount()) ? DTab1.InsertRow(recNo) : DTab1.NewRow();

                IDocumentRow drow = DTab1.GetRow(pos);
                drow.SetValue("RECNO", recNo);
                // CARDCODE is never copied, and null cells are skipped, so the new document row
                // keeps its own defaults for them.
                foreach (DataColumn col in TAB1.Columns)
                {
                    if (col.ColumnName == "CARDCODE")
                    {
                        continue;
                    }
                    if (e.Row[col] != System.DBNull.Value)
                    {
                        drow.SetValue(col.ColumnName, e.Row[col]);
                    }
                }
            }
            else if (e.Action == DataRowAction.Change)
            {
                // Looks up the document row by its stored RECNO rather than by index, because grid
                // and document order can differ.
                IDocumentTable DTab1 = visualDoc.GetTable("TAB1");
                int Cnt = DTab1.GetRowCount();
                int pos = Convert.ToInt32(e.Row["RECNO"]);
                IDocumentRow drow = GetDocumentRow(pos, Cnt, DTab1);
                // If no document row carries this RECNO, one is appended at the end and tagged
                // with it, so the edit is kept instead of being dropped.
                if (drow == null)
                {
                    DTab1.InsertRow(Cnt);
                    Cnt++;
                    drow = DTab1.GetRow(Cnt - 1);
                    drow.SetValue("RECNO", pos);
                }
                foreach (DataColumn col in TAB1.Columns)
                {
                    // ROWNUM is left out here because ReCalcTable sets it on the document side
                    // from the page size.
                    if (String.Compare(col.ColumnName, "ROWNUM") == 0 || String.Compare(col.ColumnName, "CARDCODE") == 0)
                    {
                        continue;
                    }
                    // An empty currentCollName copies every column. A set name copies only that
                    // column, which is how callers that assign cells one at a time push exactly
                    // the cell they just wrote.
                    if (String.Compare(col.ColumnName, this.currentCollName) == 0 || String.IsNullOrEmpty(this.currentCollName))
                    {
                        drow.SetValue(col.ColumnName, e.Row[col]);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when TAB1.NewRow() creates a row, before values are assigned. A missing RECNO
        /// becomes the active grid row's RECNO plus one, e.g. active row RECNO 4 gives 5; with no
        /// active row CurrPosition is 0, so the new row gets 1.
        /// </summary>
        private void TAB1_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (e.Row["RECNO"] == System.DBNull.Value)
            {
                int last_pos = CurrPosition + 1;
                e.Row["RECNO"] = last_pos;
                e.Row["CARDCODE"] = FDocData.FCardCode;
            }

        }
        #endregion Row Validate

        #region Indani

        /// <summary>
        /// Получение последней записи в документе
        /// </summary>
        private int LastPosition
        {
            // Returns -1 only when TAB1 has no rows at all. If every row is deleted or all RECNO
            // values are 0 or less, it returns 0. For RECNO values 0, 1 and 2 it returns 2, so the
            // next row added by AddTableRow gets 3.
            get
            {
                if (TAB1.Rows.Count == 0)
                {
                    return -1;
                }
                else
                {
                    int last_pos = 0;
                    foreach (DataRow row in TAB1.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            int cur_pos = Convert.ToInt32(row["RECNO"]);
                            if (cur_pos > last_pos)
                                last_pos = cur_pos;
                        }
                    }

                    return last_pos;
                }
            }
        }


        /// <summary>
        /// Получение текущей записи в документе
        /// </summary>
        private int CurrPosition
        {
            // Falls back to 0 when no row is active or the active row's RECNO cell is null.
            get
            {
                int curr_pos = 0;
                if (uGridDocTable.ActiveRow != null)
                {
                    if (uGridDocTable.ActiveRow.Cells["RECNO"].Value != System.DBNull.Value)
                    {
                        curr_pos = Convert.ToInt32(uGridDocTable.ActiveRow.Cells["RECNO"].Value);
                    }
                }

                return curr_pos;
            }
        }


        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            // Only a true value changes the grid: clicks select whole rows and the listed columns
            // go back to the default style. Setting false just stores the flag and leaves any
            // styles applied earlier.
            set
            {
                this.readOnly = value;
                if (readOnly)
                {
                    uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_TP"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["ST"].Style = ColumnStyle.Default;
                }
            }
        }

        public bool AutoCalcDocument
        {
            // Reads and writes the document script switch directly; the same flag is saved and
            // restored around each bulk push below.
            get { return visualDoc.Script.isScriptAllow; }
            set { visualDoc.Script.isScriptAllow = value; }
        }

        /// <summary>
        /// Invalidate(false) repaints this control without forcing its children, and Update paints
        /// at once instead of waiting for the message queue.
        /// </summary>
        public void RefreshDocument()
        {
            this.Invalidate(false);
            this.Update();
        }

        public void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            // The "as" cast turns a delegate of any other type into null, and adding or removing
            // null leaves the event unchanged.
            selectionChangedEventHandler += operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        public void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler -= operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        /// <summary>
        /// Reports the cell that entered edit mode to subscribers. Element operations are allowed
        /// only for the five listed columns; row-based operations only when TAB1 has any rows,
        /// deleted ones included.
        /// </summary>
        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
        {
            UltraGridColumn column = uGridDocTable.ActiveCell.Column;
            bool FElementsAllow = column.Key.Equals("NUMIDENT") || column.Key.Equals("LN") || column.Key.Equals("NM") || column.Key.Equals("FTN") || column.Key.Equals("ZO");
            bool FRowBased = TAB1.Rows.Count > 0;
            DocOperationEnabledEventArgs eventArgs = new DocOperationEnabledEventArgs(FElementsAllow, true, FRowBased);
            CellInfo cellInfo = new CellInfo();
            cellInfo.FieldName = column.Key;
            cellInfo.TableName = uGridDocTable.ActiveCell.Band.Key;
            // Line is the grid row index, not RECNO.
            cellInfo.Line = uGridDocTable.ActiveCell.Row.Index;

            selectionChangedEventHandler(cellInfo, eventArgs);
        }

        /// <summary>
        /// MAIN is pushed to the document only when its first row is Modified. Scripts and
        /// auto-calculation are off during the conversion so partial data does not trigger
        /// recalculation, and the finally block restores both flags even if SetDS throws.
        /// </summary>
        public void PostDocumentData()
        {
            if (MAIN.Rows[0].RowState == DataRowState.Modified)
            {
                bool FScriptAllowState = visualDoc.Script.isScriptAllow;
                bool FBAutoCalcState = visualDoc.AutoCalcEnabled;
                visualDoc.Script.isScriptAllow = false;
                visualDoc.AutoCalcEnabled = false;
                try
                {
                    VisualDocDSConverter converter = new VisualDocDSConverter(visualDoc);
                    converter.SetDS("MAIN", docDS);
                }
                finally
                {
                    visualDoc.AutoCalcEnabled = FBAutoCalcState;
                    visualDoc.Script.isScriptAllow = FScriptAllowState;
                }
            }
            // Leaving edit mode and then UpdateData commits any pending cell edit into the bound
            // DataTable; this happens after the MAIN push.
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            uGridDocTable.PerformAction(UltraGridAction.UpdateData);
        }

        /// <summary>
        /// Writes the whole TAB1 DataTable into the document with scripts and auto-calculation off,
        /// restoring both flags in finally. The bulk commands call it after editing TAB1 with the
        /// change handler detached.
        /// </summary>
        private void RefreshReportView()
        {
            bool FScriptAllowState = visualDoc.Script.isScriptAllow;
            bool FBAutoCalcState = visualDoc.AutoCalcEnabled;
            visualDoc.Script.isScriptAllow = false;
            visualDoc.AutoCalcEnabled = false;

            try
            {
                VisualDocDSConverter converter = new VisualDocDSConverter(visualDoc);
                converter.SetDS("TAB1", docDS);
            }
            finally
            {
                visualDoc.AutoCalcEnabled = FBAutoCalcState;
                visualDoc.Script.isScriptAllow = FScriptAllowState;
            }
        }

        /// <summary>
        /// Linear scan of the first doc_row_count document rows, returning the first whose RECNO
        /// equals pos. Null means either no RECNO property on the table or no match, and callers
        /// treat both the same.
        /// </summary>
        private IDocumentRow GetDocumentRow(int pos, int doc_row_count, IDocumentTable doc_table) 
        {
            PropertyInfo recnoInfo = doc_table.GetPropertyByName("RECNO");
            if (recnoInfo != null)
            {
                for (int i = 0; i < doc_row_count; i++)
                {
                    IDocumentRow row = doc_table.GetRow(i);
                    object idObj = row.GetLongValue(recnoInfo);
                    if ((idObj != null) && Convert.ToInt32(idObj) == pos)
                    {
                        return row;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Обновить системные поля документа 
        /// </summary>
        /// <param name="ds"></param>
        public void RefreshSysFields(DataSet ds)
        {
            // Expects ds to hold at least one table with at least one row; only that first row is
            // read.
            DataRow newrow = ds.Tables[0].Rows[0];
            DataRow mr;
            // Creates the single MAIN row if none exists yet, so the copy below always has a
            // target.
            if (MAIN.Rows.Count < 1)
            {
                mr = MAIN.NewRow();
                MAIN.Rows.Add(mr);
            }
            else
            {
                mr = MAIN.Rows[0];
            }

            // Copies only columns that MAIN also has; extra columns in ds are ignored and MAIN
            // columns missing from ds keep their values.
            foreach (DataColumn dc in ds.Tables[0].Columns)
            {
                if (MAIN.Columns.Contains(dc.ColumnName))
                    mr[dc.ColumnName] = newrow[dc.ColumnName];
            }
        }

        public void OpenCellDictionary()
        {
        }

        

        /// <summary>
        /// Добавить строку в таблицу 
        /// </summary>
        public void AddTableRow()
        {
            // Needs an active data row, so nothing happens on an empty grid with no row selected
            // or on a non-data row.
            if (uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.IsDataRow)
            {
                uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                // Fetches the person records to add; an empty result leaves the table untouched.
                List<Dictionary<string, object>> physpersons_list = FormZvitSpr.GetRecords("physpersons", new List<string> { });

                if (physpersons_list.Count > 0)
                {
                    try
                    {
                        // The handler is detached for the whole batch so each new row is not
                        // inserted into the document one at a time; RefreshReportView in finally
                        // pushes the result in one pass.
                        TAB1.RowChanged -= TAB1_RowChanged;

                        // Walks the list from the end. Each added row raises LastPosition, so
                        // RECNO values go up by one per person.
                        for (int i = physpersons_list.Count - 1; i >= 0; i--)
                        {
                            DataRow new_row = TAB1.NewRow();
                            new_row["RECNO"] = LastPosition + 1;
                            new_row["ROWNUM"] =(LastPosition + 2) % 10;
                            new_row["CARDCODE"] = FDocData.FCardCode;
                            new_row["NUMIDENT"] = mnthPersMain.FormatINN(physpersons_list[i]["NUM"].ToString(), true).ToUpper();
                            new_row["LN"] = physpersons_list[i]["LASTNAME"] == System.DBNull.Value ? string.Empty :
                                physpersons_list[i]["LASTNAME"].ToString().ToUpper();
                            new_row["NM"] = physpersons_list[i]["FIRSTNAME"] == System.DBNull.Value ? string.Empty :
                                physpersons_list[i]["FIRSTNAME"].ToString().ToUpper();
                            new_row["FTN"] = physpersons_list[i]["MIDDLENAME"] == System.DBNull.Value ? string.Empty :
                                physpersons_list[i]["MIDDLENAME"].ToString().ToUpper();
                            new_row["UKR_GROMAD"] = physpersons_list[i]["UKR_GROMAD"];
                            if (physpersons_list[i]["SEX"] != null && physpersons_list[i]["SEX"] != System.DBNull.Value)
                            {
                                int iSex = 0;
                                if (int.TryParse(physpersons_list[i]["SEX"].ToString(), out iSex))
                                {
                                    // A SEX value of 0 gives ST 1 and any other integer gives 0; a
                                    // value that does not parse as an integer leaves ST unset.
                                    new_row["ST"] = (iSex == 0) ? 1 : 0;
                                }
                            }
                            // OTK becomes 1 only for a non-null, non-empty WORKBOOK that converts
                            // to a nonzero integer; anything else gives 0. EXP follows the same
                            // rule from WOFEE.
                            if (physpersons_list[i]["WORKBOOK"]!=null && physpersons_list[i]["WORKBOOK"] != DBNull.Value && !String.IsNullOrEmpty(physpersons_list[i]["WORKBOOK"].ToString()) && Convert.ToInt32(physpersons_list[i]["WORKBOOK"]) != 0)
                            {
                                new_row["OTK"] = 1;
                            }
                            else
                            {
                                new_row["OTK"] = 0;
                            }
                            if (physpersons_list[i]["WOFEE"] != null && physpersons_list[i]["WOFEE"] != DBNull.Value && !String.IsNullOrEmpty(physpersons_list[i]["WOFEE"].ToString()) && Convert.ToInt32(physpersons_list[i]["WOFEE"]) != 0)
                            {
                                new_row["EXP"] = 1;
                            }
                            else
                            {
                                new_row["EXP"] = 0;
                            }
                            // NRM and NRC are filled only when TAB1 has those columns.
                            if (new_row.Table.Columns.Contains("NRM")) new_row["NRM"] = 0;
                            if (new_row.Table.Columns.Contains("NRC")) new_row["NRC"] = physpersons_list[i]["NRC"];

                            // With a single grid row, that row may be the blank starter row, so it
                            // is filled in place instead of adding a second row.
                            Boolean FEmpty = uGridDocTable.Rows.Count == 1; //if table empty
                            if (FEmpty)
                            {
                                Boolean FTableFieldEmpty = false;
                                // Despite its name, FTableFieldEmpty becomes true when any row has
                                // a non-null value outside RECNO, CODE, CARDCODE and ROWNUM,
                                // meaning the table is in use.
                                foreach (DataRow ROW in TAB1.Rows)
                                {
                                    if (ROW.RowState != DataRowState.Deleted)
                                    {
                                        foreach (DataColumn col in TAB1.Columns)
                                        {
                                            if (col.ColumnName == "RECNO" || col.ColumnName == "CODE" || col.ColumnName == "CARDCODE" || col.ColumnName == "ROWNUM") continue;
                                            if (ROW[col] != DBNull.Value)
                                            {
                                                FTableFieldEmpty = true;
                                                break;
                                            }
                                            
                                        }
                                    }
                                }
                                // Copies the new person into the blank row and skips the add. Once
                                // that row holds data, the check fails for later people and they
                                // are appended as usual.
                                if (!FTableFieldEmpty)
                                {
                                    foreach (DataRow ROW in TAB1.Rows)
                                    {
                                        if (ROW.RowState != DataRowState.Deleted)
                                        {
                                            foreach (DataColumn col in TAB1.Columns)
                                            {
                                                if (col.ColumnName == "RECNO" || col.ColumnName == "CODE" || col.ColumnName == "CARDCODE" || col.ColumnName == "ROWNUM") continue;
                                                currentCollName = col.ColumnName;
                                                ROW[col] = new_row[col.ColumnName];
                                            }
                                        }
                                    }
                                    continue;
                                }                                
                            }

                            TAB1.Rows.Add(new_row);

                        }
                    }
                    finally
                    {
                        // Runs even if building a row throws: push to document, rebind, reattach
                        // the handler, then put the cursor on NUMIDENT of the last grid row.
                        RefreshReportView();
                        uGridDocTable.DataBind();
                        TAB1.RowChanged += TAB1_RowChanged;

                        this.uGridDocTable.ActiveCell = this.uGridDocTable.Rows[uGridDocTable.Rows.Count - 1].Cells["NUMIDENT"];
                    }
                }
            }
        }


        /// <summary>
        /// Копирование выбранных строк 
        /// </summary>
        public void CopyTableRows()
        {

            // Duplicates the active row just below itself, and only when a data row is active.
            if (uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.IsDataRow)
            {
                // Grid position of the copy, used to activate it at the end; with a sort applied
                // it may point to a different row.
                int rowIndex = uGridDocTable.ActiveRow.Index + 1;
                try
                {
                    TAB1.RowChanged -= TAB1_RowChanged;

                    DataRow curRow = ((DataRowView)uGridDocTable.ActiveRow.ListObject).Row;
                    // NewRow raises TableNewRow, which gives the copy its own RECNO and CARDCODE,
                    // so those key columns and CODE and ROWNUM are excluded from the copy.
                    DataRow newRow = TAB1.NewRow();
                    foreach (DataColumn col in curRow.Table.Columns)
                    {
                        if (col.ColumnName == "RECNO" || col.ColumnName == "CODE" || col.ColumnName == "CARDCODE" || col.ColumnName == "ROWNUM") continue;
                        newRow[col] = curRow[col];
                    }

                    // Inserting by DataTable position places the copy right after the source row;
                    // ReCalcTable then renumbers so RECNO follows that order.
                    TAB1.Rows.InsertAt(newRow, TAB1.Rows.IndexOf(curRow) + 1);

                    // Пересчитать таблицу
                    ReCalcTable();

                }
                finally
                {
                    // Push to the document, then rebind, while the handler is still detached;
                    // reattaching last keeps the rebind from echoing changes back.
                    TAB1.RowChanged -= TAB1_RowChanged;
                    RefreshReportView();
                    uGridDocTable.DataBind();
                    TAB1.RowChanged += TAB1_RowChanged;
                }

                // Clearing and re-adding the single sort column forces the grid to re-sort, so the
                // inserted row takes its sorted place. Multi-column sorts are left as they are.
                if (uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Count == 1)
                {
                    UltraGridColumn sortedColumn = uGridDocTable.DisplayLayout.Bands[0].SortedColumns[0];
                    string key = sortedColumn.Key;
                    SortIndicator indicator = sortedColumn.SortIndicator;
                    uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                    uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Add(key, indicator == SortIndicator.Descending);
                }


                this.uGridDocTable.ActiveCell = this.uGridDocTable.Rows[rowIndex].Cells["NUMIDENT"];
            }
        }

        /// <summary>
        /// Редактирование строки в таблице TAB1
        /// </summary>
        public void EditTableRow()
        {
        }


        /// <summary>
        /// Renumbers RECNO in TAB1 as 0, 1, 2, … in DataTable order, skipping deleted rows, so the
        /// values match the index-based numbering ReCalcTable gives document rows. The handler is
        /// detached so these writes are not pushed back as edits.
        /// </summary>
        private void ReCalcTAB1_RECNO()
        {
            TAB1.RowChanged -= TAB1_RowChanged;
            try
            {
                // Saves the grid view state before the renumbering and rebinding.
                _CtrlGrid.SaveView(false, false, true);
                int IND = 0;
                int iRECNO = TAB1.Columns.IndexOf("RECNO");
                foreach (DataRow row in TAB1.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        row[iRECNO] = IND;
                        IND++;
                    }
                }
            }
            finally
            {
                uGridDocTable.DataBind();
            }
            TAB1.RowChanged += TAB1_RowChanged;
        }


        /// <summary>
        /// Renumbers the document's TAB1 rows in place with change tracing and scripts paused, then
        /// renumbers the DataTable to match.
        /// </summary>
        private void ReCalcTable()
        {
            visualDoc.StopTraceChanges();
            bool FScriptAllow = visualDoc.Script.isScriptAllow;
            if (FScriptAllow)
            {
                visualDoc.Script.isScriptAllow = false;
            }

            IDocumentTable Tab1 = visualDoc.GetTable("TAB1");

            // ROWNUM counts 1 to PageRowsCount and then starts again. For example, with 3 lines
            // per page, five rows get 1, 2, 3, 1, 2. A page size of 1 or less gives a plain
            // running count.
            int PageLinesCount = visualDoc.Report.PageRowsCount;
            PropertyInfo rownumInfo = Tab1.GetPropertyByName("ROWNUM");
            PropertyInfo recnoInfo = Tab1.GetPropertyByName("RECNO");

            // If either property is missing the method returns at once. In that case tracing and
            // the script flag are restored, and the DataTable is not renumbered.
            if (rownumInfo == null || recnoInfo == null)
            {
                visualDoc.Script.isScriptAllow = FScriptAllow;
                visualDoc.StartTraceChanges();
                return;
            }

            int rownum = 1;
            int cnt = Tab1.GetRowCount();
            for (int i = 0; i < cnt; i++)
            {
                Tab1.GetRow(i).SetValue(rownumInfo, rownum);
                // RECNO becomes the zero-based document index, matching the 0-based numbering
                // ReCalcTAB1_RECNO writes into TAB1.
                Tab1.GetRow(i).SetValue(recnoInfo, i);
                if (rownum == PageLinesCount && PageLinesCount > 1)              
                    rownum = 1;                
                else
                    rownum++;                
            }

            visualDoc.Script.isScriptAllow = FScriptAllow;

            // The script flag is restored before the DataTable renumbering, and tracing resumes
            // only after it.
            this.ReCalcTAB1_RECNO();
            visualDoc.StartTraceChanges();
        }

        /// <summary>
        /// Удалить выбранные строки из таблицы 
        /// </summary>
        public void DeleteTableRow()
        {
            // Leaving edit mode first commits the pending cell so it is not lost when rows are
            // deleted.
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);

            int FIdx = 0;
            // Rows to delete are keyed by RECNO, so a row reached through the active row, a
            // selected cell and a selected row is counted once.
            Dictionary<long, DataRow> rows = new Dictionary<long, DataRow>();
            SelectedCellsCollection cells = this.uGridDocTable.Selected.Cells;
            SelectedRowsCollection sel_rows = this.uGridDocTable.Selected.Rows;
            // A non-data active row (such as a header) cancels the whole delete.
            if (uGridDocTable.ActiveRow != null)
            {
                if (!uGridDocTable.ActiveRow.IsDataRow)
                {
                    return;
                }
                DataRow row = ((DataRowView)uGridDocTable.ActiveRow.ListObject).Row;
                rows.Add(Convert.ToInt64(row["RECNO"]), row);
                // FIdx ends as the smallest grid index among the targets and is where the
                // selection lands afterwards; with no active row it stays 0.
                FIdx = uGridDocTable.ActiveRow.Index;
            }
            foreach (UltraGridCell cell in cells)
            {
                DataRow row = ((DataRowView)cell.Row.ListObject).Row;
                long NRECNO = Convert.ToInt64(row["RECNO"]);
                if (!rows.ContainsKey(NRECNO))
                {
                    rows.Add(NRECNO, row);
                    if (cell.Row.Index < FIdx)
                    {
                        FIdx = cell.Row.Index;
                    }
                }
            }

            foreach (UltraGridRow g in sel_rows)
            {
                DataRow row = ((DataRowView)g.ListObject).Row;
                long NRECNO = Convert.ToInt64(row["RECNO"]);
                if (!rows.ContainsKey(NRECNO))
                {
                    rows.Add(NRECNO, row);
                    if (g.Index < FIdx)
                    {
                        FIdx = g.Index;
                    }
                }
            }

            IDocumentTable Tab1 = visualDoc.GetTable("TAB1");

            // Nothing is removed unless there are targets and the user confirms.
            if (rows.Count > 0 && mnthPersMain.AskForDelete())
            {
                foreach (KeyValuePair<long, DataRow> r in rows)
                {
                    // The last remaining grid row is never removed; its cells are cleared instead.
                    // Setting currentCollName before each write makes the attached handler copy
                    // only that cleared column into the matching document row.
                    if (uGridDocTable.Rows.Count == 1)
                    {
                        foreach (DataColumn col in TAB1.Columns)
                        {
                            if (col.ColumnName == "RECNO" || col.ColumnName == "CARDCODE" || col.ColumnName == "CODE") continue;
                            currentCollName = col.ColumnName;
                            r.Value[col] = System.DBNull.Value;
                        }
                        continue;
                    }
                    int RECNO = Convert.ToInt32(r.Key);
                    int Cnt = Tab1.GetRowCount();
                    // Removes the document row explicitly because the change handler ignores
                    // deletions; the DataRow is deleted only if a document row with that RECNO was
                    // found.
                    IDocumentRow drow = GetDocumentRow(RECNO, Cnt, Tab1);
                    if (drow != null)
                    {
                        Tab1.RemoveRow(drow.RowIndex);
                        r.Value.Delete();
                    }
                }
                
                //запомнить информацию о сортировке
                Dictionary<string, bool> sortedColumns = new Dictionary<string, bool>();
                foreach (UltraGridColumn colUg in uGridDocTable.DisplayLayout.Bands[0].SortedColumns)
                {
                    sortedColumns.Add(colUg.Key, colUg.SortIndicator == SortIndicator.Descending);
                }
                uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                ReCalcTable();
                //восстановить информацию о сортировке
                if (sortedColumns.Count > 0)
                {
                    foreach (KeyValuePair<string, bool> item in sortedColumns)
                    {
                        uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Add(item.Key, item.Value);
                    }
                }
                
                uGridDocTable.Selected.Rows.Clear();

                // Clamps the new selection into the shrunken grid. For example, deleting grid rows
                // 2 and 3 out of 4 leaves 2 rows, so FIdx 2 becomes 1; an empty grid yields 0.
                if (FIdx > uGridDocTable.Rows.Count - 1)
                {
                    FIdx = uGridDocTable.Rows.Count - 1;
                    if (FIdx < 0)
                    {
                        FIdx = 0;
                    }
                }
                uGridDocTable.Selected.Rows.Add(uGridDocTable.Rows[FIdx]);
                uGridDocTable.ActiveRow = uGridDocTable.Selected.Rows[0];
                uGridDocTable.ActiveRowScrollRegion.ScrollRowIntoView(uGridDocTable.ActiveRow);
                uGridDocTable.Refresh();
            }
        }

        #endregion Indani


        /// <summary>
        /// Вычисление всех итоговых значений и заполнение их в документ
        /// </summary>
        public void CalcDocument()
        {
            // All totals come from ReCalcE0406SumNarah.
            ReCalcE0406SumNarah();
        }
        /// <summary>
        /// Установить фокус на таблицу
        /// </summary>
        public void SetFocus()
        {
            this.uGridDocTable.Focus();
        }

        /// <summary>
        /// Проверка ЭФ по таблице физлиц
        /// </summary>
        public void CheckDocument()
        {
            // Walks TAB1 from the last row to the first and inserts each error at the head of the
            // list, so errors from earlier rows end up above later ones.
            for (int i = TAB1.Rows.Count - 1; i >= 0; i--)
            {
                // The limit is checked once per row, before its three name fields are tested.
                if (visualDoc.ErrorInfoList.Count > 99)
                {
                    break;
                }
                if (TAB1.Rows[i].RowState != DataRowState.Deleted)
                {
                    // A non-empty result from CheckFIO means the value failed. The message uses
                    // NUMIDENT, LN and the column caption, and the line number is the 1-based
                    // DataTable index that ErrorListSelectedIndexChanged expects.
                    if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["LN"].ToString())))
                    {
                        visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("LN", string.Format(MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(),
                            TAB1.Rows[i]["LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption), i + 1));
                    }
                    if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["NM"].ToString())))
                    {
                        visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("NM", string.Format(MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(),
                            TAB1.Rows[i]["LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption), i + 1));
                    }
                    if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["FTN"].ToString())))
                    {
                        visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("FTN", string.Format(MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(),
                            TAB1.Rows[i]["LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption), i + 1));
                    }
                }
            }
        }

        /// <summary>
        /// Обработка выбора строки с ошибкой
        /// </summary>
        /// <param name="field_name">Имя ячейки-заголовка таблицы</param>
        /// <param name="line">Номер строки в таблице формы</param>
        public void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
            // The line is turned into a RECNO and the grid row is found by that RECNO, because
            // sorting can put grid rows in a different order from TAB1. Lines out of range or
            // pointing at a deleted row are ignored.
            if (line.HasValue && TAB1.Rows.Count >= line.Value && TAB1.Rows[line.Value - 1].RowState != DataRowState.Deleted)
            {
                long recno = Convert.ToInt64(TAB1.Rows[line.Value - 1]["RECNO"]);
                bool foundFl = false;
                foreach (UltraGridRow g in uGridDocTable.Rows)
                {
                    if (Convert.ToInt64(g.Cells["RECNO"].Value) == recno)
                    {
                        foreach (UltraGridCell cell in g.Cells)
                        {
                            // Activates the cell whose column key equals field_name; if no column
                            // matches, the active cell is left unchanged.
                            if (cell.Column.Key.Equals(field_name))
                            {
                                uGridDocTable.ActiveCell = cell;
                                foundFl = true;
                                break;
                            }
                        }
                        if (foundFl) break;
                    }
                }
            }
        }


        #region

        private void uGridDocTable_Error(object sender, ErrorEventArgs e)
        {
            // Only data-type errors get their message replaced with the fixed text; other error
            // kinds keep their own.
            if (e.ErrorType == Infragistics.Win.UltraWinGrid.ErrorType.Data)
            {
                e.ErrorText = "Неправильний формат даних";
            }
        }

        #endregion

        #region IDocEFormOperation Members


        public bool FormVisible
        {
            get
            {
                return this.Visible;
            }
            // Showing the form turns on its menu and hiding it turns the menu off, so visibility
            // and menu state change together.
            set
            {
                this.Visible = value;
                if (Visible)
                {
                    ActivateEFormMenu();
                }
                else
                {
                    DeactivateEFormMenu();
                }
            }
        }

        public void SortTableRows()
        {
        }

        #endregion
    }
}
