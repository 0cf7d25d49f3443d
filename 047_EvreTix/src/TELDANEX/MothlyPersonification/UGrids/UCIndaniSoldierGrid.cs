/*
 * Edits the TAB1 rows of a monthly personification document in an Infragistics grid, keeping the
 * DataSet bound to the grid and the document model's own TAB1 table in step, with rows matched by
 * their RECNO value. CreateEForm builds the control, numbers document rows, binds the DataSet,
 * sets up the columns and then subscribes TAB1_TableNewRow and TAB1_RowChanged, which copy grid
 * edits into the document. Cell, button, error and validation handlers share the currentCollName
 * field so that a changed row copies only one column into the document. Rows are filled from the
 * "physpersons" directory, checked on cell deactivation and in CheckDocument, renumbered by
 * ReCalcTable and saved through the IMonthPers service. ReleaseAllEvent nulls docDS, visualDoc and
 * FDocData, which most other members read, so it has to come after them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using MELVILIA.Report.Control;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Config;

using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Properties;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.TELDANEX.MothlyPersonification.UGrids
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCIndaniSoldierGrid : UserControl, IDocEFormOperation
    {
        /// <summary>
        /// Cast to SubSystems in the constructor to pick the subsystem colour scheme applied to
        /// this control.
        /// </summary>
        private const int SubSysMonthPers = 4104;

        /// <summary>
        /// Multicast callback built by SetCallBackChanged and RemoveCallBackChanged, raised from
        /// uGridDocTable_AfterEnterEditMode and cleared in ReleaseAllEvent.
        /// </summary>
        private ReportOperationEnabledEventHandler selectionChangedEventHandler;
        /// <summary>
        /// Card data of the open document; its period type, period date and card code feed
        /// mnthPersMain, the "hbpfu02" lookup and new rows' CARDCODE. Set only in CreateEForm.
        /// </summary>
        private ZDocumentImplData FDocData;
        /// <summary>
        /// Document model whose TAB1 table mirrors the DataSet's TAB1. Rows in the two are paired
        /// by RECNO, not by position, because sorting, deletion and appending can make their orders
        /// differ.
        /// </summary>
        private VisualDocument visualDoc;
        /// <summary>
        /// Holds the TAB1 and MAIN tables behind the TAB1 and MAIN properties; until CreateEForm
        /// sets it, and after ReleaseAllEvent clears it, both properties throw
        /// NullReferenceException.
        /// </summary>
        private DataSet docDS;
        /// <summary>
        /// Wraps the grid for filtering, searching and storing its layout; created in the
        /// constructor once InitializeComponent has made the grid.
        /// </summary>
        private GridController _CtrlGrid;
        /// <summary>
        /// Built from the card's period type and date; supplies PerDate for day ranges, INN
        /// formatting, name splitting, the start/end day comparison and the income thresholds used
        /// by CheckMinZP.
        /// </summary>
        private MonthPersMain mnthPersMain;
        /// <summary>
        /// This field and curSortIndicator remember the first sorted column and its direction after
        /// each sort change, so uGridDocTable_AfterSortChange can spot a third click on the same
        /// header and reset the sort.
        /// </summary>
        private UltraGridColumn curSortedColumn;
        private SortIndicator curSortIndicator;

        /// <summary>
        /// InitializeComponent has to run first, since it creates uGridDocTable, which the
        /// GridController below needs.
        /// </summary>
        public UCIndaniSoldierGrid()
        {
            InitializeComponent();
            _CtrlGrid = new GridController(uGridDocTable);

            Globals.MainWindow.ApplySubSysSubColor((SubSystems)SubSysMonthPers, this);
        }

        /// <summary>
        /// Reads the table from docDS each time, so it always reflects the DataSet set by
        /// CreateEForm.
        /// </summary>
        public DataTable TAB1
        {
            get
            {
                return docDS.Tables["TAB1"];
            }
        }
        public DataTable MAIN
        {
            get
            {
                return docDS.Tables["MAIN"];
            }
        }

        public void SetControls(Action<Control.ControlCollection> setControls)
        {
        }

        /// <summary>
        /// Column filter for the Change branch of TAB1_RowChanged. When non-empty, only the column
        /// with this name is copied into the document row; when null or empty, every column except
        /// TAB1_ROWNUM, TAB1_A1 and CARDCODE is copied. It is not reset after use, so it keeps its
        /// last value until the next handler sets it.
        /// </summary>
        private string currentCollName;

        /// <summary>
        /// Создание экранной формы. Привязка источника данных к элементам интерфейса.
        /// </summary>
        /// <param name="doc_data"></param>
        public static UCIndaniSoldierGrid CreateEForm(ZDocumentImplData doc_data)
        {
            // The only shown path that sets FDocData, visualDoc and docDS. RECNO is filled in the
            // document model before GetDocumentDS is called, and the TAB1 event handlers are
            // attached only at the end, after binding and column setup.
            UCIndaniSoldierGrid reper = new UCIndaniSoldierGrid();
            doc_data.EnableOp = EnableOperations.AddDelUpd;
            reper.FDocData = doc_data;
            reper.visualDoc = doc_data.GetDocumentInstance();

            // заполняем порядковые номера в шапке
            MELVILIA.Document.Data.IDocumentTable docTable = reper.visualDoc.GetTable("TAB1");

            // First pass finds the highest RECNO. Because maxRecno starts at -1, a table in which
            // no row has RECNO numbers its rows 0, 1, 2 and so on; with RECNO values 2, null and
            // 5, the null row gets 6.
            int rowsCount = docTable.GetRowCount();
            int maxRecno = -1;
            for (int i = 0; i < rowsCount; i++)
            {
                object recno = docTable.GetRow(i).GetValue("RECNO");
                if (recno != null && Convert.ToInt32(recno) > maxRecno)
                    maxRecno = Convert.ToInt32(recno);
            }
            for (int i = 0; i < rowsCount; i++)
            {
                MELVILIA.Document.Data.IDocumentRow docRow = docTable.GetRow(i);

                // Every row that lacks RECNO gets the next number above the highest RECNO present.
                if (docRow.GetValue("RECNO") == null)
                    docRow.SetValue("RECNO", ++maxRecno); //нужно работать с числами, а не строками. иначе начинаются проблемы при поиске строк для удаления
            }

            // Fetched only after the numbering pass above has written RECNO into the document
            // rows.
            reper.docDS = doc_data.GetDocumentDS();

            // привязываем источник данных к элементам интерфейса
            reper.uGridDocTable.DataSource = reper.TAB1;
            // DataBind creates the band's columns, which the lookups by key below need to exist.
            reper.uGridDocTable.DataBind();

            // daysInMonth is the upper bound for the start and stop day columns; for example, a
            // period in a 30-day month limits both to 1..30.
            reper.mnthPersMain = new MonthPersMain((EPeriodType)reper.FDocData.FCardData.PERTYPE, reper.FDocData.FCardData.PERDATE);
            int daysInMonth = DateTime.DaysInMonth(reper.mnthPersMain.PerDate.Year, reper.mnthPersMain.PerDate.Month);

            // Suspends grid updating until EndUpdate below, so the band and column changes are
            // applied together.
            reper.uGridDocTable.BeginUpdate();//не использовать в конструкторе!!!
            // Shared band setup runs first; the TAB1_SUM, TAB1_START_DT and TAB1_STOP_DT settings
            // that follow come after it, so those properties end up with the values set here.
            MonthPersMain.SetBandColums(reper.uGridDocTable.DisplayLayout.Bands[0]);

            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM"].Header.Caption = "Сума";
            // The mask allows a number with up to 9 integer digits and 2 decimals; the blank
            // prompt char keeps unfilled positions empty rather than showing placeholders.
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM"].MaskInput = "{double:9.2}";
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM"].PromptChar = ' ';
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM"].CellAppearance.TextHAlign = HAlign.Right;
            // Visible positions 6, 7 and 8 put start day, end day and amount next to each other in
            // that order.
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM"].Header.VisiblePosition = 8;

            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_START_DT"].Header.Caption = "Початок";
            // Two-digit mask with MinValue 1 and MaxValue daysInMonth; values outside that range
            // are handled by uGridDocTable_CellDataError, whose messages give the same
            // 1..daysInMonth range.
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_START_DT"].MaskInput = "99";
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_START_DT"].PromptChar = ' ';
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_START_DT"].MinValue = 1;
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_START_DT"].MaxValue = daysInMonth;
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_START_DT"].Header.VisiblePosition = 6;

            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_STOP_DT"].Header.Caption = "Кінець";
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_STOP_DT"].MaskInput = "99";
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_STOP_DT"].PromptChar = ' ';
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_STOP_DT"].MinValue = 1;
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_STOP_DT"].MaxValue = daysInMonth;
            reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_STOP_DT"].Header.VisiblePosition = 7;

            // Sums TAB1_SUM over the band and shows it in the footer set up in the designer; the
            // format "{0:0.00}" shows 1234.5 as 1234.50.
            SummarySettings summarySettings = reper.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, reper.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM"], SummaryPosition.UseSummaryPositionColumn);
            summarySettings.DisplayFormat = "{0:0.00}";
            reper.uGridDocTable.EndUpdate();

            // подписываемся на события
            reper.TAB1.TableNewRow += reper.TAB1_TableNewRow;
            // Both handlers are attached only now, so the RECNO numbering and binding above do not
            // reach them; ReleaseAllEvent detaches them.
            reper.TAB1.RowChanged += reper.TAB1_RowChanged;
            return reper;
        }

        /// <summary>
        /// Событие возникает после добавления новой строки в таблицу TAB1_SOLDIER
        /// Связывает строку таблицы TELDANEX_FU02_26_SOLDIERS(документа) с добавленной строкой TAB1(предварительно добавив её)
        /// </summary>
        private void TAB1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Add branch: a new DataRow is appended to the end of the document table, gets the
            // same RECNO, and receives every non-null column except CARDCODE.
            if (e.Action == DataRowAction.Add)
            {
                // Requires RECNO to be set on the added row; rows made with TAB1.NewRow get it
                // from TAB1_TableNewRow before they are added.
                int pos = Convert.ToInt32(e.Row["RECNO"]);

                IDocumentTable docTable = visualDoc.GetTable("TAB1");
                // Inserting at the current row count appends; the returned index is then used to
                // fetch the new document row.
                int newRowIndex = docTable.InsertRow(docTable.GetRowCount());
                IDocumentRow docRow = docTable.GetRow(newRowIndex);

                docRow.SetValue("RECNO", pos);

                foreach (DataColumn dsCol in TAB1.Columns)
                {
                    if (dsCol.ColumnName == "CARDCODE")
                        continue; //Эту колонку заполняем принудительно при создании
                    // DBNull cells are skipped, so the document row keeps whatever it holds for
                    // those columns after InsertRow.
                    if (e.Row[dsCol] != System.DBNull.Value)
                        docRow.SetValue(dsCol.ColumnName, e.Row[dsCol]);
                }
            }
            else if (e.Action == DataRowAction.Change)
            {
                // Change branch: the document row with the same RECNO is updated; if no document
                // row has that RECNO, a new one is appended and filled instead.
                IDocumentTable docTable = visualDoc.GetTable("TAB1");
                int docRowCount = docTable.GetRowCount();

                int pos = Convert.ToInt32(e.Row["RECNO"]);
                // Linear search by RECNO over the document rows counted just above.
                IDocumentRow row = GetDocumentRow(pos, docRowCount, docTable);
                if (row == null)
                {
                    // Appends at the end, bumps the local count and fetches the last row, which is
                    // the one just inserted.
                    docTable.InsertRow(docRowCount);
                    docRowCount++;
                    row = docTable.GetRow(docRowCount - 1);
                }

                foreach (DataColumn dsCol in TAB1.Columns)
                {
                    // Applies the single-column filter. After an edit of TAB1_SUM, currentCollName
                    // is "TAB1_SUM", so only that column reaches the document, and RECNO and every
                    // other column are skipped.
                    if (!String.IsNullOrEmpty(currentCollName) && dsCol.ColumnName != currentCollName)
                        continue;
                    // Row numbering columns are written straight into document rows by
                    // ReCalcTable, so DataSet values for them are not copied across.
                    if (dsCol.ColumnName == "TAB1_ROWNUM")
                        continue;
                    if (dsCol.ColumnName == "TAB1_A1")
                        continue;
                    if (dsCol.ColumnName != "CARDCODE")
                        row.SetValue(dsCol.ColumnName, e.Row[dsCol]); //Эту колонку заполняем принудительно при создании
                }

            }
        }

        /// <summary>
        /// Событие возникает после добавления новой строки в таблицу TAB1_SOLDIER, ещё до добавления в таблицу. 
        /// Инициализирует данные новой строки таблицы TAB1_SOLDIER
        /// </summary>
        private void TAB1_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // Numbers only rows that arrive without RECNO; CARDCODE is set in the same case. With
            // live RECNO values 0, 3 and 5, LastPosition is 5 and the new row gets 6.
            if (e.Row["RECNO"] == System.DBNull.Value)
            {
                // LastPosition is -1 for an empty table, so the first row gets 0, the same start
                // CreateEForm uses when no document row has RECNO.
                int pos = LastPosition + 1;
                e.Row["RECNO"] = pos;
                e.Row["CARDCODE"] = FDocData.FCardCode;
            }
        }

        /// <summary>
        /// Получение последнего значения RECNO в таблице TAB1
        /// </summary>
        private int LastPosition
        {
            get
            {
                // Empty table gives -1; otherwise the maximum starts at 0, so a table holding only
                // deleted rows gives 0 and the next new row gets 1.
                if (TAB1.Rows.Count == 0)
                    return -1;
                int pos = 0;
                foreach (DataRow dataRow in TAB1.Rows)
                {
                    // Deleted rows are skipped because reading a column of a deleted DataRow
                    // throws DeletedRowInaccessibleException.
                    if (dataRow.RowState != DataRowState.Deleted)
                    {
                        int p = Convert.ToInt32(dataRow["RECNO"]);
                        if (p > pos)
                            pos = p;
                    }
                }
                return pos;
            }
        }

        /// <summary>
        /// Признак блокировки данных в таблице TAB1_SOLDIER
        /// </summary>
        private bool readOnly;
        /// <summary>
        /// Setting true switches clicks to whole-row selection and resets the style of six person
        /// and code columns to Default; setting false only records the flag, which CanEditTableRow
        /// reads.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                if (readOnly)
                {
                    uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].Style = ColumnStyle.Default;
                    uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].Style = ColumnStyle.Default;

                }
            }
        }

        /// <summary>
        /// Признак того, что разрешен пересчет документа при ручном редактировании(формулы не отрабатывают автоматически)
        /// повторяет состояние документа (visualDoc.Script.isScriptAllow)
        /// </summary>
        public bool AutoCalcDocument
        {
            // Reads and writes the document script's flag directly; ReCalcTable turns the same
            // flag off while it renumbers and then restores the value it found.
            get { return this.visualDoc.Script.isScriptAllow; }
            set { this.visualDoc.Script.isScriptAllow = value; }
        }

        /// <summary>
        /// Обновление данных в интерфейсе документа
        /// </summary>
        public void RefreshDocument()
        {
            // Invalidate(false) marks only this control, not its children, for repainting, and
            // Update then processes the pending paint right away.
            this.Invalidate(false);
            this.Update();
        }

        /// <summary>
        /// Добавление подписчика на событие "изменение активной ячейки табличной части документа"
        /// </summary>
        public void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            // The "as" cast gives null for a delegate of any other type, and adding null leaves
            // the multicast delegate unchanged.
            selectionChangedEventHandler += operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        /// <summary>
        /// Удаление подписчика на событие "изменение активной ячейки табличной части документа"
        /// </summary>
        public void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            // Same cast as in SetCallBackChanged, so removing a delegate of another type has no
            // effect.
            selectionChangedEventHandler -= operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        /// <summary>
        /// Событие перехода в режим непосредственного редактирования данных в таблице документа
        /// </summary>
        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Passes, in order, whether the edited column is one of the six person and code
            // columns, true, and whether TAB1 holds any rows, deleted ones included, since
            // Rows.Count counts them. At least one subscriber must be registered, because the
            // delegate is null with none.
            UltraGridColumn activeCol = uGridDocTable.ActiveCell.Column;
            bool colChanged = activeCol.Key.Equals("TAB1_NUMIDENT") || activeCol.Key.Equals("TAB1_LN") ||
                activeCol.Key.Equals("TAB1_NM") || activeCol.Key.Equals("TAB1_FTN") ||
                activeCol.Key.Equals("TAB1_ZO") || activeCol.Key.Equals("TAB1_ZIC");
            bool haveDel = (TAB1.Rows.Count > 0);
            DocOperationEnabledEventArgs opEnabledArgs = new DocOperationEnabledEventArgs(
                colChanged, true, haveDel);
            selectionChangedEventHandler(null, opEnabledArgs);
        }

        /// <summary>
        /// Отправка данных в базу данных
        /// </summary>
        public void PostDocumentData()
        {
            // MAIN is pushed into the document only when its first row is Modified; TAB1 edits
            // travel through TAB1_RowChanged instead. Leaving edit mode before committing writes
            // the pending cell value into the DataRow first, so the commit raises RowChanged with
            // it.
            if (MAIN.Rows[0].RowState == DataRowState.Modified)
                new VisualDocDSConverter(visualDoc).SetDS("MAIN", docDS);

            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            uGridDocTable.PerformAction(UltraGridAction.CommitRow);
        }

        /// <summary>
        /// Returns the first document row among the first doc_row_count rows whose RECNO equals
        /// pos, or null; the count comes from the caller, read before any insert or removal it
        /// makes.
        /// </summary>
        private MELVILIA.Document.Data.IDocumentRow GetDocumentRow(int pos, int doc_row_count, MELVILIA.Document.Data.IDocumentTable doc_table)
        {
            for (int i = 0; i < doc_row_count; i++)
            {
                MELVILIA.Document.Data.IDocumentRow docRow = doc_table.GetRow(i);
                object posValue = docRow.GetLongValue("RECNO");
                if (posValue != null && Convert.ToInt32(posValue) == pos)
                    return docRow;
            }
            return null;
        }

        /// <summary>
        /// Синхронизация служебных полей экранного документа с измененными данными документа в базе данных
        /// (например, CardCode или состояние документа)
        /// </summary>
        /// <param name="ds">Набор данных, полученный из базы</param>
        public void RefreshSysFields(DataSet ds)
        {
            // Copies only columns present in both tables, by name, from the first row of the first
            // table in ds into the first MAIN row; both tables need at least one row.
            DataRow newRow = ds.Tables[0].Rows[0];
            DataRow mainRow = MAIN.Rows[0];

            foreach (DataColumn newCol in ds.Tables[0].Columns)
            {
                if (MAIN.Columns.Contains(newCol.ColumnName))
                    mainRow[newCol.ColumnName] = newRow[newCol.ColumnName];
            }
        }

        public void OpenCellDictionary()
        {
        }

        /// <summary>
        /// Добавление одной строки в НП 
        /// </summary>
        public void AddTableRow()
        {
            TAB1.GetChanges();
            // Index of the last grid row before adding; the active cell later moves to index cnt +
            // 1, the first row added. With 3 rows, cnt is 2 and the cursor lands on row index 3.
            int cnt = uGridDocTable.Rows.Count - 1;
            // Each returned record becomes a row; an empty list leaves TAB1 and the cursor
            // unchanged.
            List<Dictionary<string, object>> records = FormZvitSpr.GetRecords("physpersons", new List<string>());
            if (records.Count > 0)
            {
                foreach (Dictionary<string, object> record in records)
                {
                    // NewRow raises TableNewRow, which sets RECNO and CARDCODE. Each row is added
                    // before the next NewRow, so records get increasing RECNO values, for example
                    // 4, 5 and 6 after a highest RECNO of 3.
                    DataRow row = TAB1.NewRow();
                    row["TAB1_NUMIDENT"] = mnthPersMain.FormatINN(record["NUM"].ToString(), true).ToUpper();

                    string firstName;
                    string middleName;
                    string lastName;
                    // The three outputs are written, in the order returned, to TAB1_LN, TAB1_NM
                    // and TAB1_FTN.
                    mnthPersMain.GetFIOApart(record["NAME"].ToString(), out firstName, out middleName, out lastName);

                    row["TAB1_LN"] = firstName.ToUpper();
                    row["TAB1_NM"] = middleName.ToUpper();
                    row["TAB1_FTN"] = lastName.ToUpper();

                    row["TAB1_ZIC"] = ZMonthPersValidate.Zic10;
                    row["TAB1_ZO"] = ZMonthPersValidate.Zo10;

                    // Defaults cover the whole period month, day 1 to its last day, until the
                    // record's dates narrow them below.
                    row["TAB1_START_DT"] = 1;
                    row["TAB1_STOP_DT"] = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);

                    DateTime adate;
                    // A failed parse leaves DateTime.MinValue, whose year never equals the period
                    // year, so the default day stays.
                    DateTime.TryParse(record["DATEADD"].ToString(), out adate);

                    DateTime edate;
                    DateTime.TryParse(record["DATEEND"].ToString(), out edate);

                    // The record's dates replace a default day only when they fall in the period's
                    // own month and year. In a 30-day month, a start date on day 12 of that month
                    // gives start 12, while an end date in a later month keeps stop at 30.
                    if (adate.Year == mnthPersMain.PerDate.Year)
                        if (adate.Month == mnthPersMain.PerDate.Month)
                            row["TAB1_START_DT"] = adate.Day;

                    if (edate.Year == mnthPersMain.PerDate.Year)
                        if (edate.Month == mnthPersMain.PerDate.Month)
                            row["TAB1_STOP_DT"] = edate.Day;

                    // A single grid row may be an empty placeholder. If all its columns except
                    // RECNO, CARDCODE, TAB1_ROWNUM and CODE are null, the directory values fill that row
                    // instead of a new one being added.
                    if (uGridDocTable.Rows.Count == 1) // Если это единственная строка
                    {
                        // Scans every non-deleted DataRow for a value outside the key and
                        // numbering columns; the first one found marks the table as having
                        // content.
                        bool haveContent = false; // Проверяем на наличие значений в существующей строке (пустая строка может быть добавлена по умолчанию)
                        foreach (DataRow rowElement in TAB1.Rows)
                        {
                            if (rowElement.RowState != DataRowState.Deleted)
                            {
                                foreach (DataColumn colElement in TAB1.Columns)
                                {
                                    if (colElement.ColumnName != "RECNO"
                                        && colElement.ColumnName != "CARDCODE"
                                        && colElement.ColumnName != "TAB1_ROWNUM"
                                        && colElement.ColumnName != "CODE")
                                        if (rowElement[colElement] != DBNull.Value)
                                        {
                                            haveContent = true;
                                            break;
                                        }
                                }
                            }
                        }
                        if (!haveContent) // Если строка без значений, то обновляем значения для существующей строки
                        {
                            foreach (DataRow r in TAB1.Rows)
                            {
                                if (r.RowState != DataRowState.Deleted)
                                {
                                    foreach (DataColumn c in TAB1.Columns)
                                    {
                                        if (c.ColumnName != "RECNO" 
                                            && c.ColumnName != "CARDCODE"
                                            && c.ColumnName != "TAB1_ROWNUM"
                                            && c.ColumnName != "CODE")
                                        {
                                            // Each assignment to a DataRow outside BeginEdit
                                            // raises RowChanged by itself, so with currentCollName
                                            // set per column every value goes into the document
                                            // row one column at a time.
                                            currentCollName = c.ColumnName; //для добавления только указанного поля
                                            r[c] = row[c.ColumnName];
                                        }
                                    }
                                }
                            }
                            // The new row is dropped without being added. cnt goes from 0 to -1 so
                            // that cnt + 1 points at the reused row. Later records see a filled
                            // row and are added normally.
                            cnt--;
                            continue;
                        }
                    }

                    // Rows.Add raises RowChanged with Add, which appends the matching document
                    // row.
                    TAB1.Rows.Add(row);
                }
                // Renumbers once after all records are in, so the numbering reflects the final row
                // order of the document table.
                ReCalcTable();
                uGridDocTable.ActiveCell = uGridDocTable.Rows[cnt + 1].Cells["TAB1_NUMIDENT"]; //Переходим на новую строку
            }
        }

        public void EditTableRow()
        {
        }

        /// <summary>
        /// Универсальный метод удаления одной выделенной или нескольких выделенных строк
        /// </summary>
        public void DeleteTableRow()
        {
            // Commits any pending cell edit before the rows to delete are collected.
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);

            bool needRecalc = false;

            int activeRowIndex = 0;

            // Collects the active row first, then the rows of selected cells, then selected rows;
            // Contains compares references, so a row reached several ways is listed once. Active
            // row 2 plus selected cells in rows 2 and 4 gives [row 2, row 4].
            List<DataRow> delRows = new List<DataRow>(); //Собираем ссылки на удаляемые записи
            SelectedCellsCollection cells = uGridDocTable.Selected.Cells;
            SelectedRowsCollection rows = uGridDocTable.Selected.Rows;
            if (uGridDocTable.ActiveRow != null)
            {
                delRows.Add(((System.Data.DataRowView)(uGridDocTable.ActiveRow).ListObject).Row);
                activeRowIndex = uGridDocTable.ActiveRow.Index;
            }
            foreach (UltraGridCell uc in cells)
            {
                System.Data.DataRow dr = (uc.Row.ListObject as System.Data.DataRowView).Row;
                if (!delRows.Contains(dr))
                    delRows.Add(dr);
            }
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ur in rows)
            {
                System.Data.DataRow dr = (ur.ListObject as System.Data.DataRowView).Row;
                if (!delRows.Contains(dr))
                    delRows.Add(dr);
            }

            IDocumentTable docTable = visualDoc.GetTable("TAB1");

            // Nothing changes when no row was collected or AskForDelete returns false.
            if (delRows.Count > 0 && mnthPersMain.AskForDelete())
            {
                foreach (DataRow dataRow in delRows)
                {
                    // With a single grid row, the row is blanked rather than deleted; each
                    // assignment raises RowChanged with currentCollName set to that column, so
                    // DBNull goes into the matching document column. RECNO, CARDCODE and CODE keep
                    // their values.
                    if (uGridDocTable.Rows.Count == 1)
                    {
                        foreach (DataColumn col in TAB1.Columns)
                        {
                            if (col.ColumnName != "RECNO"
                                && col.ColumnName != "CARDCODE"
                                && col.ColumnName != "CODE") //CODE - код схемы, установить можно только при создании записи
                            {
                                currentCollName = col.ColumnName; //для добавления только указанного поля
                                dataRow[col] = DBNull.Value;
                            }
                        }

                        ReCalcTable();
                        return;
                    }

                    // A row is removed from both tables only when a document row with its RECNO
                    // exists; otherwise the DataRow is left untouched.
                    int pos = Convert.ToInt32(dataRow["RECNO"]); //нумерация строк начинается с 0
                    int docRowCount = docTable.GetRowCount();
                    IDocumentRow docRow = GetDocumentRow(pos, docRowCount, docTable);
                    if (docRow != null)
                    {
                        docTable.RemoveRow(docRow.RowIndex);
                        // DataRow.Delete marks an existing row Deleted for SaveDoc's GetChanges,
                        // and removes a row that is still in the Added state outright.
                        dataRow.Delete();
                        needRecalc = true;
                    }
                }
                if (needRecalc)
                    ReCalcTable();

                //чтобы исключить выделенные строки и показать сообщение об удалении нескольких строк
                uGridDocTable.Selected.Rows.Clear();

                //переносим активную ячейку на предыдущую строку (а не ту, на которую переходит панель по умолчанию)
                if (activeRowIndex > uGridDocTable.Rows.Count - 1)
                {
                    // Clamps the old active index into the remaining rows. With 5 rows, active
                    // index 4 and two rows removed, 3 rows remain and index 2 becomes active; an
                    // index still in range now points at the row that moved up into it.
                    activeRowIndex = uGridDocTable.Rows.Count - 1;
                    if (activeRowIndex < 0)
                        activeRowIndex = 0;
                }

                uGridDocTable.Selected.Rows.Add(uGridDocTable.Rows[activeRowIndex]);
                uGridDocTable.ActiveRow = uGridDocTable.Selected.Rows[0];
                uGridDocTable.Refresh();
            }
        }

        /// <summary>
        /// Change tracing and the script flag are suspended so writing the numbers does not run
        /// document formulas; both are restored on the early return and at the end.
        /// </summary>
        private void ReCalcTable()
        {
            visualDoc.StopTraceChanges();
            bool beganState = this.visualDoc.Script.isScriptAllow;
            if (beganState)
                this.visualDoc.Script.isScriptAllow = false;

            IDocumentTable docTable = visualDoc.GetTable("TAB1");
            // Numbering restarts after PageRowsCount rows. With 3 per page and 7 rows, rows get 1,
            // 2, 3, 1, 2, 3, 1; a value of 0 or less never matches, so rows run 1 to 7.
            int PageRowCount = visualDoc.Report.PageRowsCount;
            MELVILIA.Document.MetaInfo.PropertyInfo propInfo = docTable.GetPropertyByName("TAB1_ROWNUM");

            // TAB1_ROWNUM is preferred and TAB1_A1 is the fallback; if the table has neither, no
            // row is numbered.
            if (propInfo == null)
                propInfo = docTable.GetPropertyByName("TAB1_A1");

            if (propInfo == null)
            {
                this.visualDoc.Script.isScriptAllow = beganState;
                visualDoc.StartTraceChanges();
                return;
            }

            int num = 1;

            int rowsCount = docTable.GetRowCount();

            for (int i = 0; i < rowsCount; i++)
            {
                IDocumentRow docRow = docTable.GetRow(i);

                // Writes straight into the document row through its property info, without going
                // through the DataSet or TAB1_RowChanged.
                docRow.SetValue(propInfo, num);

                // для нумерации в шапке продолжение нумерации на следующих страницах
                if (num == PageRowCount)
                    num = 1;
                else
                    num++;
            }

            this.visualDoc.Script.isScriptAllow = beganState;
            visualDoc.StartTraceChanges();
        }

        public void CalcDocument()
        {
        }

        public void SetFocus()
        {
            this.uGridDocTable.Focus();
        }

        /// <summary>
        /// Проверка данных на корректность перед отправкой в базу данных
        /// </summary>
        public void CheckDocument()
        {
            // Walks rows backwards and inserts each error at index 0, so the finished list reads
            // in ascending row order ahead of any earlier entries; within one row the order is
            // TAB1_FTN, TAB1_NM, TAB1_LN. The line number i + 1 is the 1-based DataRow index that
            // ErrorListSelectedIndexChanged reads back.
            for (int i = TAB1.Rows.Count - 1; i >= 0; i--)
            {
                if (TAB1.Rows[i].RowState != DataRowState.Deleted)
                {
                    if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_LN"].ToString())))
                    {
                        // The message uses the row's identifier, the TAB1_LN value and the caption
                        // of the failing column, the same argument pattern as the two checks
                        // below.
                        visualDoc.ErrorInfoList.Insert(0,
                            new MELVILIA.Report.Document.ErorrInfo("TAB1_LN",
                            String.Format(Properties.MonthPers.NoCyrillicFIO,
                            TAB1.Rows[i]["TAB1_NUMIDENT"].ToString(),
                            TAB1.Rows[i]["TAB1_LN"].ToString(),
                            uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Header.Caption),
                            i + 1));
                    }

                    if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_NM"].ToString())))
                    {
                        visualDoc.ErrorInfoList.Insert(0,
                            new MELVILIA.Report.Document.ErorrInfo("TAB1_NM",
                            String.Format(Properties.MonthPers.NoCyrillicFIO,
                            TAB1.Rows[i]["TAB1_NUMIDENT"].ToString(),
                            TAB1.Rows[i]["TAB1_LN"].ToString(),
                            uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Header.Caption),
                            i + 1));
                    }

                    if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_FTN"].ToString())))
                    {
                        visualDoc.ErrorInfoList.Insert(0,
                            new MELVILIA.Report.Document.ErorrInfo("TAB1_FTN",
                            String.Format(Properties.MonthPers.NoCyrillicFIO,
                            TAB1.Rows[i]["TAB1_NUMIDENT"].ToString(),
                            TAB1.Rows[i]["TAB1_LN"].ToString(),
                            uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Header.Caption),
                            i + 1));
                    }
                }
            }
        }

        /// <summary>
        /// Отображает ошибочные поля в случае ошибки в документе
        /// </summary>
        /// <param name="field_name"></param>
        /// <param name="line"></param>
        public void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
            if (line.HasValue && TAB1.Rows.Count >= line.Value && TAB1.Rows[line.Value - 1].RowState != DataRowState.Deleted)
            {
                long pos = Convert.ToInt64(TAB1.Rows[line.Value - 1]["RECNO"]);
                // Set once the field's cell is activated, to leave the outer row loop after the
                // inner cell loop breaks.
                bool finded = false;

                foreach (UltraGridRow row in uGridDocTable.Rows)
                    if (Convert.ToInt64(row.Cells["RECNO"].Value) == pos)
                    {
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            if (cell.Column.Key.Equals(field_name))
                            {
                                uGridDocTable.ActiveCell = cell;
                                finded = true;
                                break;
                            }
                        }
                        if (finded)
                            break;
                    }
            }
        }

        private void uGridDocTable_Error(object sender, ErrorEventArgs e)
        {
            if (e.ErrorType == ErrorType.Data)
                e.ErrorText = "Неправильний формат даних";
        }

        /// <summary>
        /// Showing the control also shows and enables the find items; hiding it hides them.
        /// </summary>
        public bool FormVisible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
                if (this.Visible)
                    this.ActivateEFormMenu();
                else
                    this.DeactivateEFormMenu();
            }
        }

        public void SortTableRows()
        {
        }

        /// <summary>
        /// Сохраняет данные в БД
        /// </summary>
        /// <returns>Успешность сохранения данных в БД</returns>
        public bool SaveDoc()
        {
            // GetChanges returns null when a table has no changes, so that table is skipped.
            // AcceptChanges after each update resets row states, so the next save sends only later
            // edits and deleted rows are dropped.
            bool result = true;
            DataTable dt_tab1 = TAB1.GetChanges();
            if (dt_tab1 != null)
            {
                MonthPers.UpdateTab10_TAB1(dt_tab1);
                TAB1.AcceptChanges();
                result = true;
            }
            DataTable dt_main = MAIN.GetChanges();
            if (dt_main != null)
            {
                MonthPers.UpdateTab10_MAIN(dt_main);
                MAIN.AcceptChanges();
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Looked up once from the environment provider and cached; the "as" cast leaves null if
        /// the provider returns another type, and the lookup is then tried again on the next read.
        /// </summary>
        private IMonthPers monthPersonification;
        private IMonthPers MonthPers
        {
            get
            {
                if (monthPersonification == null)
                    monthPersonification = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IMonthPers)) as IMonthPers;

                return monthPersonification;
            }
        }

        private IReps reps;
        private IReps Reps
        {
            get
            {
                if (reps == null)
                    reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;

                return reps;
            }
        }

        public UCIndaniSoldierGrid(IMainWindow w, long cardcode, ZvitInterface.EPeriodType perType, DateTime perDate)
        {
        }

        /// <summary>
        /// Text of the cell's value when it was activated; uGridDocTable_BeforeCellDeactivate
        /// compares against it to skip checks when nothing changed.
        /// </summary>
        private string strCellVal = String.Empty;

        /// <summary>
        /// Обновление состояния элементов главного меню приложения
        /// </summary>
        public void UpdateMenu()
        {
            // Each item is looked up by name and skipped when absent; add_rec, find and find_next
            // are enabled, the four text clipboard items are hidden and the other items are
            // disabled.
            ToolBase clientItem = Client.Globals.MainWindow.GetMenuItemByName("add");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;

            #region Акты

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = true;

            #endregion

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("copy_text");
            if (clientItem != null)
                clientItem.SharedProps.Visible = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("cut_text");
            if (clientItem != null)
                clientItem.SharedProps.Visible = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("paste_text");
            if (clientItem != null)
                clientItem.SharedProps.Visible = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("undo_text");
            if (clientItem != null)
                clientItem.SharedProps.Visible = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = true;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = true;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("clear_doc");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;
        }

        /// <summary>
        /// Показ фильтра по документу
        /// </summary>
        public void FilterOn()
        {
            // Filtering, searching and their state are handled by the grid controller created in
            // the constructor.
            _CtrlGrid.FilterOn();
        }

        /// <summary>
        /// Скрытие фильтра по документу
        /// </summary>
        public void FilterOff()
        {
            _CtrlGrid.FilterOff();
        }

        /// <summary>
        /// Поиск
        /// </summary>
        public void Find()
        {
            _CtrlGrid.Search();
        }

        /// <summary>
        /// Поиск 
        /// </summary>
        public void Find_Next()
        {
            _CtrlGrid.SearchNext();
        }

        /// <summary>
        /// Also reached through F3 in uGridDocTable_KeyDown. The column key comes from the active
        /// cell, and three groups are handled: person columns, TAB1_ZO and TAB1_ZIC.
        /// </summary>
        private void uGridDocTable_ClickCellButton(object sender, CellEventArgs e)
        {
            if (uGridDocTable.ActiveCell == null)
                return;

            UltraGridCell cell = uGridDocTable.ActiveCell;
            string field_key = cell.Column.Key;

            if (field_key == "TAB1_NUMIDENT" ||
                field_key == "TAB1_LN" ||
                field_key == "TAB1_NM" ||
                field_key == "TAB1_FTN")
            {
                string primaryKeyValue = String.Empty;
                // The current identifier is the search key; an empty cell passes an empty key.
                if (e.Cell.Row.Cells["TAB1_NUMIDENT"].Value != DBNull.Value)
                    primaryKeyValue = e.Cell.Row.Cells["TAB1_NUMIDENT"].Value.ToString();

                Dictionary<string, object> row = FormZvitSpr.GetRecord("physpersons", primaryKeyValue);

                // Only a result with more than one entry counts as a chosen record; otherwise the
                // row is left as it was.
                if (row.Count > 1)
                {
                    cell.Row.Cells["TAB1_NUMIDENT"].Value = mnthPersMain.FormatINN(row["NUM"].ToString(), true).ToUpper();

                    string firstName;
                    string middleName;
                    string lastName;
                    mnthPersMain.GetFIOApart(row["NAME"].ToString(), out firstName, out middleName, out lastName);

                    cell.Row.Cells["TAB1_LN"].Value = firstName.ToUpper();
                    cell.Row.Cells["TAB1_NM"].Value = middleName.ToUpper();
                    cell.Row.Cells["TAB1_FTN"].Value = lastName.ToUpper();

                    cell.Row.Cells["TAB1_ZIC"].Value = ZMonthPersValidate.Zic10;
                    cell.Row.Cells["TAB1_ZO"].Value = ZMonthPersValidate.Zo10;

                    cell.Row.Cells["TAB1_START_DT"].Value = 1;
                    cell.Row.Cells["TAB1_STOP_DT"].Value = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);

                    DateTime adate;
                    DateTime.TryParse(row["DATEADD"].ToString(), out adate);

                    DateTime edate;
                    DateTime.TryParse(row["DATEEND"].ToString(), out edate);

                    if (adate.Year == mnthPersMain.PerDate.Year)
                        if (adate.Month == mnthPersMain.PerDate.Month)
                            cell.Row.Cells["TAB1_START_DT"].Value = adate.Day;

                    if (edate.Year == mnthPersMain.PerDate.Year)
                        if (edate.Month == mnthPersMain.PerDate.Month)
                            cell.Row.Cells["TAB1_STOP_DT"].Value = edate.Day;

                    // A null filter makes the EndEdit below raise RowChanged with every column
                    // copied to the document, since the whole row was just refilled.
                    currentCollName = null;
                    ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                }
                return;
            }

            if (field_key == "TAB1_ZO")
            {
                string primaryKeyValue = String.Empty;
                if (e.Cell.Value != DBNull.Value)
                    primaryKeyValue = e.Cell.Value.ToString();

                // This lookup also passes the card's period date, unlike the other two.
                Dictionary<string, object> row = FormZvitSpr.GetRecord("hbpfu02", primaryKeyValue, FDocData.FCardData.PERDATE);

                if (row.Count > 1)
                {
                    e.Cell.Value = row["NUM"].ToString();
                    // Only TAB1_ZO is copied to the document when EndEdit raises RowChanged.
                    currentCollName = "TAB1_ZO";
                    ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                }

                return;
            }

            //HBPFU01
            if (field_key == "TAB1_ZIC")
            {
                string primaryKeyValue = String.Empty;
                if (e.Cell.Value != DBNull.Value)
                    primaryKeyValue = e.Cell.Value.ToString();

                Dictionary<string, object> row = FormZvitSpr.GetRecord("hbpfu01", primaryKeyValue);

                if (row.Count > 1)
                {
                    e.Cell.Value = row["NUM"].ToString();
                    // Only TAB1_ZIC is copied to the document when EndEdit raises RowChanged.
                    currentCollName = "TAB1_ZIC";
                    ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                }
            }
        }

        private void uGridDocTable_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            // Shows a warning on a duplicate, but the result is not used and e is not cancelled,
            // so the row is still left.
            CheckDuplicate();
        }

        /// <summary>
        /// Проверяет и выдает сообщение о наличии в таблице дублирующихся значений ПФУ (код и класс условий) в одной строке
        /// </summary>
        private bool CheckDuplicate()
        {
            // Uses the active cell's row, or the active row when no cell is active; with neither,
            // there is nothing to check.
            UltraGridRow row = null;
            if (uGridDocTable.ActiveCell != null)
            {
                row = uGridDocTable.ActiveCell.Row;
            }

            if ((row == null) && (uGridDocTable.ActiveRow != null))
            {
                row = uGridDocTable.ActiveRow;
            }

            if (row == null)
            {
                return false;
            }

            DataRowView rowView = row.ListObject as DataRowView;
            if (rowView != null)
            {
                // A duplicate is another non-deleted row whose TAB1_NUMIDENT and TAB1_ZIC strings
                // both match. DBNull converts to an empty string, so two rows with both fields
                // empty also match.
                DataTable table = rowView.DataView.Table;
                int count = table.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    if ((table.Rows[i].RowState != DataRowState.Deleted) &&
                        (rowView["TAB1_NUMIDENT"].ToString().Equals(table.Rows[i]["TAB1_NUMIDENT"].ToString())) &&
                        (rowView["TAB1_ZIC"].ToString().Equals(table.Rows[i]["TAB1_ZIC"].ToString())))
                    {
                        // The row being checked matches itself, so it is compared by reference and
                        // skipped.
                        if (rowView.Row == table.Rows[i])
                        {
                            continue;
                        }
                        MsgBox.Show(Properties.MonthPers.RowExists, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return true;
                    }
                }
            }
            return false;
        }

        private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // For a user-caused error the cell stays in edit mode and the grid's own error event
            // is suppressed; only the day columns get a message and a cleared value.
            if (!e.ForceExit)
            {
                e.StayInEditMode = true;
                e.RaiseErrorEvent = false;

                // The same bound the day columns use as MaxValue; in a 31-day month the message
                // reads 1 to 31.
                int lastDay = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);

                switch (uGridDocTable.ActiveCell.Column.Key)
                {
                    case "TAB1_START_DT":
                        MsgBox.Show("Значення поля \"Дата початку\" повинно бути цілим числом від 1 до " + lastDay.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Clearing the cell and ending the row edit with currentCollName set sends
                        // DBNull for that one column to the document row.
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                    case "TAB1_STOP_DT":
                        MsgBox.Show("Значення поля \"Дата кінця\" повинно бути цілим числом від 1 до " + lastDay.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        break;
                }
            }
            else
            {
                e.RaiseErrorEvent = false;
            }
        }

        private void uGridDocTable_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            // Stores the value as text for the comparison in uGridDocTable_BeforeCellDeactivate.
            strCellVal = e.Cell.Value.ToString();
        }

        /// <summary>
        /// No branch sets e.Cancel, so every message here is advisory and the cell still
        /// deactivates; for some columns an invalid value is cleared as well.
        /// </summary>
        private void uGridDocTable_BeforeCellDeactivate(object sender, CancelEventArgs e) //Проверяем только в момент перехода на другую ячейку
        {
            // Returns early when the active row is not a data row.
            if (!uGridDocTable.ActiveCell.Row.IsDataRow) //Валидацию работаем только если активная EditRow (новая строка)
                return;

            // An unchanged value skips all checks; activating a cell holding 15 and leaving it
            // with 15 shows nothing.
            if (strCellVal.Equals(uGridDocTable.ActiveCell.Value.ToString()))
                return;

            if (uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_NUMIDENT") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_LN") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_NM") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_ZO") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_ZIC") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_SUM") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_START_DT") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_STOP_DT"))
            {
                // An empty required field shows a message and stops the remaining checks for this
                // cell.
                if (String.IsNullOrEmpty(uGridDocTable.ActiveCell.Text.Trim()))
                {
                    MsgBox.Show(String.Format(Properties.MonthPers.RequiredField, uGridDocTable.ActiveCell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            string msg;
            bool valid;
            switch (uGridDocTable.ActiveCell.Column.Key)
            {
                case "TAB1_NUMIDENT":
                    valid = ZMonthPersValidate.CheckIPN(uGridDocTable.ActiveCell.Value.ToString(), out msg);
                    // CheckIPN's message, not its return value, decides whether the error is
                    // shown.
                    if (!String.IsNullOrEmpty(msg))
                    {
                        MsgBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    break;
                case "TAB1_LN":
                case "TAB1_NM":
                case "TAB1_FTN":
                    msg = ZMonthPersValidate.CheckFIO(uGridDocTable.ActiveCell.Value.ToString());
                    if (!String.IsNullOrEmpty(msg))
                    {
                        MsgBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    break;
                case "TAB1_ZO":
                    msg = String.Empty;
                    if (!ZMonthPersValidate.CheckTAB1ZO_10(uGridDocTable.ActiveCell.Value.ToString(), out msg))
                    {
                        MsgBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // An invalid code is cleared; currentCollName plus EndEdit sends only that
                        // cleared column to the document row.
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        return;
                    }

                    break;
                case "TAB1_ZIC":
                    msg = String.Empty;
                    if (!ZMonthPersValidate.CheckTAB1ZIC_10(uGridDocTable.ActiveCell.Value.ToString(), ref msg))
                    {
                        MsgBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        return;
                    }

                    break;
                case "TAB1_START_DT":
                    // Compares only when the end day holds a positive value. The start day is read
                    // from the cell's Text, the end day from its Value.
                    if (uGridDocTable.ActiveRow == null ||
                        uGridDocTable.ActiveRow.Cells["TAB1_STOP_DT"].Value == DBNull.Value)
                        break;
                    int end1 = 0;
                    int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_STOP_DT"].Value.ToString(), out end1);
                    if (end1 <= 0)
                        break;
                    int start1 = 0;
                    int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_START_DT"].Text, out start1);
                    // When EndGreatedThanStart(start, end) returns true, the start day is rejected
                    // and cleared; otherwise the minimum income check runs if an amount is
                    // present.
                    if (mnthPersMain.EndGreatedThanStart(start1, end1))
                    {
                        MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        return;
                    }
                    else //проверка на минимальный общий доход
                    {
                        double sum1 = 0;
                        string sumVal = uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM"].Value.ToString();
                        if (String.IsNullOrEmpty(sumVal))
                            break;
                        // A failed parse leaves sum at 0, which CheckMinZP then compares with the
                        // threshold.
                        double.TryParse(sumVal, out sum1);
                        CheckMinZP(start1, end1, sum1);
                    }
                    break;
                case "TAB1_STOP_DT":
                    // Mirror of the start-day case: needs a positive start day, reads the end day
                    // from Text, and on rejection clears the end day.
                    if (uGridDocTable.ActiveRow == null ||
                        uGridDocTable.ActiveRow.Cells["TAB1_START_DT"].Value == DBNull.Value)
                        break;
                    int start2 = 0;
                    int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_START_DT"].Value.ToString(), out start2);
                    if (start2 <= 0)
                        break;
                    int end2 = 0;
                    int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_STOP_DT"].Text, out end2);
                    if (mnthPersMain.EndGreatedThanStart(start2, end2))
                    {
                        MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                        return;
                    }
                    else //проверка на минимальный общий доход
                    {
                        double sum = 0;
                        string sumVal = uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM"].Value.ToString();
                        if (String.IsNullOrEmpty(sumVal))
                            break;
                        double.TryParse(sumVal, out sum);
                        CheckMinZP(start2, end2, sum);
                    }
                    break;
                case "TAB1_SUM": //проверка на минимальный общий доход
                    // The amount is checked only when the row has a positive start day; an
                    // unreadable end day parses to 0.
                    if (uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.Cells["TAB1_START_DT"].Value != DBNull.Value)
                    {
                        int start = 0;
                        int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_START_DT"].Value.ToString(), out start);
                        if (start > 0)
                        {
                            int end = 0;
                            int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_STOP_DT"].Text, out end);
                            double sum = 0;
                            string sumVal = uGridDocTable.ActiveCell.Row.Cells["TAB1_SUM"].Value.ToString();
                            if (String.IsNullOrEmpty(sumVal))
                                break;
                            double.TryParse(sumVal, out sum);
                            CheckMinZP(start, end, sum);
                        }
                    }
                    break;
            }
        }

        private void UCIndaniSoldierGrid_Load(object sender, EventArgs e)
        {
            // Restores the saved grid view, then syncs the filter state; ReleaseAllEvent saves the
            // view again.
            _CtrlGrid.LoadView();
            _CtrlGrid.ActualizeFilterState();
        }

        private void uGridDocTable_AfterSortChange(object sender, BandEventArgs e)
        {
            // Sorting cycles through ascending, descending and reset. Click A: ascending, stored.
            // Click A again: descending, stored. A third click makes the grid sort ascending while
            // Descending is remembered, so the sort is replaced by CODE ascending and the memory
            // cleared.
            if (e.Band.SortedColumns.Count == 0)
                return;

            if (curSortedColumn != null &&
                 curSortedColumn.Key == e.Band.SortedColumns[0].Key &&
                 e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending &&
                 curSortIndicator == SortIndicator.Descending) //условие для отмены сортировки
            {
                e.Band.SortedColumns.Clear();
                // The false argument sorts CODE ascending.
                e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                curSortedColumn = null;
            }
            else
            {
                curSortedColumn = e.Band.SortedColumns[0];
                curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
            }

        }

        public int SetPageCount
        {
            set { ; }
        }

        private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Records the edited column as the filter that the Change branch of TAB1_RowChanged
            // reads.
            currentCollName = e.Cell.Column.Key;
        }

        /// <summary>
        /// Освобождение всех ресурсов, связанных с документом
        /// </summary>
        public void ReleaseAllEvent()
        {
            // When the grid holds one row with no content outside the key and numbering columns
            // and MAIN has a card code, the stored table rows and main record for that card are
            // deleted through IMonthPers before teardown.
            if (uGridDocTable.Rows.Count == 1) //обработка строк табл согласно формам с автомат расчетом
            {
                bool haveContent = false;
                foreach (DataRow r in TAB1.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        foreach (DataColumn c in TAB1.Columns)
                        {
                            if (c.ColumnName != "RECNO" && c.ColumnName != "CARDCODE"
                                && c.ColumnName != "TAB1_ROWNUM" && c.ColumnName != "CODE" && r[c] != DBNull.Value)
                            {
                                haveContent = true;
                                break;
                            }
                        }
                    }
                }
                if (!haveContent && MAIN.Rows[0]["CARDCODE"] != DBNull.Value)
                {
                    long cardCode = Convert.ToInt64(MAIN.Rows[0]["CARDCODE"]);
                    MonthPers.DeleteTab1ByCardCode(
                        cardCode,
                        5864);

                    MonthPers.DeleteFP0410B01_MAINByCardCode(
                        cardCode);
                }
            }

            Delegate.RemoveAll(selectionChangedEventHandler, selectionChangedEventHandler);
            // Setting the field to null drops every subscriber.
            selectionChangedEventHandler = null;
            // Detaching has to come before docDS is cleared, because the TAB1 property reads
            // docDS.
            TAB1.TableNewRow -= this.TAB1_TableNewRow;
            TAB1.RowChanged -= this.TAB1_RowChanged;
            docDS = null;
            visualDoc = null;
            FDocData = null;
            // Saves the grid view last; only the grid is needed for it.
            _CtrlGrid.SaveView();
        }

        /// <summary>
        /// Очищает данные в документе
        /// </summary>
        public void ClearDocument()
        {
            // Select returns an array snapshot, so rows can be deleted while looping. Neither
            // branch of TAB1_RowChanged handles deletion, so these rows are not removed from the
            // document model here.
            foreach (DataRow r in TAB1.Select())
                r.Delete();
            if (MAIN.Rows.Count > 0)
            {
                // Every MAIN column except RECNO, CARDCODE, CODE and FORM_TYPE is set to DBNull.
                foreach (DataColumn c in MAIN.Columns)
                    if (c.ColumnName != "RECNO" && c.ColumnName != "CARDCODE" && c.ColumnName != "CODE" 
                        && c.ColumnName != "FORM_TYPE")
                        MAIN.Rows[0][c] = DBNull.Value;
            }
            // The whole tables, not just their changes, are passed to the service, and then
            // changes are accepted so the deleted rows leave TAB1.
            MonthPers.UpdateTab10_TAB1(TAB1);
            TAB1.AcceptChanges();
            MonthPers.UpdateTab10_MAIN(MAIN);
            MAIN.AcceptChanges();
        }

        /// <summary>
        /// Обработчик команд элементов меню формы
        /// </summary>
        /// <param name="tool">Элемент меню</param>
        public bool DefaultMenuProc(ToolBase tool)
        {
            // Returns true when the command was handled here (find or find_next) and false
            // otherwise.
            if (tool.Key.Equals("find"))
            {
                this.Find();
                return true;
            }
            if (tool.Key.Equals("find_next"))
            {
                this.Find_Next();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Деактивация пунктов меню экранной формы
        /// </summary>
        public void DeactivateEFormMenu()
        {
            // Counterpart of ActivateEFormMenu; FormVisible calls one or the other as the control
            // is shown or hidden.
            ToolBase clientItem = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (clientItem != null)
                clientItem.SharedProps.Visible = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (clientItem != null)
                clientItem.SharedProps.Visible = false;
        }

        /// <summary>
        /// Активация пунктов меню экранной формы
        /// </summary>
        public void ActivateEFormMenu()
        {
            ToolBase clientItem = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (clientItem != null)
            {
                clientItem.SharedProps.Visible = true;
                clientItem.SharedProps.Enabled = true;
            }
            clientItem = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (clientItem != null)
            {
                clientItem.SharedProps.Visible = true;
                clientItem.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Проверяет минимальный общий доход для периода
        /// </summary>
        /// <param name="start_DT">Начало</param>
        /// <param name="stop_DT">Конец</param>
        /// <param name="sum">Сумма</param>
        private void CheckMinZP(int start_DT, int stop_DT, double sum)
        {
            int sumDays = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);
            bool valid = true;
            if (mnthPersMain.PerDate >= new DateTime(2010, 01, 01) && mnthPersMain.PerDate < new DateTime(2010, 04, 01)
                && sum < mnthPersMain.SUM_10 && sumDays == stop_DT - start_DT + 1)
                valid = false;
            if (mnthPersMain.PerDate >= new DateTime(2010, 04, 01) && mnthPersMain.PerDate < new DateTime(2010, 07, 01)
                && sum < mnthPersMain.SUM_10_04_2010 && sumDays == stop_DT - start_DT + 1)
                valid = false;
            if (mnthPersMain.PerDate >= new DateTime(2010, 07, 01) && mnthPersMain.PerDate < new DateTime(2010, 10, 01)
                && sum < mnthPersMain.SUM_10_07_2010 && sumDays == stop_DT - start_DT + 1)
                valid = false;
            if (mnthPersMain.PerDate >= new DateTime(2010, 10, 01) && mnthPersMain.PerDate < new DateTime(2010, 12, 01)
                && sum < mnthPersMain.SUM_10_10_2010 && sumDays == stop_DT - start_DT + 1)
                valid = false;
            if (mnthPersMain.PerDate >= new DateTime(2010, 12, 01) && sum < mnthPersMain.SUM_10_12_2010 && sumDays == stop_DT - start_DT + 1)
                valid = false;

            if (!valid)
                MsgBox.Show(Properties.MonthPers.WrongTab10Sum, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Обновление состояния пунктов меню экранной формы
        /// </summary>
        public void RefreshEFormMenu()
        {
            // Disables the five document-level items and then syncs the filter menu state.
            ToolBase clientItem = Client.Globals.MainWindow.GetMenuItemByName("clear_doc");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;

            clientItem = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (clientItem != null)
                clientItem.SharedProps.Enabled = false;

            _CtrlGrid.ActualizeFilterState();
        }

        private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 runs the same lookup as clicking the active cell's button.
            if (e.KeyCode == Keys.F3 && uGridDocTable.ActiveCell != null)
                uGridDocTable_ClickCellButton(uGridDocTable, new CellEventArgs(uGridDocTable.ActiveCell));
        }

        public bool DocFlagsChanged(ref DocFlags docFlags)
        {
            return false;
        }

        public DialogResult? CloseQuery()
        {
            return null;
        }

        public void CopyTableRows()
        {
        }

        public bool CanEditTableRow()
        {
            // Editing is allowed exactly when ReadOnly is false.
            return !ReadOnly;
        }

        public bool ExportDocument()
        {
            return false;
        }

        public void ChangeDataDoc()
        {
        }

        /// <summary>
        /// Получение Windows-формы/or/UserControl
        /// </summary>
        /// <returns>UserControl</returns>
        public UserControl GetUserControl()
        {
            return this;
        }

        public void SaveSortTable()
        {
        }
    }
}
