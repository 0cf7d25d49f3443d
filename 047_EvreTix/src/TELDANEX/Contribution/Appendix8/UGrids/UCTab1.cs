/*
 * A WinForms user control edits a document's TAB1 table of persons as a grid and keeps two copies
 * of that data in step. Each person row holds an identification number, three name parts, an
 * action code and period dates. One copy is the ADO.NET DataTable TAB1 bound to the grid, the
 * other the document model's IDocumentTable of the same name. CreateEForm builds the control,
 * binds the grid and only then hooks TableNewRow and RowChanged, which copy each added or edited
 * DataRow into the document table by matching RECNO. Adding, copying and deleting rows change the
 * DataTable, then call ReCalcTable to renumber ROWNUM and RECNO in both tables. SaveDoc sends the
 * DataTable changes through ObjHelper and merges the returned rows back, and ReleaseAllEvent ends
 * the control's use by unhooking events and dropping its document references.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using EvreTix.TELDANEX.MothlyPersonification;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.Utl;
using DataRow=System.Data.DataRow;
using DataRowView=System.Data.DataRowView;
using DataTable=System.Data.DataTable;
using DialogResult=System.Windows.Forms.DialogResult;
using Keys=System.Windows.Forms.Keys;
using UltraGridUpdateMode=Infragistics.Win.UltraWinGrid.UpdateMode;
using ToolBase=Infragistics.Win.UltraWinToolbars.ToolBase;
using IDocumentTable=MELVILIA.Document.Data.IDocumentTable;
using IDocumentRow=MELVILIA.Document.Data.IDocumentRow;
using PropertyInfo=MELVILIA.Document.MetaInfo.PropertyInfo;
using ErorrInfo=MELVILIA.Report.Document.ErorrInfo;
using VisualDocument=MELVILIA.Document.VisualDocument;

namespace EvreTix.TELDANEX.Contribution.Appendix8.UGrids
{
    /// <summary>
    /// Instances are meant to come from CreateEForm, because the constructor alone leaves docDS,
    /// visualDoc and FDocData null, and every member that reads TAB1 or MAIN would then fail.
    /// </summary>
    public class UCTab1 : UserControl, IDocEFormOperation
    {

        #region Поля

        /// <summary>
        /// Built in CreateEForm from the card's period type and date; used to format identification
        /// numbers and to ask the user before rows are deleted.
        /// </summary>
        private MonthPersMain mnthPersMain;
        /// <summary>
        /// Backing field for ReadOnly; CanEditTableRow returns its inverse.
        /// </summary>
        private bool readOnly = false;

        /// <summary>Контроллер списка документов</summary>
        private GridController _CtrlGrid;

        /// <summary>
        /// Document data given to CreateEForm: it supplies the card code for new rows, the period
        /// for the summary footer and the form part for number formatting, and receives the
        /// checksum after SaveDoc.
        /// </summary>
        private ZDocumentImplData FDocData;
        /// <summary>
        /// Document model whose TAB1 IDocumentTable mirrors the grid's DataTable; it also holds the
        /// error list, the script flag and the page row count.
        /// </summary>
        private VisualDocument visualDoc;
        /// <summary>
        /// DataSet of the document holding the TAB1 and MAIN tables; the grid is bound to its TAB1.
        /// </summary>
        private DataSet docDS;

        /// <summary>
        /// Обработчик события SelectionChanged
        /// Используется для управления меню в главном окне
        /// </summary>
        private MELVILIA.Report.Control.ReportOperationEnabledEventHandler selectionChangedEventHandler = null;
        /// <summary>
        /// sets the editable status of the form
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {               
                readOnly = value;
                // Only a true value changes the layout: the grid switches to whole-row selection,
                // the number and name columns lose their button style and the code and date
                // columns are disabled. Setting false afterwards does not restore any of this.
                if (readOnly)
                {
                    uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["CD"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["END_DT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
            }
        }

        /// <summary>
        /// Индикатор режима автоматического пересчета
        /// </summary>
        public bool AutoCalcDocument
        {
            // Forwards to the document's script flag; ReCalcTable turns the flag off while
            // renumbering and then puts back the saved state.
            get { return visualDoc.Script.isScriptAllow; }
            set { visualDoc.Script.isScriptAllow = value; }
        }
        /// <summary>
        /// Both tables are looked up by name on each access, so they throw once ReleaseAllEvent has
        /// set docDS to null.
        /// </summary>
        public DataTable TAB1 { get { return docDS.Tables["TAB1"]; } }
        public DataTable MAIN { get { return docDS.Tables["MAIN"]; } }
        #endregion
        public UCTab1()
        {
            InitializeComponent();  
          
            // The controller wraps the grid for filtering, search and saving the grid view.
            _CtrlGrid = new GridController(uGridDocTable);         
            Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.Registration, this);
        }
        
      
        public void SetControls(Action<Control.ControlCollection> setControls)
        {
        }
        
        /// <summary>
        /// Управляет видимостью формы
        /// </summary>
        public bool FormVisible
        {
            get { return Visible; }
            set
            {
                Visible = value;

                // Showing the control makes the search tools visible and enabled; hiding it hides
                // them again.
                if (Visible)
                    ActivateEFormMenu();
                else
                    DeactivateEFormMenu();
            }
        }

        #region Общие методы работы с документом

        /// <summary>
        /// Очищает все данные в документе без удаления сущностей.
        /// Вызывается при создании нового документа или удалении всех переменных из документа.
        /// </summary>
        public void ClearDocument()
        {
            // The document table is emptied first and the loop below deletes the DataTable rows.
            // RowChanged sees only Delete actions here, which it does not handle, so the document
            // table stays empty until the new row is added.
            visualDoc.GetTable("TAB1").Clear();
            int a = 0;
            // Delete removes a row added since the last AcceptChanges at once, so the next row
            // slides into index a and the index is not advanced. An unchanged or modified row
            // stays in the collection marked Deleted, so the index moves on. Example: rows [Added,
            // Unchanged, Added]: index 0 is removed, index 0 is now the Unchanged row and is
            // marked (a becomes 1), index 1 is removed, and one Deleted row remains.
            while (a < TAB1.Rows.Count)
            {
                bool b = false;
                if (TAB1.Rows[a].RowState == DataRowState.Added) { b = true; }
                TAB1.Rows[a].Delete();
                if (!b) { a++; }
            }
            // One blank row is added back so the grid has a row to edit. NewRow raises
            // TableNewRow, which gives the row a RECNO and the card code, and Rows.Add raises
            // RowChanged, which appends it to the emptied document table.
            DataRow r = TAB1.NewRow();
            r["ROWNUM"] = 1;
            TAB1.Rows.Add(r);

            // MAIN keeps its key and system columns (RECNO, CARDCODE, CODE, FORM_TYPE, PK, KR, SK,
            // ID_OUT, PAGE_NUM), and every other column of its first row becomes DBNull; with no
            // MAIN row nothing is cleared.
            if (MAIN.Rows.Count > 0)
            {
                foreach (DataColumn c in MAIN.Columns)
                {
                    if (c.ColumnName != "RECNO" && c.ColumnName != "CARDCODE" && c.ColumnName != "CODE"
                        && c.ColumnName != "FORM_TYPE" && c.ColumnName != "PK" && c.ColumnName != "KR"
                        && c.ColumnName != "SK" && c.ColumnName != "ID_OUT" && c.ColumnName != "PAGE_NUM")
                        MAIN.Rows[0][c] = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Обновляет отчет документа.
        /// Вызывается при необходимости перерисовки формы.
        /// </summary>
        public void RefreshDocument()
        {
            // Invalidate(false) marks the control for repaint without its child controls, and
            // Update paints it at once.
            Invalidate(false);
            Update();
        }

        /// <summary>
        /// Устанавливает обратный вызов при активации клетки отчета
        /// </summary>
        /// <param name="operation_enabled_delegate">Обработчик события</param>
        public void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            // The as cast yields null for a delegate of any other type, and combining or removing
            // null leaves the handler list as it was.
            selectionChangedEventHandler += operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
        }

        /// <summary>
        /// Удаляет обратный вызов при активации клетки отчета
        /// </summary>
        /// <param name="operation_enabled_delegate">Обработчик события</param>
        public void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler -= operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
        }
        /// <summary>
        /// Сохранить временные данные в документ
        /// Вызывается перед сохранением документа
        /// </summary>
        public void PostDocumentData()
        {
            // MAIN changes are written into the document model only when its first row is
            // Modified; at least one MAIN row must exist here.
            if (MAIN.Rows[0].RowState == DataRowState.Modified)
            {
                var objConvertor = new VisualDocDSConverter(visualDoc);
                objConvertor.SetDS("MAIN", docDS);
            }
            // Edit mode is left, then the pending grid row is committed, so the last typed value
            // reaches TAB1 before the save.
            uGridDocTable.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            uGridDocTable.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow);
        }

        public void RefreshSysFields(DataSet ds)
        {
            // Copies, by column name, every column of the first row of ds's first table that MAIN
            // also has; ds must have at least one row. When MAIN is empty a row is added first, so
            // the copy lands in MAIN's first row.
            DataRow dr = ds.Tables[0].Rows[0];
            DataRow dr2;
            if (MAIN.Rows.Count < 1)
            {
                dr2 = MAIN.NewRow();
                MAIN.Rows.Add(dr2); 
            }
            else { dr2 = MAIN.Rows[0]; }
            foreach (DataColumn c in ds.Tables[0].Columns)
                if (MAIN.Columns.Contains(c.ColumnName))
                    dr2[c.ColumnName] = dr[c.ColumnName];
        }       
       
        public void OpenCellDictionary()
        {
        }
        #endregion

        #region операции для тела формы
       
      
        /// <summary>
        /// Open selected by user records from dictionary (physpersons)
        /// </summary>
        public void AddTableRow()
        {
            // New rows go right under the active row; an active row is required, since its index
            // is read without a check.
            int currPos = this.uGridDocTable.ActiveRow.Index + 1;          
            DataTable coll = TAB1.GetChanges();
       
            // The directory picker returns the chosen person records as field-name dictionaries;
            // an empty list leaves the table unchanged.
            List<Dictionary<string, object>> selectedRecords = FormZvitSpr.GetRecords("physpersons", new List<string>());           
            if (selectedRecords.Count > 0)
            {                
                // Records are taken from last to first and each is inserted at the same position,
                // so they end up in the picked order. Example: picks A, B, C with currPos 2: C
                // goes to 2, B to 2 pushing C to 3, then A to 2, giving A, B, C at 2..4. Each
                // NewRow raises TableNewRow, which sets RECNO from the active row.
                for (int i = selectedRecords.Count - 1; i >= 0; i--)
                {                  
                    DataRow newRow = TAB1.NewRow();
                    // Names are stored in upper case and a DBNull name becomes an empty string;
                    // FormatINN is told whether the form part is 1.
                    newRow["NUMIDENT"] = mnthPersMain.FormatINN(selectedRecords[i]["NUM"].ToString(), FDocData.FTmpl.FormPart == 1).ToUpper();
                    newRow["LN"] = selectedRecords[i]["LASTNAME"] == DBNull.Value ? string.Empty : selectedRecords[i]["LASTNAME"].ToString().ToUpper();
                    newRow["NM"] = selectedRecords[i]["FIRSTNAME"] == DBNull.Value ? string.Empty : selectedRecords[i]["FIRSTNAME"].ToString().ToUpper();
                    newRow["FTN"] = selectedRecords[i]["MIDDLENAME"] == DBNull.Value ? string.Empty : selectedRecords[i]["MIDDLENAME"].ToString().ToUpper();

                    // When the grid shows one row and that row holds nothing beyond RECNO, CODE,
                    // CARDCODE and ROWNUM, the first record handled fills that row instead of
                    // adding one. Later records find data there and are inserted before it at the
                    // lowered position.
                    if (this.uGridDocTable.Rows.Count == 1)
                    {
                        bool dataExist = false;
                        foreach (DataRow r in TAB1.Rows)
                        {
                            if (r.RowState != DataRowState.Deleted)
                            {
                                foreach (DataColumn c in TAB1.Columns)
                                {
                                    if (c.ColumnName != "RECNO" && c.ColumnName != "CODE" && c.ColumnName != "CARDCODE" && c.ColumnName != "ROWNUM" && r[c] != DBNull.Value)
                                    {
                                        dataExist = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (!dataExist)
                        {
                            foreach (DataRow r in TAB1.Rows)
                            {
                                if (r.RowState != DataRowState.Deleted)
                                {
                                    foreach (DataColumn c in TAB1.Columns)
                                    {
                                        if (c.ColumnName != "RECNO" && c.ColumnName != "CODE" && c.ColumnName != "CARDCODE" && c.ColumnName != "ROWNUM")
                                        {
                                            // currentCollName is set before each assignment so the
                                            // RowChanged handler copies just that one column into
                                            // the document row.
                                            currentCollName = c.ColumnName;
                                            r[c] = newRow[c.ColumnName];
                                        }
                                    }
                                }
                            }
                            // The filled row sits one place above the computed position, so the
                            // position moves back by one. Example: one blank row at index 0 gives
                            // currPos 1, then 0, and the active cell lands on that row.
                            currPos--;
                        }
                        else { TAB1.Rows.InsertAt(newRow, currPos); }
                    }
                    else { TAB1.Rows.InsertAt(newRow, currPos); }
                }
                // Renumbering runs once after all inserts, then focus goes to the identification
                // number cell of the row at currPos.
                ReCalcTable();
                uGridDocTable.ActiveCell = this.uGridDocTable.Rows[currPos].Cells["NUMIDENT"];
            }
        }

        /// <summary>
        /// Пересчитывает поля RECNO в table.
        /// </summary>
        /// 
        private void ReCalcTAB1_RECNO()
        {
            // The handler is detached so that rewriting RECNO here is not copied into the
            // document, whose RECNO ReCalcTable has just set. The grid is unbound for the pass and
            // rebound in finally, which also reapplies the column layout.
            TAB1.RowChanged -= TAB1_RowChanged;
            try
            {              
                uGridDocTable.DataSource = null;                
                int recNo = 0;
                int collIndex = TAB1.Columns.IndexOf("RECNO");
                // Deleted rows are skipped, so the remaining rows get 0, 1, 2 and so on in
                // DataTable order, matching the values ReCalcTable gives the document rows when
                // both tables hold the rows in the same order.
                foreach (DataRow dr in TAB1.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        dr[collIndex] = recNo;
                        recNo++;
                    }
                }
            }
            finally
            {  
                uGridDocTable.DataSource = TAB1;
                uGridDocTable.DataBind();
                RefreshGridLayout(this);                
            }
            TAB1.RowChanged += TAB1_RowChanged;
        }

        /// <summary>
        /// Пересчитывает поля ROWNUM и RECNO в table.
        /// </summary>
        private void ReCalcTable()
        {
            // Change tracking is paused and the script flag is saved and switched off while
            // numbers are written, then both are restored after the loop.
            visualDoc.StopTraceChanges();
            bool autoCalcState = visualDoc.Script.isScriptAllow;
            if (autoCalcState) { visualDoc.Script.isScriptAllow = false; }
            IDocumentTable table = visualDoc.GetTable("TAB1");
            int PageCount = visualDoc.Report.PageRowsCount;

            PropertyInfo pi_pagenum = table.GetPropertyByName("ROWNUM");
            PropertyInfo pi_recno = table.GetPropertyByName("RECNO");

            // Without either property nothing is renumbered.
            if (pi_pagenum == null) return;
            if (pi_recno == null) return;

            int current_num = 1;
            int row_count = table.GetRowCount();

            // ROWNUM counts 1..PageCount and starts again at 1 after each full page, while RECNO
            // is the row index. Example: PageCount 3 and 7 rows give ROWNUM 1,2,3,1,2,3,1 and
            // RECNO 0..6; with PageCount 0 or 1 ROWNUM simply runs 1..7.
            for (int i = 0; i < row_count; i++)
            {
                table.GetRow(i).SetValue(pi_pagenum, current_num);
                table.GetRow(i).SetValue(pi_recno, i);
                if (current_num == PageCount && PageCount > 1)
                {
                    current_num = 1;
                }
                else
                {
                    current_num++;
                }
            }
            visualDoc.Script.isScriptAllow = autoCalcState;
            // The DataTable's RECNO is then renumbered to match and the grid is rebound.
            ReCalcTAB1_RECNO();
            visualDoc.StartTraceChanges();
        }

        public void CopyTableRows()
        {
            // Acts only when the active row is a data row; otherwise nothing is copied.
            if (this.uGridDocTable.ActiveRow != null && this.uGridDocTable.ActiveRow.IsDataRow)
            {
                int currPos = this.uGridDocTable.ActiveRow.Index + 1;

                {
                    try
                    {
                        DataRow currow = ((DataRowView)this.uGridDocTable.ActiveRow.ListObject).Row;
                        DataRow newRow = TAB1.NewRow();
                        // Every column except RECNO, CODE, CARDCODE and ROWNUM is copied;
                        // TableNewRow has already set the copy's RECNO from the active row and its
                        // card code.
                        foreach (DataColumn c in currow.Table.Columns)
                        {
                            if (c.ColumnName != "RECNO" && c.ColumnName != "CODE" && c.ColumnName != "CARDCODE" && c.ColumnName != "ROWNUM") newRow[c] = currow[c];
                        }
                        // The copy goes right after the source row in DataTable order, which can
                        // differ from the grid order when the grid is sorted. Rows.InsertAt raises
                        // RowChanged, which inserts the copy into the document.
                        TAB1.Rows.InsertAt(newRow, TAB1.Rows.IndexOf(currow) + 1);
                        TAB1.RowChanged -= TAB1_RowChanged;
                        ReCalcTable();
                    }
                    finally
                    {
                        this.uGridDocTable.DataBind();
                        // Removing and then adding the handler leaves exactly one subscription,
                        // whether or not ReCalcTable got as far as re-adding it.
                        TAB1.RowChanged -= TAB1_RowChanged;
                        TAB1.RowChanged += TAB1_RowChanged;
                    }
                }
                // With exactly one sorted column, the sort is cleared and set again with the same
                // direction so the grid sorts again with the inserted row.
                if (this.uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Count == 1)
                {
                    Infragistics.Win.UltraWinGrid.UltraGridColumn c = this.uGridDocTable.DisplayLayout.Bands[0].SortedColumns[0];
                    string key = c.Key;
                    Infragistics.Win.UltraWinGrid.SortIndicator s = c.SortIndicator;
                    this.uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                    this.uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Add(key, s == Infragistics.Win.UltraWinGrid.SortIndicator.Descending);
                }
                // Focus goes to the grid row just below the source row's grid index.
                uGridDocTable.ActiveCell = this.uGridDocTable.Rows[currPos].Cells["NUMIDENT"];
            }
        }

        /// <summary>
        /// Отображает окно редактирование выбранной строки.
        /// Недоступно, если документ открыт только для чтения.
        /// </summary>
        public void EditTableRow()
        {
            
        }

        /// <summary>
        /// Удаляет выбранную строку из таблицы
        /// </summary>
        public void DeleteTableRow()
        {
            // A pending grid edit is committed first so the rows collected below hold their latest
            // values.
            uGridDocTable.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow);

            int curPos = 0;
            bool needReCalc = false;

            List<DataRow> rowsForDelete = new List<DataRow>();
            Infragistics.Win.UltraWinGrid.SelectedCellsCollection selectedCells = uGridDocTable.Selected.Cells;
            Infragistics.Win.UltraWinGrid.SelectedRowsCollection selectedRows = uGridDocTable.Selected.Rows;

            // The active row, the rows of selected cells and the selected rows are gathered
            // without duplicates; if the active row is not a data row, nothing is deleted.
            if (uGridDocTable.ActiveRow != null)
            {
                if (!uGridDocTable.ActiveRow.IsDataRow) return;
                rowsForDelete.Add(((DataRowView)uGridDocTable.ActiveRow.ListObject).Row);
                curPos = uGridDocTable.ActiveRow.Index;
            }

            foreach (Infragistics.Win.UltraWinGrid.UltraGridCell c in selectedCells)
            {
                DataRow r = ((DataRowView)c.Row.ListObject).Row;
                if (!rowsForDelete.Contains(r))
                {
                    rowsForDelete.Add(r);
                }
            }
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in selectedRows)
            {
                DataRow row = ((DataRowView)r.ListObject).Row;
                if (!rowsForDelete.Contains(row))
                {
                    rowsForDelete.Add(row);
                }
            }
            IDocumentTable table = visualDoc.GetTable("TAB1");

            // Deletion goes ahead only when there is a row to delete and the user confirms it.
            if (rowsForDelete.Count > 0 &&  mnthPersMain.AskForDelete())
            {
                foreach (DataRow row in rowsForDelete)
                {
                    // When the grid shows a single row it is blanked instead of deleted, keeping
                    // RECNO, CARDCODE and CODE, so the table keeps one row; ROWNUM is cleared too
                    // and refilled by ReCalcTable. The method returns right after, so later rows
                    // in the list are not handled.
                    if (this.uGridDocTable.Rows.Count == 1)
                    {
                        foreach (DataColumn c in TAB1.Columns)
                        {
                            if (c.ColumnName != "RECNO" && c.ColumnName != "CARDCODE" && c.ColumnName != "CODE")
                            {
                                currentCollName = c.ColumnName;
                                row[c] = DBNull.Value;
                            }
                        }
                        ReCalcTable();
                        return;
                    }
                    else
                    {
                        // Otherwise the document row with the same RECNO is removed and the
                        // DataRow is marked Deleted; a row with no matching document row is left
                        // in place.
                        int recno = Convert.ToInt32(row["RECNO"]);
                        int row_count = table.GetRowCount();
                        IDocumentRow docRow = GetDocumentRow(recno, row_count, table);
                        if (docRow != null)
                        {
                            table.RemoveRow(docRow.RowIndex);
                            row.Delete();
                            needReCalc = true;
                        }
                    }
                }

                if (needReCalc)
                {
                    ReCalcTable();
                }

                this.uGridDocTable.Selected.Rows.Clear();
                // Selection moves to the row at the old active index, clamped to the last row.
                // Example: deleting the last of five rows at index 4 leaves four rows, so index 3
                // is selected and scrolled into view.
                if (curPos > this.uGridDocTable.Rows.Count - 1)
                {
                    curPos = this.uGridDocTable.Rows.Count - 1;
                    if (curPos < 0) curPos = 0;
                }
                this.uGridDocTable.Selected.Rows.Add(this.uGridDocTable.Rows[curPos]);
                this.uGridDocTable.ActiveRow = this.uGridDocTable.Selected.Rows[0];
                this.uGridDocTable.ActiveRowScrollRegion.ScrollRowIntoView(this.uGridDocTable.ActiveRow);
                this.uGridDocTable.Refresh();
            }
        }
        #endregion

        #region Общие методы работы с формой ввода

        /// <summary>
        /// Метод рассчет всех полей документа.
        /// </summary>
        public void CalcDocument()
        {

        }

        public void CheckDocument()
        {
            // Rows are walked from last to first and each error is inserted at the front of the
            // document's error list, so errors end up ordered by row, and within a row as FTN, NM,
            // LN. The line number i + 1 is the 1-based index into TAB1.Rows, counting Deleted
            // rows, which ErrorListSelectedIndexChanged reads back.
            for (int i = TAB1.Rows.Count - 1; i >= 0; i--)
            {
                if (TAB1.Rows[i].RowState != DataRowState.Deleted)
                {
                    // A null or empty result from CheckFIO means the name is accepted; any other
                    // text flags the field. The message is built from the row's NUMIDENT and LN
                    // values and the grid caption of the flagged column.
                    if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["LN"].ToString())))
                        visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("LN", string.Format(MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(), TAB1.Rows[i]["LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption), i + 1));

                    if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["NM"].ToString())))
                        visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("NM", string.Format(MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(), TAB1.Rows[i]["LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption), i + 1));

                    if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["FTN"].ToString())))
                        visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("FTN", string.Format(MonthPers.NoCyrillicFIO, TAB1.Rows[i]["NUMIDENT"].ToString(), TAB1.Rows[i]["LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption), i + 1));
                }
            }
            
        }

        /// <summary>
        /// Устанавливает фокус на таблице
        /// </summary>
        public void SetFocus()
        {
            uGridDocTable.Focus();
        }

        /// <summary>
        /// Метод, вызываемый при выборе пользователем строки списка ошибок
        /// </summary>
        /// <param name="field_name">Имя поля</param>
        /// <param name="line">Номер записи (строки)</param>
        public void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
            // line is the 1-based TAB1.Rows index written by CheckDocument; nothing happens when
            // it is null, larger than the row count, or points at a Deleted row.
            if (line != null && TAB1.Rows.Count >= line.Value && TAB1.Rows[line.Value - 1].RowState != DataRowState.Deleted)
            {
                Int64 recNo = Convert.ToInt64(TAB1.Rows[line.Value - 1]["RECNO"]);
                bool found = false;
                // The grid row is found by RECNO rather than by index because sorting can reorder
                // the grid. The cell whose column key equals field_name becomes active, and the
                // first match ends the search.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.uGridDocTable.Rows)
                {
                    if (Convert.ToInt64(row.Cells["RECNO"].Value) == recNo)
                    {
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in row.Cells)
                        {
                            if (cell.Column.Key.Equals(field_name))
                            {
                                uGridDocTable.ActiveCell = cell;
                                found = true;
                                break;
                            }
                        }
                        if (found) return;
                    }
                }
            }
        }

        public int SetPageCount
        {
            set
            {

            }
        }
        public void SortTableRows()
        {
           
        }
        #endregion
        #region Общие методы работы с объектом документа

        /// <summary>
        /// Сохраняет данные в базе
        /// Вызывается перед сохранением переменных и данных документа в базе
        /// </summary>
        public bool SaveDoc()
        {
            // GetChanges returns null when TAB1 has no added, modified or deleted rows, and then
            // nothing is sent.
            bool RetVal = true;
            DataTable doc_table = TAB1.GetChanges();

            if (doc_table != null)
            {
                // The changed rows go to ObjHelper, and the table it returns is merged back into
                // TAB1.
                doc_table = ObjHelper.GetAppendix8.UpdateTab1_TAB1(doc_table);
                DataColumn[] oldPK = TAB1.PrimaryKey;
                // Both tables are keyed on RECNO for the merge, so each returned row overwrites
                // the TAB1 row with the same RECNO. AcceptChanges first drops deleted rows and
                // clears row states; after the old key is restored, the second AcceptChanges keeps
                // merged values from counting as changes at the next save.
                TAB1.PrimaryKey = new DataColumn[] { TAB1.Columns["RECNO"] };
                doc_table.PrimaryKey = new DataColumn[] { doc_table.Columns["RECNO"] };
                TAB1.AcceptChanges();
                TAB1.Merge(doc_table);
                TAB1.PrimaryKey = oldPK;
                TAB1.AcceptChanges();
                RetVal = true;
                doc_table.Dispose();
                doc_table = null;
            }
            DataTable main_table = MAIN.GetChanges();
            if (main_table != null)
            {
                // MAIN changes are sent and then accepted locally, without merging anything back.
                ObjHelper.GetAppendix8.UpdateTab1_MAIN(main_table);
                MAIN.AcceptChanges();
                RetVal = true;
                main_table.Dispose();
                main_table = null;
            }
            if (RetVal)
            {
                // After a save the checksum is recomputed over the document model and stored as a
                // decimal in FCtrlSum.
                FDocData.FCtrlSum = Convert.ToDecimal(CRC32VD.ComputeDocumentCheckSum(visualDoc));
            }
            return RetVal;
        }
        public void ReleaseAllEvent()
        {

            // When the grid shows a single row holding nothing beyond the key columns and MAIN has
            // a card code, the stored TAB1 and MAIN records for that card code are deleted through
            // ObjHelper.
            if (this.uGridDocTable.Rows.Count == 1)
            {
                bool dataExist = false;
                foreach (DataRow r in TAB1.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        foreach (DataColumn c in TAB1.Columns)
                        {
                            if (c.ColumnName != "RECNO" && c.ColumnName != "CARDCODE" && c.ColumnName != "ROWNUM" && c.ColumnName != "CODE" && r[c] != DBNull.Value)
                            {
                                dataExist = true;
                                break;
                            }
                        }
                    }
                }
                if (!dataExist && MAIN.Rows[0]["CARDCODE"] != DBNull.Value)
                {
                    long cardCode = Convert.ToInt64(MAIN.Rows[0]["CARDCODE"]);
                    ObjHelper.GetAppendix8.DeleteTab1ByCardCode(cardCode, 8063);
                    ObjHelper.GetAppendix8.DeleteMAINByCardCode(cardCode, 8063);
                }
            }

            Delegate.RemoveAll(selectionChangedEventHandler, selectionChangedEventHandler);
            // Setting the field to null drops every callback added through SetCallBackChanged.
            selectionChangedEventHandler = null;

            // The table events are unhooked and the references cleared, so this must be the last
            // call on the control: TAB1, MAIN and the handlers would dereference null afterwards.
            TAB1.TableNewRow -= TAB1_TableNewRow;
            TAB1.RowChanged -= TAB1_RowChanged;
            docDS = null;
            visualDoc = null;
            FDocData = null;        
            _CtrlGrid.SaveView();
        }
        public void RefreshView()
        {
        }

        public void UpdateMenu()
        {
            // Each tool is looked up by name and skipped when the main window has none by that
            // name. The add, del, copy, export, set_sign_reestr and recalculation tools are
            // disabled, row adding, row copying, search and check_doc are made available, and the
            // text clipboard tools are hidden.
            ToolBase tol = Client.Globals.MainWindow.GetMenuItemByName("add");
            if (tol != null) tol.SharedProps.Enabled = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (tol != null) tol.SharedProps.Enabled = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (tol != null) tol.SharedProps.Enabled = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (tol != null) tol.SharedProps.Enabled = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (tol != null) tol.SharedProps.Enabled = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (tol != null) tol.SharedProps.Enabled = true;

            tol = Client.Globals.MainWindow.GetMenuItemByName("copy_text");
            if (tol != null) tol.SharedProps.Visible = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("cut_text");
            if (tol != null) tol.SharedProps.Visible = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("paste_text");
            if (tol != null) tol.SharedProps.Visible = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("undo_text");
            if (tol != null) tol.SharedProps.Visible = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tol != null) tol.SharedProps.Enabled = true;

            tol = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tol != null) tol.SharedProps.Enabled = true;

            tol = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (tol != null) tol.SharedProps.Enabled = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (tol != null) tol.SharedProps.Enabled = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (tol != null) tol.SharedProps.Enabled = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("copy_rec");
            if (tol != null)
            {
                tol.SharedProps.Visible = true;
                tol.SharedProps.Enabled = true;
            }

            tol = Client.Globals.MainWindow.GetMenuItemByName("check_doc");
            if (tol != null)
            {
                tol.SharedProps.Visible = true;
            }

            // The filter tool state is then synced through the grid controller.
            if (_CtrlGrid != null) _CtrlGrid.ActualizeFilterState();
        }

        public void FilterOn()
        {
            _CtrlGrid.FilterOn();
        }

        public void FilterOff()
        {
            _CtrlGrid.FilterOff();
        }


        /// <summary>
        /// Returns true when the tool was handled here, which is only find and find_next, and false
        /// so the caller handles any other tool.
        /// </summary>
        public bool DefaultMenuProc(ToolBase tool)
        {
            if (tool.Key.Equals("find"))
            {
                Find();
                return true;
            }
            else if (tool.Key.Equals("find_next"))
            {
                Find_Next();
                return true;
            }
            else
            {
                return false;
            }
        }

        public void Find()
        {
            _CtrlGrid.Search();
        }

        public void Find_Next()
        {
            _CtrlGrid.SearchNext();
        }

        public void DeactivateEFormMenu()
        {
            // Hides the search tools shown while the form is visible, plus RefreshEmpRst.
            ToolBase tol = Client.Globals.MainWindow.GetMenuItemByName("RefreshEmpRst");
            if (tol != null) tol.SharedProps.Visible = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tol != null) tol.SharedProps.Visible = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tol != null) tol.SharedProps.Visible = false;
        }

        public void ActivateEFormMenu()
        {
            ToolBase tol = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tol != null)
            {
                tol.SharedProps.Visible = true;
                tol.SharedProps.Enabled = true;
            }

            tol = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tol != null)
            {
                tol.SharedProps.Visible = true;
                tol.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps recalc_doc, load_doc_data, autocalc_doc and set_sign_reestr disabled, then syncs
        /// the filter state.
        /// </summary>
        public void RefreshEFormMenu()
        {
            ToolBase tol = null;
            tol = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (tol != null)
                tol.SharedProps.Enabled = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (tol != null)
                tol.SharedProps.Enabled = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (tol != null)
                tol.SharedProps.Enabled = false;

            tol = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (tol != null)
                tol.SharedProps.Enabled = false;

            _CtrlGrid.ActualizeFilterState();
        }
        public bool DocFlagsChanged(ref DocFlags docFlags)
        {
            return false;
        }
        public DialogResult? CloseQuery()
        {
            return null;
        }

        public bool CanEditTableRow()
        {
            return !ReadOnly;
        }

        public bool ExportDocument()
        {
            return false;
        }

        #endregion

        #region Создание и открытие формы
        /// <summary>
        /// Создает и возвращает форму ввода документа.
        /// </summary>
        /// <param name="doc_data"></param>
        /// <returns></returns>
        internal static IDocEFormOperation CreateEForm(ZDocumentImplData doc_data)
        {
            // Setup order matters: the document model is loaded and missing RECNO values filled
            // before the DataSet is read and bound. TableNewRow and RowChanged are attached last,
            // so binding and layout copy nothing into the document.
            UCTab1 fm = new UCTab1();
            doc_data.EnableOp = EnableOperations.enDisAllForReg;
            fm.FDocData = doc_data;
            fm.visualDoc = doc_data.GetDocumentInstance();
            var docTable = fm.visualDoc.GetTable("TAB1");
            // A document row without RECNO gets its row index so the value is set before rows are
            // matched by RECNO.
            for (int i = 0; i < docTable.GetRowCount(); i++)
            {
                IDocumentRow docRow = docTable.GetRow(i);
                if (docRow.GetValue("RECNO") == null) docRow.SetValue("RECNO", i);
            }
            fm.docDS = doc_data.GetDocumentDS();
            fm.docDS.AcceptChanges(); // the rows as saved: SaveDoc sends only what the grid changes
            fm.uGridDocTable.DataSource = fm.TAB1;
            fm.uGridDocTable.DataBind();
            // mnthPersMain is built from the card's period type and date.
            fm.mnthPersMain = new MonthPersMain((EPeriodType)fm.FDocData.FCardData.PERTYPE, fm.FDocData.FCardData.PERDATE);
            fm.RefreshGridLayout(fm);
            fm.uGridDocTable.BeginUpdate();
            fm.uGridDocTable.EndUpdate();
            fm.TAB1.TableNewRow += fm.TAB1_TableNewRow;
            fm.TAB1.RowChanged += fm.TAB1_RowChanged;
            return fm;
        }
       
        #endregion
        #region GridControl
       
        /// <summary>
        /// For an added row, RECNO set by TableNewRow chooses the place in the document table: a
        /// RECNO below the document row count inserts there, anything else appends. Example: with 3
        /// document rows, RECNO 2 inserts at index 2 and RECNO 5 appends at index 3. Delete actions
        /// are not handled here.
        /// </summary>
        private void TAB1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add)
            {
                int recNo = Convert.ToInt32(e.Row["RECNO"]);
                IDocumentTable table = visualDoc.GetTable("TAB1");
                int row_count = table.GetRowCount();
                int pos;
                if (recNo < row_count)
                {
                    pos = table.InsertRow(recNo);
                }
                else
                {
                    pos = table.NewRow();
                }
                IDocumentRow docRow = table.GetRow(pos);
                // The document row takes the given RECNO even when appended, until ReCalcTable
                // renumbers; then every non-null column except CARDCODE is copied.
                docRow.SetValue("RECNO", recNo);
                foreach (DataColumn c in TAB1.Columns)
                {
                    if (c.ColumnName != "CARDCODE" && e.Row[c] != DBNull.Value)
                    {                      
                        docRow.SetValue(c.ColumnName, e.Row[c]);
                    }
                }                
            }
            else if (e.Action == DataRowAction.Change)
            {
                // For an edited row the document row is found by RECNO; if none matches, an empty
                // row is appended and used.
                IDocumentTable table = visualDoc.GetTable("TAB1");
                int row_count = table.GetRowCount();
                int recNo = Convert.ToInt32(e.Row["RECNO"]);
                IDocumentRow docRow = GetDocumentRow(recNo, row_count, table);
                if (docRow == null)
                {
                    table.InsertRow(row_count);
                    row_count++;
                    docRow = table.GetRow(row_count - 1);
                }
                // Only the column named by currentCollName is copied, or all columns when it is
                // null or empty; ROWNUM and CARDCODE are never copied here.
                foreach (DataColumn dc in TAB1.Columns)
                {
                    if (currentCollName == dc.ColumnName || string.IsNullOrEmpty(currentCollName))
                    {
                        if (dc.ColumnName != "ROWNUM" && dc.ColumnName != "CARDCODE")
                        {
                            docRow.SetValue(dc.ColumnName, e.Row[dc]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs when TAB1.NewRow is called, before the caller fills the row. A row without RECNO
        /// gets the active grid row's RECNO plus one and the card code. Example: active row RECNO 4
        /// gives 5; with no active row CurrPosition is 0, giving 1.
        /// </summary>
        private void TAB1_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (e.Row["RECNO"] == DBNull.Value)
            {
                int newRecNo = CurrPosition + 1;
                e.Row["RECNO"] = newRecNo;
                e.Row["CARDCODE"] = FDocData.FCardCode;
            }
        }

        /// <summary>
        /// Получает строку документа по указанной позиции в TAB1
        /// Возвращает null, если в документе нет такой позиции
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="doc_row_count"></param>
        /// <param name="doc_table"></param>
        /// <returns></returns>
        private IDocumentRow GetDocumentRow(int pos, int doc_row_count, IDocumentTable doc_table)
        {
            // Linear scan matching RECNO read as a long: document rows without RECNO are skipped,
            // the first match wins, and null means no row has that RECNO.
            for (int i = 0; i < doc_row_count; i++)
            {
                IDocumentRow docRow = doc_table.GetRow(i);
                object recNo = docRow.GetLongValue("RECNO");
                if (recNo != null && Convert.ToInt32(recNo) == pos)
                {
                    return docRow;
                }
            }
            return null;
        }

        /// <summary>
        /// RECNO of the active grid row, or 0 when there is no active row or its RECNO is DBNull.
        /// </summary>
        private int CurrPosition
        {
            get
            {
                int currPos = 0;
                if (this.uGridDocTable.ActiveRow != null && this.uGridDocTable.ActiveRow.Cells["RECNO"].Value != DBNull.Value)
                    currPos = Convert.ToInt32(this.uGridDocTable.ActiveRow.Cells["RECNO"].Value);
                return currPos;
            }
        }

        /// <summary>
        /// Called from CreateEForm and after each rebind in ReCalcTAB1_RECNO. Hides the key
        /// columns, sets captions and order of the visible ones, gives the number and name columns
        /// a button with ActivateOnly cells so they can be focused but not typed into, limits the
        /// number to 10 characters, and ties CD to the hidden drop-down with a one-digit mask and
        /// range 1..4.
        /// </summary>
        private void RefreshGridLayout(UCTab1 frm)
        {
            frm.uGridDocTable.BeginUpdate();
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"].Hidden = true;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["ROWNUM"].Hidden = true;

            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.Caption = "ІПН";
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellButtonAppearance.ImageBackground = Resources.Dots;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].MaxLength = 10;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.VisiblePosition = 2;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption = "Прізвище";
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellButtonAppearance.ImageBackground = Resources.Dots;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.VisiblePosition = 3;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption = "Ім'я";
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellButtonAppearance.ImageBackground = Resources.Dots;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.VisiblePosition = 4;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
           
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption = "По батькові";
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellButtonAppearance.ImageBackground = Resources.Dots;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.VisiblePosition = 5;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CD"].Header.Caption = "Код дії";
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CD"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CD"].ValueList = frm.ultraDropDown1;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CD"].MaskInput = "9";
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CD"].PromptChar = ' ';
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CD"].MinValue = "1";
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CD"].MaxValue = "4";
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["CD"].Header.VisiblePosition = 6;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.Caption = "Початок періоду";
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.VisiblePosition = 7;
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["END_DT"].Header.Caption = "Кінець періоду";
            frm.uGridDocTable.DisplayLayout.Bands[0].Columns["END_DT"].Header.VisiblePosition = 8;
            // A summary on the NUMIDENT column serves as a footer whose text is the period name
            // built from the card's date and type.
            frm.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(string.Empty, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, frm.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"]).DisplayFormat= PeriodInfo.GetPeriodAnsiName(frm.FDocData.FCardData.PERDATE, (EPeriodType)frm.FDocData.FCardData.PERTYPE, true);
            frm.uGridDocTable.EndUpdate();
        }
        /// <summary>
        /// Column of the latest cell update; RowChanged copies only this column to the document, or
        /// every column when it is null, as ClickCellButton sets it after filling a whole row.
        /// </summary>
        string currentCollName = null;
        private void uGridDocTable_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Records the key of each updated cell's column for the RowChanged handler.
            currentCollName = e.Cell.Column.Key;
        }

        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Reports to the callbacks from SetCallBackChanged a flag that is true only for the
            // number and name columns, a constant true, and whether TAB1 has any rows.
            Infragistics.Win.UltraWinGrid.UltraGridColumn column = this.uGridDocTable.ActiveCell.Column;
            bool dictionaryEnabled = column.Key.Equals("NUMIDENT") || column.Key.Equals("LN") || column.Key.Equals("NM") || column.Key.Equals("FTN");
            bool rowsExist = TAB1.Rows.Count > 0;
            MELVILIA.Report.Control.DocOperationEnabledEventArgs args = new MELVILIA.Report.Control.DocOperationEnabledEventArgs(dictionaryEnabled, true, rowsExist);
            selectionChangedEventHandler.Invoke(null, args);
        }

        /// <summary>
        /// Cell text captured when a cell is activated, so deactivation can skip validation when
        /// the value has not changed.
        /// </summary>
        string strCellVal = string.Empty;
        private void uGridDocTable_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            strCellVal = e.Cell.Value.ToString();
        }

        private void uGridDocTable_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validation runs only for data rows whose value changed since activation. An empty
            // number, last name or first name shows a required-field message and stops there;
            // otherwise the number goes to CheckIPN and the three name parts to CheckFIO. The
            // handler only shows messages and does not cancel leaving the cell.
            if (!this.uGridDocTable.ActiveCell.Row.IsDataRow) { return; }
            if (strCellVal.Equals(this.uGridDocTable.ActiveCell.Value.ToString())) { return; }

            if (this.uGridDocTable.ActiveCell.Column.Key.Equals("NUMIDENT") || this.uGridDocTable.ActiveCell.Column.Key.Equals("LN") || this.uGridDocTable.ActiveCell.Column.Key.Equals("NM"))
            {
                if (string.IsNullOrEmpty(this.uGridDocTable.ActiveCell.Text.Trim()))
                {                  
                    MsgBox.Show(string.Format(MonthPers.RequiredField, this.uGridDocTable.ActiveCell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (this.uGridDocTable.ActiveCell.Column.Key.Equals("NUMIDENT"))
            {
                string message;
                bool errorStatus = ZMonthPersValidate.CheckIPN(this.uGridDocTable.ActiveCell.Value.ToString(), out message);
                if (!string.IsNullOrEmpty(message))
                {                    
                    MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (this.uGridDocTable.ActiveCell.Column.Key.Equals("LN") || this.uGridDocTable.ActiveCell.Column.Key.Equals("NM") || this.uGridDocTable.ActiveCell.Column.Key.Equals("FTN"))
            {
                string errorMessage = ZMonthPersValidate.CheckFIO(this.uGridDocTable.ActiveCell.Value.ToString());
                if (!string.IsNullOrEmpty(errorMessage))
                {                 
                    MsgBox.Show(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void uGridDocTable_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            // When the grid is not forcing the exit, the cell stays in edit mode and the grid's
            // own error message is suppressed. For CD the 1..4 message is shown, the cell is
            // cleared and, with currentCollName set to CD, EndEdit commits the row so only the
            // cleared CD reaches the document.
            if (!e.ForceExit)
            {
                e.StayInEditMode = true;
                e.RaiseErrorEvent = false;
                if (this.uGridDocTable.ActiveCell.Column.Key == "CD")
                {
                    MsgBox.Show("Значення поля \"Код дії\" повинно бути числом від 1 до 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                    currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                    ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                }
            }
            else
            {
                e.RaiseErrorEvent = false;
            }
        }

        private void uGridDocTable_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (this.uGridDocTable.ActiveCell == null)
                return;
            Infragistics.Win.UltraWinGrid.UltraGridCell actcell = this.uGridDocTable.ActiveCell;
            string key = actcell.Column.Key;
            // For the number and name columns the directory record is looked up by the row's
            // current number, empty when DBNull. A result with more than one entry fills all four
            // cells in upper case, and currentCollName becomes null so the EndEdit commit copies
            // every column to the document.
            switch (key)
            {
                case "NUMIDENT":
                case "LN":
                case "NM":
                case "FTN":
                    string numident = string.Empty;
                    if (e.Cell.Row.Cells["NUMIDENT"].Value != DBNull.Value)
                    {
                        numident = e.Cell.Row.Cells["NUMIDENT"].Value.ToString();
                    }
                    var physPesson = FormZvitSpr.GetRecord("physpersons", numident);
                    if (physPesson.Count > 1)
                    {
                        actcell.Row.Cells["NUMIDENT"].Value = mnthPersMain.FormatINN(physPesson["NUM"].ToString(), FDocData.FTmpl.FormPart == 1).ToUpper();
                        actcell.Row.Cells["LN"].Value = physPesson["LASTNAME"] == DBNull.Value ? string.Empty : physPesson["LASTNAME"].ToString().ToUpper();
                        actcell.Row.Cells["NM"].Value = physPesson["FIRSTNAME"] == DBNull.Value ? string.Empty : physPesson["FIRSTNAME"].ToString().ToUpper();
                        actcell.Row.Cells["FTN"].Value = physPesson["MIDDLENAME"] == DBNull.Value ? string.Empty : physPesson["MIDDLENAME"].ToString().ToUpper();
                        currentCollName = null;
                        ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                    }
                    break;               
                default:
                    break;
            }
        }

        private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every grid row, and F3 does what clicking the active cell's button
            // does.
            if (e.Control && e.KeyCode == Keys.A)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in this.uGridDocTable.Rows)
                {
                    r.Selected = true;
                }
            }
            if (e.KeyCode == Keys.F3)
            {
                if (this.uGridDocTable.ActiveCell != null)
                {
                    uGridDocTable_ClickCellButton(this.uGridDocTable, new Infragistics.Win.UltraWinGrid.CellEventArgs(this.uGridDocTable.ActiveCell));
                }
            }
        }

        public void ChangeDataDoc()
        {
           
        }


        public UserControl GetUserControl()
        {
            return this;
        }
        public void SaveSortTable()
        {
        }

        #region SortChanged
        Infragistics.Win.UltraWinGrid.UltraGridColumn curSortedColumn = null;
        Infragistics.Win.UltraWinGrid.SortIndicator curSortIndicator;
        /// <summary>
        /// Gives column sorting a third state: when the same column goes from descending back to
        /// ascending, the sort is replaced by ascending order on the hidden CODE column and
        /// tracking restarts. Example: three clicks on one header give ascending, descending, then
        /// CODE order.
        /// </summary>
        private void uGridDocTable_AfterSortChange(object sender, Infragistics.Win.UltraWinGrid.BandEventArgs e)
        {
            if (e.Band.SortedColumns.Count != 0)
            {
                if (curSortedColumn != null)
                {
                    if (curSortedColumn.Key == e.Band.SortedColumns[0].Key && e.Band.SortedColumns[0].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending && curSortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
                    {
                        e.Band.SortedColumns.Clear();
                        e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                        curSortedColumn = null;
                        return;
                    }
                }
                curSortedColumn = e.Band.SortedColumns[0];
                curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
            }
        }
        #endregion
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The grid bound to TAB1, a hidden drop-down used as the CD value list, and the data
        /// source that feeds that drop-down its code and name rows.
        /// </summary>
        private InputGrid uGridDocTable;
        private Infragistics.Win.UltraWinGrid.UltraDropDown ultraDropDown1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsActionCode;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the grid to fill the control, with adding and updating allowed, deleting off,
        /// multi-column header sorting and a fixed summary footer. Also wires all grid event
        /// handlers of this class and fills the CD data source with codes 1 to 4 and their names,
        /// after a first row read from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NAME");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTab1));
            this.uGridDocTable = new InputGrid();
            this.ultraDropDown1 = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.udsActionCode = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsActionCode)).BeginInit();
            this.SuspendLayout();
            // 
            // uGridDocTable
            // 
            this.uGridDocTable.DisplayLayout.AddNewBox.Prompt = "Добавить ...";
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridDocTable.DisplayLayout.Appearance = appearance1;
            this.uGridDocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.uGridDocTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.uGridDocTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.GroupByBox.Hidden = true;
            this.uGridDocTable.DisplayLayout.GroupByBox.Prompt = " ";
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.uGridDocTable.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridDocTable.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridDocTable.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridDocTable.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.uGridDocTable.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.uGridDocTable.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.uGridDocTable.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridDocTable.DisplayLayout.Override.CellAppearance = appearance8;
            this.uGridDocTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGridDocTable.DisplayLayout.Override.CellPadding = 0;
            this.uGridDocTable.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            this.uGridDocTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridDocTable.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.uGridDocTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.uGridDocTable.DisplayLayout.Override.RowAppearance = appearance10;
            this.uGridDocTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            appearance11.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterAppearance = appearance11;
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance12.FontData.BoldAsString = "True";
            appearance12.TextHAlignAsString = "Right";
            this.uGridDocTable.DisplayLayout.Override.SummaryValueAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridDocTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.uGridDocTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridDocTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridDocTable.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGridDocTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridDocTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGridDocTable.Location = new System.Drawing.Point(0, 0);
            this.uGridDocTable.Name = "uGridDocTable";
            this.uGridDocTable.Size = new System.Drawing.Size(743, 387);
            this.uGridDocTable.TabIndex = 4;
            this.uGridDocTable.UpdateMode = UltraGridUpdateMode.OnUpdate;
            this.uGridDocTable.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_AfterCellUpdate);
            this.uGridDocTable.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeCellDeactivate);
            this.uGridDocTable.AfterEnterEditMode += new System.EventHandler(this.uGridDocTable_AfterEnterEditMode);
            this.uGridDocTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGridDocTable_KeyDown);
            this.uGridDocTable.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.uGridDocTable_AfterSortChange);
            this.uGridDocTable.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_ClickCellButton);
            this.uGridDocTable.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.uGridDocTable_BeforeCellActivate);
            this.uGridDocTable.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uGridDocTable_CellDataError);
            // 
            // ultraDropDown1
            // 
            this.ultraDropDown1.DataSource = this.udsActionCode;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraDropDown1.DisplayLayout.Appearance = appearance14;
            this.ultraDropDown1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 241;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.ultraDropDown1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraDropDown1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraDropDown1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.ultraDropDown1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown1.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.ultraDropDown1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraDropDown1.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraDropDown1.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraDropDown1.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraDropDown1.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.ultraDropDown1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraDropDown1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraDropDown1.DisplayLayout.Override.CellAppearance = appearance21;
            this.ultraDropDown1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraDropDown1.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.ultraDropDown1.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.ultraDropDown1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraDropDown1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.ultraDropDown1.DisplayLayout.Override.RowAppearance = appearance24;
            this.ultraDropDown1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraDropDown1.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.ultraDropDown1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraDropDown1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraDropDown1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraDropDown1.DisplayMember = "CODE";
            this.ultraDropDown1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraDropDown1.Location = new System.Drawing.Point(216, 145);
            this.ultraDropDown1.Name = "ultraDropDown1";
            this.ultraDropDown1.Size = new System.Drawing.Size(243, 80);
            this.ultraDropDown1.TabIndex = 5;
            this.ultraDropDown1.Text = "ultraDropDown1";
            this.ultraDropDown1.ValueMember = "CODE";
            this.ultraDropDown1.Visible = false;
            // 
            // udsActionCode
            // 
            this.udsActionCode.AllowAdd = false;
            this.udsActionCode.AllowDelete = false;
            ultraDataColumn1.DataType = typeof(int);
            this.udsActionCode.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.udsActionCode.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        resources.GetObject("udsActionCode.Rows"),
                        "NAME",
                        resources.GetObject("udsActionCode.Rows1")}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        1,
                        "NAME",
                        "Поточний період"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        2,
                        "NAME",
                        "Попередній період"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        3,
                        "NAME",
                        "Скасування раніше зазначених періодів"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CODE",
                        4,
                        "NAME",
                        "Відновлення раніше скасованих періодів"})});
            // 
            // UCTab1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uGridDocTable);
            this.Controls.Add(this.ultraDropDown1);
            this.Name = "UCTab1";
            this.Size = new System.Drawing.Size(743, 387);
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsActionCode)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
