/*
 * Edits the TAB1 table of a monthly document in an editable grid and mirrors each grid change into
 * the document's own TAB1 table. CreateEForm builds the control in a fixed order: it fills in
 * missing RECNO values in the document, binds the grid to the DataSet taken from the document,
 * sets up the columns and totals, and only then hooks TableNewRow and RowChanged. From then on
 * RECNO is the key that pairs a DataSet row with a document row. Several handlers set
 * currentCollName just before committing a row, so that TAB1_RowChanged copies only the column
 * they changed. Cell handlers check edits, fill rows from reference lists and keep TAB1_SUM_MAX in
 * step with TAB1_SUM, SaveDoc sends DataSet changes to the IMonthPers service, and ReleaseAllEvent
 * unhooks the handlers and drops the document references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Document.Data;
using MELVILIA.Report.Control;
using Infragistics.Win.UltraWinEditors;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.TELDANEX.MothlyPersonification.UGrids {
    [ToolboxItem(false), DesignTimeVisible(false)]
    public partial class UCIndaniSovbesGrid : UserControl, IDocEFormOperation {
        /// <summary>
        /// Holds the text the cell had when it was activated. BeforeCellDeactivate compares the
        /// current value with it and skips every check when the two are equal, so only cells the
        /// user actually changed are checked.
        /// </summary>
        private string strCellVal = String.Empty;
        /// <summary>
        /// Column filter read by TAB1_RowChanged for the Change action. When it is non-empty, only
        /// that column is copied into the document row; when it is null or empty, every column is
        /// copied. Handlers set it right before EndEdit or a column assignment so that the
        /// RowChanged that follows writes just the column they touched. The value stays set until
        /// something overwrites it.
        /// </summary>
        private string currentCollName = null;
        
        /// <summary>
        /// Callbacks added through SetCallBackChanged. AfterEnterEditMode calls this field
        /// directly, so at least one callback must be registered before the user starts editing a
        /// cell.
        /// </summary>
        ReportOperationEnabledEventHandler selectionChangedEventHandler;
        /// <summary>
        /// Set through ReadOnly. CanEditTableRow returns its negation.
        /// </summary>
        bool readOnly = false;
        /// <summary>
        /// Document data given to CreateEForm. It supplies the card period (PERTYPE, PERDATE) and
        /// FCardCode, which is stamped on new rows. ReleaseAllEvent sets it to null.
        /// </summary>
        ZDocumentImplData FDocData = null; 
        /// <summary>
        /// The document whose TAB1 table is kept in step with the DataSet by TAB1_RowChanged and
        /// DeleteTableRow, and whose row numbers ReCalcTable rewrites.
        /// </summary>
        private MELVILIA.Document.VisualDocument visualDoc = null;
        /// <summary>
        /// DataSet returned by GetDocumentDS. TAB1 and MAIN read their tables from it by name, so
        /// neither may be used after ReleaseAllEvent sets this to null.
        /// </summary>
        private System.Data.DataSet docDS = null;

        // вспомогательные ссылки
        ZvitClientInterface.GridController _CtrlGrid = null;

        /// <summary>
        /// Created in CreateEForm from the card's period type and date. Supplies PerDate for the
        /// day ranges, the INN and name helpers, the delete prompt, the start and stop comparison,
        /// and the sum ceilings used in CellChange.
        /// </summary>
        MonthPersMain mnthPersMain = null;
        /// <summary>
        /// Cached service instances, filled lazily by the MonthPers and Reps properties below.
        /// </summary>
        IMonthPers monthPersonification = null;
        IReps reps = null;
               
        /// <summary>
        /// Builds the grid, wraps it in a GridController that provides filtering, searching and
        /// saved views, and tints the control with the MonthPers subsystem colour. The document
        /// fields stay null here, so the control works only after CreateEForm has filled them.
        /// </summary>
        public UCIndaniSovbesGrid():base() {
            InitializeComponent();
            
            _CtrlGrid = new ZvitClientInterface.GridController(uGridDocTable);

            Client.Globals.MainWindow.ApplySubSysSubColor(ZvitInterface.SubSystems.MonthPers, this);
            
        }

        /// <summary>
        /// Looks the table up by name on every access. DataTableCollection returns null when the
        /// DataSet has no table called "TAB1".
        /// </summary>
        public DataTable TAB1 {
            get { return docDS.Tables["TAB1"]; }
        }

        /// <summary>
        /// Same lookup by name for the MAIN table. Callers use Rows[0], so MAIN is expected to hold
        /// at least one row.
        /// </summary>
        public DataTable MAIN {
            get { return docDS.Tables["MAIN"]; }
        }
        #region IDocEFormOperation Members
        /// <summary>
        /// The callback is ignored, so the control adds nothing to the host's control collection.
        /// </summary>
        public void SetControls(Action<Control.ControlCollection> setControls) {

        }
        
        /// <summary>
        /// Factory that gives the control its document. The steps depend on their order. RECNO
        /// values are filled in before GetDocumentDS, so the DataSet rows carry them. DataBind runs
        /// before the column setup, because Bands[0] and its columns exist only after binding. The
        /// DataTable handlers are hooked last, once visualDoc, FDocData and mnthPersMain are all
        /// set.
        /// </summary>
        public static UCIndaniSovbesGrid CreateEForm(ZDocumentImplData doc_data) {
            {
                UCIndaniSovbesGrid ucform = new UCIndaniSovbesGrid();
                // Marks the document data as open for modification before the document instance is
                // read from it.
                doc_data.EnableOp = EnableOperations.Modify;
                ucform.FDocData = doc_data;
                ucform.visualDoc = doc_data.GetDocumentInstance();
                IDocumentTable doc_table = ucform.visualDoc.GetTable("TAB1");
                int doc_row_count = doc_table.GetRowCount();
                // Starts at -1 so that, in a document where no row has a RECNO, the first number
                // given out is 0. That matches LastPosition, which returns -1 for an empty table.
                // For example, RECNOs 3, null and 5 give a maximum of 5, and the null row receives
                // 6.
                int max_recno = -1;
                for (int i = 0; i < doc_row_count; i++) {
                    object recno = doc_table.GetRow(i).GetValue("RECNO");
                    if (recno != null && Convert.ToInt32(recno) > max_recno) {
                        max_recno = Convert.ToInt32(recno);
                    }
                }
                for (int i = 0; i < doc_row_count; i++) {
                    IDocumentRow doc_row = doc_table.GetRow(i);
                    // RowChanged, GetDocumentRow and DeleteTableRow read RECNO through
                    // Convert.ToInt32, which throws on a missing value. So rows without one get the
                    // next unused number before the DataSet is taken from the document.
                    if (doc_row.GetValue("RECNO") == null) {
                        doc_row.SetValue("RECNO", ++max_recno);
                    }
                }
                ucform.docDS = doc_data.GetDocumentDS();
                // The grid shows the DataSet's TAB1 table, not the document table. Edits reach the
                // document only through TAB1_RowChanged.
                ucform.uGridDocTable.DataSource = ucform.TAB1;
                ucform.uGridDocTable.DataBind();

                // создаем класс который отвечает за ведомость
                ucform.mnthPersMain = new MonthPersMain((EPeriodType)ucform.FDocData.FCardData.PERTYPE, ucform.FDocData.FCardData.PERDATE);

                // установки в гриде
                int day_count = DateTime.DaysInMonth(ucform.mnthPersMain.PerDate.Year, ucform.mnthPersMain.PerDate.Month);
                // Stops the grid from repainting while the band is reconfigured. EndUpdate below
                // ends this.
                ucform.uGridDocTable.BeginUpdate();
                // Applies the band setup shared through MonthPersMain first, so the captions,
                // masks and positions set below take precedence for these four columns.
                MonthPersMain.SetBandColums(ucform.uGridDocTable.DisplayLayout.Bands[0]);
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM"].Header.Caption = "Загальна сума";
                // The mask takes up to nine integer digits and two decimals, which matches the
                // "{0:0.00}" format of the totals added below.
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM"].MaskInput = "{double:9.2}";
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM"].PromptChar = ' ';
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM"].CellAppearance.TextHAlign = HAlign.Right;
                // Visible positions 6 to 9 place the start day, stop day, total sum and capped sum
                // in that order after the columns positioned earlier.
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM"].Header.VisiblePosition = 8;
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].Header.Caption = "Сума у межах максимальної величини";
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].MaskInput = "{double:9.2}";
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].PromptChar = ' ';
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].CellAppearance.TextHAlign = HAlign.Right;
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].Header.VisiblePosition = 9;
                //Начало и конец работы любого начальствующего состава, срочной службы, рядового и сержантского состава

                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_START_DT"].Header.Caption = "Початок";
                // The "99" mask accepts at most two digits. MinValue 1 and MaxValue day_count
                // limit the day to the card's month, for example 1..28 in a non-leap February. The
                // message in the CellDataError handler quotes the same 1..day_count range.
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_START_DT"].MaskInput = "99";
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_START_DT"].PromptChar = ' ';
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_START_DT"].MinValue = 1;
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_START_DT"].MaxValue = day_count;
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_START_DT"].Header.VisiblePosition = 6;

                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_STOP_DT"].Header.Caption = "Кінець";
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_STOP_DT"].MaskInput = "99";
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_STOP_DT"].PromptChar = ' ';
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_STOP_DT"].MinValue = 1;
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_STOP_DT"].MaxValue = day_count;
                ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_STOP_DT"].Header.VisiblePosition = 7;

                //Подведение итогов
                ucform.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "{0:0.00}";
                // With UseSummaryPositionColumn, each total appears under its own column in the
                // bottom fixed summary area that the designer enables.
                ucform.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, ucform.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "{0:0.00}";
                ucform.uGridDocTable.EndUpdate();

                // From this point every TableNewRow and RowChanged on TAB1 writes to visualDoc.
                // ReleaseAllEvent removes both handlers.
                ucform.TAB1.TableNewRow += new DataTableNewRowEventHandler(ucform.TAB1_TableNewRow);
                ucform.TAB1.RowChanged += new DataRowChangeEventHandler(ucform.TAB1_RowChanged);
                return ucform;
            }
        }

        /// <summary>
        /// Keeps the document's TAB1 table in step with the DataSet, matching rows by RECNO. The
        /// Add action appends a document row with the new RECNO. The Change action finds the
        /// document row with the same RECNO and copies the columns that currentCollName lets
        /// through. Delete actions fall through both branches; DeleteTableRow removes document rows
        /// itself.
        /// </summary>
        void TAB1_RowChanged(object sender, DataRowChangeEventArgs e) {
            if (e.Action == DataRowAction.Add) {
                int pos = Convert.ToInt32(e.Row["RECNO"]);
                IDocumentTable doc_table = this.visualDoc.GetTable("TAB1");
                // Inserting at index GetRowCount appends at the end, and the returned index is
                // then used to fetch the new row.
                int insert_row = doc_table.InsertRow(doc_table.GetRowCount());
                IDocumentRow doc_row = doc_table.GetRow(insert_row);
                doc_row.SetValue("RECNO", pos);

                // CARDCODE is never copied. DBNull values are skipped, so columns the new DataRow
                // leaves empty keep whatever the document row starts with.
                foreach (DataColumn column in TAB1.Columns) {
                    if (column.ColumnName == "CARDCODE") {
                        continue;
                    }
                    object val = e.Row[column];
                    if (val != DBNull.Value) {
                        doc_row.SetValue(column.ColumnName, val);
                    }
                }
            } else if (e.Action == DataRowAction.Change) {
                IDocumentTable doc_table = this.visualDoc.GetTable("TAB1");
                int doc_row_count = doc_table.GetRowCount();
                int pos = Convert.ToInt32(e.Row["RECNO"]);
                IDocumentRow doc_row = GetDocumentRow(pos, doc_row_count, doc_table);
                // A changed DataRow whose RECNO has no matching document row gets one appended, so
                // the Change branch can also create a document row.
                if (doc_row == null) {
                    doc_table.InsertRow(doc_row_count);
                    ++doc_row_count;
                    doc_row = doc_table.GetRow(doc_row_count - 1);
                    doc_row.SetValue("RECNO", pos);
                }

                foreach (DataColumn column in TAB1.Columns) {
                    // When currentCollName is set, only the column of that name passes. For
                    // example, after a ZIC lookup it is "TAB1_ZIC", and only TAB1_ZIC is written.
                    // When it is null or empty, every column passes.
                    if (column.ColumnName != currentCollName && !String.IsNullOrEmpty(currentCollName)) {
                        continue;
                    }

                    // TAB1_ROWNUM and TAB1_A1 are never taken from the DataSet, because
                    // ReCalcTable writes those numbers straight into the document. CARDCODE is
                    // excluded here as in the Add branch.
                    if (!column.ColumnName.Equals("TAB1_ROWNUM")
                        && !column.ColumnName.Equals("TAB1_A1")
                        && !column.ColumnName.Equals("CARDCODE")) {
                        // Unlike the Add branch, DBNull values are passed on here too, so a
                        // cleared cell is written to the document as DBNull.
                        doc_row.SetValue(column.ColumnName, e.Row[column]);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when NewRow creates a row, before that row is in TAB1.Rows, so LastPosition does
        /// not count it. With RECNOs 0 and 2 present the new row gets 3. A row made by NewRow but
        /// never added is not counted either, so the next NewRow receives the same number again.
        /// </summary>
        void TAB1_TableNewRow(object sender, DataTableNewRowEventArgs e) {
            if (e.Row["RECNO"] == DBNull.Value) {
                int last_position = LastPosition + 1;
                e.Row["RECNO"] = last_position;
                e.Row["CARDCODE"] = FDocData.FCardCode;
            }
        }

        /// <summary>
        /// Returns -1 for an empty table, so the first row gets RECNO 0. If every row is deleted,
        /// the loop finds nothing and returns 0, so the next RECNO is 1. The maximum starts at 0, so
        /// negative RECNOs never raise it.
        /// </summary>
        private int LastPosition {
            get {
                if (TAB1.Rows.Count == 0) {
                    return -1;
                }
                int pos = 0;
                foreach (DataRow row in TAB1.Rows) {
                    if (row.RowState == DataRowState.Deleted) {
                        continue;
                    }
                    int row_pos = Convert.ToInt32(row["RECNO"]);
                    if (row_pos > pos) {
                        pos = row_pos;
                    }
                }
                return pos;
            }
        }
       
        /// <summary>
        /// Setting true turns cell clicks into row selection and resets the style of the six
        /// identity and code columns to Default. Setting false only changes the stored flag and
        /// leaves the grid as it is.
        /// </summary>
        public bool ReadOnly {
            set {
                readOnly = value;
                if (readOnly) {
                    this.uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
                    this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].Style = ColumnStyle.Default;
                    this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Style = ColumnStyle.Default;
                    this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Style = ColumnStyle.Default;
                    this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Style = ColumnStyle.Default;
                    this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].Style = ColumnStyle.Default;
                    this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].Style = ColumnStyle.Default;
                }
            }
            get {
                return readOnly;
            }
        }

        /// <summary>
        /// Passes straight through to the document script's enable flag. ReCalcTable clears the
        /// same flag for the duration of its run and then restores it.
        /// </summary>
        public bool AutoCalcDocument {
            get {
                return visualDoc.Script.isScriptAllow;
            }
            set {
                visualDoc.Script.isScriptAllow = value;
            }
        }

        /// <summary>
        /// Invalidate(false) invalidates this control but not its children, and Update then paints
        /// any invalid area at once instead of waiting for the message loop.
        /// </summary>
        public void RefreshDocument() {
            Invalidate(false);
            Update();
        }

        /// <summary>
        /// The "as" cast turns a delegate of any other type into null, and combining with null
        /// leaves the list unchanged. RemoveCallBackChanged works the same way.
        /// </summary>
        public void SetCallBackChanged(Delegate operation_enabled_delegate) {
            selectionChangedEventHandler += operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        public void RemoveCallBackChanged(Delegate operation_enabled_delegate) {
            selectionChangedEventHandler -= operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        /// <summary>
        /// Tells the host which operations are available when editing starts. The first flag is
        /// true only for the six columns that have reference lookups. The third flag is true when
        /// TAB1.Rows is non-empty; that count still includes rows marked Deleted until
        /// AcceptChanges runs.
        /// </summary>
        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e) {
            UltraGridColumn column = uGridDocTable.ActiveCell.Column;
            bool fieldEnabled = (column.Key.Equals("TAB1_NUMIDENT") ||
                             column.Key.Equals("TAB1_LN") || 
                             column.Key.Equals("TAB1_NM") || 
                             column.Key.Equals("TAB1_FTN") ||
                             column.Key.Equals("TAB1_ZO") || 
                             column.Key.Equals("TAB1_ZIC"));
            bool tableAsRows = TAB1.Rows.Count > 0;
            DocOperationEnabledEventArgs eventDocOper = new DocOperationEnabledEventArgs(fieldEnabled, true, tableAsRows);

            selectionChangedEventHandler(null, eventDocOper);
        }

        #region Implementation of IZForm9DocOperation

        /// <summary>
        /// MAIN is written back to the document only when its first row is Modified. The grid then
        /// leaves edit mode and commits the active row, which ends the pending edit so that
        /// TAB1_RowChanged can copy it into the document.
        /// </summary>
        public void PostDocumentData() {
            if (MAIN.Rows[0].RowState == DataRowState.Modified) {
                new VisualDocDSConverter(visualDoc).SetDS("MAIN", docDS);
            }
            this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            this.uGridDocTable.PerformAction(UltraGridAction.CommitRow);
        }

        #endregion

        #region Вспомогательные

        /// <summary>
        /// Scans the first doc_row_count document rows in order and returns the first one whose
        /// RECNO equals pos. Rows without a RECNO are skipped, and null means no row matched. For
        /// example, with RECNOs 0, 4 and 2, asking for pos 2 returns the third row.
        /// </summary>
        private IDocumentRow GetDocumentRow(int pos, int doc_row_count, IDocumentTable doc_table) {
            for (int i = 0; i < doc_row_count; i++) {
                IDocumentRow doc_row = doc_table.GetRow(i);
                object calc_pos = doc_row.GetLongValue("RECNO");
                if (calc_pos == null || Convert.ToInt32(calc_pos) != pos) {
                    continue;
                }
                return doc_row;
            }
            return null;
        }

        #endregion
        /// <summary>
        /// Copies into MAIN's first row every column of ds.Tables[0] whose name MAIN also has;
        /// columns only in ds are ignored. Both tables need at least one row. The assignments mark
        /// MAIN's row Modified, so PostDocumentData and SaveDoc will then pick it up.
        /// </summary>
        public void RefreshSysFields(DataSet ds) {
            DataRow mainDr = ds.Tables[0].Rows[0];
            DataRow origin = this.MAIN.Rows[0];
            foreach (DataColumn item in ds.Tables[0].Columns) {
                if (this.MAIN.Columns.Contains(item.ColumnName)) {
                    origin[item.ColumnName] = mainDr[item.ColumnName];
                }
            }

        }

        public void OpenCellDictionary() {}

        /// <summary>
        /// Opens the physpersons list for choosing records and turns each chosen record into a TAB1
        /// row. The start and stop days default to the whole card month and narrow to the day of
        /// DATEADD or DATEEND when that date falls in the card month. If the grid shows exactly one
        /// row and that row is blank, the first record fills it instead of adding a new row. The
        /// rows are then renumbered, and the first added row is made active.
        /// </summary>
        public void AddTableRow() {
            TAB1.GetChanges();
            // Index of the last grid row before anything is added, so Rows[finalRow + 1] is the
            // first new row. Reusing a blank row lowers it by one: a single blank row gives 0,
            // then -1, and Rows[0] is activated. With three filled rows it stays 2, and Rows[3] is
            // activated.
            int finalRow = this.uGridDocTable.Rows.Count - 1;

            List<Dictionary<string, object>> list = FormZvitSpr.GetRecords("physpersons", new List<String>());
            // An empty choice leaves the table, the numbering and the active cell as they were.
            if (list.Count > 0) {
                foreach (Dictionary<string, object> row in list) {
                    DataRow newrw = TAB1.NewRow();
                    newrw["TAB1_NUMIDENT"] = mnthPersMain.FormatINN(row["NUM"].ToString(), true).ToUpper();
                    string lastName, firstName, parentName;
                    mnthPersMain.GetFIOApart(row["NAME"].ToString(), out lastName, out firstName, out parentName);
                    newrw["TAB1_LN"] = lastName.ToUpper();
                    newrw["TAB1_NM"] = firstName.ToUpper();
                    newrw["TAB1_FTN"] = parentName.ToUpper();
                    newrw["TAB1_ZO"] = ZMonthPersValidate.Zo9;
                    newrw["TAB1_ZIC"] = ZMonthPersValidate.Zic9;
                    //Начало и конец работы любого начальствующего состава, срочной службы, рядового и сержантского состава
                    newrw["TAB1_START_DT"] = 1;
                    newrw["TAB1_STOP_DT"] = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);
                    DateTime dtAdd, dtEnd;
                    // A failed parse leaves DateTime.MinValue, whose year does not equal a real
                    // period year, so the whole-month defaults stay. For example, DATEADD on the
                    // 12th of the card month gives a start day of 12, and an earlier month leaves
                    // it at 1.
                    DateTime.TryParse(row["DATEADD"].ToString(), out dtAdd);
                    DateTime.TryParse(row["DATEEND"].ToString(), out dtEnd);
                    if (dtAdd.Year == mnthPersMain.PerDate.Year) {
                        if (dtAdd.Month == mnthPersMain.PerDate.Month) {
                            newrw["TAB1_START_DT"] = dtAdd.Day;
                        }
                    }
                    if (dtEnd.Year == mnthPersMain.PerDate.Year) {
                        if (dtEnd.Month == mnthPersMain.PerDate.Month) {
                            newrw["TAB1_STOP_DT"] = dtEnd.Day;
                        }
                    }

                    // The blank check runs only when the grid has a single row. A row counts as
                    // filled when any column other than RECNO, CARDCODE, TAB1_ROWNUM and CODE
                    // holds a value. Once the first record has filled the row, the check finds it
                    // filled, so later records are appended.
                    if (this.uGridDocTable.Rows.Count == 1) {
                        bool rowsFilled = false;
                        foreach (DataRow row1 in TAB1.Rows) {
                            if (row1.RowState == DataRowState.Deleted) {
                                continue;
                            }
                            foreach (DataColumn col in TAB1.Columns) {
                                if (!col.ColumnName.Equals("RECNO") &&
                                    !col.ColumnName.Equals("CARDCODE") &&
                                    !col.ColumnName.Equals("TAB1_ROWNUM") &&
                                    !col.ColumnName.Equals("CODE") &&
                                    row1[col] != DBNull.Value) {
                                    rowsFilled = true;
                                    break;
                                }
                            }
                        }
                        if (!rowsFilled) {
                            foreach (DataRow row1 in TAB1.Rows) {
                                if (row1.RowState == DataRowState.Deleted) {
                                    continue;
                                }
                                foreach (DataColumn col in TAB1.Columns) {
                                    if (!col.ColumnName.Equals("RECNO") &&
                                        !col.ColumnName.Equals("CARDCODE") &&
                                        !col.ColumnName.Equals("TAB1_ROWNUM") &&
                                        !col.ColumnName.Equals("CODE")) {
                                        // Each assignment outside BeginEdit raises its own
                                        // RowChanged. Setting the column name first makes each
                                        // event copy just that column, while the row keeps its
                                        // existing RECNO.
                                        currentCollName = col.ColumnName;
                                        row1[col] = newrw[col.ColumnName];
                                    }
                                }
                            }

                            finalRow--;
                            continue;
                        }
                    }
                    TAB1.Rows.Add(newrw);
                }
                // Renumbers the document rows, since appended rows have no row number of their
                // own.
                ReCalcTable();
                this.uGridDocTable.ActiveCell = this.uGridDocTable.Rows[finalRow + 1].Cells["TAB1_NUMIDENT"];
            }
        }

        public void EditTableRow() {}

        /// <summary>
        /// Gathers the active row, the rows of the selected cells and the selected rows, each
        /// DataRow only once. After one confirmation it removes each row from the document by RECNO
        /// and marks it Deleted in the DataSet. When the grid holds a single row, that row is
        /// emptied instead of removed, and the method returns at once, so this method never deletes
        /// the last grid row.
        /// </summary>
        public void DeleteTableRow() {
            // Leaving edit mode first commits any text still being typed before the rows are read.
            this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            int finalRow = 0;
            bool isDelete = false;

            List<DataRow> listDataRow = new List<DataRow>();
            SelectedCellsCollection selectedCells = this.uGridDocTable.Selected.Cells;
            SelectedRowsCollection selectedRows = this.uGridDocTable.Selected.Rows;

            if (this.uGridDocTable.ActiveRow != null) {
                // The grid rows are bound to DataRowViews, so each ListObject gives back its
                // DataRow. finalRow remembers where the active row was, so a row near it can be
                // selected afterwards.
                listDataRow.Add(((DataRowView) this.uGridDocTable.ActiveRow.ListObject).Row);
                finalRow = this.uGridDocTable.ActiveRow.Index;
            }
            foreach (UltraGridCell cell in selectedCells) {
                DataRow curDataRow = ((DataRowView) cell.Row.ListObject).Row;

                if (!listDataRow.Contains(curDataRow)) {
                    listDataRow.Add(curDataRow);
                }
            }
            foreach (UltraGridRow row in selectedRows) {
                DataRow curDataRow = ((DataRowView) row.ListObject).Row;
                if (!listDataRow.Contains(curDataRow)) {
                    listDataRow.Add(curDataRow);
                }
            }
            IDocumentTable doc_table = this.visualDoc.GetTable("TAB1");
            if (listDataRow.Count > 0 && mnthPersMain.AskForDelete()) {
                foreach (DataRow curDataRow in listDataRow) {
                    // Checked on every pass, against the grid's current row count rather than the
                    // count at the start. Once the grid is down to one row, the current selection
                    // entry is emptied instead of deleted, and the loop ends.
                    if (this.uGridDocTable.Rows.Count == 1) {
                        foreach (DataColumn col in TAB1.Columns) {
                            if (!col.ColumnName.Equals("RECNO") &&
                                !col.ColumnName.Equals("CARDCODE") &&
                                !col.ColumnName.Equals("CODE")) {
                                // Each column is set to DBNull on its own with currentCollName
                                // naming it, so every assignment raises a RowChanged that clears
                                // that column in the document row. RECNO, CARDCODE and CODE are
                                // kept; TAB1_ROWNUM is cleared here, but RowChanged never copies
                                // it.
                                currentCollName = col.ColumnName;
                                curDataRow[col] = DBNull.Value;
                            }
                        }

                        #region Пересчет

                        ReCalcTable();

                        #endregion
                        return;
                    }

                    int pos = System.Convert.ToInt32(curDataRow["RECNO"]);
                    int doc_row_count = doc_table.GetRowCount();
                    IDocumentRow doc_row = GetDocumentRow(pos, doc_row_count, doc_table);
                    // The document row is removed before DataRow.Delete. The Delete action that
                    // follows is ignored by TAB1_RowChanged. When no document row has this RECNO,
                    // the DataRow is left in place as well.
                    if (doc_row != null) {
                        doc_table.RemoveRow(doc_row.RowIndex);
                        curDataRow.Delete();
                        isDelete = true;
                    }
                }
                if (isDelete) {
                    ReCalcTable();
                }
                this.uGridDocTable.Selected.Rows.Clear();
                // Clamps the remembered index to the last grid row, or 0 when nothing is left, and
                // then reselects and activates that row.
                if (finalRow > this.uGridDocTable.Rows.Count - 1) {
                    finalRow = this.uGridDocTable.Rows.Count - 1;
                    if (finalRow < 0) {
                        finalRow = 0;
                    }
                }
                this.uGridDocTable.Selected.Rows.Add(this.uGridDocTable.Rows[finalRow]);
                this.uGridDocTable.ActiveRow = this.uGridDocTable.Selected.Rows[0];
                this.uGridDocTable.Refresh();
            }
        }
        
        /// <summary>
        /// Renumbers TAB1_ROWNUM, or TAB1_A1 when the table has no TAB1_ROWNUM, across the document
        /// rows in their stored order, starting again at 1 after each page. With PageRowsCount 3
        /// and five rows the numbers are 1, 2, 3, 1, 2. When PageRowsCount is 0 or less, the count
        /// never matches it, so the numbers simply keep rising. Change tracking and scripts are
        /// switched off for the run and restored on both exits.
        /// </summary>
        private void ReCalcTable() {
            ((MELVILIA.Document.Document)visualDoc).StopTraceChanges();
            // The current script flag is saved so the exact previous state can be put back,
            // whether the method returns early or at the end.
            bool oldAllowScr = ((MELVILIA.Document.Document)visualDoc).Script.isScriptAllow;
            if (oldAllowScr) {
                ((MELVILIA.Document.Document)visualDoc).Script.isScriptAllow = false;
            }

            IDocumentTable doc_table = visualDoc.GetTable("TAB1");
            int pageRowsCnt = visualDoc.Report.PageRowsCount;
            // This is a property of the document table, not a DataSet column. Since
            // TAB1_RowChanged never copies these two columns, the DataSet values can differ from
            // the numbers written here.
            MELVILIA.Document.MetaInfo.PropertyInfo propRowNum = doc_table.GetPropertyByName("TAB1_ROWNUM");
            
            if (propRowNum == null) {
                propRowNum = doc_table.GetPropertyByName("TAB1_A1");
            }
            // With neither numbering property present, the method restores the script flag and
            // tracking just as the normal end does, and returns.
            if (propRowNum == null) {
                ((MELVILIA.Document.Document)visualDoc).Script.isScriptAllow = oldAllowScr;
                ((MELVILIA.Document.Document)visualDoc).StartTraceChanges();
                return;
            }
            int curNum = 1;
            int doc_row_count = doc_table.GetRowCount();
            for (int i = 0; i < doc_row_count; i++) {
                IDocumentRow doc_row = doc_table.GetRow(i);
                // The numbering follows the document's row order, which is the order rows were
                // appended in, not the grid's sort order.
                doc_row.SetValue(propRowNum, curNum);
                if (curNum == pageRowsCnt) {
                    curNum = 1;
                } else {
                    ++curNum;
                }
            }

            ((MELVILIA.Document.Document)visualDoc).Script.isScriptAllow = oldAllowScr;
            ((MELVILIA.Document.Document)visualDoc).StartTraceChanges();
        }

        public void CalcDocument() {}

        public void SetFocus() {
            this.uGridDocTable.Focus();
        }

        /// <summary>
        /// Checks the three name columns of each row that is not Deleted and inserts an error at
        /// the front of the list for each failed check. Because the rows are walked backwards and
        /// each error goes to index 0, the final list runs in ascending row order, and within one
        /// row the errors read FTN, NM, LN. Line i + 1 counts Deleted rows too, which matches how
        /// ErrorListSelectedIndexChanged indexes TAB1.Rows.
        /// </summary>
        public void CheckDocument() {
            for (int i = TAB1.Rows.Count - 1; i >= 0; i--) {
                if (TAB1.Rows[i].RowState != DataRowState.Deleted) {
                    if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_LN"].ToString()))) {
                        // The message takes NUMIDENT, the TAB1_LN value and the caption of the
                        // failing column. The TAB1_LN value is used for all three checks.
                        visualDoc.ErrorInfoList.Insert(0, new MELVILIA.Report.Document.ErorrInfo("TAB1_LN", string.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_NUMIDENT"].ToString(), TAB1.Rows[i]["TAB1_LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Header.Caption), i + 1)); 
                    }
                    if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_NM"].ToString()))) {
                        visualDoc.ErrorInfoList.Insert(0, new MELVILIA.Report.Document.ErorrInfo("TAB1_NM", string.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_NUMIDENT"].ToString(), TAB1.Rows[i]["TAB1_LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Header.Caption), i + 1));
                    }
                    if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_FTN"].ToString()))) {
                        visualDoc.ErrorInfoList.Insert(0, new MELVILIA.Report.Document.ErorrInfo("TAB1_FTN", string.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_NUMIDENT"].ToString(), TAB1.Rows[i]["TAB1_LN"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Header.Caption), i + 1));
                    }
                }
            }
        }

        /// <summary>
        /// line is a 1-based index into TAB1.Rows, as CheckDocument produces. The RECNO of that
        /// DataRow identifies the grid row to go to, because sorting can make grid order differ
        /// from table order. Nothing happens for a null line, a line past the end or a Deleted row,
        /// and line must be at least 1.
        /// </summary>
        public void ErrorListSelectedIndexChanged(string field_name, int? line) {
            if (line.HasValue && TAB1.Rows.Count >= line.Value) {
                if (TAB1.Rows[line.Value - 1].RowState != DataRowState.Deleted) {
                    long calc_number = Convert.ToInt64(TAB1.Rows[line.Value - 1]["RECNO"]);
                    bool isFind = false;
                    foreach (UltraGridRow row in this.uGridDocTable.Rows) {
                        if (Convert.ToInt64(row.Cells["RECNO"].Value) == calc_number) {
                            foreach (UltraGridCell cell in row.Cells) {
                                if (cell.Column.Key.Equals(field_name)) {
                                    this.uGridDocTable.ActiveCell = cell;
                                    isFind = true;
                                    break;
                                }
                            }
                            if (isFind) {
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void uGridDocTable_Error(object sender, ErrorEventArgs e) {
            if (e.ErrorType == ErrorType.Data) {
                e.ErrorText = "Неправильний формат даних";
            }
        }

        /// <summary>
        /// Showing the control also shows and enables the find menu items, and hiding it hides
        /// them.
        /// </summary>
        public bool FormVisible {
            set {
                this.Visible = value;
                if (this.Visible)
                    ActivateEFormMenu();
                else
                    DeactivateEFormMenu();
            }
            get {
                return this.Visible;
            }
        }

        #region Implementation of ISaveDoc

        /// <summary>
        /// GetChanges returns null when a table has no changes, so each table is sent to the
        /// service only when something changed. The changes include rows marked Deleted.
        /// AcceptChanges afterwards resets the row states and drops Deleted rows, so the next save
        /// sends only newer edits.
        /// </summary>
        public bool SaveDoc() {
            bool res = true;
            DataTable changesTable = TAB1.GetChanges();
            if (changesTable != null) {
                MonthPers.UpdateTab09_TAB1(changesTable);
                TAB1.AcceptChanges();
                res = true;
            }
            changesTable = MAIN.GetChanges();
            if (changesTable != null) {
                MonthPers.UpdateTab09_MAIN(changesTable);
                MAIN.AcceptChanges();
                res = true;
            }
            return res;
        }

        #endregion

        #region Приватные методы и свойства

        /// <summary>
        /// Resolved from the environment's provider on first use and cached. If the provider gives
        /// back an object of another type, the "as" cast yields null, and the lookup is tried again
        /// on the next access.
        /// </summary>
        private IMonthPers MonthPers {
            get {
                if (monthPersonification == null) {
                    monthPersonification = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IMonthPers)) as IMonthPers;
                }
                return monthPersonification;
            }
        }

        /// <summary>
        /// Lazy lookup of the IReps service, resolved and cached the same way as MonthPers.
        /// </summary>
        private IReps Reps {
            get {
                if (reps == null) {
                    reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                }
                return reps;
            }
        }
        public UCIndaniSovbesGrid(IMainWindow w, long cardcode, EPeriodType perType, DateTime perDate) {
        }

        #endregion
        /// <summary>
        /// Обновление состояния элементов работы с основным меню
        /// </summary>
        public void UpdateMenu() {
            // Sets the main menu for this form: the list-level items are disabled, add_rec, find
            // and find_next are enabled, and the text clipboard and undo items are hidden. Each
            // item is looked up by name, and a missing item is skipped.
            ToolBase mitem = Client.Globals.MainWindow.GetMenuItemByName("add");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }
            mitem = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }
            mitem = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }
            mitem = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }
            mitem = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }

            mitem = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (mitem != null) {
                mitem.SharedProps.Enabled = true;
            }

            mitem = Client.Globals.MainWindow.GetMenuItemByName("copy_text");
            if (mitem != null) {
                mitem.SharedProps.Visible = false;
            }

            mitem = Client.Globals.MainWindow.GetMenuItemByName("cut_text");
            if (mitem != null) {
                mitem.SharedProps.Visible = false;
            }

            mitem = Client.Globals.MainWindow.GetMenuItemByName("paste_text");
            if (mitem != null) {
                mitem.SharedProps.Visible = false;
            }

            mitem = Client.Globals.MainWindow.GetMenuItemByName("undo_text");
            if (mitem != null) {
                mitem.SharedProps.Visible = false;
            }

            mitem = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (mitem != null) {
                mitem.SharedProps.Enabled = true;
            }
            mitem = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (mitem != null) {
                mitem.SharedProps.Enabled = true;
            }

            mitem = Client.Globals.MainWindow.GetMenuItemByName("clear_doc");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }

            mitem = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }
            mitem = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }
            mitem = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }

        }
        /// <summary>
        /// Filtering and searching are passed on to the GridController built in the constructor.
        /// </summary>
        public void FilterOn() {
            _CtrlGrid.FilterOn();
        }
        public void FilterOff() {
            _CtrlGrid.FilterOff();
        }
        public void SortTableRows() {
        }
        public void SaveSortTable() {
        }
        public void Find() {
            _CtrlGrid.Search();
        }
        public void Find_Next() {
            _CtrlGrid.SearchNext();
        }

        /// <summary>
        /// Fills cells from reference lists for the column of the active cell. The name columns
        /// look up physpersons by the row's current NUMIDENT, or by an empty string when it is
        /// null, and refill the whole row the same way AddTableRow does. TAB1_ZO looks up hbpfu02,
        /// limited to the card's period date, and TAB1_ZIC looks up hbpfu01. A lookup is applied
        /// only when the returned record has more than one entry; otherwise nothing changes.
        /// </summary>
        private void uGridDocTable_ClickCellButton(object sender, CellEventArgs e) {
            if (uGridDocTable.ActiveCell == null) {
                return;
            }

            UltraGridCell cRow = uGridDocTable.ActiveCell;
            switch (cRow.Column.Key) {
                case "TAB1_NUMIDENT":
                case "TAB1_LN":
                case "TAB1_NM":
                case "TAB1_FTN":
                    string inn = String.Empty;
                    if (e.Cell.Row.Cells["TAB1_NUMIDENT"].Value != DBNull.Value) {
                        inn = e.Cell.Row.Cells["TAB1_NUMIDENT"].Value.ToString();
                    }
                    Dictionary<string, object> rec = FormZvitSpr.GetRecord("physpersons", inn);
                    if (rec.Count > 1) {
                        cRow.Row.Cells["TAB1_NUMIDENT"].Value = mnthPersMain.FormatINN(rec["NUM"].ToString(), true).ToUpper();
                        string lastName, firstName, parentName;
                        mnthPersMain.GetFIOApart(rec["NAME"].ToString(), out lastName, out firstName, out parentName);
                        cRow.Row.Cells["TAB1_LN"].Value = lastName.ToUpper();
                        cRow.Row.Cells["TAB1_NM"].Value = firstName.ToUpper();
                        cRow.Row.Cells["TAB1_FTN"].Value = parentName.ToUpper();
                        cRow.Row.Cells["TAB1_ZO"].Value = ZMonthPersValidate.Zo9;
                        cRow.Row.Cells["TAB1_ZIC"].Value = ZMonthPersValidate.Zic9;
                        //Начало и конец работы любого начальствующего состава, срочной службы, рядового и сержантского состава
                        cRow.Row.Cells["TAB1_START_DT"].Value = 1;
                        cRow.Row.Cells["TAB1_STOP_DT"].Value = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);
                        DateTime dtAdd, dtEnd;
                        DateTime.TryParse(rec["DATEADD"].ToString(), out dtAdd);
                        DateTime.TryParse(rec["DATEEND"].ToString(), out dtEnd);
                        if (dtAdd.Year == mnthPersMain.PerDate.Year) {
                            if (dtAdd.Month == mnthPersMain.PerDate.Month) {
                                cRow.Row.Cells["TAB1_START_DT"].Value = dtAdd.Day;
                            }
                        }
                        if (dtEnd.Year == mnthPersMain.PerDate.Year) {
                            if (dtEnd.Month == mnthPersMain.PerDate.Month) {
                                cRow.Row.Cells["TAB1_STOP_DT"].Value = dtEnd.Day;
                            }
                        }
                        // Several cells of the row changed, so the filter is cleared and the
                        // EndEdit that follows copies every column of the row to the document.
                        currentCollName = null;
                        ((DataRowView)cRow.Row.ListObject).EndEdit();
                    }

                    break;
                case "TAB1_ZO":
                    string strCode = String.Empty;
                    if (e.Cell.Value != DBNull.Value) {
                        strCode = e.Cell.Value.ToString();
                    }
                    Dictionary<string, object> rec1 = FormZvitSpr.GetRecord("hbpfu02", strCode, FDocData.FCardData.PERDATE, FDocData.FCardData.PERDATE, null);
                    if (rec1.Count > 1) {
                        e.Cell.Value = rec1["NUM"].ToString();
                        currentCollName = "TAB1_ZO";
                        ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                    }
                    break;

                case "TAB1_ZIC":
                    string strResNum = String.Empty;
                    if (e.Cell.Value != DBNull.Value) {
                        strResNum = e.Cell.Value.ToString();
                    }
                    Dictionary<string, object> rec2 = FormZvitSpr.GetRecord("hbpfu01", strResNum);
                    if (rec2.Count > 1) {
                        e.Cell.Value = rec2["NUM"].ToString();
                        currentCollName = "TAB1_ZIC";
                        ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                    }

                    break;
            }
        }

        /// <summary>
        /// Leaving a row runs the duplicate check, which shows a warning when it finds a match.
        /// </summary>
        private void uGridDocTable_BeforeRowDeactivate(object sender, CancelEventArgs e) {
            CheckDuplicate();
        }

        /// <summary>
        /// Takes the row from the active cell, or from the active row when there is no active cell.
        /// It then compares its NUMIDENT and ZIC, as strings, with every other row of the bound
        /// table that is not Deleted. The first match shows a warning and returns true. Empty cells
        /// turn into empty strings, so two rows with both fields empty also count as duplicates.
        /// </summary>
        private bool CheckDuplicate() {
            UltraGridRow active_row = null;
            if (uGridDocTable.ActiveCell != null) {
                active_row = uGridDocTable.ActiveCell.Row;
            }
            if (active_row == null && uGridDocTable.ActiveRow != null) {
                active_row = uGridDocTable.ActiveRow;
            }
            if (active_row == null) {
                return false;
            }

            DataRowView objDataRowView = active_row.ListObject as DataRowView;
            if (objDataRowView != null) {
                DataTable table = objDataRowView.DataView.Table;

                int rowCount = table.Rows.Count;
                for (int i = 0; i < rowCount; i++) {
                    if (table.Rows[i].RowState == DataRowState.Deleted) {
                        continue;
                    }
                    if (objDataRowView["TAB1_NUMIDENT"].ToString().Equals(table.Rows[i]["TAB1_NUMIDENT"].ToString()) &&
                        objDataRowView["TAB1_ZIC"].ToString().Equals(table.Rows[i]["TAB1_ZIC"].ToString()) &&
                        table.Rows[i] != objDataRowView.Row) {
                        MsgBox.Show(EvreTix.Properties.MonthPers.RowExists, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// When the exit is not forced, the editor stays open and the grid's own error message is
        /// suppressed. For the start and stop day columns, the handler shows the 1..day_count
        /// range, clears the cell and commits just that column to the document. Other columns stay
        /// in edit mode without a message. On a forced exit only the grid's message is suppressed.
        /// </summary>
        private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e) {
            if (!e.ForceExit) {
                e.StayInEditMode = true;
                e.RaiseErrorEvent = false; // устранение повторного вывода сообщения если неправильно выбраны данные в таблице
                int day_count = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);
                string column_key = uGridDocTable.ActiveCell.Column.Key;
                switch (column_key) {
                    case "TAB1_START_DT":
                        MsgBox.Show("Значення поля \"Дата початку\" повинно бути цілим числом від 1 до " + day_count, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    case "TAB1_STOP_DT":
                        MsgBox.Show("Значення поля \"Дата кінця\" повинно бути цілим числом від 1 до " + day_count, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                }
            } else {
                e.RaiseErrorEvent = false;
            }
        }

        /// <summary>
        /// Records the cell's text as it is on entry. DBNull becomes an empty string, which
        /// BeforeCellDeactivate compares against.
        /// </summary>
        private void uGridDocTable_BeforeCellActivate(object sender, CancelableCellEventArgs e) {
            strCellVal = e.Cell.Value.ToString();
        }

        /// <summary>
        /// Checks a cell when focus leaves it, only if its value differs from the one recorded on
        /// entry. Failed range, sum and code checks clear the cell and commit that column. Failed
        /// NUMIDENT and name checks only show a message. None of the branches cancels the event, so
        /// focus moves on in every case.
        /// </summary>
        private void uGridDocTable_BeforeCellDeactivate(object sender, CancelEventArgs e) {
            if (!uGridDocTable.ActiveCell.Row.IsDataRow) {
                return;
            }
            if (strCellVal.Equals(uGridDocTable.ActiveCell.Value.ToString())) {
                return;
            }
            if (uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_NUMIDENT") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_LN") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_NM") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_ZO") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_ZIC") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_SUM") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_SUM_MAX") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_START_DT") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_STOP_DT")) {
                // The required-field check covers nine columns; TAB1_FTN is not among them, so it
                // may be left empty. A blank required cell shows the message and skips the column
                // checks below.
                if (String.IsNullOrEmpty(uGridDocTable.ActiveCell.Text.Trim())) {
                    MsgBox.Show(String.Format(EvreTix.Properties.MonthPers.RequiredField, uGridDocTable.ActiveCell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            string errString;
            bool checkRes;
            switch (uGridDocTable.ActiveCell.Column.Key) {
                case "TAB1_NUMIDENT":
                    // The message is shown whenever CheckIPN returns a non-empty error text.
                    checkRes = ZMonthPersValidate.CheckIPN(uGridDocTable.ActiveCell.Value.ToString(), out errString);
                    if (!String.IsNullOrEmpty(errString)) {
                        MsgBox.Show(errString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;

                case "TAB1_LN":
                case "TAB1_NM":
                case "TAB1_FTN":
                    errString = ZMonthPersValidate.CheckFIO(uGridDocTable.ActiveCell.Value.ToString());
                    if (!String.IsNullOrEmpty(errString)) {
                        MsgBox.Show(errString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;
                // Runs only when the row already has a positive stop day. The start day is read
                // from the cell's Text, which holds the typed input before it is committed, while
                // the stop day comes from its committed Value. A failed parse leaves 0, which is
                // then passed to EndGreatedThanStart.
                case "TAB1_START_DT":
                    if (uGridDocTable.ActiveRow != null &&
                        uGridDocTable.ActiveRow.Cells["TAB1_STOP_DT"].Value != DBNull.Value) {
                        int stop_day = 0;
                        Int32.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_STOP_DT"].Value.ToString(), out stop_day);
                        if (stop_day > 0) {
                            int start_day = 0;
                            Int32.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_START_DT"].Text, out start_day);
                            if (mnthPersMain.EndGreatedThanStart(start_day, stop_day)) {
                                MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Value = DBNull.Value;
                                currentCollName = uGridDocTable.ActiveCell.Column.Key;
                                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                                return;
                            }
                        }
                    }
                    break;
                // Mirror of the start day check: runs only when the start day is positive, and
                // takes the typed stop day from the cell's Text.
                case "TAB1_STOP_DT":
                    if (uGridDocTable.ActiveRow != null &&
                        uGridDocTable.ActiveRow.Cells["TAB1_START_DT"].Value != DBNull.Value) {
                        int start_day = 0;
                        Int32.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_START_DT"].Value.ToString(), out start_day);
                        if (start_day > 0) {
                            int stop_day = 0;
                            Int32.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_STOP_DT"].Text, out stop_day);
                            if (mnthPersMain.EndGreatedThanStart(start_day, stop_day)) {
                                MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Value = DBNull.Value;
                                currentCollName = uGridDocTable.ActiveCell.Column.Key;
                                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                                return;
                            }
                        }
                    }
                    break;
                // Compares the typed total with the committed capped sum. The cell is cleared only
                // when the capped sum is strictly greater: with a capped sum of 500, typing 400
                // clears the total, while 500 or 600 is accepted.
                case "TAB1_SUM":
                    if (uGridDocTable.ActiveRow != null &&
                        uGridDocTable.ActiveRow.Cells["TAB1_SUM_MAX"].Value != DBNull.Value) {
                        double maxSum = -1;
                        Double.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_SUM_MAX"].Value.ToString(), out maxSum);
                        if (maxSum >= 0) {
                            double curSum = 0;
                            Double.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_SUM"].Text, out curSum);
                            if (maxSum > curSum) {
                                MsgBox.Show("Сума нарахованого грошового забезпечення у межах максимальної величини,\r\n на яку нараховуються страхові внески більше\r\n загальної суми нарахованого грошового забезпечення (усього з початку звітного місяця).\r\n Перевірте правильність зазначених сум", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Value = DBNull.Value;
                                currentCollName = uGridDocTable.ActiveCell.Column.Key;
                                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                                return;
                            }
                        }
                    }
                    break;
                // The same rule seen from the other cell: a typed capped sum above the committed
                // total, such as 600 against 500, is cleared, and an equal value is accepted.
                case "TAB1_SUM_MAX":
                    if (uGridDocTable.ActiveRow != null &&
                        uGridDocTable.ActiveRow.Cells["TAB1_SUM"].Value != DBNull.Value) {
                        double curSum = -1;
                        Double.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_SUM"].Value.ToString(), out curSum);
                        if (curSum >= 0) {
                            double maxSum = 0;
                            Double.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_SUM_MAX"].Text, out maxSum);
                            if (maxSum > curSum) {
                                MsgBox.Show("Сума нарахованого грошового забезпечення у межах максимальної величини,\r\n на яку нараховуються страхові внески більше\r\n загальної суми нарахованого грошового забезпечення (усього з початку звітного місяця).\r\n Перевірте правильність зазначених сум", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Value = DBNull.Value;
                                currentCollName = uGridDocTable.ActiveCell.Column.Key;
                                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                                return;
                            }
                        }
                    }
                    break;
                // The ZO and ZIC validators report their message through the ref parameter. On
                // failure the cell is cleared and only that column is committed.
                case "TAB1_ZO":
                    errString = String.Empty;
                    if (!ZMonthPersValidate.CheckTAB1ZO_09(uGridDocTable.ActiveCell.Value.ToString(), ref errString)) {
                        MsgBox.Show(errString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        return;
                    }
                    break;
                case "TAB1_ZIC":
                    errString = String.Empty;
                    if (!ZMonthPersValidate.CheckTAB1ZIC_09(uGridDocTable.ActiveCell.Value.ToString(), ref errString)) {
                        MsgBox.Show(errString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        return;
                    }
                    break;
            }
        }

        /// <summary>
        /// Restores the grid layout saved by the GridController and brings the filter state up to
        /// date. ReleaseAllEvent saves the view again.
        /// </summary>
        private void UCIndaniSovbesGrid_Load(object sender, EventArgs e) {
            _CtrlGrid.LoadView();
            _CtrlGrid.ActualizeFilterState();
        }

        /// <summary>
        /// Gives header sorting a three-step cycle on the first sorted column: ascending, then
        /// descending, then back to ascending order by CODE. The third step is recognised when the
        /// column was last seen Descending and is now Ascending. The stored column is then cleared,
        /// so the next click starts a new cycle. Only SortedColumns[0] is tracked.
        /// </summary>
        private void uGridDocTable_AfterSortChange(object sender, BandEventArgs e) {
            if (e.Band.SortedColumns.Count > 0) {
                if (curSortedColumn != null) {
                    if (curSortedColumn.Key == e.Band.SortedColumns[0].Key) {
                        if ((e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending) &&
                            (curSortIndicator == SortIndicator.Descending)) {
                            e.Band.SortedColumns.Clear();
                            // The false argument sorts CODE ascending.
                            e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                            curSortedColumn = null;
                            return;
                        }
                    }
                }
                curSortedColumn = e.Band.SortedColumns[0];
                curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
            }
        }

        #region Sort support

        /// <summary>
        /// The first sorted column and its direction as seen at the previous sort change. Null
        /// means no cycle is in progress.
        /// </summary>
        UltraGridColumn curSortedColumn = null;
        SortIndicator curSortIndicator = SortIndicator.None;

        #endregion
        public Int32 SetPageCount {
            set { }
        }

        /// <summary>
        /// Records the column the user just edited, so the next Change that TAB1_RowChanged
        /// receives copies only that column.
        /// </summary>
        private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e) {
            currentCollName = e.Cell.Column.Key;
        }

        #region Implementation of IZvitEFormProperties

        /// <summary>
        /// If the grid shows a single blank row and MAIN has a card code, the card's stored TAB1
        /// rows and main record are deleted through the service, so an untouched document is not
        /// kept. The method then clears the callbacks, unhooks the TAB1 handlers, drops the
        /// document references and saves the grid view. TAB1, MAIN and the document-based members
        /// cannot be used after it has run.
        /// </summary>
        public void ReleaseAllEvent() {
            if (this.uGridDocTable.Rows.Count == 1) {
                bool rowsFilled = false;
                foreach (DataRow row in TAB1.Rows) {
                    if (row.RowState == DataRowState.Deleted) {
                        continue;
                    }
                    foreach (DataColumn col in TAB1.Columns) {
                        if (!col.ColumnName.Equals("RECNO") &&
                            !col.ColumnName.Equals("CARDCODE") &&
                            !col.ColumnName.Equals("TAB1_ROWNUM") &&
                            !col.ColumnName.Equals("CODE") &&
                            row[col] != DBNull.Value) {
                            rowsFilled = true;
                            break;
                        }
                    }
                }
                if (!rowsFilled && MAIN.Rows[0]["CARDCODE"] != DBNull.Value) {
                    long cardcode = Convert.ToInt64(MAIN.Rows[0]["CARDCODE"]);
                    MonthPers.DeleteTab1ByCardCode(cardcode, (int)PersonalizationKinds.MonthPers);
                    MonthPers.DeleteFP0409B01_MAINByCardCode(cardcode);
                }
            }
            Delegate.RemoveAll(this.selectionChangedEventHandler, this.selectionChangedEventHandler);
            this.selectionChangedEventHandler = null;

            // The handlers have to be removed before docDS is set to null, because TAB1 reads its
            // table from docDS.
            TAB1.TableNewRow -= new DataTableNewRowEventHandler(TAB1_TableNewRow);
            TAB1.RowChanged -= new DataRowChangeEventHandler(TAB1_RowChanged);

            docDS = null;
            visualDoc = null;
            FDocData = null;
            
            // Saving the view needs only the grid, so it still works after the document references
            // are gone.
            _CtrlGrid.SaveView();
        }

        #endregion

        #region Implementation of IDocumentEDocOperation

        /// <summary>
        /// Marks every current TAB1 row Deleted; Select with no arguments skips rows that are
        /// already Deleted. Then every MAIN column except RECNO, CARDCODE, CODE and FORM_TYPE is
        /// set to DBNull, and both whole tables are sent to the service and accepted.
        /// TAB1_RowChanged ignores Delete actions and no handler watches MAIN, so the document
        /// itself is not changed here.
        /// </summary>
        public void ClearDocument() {
            foreach (DataRow row in TAB1.Select()) {
                row.Delete();
            }
            if (MAIN.Rows.Count > 0) {
                foreach (DataColumn col in MAIN.Columns) {
                    if (!col.ColumnName.Equals("RECNO") &&
                        !col.ColumnName.Equals("CARDCODE") && 
                        !col.ColumnName.Equals("CODE") &&
                        !col.ColumnName.Equals("FORM_TYPE")) {
                        MAIN.Rows[0][col] = DBNull.Value;
                    }
                }
            }
            MonthPers.UpdateTab09_TAB1(TAB1);
            TAB1.AcceptChanges();
            MonthPers.UpdateTab09_MAIN(MAIN);
            MAIN.AcceptChanges();
        }

        /// <summary>
        /// Handles only find and find_next. A true result marks the tool as handled here, and every
        /// other key returns false.
        /// </summary>
        public bool DefaultMenuProc(ToolBase tool) {
            if (tool.Key.Equals("find")) {
                Find();
                return true;
            } else if (tool.Key.Equals("find_next")) {
                Find_Next();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hides the two search items; ActivateEFormMenu shows them again.
        /// </summary>
        public void DeactivateEFormMenu() {
            ToolBase curmenu = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (curmenu != null) {
                curmenu.SharedProps.Visible = false;
            }
            curmenu = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (curmenu != null) {
                curmenu.SharedProps.Visible = false;
            }
        }

        /// <summary>
        /// Shows and enables the two search items, skipping any that the main window does not have.
        /// </summary>
        public void ActivateEFormMenu() {
            ToolBase curmenu = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (curmenu != null) {
                curmenu.SharedProps.Visible = true;
                curmenu.SharedProps.Enabled = true;
            }
            curmenu = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (curmenu != null) {
                curmenu.SharedProps.Visible = true;
                curmenu.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Disables the document-level items that UpdateMenu also disables and brings the filter
        /// state up to date.
        /// </summary>
        public void RefreshEFormMenu() {
            ToolBase mitem = Client.Globals.MainWindow.GetMenuItemByName("clear_doc");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }
            mitem = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }
            mitem = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }
            mitem = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }
            mitem = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (mitem != null) {
                mitem.SharedProps.Enabled = false;
            }

            _CtrlGrid.ActualizeFilterState();
        }
        #endregion

        /// <summary>
        /// F3 on an active cell runs the same lookup as that cell's button.
        /// </summary>
        void uGridDocTable_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F3) {
                if (this.uGridDocTable.ActiveCell != null) {
                    uGridDocTable_ClickCellButton(uGridDocTable, new CellEventArgs(uGridDocTable.ActiveCell));
                }
            }
        }

        /// <summary>
        /// Runs on every keystroke in TAB1_SUM and copies the typed amount into TAB1_SUM_MAX,
        /// capped at the ceiling that mnthPersMain gives for the window PerDate falls in. The five
        /// windows follow one another without overlap, so at most one branch runs, and periods
        /// before the first window leave TAB1_SUM_MAX alone. Text that does not parse counts as 0.
        /// With a ceiling of 1000, typing 800 sets 800 and typing 1200 sets 1000.
        /// </summary>
        private void uGridDocTable_CellChange(Object sender, CellEventArgs e) {
            if (e.Cell.Column.Key == "TAB1_SUM") {
                if (mnthPersMain.PerDate >= new DateTime(2010, 1, 1) && mnthPersMain.PerDate < new DateTime(2010, 4, 1)) {
                    double sum = 0;
                    double.TryParse(e.Cell.Text, out sum);
                    if (sum <= mnthPersMain.SUM_MAX_06_07) {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = sum;
                    } else {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07;
                    }
                    // Only the capped column is passed to the document when the row is committed.
                    // The edited total commits later through the normal edit path.
                    currentCollName = "TAB1_SUM_MAX";
                    ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                }
                if (mnthPersMain.PerDate >= new DateTime(2010, 4, 1) && mnthPersMain.PerDate < new DateTime(2010, 7, 1)) {
                    double sum = 0;
                    double.TryParse(e.Cell.Text, out sum);
                    if (sum <= mnthPersMain.SUM_MAX_06_07_04_2010) {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = sum;
                    } else {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_04_2010;
                    }
                    currentCollName = "TAB1_SUM_MAX";
                    ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                }
                if (mnthPersMain.PerDate >= new DateTime(2010, 7, 1) && mnthPersMain.PerDate < new DateTime(2010, 10, 1)) {
                    double sum = 0;
                    double.TryParse(e.Cell.Text, out sum);
                    if (sum <= mnthPersMain.SUM_MAX_06_07_07_2010) {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = sum;
                    } else {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_07_2010;
                    }
                    currentCollName = "TAB1_SUM_MAX";
                    ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                }
                if (mnthPersMain.PerDate >= new DateTime(2010, 10, 1) && mnthPersMain.PerDate < new DateTime(2010, 12, 1)) {
                    double sum = 0;
                    double.TryParse(e.Cell.Text, out sum);
                    if (sum <= mnthPersMain.SUM_MAX_06_07_10_2010) {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = sum;
                    } else {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_10_2010;
                    }
                    currentCollName = "TAB1_SUM_MAX";
                    ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                }
                if (mnthPersMain.PerDate >= new DateTime(2010, 12, 1)) {
                    double sum = 0;
                    double.TryParse(e.Cell.Text, out sum);
                    if (sum <= mnthPersMain.SUM_MAX_06_07_12_2010) {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = sum;
                    } else {
                        e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_12_2010;
                    }
                    currentCollName = "TAB1_SUM_MAX";
                    ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                }
            }
        }
        
        public bool DocFlagsChanged(ref DocFlags  docFlags) {
            return false;
        }

        public DialogResult? CloseQuery() {
            return null;
        }

        public void CopyTableRows() {
        }

        /// <summary>
        /// Row editing is allowed exactly when ReadOnly is false.
        /// </summary>
        public bool CanEditTableRow() {
            return !ReadOnly;
        }

        public bool ExportDocument() {
            return false;
        }

        public void ChangeDataDoc() {
        }

        public UserControl GetUserControl() {
            return this;
        }
        #endregion
    }
}
