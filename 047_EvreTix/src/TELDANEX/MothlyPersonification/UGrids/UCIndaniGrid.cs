/*
 * Shows the document's TAB1 rows in an Infragistics grid and keeps the document model's own TAB1
 * table in step with that grid. CreateEForm binds the grid to the dataset table TAB1, sets up the
 * columns and subscribes to TableNewRow and RowChanged. From then on, every row added or edited in
 * the dataset is copied into the document row that has the same RECNO value. Rows get their values
 * from reference lookups (cell buttons, F3, AddTableRow), are checked by BeforeCellDeactivate,
 * CheckDuplicate and CheckDocument, and are removed by DeleteTableRow, after which ReCalcTable
 * renumbers the document rows page by page. The field currentCollName is shared by the writers and
 * by RowChanged: while it is set, only that one column is copied. SaveDoc sends pending dataset
 * changes to the IMonthPers service, and ReleaseAllEvent detaches the handlers and drops the data
 * references, so it has to be the last call.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitClientInterface;
using System.IO;
using ZvitInterface;
using ZvitData;
using ZvitShared;
using System.Drawing.Printing;
using System.Data;
using System.Text;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Report.Document;
using Infragistics.Win;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Script;
using MELVILIA.Config;
using MELVILIA.Report.Control;
using MELVILIA.Document;
using EvreTix.Properties;
using System.Text.RegularExpressions;
using Infragistics.Shared;
using EvreTix.TELDANEX.MothlyPersonification;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
namespace EvreTix.TELDANEX.MothlyPersonification.UGrids
{
	/// <summary>
	/// Usable instances come from CreateEForm. Most members dereference docDS, visualDoc, FDocData
	/// or mnthPersMain, and only that factory assigns them.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false), System.ComponentModel.DesignTimeVisible(false)]
	public class UCIndaniGrid : System.Windows.Forms.UserControl, ZvitClientInterface.IDocEFormOperation
	{
		private System.ComponentModel.IContainer components;
		private ZvitClientInterface.InputGrid uGridDocTable;
		/// <summary>
		/// Column filter for TAB1_RowChanged. When it holds a name, a Change event copies only that
		/// column into the document row. When it is null or empty, the event copies every eligible
		/// column. Code that writes a single column sets it before writing, and AfterCellUpdate and
		/// the person lookup reset it to null.
		/// </summary>
		private string currentCollName;
		/// <summary>
		/// Text of the cell value captured when a cell is activated. BeforeCellDeactivate compares
		/// against it and skips all validation when the text has not changed.
		/// </summary>
		private string strCellVal = string.Empty;
		/// <summary>
		/// Wraps the grid for filtering, searching and loading or saving the grid layout. It is
		/// built from the grid alone and does not depend on the document data.
		/// </summary>
		private ZvitClientInterface.GridController _CtrlGrid;
		/// <summary>
		/// Multicast callback assembled by SetCallBackChanged and RemoveCallBackChanged.
		/// AfterEnterEditMode invokes it to tell the host which operations apply to the cell being
		/// edited.
		/// </summary>
		private MELVILIA.Report.Control.ReportOperationEnabledEventHandler selectionChangedEventHandler;
		/// <summary>
		/// Document model whose TAB1 table mirrors the dataset TAB1. Rows are paired by the RECNO
		/// value, not by position, because renumbering and deletions can move them apart.
		/// </summary>
		private MELVILIA.Document.VisualDocument visualDoc;
		private ZvitInterface.IMonthPers monthPersonification;
		/// <summary>
		/// Created in CreateEForm from the card's period type and date. It supplies INN formatting,
		/// name splitting, the delete confirmation, the period date and the per-period caps used in
		/// CellChange.
		/// </summary>
		private MonthPersMain mnthPersMain;
		private bool readOnly;
		private ZvitInterface.ZDocumentImplData FDocData;
		/// <summary>
		/// Dataset holding the TAB1 and MAIN tables that the TAB1 and MAIN properties look up by
		/// name. ReleaseAllEvent sets it to null.
		/// </summary>
		private System.Data.DataSet docDS;
		private ZvitInterface.IReps reps;
		/// <summary>
		/// Together with curSortIndicator, this remembers the previous primary sort, so
		/// AfterSortChange can tell when a column that was sorted descending has just been switched
		/// back to ascending.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGridColumn curSortedColumn;
		private Infragistics.Win.UltraWinGrid.SortIndicator curSortIndicator;
		/// <summary>
		/// InitializeComponent has to run before the GridController is built, because it is the
		/// step that creates uGridDocTable.
		/// </summary>
		public UCIndaniGrid()
		{
			InitializeComponent();
			_CtrlGrid = new ZvitClientInterface.GridController(uGridDocTable);
			ZvitClientInterface.Client.Globals.MainWindow.ApplySubSysSubColor(ZvitInterface.SubSystems.TELDANEX, this);
		}
		/// <summary>
		/// Looks the table up by name on each access. After ReleaseAllEvent has cleared docDS, this
		/// throws a NullReferenceException.
		/// </summary>
		public System.Data.DataTable TAB1 
		{
			 get
			{
				return docDS.Tables["TAB1"];
			}
		}
		/// <summary>
		/// Callers such as PostDocumentData, RefreshSysFields and ReleaseAllEvent read Rows[0]
		/// directly, so they expect MAIN to hold at least one row.
		/// </summary>
		public System.Data.DataTable MAIN
		{ 
			get
			{
				return docDS.Tables["MAIN"];
			}
		}
		public void SetControls(Action<System.Windows.Forms.Control.ControlCollection> setControls)
		{
		}
		/// <summary>
		/// Builds the control for a document: it fills in missing RECNO values in the document
		/// table, binds the grid to the dataset TAB1, hides the key columns, sets captions, masks,
		/// order and lookup buttons, adds sum summaries, and finally attaches the two dataset
		/// handlers. The handlers are attached last, so none of the setup steps are mirrored.
		/// </summary>
		public static UCIndaniGrid CreateEForm(ZvitInterface.ZDocumentImplData doc_data)
		{
			var grid = new UCIndaniGrid();
			doc_data.EnableOp = ZvitInterface.EnableOperations.ForTable;
			grid.FDocData = doc_data;
			grid.visualDoc = doc_data.GetDocumentInstance();
			// The first pass finds the highest RECNO present. For example, with RECNO values 0, 3
			// and null, next_recno ends at 4, so the row without a number then receives 4.
			var tab1_table = grid.visualDoc.GetTable("TAB1");
			int rowCount = tab1_table.GetRowCount();
			int next_recno = 0;
			for (int i = 0; i < rowCount; i++)
			{
				var recno_val = tab1_table.GetRow(i).GetLongValue("RECNO");
				if (recno_val != null && Convert.ToInt32(recno_val) >= next_recno)
					next_recno = Convert.ToInt32(recno_val) + 1;
			}
			for (int i = 0; i < rowCount; i++)
			{
				var row = tab1_table.GetRow(i);
				// Rows without RECNO get distinct numbers above the highest one present so
				// GetDocumentRow, which matches on RECNO, can still find each of them.
				if (row.GetValue("RECNO") == null)
					row.SetValue("RECNO", next_recno++);
			}
			grid.docDS = doc_data.GetDocumentDS();
			// The grid binds to the dataset table, not to the document table; the RowChanged
			// handler is what carries grid edits across to visualDoc.
			grid.uGridDocTable.DataSource = grid.TAB1;
			grid.uGridDocTable.DataBind();
			// The card's PERTYPE is cast to EPeriodType. PERDATE becomes the period date that
			// CellChange tests against its date windows.
			grid.mnthPersMain = new MonthPersMain((ZvitInterface.EPeriodType)grid.FDocData.FCardData.PERTYPE, grid.FDocData.FCardData.PERDATE);
			// BeginUpdate and EndUpdate bracket the long run of layout changes, so the grid is
			// repainted once when EndUpdate is called and not after each setting.
			grid.uGridDocTable.BeginUpdate();
			// CODE, CARDCODE, RECNO and TAB1_ROWNUM stay in the bound table but are hidden. RECNO
			// is still read for matching, and CODE is still used as the fallback sort key.
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"].Hidden = true;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ROWNUM"].Hidden = true;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].Header.Caption = "ІПН";
			// The EditButton style with the dots image draws a button that raises ClickCellButton.
			// ActivateOnly lets the cell be focused but not typed into, so its value arrives
			// through the lookup or through code.
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].CellButtonAppearance.ImageBackground = global::EvreTix.Properties.Resources.Dots;
			// Limits the identifier cell to ten characters.
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].MaxLength = 10;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].Header.VisiblePosition = 0;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].CellActivation = Activation.ActivateOnly;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Header.Caption = "Прізвище";
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].CellButtonAppearance.ImageBackground = global::EvreTix.Properties.Resources.Dots;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Header.VisiblePosition = 1;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].CellActivation = Activation.ActivateOnly;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Header.Caption = "Ім'я";
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].CellButtonAppearance.ImageBackground = global::EvreTix.Properties.Resources.Dots;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Header.VisiblePosition = 2;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].CellActivation = Activation.ActivateOnly;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Header.Caption = "По батькові";
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].CellButtonAppearance.ImageBackground = global::EvreTix.Properties.Resources.Dots;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Header.VisiblePosition = 3;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].CellActivation = Activation.ActivateOnly;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].Header.Caption = "Категорія";
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].CellButtonAppearance.ImageBackground = global::EvreTix.Properties.Resources.Dots;
			// The mask takes at most two digits. A space as the prompt character makes unfilled
			// positions show as blanks instead of the default prompt.
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].MaskInput = "99";
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].PromptChar = ' ';
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].Header.VisiblePosition = 4;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].Header.Caption = "Ставка";
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].CellButtonAppearance.ImageBackground = global::EvreTix.Properties.Resources.Dots;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].MaskInput = "99";
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].PromptChar = ' ';
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].Header.VisiblePosition = 5;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_OTK"].Header.Caption = "Труд. книжка";
			// Checkbox columns. AddTableRow and the person lookup store 1 or 0 in them, based on
			// the person record's flags.
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_OTK"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_OTK"].Header.VisiblePosition = 9;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_EXP"].Header.Caption = "Спецстаж";
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_EXP"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_EXP"].Header.VisiblePosition = 10;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_EXP"].Width = 110;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_TOTAL"].Header.Caption = "Загальна сума нарахованого заробітку/доходу";
			// The double mask allows up to nine integer digits and two decimals. Visible positions
			// 6, 7 and 8 place the total, the capped amount and the contributions in that order
			// after the code columns.
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_TOTAL"].MaskInput = "{double:9.2}";
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_TOTAL"].PromptChar = ' ';
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_TOTAL"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_TOTAL"].Header.VisiblePosition = 6;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_INS"].Header.Caption = "Сума страхових внесків";
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_INS"].MaskInput = "{double:9.2}";
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_INS"].PromptChar = ' ';
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_INS"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_INS"].Header.VisiblePosition = 8;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].Header.Caption = "Сума у межах максимальної величини";
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].MaskInput = "{double:9.2}";
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].PromptChar = ' ';
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"].Header.VisiblePosition = 7;
			// Adds sum summaries for the three amount columns, each formatted with two decimals.
			// They appear in the fixed bottom summary area set up in InitializeComponent.
			grid.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_MAX"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "{0:0.00}";
			grid.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_TOTAL"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "{0:0.00}";
			grid.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, grid.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_SUM_INS"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "{0:0.00}";
			grid.uGridDocTable.EndUpdate();
			// From here on, every row created through TAB1.NewRow gets a RECNO, and every added or
			// changed row is copied into the document. ReleaseAllEvent removes both subscriptions.
			grid.TAB1.TableNewRow += grid.TAB1_TableNewRow;
			grid.TAB1.RowChanged += grid.TAB1_RowChanged;
			return grid;
		}
		/// <summary>
		/// Mirrors dataset edits into the document table. On Add, it appends a document row with
		/// the same RECNO and copies every non-null column except CARDCODE. On Change, it finds the
		/// document row by RECNO, or appends one if none exists, and copies either all eligible
		/// columns or only currentCollName. Delete actions are ignored here, because DeleteTableRow
		/// removes the document row itself.
		/// </summary>
		private void TAB1_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
		{
			if (e.Action == System.Data.DataRowAction.Add)
			{
				// Convert.ToInt32 throws on DBNull, so an added row must already carry a RECNO.
				// TableNewRow supplies one for rows created through TAB1.NewRow.
				var recno = Convert.ToInt32(e.Row["RECNO"]);
				var doc_table = visualDoc.GetTable("TAB1");
				// Inserting at the current row count appends at the end. The returned position is
				// used to get the new row.
				int pos = doc_table.InsertRow(doc_table.GetRowCount());
				var new_row = doc_table.GetRow(pos);
				new_row.SetValue("RECNO", recno);
				// Null cells are skipped on Add, so the new document row keeps whatever defaults
				// InsertRow gave those fields.
				foreach (System.Data.DataColumn dcol in TAB1.Columns)
				{
					if (dcol.ColumnName != "CARDCODE" && e.Row[dcol] != DBNull.Value)
					{
						new_row.SetValue(dcol.ColumnName, e.Row[dcol]);
					}
				}
			}
			else if (e.Action == System.Data.DataRowAction.Change)
			{
				var doc_table = visualDoc.GetTable("TAB1");
				var doc_row_count = doc_table.GetRowCount();
				var recno = Convert.ToInt32(e.Row["RECNO"]);
				var doc_row = GetDocumentRow(recno, doc_row_count, doc_table);
				// A changed dataset row with no document counterpart is not dropped: a new
				// document row is appended with its RECNO, and the copy then fills it.
				if (doc_row == null)
				{
					doc_table.InsertRow(doc_row_count);
					doc_row_count++;
					doc_row = doc_table.GetRow(doc_row_count - 1);
					doc_row.SetValue("RECNO", recno);
				}
				foreach (System.Data.DataColumn dcol in TAB1.Columns)
				{
					// While currentCollName is set, every other column is skipped. For example,
					// with "TAB1_ZO" only that field is copied, even if other cells in the row
					// hold uncommitted differences.
					if (dcol.ColumnName != currentCollName && !string.IsNullOrEmpty(currentCollName))
						continue;
					// Unlike the Add branch, DBNull values are copied here, so clearing a cell
					// also clears the document field. Row-number fields are left out because
					// ReCalcTable writes them directly into the document.
					if (dcol.ColumnName != "TAB1_ROWNUM" && dcol.ColumnName != "TAB1_A1" && dcol.ColumnName != "CARDCODE")
					{
						doc_row.SetValue(dcol.ColumnName, e.Row[dcol]);
					}
				}
			}
		}
		/// <summary>
		/// Fires when TAB1.NewRow creates a row, before that row is in the Rows collection. It
		/// assigns RECNO = LastPosition + 1 and the card code. For example, live RECNO values 2 and
		/// 5 give the new row 6.
		/// </summary>
		private void TAB1_TableNewRow(object sender, System.Data.DataTableNewRowEventArgs e)
		{
			if (e.Row["RECNO"] == DBNull.Value)
			{
				int pos_log = LastPosition + 1;
				e.Row["RECNO"] = pos_log;
				e.Row["CARDCODE"] = FDocData.FCardCode;
			}
		}
		/// <summary>
		/// Highest RECNO among non-deleted rows, starting from 0. It returns -1 only when the table
		/// has no rows at all, so the first row of an empty table gets 0, while a table whose rows
		/// are all deleted gives 0 and the next row gets 1. Deleted rows are skipped because
		/// reading a field of a deleted DataRow throws, and a DBNull RECNO would make
		/// Convert.ToInt32 throw.
		/// </summary>
		private int LastPosition
		{
			get
			{
				int position_log = 0;
				if (TAB1.Rows.Count == 0)
					return -1;
				foreach (System.Data.DataRow row in TAB1.Rows)
				{
					if (row.RowState != System.Data.DataRowState.Deleted)
					{
						var cur_pos = Convert.ToInt32(row["RECNO"]);
						if (cur_pos > position_log)
							position_log = cur_pos;
					}
				}
				return position_log;
			}
		}
		/// <summary>
		/// Setting true switches clicks to whole-row selection and removes the lookup buttons by
		/// resetting the six lookup columns to the default style. Setting false only stores the
		/// flag, which CanEditTableRow reports.
		/// </summary>
		public bool ReadOnly
		{
			get { return readOnly; }
			set
			{
				readOnly = value;
				if (readOnly)
				{
					this.uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
					this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NUMIDENT"].Style = ColumnStyle.Default;
					this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Style = ColumnStyle.Default;
					this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Style = ColumnStyle.Default;
					this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Style = ColumnStyle.Default;
					this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZO"].Style = ColumnStyle.Default;
					this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_ZIC"].Style = ColumnStyle.Default;
				}
			}
		}
		/// <summary>
		/// Passes straight through to the document script switch. ReCalcTable turns that same
		/// switch off for a moment and then restores its earlier value.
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
		/// Invalidate(false) marks only this control for repainting, not its child controls. Update
		/// then paints it right away instead of waiting for the next message loop pass.
		/// </summary>
		public void RefreshDocument()
		{
			this.Invalidate(false);
			this.Update();
		}
		/// <summary>
		/// A delegate of any other type becomes null through the as-cast. Adding or removing null
		/// leaves the combined handler unchanged.
		/// </summary>
		public void SetCallBackChanged(Delegate operation_enabled_delegate)
		{
			selectionChangedEventHandler += operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
		}
		public void RemoveCallBackChanged(Delegate operation_enabled_delegate)
		{
			selectionChangedEventHandler -= operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
		}
		/// <summary>
		/// Tells the host whether the cell being edited is one of the six lookup columns and
		/// whether TAB1 holds any rows. Rows.Count also counts rows marked deleted. The handler is
		/// invoked without a null check, so a callback must be registered before any cell enters
		/// edit mode.
		/// </summary>
		private void uGridDocTable_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			var column = uGridDocTable.ActiveCell.Column;
			bool current_cell_editable = column.Key.Equals("TAB1_NUMIDENT") || column.Key.Equals("TAB1_LN") ||
				column.Key.Equals("TAB1_NM") || column.Key.Equals("TAB1_FTN") || column.Key.Equals("TAB1_ZO") || column.Key.Equals("TAB1_ZIC");
			bool table_row_exists = TAB1.Rows.Count > 0;
			MELVILIA.Report.Control.DocOperationEnabledEventArgs args = new MELVILIA.Report.Control.DocOperationEnabledEventArgs(current_cell_editable, true, table_row_exists);
			selectionChangedEventHandler.Invoke(null, args);
		}
		/// <summary>
		/// MAIN is written back to the document only when its first row is marked Modified. Leaving
		/// edit mode and committing the row then moves any pending grid edit into the DataRow,
		/// which in turn fires RowChanged and copies it into the document.
		/// </summary>
		public void PostDocumentData()
		{
			if (MAIN.Rows[0].RowState == System.Data.DataRowState.Modified)
				new ZvitInterface.VisualDocDSConverter(visualDoc).SetDS("MAIN", docDS);
			uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
			uGridDocTable.PerformAction(UltraGridAction.CommitRow);
		}
		/// <summary>
		/// Linear scan of the first doc_row_count document rows. It returns the first row whose
		/// RECNO equals pos, skips rows with no RECNO, and returns null when nothing matches.
		/// </summary>
		private MELVILIA.Document.Data.IDocumentRow GetDocumentRow(int pos, int doc_row_count, MELVILIA.Document.Data.IDocumentTable doc_table)
		{
			for (int i = 0; i < doc_row_count; i++)
			{
				var doc_row = doc_table.GetRow(i);
				var recno_val = doc_row.GetLongValue("RECNO");
				if (recno_val != null && Convert.ToInt32(recno_val) == pos)
					return doc_row;
			}
			return null;
		}
		/// <summary>
		/// Copies the first row of the given dataset's first table into MAIN row 0, one column at a
		/// time for the column names both tables share; other columns are ignored. Both tables need
		/// at least one row.
		/// </summary>
		public void RefreshSysFields(System.Data.DataSet ds)
		{
			var from_row = ds.Tables[0].Rows[0];
			var to_row = MAIN.Rows[0];
			foreach (System.Data.DataColumn dcol in ds.Tables[0].Columns)
			{
				if (MAIN.Columns.Contains(dcol.ColumnName))
					to_row[dcol.ColumnName] = from_row[dcol.ColumnName];
			}
		}
		public void OpenCellDictionary()
		{
		}
		/// <summary>
		/// Takes the people chosen in the physical-person lookup and turns each into a TAB1 row
		/// with the INN, the upper-cased name parts and the two flags. One exception applies: while
		/// the grid shows a single row that holds no data, the first person fills that row instead
		/// of adding a new one. After the loop it renumbers the rows and activates the INN cell of
		/// the first row touched.
		/// </summary>
		public void AddTableRow()
		{
			// Index of the last existing grid row. With three rows this is 2, so the first added
			// row ends up at index 3, which is the cell activated at the end.
			int prevRowCount = uGridDocTable.Rows.Count - 1;
			var changes = TAB1.GetChanges();
			var dictPersons = FormZvitSpr.GetRecords("physpersons", new List<string>());
			if (dictPersons.Count > 0)
			{
				foreach (var rs_person in dictPersons)
				{
					System.Data.DataRow new_trow = TAB1.NewRow();
					new_trow["TAB1_NUMIDENT"] = mnthPersMain.FormatINN(rs_person["NUM"].ToString(), true).ToUpper();
					string lastname, name, otch;
					// GetFIOApart splits the lookup's full name into last name, first name and
					// patronymic. Each part is upper-cased before it is stored.
					mnthPersMain.GetFIOApart(rs_person["NAME"].ToString(), out lastname, out name, out otch);
					new_trow["TAB1_LN"] = lastname.ToUpper();
					new_trow["TAB1_NM"] = name.ToUpper();
					new_trow["TAB1_FTN"] = otch.ToUpper();
					// A missing, empty or zero WORKBOOK value gives 0; any other numeric value,
					// such as "2", gives 1. Non-numeric text would make Convert.ToInt32 throw.
					if (rs_person["WORKBOOK"] != null && !string.IsNullOrEmpty(rs_person["WORKBOOK"].ToString()) &&
						Convert.ToInt32(rs_person["WORKBOOK"]) != 0)
						new_trow["TAB1_OTK"] = 1;
					else
						new_trow["TAB1_OTK"] = 0;
					if (rs_person["WOFEE"] != null && !string.IsNullOrEmpty(rs_person["WOFEE"].ToString()) &&
						Convert.ToInt32(rs_person["WOFEE"]) != 0)
						new_trow["TAB1_EXP"] = 1;
					else
						new_trow["TAB1_EXP"] = 0;
					// This test runs again for each person. Once the single row has been filled it
					// holds data, so every later person in the same batch is appended as a new
					// row.
					if (uGridDocTable.Rows.Count == 1)
					{
						// Despite its name, isEmpty turns true as soon as a non-deleted row has a
						// value in any column other than RECNO, CARDCODE and TAB1_ROWNUM. The fill
						// branch below runs only while it stays false.
						bool isEmpty = false;
						foreach (System.Data.DataRow row in TAB1.Rows)
						{
							if (row.RowState != System.Data.DataRowState.Deleted)
							{
								foreach (System.Data.DataColumn col in TAB1.Columns)
								{
									if (col.ColumnName != "RECNO" && col.ColumnName != "CARDCODE"
										&& col.ColumnName != "TAB1_ROWNUM" && row[col] != DBNull.Value)
									{
										isEmpty = true;
										break;
									}
								}
							}
						}
						if (!isEmpty)
						{
							foreach (System.Data.DataRow row in TAB1.Rows)
							{
								if (row.RowState != System.Data.DataRowState.Deleted)
								{
									foreach (System.Data.DataColumn col in TAB1.Columns)
									{
										if (col.ColumnName != "RECNO" && col.ColumnName != "CARDCODE"
											&& col.ColumnName != "TAB1_ROWNUM")
										{
											// Each assignment to a row that is not in edit mode
											// raises its own RowChanged event. Naming the column
											// first makes each event copy just that one field into
											// the document.
											currentCollName = col.ColumnName;
											row[col] = new_trow[col.ColumnName];
										}
									}
								}
							}
							// The decrement keeps the final activation on the filled row. For
							// example, with one empty row, prevRowCount goes from 0 to -1, and
							// Rows[0] is activated.
							prevRowCount--;
							continue;
						}
					}
					TAB1.Rows.Add(new_trow);
				}
				ReCalcTable();
				uGridDocTable.ActiveCell = uGridDocTable.Rows[prevRowCount + 1].Cells["TAB1_NUMIDENT"];
			}
		}
		public void EditTableRow()
		{
		}
		/// <summary>
		/// Writes running numbers into the document's row-number field, TAB1_ROWNUM or else
		/// TAB1_A1, restarting at 1 after each page. For example, with PageRowsCount 3, seven rows
		/// get 1,2,3,1,2,3,1. If PageRowsCount is 0 or negative, the counter never equals it, so
		/// numbering just keeps rising. If neither field exists, nothing is written.
		/// </summary>
		private void ReCalcTable()
		{
			// Change tracing and the script are both suspended while the numbers are written. Both
			// return paths restore the script flag to its earlier value and restart tracing.
			visualDoc.StopTraceChanges();
			bool script_allow = visualDoc.Script.isScriptAllow;
			if (script_allow)
				visualDoc.Script.isScriptAllow = false;
			var doc_table = visualDoc.GetTable("TAB1");
			int pageRowsCount = visualDoc.Report.PageRowsCount;
			var idx_field = doc_table.GetPropertyByName("TAB1_ROWNUM");
			if (idx_field == null)
				idx_field = doc_table.GetPropertyByName("TAB1_A1");
			if (idx_field == null)
			{
				visualDoc.Script.isScriptAllow = script_allow; visualDoc.StartTraceChanges();
				return;
			}
			int idx_value = 1;
			int doc_table_row_count = doc_table.GetRowCount();
			for (int i = 0; i < doc_table_row_count; i++)
			{
				var row = doc_table.GetRow(i);
				row.SetValue(idx_field, idx_value);
				if (idx_value == pageRowsCount)
					idx_value = 1;
				else
					idx_value++;
			}
			visualDoc.Script.isScriptAllow = script_allow; visualDoc.StartTraceChanges();
		}
		/// <summary>
		/// Deletes the active row, the rows of selected cells and the selected rows, each once,
		/// after confirmation. A matching document row is removed by RECNO before its DataRow is
		/// deleted. When the grid is down to one row, that row is emptied instead of deleted.
		/// Afterwards the row at the old active index, or the last row, is selected and activated.
		/// </summary>
		public void DeleteTableRow()
		{
			// Leaving edit mode first ends any pending cell edit before rows are collected and
			// deleted.
			uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
			int activeRow = 0;
			bool rowChange = false;
			List<DataRow> selected_rows = new List<DataRow>();
			var selectedCellsCollection = uGridDocTable.Selected.Cells;
			var selected = uGridDocTable.Selected;
			var selectedRows = selected.Rows;
			if (uGridDocTable.ActiveRow != null)
			{
				selected_rows.Add(((DataRowView)uGridDocTable.ActiveRow.ListObject).Row);
				activeRow = uGridDocTable.ActiveRow.Index;
			}
			foreach (UltraGridCell cell in selectedCellsCollection)
			{
				var row = ((DataRowView)cell.Row.ListObject).Row;
				if (!selected_rows.Contains(row))
					selected_rows.Add(row);
			}
			foreach (UltraGridRow row in selectedRows)
			{
				var dtrow = ((DataRowView)row.ListObject).Row;
				if (!selected_rows.Contains(dtrow))
					selected_rows.Add(dtrow);
			}
			var doc_table = visualDoc.GetTable("TAB1");
			// AskForDelete is called only when at least one row was collected, because && stops at
			// a false first test.
			if ((selected_rows.Count > 0) && mnthPersMain.AskForDelete())
			{
				foreach (System.Data.DataRow row in selected_rows)
				{
					// The grid count is checked again for each row. Deleted rows leave the bound
					// view, so deleting every row ends with the last one emptied instead of
					// removed, and the method returns without reselecting.
					if (uGridDocTable.Rows.Count == 1)
					{
						foreach (System.Data.DataColumn dcol in TAB1.Columns)
						{
							if (dcol.ColumnName != "RECNO" && dcol.ColumnName != "CARDCODE" && dcol.ColumnName != "CODE")
							{
								// Each cleared column is named first, so its own RowChanged event
								// copies the DBNull into the document row.
								currentCollName = dcol.ColumnName;
								row[dcol] = DBNull.Value;
							}
						}
						ReCalcTable();
						return;
					}
					// A DataRow whose RECNO has no document counterpart is left in place. Only
					// matched pairs are removed, and only they trigger the renumbering.
					var recordid_val = Convert.ToInt32(row["RECNO"]);
					int rowcount = doc_table.GetRowCount();
					var doc_row = GetDocumentRow(recordid_val, rowcount, doc_table);
					if (doc_row != null)
					{
						doc_table.RemoveRow(doc_row.RowIndex);
						// The Delete action this raises is ignored by TAB1_RowChanged, because the
						// document row is already gone.
						row.Delete();
						rowChange = true;
					}
				}
				if (rowChange)
				{
					ReCalcTable();
				}
				uGridDocTable.Selected.Rows.Clear();
				// Clamps the old active index to the rows that remain. For example, index 4 with
				// three rows left becomes 2.
				if (activeRow > uGridDocTable.Rows.Count - 1)
				{
					activeRow = uGridDocTable.Rows.Count - 1;
					if (activeRow < 0)
					{
						activeRow = 0;
					}
				}
				uGridDocTable.Selected.Rows.Add(uGridDocTable.Rows[activeRow]);
				uGridDocTable.ActiveRow = uGridDocTable.Selected.Rows[0];
				uGridDocTable.Refresh();
			}
		}
		public void CalcDocument()
		{
		}
		public void SetFocus()
		{
			this.uGridDocTable.Focus();
		}
		/// <summary>
		/// Adds an error entry for each name part that fails CheckFIO. It walks backwards and
		/// inserts at the front, so the list ends up in ascending row order. The reported line i +
		/// 1 is the position in TAB1.Rows, counting deleted rows, which is the same indexing
		/// ErrorListSelectedIndexChanged uses. Each message names the INN, the last name and the
		/// caption of the failing column.
		/// </summary>
		public void CheckDocument()
		{
			for (int i = TAB1.Rows.Count - 1; i >= 0; i--)
			{
				if (TAB1.Rows[i].RowState != DataRowState.Deleted)
				{
					if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_LN"].ToString())))
						visualDoc.ErrorInfoList.Insert(0, new MELVILIA.Report.Document.ErorrInfo("TAB1_LN",
						String.Format(global::EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_NUMIDENT"].ToString(),
						TAB1.Rows[i]["TAB1_LN"].ToString(), this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_LN"].Header.Caption), i + 1));
					if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_NM"].ToString())))
						visualDoc.ErrorInfoList.Insert(0, new MELVILIA.Report.Document.ErorrInfo("TAB1_NM",
						String.Format(global::EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_NUMIDENT"].ToString(),
						TAB1.Rows[i]["TAB1_LN"].ToString(), this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_NM"].Header.Caption), i + 1));
					if (!String.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(TAB1.Rows[i]["TAB1_FTN"].ToString())))
						visualDoc.ErrorInfoList.Insert(0, new MELVILIA.Report.Document.ErorrInfo("TAB1_FTN",
						String.Format(global::EvreTix.Properties.MonthPers.NoCyrillicFIO, TAB1.Rows[i]["TAB1_NUMIDENT"].ToString(),
						TAB1.Rows[i]["TAB1_LN"].ToString(), this.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_FTN"].Header.Caption), i + 1));
				}
			}
		}
		/// <summary>
		/// Turns a 1-based TAB1.Rows position into the matching grid cell. It reads that row's
		/// RECNO, finds the grid row with the same RECNO and activates its cell in column
		/// field_name. Deleted rows, out-of-range lines and unknown fields leave the active cell
		/// unchanged.
		/// </summary>
		public void ErrorListSelectedIndexChanged(string field_name, int? line)
		{
			if (line != null && TAB1.Rows.Count >= line.Value)
			{
				if (TAB1.Rows[line.Value - 1].RowState != System.Data.DataRowState.Deleted)
				{
					long recordid_val = Convert.ToInt64(TAB1.Rows[line.Value - 1]["RECNO"]);
					bool row_cell_finded = false;
					foreach (Infragistics.Win.UltraWinGrid.UltraGridRow cur_row in uGridDocTable.Rows)
					{
						if (Convert.ToInt64(cur_row.Cells["RECNO"].Value) == recordid_val)
						{
							foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cur_cell in cur_row.Cells)
							{
								if (cur_cell.Column.Key.Equals(field_name))
								{
									uGridDocTable.ActiveCell = cur_cell;
									row_cell_finded = true;
									break;
								}
							}
							if (row_cell_finded)
								return;
						}
					}
				}
			}
		}
		/// <summary>
		/// Replaces the grid's text for data-format errors with a fixed message. Other error types
		/// keep the grid's own text.
		/// </summary>
		private void uGridDocTable_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
		{
			if (e.ErrorType == Infragistics.Win.UltraWinGrid.ErrorType.Data)
			{
				e.ErrorText = "Неправильний формат даних";
			}
		}
		/// <summary>
		/// Showing the control reveals and enables its menu items, and hiding it hides them, so the
		/// toolbar follows whichever form is visible.
		/// </summary>
		public bool FormVisible
		{
			get { return this.Visible; }
			set
			{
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
		/// <summary>
		/// GetChanges returns null when nothing is pending. Otherwise the copy of the changes goes
		/// to the service, and AcceptChanges then resets the row states, so the next save sends
		/// only newer edits. The method returns true in every path.
		/// </summary>
		public bool SaveDoc()
		{
			bool saveok = true;
			var newTAB1Rows = TAB1.GetChanges();
			if (newTAB1Rows != null)
			{
				MonthPers.UpdateTab06_TAB1(newTAB1Rows);
				TAB1.AcceptChanges();
				saveok = true;
			}
			var newMAINRows = MAIN.GetChanges();
			if (newMAINRows != null)
			{
				MonthPers.UpdateTab06_MAIN(newMAINRows);
				MAIN.AcceptChanges();
				saveok = true;
			}
			return saveok;
		}
		/// <summary>
		/// Resolved from the environment provider on first use. If the provider returns nothing
		/// usable, the field stays null and the lookup is tried again on the next access.
		/// </summary>
		ZvitInterface.IMonthPers MonthPers
		{
			get
			{
				if (monthPersonification == null)
					monthPersonification = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IMonthPers)) as ZvitInterface.IMonthPers;
				return monthPersonification;
			}
		}
		ZvitInterface.IReps Reps
		{
			get
			{
				if (reps == null)
					reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;
				return reps;
			}
		}
		public UCIndaniGrid(ZvitClientInterface.IMainWindow w, long cardcode, ZvitInterface.EPeriodType perType, DateTime perDate)
		{
		}
		/// <summary>
		/// Adjusts the main window's toolbar for this form. It disables document-wide and export
		/// actions, enables record adding and search, hides the text clipboard and undo items, and
		/// shows the employee-register refresh. Any key the window does not know is skipped.
		/// </summary>
		public void UpdateMenu()
		{
			var toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("del");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("copy");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("export");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add_rec");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = true;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("copy_text");
			if (toolbar != null)
				toolbar.SharedProps.Visible = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("cut_text");
			if (toolbar != null)
				toolbar.SharedProps.Visible = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("paste_text");
			if (toolbar != null)
				toolbar.SharedProps.Visible = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("undo_text");
			if (toolbar != null)
				toolbar.SharedProps.Visible = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("RefreshEmpRst");
			if (toolbar != null)
			{
				toolbar.SharedProps.Visible = true;
				toolbar.SharedProps.Enabled = true;
			}
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = true;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find_next");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = true;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("clear_doc");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
		}
		/// <summary>
		/// Filtering and searching are handed entirely to the GridController built around the grid.
		/// </summary>
		public void FilterOn()
		{
			_CtrlGrid.FilterOn();
		}
		public void FilterOff()
		{
			_CtrlGrid.FilterOff();
		}
		public void Find()
		{
			_CtrlGrid.Search();
		}
		public void Find_Next()
		{
			_CtrlGrid.SearchNext();
		}
		/// <summary>
		/// Lookup behind the dots buttons and F3. The column is chosen from the active cell, but
		/// values are read from e.Cell; the F3 path passes the active cell as e.Cell. A returned
		/// record is applied only when it has more than one entry. Other columns do nothing.
		/// </summary>
		private void uGridDocTable_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (uGridDocTable.ActiveCell == null)
				return;
			var cell = uGridDocTable.ActiveCell;
			var cell_key = cell.Column.Key;
			if ((cell_key == "TAB1_NUMIDENT") || (cell_key == "TAB1_LN") || (cell_key == "TAB1_NM") || (cell_key == "TAB1_FTN"))
			{
				string inn = string.Empty;
				if (e.Cell.Row.Cells["TAB1_NUMIDENT"].Value != DBNull.Value)
					inn = e.Cell.Row.Cells["TAB1_NUMIDENT"].Value.ToString();
				// The lookup is seeded with the row's current INN, or with an empty string when
				// the cell is DBNull.
				var dictPerson = FormZvitSpr.GetRecord("physpersons", inn);
				if (dictPerson.Count > 1)
				{
					cell.Row.Cells["TAB1_NUMIDENT"].Value = mnthPersMain.FormatINN(dictPerson["NUM"].ToString(), true).ToUpper();
					string lastName, name, otch;
					mnthPersMain.GetFIOApart(dictPerson["NAME"].ToString(), out lastName, out name, out otch);
					cell.Row.Cells["TAB1_LN"].Value = lastName.ToUpper();
					cell.Row.Cells["TAB1_NM"].Value = name.ToUpper();
					cell.Row.Cells["TAB1_FTN"].Value = otch.ToUpper();
					if (dictPerson["WORKBOOK"] != null && !string.IsNullOrEmpty(dictPerson["WORKBOOK"].ToString()) &&
						Convert.ToInt32(dictPerson["WORKBOOK"]) != 0)
						cell.Row.Cells["TAB1_OTK"].Value = 1;
					else
						cell.Row.Cells["TAB1_OTK"].Value = 0;
					if (dictPerson["WOFEE"] != null && !string.IsNullOrEmpty(dictPerson["WOFEE"].ToString()) &&
						Convert.ToInt32(dictPerson["WOFEE"]) != 0)
						cell.Row.Cells["TAB1_EXP"].Value = 1;
					else
						cell.Row.Cells["TAB1_EXP"].Value = 0;
					// Several columns changed together, so the column filter is cleared and
					// EndEdit commits the row. The resulting RowChanged then copies every column
					// into the document.
					currentCollName = null;
					(e.Cell.Row.ListObject as System.Data.DataRowView).EndEdit();
				}
			}
			else if (cell_key == "TAB1_ZO")
			{
				string zo = string.Empty;
				if (e.Cell.Value != DBNull.Value)
					zo = e.Cell.Value.ToString();
				// The category lookup also receives the card's period date as both range
				// arguments. The rate lookup below receives only the current value.
				var dictPerson = FormZvitSpr.GetRecord("hbpfu02", zo, FDocData.FCardData.PERDATE, FDocData.FCardData.PERDATE);
				if (dictPerson.Count > 1)
				{
					e.Cell.Value = dictPerson["NUM"].ToString();
					// Only the category column changed, so the commit copies just that field.
					currentCollName = "TAB1_ZO";
					(e.Cell.Row.ListObject as System.Data.DataRowView).EndEdit();
				}
			}
			else if (cell_key == "TAB1_ZIC")
			{
				string zic = string.Empty;
				if (e.Cell.Value != DBNull.Value)
					zic = e.Cell.Value.ToString();
				var dictPerson = FormZvitSpr.GetRecord("hbpfu01", zic);
				if (dictPerson.Count > 1)
				{
					e.Cell.Value = dictPerson["NUM"].ToString();
					currentCollName = "TAB1_ZIC";
					(e.Cell.Row.ListObject as System.Data.DataRowView).EndEdit();
				}
			}
		}
		/// <summary>
		/// Restores the grid layout that ReleaseAllEvent stores through SaveView, then brings the
		/// filter state in line with it.
		/// </summary>
		private void UCIndaniGrid_Load(object sender, System.EventArgs e)
		{
			_CtrlGrid.LoadView();
			_CtrlGrid.ActualizeFilterState();
		}
		private void uGridDocTable_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
		{
			strCellVal = e.Cell.Value.ToString();
		}
		/// <summary>
		/// Runs checks when leaving a cell whose text differs from the text captured on activation.
		/// e.Cancel is never set, so the messages only inform and focus still moves. An empty
		/// required field shows a message and skips the remaining checks. Invalid amounts,
		/// categories and rates are cleared and committed column by column.
		/// </summary>
		private void uGridDocTable_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!uGridDocTable.ActiveCell.Row.IsDataRow)
				return;
			if (strCellVal.Equals(uGridDocTable.ActiveCell.Value.ToString()))
				return;
			// TAB1_FTN is not in this required list, so an empty patronymic goes on to the
			// name-character check only.
			if (uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_NUMIDENT") || uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_LN") ||
				uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_NM") || uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_ZO") ||
				uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_ZIC"))
			{
				if (String.IsNullOrEmpty(uGridDocTable.ActiveCell.Text.Trim()))
				{
					MsgBox.Show(String.Format(global::EvreTix.Properties.MonthPers.RequiredField, uGridDocTable.ActiveCell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			// CheckSum receives the whole row view, since it may compare the two amount columns.
			// On failure only the active cell is cleared and mirrored.
			if (uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_SUM_MAX") || uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_SUM_TOTAL"))
			{
				string strErrMess;
				if (!ZMonthPersValidate.CheckSum(uGridDocTable.ActiveCell.Row.ListObject as DataRowView, out strErrMess))
				{
					MsgBox.Show(strErrMess, MessageBoxButtons.OK, MessageBoxIcon.Error);
					uGridDocTable.ActiveCell.Value = DBNull.Value;
					currentCollName = uGridDocTable.ActiveCell.Column.Key;
					(uGridDocTable.ActiveCell.Row.ListObject as System.Data.DataRowView).EndEdit();
				}
			}
			// Any message CheckIPN returns is shown, and the value is left in the cell.
			if (uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_NUMIDENT"))
			{
				string ErrorMessage;
				bool blCheck = ZMonthPersValidate.CheckIPN(uGridDocTable.ActiveCell.Value.ToString(), out ErrorMessage);
				if (!String.IsNullOrEmpty(ErrorMessage))
				{
					MsgBox.Show(ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			if (uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_LN") || uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_NM") ||
				uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_FTN"))
			{
				var ErrorMessage = ZMonthPersValidate.CheckFIO(uGridDocTable.ActiveCell.Value.ToString());
				if (!String.IsNullOrEmpty(ErrorMessage))
				{
					MsgBox.Show(ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// A failed category or rate check clears the cell and commits it with the column
			// named, so the document field is cleared as well.
			if (uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_ZO"))
			{
				string ErrorMessage;
				if (!ZMonthPersValidate.CheckTAB1ZO_06_07(uGridDocTable.ActiveCell.Value.ToString(), out ErrorMessage))
				{
					MsgBox.Show(ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
					uGridDocTable.ActiveCell.Value = DBNull.Value;
					currentCollName = uGridDocTable.ActiveCell.Column.Key;
					(uGridDocTable.ActiveCell.Row.ListObject as System.Data.DataRowView).EndEdit();
				}
			}
			if (uGridDocTable.ActiveCell.Column.Key.Equals("TAB1_ZIC"))
			{
				string ErrorMessage;
				if (!ZMonthPersValidate.CheckTAB1ZIC_06_07(uGridDocTable.ActiveCell.Value.ToString(), out ErrorMessage))
				{
					MsgBox.Show(ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
					uGridDocTable.ActiveCell.Value = DBNull.Value;
					currentCollName = uGridDocTable.ActiveCell.Column.Key;
					(uGridDocTable.ActiveCell.Row.ListObject as System.Data.DataRowView).EndEdit();
				}
			}
		}
		/// <summary>
		/// Runs the duplicate check each time the active row is about to change. Its result does
		/// not cancel the move.
		/// </summary>
		private void uGridDocTable_BeforeRowDeactivate(object sender, CancelEventArgs e)
		{
			CheckDuplicate();
		}
		/// <summary>
		/// Returns true and warns when another non-deleted row matches the active row on INN, rate,
		/// category, special-service flag and workbook flag, compared as text. Rate and category
		/// must also be non-blank. For example, two rows with the same INN, category 1, rate 2, OTK
		/// 1 and EXP 0 trigger the warning. The active row comes from the active cell first, then
		/// from the active row.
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
			System.Data.DataRowView activeRowView = activeRow.ListObject as System.Data.DataRowView;
			if (activeRowView != null)
			{
				System.Data.DataTable dataTable = activeRowView.DataView.Table;
				int rowCount = dataTable.Rows.Count;
				for (int i = 0; i < rowCount; i++)
				{
					if (dataTable.Rows[i].RowState != DataRowState.Deleted && activeRowView["TAB1_NUMIDENT"].ToString().Equals(dataTable.Rows[i]["TAB1_NUMIDENT"].ToString()) &&
						activeRowView["TAB1_ZIC"].ToString().Equals(dataTable.Rows[i]["TAB1_ZIC"].ToString()) &&
						!string.IsNullOrEmpty(activeRowView["TAB1_ZIC"].ToString().Trim())
						&& !string.IsNullOrEmpty(activeRowView["TAB1_ZO"].ToString().Trim()) &&
						activeRowView["TAB1_ZO"].ToString().Equals(dataTable.Rows[i]["TAB1_ZO"].ToString()) && activeRowView["TAB1_EXP"].ToString().Equals(dataTable.Rows[i]["TAB1_EXP"].ToString())
						&& activeRowView["TAB1_OTK"].ToString().Equals(dataTable.Rows[i]["TAB1_OTK"].ToString()) && dataTable.Rows[i] != activeRowView.Row)
					{
						ZvitClientInterface.MsgBox.Show("Даний запис вже існує", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Runs on each edit of the total amount. It sets the capped amount to the smaller of the
		/// entered total and the cap for the period window that PerDate falls in. For example, with
		/// a cap of 5000, entering 6200 stores 5000 and entering 1200 stores 1200. Text that does
		/// not parse counts as 0. The windows are consecutive and do not overlap, so at most one
		/// branch runs; a period before the first window changes nothing.
		/// </summary>
		private void uGridDocTable_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (e.Cell.Column.Key == "TAB1_SUM_TOTAL")
			{
				if (mnthPersMain.PerDate >= new DateTime(2010, 1, 1) && mnthPersMain.PerDate < new DateTime(2010, 4, 1))
				{
					double cell_val = 0;
					Double.TryParse(e.Cell.Text, out cell_val);
					if (cell_val <= mnthPersMain.SUM_MAX_06_07)
						e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = cell_val;
					else
						e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07;
					// Only the capped column is named, so the commit copies that one field into
					// the document.
					currentCollName = "TAB1_SUM_MAX";
					(uGridDocTable.ActiveCell.Row.ListObject as System.Data.DataRowView).EndEdit();
				}
				if (mnthPersMain.PerDate >= new DateTime(2010, 4, 1) && mnthPersMain.PerDate < new DateTime(2010, 7, 1))
				{
					double cell_val = 0;
					Double.TryParse(e.Cell.Text, out cell_val);
					if (cell_val <= mnthPersMain.SUM_MAX_06_07_04_2010)
						e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = cell_val;
					else
						e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_04_2010;
					currentCollName = "TAB1_SUM_MAX";
					(uGridDocTable.ActiveCell.Row.ListObject as System.Data.DataRowView).EndEdit();
				}
				if (mnthPersMain.PerDate >= new DateTime(2010, 7, 1) && mnthPersMain.PerDate < new DateTime(2010, 10, 1))
				{
					double cell_val = 0;
					Double.TryParse(e.Cell.Text, out cell_val);
					if (cell_val <= mnthPersMain.SUM_MAX_06_07_07_2010)
						e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = cell_val;
					else
						e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_07_2010;
					currentCollName = "TAB1_SUM_MAX";
					(uGridDocTable.ActiveCell.Row.ListObject as System.Data.DataRowView).EndEdit();
				}
				if (mnthPersMain.PerDate >= new DateTime(2010, 10, 1) && mnthPersMain.PerDate < new DateTime(2010, 12, 1))
				{
					double cell_val = 0;
					Double.TryParse(e.Cell.Text, out cell_val);
					if (cell_val <= mnthPersMain.SUM_MAX_06_07_10_2010)
						e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = cell_val;
					else
						e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_10_2010;
					currentCollName = "TAB1_SUM_MAX";
					(uGridDocTable.ActiveCell.Row.ListObject as System.Data.DataRowView).EndEdit();
				}
				// The last window has no upper bound, so every later period uses this cap.
				if (mnthPersMain.PerDate >= new DateTime(2010, 12, 1))
				{
					double cell_val = 0;
					Double.TryParse(e.Cell.Text, out cell_val);
					if (cell_val <= mnthPersMain.SUM_MAX_06_07_12_2010)
						e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = cell_val;
					else
						e.Cell.Row.Cells["TAB1_SUM_MAX"].Value = mnthPersMain.SUM_MAX_06_07_12_2010;
					currentCollName = "TAB1_SUM_MAX";
					(uGridDocTable.ActiveCell.Row.ListObject as System.Data.DataRowView).EndEdit();
				}
			}
		}
		/// <summary>
		/// Sorting by header clicks cycles through three states. Ascending, then descending, and
		/// then, when the same column flips back to ascending, the sort is replaced by CODE
		/// ascending and tracking is reset. For example, three clicks on the last-name header
		/// return the grid to CODE order.
		/// </summary>
		private void uGridDocTable_AfterSortChange(object sender, Infragistics.Win.UltraWinGrid.BandEventArgs e)
		{
			if (e.Band.SortedColumns.Count != 0)
			{
				if (curSortedColumn != null && curSortedColumn.Key == e.Band.SortedColumns[0].Key && e.Band.SortedColumns[0].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending && curSortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
				{
					e.Band.SortedColumns.Clear();
					// The false argument sorts CODE ascending. CODE is hidden, so the grid simply
					// falls back to its base order.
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
			set
			{ }
		}
		/// <summary>
		/// Clears the column filter after every grid cell update. A later row commit that is not
		/// preceded by a new name therefore copies every column.
		/// </summary>
		private void uGridDocTable_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			currentCollName = null;
		}
		/// <summary>
		/// Tears down the control. If the grid holds a single row with no data beyond its key
		/// columns and MAIN has a card code, the stored TAB1 and MAIN records for that card are
		/// deleted through the service; the TAB1 call gets a fixed numeric argument. Then it drops
		/// the callbacks, unsubscribes the dataset handlers, clears the data references and saves
		/// the grid layout. The checks must run before docDS is nulled, because TAB1 and MAIN read
		/// through it.
		/// </summary>
		public void ReleaseAllEvent()
		{
			if (uGridDocTable.Rows.Count == 1)
			{
				// The flag turns true when any non-deleted row holds a value outside RECNO,
				// CARDCODE, TAB1_ROWNUM and CODE. The stored records are deleted only while it
				// stays false.
				bool isEmpty = false;
				foreach (System.Data.DataRow row in TAB1.Rows)
				{
					if (row.RowState != System.Data.DataRowState.Deleted)
					{
						foreach (System.Data.DataColumn col in TAB1.Columns)
						{
							if (col.ColumnName != "RECNO" && col.ColumnName != "CARDCODE"
							&& col.ColumnName != "TAB1_ROWNUM" && col.ColumnName != "CODE" && row[col] != DBNull.Value)
							{
								isEmpty = true;
								break;
							}
						}
					}
				}
				if (!isEmpty && MAIN.Rows[0]["CARDCODE"] != DBNull.Value)
				{
					long cardCode = Convert.ToInt64(MAIN.Rows[0]["CARDCODE"]);
					MonthPers.DeleteTab1ByCardCode(cardCode, 5860);
					MonthPers.DeleteFP0406B01_MAINByCardCode(cardCode);
				}
			}
			Delegate.RemoveAll(selectionChangedEventHandler, selectionChangedEventHandler);
			// Setting the field to null drops every registered callback, so later edit-mode events
			// find no handler.
			selectionChangedEventHandler = null;
			this.TAB1.TableNewRow -= this.TAB1_TableNewRow;
			this.TAB1.RowChanged -= this.TAB1_RowChanged;
			this.docDS = null;
			this.visualDoc = null;
			this.FDocData = null;
			// SaveView needs only the grid, so it can run after the document references are gone.
			_CtrlGrid.SaveView();
		}
		/// <summary>
		/// Empties the document table, deletes every dataset row, adds one fresh row and blanks
		/// MAIN except its key columns. Delete removes an Added row from the collection outright,
		/// so the index stays put for it. Any other row is only marked, and the index moves on. For
		/// example, [Unchanged, Added, Unchanged] is handled at indexes 0, 1, 1.
		/// </summary>
		public void ClearDocument()
		{
			(visualDoc.GetTable("TAB1") as List<MELVILIA.Document.Data.IDocumentRow>).Clear();
			int iRow = 0;
			while (iRow < TAB1.Rows.Count)
			{
				bool rowState = false;
				if (TAB1.Rows[iRow].RowState == DataRowState.Added)
					rowState = true;
				TAB1.Rows[iRow].Delete();
				if (!rowState)
					iRow++;
			}
			// The fresh row goes through TableNewRow and the Add branch, so it gets a RECNO and a
			// matching document row. When every previous row had been Added, the table is empty at
			// this point and the RECNO is 0.
			System.Data.DataRow newRow = TAB1.NewRow();
			TAB1.Rows.Add(newRow);
			if (MAIN.Rows.Count > 0)
			{
				foreach (DataColumn col in MAIN.Columns)
				{
					if (col.ColumnName != "RECNO" && col.ColumnName != "CARDCODE"
							&& col.ColumnName != "CODE" && col.ColumnName != "FORM_TYPE")
					{
						MAIN.Rows[0][col] = DBNull.Value;
					}
				}
			}
		}
		/// <summary>
		/// After the user confirms the mode, this syncs the selected rows into the current firm's
		/// person directory. A selected INN already in the directory has its stored name replaced
		/// when the name parts differ, unless the dialog chose the only-ESZ mode. An INN not in the
		/// directory is added as a new person. The directory is then saved, and the update and
		/// insert counts are shown. The cursor and wait indicator are restored in finally, even on
		/// failure.
		/// </summary>
		public void RefreshEmpRst()
		{
			bool blOnlyRefreshESZ;
			if (FormTypeRefreshRS.CallFormTypeRefreshRS(out blOnlyRefreshESZ))
			{
				object waitControl = null;
				try
				{
					waitControl = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(global::EvreTix.Properties.MonthPers.Waiting);
					this.Cursor = Cursors.WaitCursor;
					(waitControl as UserControl).Refresh();
					// --- строки, у которых заполнены поля инн, фио
					List<DataRow> selected_rows = new List<DataRow>();
					var selectedCellsCollection = uGridDocTable.Selected.Cells;
					var selectedRows = uGridDocTable.Selected.Rows;
					if (uGridDocTable.ActiveRow != null)
						selected_rows.Add(((DataRowView)uGridDocTable.ActiveRow.ListObject).Row);
					foreach (UltraGridCell cell in selectedCellsCollection)
					{
						var row = ((DataRowView)cell.Row.ListObject).Row;
						if (!selected_rows.Contains(row))
							selected_rows.Add(row);
					}
					foreach (UltraGridRow row in selectedRows)
					{
						var dtrow = ((DataRowView)row.ListObject).Row;
						if (!selected_rows.Contains(dtrow))
							selected_rows.Add(dtrow);
					}

					if (selected_rows.Count > 0)
					{
						IPersonSpr PersonSpr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr;
						PersonDS.PHYSPERSONSDataTable persons = PersonSpr.GetPersons(ZvitClientInterface.Client.Globals.CurrentFirm);
						// People are keyed by NUM. When the directory holds the same NUM twice,
						// the first row read is the one kept and updated.
						Dictionary<String, DataRow> rowPersons = new Dictionary<string, System.Data.DataRow>();

						foreach (DataRow r in persons.Rows)
						{
							var numIden = r["NUM"].ToString();
							if (!rowPersons.ContainsKey(numIden))
								rowPersons.Add(numIden, r);
						}
						int insertCount = 0;
						int updateCount = 0;
						foreach (DataRow r in selected_rows)
						{
							if (r["TAB1_NUMIDENT"] != DBNull.Value)
							{
								// ConvertINN normalises the stored identifier. An empty result
								// means the format was not recognised, and the row is skipped
								// without being counted.
								var numIdent = ConvertINN(r["TAB1_NUMIDENT"].ToString());
								if (!String.IsNullOrEmpty(numIdent))
								{
									StringBuilder bld = new StringBuilder();
									// A row with no last name or no first name is skipped. The
									// patronymic is appended only when present, separated by a
									// space.
									if (r["TAB1_LN"] != DBNull.Value && r["TAB1_NM"] != DBNull.Value)
									{

										bld.Append(r["TAB1_LN"].ToString());
										bld.Append(" ");
										bld.Append(r["TAB1_NM"].ToString());
										if (r["TAB1_FTN"] != DBNull.Value)
										{
											bld.Append(" ");
											bld.Append(r["TAB1_FTN"].ToString());
										}
										// Normalises the built name before storing it: Latin
										// letters that look like Cyrillic ones become the Cyrillic
										// letters, and a few other characters become Ukrainian
										// letters. For example, Latin "TOMA" becomes Cyrillic
										// "ТОМА". The grid row itself is left unchanged.
										bld.Replace('·', 'Ї');
										bld.Replace('ў', 'і');
										bld.Replace('•', 'ї');
										bld.Replace('Ў', 'І');
										bld.Replace('°', 'Ї');
										bld.Replace('E', 'Е');
										bld.Replace('e', 'е');
										bld.Replace('T', 'Т');
										bld.Replace('I', 'І');
										bld.Replace('i', 'і');
										bld.Replace('O', 'О');
										bld.Replace('o', 'о');
										bld.Replace('P', 'Р');
										bld.Replace('p', 'р');
										bld.Replace('A', 'А');
										bld.Replace('a', 'а');
										bld.Replace('H', 'Н');
										bld.Replace('K', 'К');
										bld.Replace('X', 'Х');
										bld.Replace('x', 'х');
										bld.Replace('C', 'С');
										bld.Replace('c', 'с');
										bld.Replace('B', 'В');
										bld.Replace('M', 'М');
										DataRow rowPers;
										if (rowPersons.TryGetValue(numIdent, out rowPers))
										{
											String lastName;
											String name;
											String otch;
											if (!blOnlyRefreshESZ)
											{
												mnthPersMain.GetFIOApart(rowPers["NAME"].ToString().Trim(), out lastName, out name, out otch);
												// The raw grid values are compared with the split
												// stored name, but the text written is the
												// normalised one. The patronymic is compared only
												// when the grid row has one.
												if (!r["TAB1_LN"].ToString().Equals(lastName) || !r["TAB1_NM"].ToString().Equals(name) ||
													(r["TAB1_FTN"] != DBNull.Value && !r["TAB1_FTN"].ToString().Equals(otch)))
												{
													rowPers["NAME"] = bld.ToString();
													updateCount++;
												}
											}
										}
										else if (!rowPersons.ContainsKey(numIdent))
										{
											var r_data = persons.NewPHYSPERSONSRow();
											r_data.NUM = numIdent;
											r_data.NAME = bld.ToString();
											r_data.IDORG = ZvitClientInterface.Client.Globals.CurrentFirm;
											r_data.NOTUSED = 0;
											r_data.SPD = 0;
											persons.Rows.Add(r_data);
											rowPersons.Add(numIdent, r_data);
											insertCount++;
										}
									}
								}
							}
						}
						// The person table is sent back even when both counters are zero.
						PersonSpr.UpdatePersons(persons);
						MsgBox.Show(String.Format(global::EvreTix.Properties.MonthPers.RefreshRS, updateCount, insertCount), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
						MsgBox.Show(global::EvreTix.Properties.MonthPers.NoSelectedRows, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				finally
				{
					this.Cursor = Cursors.Default;
					ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitControl);
				}
			}
		}
		/// <summary>
		/// Normalises a stored identifier, or returns an empty string when the format is not
		/// recognised. Ten digits stay as they are. Three Cyrillic letters, a space and six digits
		/// lose the space, so "АБВ 123456" becomes "АБВ123456". "БК" followed by two Cyrillic
		/// letters and six digits loses its first two characters. Anything starting with "F" is
		/// returned unchanged.
		/// </summary>
		private string ConvertINN(string inn)
		{
			if (System.Text.RegularExpressions.Regex.IsMatch(inn, "^[0-9]{10}$")) // --- ИНН в нужном формате
				return inn;
			else if (System.Text.RegularExpressions.Regex.IsMatch(inn, "^[а-яА-ЯІі]{3} [0-9]{6}$")) // --- три кириллические сомволы + 6 цифр
				return inn.Remove(3, 1);
			else if (System.Text.RegularExpressions.Regex.IsMatch(inn, "^БК[а-яА-ЯІі]{2}[0-9]{6}$")) // --- БК + две кириллические сомволы + 6 цифр
				return inn.Remove(0, 2);
			else if (inn.StartsWith("F")) // --- начинается на F остальное не важно
				return inn;
			return string.Empty;
		}
		/// <summary>
		/// Handles the three menu keys this form adds and returns true for them. Any other key
		/// returns false and is left to the caller.
		/// </summary>
		public bool DefaultMenuProc(ToolBase tool)
		{
			if (tool.Key.Equals("RefreshEmpRst"))
			{
				RefreshEmpRst();
				return true;
			}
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
		/// <summary>
		/// Hides the three items that ActivateEFormMenu shows, so they disappear while the form is
		/// hidden.
		/// </summary>
		public void DeactivateEFormMenu()
		{
			var toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("RefreshEmpRst");
			if (toolbar != null)
				toolbar.SharedProps.Visible = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find");
			if (toolbar != null)
				toolbar.SharedProps.Visible = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find_next");
			if (toolbar != null)
				toolbar.SharedProps.Visible = false;
		}
		public void ActivateEFormMenu()
		{
			var toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("RefreshEmpRst");
			if (toolbar != null)
			{
				toolbar.SharedProps.Visible = true;
				toolbar.SharedProps.Enabled = true;
			}
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find");
			if (toolbar != null)
			{
				toolbar.SharedProps.Visible = true;
				toolbar.SharedProps.Enabled = true;
			}
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find_next");
			if (toolbar != null)
			{
				toolbar.SharedProps.Visible = true;
				toolbar.SharedProps.Enabled = true;
			}
		}
		/// <summary>
		/// Ctrl+A selects every grid row, which DeleteTableRow and RefreshEmpRst then collect. F3
		/// runs the cell-button lookup on the active cell, the same as clicking its dots button.
		/// </summary>
		private void uGridDocTable_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.A)
			{
				foreach (UltraGridRow row in uGridDocTable.Rows)
					row.Selected = true;
			}
			if (e.KeyCode == Keys.F3)
			{
				if (uGridDocTable.ActiveCell != null)
				{
					uGridDocTable_ClickCellButton(uGridDocTable, new Infragistics.Win.UltraWinGrid.CellEventArgs(uGridDocTable.ActiveCell));
				}
			}
		}
		/// <summary>
		/// Disables the document-wide actions again and brings the filter button state in line with
		/// the grid.
		/// </summary>
		public void RefreshEFormMenu()
		{
			var toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("clear_doc");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
			toolbar = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
			if (toolbar != null)
				toolbar.SharedProps.Enabled = false;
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
		public void CopyTableRows()
		{
		}
		/// <summary>
		/// Editing is allowed exactly when ReadOnly was last set to false or never set.
		/// </summary>
		public bool CanEditTableRow()
		{
			return !readOnly;
		}
		public bool ExportDocument()
		{
			return false;
		}
		public void ChangeDataDoc()
		{
		}
		public System.Windows.Forms.UserControl GetUserControl()
		{
			return this;
		}
		public void SaveSortTable()
		{
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Grid layout and event wiring. Adding and deleting through the grid itself are switched
		/// off, so rows enter and leave only through AddTableRow, DeleteTableRow and ClearDocument.
		/// With UpdateMode.OnRowChange, cell edits reach the DataRow when the active row changes or
		/// is committed, which is when RowChanged copies them into the document. Multi-column
		/// header sorting feeds AfterSortChange.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand gridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BindingList`1", -1);
			Infragistics.Win.UltraWinGrid.SummarySettings summarySettings1 = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_SUM_TOTAL", -1, true, "BindingList`1", -1, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_SUM_TOTAL", -1, true);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.SummarySettings summarySettings2 = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_SUM_INS", -1, true, "BindingList`1", -1, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_SUM_INS", -1, true);
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.SummarySettings summarySettings3 = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_SUM_MAX", -1, true, "BindingList`1", -1, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_SUM_MAX", -1, true);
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
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			this.uGridDocTable = new ZvitClientInterface.InputGrid();
			((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).BeginInit();
			this.SuspendLayout();
			// 
			// uGridDocTable
			// 
			this.uGridDocTable.DisplayLayout.AddNewBox.Prompt = "Добавить ...";
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.uGridDocTable.DisplayLayout.Appearance = appearance1;
			this.uGridDocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			gridBand1.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
			summarySettings1.DisplayFormat = "{0:0.00}";
			summarySettings1.GroupBySummaryValueAppearance = appearance2;
			summarySettings2.DisplayFormat = "{0:0.00}";
			summarySettings2.GroupBySummaryValueAppearance = appearance3;
			summarySettings3.DisplayFormat = "{0:0.00}";
			summarySettings3.GroupBySummaryValueAppearance = appearance4;
			gridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings1,
            summarySettings2,
            summarySettings3});
			gridBand1.SummaryFooterCaption = "Загальна сумма";
			this.uGridDocTable.DisplayLayout.BandsSerializer.Add(gridBand1);
			this.uGridDocTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.uGridDocTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.uGridDocTable.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.BorderColor = System.Drawing.SystemColors.Window;
			this.uGridDocTable.DisplayLayout.GroupByBox.Appearance = appearance5;
			appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uGridDocTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
			this.uGridDocTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.uGridDocTable.DisplayLayout.GroupByBox.Hidden = true;
			this.uGridDocTable.DisplayLayout.GroupByBox.Prompt = " ";
			appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance7.BackColor2 = System.Drawing.SystemColors.Control;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uGridDocTable.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
			this.uGridDocTable.DisplayLayout.MaxColScrollRegions = 1;
			this.uGridDocTable.DisplayLayout.MaxRowScrollRegions = 1;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uGridDocTable.DisplayLayout.Override.ActiveCellAppearance = appearance8;
			appearance9.BackColor = System.Drawing.SystemColors.Highlight;
			appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.uGridDocTable.DisplayLayout.Override.ActiveRowAppearance = appearance9;
			this.uGridDocTable.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.uGridDocTable.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.uGridDocTable.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.uGridDocTable.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.uGridDocTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.uGridDocTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance10.BackColor = System.Drawing.SystemColors.Window;
			this.uGridDocTable.DisplayLayout.Override.CardAreaAppearance = appearance10;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.uGridDocTable.DisplayLayout.Override.CellAppearance = appearance11;
			this.uGridDocTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.uGridDocTable.DisplayLayout.Override.CellPadding = 0;
			this.uGridDocTable.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
			appearance12.BackColor = System.Drawing.SystemColors.Control;
			appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance12.BorderColor = System.Drawing.SystemColors.Window;
			this.uGridDocTable.DisplayLayout.Override.GroupByRowAppearance = appearance12;
			this.uGridDocTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.uGridDocTable.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
			this.uGridDocTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			appearance13.BorderColor = System.Drawing.Color.Silver;
			this.uGridDocTable.DisplayLayout.Override.RowAppearance = appearance13;
			this.uGridDocTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
			appearance14.BackColor = System.Drawing.Color.PaleGoldenrod;
			appearance14.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.uGridDocTable.DisplayLayout.Override.SummaryFooterAppearance = appearance14;
			this.uGridDocTable.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance15.BackColor = System.Drawing.Color.PaleGoldenrod;
			appearance15.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			appearance15.FontData.BoldAsString = "True";
			appearance15.TextHAlignAsString = "Right";
			this.uGridDocTable.DisplayLayout.Override.SummaryValueAppearance = appearance15;
			appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
			this.uGridDocTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
			this.uGridDocTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
			this.uGridDocTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.uGridDocTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.uGridDocTable.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.uGridDocTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uGridDocTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.uGridDocTable.Location = new System.Drawing.Point(0, 0);
			this.uGridDocTable.Name = "uGridDocTable";
			this.uGridDocTable.Size = new System.Drawing.Size(798, 532);
			this.uGridDocTable.TabIndex = 2;
			this.uGridDocTable.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChange;
			this.uGridDocTable.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_AfterCellUpdate);
			this.uGridDocTable.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeCellDeactivate);
			this.uGridDocTable.AfterEnterEditMode += new System.EventHandler(this.uGridDocTable_AfterEnterEditMode);
			this.uGridDocTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGridDocTable_KeyDown);
			this.uGridDocTable.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeRowDeactivate);
			this.uGridDocTable.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.uGridDocTable_AfterSortChange);
			this.uGridDocTable.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_ClickCellButton);
			this.uGridDocTable.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.uGridDocTable_BeforeCellActivate);
			this.uGridDocTable.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_CellChange);
			// 
			// UCIndaniGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uGridDocTable);
			this.Name = "UCIndaniGrid";
			this.Size = new System.Drawing.Size(798, 532);
			this.Load += new System.EventHandler(this.UCIndaniGrid_Load);
			((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
