/*
 * A WinForms user control that shows the TAB1 table of a document DataSet in an Infragistics grid
 * and mirrors every row change into a parallel document model (visualDoc). Build it with
 * CreateEForm, which numbers rows by RECNO, binds the grid, sets up the columns and then hooks the
 * TableNewRow and RowChanged events. Edits take the path grid cell → DataRow → TAB1_RowChanged →
 * the document row with the same RECNO, and currentCollName narrows which column is copied. Rows
 * are added from a person picker (AddTableRow, cell buttons, F3) and removed by DeleteTableRow,
 * and ReCalcTable renumbers the document rows after either. SaveDoc sends the changed rows to the
 * IMonthPers service, and ReleaseAllEvent detaches everything and must be the last call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using MELVILIA.Report.Document;
using ZvitInterface;
using MELVILIA.Document;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.ComponentModel;
using MELVILIA.Config;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Report.Control;

namespace EvreTix.TELDANEX.MothlyPersonification.UGrids
{
  [ToolboxItem(false), DesignTimeVisible(false)]
  public partial class UCSPGrid : UserControl, IDocEFormOperation
  {
    /// <summary>
    /// Column key that the next RowChanged Change event copies into the document row; null or empty
    /// means every column is copied. AfterCellUpdate, the error and validation handlers and the
    /// fill loops in AddTableRow and DeleteTableRow set it. The cell-button handler clears it
    /// before committing a whole row.
    /// </summary>
    string currentCollName;
    /// <summary>
    /// Multicast callback raised from uGridDocTable_AfterEnterEditMode to report which operations
    /// are available. SetCallBackChanged and RemoveCallBackChanged fill it, and ReleaseAllEvent
    /// empties it.
    /// </summary>
    private ReportOperationEnabledEventHandler selectionChangedEventHandler;
    /// <summary>
    /// Cell text captured on activation; BeforeCellDeactivate compares against it and skips all
    /// validation when the value is unchanged.
    /// </summary>
    string strCellVal = string.Empty;
    private bool readOnly;
    /// <summary>
    /// CreateEForm sets these three references and ReleaseAllEvent sets them to null. TAB1, MAIN
    /// and most methods dereference them, so the control is usable only between those two calls.
    /// </summary>
    private ZDocumentImplData FDocData;
    private MELVILIA.Document.VisualDocument visualDoc;
    private DataSet docDS;
    private GridController _CtrlGrid;
    private MonthPersMain mnthPersMain;
    private IPersonSpr perSpr;
    private IMonthPers monthPersonification;
    private IReps reps;

    /// <summary>
    /// Column and direction seen at the previous sort change, kept so AfterSortChange can spot a
    /// third click on the same header.
    /// </summary>
    private UltraGridColumn curSortedColumn;
    private SortIndicator curSortIndicator;

    /// <summary>
    /// Конструктор формы УСП
    /// </summary>
    public UCSPGrid()
    {
      // InitializeComponent has to run first so that uGridDocTable exists before GridController
      // wraps it.
      InitializeComponent();
      _CtrlGrid = new GridController(uGridDocTable);
      Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.TELDANEX, this);
    }

    /// <summary>
    /// Looked up by name in docDS on every access, so it throws before CreateEForm sets docDS and
    /// after ReleaseAllEvent clears it.
    /// </summary>
    public DataTable TAB1
    {
      get { return this.docDS.Tables["TAB1"]; }
    }

    public DataTable MAIN
    {
      get { return this.docDS.Tables["MAIN"]; }
    }


    public void SetControls(Action<Control.ControlCollection> setControls)
    {
    }

    /// <summary>
    /// Фабричный метод по созданию экземпляра шаблона УСП
    /// </summary>
    /// <param name="doc_data">Данные необходимые для оссоциации экземпляра документа и экрана</param>
    /// <returns></returns>
    public static UCSPGrid CreateEForm(ZDocumentImplData doc_data)
    {
      // The control comes from the parameterless constructor, so the grid holds no data until
      // DataSource is assigned below.
      UCSPGrid usp = new UCSPGrid();
      doc_data.EnableOp = EnableOperations.None;
      usp.FDocData = doc_data;
      usp.visualDoc = doc_data.GetDocumentInstance();
      MELVILIA.Document.Data.IDocumentTable docTable = usp.visualDoc.GetTable("TAB1");
      // Two passes give every document row a distinct RECNO, which GetDocumentRow and
      // TAB1_RowChanged use to pair DataSet rows with document rows. The first pass finds the
      // largest existing value, and the second numbers the empty ones after it. For example,
      // RECNOs 3, empty, 5, empty become 3, 6, 5, 7.
      int maxRecNo = 0;
      for (int i = 0, count = docTable.GetRowCount(); i < count; i++)
      {
        object recNo = docTable.GetRow(i).GetLongValue("RECNO");
        if (recNo != null && Convert.ToInt32(recNo) > maxRecNo)
          maxRecNo = Convert.ToInt32(recNo);
      }
      for (int i = 0, count = docTable.GetRowCount(); i < count; i++)
      {
        MELVILIA.Document.Data.IDocumentRow row = docTable.GetRow(i);
        if (row.GetValue("RECNO") == null)
        {
          row.SetValue("RECNO", ++maxRecNo);
        }
      }
      usp.docDS = doc_data.GetDocumentDS();
      // Binding to TAB1 sends grid edits into DataRows, and the row events hooked at the end of
      // this method carry those edits on to the document.
      usp.uGridDocTable.DataSource = usp.TAB1;
      usp.uGridDocTable.DataBind();
      // Built from the card's period type and date. Its PerDate sets the bounds of the day columns
      // and decides which picker dates count as inside the period.
      usp.mnthPersMain = new MonthPersMain((EPeriodType)usp.FDocData.FCardData.PERTYPE, usp.FDocData.FCardData.PERDATE);
      usp.uGridDocTable.BeginUpdate();
      // Upper bound for the two day columns: a period in a 30-day month allows 1 to 30, and
      // February of a leap year allows 1 to 29.
      int daysInMonth = DateTime.DaysInMonth(usp.mnthPersMain.PerDate.Year, usp.mnthPersMain.PerDate.Month);

      // These columns stay in TAB1 but are hidden. RECNO is still read from grid cells in
      // ErrorListSelectedIndexChanged.
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"].Hidden = true;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A1"].Hidden = true;

      // EditButton style with ActivateOnly lets the cell take focus without its text being edited,
      // so TAB1_A2 and the three name columns below are filled from the person picker opened by
      // the cell button or F3.
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].Header.Caption = "ІПН";
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].MaxLength = 10;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].Header.VisiblePosition = 0;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A3"].Header.Caption = "Дата початку";
      // A two-digit mask with MinValue 1 and MaxValue daysInMonth makes the grid reject
      // out-of-range days. Rejections arrive in uGridDocTable_CellDataError, which shows the
      // allowed range.
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A3"].MaskInput = "99";
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A3"].PromptChar = ' ';
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A3"].MaxValue = daysInMonth;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A3"].MinValue = 1;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A3"].Header.VisiblePosition = 4;

      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A4"].Header.Caption = "Дата припинення";
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A4"].MaskInput = "99";
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A4"].PromptChar = ' ';
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A4"].MaxValue = daysInMonth;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A4"].MinValue = 1;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A4"].Header.VisiblePosition = 5;

      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A5"].Header.Caption = "Прізвище";
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A5"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A5"].Header.VisiblePosition = 1;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A5"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A6"].Header.Caption = "Ім'я";
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A6"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A6"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A6"].Header.VisiblePosition = 2;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A6"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A7"].Header.Caption = "По батькові";
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A7"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A7"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A7"].Header.VisiblePosition = 3;
      usp.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A7"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

      usp.uGridDocTable.EndUpdate();

		// From here on, each new or changed TAB1 row is mirrored into the document;
		// ReleaseAllEvent detaches these two handlers.
		usp.TAB1.TableNewRow += usp.TAB1_TableNewRow;
		usp.TAB1.RowChanged += usp.TAB1_RowChanged;
      return usp;
    }

	/// <summary>
	/// Keeps the document's TAB1 rows in step with the DataSet rows, pairing them by RECNO. Actions
	/// other than Add and Change, including Delete, leave the document alone, because
	/// DeleteTableRow removes document rows itself.
	/// </summary>
	private void TAB1_RowChanged(object sender, DataRowChangeEventArgs e)
	{
		// Add comes from TAB1.Rows.Add in AddTableRow or from the grid committing its add-new row.
		// A new last document row gets the same RECNO plus every non-null column except CARDCODE,
		// whatever currentCollName holds.
		if (e.Action == DataRowAction.Add)
		{
			// Создаем новую строку документа
			int recno = Convert.ToInt32(e.Row["RECNO"]);
			var docTable = this.visualDoc.GetTable("TAB1");
			int newRowIndex = docTable.InsertRow(docTable.GetRowCount());
			var docRow = docTable.GetRow(newRowIndex);
			docRow.SetValue("RECNO", recno);

			// Копируем все поля кроме CARDCODE
			foreach (DataColumn col in TAB1.Columns)
			{
				if (col.ColumnName == "CARDCODE")
					continue;

				if (e.Row[col] != DBNull.Value)
					docRow.SetValue(col.ColumnName, e.Row[col]);
			}
		}
		else if (e.Action == DataRowAction.Change)
		{
			// Дополнительно по событиям на изменение строки
			var docTable = this.visualDoc.GetTable("TAB1");
			// If no document row carries this RECNO, an empty one is appended and then filled by
			// the loop below.
			int docCount = docTable.GetRowCount();
			int recno = Convert.ToInt32(e.Row["RECNO"]);
			var docRow = GetDocumentRow(recno, docCount, docTable);

			if (docRow == null)
			{
				docTable.InsertRow(docCount);
				docCount++;
				docRow = docTable.GetRow(docCount - 1);
			}

			// Актуализуем данные документа по утвержденным данным таблицы DataSet
			foreach (DataColumn col in TAB1.Columns)
			{
				// With currentCollName set, only that column is written; after an edit of TAB1_A3,
				// for example, only TAB1_A3 reaches the document. TAB1_ROWNUM and TAB1_A1 are
				// skipped because ReCalcTable writes row numbers straight into the document, and
				// CARDCODE is never copied.
				if (col.ColumnName == currentCollName || string.IsNullOrEmpty(currentCollName))
				{
					if (col.ColumnName != "TAB1_ROWNUM" && col.ColumnName != "TAB1_A1" && col.ColumnName != "CARDCODE") // автогенерируемое поле не синхронизируем
						docRow.SetValue(col.ColumnName, e.Row[col]);
				}
			}
		}
	}


    /// <summary>
    /// Runs inside TAB1.NewRow(), before the row joins the table, so LastPosition does not count
    /// it. A RECNO already present (none is set by the callers here) is kept as it is.
    /// </summary>
    private void TAB1_TableNewRow(object sender, DataTableNewRowEventArgs e)
    {
      if (e.Row["RECNO"] == DBNull.Value)
      {
        // An empty table gives LastPosition -1, so the RECNO is 0. Existing RECNOs 2 and 7 give 8.
        int pos = LastPosition + 1; // Начинаем с 1, если записей нет, иначе следующий номер
        e.Row["RECNO"] = pos;
        e.Row["CARDCODE"] = this.FDocData.FCardCode;
      }
    }

    /// <summary>
    /// Возвращает номер (позицию) последней записи.
    /// </summary>
    private int LastPosition
    {
      // Largest RECNO among rows that are not deleted. Deleted rows are skipped because reading
      // their fields throws DeletedRowInaccessibleException. If every row is deleted the result is
      // 0, so the next RECNO is 1.
      get
      {
        if (this.TAB1.Rows.Count == 0)
          return -1; // Вернет 0 после инкремента

        int lastPos = 0;
        foreach (DataRow drow in this.TAB1.Rows)
        {
          if (drow.RowState == DataRowState.Deleted)
            continue; // Удаленные записи не учитываем
          int ord = Convert.ToInt32(drow["RECNO"]);
          if (ord > lastPos)
            lastPos = ord;
        }
        return lastPos;
      }
    }
    public bool ReadOnly
    {
      get { return this.readOnly; }
      set
      {
        readOnly = value;

        // Only the true branch changes the grid: clicks select whole rows instead of starting
        // edits, and the four picker columns lose their buttons. Setting false only stores the
        // flag, which CanEditTableRow reports.
        if (readOnly)
        {
          // Запрет редактирования таблицы
          uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

          // Убираем кнопки для ImageBackground
          uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
          uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
          uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A6"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
          uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A7"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
        }
      }
    }

    /// <summary>
    /// Управление автоматическими вычислениями документа
    /// </summary>
    public bool AutoCalcDocument
    {
      // Reads and writes the document script switch that ReCalcTable turns off for the time it
      // renumbers rows and then restores.
      get { return this.visualDoc.Script.isScriptAllow; }
      set { this.visualDoc.Script.isScriptAllow = value; }
    }

    /// <summary>
    /// Перерисовывание документа
    /// </summary>
    public void RefreshDocument()
    {
      // Invalidate marks the control for repaint without its children, and Update paints it at
      // once instead of waiting for the message loop.
      this.Invalidate(false);
      this.Update();
    }

    /// <summary>
    /// Установка внешнего делегата для доступа к нему. Диллегат перегружают обработкой изменения доступности кнопок операций
    /// </summary>
    /// <param name="operation_enabled_delegate"></param>
    public void SetCallBackChanged(Delegate operation_enabled_delegate)
    {
      // The "as" cast turns a delegate of any other type into null, and adding null leaves the
      // invocation list unchanged.
      selectionChangedEventHandler += operation_enabled_delegate as ReportOperationEnabledEventHandler;
    }

    /// <summary>
    /// Удаление внешнего делегата для доступа к нему. Диллегат перегружают обработкой изменения доступности кнопок операций
    /// </summary>
    /// <param name="operation_enabled_delegate"></param>
    public void RemoveCallBackChanged(Delegate operation_enabled_delegate)
    {
      selectionChangedEventHandler -= operation_enabled_delegate as ReportOperationEnabledEventHandler;
    }

    private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
    {
      // ActiveCell is set once edit mode has been entered. The event args carry whether the column
      // is one of the four picker columns, a fixed true, and whether TAB1 has any rows; Rows.Count
      // also counts deleted rows.
      UltraGridColumn currColumn = this.uGridDocTable.ActiveCell.Column;

      // Работа кнопки редактирования ячейки
      bool isColBtn = (currColumn.Key == "TAB1_A2" || currColumn.Key == "TAB1_A5" || currColumn.Key == "TAB1_A6" || currColumn.Key == "TAB1_A7");

      // Доступность кнопки удаления записи
      bool isDelOp = (this.TAB1.Rows.Count > 0);
      DocOperationEnabledEventArgs eventArgs = new DocOperationEnabledEventArgs(isColBtn, true, isDelOp);
      selectionChangedEventHandler.Invoke(null, eventArgs);
    }

    /// <summary>
    /// метод копирования данных документа в таблицы
    /// </summary>
    public void PostDocumentData()
    {
      // Only MAIN's first row is checked. When it has been edited, the whole MAIN table is written
      // back through VisualDocDSConverter. TAB1 needs no such step because TAB1_RowChanged keeps
      // the document in step.
      if (MAIN.Rows[0].RowState == DataRowState.Modified)
      {
        new VisualDocDSConverter(visualDoc).SetDS("MAIN", docDS);
      }
      // Leaving and re-entering edit mode commits the value being typed in the active cell to
      // TAB1, and from there to the document, while the user stays in the cell.
      uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
      uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);
    }

    /// <summary>
    /// Поиск строки в документе по признаку RECNO
    /// </summary>
    private MELVILIA.Document.Data.IDocumentRow GetDocumentRow(int pos, int doc_row_count, MELVILIA.Document.Data.IDocumentTable doc_table)
    {
      // Linear scan that returns the first document row whose RECNO equals pos. Rows without a
      // RECNO are skipped, and the result is null when nothing matches, which callers test for.
      for (int i = 0; i < doc_row_count; i++)
      {
        MELVILIA.Document.Data.IDocumentRow doc_row = doc_table.GetRow(i);
        object recNo = doc_row.GetLongValue("RECNO");
        if (recNo != null)
          if (Convert.ToInt32(recNo) == pos)
            return doc_row;
      }
      return null;
    }

    public void RefreshSysFields(DataSet ds)
    {
      // Copies into MAIN's first row each column of the first row of ds's first table whose name
      // MAIN also has; other columns are ignored. Both tables need at least one row, or Rows[0]
      // throws.
      DataRow dsRow = ds.Tables[0].Rows[0];
      DataRow dsRowMAIN = MAIN.Rows[0];

      foreach (DataColumn col in ds.Tables[0].Columns)
      {
        if (MAIN.Columns.Contains(col.ColumnName))
        {
          dsRowMAIN[col.ColumnName] = dsRow[col.ColumnName];
        }
      }
    }

    /// <summary>
    /// Операция открытия формы выбора в ячейке
    /// </summary>
    public void OpenCellDictionary()
    {
    }

    /// <summary>
    /// Добавление новой строки
    /// </summary>
    public void AddTableRow()
    {
      // Index of the grid row that focus is based on after the loop; the first new row ends up at
      // oldPosition + 1.
      int oldPosition = uGridDocTable.Rows.Count - 1;
      // Picker over physpersons with an empty filter list. Each returned record must have NUM,
      // NAME, DATEADD and DATEEND, and an empty result leaves the table and the focus untouched.
      List<Dictionary<string, object>> persons = FormZvitSpr.GetRecords("physpersons", new List<string>());
      if (persons.Count > 0)
      {
        foreach (Dictionary<string, object> person in persons)
        {
          // NewRow fires TAB1_TableNewRow, which assigns RECNO and CARDCODE.
          DataRow row = TAB1.NewRow();
          row["TAB1_A2"] = mnthPersMain.FormatINN(person["NUM"].ToString(), true).ToUpper();
          string lname, fname, sname;
          mnthPersMain.GetFIOApart(person["NAME"].ToString(), out lname, out fname, out sname);
          row["TAB1_A5"] = lname.ToUpper();
          row["TAB1_A6"] = fname.ToUpper();
          row["TAB1_A7"] = sname.ToUpper();
          DateTime dtAdd = new DateTime();
          DateTime dtEnd = new DateTime();
          // A day is stored only when the date parses and falls in the period's own year and
          // month. A DATEADD on day 14 of the period month gives 14, a date in another month or
          // year gives null, and a failed parse leaves MinValue, which also gives null. TAB1_A4
          // follows the same rule with DATEEND.
          DateTime.TryParse(person["DATEADD"].ToString(), out dtAdd);
          if (dtAdd > new DateTime(1, 1, 1))
          {
            if (dtAdd.Year == mnthPersMain.PerDate.Year)
            {
              if (dtAdd.Month == mnthPersMain.PerDate.Month)
              {
                row["TAB1_A3"] = dtAdd.Day;
              }
              else
              {
                row["TAB1_A3"] = DBNull.Value;
              }
            }
            else
            {
              row["TAB1_A3"] = DBNull.Value;
            }
          }
          else
          {
            row["TAB1_A3"] = DBNull.Value;
          }

          DateTime.TryParse(person["DATEEND"].ToString(), out dtEnd);
          if (dtEnd > new DateTime(1, 1, 1))
          {
            if (dtEnd.Year == mnthPersMain.PerDate.Year)
            {
              if (dtEnd.Month == mnthPersMain.PerDate.Month)
              {
                row["TAB1_A4"] = dtEnd.Day;
              }
              else
              {
                row["TAB1_A4"] = DBNull.Value;
              }
            }
            else
            {
              row["TAB1_A4"] = DBNull.Value;
            }
          }
          else
          {
            row["TAB1_A4"] = DBNull.Value;
          }

          // When the grid shows a single row whose data columns are all null, the first picked
          // person fills that row instead of adding a new one. The columns are assigned one at a
          // time with currentCollName set, so each assignment's Change event syncs that column to
          // the document.
          if (uGridDocTable.Rows.Count == 1)
          {
            bool rowNotEmpty = false;
            foreach (DataRow tr in TAB1.Rows)
            {
              if (tr.RowState == DataRowState.Deleted)
                continue;
              foreach (DataColumn tc in TAB1.Columns)
              {
                if (tc.ColumnName == "RECNO" || tc.ColumnName == "CARDCODE" || tc.ColumnName == "TAB1_ROWNUM" || tc.ColumnName == "TAB1_A1" || tc.ColumnName == "CODE")
                  continue;
                if (tr[tc] != DBNull.Value)
                {
                  rowNotEmpty = true;
                  break;
                }
              }
            }
            if (!rowNotEmpty)
            {
              // Тк в таблице еще нет ни одной строки документа, то заполняем пустую строку из формы выбора
              foreach (DataRow tr in TAB1.Rows)
              {
                if (tr.RowState == DataRowState.Deleted)
                  continue;
                foreach (DataColumn tc in TAB1.Columns)
                {
                  if (tc.ColumnName == "RECNO" || tc.ColumnName == "CARDCODE" || tc.ColumnName == "TAB1_ROWNUM" || tc.ColumnName == "TAB1_A1" || tc.ColumnName == "CODE")
                    continue;
                  currentCollName = tc.ColumnName;
                  tr[tc] = row[tc.ColumnName];
                }
              }
              // A grid that held only the blank row starts with oldPosition 0. After this step it
              // is -1, so focus goes to row -1 + 1 = 0, the refilled row.
              oldPosition = oldPosition - 1;
              continue;
            }
          }

          // Добавляем в документ
          TAB1.Rows.Add(row);
        }
        // Синхронизируем позиции строк в документе и таблице
        ReCalcTable();
        // If the grid had 3 rows and two persons were added, oldPosition is 2 and focus goes to
        // the TAB1_A2 cell of row 3, the first new row.
        uGridDocTable.ActiveCell = uGridDocTable.Rows[oldPosition + 1].Cells["TAB1_A2"];
      }
    }

    /// <summary>
    /// Операция редактирования записи
    /// </summary>
    public void EditTableRow()
    {
      // Не используется в этой форме
    }

    /// <summary>
    /// Операция удаления записи
    /// </summary>
    public void DeleteTableRow()
    {
      // Asks the user to confirm before deleting.
      DeleteTableRow(true);
    }
    
    public void DeleteTableRow(bool askDel)
    {
		  // Leaving edit mode first commits any pending cell edit before rows are collected.
		  uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);

		  int oldPosition = 0;
      bool isDeleted = false;
      List<DataRow> erasedRows = new List<DataRow>();
      SelectedCellsCollection selCell = uGridDocTable.Selected.Cells;
      SelectedRowsCollection selRow = uGridDocTable.Selected.Rows;

      // The rows to delete are gathered from the active row, the rows of the selected cells and
      // the selected rows. Contains removes duplicates, so a row reached in several ways is
      // handled once.
      if (uGridDocTable.ActiveRow != null)
      {
        erasedRows.Add(((DataRowView)uGridDocTable.ActiveRow.ListObject).Row);
        oldPosition = uGridDocTable.ActiveRow.Index;
      }

      foreach (UltraGridCell usCell in selCell)
      {
        DataRow row = ((DataRowView)usCell.Row.ListObject).Row;

        if (!erasedRows.Contains(row))
          erasedRows.Add(row);
      }

      foreach (UltraGridRow uRow in selRow)
      {
        DataRow row = ((DataRowView)uRow.ListObject).Row;

        if (!erasedRows.Contains(row))
          erasedRows.Add(row);
      }
      MELVILIA.Document.Data.IDocumentTable docTable = this.visualDoc.GetTable("TAB1");
      if (erasedRows.Count > 0)
      {
        // The question is asked only when at least one row was collected; a negative answer
        // returns with nothing changed.
        if (askDel && !mnthPersMain.AskForDelete())
          return;

        foreach (DataRow row in erasedRows)
        {
          // The last row in the grid is never deleted. Its data columns are nulled one at a time
          // so that RowChanged syncs each null to the document, and the method then returns. If
          // all 3 rows are selected, two are deleted and the third is cleared.
          if (uGridDocTable.Rows.Count == 1)
          {
            foreach (DataColumn col in TAB1.Columns)
            {
              if (col.ColumnName == "RECNO" || col.ColumnName == "CARDCODE" || col.ColumnName == "CODE")
                continue;
              currentCollName = col.ColumnName;
              row[col] = DBNull.Value;
            }
            ReCalcTable();
            return;
          }

          // Удаляем строку из документа
          int recno = Convert.ToInt32(row["RECNO"]);
          int docRowCount = docTable.GetRowCount();
          // A row is removed from the DataSet only if its document row was found by RECNO; if not,
          // both stay and isDeleted is not set for it.
          MELVILIA.Document.Data.IDocumentRow docRow = this.GetDocumentRow(recno, docRowCount, docTable);

          if (docRow != null)
          {
            docTable.RemoveRow(docRow.RowIndex);

            // Удаляем строку из таблицы
            row.Delete();

            // Признак того, что была удалена хоть одна запись
            isDeleted = true;
          }
        }
        // Пересчитываем позиции и высоту строк
        if (isDeleted)
        {
          ReCalcTable();
        }

        // Очиняем выделение удаленной строки
        uGridDocTable.Selected.Rows.Clear();

        // Focus goes back to the same index, pulled in to the new last row. Deleting index 4 of 5
        // rows leaves 4 rows, so the focus moves to index 3.
        if (oldPosition > uGridDocTable.Rows.Count - 1)
        {
          oldPosition = uGridDocTable.Rows.Count - 1;
          if (oldPosition < 0)
            oldPosition = 0;
        }

        uGridDocTable.Selected.Rows.Add(uGridDocTable.Rows[oldPosition]);
        uGridDocTable.ActiveRow = uGridDocTable.Selected.Rows[0];

        uGridDocTable.Refresh();
      }
    }

    /// <summary>
    /// Процедура уплотнения строк, в результате видалений. 
    /// Таблица может содержать много записей, поэтому строки пересчитывает целиком.
    /// </summary>
    private void ReCalcTable()
    {
      // Change tracking and the document script are switched off while row numbers are written,
      // and both are restored on each exit path, including the early return when neither numbering
      // property exists.
      this.visualDoc.StopTraceChanges();
      bool allowScript = this.visualDoc.Script.isScriptAllow;
      if (allowScript)
        this.visualDoc.Script.isScriptAllow = false;
      MELVILIA.Document.Data.IDocumentTable rowTable = this.visualDoc.GetTable("TAB1");
      int pageRows = this.visualDoc.Report.PageRowsCount;
      MELVILIA.Document.MetaInfo.PropertyInfo property = rowTable.GetPropertyByName("TAB1_ROWNUM");
      if (property == null)
        property = rowTable.GetPropertyByName("TAB1_A1");
      if (property == null)
      {
        this.visualDoc.Script.isScriptAllow = allowScript;
        this.visualDoc.StartTraceChanges();
        return;
      }

      // The number restarts at 1 after each full page: with 3 rows per page, 7 rows get 1, 2, 3,
      // 1, 2, 3, 1. TAB1_ROWNUM is used when it exists, and TAB1_A1 otherwise.
      int reNum = 1;  // Порядковый номер строки
      int rowCount = rowTable.GetRowCount();
      for (int i = 0; i < rowCount; i++)
      {
        MELVILIA.Document.Data.IDocumentRow row = rowTable.GetRow(i);
        row.SetValue(property, reNum);

        if (reNum == pageRows)// Если номер на странице достиг максимума, то начинаем новую страницу
          reNum = 1;
        else
          reNum++; // нумерация строк на странице
      }
      this.visualDoc.Script.isScriptAllow = allowScript;
      this.visualDoc.StartTraceChanges();
    }
    public void CalcDocument()
    {
    }

    public void SetFocus()
    {
      this.uGridDocTable.Focus();
    }

    public void CheckDocument()
    {
      // Walking backwards and inserting at index 0 leaves the error list in ascending row order;
      // within one row the entries come out as TAB1_A7, TAB1_A6, TAB1_A5. The line number is the
      // TAB1.Rows index plus 1, and deleted rows keep their index, which
      // ErrorListSelectedIndexChanged relies on.
      for (int i = this.TAB1.Rows.Count - 1; i >= 0; i--)
      {
        if (TAB1.Rows[i].RowState != DataRowState.Deleted)
        {
          if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_A5"].ToString())))
          {
            visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("TAB1_A5", String.Format(Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_A2"].ToString(), TAB1.Rows[i]["TAB1_A5"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A5"].Header.Caption), i + 1));
          }
          if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_A6"].ToString())))
          {
            visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("TAB1_A6", String.Format(Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_A2"].ToString(), TAB1.Rows[i]["TAB1_A5"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A6"].Header.Caption), i + 1));
          }
          if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_A7"].ToString())))
          {
            visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("TAB1_A7", String.Format(Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_A2"].ToString(), TAB1.Rows[i]["TAB1_A5"].ToString(), uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_A7"].Header.Caption), i + 1));
          }
        }
      }
    }

    public void ErrorListSelectedIndexChanged(string field_name, int? line)
    {
      // The line number from CheckDocument picks a TAB1 row by index. Its RECNO then finds the
      // matching grid row, because sorting can put grid rows in another order. An out-of-range
      // line, a deleted row or an unknown field_name leaves the active cell unchanged.
      if (line.HasValue)
      {
        if (this.TAB1.Rows.Count >= line.Value)
        {
          if (TAB1.Rows[line.Value - 1].RowState != DataRowState.Deleted)
          {
            Int64 RECNO = Convert.ToInt64(TAB1.Rows[line.Value - 1]["RECNO"]);
            bool Find = false;
            foreach (UltraGridRow row in this.uGridDocTable.Rows)
            {
              if (Convert.ToInt64(row.Cells["RECNO"].Value) == RECNO)
              {
                foreach (UltraGridCell item in row.Cells)
                {
                  if (item.Column.Key.Equals(field_name))
                  {
                    uGridDocTable.ActiveCell = item;
                    Find = true;
                    break;
                  }
                }
                if (Find)
                {
                  break;
                }
              }
            }
          }
        }
      }
    }

    private void uGridDocTable_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
    {
      if (e.ErrorType == ErrorType.Data)
      {
        e.ErrorText = "Неправильний формат даних";
      }
    }
    public bool FormVisible
    {
      get { return this.Visible; }
      set
      {
        // Showing the control brings back the find menu items, and hiding it hides them.
        this.Visible = value;
        if (this.Visible)
          ActivateEFormMenu();
        else
          DeactivateEFormMenu();
      }
    }

    public void SortTableRows()
    {
    }

    public bool SaveDoc()
    {
      bool flag = true;
      // GetChanges returns null when nothing changed, so an unedited table is not sent.
      // AcceptChanges after sending keeps those rows from being sent again on the next save.
      DataTable tab1Changes = TAB1.GetChanges();
      if (tab1Changes != null)
      {
        MonthPers.UpdateTab05_TAB1(tab1Changes);
        TAB1.AcceptChanges();
        flag = true;
      }

      DataTable mainChanges = MAIN.GetChanges();
      if (mainChanges != null)
      {
        MonthPers.UpdateTab05_MAIN(mainChanges);
        MAIN.AcceptChanges();
        flag = true;
      }
      return flag;
    }

    private IPersonSpr PerSpr
    {
      get
      {
        if (perSpr == null)
          perSpr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr;
        return perSpr;
      }
    }

    private IMonthPers MonthPers
    {
      get
      {
        // Fetched from the environment provider on first use and cached. A provider result of
        // another type becomes null through the "as" cast.
        if (monthPersonification == null)
          monthPersonification = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IMonthPers)) as IMonthPers;
        return monthPersonification;
      }
    }

    private IReps Reps
    {
      get
      {
        if (reps == null)
          reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
        return reps;
      }
    }

    public UCSPGrid(IMainWindow w, long cardcode, EPeriodType perType, DateTime perDate, EFormType formType)
    {
    }

    public void UpdateMenu()
    {
      // Each menu item is looked up by name and skipped if the main window does not have it. This
      // form leaves only add_rec, find and find_next enabled and hides the text editing items.
      var tool = Client.Globals.MainWindow.GetMenuItemByName("add");
      if (tool != null)
        tool.SharedProps.Enabled = false;

      tool = Client.Globals.MainWindow.GetMenuItemByName("del");
      if (tool != null)
        tool.SharedProps.Enabled = false;

      tool = Client.Globals.MainWindow.GetMenuItemByName("copy");
      if (tool != null)
        tool.SharedProps.Enabled = false;

      tool = Client.Globals.MainWindow.GetMenuItemByName("export");
      if (tool != null)
        tool.SharedProps.Enabled = false;

      tool = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
      if (tool != null)
        tool.SharedProps.Enabled = false;

      tool = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
      if (tool != null)
        tool.SharedProps.Enabled = true;

      tool = Client.Globals.MainWindow.GetMenuItemByName("copy_text");
      if (tool != null)
        tool.SharedProps.Visible = false;

      tool = Client.Globals.MainWindow.GetMenuItemByName("cut_text");
      if (tool != null)
        tool.SharedProps.Visible = false;

      tool = Client.Globals.MainWindow.GetMenuItemByName("paste_text");
      if (tool != null)
        tool.SharedProps.Visible = false;

      tool = Client.Globals.MainWindow.GetMenuItemByName("undo_text");
      if (tool != null)
        tool.SharedProps.Visible = false;

      tool = Client.Globals.MainWindow.GetMenuItemByName("find");
      if (tool != null)
        tool.SharedProps.Enabled = true;

      tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
      if (tool != null)
        tool.SharedProps.Enabled = true;

      tool = Client.Globals.MainWindow.GetMenuItemByName("clear_doc");
      if (tool != null)
        tool.SharedProps.Enabled = false;

      tool = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
      if (tool != null)
        tool.SharedProps.Enabled = false;

      tool = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
      if (tool != null)
        tool.SharedProps.Enabled = false;

      tool = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
      if (tool != null)
        tool.SharedProps.Enabled = false;
    }

    private void uGridDocTable_ClickCellButton(object sender, CellEventArgs e)
    {
      // The same handler serves mouse clicks and F3. It searches the picker by the row's current
      // TAB1_A2 value; an empty value searches with an empty string.
      if (uGridDocTable.ActiveCell == null)
        return;
      UltraGridCell cell = uGridDocTable.ActiveCell;
      string clmn = cell.Column.Key;

      if (clmn == "TAB1_A2" || clmn == "TAB1_A5" || clmn == "TAB1_A6" || clmn == "TAB1_A7")
      {
        string searchValue = string.Empty;
        if (e.Cell.Row.Cells["TAB1_A2"].Value != DBNull.Value)
          searchValue = e.Cell.Row.Cells["TAB1_A2"].Value.ToString();
        Dictionary<string, object> person = FormZvitSpr.GetRecord("physpersons", searchValue);

        // The row is filled only when the returned dictionary has more than one entry. The day
        // cells follow the same in-period rule as AddTableRow.
        if (person.Count > 1)
        {
          cell.Row.Cells["TAB1_A2"].Value = mnthPersMain.FormatINN(person["NUM"].ToString(), true).ToUpper();
          string lname, fname, sname;
          mnthPersMain.GetFIOApart(person["NAME"].ToString(), out lname, out fname, out sname);
          cell.Row.Cells["TAB1_A5"].Value = lname.ToUpper();
          cell.Row.Cells["TAB1_A6"].Value = fname.ToUpper();
          cell.Row.Cells["TAB1_A7"].Value = sname.ToUpper();
          DateTime dtAdd = new DateTime();
          DateTime dtEnd = new DateTime();
          DateTime.TryParse(person["DATEADD"].ToString(), out dtAdd);
          if (dtAdd > new DateTime(1, 1, 1))
          {
            if (dtAdd.Year == mnthPersMain.PerDate.Year)
            {
              if (dtAdd.Month == mnthPersMain.PerDate.Month)
              {
                cell.Row.Cells["TAB1_A3"].Value = dtAdd.Day;
              }
              else
              {
                cell.Row.Cells["TAB1_A3"].Value = DBNull.Value;
              }
            }
            else
            {
              cell.Row.Cells["TAB1_A3"].Value = DBNull.Value;
            }
          }
          else
          {
            cell.Row.Cells["TAB1_A3"].Value = DBNull.Value;
          }

          DateTime.TryParse(person["DATEEND"].ToString(), out dtEnd);
          if (dtEnd > new DateTime(1, 1, 1))
          {
            if (dtEnd.Year == mnthPersMain.PerDate.Year)
            {
              if (dtEnd.Month == mnthPersMain.PerDate.Month)
              {
                cell.Row.Cells["TAB1_A4"].Value = dtEnd.Day;
              }
              else
              {
                cell.Row.Cells["TAB1_A4"].Value = DBNull.Value;
              }
            }
            else
            {
              cell.Row.Cells["TAB1_A4"].Value = DBNull.Value;
            }
          }
          else
          {
            cell.Row.Cells["TAB1_A4"].Value = DBNull.Value;
          }
          // Clearing currentCollName makes the single EndEdit commit copy every column of the row
          // to the document.
          currentCollName = null;
          ((DataRowView)e.Cell.Row.ListObject).EndEdit();
        }
      }
    }

    private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e)
    {
      // While the user can still correct the value, the grid keeps edit mode and its own error
      // event is suppressed. For the two day columns a range message is shown, the cell is nulled
      // and the null is committed and synced. A forced exit only suppresses the error event.
      if (!e.ForceExit)
      {
        e.StayInEditMode = true;
        e.RaiseErrorEvent = false;
        // Used only for the message text; a period in a 31-day month reads "from 1 to 31".
        int daysInMonth = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);
        if (uGridDocTable.ActiveCell.Column.Key == "TAB1_A3")
        {
          MsgBox.Show("Значення поля \"День початку\" повинно бути числом від 1 до " + daysInMonth.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
          uGridDocTable.ActiveCell.Value = DBNull.Value;
          currentCollName = uGridDocTable.ActiveCell.Column.Key;
          ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
          return;
        }
        if (uGridDocTable.ActiveCell.Column.Key == "TAB1_A4")
        {
          MsgBox.Show("Значення поля \"День припинення\" повинно бути числом від 1 до " + daysInMonth.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
          uGridDocTable.ActiveCell.Value = DBNull.Value;
          currentCollName = uGridDocTable.ActiveCell.Column.Key;
          ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
          return;
        }
        return;
      }
      e.RaiseErrorEvent = false;
    }

    private void uGridDocTable_BeforeCellActivate(object sender, CancelableCellEventArgs e)
    {
      // DBNull.ToString() gives an empty string, so an empty cell is stored as "".
      strCellVal = e.Cell.Value.ToString();
    }

    private void uGridDocTable_BeforeCellDeactivate(object sender, CancelEventArgs e)
    {
      // These checks only show messages; e.Cancel is never set, so focus still moves on after a
      // message.
      if (!uGridDocTable.ActiveCell.Row.IsDataRow)
        return;
      if (strCellVal.Equals(uGridDocTable.ActiveCell.Value.ToString()))
        return;
      // TAB1_A2, TAB1_A5 and TAB1_A6 must not be blank after trimming; a blank one shows the
      // required-field message and skips the later checks.
      if (uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_A2") || uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_A5") || uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_A6"))
      {
        if (String.IsNullOrEmpty(uGridDocTable.ActiveCell.Text.Trim()))
        {
          MsgBox.Show(String.Format(Properties.MonthPers.RequiredField, uGridDocTable.ActiveCell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
      }

      // A new start day is checked against a stored positive end day. When EndGreatedThanStart
      // returns true for the pair, the start day is nulled and committed. The edited cell is read
      // through Text, and the other cell through Value.
      if (uGridDocTable.ActiveCell.Column.Key == "TAB1_A3")
      {
        if (uGridDocTable.ActiveRow != null)
        {
          if (uGridDocTable.ActiveRow.Cells["TAB1_A4"].Value != DBNull.Value)
          {
            int endDay = 0;
            int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_A4"].Value.ToString(), out endDay);
            if (endDay > 0)
            {
              int startDay = 0;
              int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_A3"].Text, out startDay);
              if (mnthPersMain.EndGreatedThanStart(startDay, endDay))
              {
                MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День припинення\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                uGridDocTable.ActiveCell.Value = DBNull.Value;
                currentCollName = uGridDocTable.ActiveCell.Column.Key;
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                return;
              }
            }
          }
        }
      }

      // Mirror of the start-day check for an edited end day against a stored positive start day.
      if (uGridDocTable.ActiveCell.Column.Key == "TAB1_A4")
      {
        if (uGridDocTable.ActiveRow != null)
        {
          if (uGridDocTable.ActiveRow.Cells["TAB1_A3"].Value != DBNull.Value)
          {
            int startDay = 0;
            int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_A3"].Value.ToString(), out startDay);
            if (startDay > 0)
            {
              int endDay = 0;
              int.TryParse(uGridDocTable.ActiveRow.Cells["TAB1_A4"].Text, out endDay);
              if (mnthPersMain.EndGreatedThanStart(startDay, endDay))
              {
                MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День припинення\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                uGridDocTable.ActiveCell.Value = DBNull.Value;
                currentCollName = uGridDocTable.ActiveCell.Column.Key;
                ((DataRowView)uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                return;
              }
            }
          }
        }
      }

      // The message returned by ZMonthPersValidate.CheckIPN is shown whenever it is non-empty.
      if (uGridDocTable.ActiveCell.Column.Key == "TAB1_A2")
      {
        string msg;
        bool isCorrect = ZMonthPersValidate.CheckIPN(uGridDocTable.ActiveCell.Value.ToString(), out msg);
        if (!String.IsNullOrEmpty(msg))
        {
          MsgBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
      }

      if (this.uGridDocTable.ActiveCell.Column.Key == "TAB1_A5" || this.uGridDocTable.ActiveCell.Column.Key == "TAB1_A6" || this.uGridDocTable.ActiveCell.Column.Key == "TAB1_A7")
      {
        string msg = ZMonthPersValidate.CheckFIO(uGridDocTable.ActiveCell.Value.ToString());

        if (!string.IsNullOrEmpty(msg))
        {
          MsgBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    private void uGridDocTable_BeforeRowDeactivate(object sender, CancelEventArgs e)
    {
      // Leaving a row runs the duplicate check; its result is not used to cancel the row change.
      CheckDuplicate();
    }

    /// <summary>
    /// Returns true after warning when another row that is not deleted has the same TAB1_A2 text as
    /// the active row. Rows are compared by reference so the row does not match itself.
    /// </summary>
    private bool CheckDuplicate()
    {
      UltraGridRow activeRow = null;
      if (uGridDocTable.ActiveCell != null)
        activeRow = uGridDocTable.ActiveCell.Row;
      if (activeRow == null && uGridDocTable.ActiveRow != null)
        activeRow = uGridDocTable.ActiveRow;
      if (activeRow == null)
        return false;

      DataRowView currentRow = activeRow.ListObject as DataRowView;
      if (currentRow != null)
      {
        DataTable table = currentRow.DataView.Table;

        for (int i = 0, k = table.Rows.Count; i < k; i++)
        {
          if (table.Rows[i].RowState != DataRowState.Deleted &&
             currentRow["TAB1_A2"].ToString().Equals(table.Rows[i]["TAB1_A2"].ToString()) &&
             !ReferenceEquals(table.Rows[i], currentRow.Row))
          {
            MsgBox.Show(Properties.MonthPers.RowExists, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
          }
        }
      }
      return false;
    }

    private void UCSPGrid_Load(object sender, EventArgs e)
    {
      // Restores the grid view saved by SaveView in ReleaseAllEvent, then syncs the filter state.
      _CtrlGrid.LoadView();
      _CtrlGrid.ActualizeFilterState();
    }

    private void uGridDocTable_AfterSortChange(object sender, BandEventArgs e)
    {
      // Turns a third click on the same header into a reset. Clicks one and two sort ascending and
      // then descending; when the next change shows that column ascending again after descending,
      // the sort is replaced by CODE ascending and the remembered column is cleared.
      if (e.Band.SortedColumns.Count != 0)
      {
        if (curSortedColumn != null && curSortedColumn.Key == e.Band.SortedColumns[0].Key &&
            e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending && curSortIndicator == SortIndicator.Descending)
        {
          e.Band.SortedColumns.Clear();
          e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
          curSortedColumn = null;
        }
        else
        {
          curSortedColumn = e.Band.SortedColumns[0];
          curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
        }
      }
    }
    public int SetPageCount
    {
      set { }
    }

	private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
	{
      // Marks the edited column so the RowChanged Change event that follows copies only this
      // column to the document.
      currentCollName = e.Cell.Column.Key.ToString();
	}

    /// <summary>
    /// Освобождение необходимых событий
    /// </summary>
    public void ReleaseAllEvent()
    {
	  // Runs before docDS is set to null because it reads TAB1 and MAIN. When the grid holds only
	  // one row and all its data columns are null, the stored TAB1 rows and the MAIN record for
	  // the card are deleted through MonthPers.
	  if (uGridDocTable.Rows.Count == 1)
	  {
		  bool rowNotEmpty = false;
		  foreach (DataRow tr in TAB1.Rows)
		  {
			  if (tr.RowState == DataRowState.Deleted)
				  continue;
			  foreach (DataColumn tc in TAB1.Columns)
			  {
				  if (tc.ColumnName == "RECNO" || tc.ColumnName == "CARDCODE" || tc.ColumnName == "TAB1_ROWNUM" || tc.ColumnName == "TAB1_A1" || tc.ColumnName == "CODE")
					  continue;
				  if (tr[tc] != DBNull.Value)
				  {
					  rowNotEmpty = true;
					  break;
				  }
			  }
		  }

		  if (!rowNotEmpty && MAIN.Rows[0]["CARDCODE"] != DBNull.Value)
		  {
			  Int64 CARDCODE = Convert.ToInt64(MAIN.Rows[0]["CARDCODE"]);
			  MonthPers.DeleteTab1ByCardCode(CARDCODE, 5859);
			  MonthPers.DeleteFP0405B01_MAINByCardCode(CARDCODE);
		  }
	  }

      // Setting the callback to null drops every subscriber added through SetCallBackChanged.
      Delegate.RemoveAll(selectionChangedEventHandler, selectionChangedEventHandler);
      selectionChangedEventHandler = null;

      TAB1.TableNewRow -= TAB1_TableNewRow;
      TAB1.RowChanged -= TAB1_RowChanged;

      // After this, TAB1, MAIN and any member that uses visualDoc throw, so this must be the last
      // call on the control.
      this.docDS = null;
      this.visualDoc = null;
      this.FDocData = null;
      // Stores the grid layout that UCSPGrid_Load restores through LoadView.
      _CtrlGrid.SaveView();
    }

    /// <summary>
    /// Включает фильтрацию в таблице
    /// </summary>
    public void FilterOn()
    {
      // GridController handles filtering and search; these four methods only forward to it.
      _CtrlGrid.FilterOn();
    }

    /// <summary>
    /// Выключает фильтрацию в таблице
    /// </summary>
    public void FilterOff()
    {
      _CtrlGrid.FilterOff();
    }

    /// <summary>
    /// Поиск в таблице вкладки
    /// </summary>
    public void Find()
    {
      _CtrlGrid.Search();
    }

    /// <summary>
    /// Продолжить поиск в таблице
    /// </summary>
    public void Find_Next()
    {
      _CtrlGrid.SearchNext();
    }

    /// <summary>
    /// Очистка данных документа
    /// </summary>
    public void ClearDocument()
    {
      // Select() returns a snapshot array, so rows can be deleted while it is walked. Row deletion
      // is a Delete action that TAB1_RowChanged ignores, so only the stored tables are changed,
      // not the document rows.
      foreach (DataRow row in TAB1.Select())
      {
        row.Delete();
      }

      if (MAIN.Rows.Count > 0)
      {
        foreach (DataColumn col in MAIN.Columns)
        {
          // The row's key and type columns are kept so that the saved MAIN record still points at
          // its card.
          if (col.ColumnName == "RECNO" || col.ColumnName == "CARDCODE" || col.ColumnName == "CODE" || col.ColumnName == "FORM_TYPE")
            continue;

          MAIN.Rows[0][col] = DBNull.Value;
        }
      }

      // The full tables are sent, and the deleted TAB1 rows are in the Deleted state.
      // AcceptChanges afterwards keeps the next SaveDoc from sending them again.
      MonthPers.UpdateTab05_TAB1(TAB1);
      TAB1.AcceptChanges();

      MonthPers.UpdateTab05_MAIN(MAIN);
      MAIN.AcceptChanges();
    }

    public bool DefaultMenuProc(ToolBase tool)
    {
      // Returns true when the tool was handled here, and false so the caller can handle any other
      // tool.
      if (tool.Key.Equals("find"))
      {
        Find();
        return true;
      }

      if (tool.Key.Equals("find_next"))
      {
        Find_Next();
        return true;
      }

      return false;
    }

    public void DeactivateEFormMenu()
    {
      var tool = Client.Globals.MainWindow.GetMenuItemByName("find");
      if (tool != null)
        tool.SharedProps.Visible = false;
      tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
      if (tool != null)
        tool.SharedProps.Visible = false;

    }

    public void ActivateEFormMenu()
    {
      var tool = Client.Globals.MainWindow.GetMenuItemByName("find");
      if (tool != null)
      {
        tool.SharedProps.Visible = true;
        tool.SharedProps.Enabled = true;
      }
      tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
      if (tool != null)
      {
        tool.SharedProps.Visible = true;
        tool.SharedProps.Enabled = true;
      }
    }

    public void RefreshEFormMenu()
    {
      // Same disabling as UpdateMenu for the document-level items, followed by a refresh of the
      // filter state.
      var tool = Client.Globals.MainWindow.GetMenuItemByName("clear_doc");
      if (tool != null)
        tool.SharedProps.Enabled = false;
      tool = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
      if (tool != null)
        tool.SharedProps.Enabled = false;
      tool = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
      if (tool != null)
        tool.SharedProps.Enabled = false;
      tool = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
      if (tool != null)
        tool.SharedProps.Enabled = false;
      tool = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
      if (tool != null)
        tool.SharedProps.Enabled = false;

      _CtrlGrid.ActualizeFilterState();
    }

    private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
    {
      // F3 opens the same picker as the cell button, for whatever cell is active; the handler
      // ignores columns other than the four picker columns.
      if (e.KeyCode == Keys.F3)
      {
        if (this.uGridDocTable.ActiveCell != null)
        {
          uGridDocTable_ClickCellButton(this.uGridDocTable, new CellEventArgs(this.uGridDocTable.ActiveCell));
        }
      }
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
      // Editing is allowed exactly when the ReadOnly flag is false.
      return !this.ReadOnly;
    }

    public bool ExportDocument()
    {
      return false;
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
  }
}
