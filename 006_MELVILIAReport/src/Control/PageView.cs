/*
 * A WinForms UserControl that shows one report page as a stretched bitmap and lays a single
 * InputControl editor over the database cell the user clicks or reaches by keyboard. Clicks and
 * hovers are scaled from picture pixels to page units to find the row and cell. SetInputForControl
 * then positions the editor and loads the value from the Document, and SetData later writes the
 * edited text back through SetDocTableField, either redrawing one field or asking the owning
 * ReportView to rebuild the report. During rendering, ReportDraw calls back into DrawCell for
 * backgrounds and printed text, and PdfDrawCell repeats the text rules statically. The active
 * report row and cell indexes are the shared state: -1 means no cell, and most commands index
 * DataRow with them, so they must be valid first. Table row commands change the Document, then
 * rebuild the report and refocus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Report.Document;
using MELVILIA.Report.Info;

namespace MELVILIA.Report.Control
{
	/// <summary>
	/// Positions come in three spaces: PageView or picture pixels, report page units
	/// (Shema.PageSize, row Y, cell OffsetX measured from the left margin), and editor-local
	/// pixels. Pixels become units by multiplying by page size over picture size, and units become
	/// pixels by dividing by that ratio.
	/// </summary>
	public class PageView : UserControl
	{
		/// <summary>
		/// Editor that receives input. It starts as Ctrl2 and is replaced by whichever InputControl
		/// raises Enter, so every method that reads, fills or positions the editor goes through
		/// this field rather than Ctrl2.
		/// </summary>
		private InputControl _ActiveCtrl = null;

		/// <summary>
		/// Index into the active data row's RowTemplate.Cells. Together with _ActiveRow, -1 means
		/// no cell is active, and SetData and ProcessAddDeleteTableOperation do nothing in that
		/// state.
		/// </summary>
		private int _ActiveCell = -1;
		/// <summary>
		/// Index into Report.DataRow, the list of printed report rows, not a table row index; the
		/// document's table row is read from DataRow[_ActiveRow].TableRowIndex whenever a field is
		/// read or written.
		/// </summary>
		private int _ActiveRow = -1;

		/// <summary>
		/// Brushes for editable and read-only database cells. The getters create red and white
		/// solid brushes on first use, and the setters let the caller replace them.
		/// </summary>
		private Brush _DBCellBrush = null;
		private Brush _DBCellReadOnlyBrush = null;

		/// <summary>
		/// One-based page number: every lookup uses Shema.PageSize[Page - 1] and PagesFirstRow[Page
		/// - 1].
		/// </summary>
		private readonly int _Page = 0;
		private readonly ReportView _ReportView;

		/// <summary>
		/// Add-row and remove-row buttons for the row that holds the editor, in page units.
		/// BuildExtensionObject fills it, mouse move and click hit-test against it, and
		/// SetActiveOperation reads the object types to enable row commands.
		/// </summary>
		private readonly List<ExtentionObject> _ExtentionObjectsList = new List<ExtentionObject>();

        /// <summary>
        /// Single subscriber slot raised by SetActiveOperation with the row, sort and dictionary
        /// commands allowed for the active cell; ClearAllEvents sets it back to null.
        /// </summary>
        public ReportOperationEnabledEventHandler _PageOperationEnabledEvent = null;

		/// <summary>
		/// True while the pointer was over a visible add or remove button at the last mouse move;
		/// while it is set, the cell tooltip is not shown.
		/// </summary>
		private bool _BtToolTipShowing;

		/// <summary>
		/// Gate for Draw: when false, Draw returns at once. Starting as true makes the first Draw
		/// render, and DeleteImage sets it again.
		/// </summary>
		private bool _NeedRedraw = true;

		private System.ComponentModel.IContainer components = null;
		private PictureBox PageImage;
		private InputControl Ctrl2;

		public PageView(ReportView report_view, int page):base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Stays hidden until SetInputForControl places it over a cell.
			Ctrl2.Visible = false;

			// These four subscriptions are undone one for one in ClearAllEvents. Removing them
			// with new delegate objects works because delegates to the same method on the same
			// instance compare equal.
			Ctrl2.Enter += new EventHandler(Ctrl_Enter);
			Ctrl2.Leave += new EventHandler(Ctrl_Leave);
			Ctrl2.KeyDown += new KeyEventHandler(Ctrl_KeyDown);
			Ctrl2.MouseClick += new MouseEventHandler(Ctrl2_MouseClick);
			
			// Ctrl2 is the only editor this control creates, so it becomes the active one, with no
			// cell selected yet.
			_ActiveCtrl = Ctrl2;
			_ActiveRow = -1;
			_ActiveCell = -1;

			// Double buffering, with all painting in WM_PAINT and user paint, keeps page redraws
			// from flickering; ResizeRedraw repaints on every size change. UpdateStyles applies
			// the new flags.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			UpdateStyles();

			// Must be stored before the Size line below, because the Report property reads
			// _ReportView.Report and would throw a NullReferenceException while _ReportView is
			// null.
			_ReportView = report_view;

            _Page = page;
			// The control size comes from the report's page size at print DPI for this page.
			// Setting Size raises SizeChanged, which stretches PageImage over the client area.
			Size = ReportDraw.NewPageSize(Report, Report.PrDpi, page);

            // Parks the hidden editor one page width to the left of the visible area. UnFocus and
            // Ctrl_Leave park it the same way, using the editor's own width.
            _ActiveCtrl.Left = -this.Size.Width;
		}

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        /// <summary>
        /// Re-raises a click on the editor as a click on this PageView. The loop adds each
        /// ancestor's Left and Top until it reaches this control, turning editor-local coordinates
        /// into PageView coordinates: a click at (5, 3) inside an editor at Left 100, Top 40
        /// becomes (105, 43). If this control is not an ancestor, the loop runs up to the top-level
        /// parent.
        /// </summary>
        private void Ctrl2_MouseClick(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Control ctrl = sender as System.Windows.Forms.Control;
            int x = e.X;
            int y = e.Y;
            for (; ctrl != this && ctrl != null; ctrl = ctrl.Parent)
            {
                x += ctrl.Left;
                y += ctrl.Top;
            }

            this.OnMouseClick(new MouseEventArgs(e.Button, e.Clicks, x, y, e.Delta));
        }

        private void Ctrl_KeyDown(object sender, KeyEventArgs e)
        {
            // In view mode the arrow keys do nothing inside the editor.
            if (_ReportView._ViewMode)
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Up:
                    // When no printed database cell lies before the active one, Up makes the same
                    // call as the plain Up path in ProcessDialogKey: the last report row with cell
                    // -1, passed to ReportView.PrevControlFocus. Otherwise SetCtrlUpFocusControl
                    // moves to a cell above, using the current cell's horizontal position.
                    if (!HasAnyDBCellFromBegin)
                    {
                        SetPrevFocusControl(Report.DataRow.Count - 1, -1);
                        return;
                    }
                    SetCtrlUpFocusControl();
                    return;
                case Keys.Down:
                    // Mirror of Up. With no printed database cell after the active one, the call
                    // matches ProcessDialogKey's Down path (row 0, cell -1); otherwise the move
                    // keeps the current cell's horizontal position.
                    if (!HasAnyDBCellFromEnd)
                    {
                        SetNextFocusControl(0, -1);
                        return;
                    }
                    SetCtrlDownFocusControl();
                    return;
                case Keys.Left:
                    // Left and Right move in reading order. After the same boundary checks as Up
                    // and Down, x and width 0 ask ReportView for the previous or next cell
                    // starting from the current Row and Cell.
                    if (!HasAnyDBCellFromBegin)
                    {
                        SetPrevFocusControl(Report.DataRow.Count - 1, -1);
                        return;
                    }
                    SetPrevFocusControl(0f, 0f);
                    return;
                case Keys.Right:
                    if (!HasAnyDBCellFromEnd)
                    {
                        SetNextFocusControl(0, -1);
                        return;
                    }
                    SetNextFocusControl(0f, 0f);
                    return;
                default:
                    return;
            }
        }


		#region Properties
		internal bool NeedRedraw
		{
			get { return _NeedRedraw; }
			set { _NeedRedraw = value; }
		}

		public InputControl PageActiveCtrl { get { return _ActiveCtrl; } }
		/// <summary>
		/// Fixed at 0. SetInputForControl subtracts and adds it when converting between picture
		/// pixels and page units, so those terms add nothing.
		/// </summary>
		internal int LeftMargin
		{
			get
			{
				return 0;
			}
		}

        /// <summary>
        /// Scans report rows 0 through Row: every cell of the earlier rows, but only the cells
        /// before Cell in the active row. For Row 2 and Cell 3 it checks all of rows 0 and 1 and
        /// cells 0 to 2 of row 2. Only a ReportDBCell with isPrinted counts. With Row -1 the loop
        /// does not run and the result is false.
        /// </summary>
        internal bool HasAnyDBCellFromBegin
        {
            get
            {
                for (int i = 0; i <= Row; i++)
                {
                    int cellsCount = i == Row ? Cell : Report.DataRow[i].RowTemplate.Cells.Count;
                    for (int j = 0; j < cellsCount; j++)
                    {
                        ReportDBCell dbCell = Report.DataRow[i].RowTemplate.Cells[j] as ReportDBCell;
                        if (dbCell != null && dbCell.isPrinted)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Forward counterpart of HasAnyDBCellFromBegin. It scans the rest of the active row from
        /// Cell + 1, then every cell of the later rows, and returns true on the first printed
        /// ReportDBCell.
        /// </summary>
        internal bool HasAnyDBCellFromEnd
        {
            get
            {
                for (int i = Row; i <= Report.DataRow.Count - 1; i++)
                {
                    for (int j = i == Row ? Cell + 1 : 0; j < Report.DataRow[i].RowTemplate.Cells.Count; j++)
                    {
                        ReportDBCell dbCell = Report.DataRow[i].RowTemplate.Cells[j] as ReportDBCell;
                        if (dbCell != null && dbCell.isPrinted)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        internal bool HasOnlyOneEditedCell
        {
            get
            {
                int rowsCount = Report.DataRow.Count;
                int editedCount = 0;
                for (int i = Row; i <= rowsCount - 1; i++)
                {
                    for (int j = i == Row ? Cell + 1 : 0; j < Report.DataRow[i].RowTemplate.Cells.Count; j++)
                    {
                        ReportDBCell dbCell = Report.DataRow[i].RowTemplate.Cells[j] as ReportDBCell;
                        if (dbCell != null && dbCell.isPrinted)
                        {
                            return true;
                        }
                    }
                }

                return editedCount <= 1;
            }
        }

		public List<ExtentionObject> ExtentionObjectsList { get { return _ExtentionObjectsList; } }

		public PictureBox PagePictureBox { get { return PageImage; } }

		public ReportView View { get { return _ReportView; } }
		/// <summary>
		/// Every report access goes through the owning view, so the page always works on the view's
		/// current Report and its Document.
		/// </summary>
		public Report Report { get { return _ReportView.Report; } }
		public int Page { get { return _Page; } }

		public IDocumentReport Document { get { return Report.Document; } }

		/// <summary>
		/// Active report row and cell as seen by the view. Both are -1 until SetInputForControl
		/// places the editor, and again after ReSetActiveCell.
		/// </summary>
		public int Row { get { return _ActiveRow; } }
		public int Cell { get { return _ActiveCell; } }

		public Brush DBCellBrush
		{
			get
			{
				if (_DBCellBrush == null)
					_DBCellBrush = new SolidBrush(Color.Red);
				return _DBCellBrush;
			}
			set { _DBCellBrush = value; }
		}

		/// <summary>
		/// SetInputForControl casts this brush to SolidBrush to read its colour for the editor
		/// background, so any brush assigned here must be a SolidBrush.
		/// </summary>
		public Brush DBCellReadOnlyBrush
		{
			get
			{
				if (_DBCellReadOnlyBrush == null)
					_DBCellReadOnlyBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
				return _DBCellReadOnlyBrush;
			}
			set { _DBCellReadOnlyBrush = value; }
		}

        /// <summary>
        /// Applies the report's editability rules from ReportView. Callers that also need the
        /// document's per-row permission check Document.GetTableFieldEditable themselves.
        /// </summary>
        private bool FieldNotEditable(ReportDBCell cell)
        {
            return ReportView.FieldNotEditable(cell, Document);
        }
		
		#endregion
		#region InputController

		/// <summary>
		/// Writes the editor's text back into the document for the active cell and reports whether
		/// the whole report must be rebuilt instead of one field redrawn. It does nothing when the
		/// editor is hidden, no cell is active, the indexes fall outside the current rows, or the
		/// cell is not a database cell. Callers run the rebuild themselves: Ctrl_Leave and
		/// SetInputForControl call ReportView.Rebuild when need_rebuild comes back true.
		/// </summary>
		internal void SetData(InputControl ctrl, out bool need_rebuild)
		{
			need_rebuild = false;
			if (!_ActiveCtrl.Visible)
				return;

			if (_ActiveCell == -1 || _ActiveRow == -1)
				return;

            ReportDBCell dbcell = null;

            // Guards against indexes that no longer fit the current DataRow list or the row's
            // cells; an out-of-range position leaves dbcell null and nothing is written.
            if (_ActiveRow < Report.DataRow.Count && _ActiveCell < Report.DataRow[_ActiveRow].RowTemplate.Cells.Count)
            {
                dbcell = Report.DataRow[_ActiveRow].RowTemplate.Cells[_ActiveCell] as ReportDBCell;
            }

			if (dbcell != null)
    		{
			    // Field types are compared in lower case here, so 'FLOAT' is matched as 'float'.
			    string field_type = (ctrl.Info.FieldType.ToLower());
				
				// HasChanged separates real edits from plain focus changes. With no edit, only a
				// rebuild requested by the editor itself through NeedRebuildReport is passed on.
				if (ctrl.HasChanged)
				{
                    if (ctrl.Value != String.Empty)
					{
						string value = ctrl.Value;

						// Float input is rounded to the cell's Digits, or to the view's UmDigit
						// when Digits is negative. High-precision cells use 6 digits, or their
						// HightPrecisionDigitVal when it is positive. Rounding is AwayFromZero, so
						// '2.5' with 0 digits gives 3, where the default banker's rounding would
						// give 2. The rounded number is then multiplied by the document's multiply
						// value and stored as text.
						if (field_type == "float")
						{
							int multiply_val = Document.GetMultiplyValue(dbcell.Table, dbcell.FieldName, dbcell.IsSummary);
                            int um_digit = dbcell.Digits >= 0 ? dbcell.Digits : _ReportView.UmDigit;

                            if (dbcell.HightPrecision)
                            {
                                um_digit = 6;
                                if (dbcell.HightPrecisionDigitVal > 0)
                                {
                                    um_digit = dbcell.HightPrecisionDigitVal;
                                }
                            }

                            double doub = Convert.ToDouble(value);
                            double round_doub = Math.Round(doub, um_digit, MidpointRounding.AwayFromZero);

							value = (round_doub * multiply_val).ToString();

                            // For these document codes extra decimals are rejected rather than
                            // rounded away. If rounding changed the number, the value becomes null
                            // and an error box is shown, and that null is what gets written to the
                            // field below.
                            if (Report.DocCharCode == "S0301110" ||
                                Report.DocCharCode == "S0301111" ||
                                Report.DocCharCode == "S0301008" ||
                                Report.DocCharCode == "S0301009" ||
                                Report.DocCharCode == "S0301010" ||
                                Report.DocCharCode == "S0301011" ||
                                Report.DocCharCode == "S0300211" ||
                                Report.DocCharCode == "S0300212" ||
                                Report.DocCharCode == "S2600106" ||
                                Report.DocCharCode == "S0403415" ||
                                Report.DocCharCode == "S0403416" ||
                                Report.DocCharCode == "S0400114" ||
                                Report.DocCharCode == "S0400115" ||
                                Report.DocCharCode == "S0400116" ||
                                Report.DocCharCode == "S0400117" ||
                                Report.DocCharCode == "S0400118" ||
                                Report.DocCharCode == "S0400119" ||
                                Report.DocCharCode == "S0400120" ||
                                Report.DocCharCode == "S0301114")
                            {
                                if (doub != round_doub)
                                {
                                    value = null;
                                    ReportView.MsgBoxError("Невірний формат числового типу", "Помилка!");
                                }
                            }
						}

						Report.ChangedPageList.Clear();
						// Goes through SetDocTableField so that the view's changing and changed
						// handlers run and group fields are updated. The table row comes from the
						// report row's TableRowIndex, not from _ActiveRow.
						SetDocTableField(dbcell.Table, Report.DataRow[_ActiveRow].TableRowIndex, dbcell.FieldName, value);

                        // A new value removes any entry for this field and table row from the
                        // view's error list.
                        ReportView.RemoveFromErrorList(Report.Document, dbcell.FieldName, Report.DataRow[_ActiveRow].TableRowIndex);

						// A full rebuild is considered only for multiline editors, and only when
						// Report.NeedRebuildReport says the new text needs it, given the previous
						// value. Otherwise RedrawReportForField repaints just this field on this
						// page.
						if (ctrl.IsMultilineText && _ReportView.Report.NeedRebuildReport(dbcell, _ActiveRow, ctrl.PrevValue))
						{
                            // After the write, non-memo dictionary fields reload the editor with
                            // the value the document stored, so the editor shows what the document
                            // kept rather than what was typed.
                            if (field_type == "vbdictionary" && !ctrl.Info.IsMemo)
							{
								ctrl.SetEditText(Document.GetTableField(dbcell.Table, Report.DataRow[_ActiveRow].TableRowIndex, dbcell.FieldName, dbcell.IsSummary));
							}
							need_rebuild = true;
						}
						else
						{
							_ReportView.RedrawReportForField(dbcell.FieldName, _Page);
                            if (field_type == "vbdictionary" && !ctrl.Info.IsMemo)
							{
								ctrl.SetEditText(Document.GetTableField(dbcell.Table, Report.DataRow[_ActiveRow].TableRowIndex, dbcell.FieldName, dbcell.IsSummary));
							}
						}
					}
					else
					{
        				// Clearing the editor writes null for ordinary and memo fields. A non-memo
        				// dictionary field is left untouched and only asks for a rebuild if the
        				// editor requests one.
        				if (field_type != "vbdictionary" || ctrl.Info.IsMemo)
						{
							Report.ChangedPageList.Clear();
							SetDocTableField(dbcell.Table, Report.DataRow[_ActiveRow].TableRowIndex, dbcell.FieldName, null);
                            ReportView.RemoveFromErrorList(Report.Document, dbcell.FieldName, Report.DataRow[_ActiveRow].TableRowIndex);

							if (ctrl.IsMultilineText && _ReportView.Report.NeedRebuildReport(dbcell, _ActiveRow, ctrl.PrevValue))
								need_rebuild = true;
							else
								_ReportView.RedrawReportForField(dbcell.FieldName, _Page);
						}
						else if (field_type == "vbdictionary" && ctrl.NeedRebuildReport)
						{
							need_rebuild = true;
						}
					}
				}
				else if (ctrl.NeedRebuildReport)
				{
					need_rebuild = true;
				}

                // Cells printed through UkrCurrency.Str (see DrawCell) always ask for a rebuild,
                // whether or not the text changed.
                if (dbcell.IsNumStr)
                {
                    need_rebuild = true;
                }
			}
		}

		/// <summary>
		/// Writes the editor's value when focus leaves it, unless CheckValue is non-empty, in which
		/// case nothing is written. A needed rebuild is skipped while the view is already
		/// rebuilding; otherwise the view's saved focus position is reset to -1 and the report is
		/// rebuilt at the active row. The editor is then hidden and parked off-screen.
		/// </summary>
		private void Ctrl_Leave(object sender, EventArgs e)
		{
            if (_ReportView._ViewMode)
            {
                return;
            }

			InputControl ctrl = sender as InputControl;
			if (ctrl == null)
				return;

			if (ctrl.Visible)
			{
				bool need_rebuild = false;
                if (String.IsNullOrEmpty(_ActiveCtrl.CheckValue))
				{
					SetData(ctrl, out need_rebuild);
				}

				if (need_rebuild && !_ReportView._BeginRebuild)
				{
					_ReportView._BeforeRebuildActiveCell = -1;
					_ReportView._BeforeRebuildActiveRow = -1;

					_ReportView.Rebuild(_ActiveRow);
				}

				ctrl.Visible = false;

				// Only an editor on the visible side is moved; one already parked at a negative
				// Left stays put. The new Left is the editor's own width plus 10 pixels to the
				// left of 0.
				if (ctrl.Left > 0) ctrl.Left = -(ctrl.Width + 10);
			}			  
		}

		/// <summary>
		/// Records which InputControl got focus, so that later reads and writes use it. In view
		/// mode the active editor is left unchanged.
		/// </summary>
		private void Ctrl_Enter(object sender, EventArgs e)
		{
            if (_ReportView._ViewMode)
            {
                return;
            }

            _ActiveCtrl = sender as InputControl;
        }

		#endregion

        /// <summary>
        /// Tells the subscriber which commands fit the active cell. It needs a valid _ActiveRow,
        /// because DataRow[_ActiveRow] is read before the cell index is checked. Editable cells in
        /// detail tables get add, delete and sort flags from the current button objects, cells in
        /// MAIN get SortType.None, and non-editable cells get everything switched off. Whatever was
        /// decided before, a cell in a group detail table never allows sorting.
        /// </summary>
        public void SetActiveOperation()
        {
            if (_PageOperationEnabledEvent != null && _ActiveCell < Report.DataRow[_ActiveRow].RowTemplate.Cells.Count)
            {
                ReportDBCell dbcell = Report.DataRow[_ActiveRow].RowTemplate.Cells[_ActiveCell] as ReportDBCell;
                if (dbcell == null)
                    return;

                DocOperationEnabledEventArgs args = new DocOperationEnabledEventArgs();
                if (!FieldNotEditable(dbcell))
                {
                    if (dbcell.Table.ToUpper() != "MAIN")
                    {
                        // Each button type switches on its command: AddTableRow enables adding,
                        // RemoveTableRow enables deleting, and any other type is read as a sort
                        // object whose current sort type is reported.
                        foreach (ExtentionObject obj in _ExtentionObjectsList)
                        {
                            if (obj.Type == ExtentionObjectType.AddTableRow)
                            {
                                args.AddRowOperationEnabled = true;
                            }
                            else if (obj.Type == ExtentionObjectType.RemoveTableRow)
                            {
                                args.DeleteRowOperationEnabled = true;
                            }
                            else
                            {
                                args.SortOperationEnabled = true;
                                args.SortTypeVal = (obj as SortExtentionObject).CurrSortType;
                            }
                        }
                    }
                    else
                    {
                        args.SortTypeVal = SortType.None;
                    }

                    // The dictionary command follows the editor's field type, not the cell's own
                    // field.
                    args.DicOperationEnabled = _ActiveCtrl.Info.FieldType.ToLower() == "vbdictionary";
                }
                else
                {
                    args.AddRowOperationEnabled = false;
                    args.DeleteRowOperationEnabled = false;
                    args.DicOperationEnabled = false;
                    args.SortOperationEnabled = false;
                    args.SortTypeVal = SortType.None;
                   
                }

                string zGrpObjName;

                if (Document.IsGrpDetailTable(dbcell.Table, out zGrpObjName))
                {
                    args.SortOperationEnabled = false;
                }
                _PageOperationEnabledEvent(this, args);
            }
        }

		#region Draw
		/// <summary>
		/// Renders the page bitmap when NeedRedraw is set. The first call creates a bitmap; later
		/// calls redraw into the existing one. Shema.Background is restored in finally, even when
		/// drawing throws. Afterwards the page, the picture and a visible editor are brought to
		/// front in that order, so the editor stays above the page image.
		/// </summary>
		public void Draw()
		{
			if (!NeedRedraw)
			{
				return;
			}

            Color t_c = Report.Shema.Background;
			Bitmap bmp_2 = null;
            try
            {
                if (PageImage.Image == null)
                {
                    bmp_2 = ReportDraw.Draw(Report, Page, Report.PrDpi, View.PrintDocRek, 
                        new DelegateReportDrawCell(DrawCell), 
                        _ExtentionObjectsList, null, View.HasHighLightedRow);
                    PageImage.Image = bmp_2;
                }
                else
                {
                    bmp_2 = PageImage.Image as Bitmap;

                    ReportDraw.Draw(ref bmp_2, Report, Page, Report.PrDpi, View.PrintDocRek, new DelegateReportDrawCell(DrawCell), _ExtentionObjectsList, null, View.HasHighLightedRow, View.ViewAsBlank);

                    // ReportDraw may hand back a different bitmap. Only then is the picture
                    // reassigned, and the old image is disposed after it has been detached from
                    // the PictureBox.
                    if (!ReferenceEquals(PageImage.Image, bmp_2))
                    {
                        Image bmp = PageImage.Image;
                        PageImage.Image = bmp_2;

                        if (bmp != null)
                        {
                            bmp.Dispose();
                        }
                    }
                }
            }
            finally
            {
               Report.Shema.Background = t_c;
            }
         

			// Cleared only after a successful draw; an exception leaves it set, so the next call
			// tries again.
			NeedRedraw = false;
         
			BringToFront();
			PageImage.BringToFront();

			if (_ActiveCtrl != null && _ActiveCtrl.Visible)
			{
				_ActiveCtrl.BringToFront();
			}
		}

        private delegate void DrawAsyncEventHandler(Object sender);

        /// <summary>
        /// Carries a bitmap rendered by DrawAsync to the UI thread, together with whether it
        /// replaces an existing picture.
        /// </summary>
        private class DrawTypeEventArg : EventArgs
        {
            internal Bitmap _DrawBitmap = null;
            internal bool _DrawWithReplacement = false;
        }

        /// <summary>
        /// Renders on the calling thread and hands the bitmap to RefreshPageImageAsync through
        /// BeginInvoke, so the PictureBox is only touched on the thread that owns the control. A
        /// null sender makes a fresh bitmap; any other sender uses the ref overload, starting from
        /// a null bitmap, and marks the result as a replacement.
        /// </summary>
        private void DrawAsync(Object sender)
        {
            Bitmap drawBitmap = null;

            if (sender == null)
            {
                drawBitmap = ReportDraw.Draw(Report, Page, Report.PrDpi, View.PrintDocRek,
                    new DelegateReportDrawCell(DrawCell),
                    _ExtentionObjectsList, null, false);
            }
            else
            {
                ReportDraw.Draw(ref drawBitmap, Report, Page, Report.PrDpi, View.PrintDocRek,
                    new DelegateReportDrawCell(DrawCell),
                    _ExtentionObjectsList, null, false, false);
            }

            
            DrawTypeEventArg arg = new DrawTypeEventArg();
            arg._DrawBitmap = drawBitmap;
            arg._DrawWithReplacement = sender != null;
            BeginInvoke(new EventHandler(RefreshPageImageAsync), new object[] { null, arg });
        }

        /// <summary>
        /// Runs on the UI thread. A replacement bitmap is assigned only when it differs from the
        /// current image, while a fresh bitmap is always assigned. Refresh repaints the picture at
        /// once.
        /// </summary>
        private void RefreshPageImageAsync(Object sender, EventArgs arg)
        {
            DrawTypeEventArg drawTypeArg = arg as DrawTypeEventArg;

            if (drawTypeArg != null)
            {
                if (drawTypeArg._DrawWithReplacement)
                {
                    if (!(PageImage.Image.Equals(drawTypeArg._DrawBitmap)))
                    {
                        PageImage.Image = drawTypeArg._DrawBitmap;
                    }
                }
                else
                {
                    PageImage.Image = drawTypeArg._DrawBitmap;
                }

                PageImage.Refresh();
            }
        }

		/// <summary>
		/// Prints the page onto an external Graphics. The filial cell is added just for the draw
		/// and removed right after, so the report model holds it only while drawing. DPI comes from
		/// the target's DpiX, truncated to int. The only difference from DrawOnGrf is the true flag
		/// passed to ReportDraw.Draw.
		/// </summary>
		public void Draw(Graphics grf, bool? print_doc_rek, float marginX, float marginY, float onePxInInch)
		{
            SpecRepProcessing.AddFiliaCellInReportIfNeeded(Report, Page);
            ReportDraw.Draw(grf, this.Report, this.Page, (int)grf.DpiX, new DelegateReportDrawCell(this.DrawCell), print_doc_rek, marginX, marginY, true, onePxInInch);
            SpecRepProcessing.DeleteFiliaCellIfNeeded(Report, Page);
		}

        /// <summary>
        /// Same sequence as Draw(Graphics, ...), but passes false for that ReportDraw flag.
        /// </summary>
        public void DrawOnGrf(Graphics grf, bool? print_doc_rek, float marginX, float marginY, float onePxInInch)
        {
            SpecRepProcessing.AddFiliaCellInReportIfNeeded(Report, Page);
            ReportDraw.Draw(grf, this.Report, this.Page, (int)grf.DpiX, new DelegateReportDrawCell(this.DrawCell), print_doc_rek, marginX, marginY, false, onePxInInch);
            SpecRepProcessing.DeleteFiliaCellIfNeeded(Report, Page);
        }

		/// <summary>
		/// Renders into the caller's bitmap at print DPI with no button list, so add and remove
		/// buttons never appear in exported images. Row highlighting and ViewAsBlank are both
		/// passed as false.
		/// </summary>
		public void ExportImage(ref Bitmap bmp, bool? print_doc_rek, float marginX, float marginY)
		{
			ReportDraw.Draw(ref bmp, Report, Page, Report.PrDpi, print_doc_rek, new DelegateReportDrawCell(DrawCell), null, null, false, false);
		}

		/// <summary>
		/// Draws the page into a SkiaSharp PDF canvas at 72 units per inch, the PDF point size; the
		/// draw callback argument is null here.
		/// </summary>
		public void ExportPDF(SkiaSharpFonts skiaSharp, SkiaSharp.SKDocument skDocument, SkiaSharp.SKCanvas currentPageCanvas, bool? printDocRek, float marginX, float marginY, float pageHeight)
       	{
                    ReportDraw.Draw(skiaSharp, skDocument, currentPageCanvas, Report, Page, 
                    72, //pdf_dpi
                   null, 
                    printDocRek, marginX, marginY, pageHeight);
		}

		#endregion

		#region Mouse events

		/// <summary>
		/// Hover handling. Pixels are scaled to page units by page size over picture size: with a
		/// page 8.27 units wide and a picture 827 pixels wide, each pixel is 0.01 units, so x 300
		/// becomes 3.0. The cell under the pointer is found first. In edit mode button hover is
		/// handled next, and the cell tooltip or IBeam cursor is set only when no button tooltip is
		/// showing.
		/// </summary>
		private void PageImage_MouseMove(object sender, MouseEventArgs e)
		{
			PictureBox imageCtrl = (PictureBox)sender;
            float w = Report.Shema.PageSize[Page - 1].Width / imageCtrl.Width;
            float h = Report.Shema.PageSize[Page - 1].Height / imageCtrl.Height;

			float pageX = w * e.X;
			float pageY = h * e.Y;

			float offsetX = Report.Shema.Margin.Left;
			Cursor = Cursors.Default;

			ReportDBCell findedDBCell = null;
			ReportDataRow findedDataRow = null;

			// Starts at the page's first report row and relies on rows being ordered by page:
			// earlier pages are skipped, and the first row of a later page ends the search.
			for (int i = Report.PagesFirstRow[Page - 1]; i < Report.DataRow.Count; i++)
			{
				ReportDataRow row = Report.DataRow[i];
				if (row.Page < Page)
					continue;
				else if (row.Page > Page)
					break; // не нашли. по другой странице не проверяем, потому что где-то была нарушена очередность строк печати по страницам!

				// Row bounds are strict on both sides, so a point exactly on a row border hits
				// neither row. Only the first row containing the point is checked; if no cell
				// there covers X, nothing is found.
				if (pageY > row.Y && row.Y + row.Height > pageY)
				{
					for (int j = 0; j < row.RowTemplate.Cells.Count; j++)
					{
                        ReportCell cell = row.RowTemplate.Cells[j];
						// Cell OffsetX is measured from the left margin, hence offsetX is added.
						// The first covering cell wins even if it is not a database cell, in which
						// case findedDBCell stays null.
						if (pageX > cell.OffsetX + offsetX && cell.OffsetX + cell.Width + offsetX > pageX)
						{
							findedDBCell = cell as ReportDBCell;
                            findedDataRow = row;
							break;
						}
					}
					break;
				}
			}

			_BtToolTipShowing = false;

			if (!_ReportView._ViewMode)
			{
				float x = pageX;
				float y = pageY;

				ExtentionObject hintext = null;

				// Hidden buttons are ignored. Over a visible add or remove button the Hand cursor
				// is set and that button becomes the tooltip source; if several match, the last
				// one in the list wins. A button the pointer has left resets the cursor once, and
				// SetCursor remembers which button changed it.
				foreach (ExtentionObject obj in _ExtentionObjectsList)
				{
					if (!obj.draw)
						continue;

					if (
                        (
                        obj.Type == ExtentionObjectType.AddTableRow || 
                        obj.Type == ExtentionObjectType.RemoveTableRow
                        )
						&&
						x >= obj.Left && x <= obj.Left + obj.Width &&
						y >= obj.Top && y <= obj.Top + obj.Height)
					{
						Cursor = Cursors.Hand;

						_BtToolTipShowing = true;
						hintext = obj;
						obj.SetCursor = true;
					}
					else
					{
						if (obj.SetCursor)
						{
							Cursor = Cursors.Default;
							obj.SetCursor = false;
						}
					}
				}

			    if (_BtToolTipShowing)
			    {
                    // The tooltip is anchored at the button's right edge and top, and the view
                    // also receives the scale factors w and h and the page Location.
                    string text = hintext.Type == ExtentionObjectType.AddTableRow ? Properties.Resources.AddRowTipText : Properties.Resources.RemRowTipText;
                    _ReportView.ShowBtToolTip(hintext.Left + hintext.Width, hintext.Top, w, h,
						Location, text);
			    }
			    else
			    {
				    _ReportView.HideBtToolTip();
			    }
			}

			// Without a button tooltip, the old cell tooltip is hidden first and a new one is
			// shown for a database cell, with its error info if there is any. The IBeam cursor
			// appears only in edit mode, and only when ShowToolTip returns false.
			if (!_BtToolTipShowing)
			{
				HideToolTip(findedDBCell, findedDataRow);

				if (findedDBCell != null)
				{
                    ErorrInfo info = ReportView.GetErrorField(Report.Document, findedDBCell.FieldName, findedDataRow.TableRowIndex);

					if (!View.ShowToolTip(findedDBCell, findedDataRow, w, h, info, Location, ClientSize) && !_ReportView._ViewMode)
						Cursor = Cursors.IBeam;
				}
			}
		}

		internal void HideToolTip(ReportDBCell findedDBCell, ReportDataRow findedDataRow)
		{
			View.HideToolTip(findedDBCell, findedDataRow);
		}

		/// <summary>
		/// Shows the tooltip for the active cell rather than for the pointer. Each guard returns
		/// false: for a missing object, an index outside DataRow or the row's cells, a non-database
		/// cell, a page number outside PageSize, or a zero-sized picture, which would otherwise be
		/// divided by. Otherwise the result is whatever View.ShowToolTip returns.
		/// </summary>
		internal bool ShowToolTip()
		{
			if (Report == null || Report.DataRow == null || _ReportView == null ||
				PageImage == null || Report.Shema == null || Report.Shema.PageSize == null)
				return false;

			if (Row < 0 || Cell < 0)
				return false;

			if (Row >= Report.DataRow.Count)
				return false;

			ReportDataRow rep_data_row = Report.DataRow[Row];

			if (rep_data_row == null || rep_data_row.RowTemplate == null || rep_data_row.RowTemplate.Cells == null)
				return false;

			if (Cell >= rep_data_row.RowTemplate.Cells.Count)
				return false;

			ReportDBCell dbCell = rep_data_row.RowTemplate.Cells[Cell] as ReportDBCell;

			if (dbCell == null)
				return false;

			if (Page - 1 < 0 || Page - 1 >= Report.Shema.PageSize.Count)
				return false;

			if (PageImage.Width == 0 || PageImage.Height == 0)
				return false;

            float w = Report.Shema.PageSize[Page - 1].Width / PageImage.Width;
            float h = Report.Shema.PageSize[Page - 1].Height / PageImage.Height;

            ErorrInfo info = ReportView.GetErrorField(Report.Document, dbCell.FieldName, rep_data_row.TableRowIndex);

            return View.ShowToolTip(dbCell, rep_data_row, w, h, info, Location, ClientSize);
		}

		#endregion

		#region Report Draw

		/// <summary>
		/// Callback that ReportDraw invokes around each row and for each cell's background and
		/// value. The row phases paint highlight effects and return. The Cell phase paints
		/// backgrounds, and the Value phase rewrites args.Value into the text to print.
		/// Non-database cells get only a background fill, and only when they are text cells.
		/// </summary>
		public void DrawCell(object sender, ReportDrawCellArgs args)
		{
			if (args.Type == EnumDrawType.BeforeRow)
			{
				// When some row is highlighted, each row is first covered with opaque white across
				// the full page width, so the page background does not show through.
				if (View.HasHighLightedRow)
				{
					RectangleF rect = new RectangleF(0, args.Row.Y, Report.Shema.PageSize[Page - 1].Width, args.Row.Height);

					Brush brush = ReportShema.GetGDICache().GetBrush(Color.FromArgb(255, 255, 255, 255));
					CellPainter.FillRectangle(args.DrawContext, brush, rect);
				}

				return;
			}
			else if (args.Type == EnumDrawType.AfterRow)
			{
				// After drawing, every row except the highlighted one gets white at alpha 208 of
				// 255 on top, which fades it so the highlighted row stands out.
				if (View.HasHighLightedRow && !args.Row.IsHighlighted)
				{
					RectangleF rect = new RectangleF(0, args.Row.Y, Report.Shema.PageSize[Page - 1].Width, args.Row.Height);

					Brush brush = ReportShema.GetGDICache().GetBrush(Color.FromArgb(208, 255, 255, 255));
					CellPainter.FillRectangle(args.DrawContext, brush, rect);
				}
         
				// Rows highlighted in the regular environment get a HighlightColor fill between
				// the margins and a 0.02-unit frame. FromArgb with only R, G and B makes the frame
				// fully opaque even when HighlightColor is translucent. The frame brush is created
				// here and disposed in finally; brushes from the GDI cache are not disposed here.
				if (args.Row.HighlightedInRegularEnvironment && _ReportView != null)
				{
					RectangleF rect = new RectangleF(Report.Shema.Margin.Left, args.Row.Y, Report.Shema.PageSize[Page - 1].Width - Report.Shema.Margin.Right - Report.Shema.Margin.Left, args.Row.Height);

                    Brush brush = ReportShema.GetGDICache().GetBrush(_ReportView.HighlightColor);
					CellPainter.FillRectangle(args.DrawContext, brush, rect);

					Brush rectBrush = new SolidBrush(Color.FromArgb(_ReportView.HighlightColor.R, _ReportView.HighlightColor.G, _ReportView.HighlightColor.B));
					try
					{
						RectangleF rectXTop = new RectangleF(rect.X, rect.Y, rect.Width, 0.02f);
						RectangleF rectXBottom = new RectangleF(rect.X, rect.Y + rect.Height - 0.02f, rect.Width, 0.02f);
						RectangleF rectYLeft = new RectangleF(rect.X, rect.Y, 0.02f, rect.Height);
						RectangleF rectYRight = new RectangleF(rect.X + rect.Width - 0.02f, rect.Y, 0.02f, rect.Height);

						CellPainter.FillRectangle(args.DrawContext, rectBrush, rectXTop);
						CellPainter.FillRectangle(args.DrawContext, rectBrush, rectXBottom);
						CellPainter.FillRectangle(args.DrawContext, rectBrush, rectYLeft);
						CellPainter.FillRectangle(args.DrawContext, rectBrush, rectYRight);
					}
					finally
					{
						if (rectBrush != null)
							rectBrush.Dispose();
					}
				}

				return;
			}
			else if (args.Type == EnumDrawType.Cell && args.Cell != null)
			{
				// Thick borders are drawn through LineToCell when any side's width exceeds 0x11.
				if (args.Cell.BorderBottomWidth > 0x11 || args.Cell.BorderLeftWidth > 0x11 || args.Cell.BorderRigthWidth > 0x11 || args.Cell.BorderTopWidth > 0x11)
				{
					 CellPainter.LineToCell(args.DrawContext, args.Cell, args.Rectangle);
				}

			}
			
			// Non-database cells never have their value rewritten. Text cells with IgrBrushStyle 0
			// are filled with their BackColor; ToArgb() of -1 is 0xFFFFFFFF, opaque white, and in
			// that case a white brush is used.
			if (!(args.Cell is ReportDBCell))
			{
				ReportTextCell textcell = args.Cell as ReportTextCell;
				if (textcell != null && textcell.IgrBrushStyle == 0 && args.Type == EnumDrawType.Cell)
				{
					Brush brush;
					if (textcell.BackColor.ToArgb() != -1)
					{
						brush = ReportShema.GetGDICache().GetBrush(textcell.BackColor);
						CellPainter.FillRectangle(args.DrawContext, brush, args.Rectangle);
					
						return;
					}
					else
					{
						Brush brush2 = ReportShema.GetGDICache().GetBrush(Color.White);
						CellPainter.FillRectangle(args.DrawContext, brush2, args.Rectangle);
					}
				}

				return;
			}

			ReportDBCell dbCell = args.Cell as ReportDBCell;

			// Background priority for a database cell: a validation error comes first. Then
			// partial edit mode, where fields outside the edit list use ControlLightLight and
			// listed fields use the read-only, other-colour or normal brush. Then view mode, then
			// non-editable cells, then the other-colour flag, and finally the normal DBCellBrush.
			if (args.Type == EnumDrawType.Cell)
			{
                Brush brush_bak = null;

                ErorrInfo info = ReportView.GetErrorField(Report.Document, dbCell.FieldName, args.Row.TableRowIndex);
                if (info != null)
                {
					brush_bak = ReportShema.GetGDICache().GetBrush(_ReportView.DBErrorCellBrush);
				}
				else if (View.PartialEditMode)
				{
					if (View.PartialEditedFieldsList.Contains(dbCell.FieldName))
					{
						if (FieldNotEditable(dbCell))
						{
							brush_bak = DBCellReadOnlyBrush;
						}
						else if (dbCell.IsOtherColor)
						{
							Color otherColor = Color.FromArgb(192, 220, 192);
							brush_bak = ReportShema.GetGDICache().GetBrush(otherColor);
						}
						else
						{
							brush_bak = DBCellBrush;
						}
					}
					else
					{
						brush_bak = ReportShema.GetGDICache().GetBrush(SystemColors.ControlLightLight);
					}
				}
                else if (View.ViewMode)
                {
                    brush_bak = ReportShema.GetGDICache().GetBrush(SystemColors.ControlLightLight);
                }
				else if (FieldNotEditable(dbCell))
				{
					CellPainter.FillRectangle(args.DrawContext, DBCellReadOnlyBrush , args.Rectangle);
					brush_bak = DBCellReadOnlyBrush;
				}
				else if (dbCell.IsOtherColor)
				{
					Color otherColor = Color.FromArgb(192, 220, 192);
					brush_bak = ReportShema.GetGDICache().GetBrush(otherColor);
				}
				else
				{
					brush_bak = DBCellBrush;
				}

				// The document can change the colour of a solid brush through OnBackFieldPaint.
				// The brush is swapped for a cached one only when the colour actually changed.
				if (brush_bak != null)
				{
					if (args.Report != null)
					{
						SolidBrush solidBrush = brush_bak as SolidBrush;
						if (solidBrush != null)
						{
                            Color tempColor = solidBrush.Color;
                            if (dbCell != null)
                            {
                                args.Report.Document.OnBackFieldPaint(dbCell.Table, args.Row.TableRowIndex, dbCell.FieldName, args.Value, ref tempColor);
                            }
                            else
                            {
                                args.Report.Document.OnBackFieldPaint("", 0, "", args.Value, ref tempColor);
                            }

							if (tempColor != solidBrush.Color)
							{
								brush_bak = ReportShema.GetGDICache().GetBrush(tempColor);
							}
						}
					}

					CellPainter.FillRectangle(args.DrawContext, brush_bak, args.Rectangle);
				}
				else 
				{
					if (View.HasHighLightedRow && args.Row.IsHighlighted)
					{
						brush_bak = ReportShema.GetGDICache().GetBrush(Report.Shema.Background);
						CellPainter.FillRectangle(args.DrawContext, brush_bak, args.Rectangle);
					}
				}
			}

			// Value phase. In ViewAsBlank mode the view's blank handler decides the text and
			// nothing else runs. Otherwise the raw value, the null-format field text and the data
			// size are read and special fields are computed. The value is then formatted by type,
			// either whole or one character per split cell. Checkbox, RNN, auto-increment and
			// number-to-text rules are applied last.
			if (args.Type == EnumDrawType.Value)
			{
				if (View.ViewAsBlank)
				{
                    if (View._DrawBlankValueEventHandler != null)
                    {         
                        View._DrawBlankValueEventHandler(this, args);
                    }

					return;
				}

				FieldInfo fInfo = null;

				if (Document != null)
				{
					string valueTmp;
					string field;
					int dataSize;

					// valueTmp is the stored text. field is handed to the null-format helpers, and
					// split cells of non-numeric types also use it as fallback text.
					fInfo = Document.GetTableFieldAllInfo(dbCell.Table, args.Row.TableRowIndex, dbCell.FieldName, dbCell.IsSummary, out valueTmp, out field, out dataSize);
					string fName = fInfo.FieldName.ToUpper().Trim();
                    string docchar = View.Report.DocCharCode;

					// Page counters are filled from the page being drawn, not from the document.
					if (fName == "_REPPAGE" || fName == "REPPAGES")
					{
						valueTmp = Page.ToString();
					}

                    // For the contribution forms, PAGE_NUM counts pages of the contribution table
                    // and adds the stored start number minus one. With a stored value of 3 and
                    // GetContributionPageNum returning 2, the cell shows 4. An empty stored value
                    // counts as 1.
                    if (fName == "PAGE_NUM" && (IsFormContribution4(docchar) || IsFormContribution8(docchar)))
                    {
                        int nomDonT = 1;
                        if (!String.IsNullOrEmpty(valueTmp))
                        {
                            nomDonT = Convert.ToInt32(valueTmp);
                        }

                        valueTmp = (PageViewUtils.GetContributionPageNum(Report, Page) + nomDonT - 1).ToString();
                    }

                    // For these forms, ST values 1 and 0 print as the letters Ч and Ж. STNAME
                    // below does the same using the ST field of the same table row.
                    if (fName == "ST" && (IsTab6Contribution4(docchar) || IsTab6Contribution4ST(docchar)) && valueTmp != null)
                    {
                        if (valueTmp.Trim() == "1")
                        {
                            valueTmp = "Ч";
                        }
                        else if (valueTmp.Trim() == "0")
                        {
                            valueTmp = "Ж";
                        }
                    }

                    if (fName == "STNAME" && IsTab6Contribution1(docchar))
                    {
                        string stval = Document.GetTableField(dbCell.Table, args.Row.TableRowIndex, "ST", dbCell.IsSummary);
                        if (stval.Trim() == "1")
                        {
                            valueTmp = "Ч";
                        }
                        else if (stval.Trim() == "0")
                        {
                            valueTmp = "Ж";
                        }
                    }

					if (fName == "_REPPAGESTOT")
					{
						valueTmp = View.Report.PrintPageCount.ToString();
					}

                    // Row count per page: every page except the last shows PageRowsCount, and the
                    // last page shows the remainder of the TAB1 rows. With 25 rows and 10 per page
                    // the last page shows 5; with 30 rows the remainder is 0, so it shows 10. With
                    // a PageRowsCount of 0 the total TAB1 row count is shown.
                    if (fInfo.FieldName.ToUpper().Trim() == "TABLINES" ||
						(fInfo.FieldName.ToUpper().Trim() == "A7_9" && Report.DocCharCode == "ФПЕН5") ||
						fInfo.FieldName.ToUpper().Trim() == "ROWS")
					{
                        int pagerows_count = Report.Shema.PageRowsCount;
                        if (pagerows_count != 0)
                        {
                            if (Page != View.Report.AllPageCount)
                            {
                                valueTmp = pagerows_count.ToString();
                            }
                            else
                            {
                                int curr_page_rows_count = Document.GetTableRowCount("TAB1") % pagerows_count;
                                if (curr_page_rows_count > 0)
                                {
                                    valueTmp = curr_page_rows_count.ToString();
                                }
                                else
                                {
                                    valueTmp = pagerows_count.ToString();
                                }
                            }
                        }
                        else
                        {
                            valueTmp = Document.GetTableRowCount("TAB1").ToString();
                        }

					}

					// Per-page sums for these forms. TAB1 rows are split into pages of
					// PageRowsCount rows, so this path divides by PageRowsCount. With 25 rows and
					// 10 per page there are 3 pages: page 3 covers rows 20 to 24 and page 2 rows
					// 10 to 19. The field PAGE_x is summed as TAB1_x first, and as x when that sum
					// is 0.
					if (fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_INS" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_TOTAL" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_MAX" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_VN" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_MIN" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_DIFF" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_NARAH")
					{
                        if (IsTELDANEXForm(View.Report.DocCharCode))
                        {
                            int pagerows_count = Report.Shema.PageRowsCount;
                            int rows_count = Document.GetTableRowCount("TAB1");
                            int page_count = rows_count / pagerows_count;
                            int last_page_rows_count = rows_count % pagerows_count;
                            if (last_page_rows_count > 0)
                            { // до последней страницы добавляем одну страницу, потому что последняя неполная
                                page_count++;
                            }
                            else
                            {
                                last_page_rows_count = pagerows_count;
                            }

                            int row_start = (Page - 1) * pagerows_count;
                            int row_end = Page == page_count ? row_start + last_page_rows_count - 1 : Page * pagerows_count - 1;

                            string field_curr = fName.Replace("PAGE_", "TAB1_");
                            double val = Document.GetSumValue("TAB1", field_curr, row_start, row_end);
                            if (val == 0)
                            {
                                field_curr = fName.Replace("PAGE_", "");
                                val = Document.GetSumValue("TAB1", field_curr, row_start, row_end);
                            }

                            // For these forms, rows with PAY_TP 3, 5, 7, 9 or 12 are subtracted
                            // twice, which turns their share from plus into minus: a page total of
                            // 100 that includes 10 from PAY_TP 3 rows becomes 80.
                            if (IsTab6Contribution4(View.Report.DocCharCode))
                            {
                                CalcWhereConditionList where = new CalcWhereConditionList();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 3L, FieldName = "PAY_TP" });
                                double sum3 = Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);
                                where.Clear();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 5L, FieldName = "PAY_TP" });
                                double sum5 = Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);
                                where.Clear();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 7L, FieldName = "PAY_TP" });
                                double sum7 = Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);
                                where.Clear();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 9L, FieldName = "PAY_TP" });
                                double sum9 = Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);
                                where.Clear();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 12L, FieldName = "PAY_TP" });
                                double sum12 = Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);

                                val = val - sum3 - sum3 - sum5 - sum5 - sum7 - sum7 - sum9 - sum9 - sum12 - sum12;
                            }

                            // Same treatment with PAY_TP 2 and 4 for the second group of forms.
                            if (IsTab8Contribution4(View.Report.DocCharCode))
                            {
                                CalcWhereConditionList where = new CalcWhereConditionList();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 2L, FieldName = "PAY_TP" });
                                double sum2 = Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);
                                where.Clear();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 4L, FieldName = "PAY_TP" });
                                double sum4 = Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);
                                val = val - sum2 - sum2 - sum4 - sum4;
                            }
                            valueTmp = val.ToString();
                        }
					}

                    // For these codes an empty or zero TAB1_A5 prints as '-', and values up to 9
                    // get a leading zero, so 7 prints as 07.
                    if (fInfo.FieldName.ToUpper().Trim() == "TAB1_A5")
                    {
                        string doc_char_code = View.Report.DocCharCode;

                        if (doc_char_code == "J0500102" ||
                           doc_char_code == "J0500103" ||
                           doc_char_code == "F0500103" ||
                           doc_char_code == "J0500104" ||
                           doc_char_code == "F0500104" ||
                           doc_char_code == "J0500105" ||
                           doc_char_code == "F0500105")
                        {
                            if (valueTmp == null || valueTmp == String.Empty || valueTmp == "0")
                            {
                                valueTmp = "-";
                            }
                            else if (Convert.ToInt32(valueTmp) <= 9)
                            {
                                valueTmp = "0" + valueTmp.ToString();
                            }
                        }
                    }

                    // SplitToCells 0 means the whole value goes into one cell.
                    if (dbCell.SplitToCells == 0)
					{
						// Float values are formatted by ReportView with the view's digits and
						// separators and the field's ZeroNotNull rule; a null result falls back to
						// the raw text. For the listed codes and fields, a stored 0 prints as a
						// plain '0' instead of the formatted value.
						if (fInfo.FieldType == "FLOAT" ||
							(fInfo.FieldType == "vbdictionary" && fInfo.DicType == "FLOAT")
							)
						{
                            args.Value = ReportView.GetFloatFormatedValue(View.GetNullFormatedValue(field), View.UmDigit, View.IncludeFloatSep, dbCell, valueTmp, dataSize, Report.CurrentDecimalSeparator, Report.FloatSep, fInfo.ZeroNotNull) ?? valueTmp;
                            if ((
                                View.Report.DocCharCode == "J0200512" ||
                                View.Report.DocCharCode == "F0200412" ||
                                View.Report.DocCharCode == "J0209106" ||
                                View.Report.DocCharCode == "J0294105" ||
                                View.Report.DocCharCode == "J0201112"
                                )
                                &&
                                (fName == "TAB2_A3" || fName == "TAB2_A4" || fName == "SB" || fName == "SB4") &&
                                valueTmp == "0"
                            )
                            {
                                args.Value = "0";
                            }
						}
						else if (fInfo.FieldType == "DATE")
						{
							if (!String.IsNullOrEmpty(valueTmp))
							{
								args.Value = GetStringDateValue(fInfo, valueTmp, dbCell);
							}
							else
							{
								string tmpNullVal = View.GetAllNullFormatedValue(field);
								if (tmpNullVal != null)
									args.Value = tmpNullVal;
								else
									args.Value = valueTmp;
							}
						}
						else if (String.IsNullOrEmpty(valueTmp) || (fInfo.FieldType == "LONG" && valueTmp == "0" && !fInfo.ZeroNotNull))
						{
                            var tmpNullVal = View.GetAllNullFormatedValue(field);
                            if (tmpNullVal != null)
                                args.Value = tmpNullVal;
                            else
                                args.Value = valueTmp;
						}
						else
						{
							args.Value = valueTmp;
						}
					}
					else
					{
						// Split cells show one character of the value each. SplitToCells is this
						// cell's 1-based position in the group, and allCount is the group size
						// from GetFieldSplitCell. Numbers are right-aligned: the position index
						// minus (allCount minus length) picks the character. Any
						// IndexOutOfRangeException leaves the cell empty.
						try
						{
							int allCount = GetFieldSplitCell(dbCell, args.Row);
							bool isDecimalFormat = fInfo.FieldType == "FLOAT" ||
								(fInfo.FieldType == "vbdictionary" && fInfo.DicType == "FLOAT");

							bool isIntType = fInfo.FieldType == "INT" || fInfo.FieldType == "LONG" ||
											   (fInfo.FieldType == "vbdictionary" && fInfo.DicType == "INT") ||
											   (fInfo.FieldType == "vbdictionary" && fInfo.DicType == "LONG");

							// Numeric values shorter than the group are padded with zeros when the
							// cell asks for it: '42' in 5 cells becomes '00042'.
							if (dbCell.PadLeftZeroChar && !String.IsNullOrEmpty(valueTmp) && (valueTmp.Length < allCount) && (isDecimalFormat || isIntType))
								valueTmp = valueTmp.PadLeft(allCount, '0');

							int curCharIndex = dbCell.SplitToCells - 1;

							// Decimal values are formatted without group separators, and the first
							// comma is removed. With allCount 6 and the formatted text '12,50',
							// the text becomes '1250' of length 4: cells 1 and 2 stay empty, cell
							// 3 shows 1 and cell 6 shows 0. When the formatted value equals the
							// null format, the listed codes print '-' in the middle cell, index
							// allCount / 2.
							if (isDecimalFormat)
							{
								string nullValue = View.GetNullFormatedValue(field);
								string pFormtValue = ReportView.GetFloatFormatedValue(nullValue, View.UmDigit, false, dbCell, valueTmp, dataSize, Report.CurrentDecimalSeparator, Report.FloatSep, fInfo.ZeroNotNull) ?? valueTmp;

								if (nullValue == pFormtValue && 
                                    curCharIndex == allCount / 2)
								{
                                    if (View.Report.DocCharCode == "J0500102" ||
                                        View.Report.DocCharCode == "J0500103" ||
                                        View.Report.DocCharCode == "F0500103" ||
                                        View.Report.DocCharCode == "J0500104" ||
                                        View.Report.DocCharCode == "F0500104" ||
                                        View.Report.DocCharCode == "J0500105" ||
                                        View.Report.DocCharCode == "F0500105")
                                    {
                                        if (pFormtValue.Trim() != "-")
                                        {
                                            args.Value = "-";
                                            return;
                                        }

                                        args.Value = pFormtValue.Trim();
                                        return;
                                    }
								}

                                if (pFormtValue.Contains(","))
                                {
									pFormtValue = pFormtValue.Remove(pFormtValue.IndexOf(','), 1);
                                    int length_tp = pFormtValue.Length;
                                    if (curCharIndex >= allCount - length_tp)
                                    {
                                        args.Value = (pFormtValue[curCharIndex - (allCount - length_tp)]).ToString();
                                    }
                                    else
                                    {
                                        args.Value = String.Empty;
                                    }
                                }
								else
                                    if (pFormtValue != nullValue)
                                    {
                                        int length_tp = pFormtValue.Length;
                                        if (curCharIndex >= allCount - length_tp)
                                        {
                                            args.Value = (pFormtValue[curCharIndex - (allCount - length_tp)]).ToString();
                                        }
                                        else
                                        {
                                            args.Value = String.Empty;
                                        }
									}
									else
									{
										args.Value = String.Empty;
									}
							}
							else if (isIntType)
							{
								if (String.IsNullOrEmpty(valueTmp))
								{
									args.Value = String.Empty;
								}
                                else
                                {
                                    int length_tp = valueTmp.Length;
                                    if (curCharIndex >= allCount - length_tp)
                                    {
                                        string curCharIndexVal = (valueTmp[curCharIndex - (allCount - length_tp)]).ToString();
                                        if (String.IsNullOrEmpty(valueTmp) || String.IsNullOrEmpty(valueTmp.Replace("0", "")))
                                        {
                                            string tmpNullVal = View.GetAllNullFormatedValue(field);
                                            if (tmpNullVal != null)
                                                args.Value = tmpNullVal;
                                            else
                                                args.Value = curCharIndexVal;
                                        }
                                        else
                                        {
                                            args.Value = curCharIndexVal;
                                        }
                                    }
                                    else
                                    {
                                        args.Value = String.Empty;
                                    }
                                }
							}
							else
							{
								if (fInfo.FieldType == "DATE" && !String.IsNullOrEmpty(valueTmp))
								{
									valueTmp = GetStringDateValue(fInfo, valueTmp, dbCell);
								}

                                if (String.IsNullOrEmpty(valueTmp) && !String.IsNullOrEmpty(field))
                                {
                                    valueTmp = field;
                                }

								if (String.IsNullOrEmpty(valueTmp))
								{
									args.Value = String.Empty;
								}
								else
								{
									if (fInfo.SplitReverse.HasValue)
									{
										if (fInfo.SplitReverse.Value)
                                        {
                                            int length_tp = valueTmp.Length;
                                            if (curCharIndex >= allCount - length_tp)
                                            {
                                                args.Value = (valueTmp[curCharIndex - (allCount - length_tp)]).ToString();
                                            }
                                            else
                                            {
                                                args.Value = String.Empty;
                                            }
											return;
										}
									}
                                   
									if (curCharIndex >= 0 && valueTmp.Length > curCharIndex)
									{
										args.Value = valueTmp[curCharIndex].ToString();
									}
									else
									{
										args.Value = String.Empty;
									}
								}
							}
						}
						catch (IndexOutOfRangeException)
						{
							args.Value = String.Empty;
						}
					}

					// Checkbox fields print ChkPrint for values of 1 or more. TryParse leaves 0
					// for text that is not a number, so any other value, empty included, prints
					// the null-format text.
					if (fInfo.IsCheckBoxType.HasValue && fInfo.IsCheckBoxType.Value)
					{
						int tmpInt = 0;
                        Int32.TryParse(args.Value, out tmpInt);
                        if (tmpInt >= 1)
                        {
							args.Value = fInfo.ChkPrint;
                        }
                        else if (tmpInt == 0 || !String.IsNullOrEmpty(args.Value))
                        {
                            args.Value = View.GetAllNullFormatedValue(field);
                        }
					}

					// RNN documents: when the linked field from RnnFieldList is non-zero but this
					// field is empty or zero, the cell prints '0' for new RNN documents and
					// ChkPrint otherwise.
					if (View.Report.IsRnnDoc && View.Report.RnnFieldList.ContainsKey(fName))
					{
						string rnnValue = Document.GetTableField(dbCell.Table, args.Row.TableRowIndex, View.Report.RnnFieldList[fName], false);

						if (String.IsNullOrEmpty(valueTmp))
							valueTmp = "0";

						double itemVal, rnnVal;
						if (Double.TryParse(rnnValue, out rnnVal) && Double.TryParse(valueTmp, out itemVal))
						{
							if (Math.Abs(rnnVal) > 0 && itemVal == 0)
							{
                                args.Value = View.Report.IsNewRnnDoc ? "0" : fInfo.ChkPrint;
							}
						}
					}

					// Auto-increment fields insert the value into their format at %d: the format
					// 'Row %d' with value 5 prints 'Row 5'.
					if (fInfo.IsAutoIncType.HasValue)
					{
						if (fInfo.IsAutoIncType.Value && !String.IsNullOrEmpty(fInfo.AutoIncFrmt) && fInfo.AutoIncFrmt.IndexOf("%d") != -1)
						{
							args.Value = fInfo.AutoIncFrmt.Replace("%d", args.Value);
						}
					}

				}

                // Number-to-text cells: the printed value is turned back into a number by removing
                // the group separator and turning brackets into a minus, so '(1 234)' with a space
                // separator becomes '-1234'. It is parsed with the current culture or else the
                // invariant culture, then replaced by UkrCurrency.Str with the cell's Digits or
                // the view's UmDigit. The listed codes force withoutCurr.
                if (dbCell.IsNumStr)
                {
                    string str = args.Value;

                    if (Report.FloatSep.Length > 0 && str.Contains(Report.FloatSep))
                    {
                        str = str.Replace(Report.FloatSep, "");
                    }

                    if (str.Contains("(") && str.Contains(")"))
                    {
                        str = str.Replace("(", "-").Replace(")", "");
                    }

                    if (fInfo != null && 
                        (fInfo.FieldType == "FLOAT" ||
                         (fInfo.FieldType == "vbdictionary" && fInfo.DicType == "FLOAT") ||
                         fInfo.FieldType == "INT" || fInfo.FieldType == "LONG" ||
                         (fInfo.FieldType == "vbdictionary" && fInfo.DicType == "INT") ||
                         (fInfo.FieldType == "vbdictionary" && fInfo.DicType == "LONG")))
                    {
                        double num;

                        if (Double.TryParse(str, out num) || (Double.TryParse(str, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out num)))
                        {
                            bool withoutCurr = dbCell.IsNumStrWithOutCurr;
                            
                            var docchar = View.Report.DocCharCode;
                                if(
                                    docchar == "J0700202" ||
                                    docchar == "F0700202" ||
                                    docchar == "J0700205" ||
                                    docchar == "F0700205" ||
                                    docchar == "S2870202"
                                    )
                            {
                                withoutCurr = true;
                            }


                            int digits = dbCell.Digits >= 0 ? dbCell.Digits : _ReportView.UmDigit;
                            args.Value = UkrCurrency.Str(num, !withoutCurr, digits, View.UserShortCurrencyFormat, "ua");
                        }
                    }
                }
			}

		}

        /// <summary>
        /// Static version of the Value phase of DrawCell, working from a Report and page number
        /// instead of a PageView. It returns early for row phases and non-database cells and paints
        /// no backgrounds. Its rules follow DrawCell using report-level settings. The differences:
        /// there is no ViewAsBlank handler, STNAME is handled only for the IsTab6ContributionPDF
        /// codes, and float fields have no plain '0' override.
        /// </summary>
        public static void PdfDrawCell(EnumDrawType drawType, Report report, int page, ReportDataRow row, ReportCell cell, ref string Value)
        {
            if (drawType == EnumDrawType.BeforeRow)
            {             
                return;
            }
            else if (drawType == EnumDrawType.AfterRow)
            {
                return;
            }

            if (!(cell is ReportDBCell))
            {
                return;
            }

            ReportDBCell dbCell = cell as ReportDBCell;

            if (drawType == EnumDrawType.Value)
            {
                FieldInfo fInfo = null;

                if (report.Document != null)
                {
                    string valueTmp;
                    string field;
                    int dataSize;

                    // Same lookup as in DrawCell: valueTmp is the stored text and field feeds the
                    // null-format helpers.
                    fInfo = report.Document.GetTableFieldAllInfo(dbCell.Table, row.TableRowIndex, dbCell.FieldName, dbCell.IsSummary, out valueTmp, out field, out dataSize);
                    string fName = fInfo.FieldName.ToUpper().Trim(); 
                    string docchar = report.DocCharCode;

                    if (fName == "_REPPAGE" || fName == "REPPAGES")
                    {
                        valueTmp = page.ToString();
                    }

                    if (fName == "PAGE_NUM" && (IsFormContribution4(docchar) || IsFormContribution8(docchar)))
                    {
                        int nomDonT = 1;
                        if (!String.IsNullOrEmpty(valueTmp))
                        {
                            nomDonT = Convert.ToInt32(valueTmp);
                        }

                        valueTmp = (PageViewUtils.GetContributionPageNum(report, page) + nomDonT - 1).ToString();
                    }

                    if (fName == "ST" && (IsTab6Contribution4(docchar) || IsTab6Contribution4ST(docchar)) && valueTmp != null)
                    {
                        if (valueTmp.Trim() == "1")
                        {
                            valueTmp = "Ч";
                        }
                        else if (valueTmp.Trim() == "0")
                        {
                            valueTmp = "Ж";
                        }
                    }

                    if (fName == "STNAME" && IsTab6ContributionPDF(docchar))
                    {
                        string stval = report.Document.GetTableField(dbCell.Table, row.TableRowIndex, "ST", dbCell.IsSummary);
                        if (stval.Trim() == "1")
                        {
                            valueTmp = "Ч";
                        }
                        else if (stval.Trim() == "0")
                        {
                            valueTmp = "Ж";
                        }
                    }

                    if (fName == "_REPPAGESTOT")
                    {
                        valueTmp = report.PrintPageCount.ToString();
                    }

                    if (fInfo.FieldName.ToUpper().Trim() == "TABLINES" ||
                        (fInfo.FieldName.ToUpper().Trim() == "A7_9" && report.DocCharCode == "ФПЕН5") ||
                        fInfo.FieldName.ToUpper().Trim() == "ROWS")
                    {
                        // With PageRowsCount 12 and 30 TAB1 rows, the last page shows 6 and every
                        // earlier page shows 12.
                        int pagerows_count = report.Shema.PageRowsCount;
                        if (pagerows_count != 0)
                        {
                            if (page != report.AllPageCount)
                            {
                                valueTmp = pagerows_count.ToString();
                            }
                            else
                            {
                                int curr_page_rows_count = report.Document.GetTableRowCount("TAB1") % pagerows_count;
                                if (curr_page_rows_count > 0)
                                {
                                    valueTmp = curr_page_rows_count.ToString();
                                }
                                else
                                {
                                    valueTmp = pagerows_count.ToString();
                                }
                            }
                        }
                        else
                        {
                            valueTmp = report.Document.GetTableRowCount("TAB1").ToString();
                        }
                    }

                    if (fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_INS" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_TOTAL" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_MAX" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_VN" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_MIN" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_DIFF" ||
                        fInfo.FieldName.ToUpper().Trim() == "PAGE_SUM_NARAH")
                    {
                        if (IsTELDANEXForm(report.DocCharCode))
                        {
                            int pagerows_count = report.Shema.PageRowsCount;
                            int rows_count = report.Document.GetTableRowCount("TAB1");
                            // With 40 rows and 20 per page, page_count is 2 and the remainder of 0
                            // becomes 20, so page 2 covers rows 20 to 39.
                            int page_count = rows_count / pagerows_count;
                            int last_page_rows_count = rows_count % pagerows_count;
                            if (last_page_rows_count > 0)
                            { // до последней страницы добавляем одну страницу, потому что последняя неполная
                                page_count++;
                            }
                            else
                            {
                                last_page_rows_count = pagerows_count;
                            }

                            int row_start = (page - 1) * pagerows_count;
                            int row_end = page == page_count ? row_start + last_page_rows_count - 1 : page * pagerows_count - 1;

                            string field_curr = fName.Replace("PAGE_", "TAB1_");
                            double val = report.Document.GetSumValue("TAB1", field_curr, row_start, row_end);                         
                            if (val == 0)
                            {
                                field_curr = fName.Replace("PAGE_", "");
                                val = report.Document.GetSumValue("TAB1", field_curr, row_start, row_end);
                            }

                            if (IsTab6Contribution4(report.DocCharCode))
                            {
                                CalcWhereConditionList where = new CalcWhereConditionList();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 3L, FieldName = "PAY_TP" });
                                double sum3 = report.Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);
                                where.Clear();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 5L, FieldName = "PAY_TP" });
                                double sum5 = report.Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);
                                where.Clear();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 7L, FieldName = "PAY_TP" });
                                double sum7 = report.Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);
                                where.Clear();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 9L, FieldName = "PAY_TP" });
                                double sum9 = report.Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);
                                where.Clear();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 12L, FieldName = "PAY_TP" });
                                double sum12 = report.Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);

                                val = val - sum3 - sum3 - sum5 - sum5 - sum7 - sum7 - sum9 - sum9 - sum12 - sum12;
                            }

                            if (IsTab8Contribution4(report.DocCharCode))
                            {
                                CalcWhereConditionList where = new CalcWhereConditionList();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 2L, FieldName = "PAY_TP" });
                                double sum2 = report.Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);
                                where.Clear();
                                where.Add(new CalcWhereCondition() { ConditionOperator = ConditionOperator.Equals, ConditionValue = 4L, FieldName = "PAY_TP" });
                                double sum4 = report.Document.GetSumValue("TAB1", field_curr, row_start, row_end, where);
                                val = val - sum2 - sum2 - sum4 - sum4;
                            }
                            valueTmp = val.ToString();
                        }
                    }

                    if (fInfo.FieldName.ToUpper().Trim() == "TAB1_A5")
                    {
                        string doc_char_code = report.DocCharCode;

                        if (doc_char_code == "J0500102" ||
                           doc_char_code == "J0500103" ||
                           doc_char_code == "F0500103" ||
                           doc_char_code == "J0500104" ||
                           doc_char_code == "F0500104" ||
                           doc_char_code == "J0500105" ||
                           doc_char_code == "F0500105")
                        {
                            if (valueTmp == null || valueTmp == String.Empty || valueTmp == "0")
                            {
                                valueTmp = "-";
                            }
                            else if (Convert.ToInt32(valueTmp) <= 9)
                            {
                                valueTmp = "0" + valueTmp.ToString();
                            }
                        }
                    }

                    if (dbCell.SplitToCells == 0)
                    {
                        if (fInfo.FieldType == "FLOAT" ||
                            (fInfo.FieldType == "vbdictionary" && fInfo.DicType == "FLOAT")
                            )
                        {
                            Value = ReportView.GetFloatFormatedValue(ReportView.GetNullFormatedValue(report, field),
                                report.UmDigit, report.includeFloatSep, dbCell, valueTmp, dataSize,
                                report.CurrentDecimalSeparator, report.FloatSep, fInfo.ZeroNotNull) ?? valueTmp;
                        }
                        else if (fInfo.FieldType == "DATE")
                        {
                            if (!String.IsNullOrEmpty(valueTmp))
                            {
                                Value = GetStringDateValue(fInfo, valueTmp, dbCell);
                            }
                            else
                            {
                                string tmpNullVal = ReportView.GetAllNullFormatedValue(report, field);
                                if (tmpNullVal != null)
                                    Value = tmpNullVal;
                                else
                                    Value = valueTmp;
                            }
                        }
                        else if (String.IsNullOrEmpty(valueTmp) || (fInfo.FieldType == "LONG" && valueTmp == "0" && !fInfo.ZeroNotNull))
                        {
                            var tmpNullVal = ReportView.GetAllNullFormatedValue(report, field);
                            if (tmpNullVal != null)
                                Value = tmpNullVal;
                            else
                                Value = valueTmp;
                        }
                        else
                        {
                            Value = valueTmp;
                        }
                    }
                    else
                    {
                        try
                        {
                            // Group size for this field from the shared cache; see
                            // GetFieldSplitCell.
                            int allCount = GetFieldSplitCell(report, dbCell, row);
                            bool isDecimalFormat = fInfo.FieldType == "FLOAT" ||
                                (fInfo.FieldType == "vbdictionary" && fInfo.DicType == "FLOAT");

                            bool isIntType = fInfo.FieldType == "INT" || fInfo.FieldType == "LONG" ||
                                               (fInfo.FieldType == "vbdictionary" && fInfo.DicType == "INT") ||
                                               (fInfo.FieldType == "vbdictionary" && fInfo.DicType == "LONG");

                            if (dbCell.PadLeftZeroChar && (valueTmp.Length < allCount) && !String.IsNullOrEmpty(valueTmp) && (isDecimalFormat || isIntType))
                                valueTmp = valueTmp.PadLeft(allCount, '0');

                            int curCharIndex = dbCell.SplitToCells - 1;

                            if (isDecimalFormat)
                            {
                                string nullValue = ReportView.GetNullFormatedValue(report, field);
                                string pFormtValue = ReportView.GetFloatFormatedValue(nullValue, report.UmDigit, false, dbCell, valueTmp, dataSize, report.CurrentDecimalSeparator, report.FloatSep, fInfo.ZeroNotNull) ?? valueTmp;

                                if (nullValue == pFormtValue &&
                                    curCharIndex == allCount / 2)
                                {
                                    if (report.DocCharCode == "J0500102" ||
                                        report.DocCharCode == "J0500103" ||
                                        report.DocCharCode == "F0500103" ||
                                        report.DocCharCode == "J0500104" ||
                                        report.DocCharCode == "F0500104" ||
                                        report.DocCharCode == "J0500105" ||
                                        report.DocCharCode == "F0500105")
                                    {
                                        if (pFormtValue.Trim() != "-")
                                        {
                                            Value = "-";
                                            return;
                                        }

                                        Value = pFormtValue.Trim();
                                        return;
                                    }
                                }

                                if (pFormtValue.Contains(","))
                                {
                                    pFormtValue = pFormtValue.Remove(pFormtValue.IndexOf(','), 1);
                                    // With allCount 5 and the formatted text '3,75', removing the
                                    // comma leaves '375': cells 1 and 2 stay empty, and cells 3 to
                                    // 5 show 3, 7 and 5.
                                    int length_tp = pFormtValue.Length;
                                    if (curCharIndex >= allCount - length_tp)
                                    {
                                        Value = (pFormtValue[curCharIndex - (allCount - length_tp)]).ToString();
                                    }
                                    else
                                    {
                                        Value = String.Empty;
                                    }
                                }
                                else
                                    if (pFormtValue != nullValue)
                                {
                                    int length_tp = pFormtValue.Length;
                                    if (curCharIndex >= allCount - length_tp)
                                    {
                                        Value = (pFormtValue[curCharIndex - (allCount - length_tp)]).ToString();
                                    }
                                    else
                                    {
                                        Value = String.Empty;
                                    }
                                }
                                else
                                {
                                    Value = String.Empty;
                                }
                            }
                            else if (isIntType)
                            {
                                if (String.IsNullOrEmpty(valueTmp))
                                {
                                    Value = String.Empty;
                                }
                                else
                                {
                                    // The integer '205' in 4 cells fills cells 2 to 4 with 2, 0
                                    // and 5 and leaves cell 1 empty.
                                    int length_tp = valueTmp.Length;
                                    if (curCharIndex >= allCount - length_tp)
                                    {
                                        string curCharIndexVal = (valueTmp[curCharIndex - (allCount - length_tp)]).ToString();
                                        if (String.IsNullOrEmpty(valueTmp) || String.IsNullOrEmpty(valueTmp.Replace("0", "")))
                                        {
                                            string tmpNullVal = ReportView.GetAllNullFormatedValue(report, field);
                                            if (tmpNullVal != null)
                                                Value = tmpNullVal;
                                            else
                                                Value = curCharIndexVal;
                                        }
                                        else
                                        {
                                            Value = curCharIndexVal;
                                        }
                                    }
                                    else
                                    {
                                        Value = String.Empty;
                                    }
                                }
                            }
                            else
                            {
                                if (fInfo.FieldType == "DATE" && !String.IsNullOrEmpty(valueTmp))
                                {
                                    valueTmp = GetStringDateValue(fInfo, valueTmp, dbCell);
                                }

                                if (String.IsNullOrEmpty(valueTmp) && !String.IsNullOrEmpty(field))
                                {
                                    valueTmp = field;
                                }

                                if (String.IsNullOrEmpty(valueTmp))
                                {
                                    Value = String.Empty;
                                }
                                else
                                {
                                    // 'AB' in 4 cells prints A and B in cells 3 and 4 with
                                    // SplitReverse, and in cells 1 and 2 without it.
                                    if (fInfo.SplitReverse.HasValue)
                                    {
                                        if (fInfo.SplitReverse.Value)
                                        {
                                            int length_tp = valueTmp.Length;
                                            if (curCharIndex >= allCount - length_tp)
                                            {
                                                Value = (valueTmp[curCharIndex - (allCount - length_tp)]).ToString();
                                            }
                                            else
                                            {
                                                Value = String.Empty;
                                            }
                                            return;
                                        }
                                    }

                                    if (curCharIndex >= 0 && valueTmp.Length > curCharIndex)
                                    {
                                        Value = valueTmp[curCharIndex].ToString();
                                    }
                                    else
                                    {
                                        Value = String.Empty;
                                    }
                                }
                            }
                        }
                        catch (IndexOutOfRangeException)
                        {
                            Value = String.Empty;
                        }
                    }

                    if (fInfo.IsCheckBoxType.HasValue && fInfo.IsCheckBoxType.Value)
                    {
                        int tmpInt = 0;
                        Int32.TryParse(Value, out tmpInt);
                        if (tmpInt >= 1)
                        {
                            Value = fInfo.ChkPrint;
                        }
                        else if (tmpInt == 0 || !String.IsNullOrEmpty(Value))
                        {
                            Value = ReportView.GetAllNullFormatedValue(report, field);
                        }
                    }

                    if (report.IsRnnDoc && report.RnnFieldList.ContainsKey(fName))
                    {
                        string rnnValue = report.Document.GetTableField(dbCell.Table, row.TableRowIndex, report.RnnFieldList[fName], false);

                        if (String.IsNullOrEmpty(valueTmp))
                            valueTmp = "0";

                        double itemVal, rnnVal;
                        if (Double.TryParse(rnnValue, out rnnVal) && Double.TryParse(valueTmp, out itemVal))
                        {
                            if (Math.Abs(rnnVal) > 0 && itemVal == 0)
                            {
                                Value = report.IsNewRnnDoc ? "0" : fInfo.ChkPrint;
                            }
                        }
                    }

                    if (fInfo.IsAutoIncType.HasValue)
                    {
                        if (fInfo.IsAutoIncType.Value && !String.IsNullOrEmpty(fInfo.AutoIncFrmt) && fInfo.AutoIncFrmt.IndexOf("%d") != -1)
                        {
                            Value = fInfo.AutoIncFrmt.Replace("%d", Value);
                        }
                    }

                }

                if (dbCell.IsNumStr)
                {
                    string str = Value;

                    if (report.FloatSep.Length > 0 && str.Contains(report.FloatSep))
                    {
                        str = str.Replace(report.FloatSep, "");
                    }

                    if (str.Contains("(") && str.Contains(")"))
                    {
                        str = str.Replace("(", "-").Replace(")", "");
                    }

                    if (fInfo != null &&
                        (fInfo.FieldType == "FLOAT" ||
                         (fInfo.FieldType == "vbdictionary" && fInfo.DicType == "FLOAT") ||
                         fInfo.FieldType == "INT" || fInfo.FieldType == "LONG" ||
                         (fInfo.FieldType == "vbdictionary" && fInfo.DicType == "INT") ||
                         (fInfo.FieldType == "vbdictionary" && fInfo.DicType == "LONG")))
                    {
                        double num;

                        if (Double.TryParse(str, out num) || (Double.TryParse(str, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out num)))
                        {
                            bool withoutCurr = dbCell.IsNumStrWithOutCurr;

                            var docchar = report.DocCharCode;
                            if (
                                docchar == "J0700202" ||
                                docchar == "F0700202" ||
                                docchar == "J0700205" ||
                                docchar == "F0700205" ||
                                docchar == "S2870202"
                                )
                            {
                                withoutCurr = true;
                            }


                            int digits = dbCell.Digits >= 0 ? dbCell.Digits : report.UmDigit;
                            Value = UkrCurrency.Str(num, !withoutCurr, digits, report.UserShortCurrencyFormat, "ua");
                        }
                    }
                }
            }
        }

		private int GetFieldSplitCell(ReportDBCell dbcell, ReportDataRow row)
		{
			return GetFieldSplitCell(Report, dbcell, row);
		}

		/// <summary>
		/// Counts the cells in the row that split this field and caches the count per field name in
		/// report.docFieldSplitCells. The first row asked about sets the count, which is then
		/// reused for every row with that field name. A field split over cells with SplitToCells 1
		/// through 6 gives 6.
		/// </summary>
		private static int GetFieldSplitCell(Report report, ReportDBCell dbcell, ReportDataRow row)
		{
			string field = dbcell.FieldName;

			if (report.docFieldSplitCells.ContainsKey(field))
			{
				return report.docFieldSplitCells[field];
			}

			int res = 0;
			for (int i = 0; i < row.RowTemplate.Cells.Count; i++)
			{
				if (row.RowTemplate.Cells[i] is ReportDBCell)
				{
					ReportDBCell tempDBCell = (ReportDBCell)row.RowTemplate.Cells[i];

					if (tempDBCell.SplitToCells > 0 && tempDBCell.FieldName == field)
					{
						res++;
					}
				}
			}

			report.docFieldSplitCells[field] = res;
			return res;
		}

		#endregion

		/// <summary>
		/// Hides and parks the editor the same way Ctrl_Leave does; no value is written here.
		/// </summary>
		public void UnFocus()
		{
			_ActiveCtrl.Visible = false;
			if (_ActiveCtrl.Left > 0) _ActiveCtrl.Left = -(_ActiveCtrl.Width + 10);
		}

		/// <summary>
		/// Keyboard routing for the page. PageDown and PageUp move focus across pages in edit mode
		/// and scroll in view mode. Ctrl+Home and Ctrl+End jump to the first or last control, and
		/// arrows move between cells or scroll. In view mode every other dialog key is swallowed.
		/// Enter, Tab, Shift+Tab, Ctrl+I, Ctrl+Y and Ctrl+D are consumed, and Enter first gets a
		/// chance to add or remove a table row.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.PageDown)
			{
                if (!_ReportView._ViewMode)
                {
                    SetPageDownFocusControl();
                }
                else
                {
                    _ReportView.LargePageScrollDown();
                }

				return true;
			}
			if (keyData == Keys.PageUp)
			{
                if (!_ReportView._ViewMode)
                {
                    SetPageUpFocusControl();
                }
                else
                {
                    _ReportView.LargePageScrollUp();
                }
				return true;
			}

			// Control | Space | MButton combines to key code 0x24, which is Keys.Home, so this
			// test matches Ctrl+Home. The next test, with code 0x23, is Keys.End.
			if (keyData == (Keys.Control | Keys.Space | Keys.MButton))
			{
				SetFirstFocusControl();
				return true;
			}
			if (keyData == (Keys.Control | Keys.Space | Keys.LButton | Keys.RButton))
			{
				SetLastFocusControl();
				return true;
			}


			if (keyData == Keys.Up)
			{
                if (!_ReportView._ViewMode)
                {
                    SetPrevFocusControl(Report.DataRow.Count - 1, -1);
                }
                else
                {
                    View.SmallScrollUp();
                }

				return true;
			}

			if (keyData == Keys.Down)
			{
                if (!_ReportView._ViewMode)
                {
                    SetNextFocusControl(0, -1);
                }
                else
                {
                    View.SmallScrollDown();
                }

				return true;
			}

			if (keyData == Keys.Left)
			{
                if (!_ReportView._ViewMode)
                {
                    SetPrevFocusControl(Report.DataRow.Count - 1, -1);
                }
                else
                {
                    View.SmallScrollLeft();
                }

				return true;
			}

			if (keyData == Keys.Right)
			{
                if (!_ReportView._ViewMode)
                {
                    SetNextFocusControl(0, -1);
                }
                else
                {
                    View.SmallScrollRight();
                }

				return true;
			}

            if (_ReportView._ViewMode)
            {
                return true;
            }

			// Shift | Back | LButton combines to key code 9, Keys.Tab, so that test is Shift+Tab.
			if (keyData == Keys.Return || keyData == Keys.Tab || keyData == (Keys.Shift | Keys.Back | Keys.LButton) ||
                keyData == (Keys.Control | Keys.I) ||
				keyData == (Keys.Control | Keys.Y) ||
				keyData == (Keys.Control | Keys.D)
				)
			{
				if (ProcessAddDeleteTableOperation(keyData))
					return true;

				if (keyData == Keys.Return || keyData == Keys.Tab)
				{
					// Enter in a memo editor goes to the base handling instead of moving to the
					// next cell.
					if (keyData == Keys.Return && _ActiveCtrl != null && _ActiveCtrl.Info != null && _ActiveCtrl.Info.IsMemo)
						return base.ProcessDialogKey(keyData);

					SetNextFocusControl(0f, 0f);
				}
				if (keyData == (Keys.Shift | Keys.Back | Keys.LButton))
				{
					SetPrevFocusControl(0f, 0f);
				}
				if (keyData == (Keys.Control | Keys.I))
				{
					CallPageAddTableRow(true);
				}
				// Ctrl+Y deletes only while the table has more than one row, so this key never
				// removes the last row.
				if (keyData == (Keys.Control | Keys.Y) && 
					(Document.GetTableRowCount(Report.DataRow[_ActiveRow].RowTemplate.Table) > 1)
					)
				{
					CallPageDeleteTableRow();
				}
				if (keyData == (Keys.Control | Keys.D))
				{
					CallPageDublicateTableRow();
				}

				return true;
			}

			return base.ProcessDialogKey(keyData);
		}

        /// <summary>
        /// Vertical move that keeps the column: the active cell's OffsetX and Width let ReportView
        /// pick a cell above at a matching position. An OffsetX of 0 is sent as 0.001, because x 0
        /// is what the reading-order moves (Left, Right, Tab) pass.
        /// </summary>
        internal void SetCtrlUpFocusControl()
        {
            if (!_ReportView._ViewMode)
            {
                float x = Report.DataRow[_ActiveRow].RowTemplate.Cells[_ActiveCell].OffsetX;
                SetPrevFocusControl(x == 0 ? 0.001f : x, Report.DataRow[_ActiveRow].RowTemplate.Cells[_ActiveCell].Width);
            }
            else
            {
                SetPageUpFocusControl();
            }
        }

        internal void SetCtrlDownFocusControl()
        {
            if (!_ReportView._ViewMode)
            {
                float x = Report.DataRow[_ActiveRow].RowTemplate.Cells[_ActiveCell].OffsetX;
                SetNextFocusControl(x == 0 ? 0.001f : x, Report.DataRow[_ActiveRow].RowTemplate.Cells[_ActiveCell].Width);
            }
            else
            {
                SetPageDownFocusControl();
            }
        }

		/// <summary>
		/// The page, first and last moves are delegated to ReportView.
		/// </summary>
		internal void SetPageDownFocusControl()
		{
			_ReportView.NextPageFocus();
		}

		internal void SetPageUpFocusControl()
		{
			_ReportView.PreviousPageFocus();
		}

		internal void SetFirstFocusControl()
		{
			_ReportView.FirstPageFocus();
		}

		internal void SetLastFocusControl()
		{
			_ReportView.LastPageFocus();
		}

		public void SetFirstFocusCtrl()
		{
            SetFirstFocusControl();
		}

		/// <summary>
		/// The overloads differ by argument type. The int pair names an explicit report row and
		/// cell with no position. The float pair starts from the active Row and Cell and passes a
		/// horizontal position and width, with 0 and 0 meaning a plain move.
		/// </summary>
		public void SetNextFocusControl(int row, int cell)
		{
			View.NextControlFocus(row, cell, 0, 0);
		}

		public void SetPrevFocusControl(int row, int cell)
		{
            View.PrevControlFocus(row, cell, 0, 0);
		}

		public void SetNextFocusControl(float x, float w)
		{
            View.NextControlFocus(Row, Cell, x, w);
		}

		public void SetPrevFocusControl(float x, float w)
		{
            View.PrevControlFocus(Row, Cell, x, w);
		}

        /// <summary>
        /// Handles Enter on a detail table's last row. It applies when a cell is active, the row
        /// belongs to a table other than MAIN, its table row is the last one in the document, and
        /// the next database cell in reading order belongs to MAIN or does not exist. The editor is
        /// then saved; an empty row is removed, otherwise a new row is added. Both cases move focus
        /// on and return true, so ProcessDialogKey does nothing more.
        /// </summary>
        protected bool ProcessAddDeleteTableOperation(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                bool add_table_row = true;

                add_table_row = Row != -1 && Cell != -1;
                if (add_table_row)
                {
                    ReportDataRow rep_data_row = Report.DataRow[Row];
                    ReportDBCell rep_cell = rep_data_row.RowTemplate.Cells[Cell] as ReportDBCell;

                    add_table_row = rep_data_row.RowTemplate.Table != "MAIN";
                    if (add_table_row)
                    {
                        add_table_row = (rep_data_row.TableRowIndex + 1) == Document.GetTableRowCount(rep_data_row.RowTemplate.Table);
                    }

                    if (add_table_row)
                    {
                        bool inMainTable = false;
                        // Finds the first database cell after the active one, crossing into later
                        // rows if needed. Its table decides the outcome, so a following cell in
                        // the same detail table cancels the add.
                        for (int i = Row; i < Report.DataRow.Count; i++)
                        {
                            if (inMainTable)
                            {
                                break;
                            }

                            for (int j = i == Row ? Cell : 0; j < Report.DataRow[i].RowTemplate.Cells.Count; j++)
                            {
                                if (j == Cell && i == Row)
                                {
                                    continue;
                                }

                                ReportDBCell itemCell = Report.DataRow[i].RowTemplate.Cells[j] as ReportDBCell;
                                if (itemCell != null)
                                {
                                    add_table_row = itemCell.Table == "MAIN";
                                    inMainTable = true;

                                    break;
                                }
                            }
                        }
                    }

                    if (add_table_row)
                    {
                        PrepareSavePageOperation();

                        // Collects the field names of database cells in report rows that show the
                        // same table row, going up from Row until another table or table row
                        // appears. The loop stops at i > 0, so report row 0 is never visited.
                        List<string> existFields = new List<string>();
                        for (int i = Row; i > 0; i--)
                        {
                            ReportDataRow item = Report.DataRow[i];

                            if (item.RowTemplate.Table != rep_data_row.RowTemplate.Table ||
                                item.TableRowIndex != rep_data_row.TableRowIndex)
                            {
                                break;
                            }

                            for (int j = 0; j < item.RowTemplate.Cells.Count; j++)
                            {
                                ReportDBCell valCell = item.RowTemplate.Cells[j] as ReportDBCell;
                                if (valCell != null)
                                {
                                    existFields.Add(valCell.FieldName);
                                }
                            }
                        }

                        // An empty last row is deleted instead of extended, so Enter on an empty
                        // trailing row leaves the table rather than adding more rows.
                        if (Document.IsRowEmpty(rep_cell.Table, rep_data_row.TableRowIndex, existFields))
                        {
                            CallPageDeleteTableRow();
                            SetNextFocusControl(0f, 0f);

                            return true;
                        }
                    }

                    if (add_table_row)
                    {
                        CallPageAddTableRow(false);
                        SetNextFocusControl(0f, 0f);

                        return true;
                    }
                }
            }

            return false;
        }

		 
        /// <summary>
        /// Places the editor over a database cell and loads its value. For split cells the editor
        /// spans the whole group, or moves to an overlapping unsplit cell of the same field. A cell
        /// followed by an overlapping cell of the same field and width hands over to that cell.
        /// With save_data the old value is saved first, and a needed rebuild cancels the placement
        /// with false. Returns true once the editor is shown, sized, filled and scrolled into view.
        /// </summary>
        internal bool SetInputForControl(int rowIndex, int cellIndex, ReportDataRow row, ReportDBCell cell, bool save_data)
		{
			if (cell == null)
				return false;

            // Page units per pixel: horizontally from the control width, vertically from the
            // picture height.
            float mult_w = Report.Shema.PageSize[Page - 1].Width / (Width - LeftMargin);
            float mult_h = Report.Shema.PageSize[Page - 1].Height / PageImage.Height;
			
			float x = 0;
			float w;

			// Split field: x starts at the cell with SplitToCells 1, and index ends at the last
			// cell of the same field with SplitToCells above 0, so the editor covers the whole
			// group.
			if (cell.SplitToCells != 0)
			{
				x = cell.OffsetX;
                
                string field = cell.FieldName;
				int index = 0;
				for (int i = 0; i < row.RowTemplate.Cells.Count; i++)
				{
					if (row.RowTemplate.Cells[i] is ReportDBCell)
					{
						ReportDBCell rppDBCell = (ReportDBCell)row.RowTemplate.Cells[i];

						if (rppDBCell.FieldName == field)
						{
							if (rppDBCell.SplitToCells == 1)
							{
								x = rppDBCell.OffsetX;
							}

							if (rppDBCell.SplitToCells > 0)
							{
								index = i;
							}
						}
					}
				}

				// If the same field also has an unsplit cell that starts before the group's right
				// edge, the editor goes to that cell instead, by recursion.
				for (int i = 0; i < row.RowTemplate.Cells.Count; i++)
				{
					ReportDBCell rppDBCell = row.RowTemplate.Cells[i] as ReportDBCell;
                    if(rppDBCell != null 
                        &&
                        rppDBCell.FieldName == cell.FieldName &&
                        rppDBCell.SplitToCells == 0 &&
                        rppDBCell.OffsetX < row.RowTemplate.Cells[index].OffsetX + row.RowTemplate.Cells[index].Width )
                    {
                        return SetInputForControl(rowIndex, i, row, rppDBCell, save_data);
                    }
				}

                // Width runs from the group's left edge to the right edge of its last cell: with x
                // at 1.0 and a last cell at 2.0 that is 0.25 wide, the editor is 1.25 units wide.
                w = row.RowTemplate.Cells[index].OffsetX - x + row.RowTemplate.Cells[index].Width;
			}
			else
			{
				x = cell.OffsetX;

				// When the next cell holds the same field, overlaps this one and has the same
				// width to three decimals, the editor is handed to that next cell.
				int nextColumnIndex = cellIndex + 1;
				if (nextColumnIndex < row.RowTemplate.Cells.Count)
				{
					ReportDBCell next = row.RowTemplate.Cells[nextColumnIndex] as ReportDBCell;
					if(next!= null 
                        &&
                        next.FieldName == cell.FieldName &&
						next.OffsetX < row.RowTemplate.Cells[cellIndex].OffsetX + row.RowTemplate.Cells[cellIndex].Width &&
                        Math.Round((double)next.Width, 3) == Math.Round((double)row.RowTemplate.Cells[cellIndex].Width, 3))
					 {
						return SetInputForControl(rowIndex, nextColumnIndex, row, next, save_data);
                      }
				}

                w = cell.Width;
			}

            // The cell rectangle in page units is turned into pixels by dividing by the scale
            // factors; 1.5 units at 0.01 units per pixel is 150 pixels. Position is rounded up and
            // size rounded down, so the editor stays inside the cell.
            RectangleF rec = new RectangleF(x + Report.Shema.Margin.Left + (float)LeftMargin / Report.PrDpi / (float)Report.ReportZoom, row.Y, w, row.Height);

            Rectangle _controlRect =
                   new Rectangle((int)Math.Ceiling(rec.X / mult_w),
                       (int)Math.Ceiling(rec.Y / mult_h),
                       (int)Math.Floor(rec.Width / mult_w),
                       (int)Math.Floor(rec.Height / mult_h));

            // The view can refuse the move, in which case nothing is saved.
            if (!_ReportView.ValidateActivePageCtrl)
                return false;

			// The old value is saved before the indexes change. If that needs a rebuild, the
			// target row and cell go to the view in _BeforeRebuildActiveRow and
			// _BeforeRebuildActiveCell, and this placement is abandoned with false.
			if (save_data)
			{
				bool need_rebuild;
				SetData(_ActiveCtrl, out need_rebuild);

				if (need_rebuild)
				{
					_ReportView._BeforeRebuildActiveCell = cellIndex;
					_ReportView._BeforeRebuildActiveRow = rowIndex;
						
					_ReportView.Rebuild(_ActiveRow);
						
					return false;
				}
			}

			if (!_ActiveCtrl.Visible)
			{
				_ActiveCtrl.Visible = true;
			}

			// A detached page is reattached to the view and resized before the editor is shown in
			// it.
			if (Parent == null)
			{
				Parent = _ReportView;
				Size = ReportDraw.NewPageSize(Report, Report.PrDpi, Page);
			}

			_ActiveCtrl.Format = cell.Format;

			_ActiveCtrl.ResetTextChangedEvent();
			// IsSplitToCell is set on the FieldInfo the document returns, before it is handed to
			// the editor.
			FieldInfo fieldInfo = Document.GetTableFieldInfo(cell.Table, cell.FieldName, cell.IsSummary);
			fieldInfo.IsSplitToCell = (cell.SplitToCells != 0);
			// Read-only combines the report rules with the document's per-row permission. The last
			// report row also locks FIRM_EDRPOU and REP_KS, and dictionary fields lock typing when
			// the cell disables the dictionary input method.
			_ActiveCtrl.ReadOnly = FieldNotEditable(cell) || !Document.GetTableFieldEditable(cell.Table, Report.DataRow[rowIndex].TableRowIndex, cell.FieldName);
			_ActiveCtrl.Info = fieldInfo;
			_ActiveCtrl.SetMaxLength(fieldInfo.MaxLength, cell);

            if (Report.DataRow.Count == rowIndex + 1)
            {
                if (fieldInfo.FieldName == "FIRM_EDRPOU" || fieldInfo.FieldName == "REP_KS")
                {
                    _ActiveCtrl.ReadOnly = true;
                }
            }

            if (_ActiveCtrl.Info.FieldType.ToLower() == "vbdictionary" && cell.DisableDicInputMethod)
            {
                _ActiveCtrl.ReadOnly = true;
            }

			// The background follows only view mode and the report rules: cells read-only under
			// those get the read-only brush colour, all others Honeydew, even when the document
			// alone made the editor read-only.
			Color BackColor = _ReportView.ViewMode || FieldNotEditable(cell) ? ((SolidBrush)DBCellReadOnlyBrush).Color : Color.Honeydew;
			_ActiveCtrl.BackColor = BackColor;
   
            _ActiveCtrl.Font = cell.Font;
			decimal zoom = Report.ReportZoom;

			if (_ActiveCtrl.CanFocus && !_ActiveCtrl.Focused)
				_ActiveCtrl.Focus();

			// The editor is 1 pixel narrower than the cell, or 2 above zoom 1.5, and sits 1 pixel
			// in from the cell's corner. For ordinary cells the height loses 1 pixel, or 2 above
			// zoom 1.5; split cells lose 1 below zoom 1 and nothing otherwise. A 120 by 20 pixel
			// cell at zoom 1 gives a 119 by 19 editor.
			int cWidth = _controlRect.Width + (zoom > (decimal)1.5 ? -2 : -1);
			if (_ActiveCtrl.Width > cWidth)
			{
				int cHeight = _controlRect.Height - (cell.SplitToCells != 0 ? (zoom < decimal.One ? 1 : 0) : (zoom > (decimal)1.5 ? 2 : 1));
				_ActiveCtrl.Size = new Size(cWidth, cHeight);
				_ActiveCtrl.Location = new Point(_controlRect.Left + 1, _controlRect.Top + 1);
			}
			else
			{
				_ActiveCtrl.Location = new Point(_controlRect.Left + 1, _controlRect.Top + 1);
             
			    int cHeight = _controlRect.Height - (cell.SplitToCells != 0 ? (zoom < decimal.One ? 1 : 0) : (zoom > (decimal)1.5 ? 2 : 1));
				_ActiveCtrl.Size = new Size(cWidth, cHeight);
			}

			// The indexes change only here, after the old value was saved, so Row in the next
			// statement already names the new row.
			_ActiveCell = cellIndex;
			_ActiveRow = rowIndex;
			 
           
			string value = Document.GetTableField(cell.Table, Report.DataRow[Row].TableRowIndex, cell.FieldName, cell.IsSummary);

			string fType = fieldInfo.FieldType.ToUpper();

			// Float, float dictionary and DECIMAL_AS_TEXT values are shown in editable form. They
			// are formatted like the printed value, group separators are dropped when
			// IncludeFloatSep or the cell's triads are on, and brackets become a minus when the
			// cell uses that format, so '(1 234,50)' becomes '-1234,50'. A result equal to the
			// null format, or a number-to-text cell, keeps the raw value.
			if (fType == "FLOAT" ||
				(
					fType == "VBDICTIONARY" &&
					fieldInfo.DicType == "FLOAT"
				) || fType == "DECIMAL_AS_TEXT")
			{
				if (!cell.IsNumStr)
				{
					string nullVal = View.GetNullFormatedValue(cell.Table, cell.FieldName);

					string formating = ReportView.GetFloatFormatedValue(nullVal, View.UmDigit, View.IncludeFloatSep, cell, value,
						Document.GetMultiplyValue(cell.Table, cell.FieldName, cell.IsSummary), Report.CurrentDecimalSeparator, Report.FloatSep, fieldInfo.ZeroNotNull);

					if (formating != nullVal)
					{
						value = formating;
						if (View.IncludeFloatSep || (!View.IncludeFloatSep && cell.EnableTriads))
						{
							value = value.Replace(Report.FloatSep, "");
						}
                        if (cell.EnableNegativeFrmt)
                        {
                            value = value.Replace("(", "-").Replace(")", "");
                        }
					}
				}
			} 
				
			// Checkbox fields show empty text for an empty or 0 value and ChkPrint for any other
			// stored value.
			if(fieldInfo.IsCheckBoxType.HasValue && fieldInfo.IsCheckBoxType.Value )
			{
				if (String.IsNullOrEmpty(value) || value == "0")
					value = String.Empty;
                else
                    value = fieldInfo.ChkPrint;
			} 

            // Memo fields of dictionary 2305 whose text starts with '<body' are made read-only.
            if (fieldInfo.IsMemo && fieldInfo.Dictionary == "2305" && value.StartsWith("<body"))
            {
                _ActiveCtrl.ReadOnly = true;
            }

            _ActiveCtrl.Value = value;

			if (_ActiveCtrl.CanFocus && !_ActiveCtrl.Focused)
				_ActiveCtrl.Focus();

            _ActiveCtrl.SetContextMenu(View.GetCtrlContextMenu);

            // An editor much shorter than its cell is centred vertically. The ratio is rounded to
            // even, so 1.5 and 2.5 both count as 2. A 40-pixel cell with a 19-pixel editor has
            // ratio 2.1, which rounds to 2, so the editor moves down (40 - 19) / 2 = 10 pixels.
            if (Math.Round((double)_controlRect.Height / (double)_ActiveCtrl.Height, 0, MidpointRounding.ToEven) >= 2)
            {
                _ActiveCtrl.Top = _ActiveCtrl.Top + (_controlRect.Height - _ActiveCtrl.Height) / 2;
            }

			_ActiveCtrl.Refresh();
            // The view scrolls so that both the editor and the whole cell are visible: the
            // rectangle starts at the higher of their tops and is as tall as the taller of the
            // two.
            _ReportView.ScrollForControll(_Page, new Rectangle(new Point(_ActiveCtrl.Location.X, Math.Min(_ActiveCtrl.Location.Y, _controlRect.Top)),
                    new Size(_ActiveCtrl.Width, Math.Max(_ActiveCtrl.Height, _controlRect.Height))));

			// When some row is highlighted, the whole report is redrawn after the focus event, and
			// NeedRedraw is cleared again afterwards.
			NeedRedraw = View.HasHighLightedRow;

			View.FireFocusControlEvent();
			if (NeedRedraw)
			{
				View.RedrawReport();
				NeedRedraw = false;
			}

			_ActiveCtrl.BringToFront();

			return true;
		}

        /// <summary>
        /// Maps a picture pixel to the cell under it and that cell's table row. Unlike the mouse
        /// handlers, it keeps scanning later rows on the same page when a row matches Y but no cell
        /// covers X. Returns false, with cell null and tableRow 0, when nothing is found.
        /// </summary>
        public bool GetCellAt(int pagex, int pagey, out ReportCell cell, out int tableRow)
        {
            float wImg = Report.Shema.PageSize[Page - 1].Width / PagePictureBox.Width;
            float hImg = Report.Shema.PageSize[Page - 1].Height / PagePictureBox.Height;

            float X = wImg * pagex;
            float Y = hImg * pagey;

            float offsetX = Report.Shema.Margin.Left;

            cell = null;
            tableRow = 0;
            for (int i = Report.PagesFirstRow[Page - 1]; i < Report.DataRow.Count; i++)
            {
                ReportDataRow row = Report.DataRow[i];
                if (row.Page < Page)
                    continue;
                else if (row.Page > Page)
                    break; // не нашли. по другой странице не проверяем, потому что где-то была нарушена очередность строк печати по страницам!

                if (Y > row.Y && row.Y + row.Height > Y)
                {
                    for (int j = 0; j < row.RowTemplate.Cells.Count; j++)
                    {
                        ReportCell cell_tmp = row.RowTemplate.Cells[j];
                        if (X > cell_tmp.OffsetX + offsetX && cell_tmp.OffsetX + cell_tmp.Width + offsetX > X)
                        {
                            cell = cell_tmp;
                            tableRow = row.TableRowIndex;
                            return true;
                        }
                    }
                }
            }

            return false;
        }

		/// <summary>
		/// Click handling. The click is first re-raised on PageView. The clicked database cell then
		/// gets the editor, skipping cells outside the partial-edit list and a locked cell that
		/// overlaps a later cell at the same point. In edit mode the row's buttons are rebuilt and
		/// the commands updated. Finally, a click on a button adds, removes or sorts table rows;
		/// only the first button under the point is handled.
		/// </summary>
		private void PageImage_MouseClick(object sender, MouseEventArgs origMouseEvt)
		{
			MouseEventArgs e = origMouseEvt;

			this.OnMouseClick(e);
			PictureBox imageCtrl = sender as PictureBox;
			if (imageCtrl == null)
				return;

            float w = Report.Shema.PageSize[Page - 1].Width / imageCtrl.Width;
            float h = Report.Shema.PageSize[Page - 1].Height / imageCtrl.Height;

			float X = w * e.X;
			float Y = h * e.Y;

			float offsetX = Report.Shema.Margin.Left;

			for (int i = Report.PagesFirstRow[Page - 1]; i < Report.DataRow.Count; i++)
			{
				ReportDataRow row = Report.DataRow[i];
				if (row.Page < Page)
					continue;
				else if (row.Page > Page)
					break; // не нашли. по другой странице не проверяем, потому что где-то была нарушена очередность строк печати по страницам!

				if (Y > row.Y && row.Y + row.Height > Y)
				{
					for (int j = 0; j < row.RowTemplate.Cells.Count; j++)
					{
						ReportCell cell = row.RowTemplate.Cells[j];
						if (X > cell.OffsetX + offsetX && cell.OffsetX + cell.Width + offsetX > X)
						{
							if (!(cell is ReportDBCell))
								continue;

							if(View.PartialEditMode)
							{
								if(!View.PartialEditedFieldsList.Contains((cell as ReportDBCell).FieldName))
									continue;
							}

                            // Overlapping cells: a locked cell gives way to any later cell in the
                            // row that also covers X, so the loop moves on to that cell.
                            if (ReportView.FieldNotEditable(cell as ReportDBCell, Report.Document) || !Document.GetTableFieldEditable((cell as ReportDBCell).Table, Report.DataRow[i].TableRowIndex, (cell as ReportDBCell).FieldName))
							{
								bool exitFor = false;
								for(int u = j + 1; u < row.RowTemplate.Cells.Count; u++)
								{
									ReportCell nextChangeableCell = row.RowTemplate.Cells[u];
									if(nextChangeableCell != null && X > nextChangeableCell.OffsetX + offsetX && nextChangeableCell.OffsetX + nextChangeableCell.Width + offsetX > X)
									{
										exitFor = true;	
										break;
									}
								}

								if(exitFor)
									continue;
							}

							// False means the view refused the move or a rebuild replaced the page
							// content, so the search stops.
							if (!SetInputForControl(i, j, Report.DataRow[i], cell as ReportDBCell, true))
								break;

							if (_ReportView._ViewMode)
								return;

							// Buttons take the row's top without the top margin;
							// BuildExtensionObject adds the margin back.
							BuildExtensionObject(Report.DataRow[i], row.Y - Report.Shema.Margin.Top);
							SetActiveOperation();
							break;
						}
					}
					break;
				}
			}

	        if (_ReportView._ViewMode)
	        {
	            return;
	        }

			float x = X;
			float y = Y;

			foreach (ExtentionObject obj in _ExtentionObjectsList)
			{
				if (x >= obj.Left && x <= obj.Left + obj.Width &&
					y >= obj.Top && y <= obj.Top + obj.Height)
				{
					// Button rows are report rows, and the field name is taken from the active
					// Cell of that row's template. A row is inserted after the current table row.
					// A grp-kind group field gets the table maximum plus one in the new row, after
					// which the report is rebuilt, the new row is focused and processing ends.
					// Other group fields copy the current row's value, writing 1 into the current
					// row first when it is empty, then CopyAllGrpFields fills the new row.
					if (obj.Type == ExtentionObjectType.AddTableRow)
					{
						if (!obj.draw)
							continue;

						_ReportView.PostReportData();
						string tableName = Report.DataRow[obj.row].RowTemplate.Table;
						int tableIndex = Report.DataRow[obj.row].TableRowIndex;
						string currentFieldName = (Report.DataRow[obj.row].RowTemplate.Cells[Cell] as ReportDBCell).FieldName;
						
						bool isGrp;
						bool isGrpAutoSetValue;
						string grpField;
						Document.GetGrpDetailFieldInfo(currentFieldName, tableName, out grpField, out isGrp, out isGrpAutoSetValue);
						
						Document.AddTableRow(tableName, tableIndex);
						if (!String.IsNullOrEmpty(grpField))
						{
							if(isGrp)
							{
								// Group values of 1, 2 and 4 in the table give the new row 5.
								long maxVal = (long)Document.GetMaxTableValue(tableName, grpField);
								Document.SetTableField(tableName, tableIndex + 1, grpField, (maxVal + 1).ToString());
								_ReportView._BeforeRebuildActiveCell = -1;
								_ReportView._BeforeRebuildActiveRow = -1;
								View.Rebuild(obj.row);

								int row_focus = GetNextTableRow(obj.row, currentFieldName, tableIndex + 1, false);
								if (row_focus != -1)
								{
									_ReportView.SetCurrControlFocus(row_focus, Cell, true);
								}

								break;
							}

							string grpValue = Document.GetTableField(tableName, tableIndex, grpField, false);

							if (String.IsNullOrEmpty(grpValue))
							{
								grpValue = "1";
								Document.SetTableField(tableName, tableIndex, grpField, grpValue);
							}

							Document.SetTableField(tableName, tableIndex + 1, grpField, grpValue);

                            Document.CopyAllGrpFields(tableName, tableIndex + 1);
						}

						_ReportView._BeforeRebuildActiveCell = -1;
						_ReportView._BeforeRebuildActiveRow = -1;

						View.Rebuild(obj.row);

						// After the rebuild, the report row showing the same field for table row
						// index + 1 is searched for from the button row downward and then focused.
						int row = GetNextTableRow(obj.row, currentFieldName, tableIndex + 1, false);
						if (row == -1)
							break;

						_ReportView.SetCurrControlFocus(row, Cell, true);
					}
					else if (obj.Type == ExtentionObjectType.RemoveTableRow)
					{
						// Removal mirrors CallPageDeleteTableRow. A table with one row first gets
						// a new row so it never ends up empty, focus aims at the previous table
						// row, and group rows are removed together through RemoveTableRows. The
						// focus row is searched again after the rebuild, because report row
						// indexes change. If nothing is found or a first row was added, focus goes
						// by field name and table row, and any exception falls back to that same
						// call.
						if (!obj.draw)
							continue;

						_ReportView.PostReportData();

						UnFocus();
						_ReportView.ClearExtensionObject();

						string tableName = Report.DataRow[obj.row].RowTemplate.Table;
						string fieldName = (Report.DataRow[obj.row].RowTemplate.Cells[Cell] as ReportDBCell).FieldName;
						int index = Report.DataRow[obj.row].TableRowIndex;
						int rowFocus = obj.row;
						bool isGrp, isGrpAutoSetValue;
						string grpField;
						
						Document.GetGrpDetailFieldInfo(fieldName, tableName, out grpField, out isGrp, out isGrpAutoSetValue);

						bool firstRowAdded = false;
						int tableRowCount = Document.GetTableRowCount(tableName);
						if (tableRowCount <= 1)
						{
							Document.AddTableRow(tableName, index);
							firstRowAdded = true;
						}

						if (index != 0)
							rowFocus = GetNextTableRow(obj.row, fieldName, index - 1, true);
						RemoveTableRows(grpField, isGrp, tableRowCount, tableName, index, ref firstRowAdded);

						tableRowCount = Document.GetTableRowCount(tableName);
						if (tableRowCount <= 0)
						{
							Document.AddTableRow(tableName, -1);
							firstRowAdded = true;
						}
						View.Rebuild(rowFocus != -1 ? rowFocus : obj.row);

						if (index != 0)
							rowFocus = GetNextTableRow(obj.row, fieldName, index - 1, true);

						try
						{
							if (rowFocus != -1 && !firstRowAdded)
							{
								_ReportView.SetCurrControlFocus(rowFocus, Cell, true);
							}
							else
							{
								_ReportView.SetCurrentControlFocus(fieldName, index == 0 ? 0 : index - 1);
							}
						}
						catch
						{
							_ReportView.SetCurrentControlFocus(fieldName, index == 0 ? 0 : index - 1);
						}
					}
					else if (obj.Type == ExtentionObjectType.Sort)
					{
						_ReportView.PostReportData();

						_ReportView.ClearExtensionObject();

						string tableName = Report.DataRow[obj.row].RowTemplate.Table;
						string fieldName = (Report.DataRow[obj.row].RowTemplate.Cells[Cell] as ReportDBCell).FieldName;
						int index = Report.DataRow[obj.row].TableRowIndex;

						Document.PerformSortOperation(tableName, fieldName);

						_ReportView._BeforeRebuildActiveCell = Cell;
						_ReportView._BeforeRebuildActiveRow = obj.row;

						View.Rebuild(obj.row);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Creates the remove and add buttons left of the margin for a detail-table row and paints
		/// them onto the page image. Nothing is built when the row has no editable database cell,
		/// and MAIN rows get no buttons. In partial edit mode the buttons are created hidden, with
		/// draw false, so hover and click ignore them. y is the row's top measured from the top
		/// margin.
		/// </summary>
		public void BuildExtensionObject(ReportDataRow rep_data_row, float y)
		{
			_ReportView.ClearExtensionObject();

			ReportRow rRow = rep_data_row.RowTemplate;
			int reportRow;

			if (rRow.Cells != null)
			{
				bool notEmptyRow = false;

				foreach (ReportCell rCell in rRow.Cells)
				{
					ReportDBCell dbCell = rCell as ReportDBCell;
                    if (dbCell != null && !ReportView.FieldNotEditable(dbCell, Report.Document))
						notEmptyRow = true;
				}

				if (!notEmptyRow)
					return;
			}

            // Report row index of the buttons' row: the page's first row plus the row's position
            // on the page. The click handler uses it to find the table and the table row.
            reportRow = Report.PagesFirstRow[rep_data_row.Page - 1] + rep_data_row.PageRow;
			if (rRow.Cells.Count > 0)
			{
				ReportCell rCell = rRow.Cells[0];
                RectangleF rec = new RectangleF(rCell.OffsetX + Report.Shema.Margin.Left, y + Report.Shema.Margin.Top, rCell.Width, rRow.Height);

				bool draw = true;
				if (View.PartialEditMode)
				{
                    draw = false;
				}
				else
				{
					draw = true;
				}

                // Button size: tab_count is 1 for an empty detail table and 2 for a non-empty one.
                // The margin minus the gaps is split between the buttons, or the row height when
                // the margin is too small, and the result is capped at 0.15. With a margin of 0.5
                // and PrDpi 100, two buttons give (0.5 - 0.09) / 2 = 0.205, capped to 0.15.
                int tab_count = 0;
                int tab_row_count = View.Report.Document.GetTableRowCount(rRow.Table);

				float sizeTO = 0;

				if (rRow.Table != "MAIN")
				{
					tab_count++;
                    
					if (tab_row_count > 0)
					{
						tab_count++;
					}
				}

				if (tab_count > 0)
				{
                    sizeTO = (Report.Shema.Margin.Left - (3f + 3f * tab_count) / Report.PrDpi) / (float)tab_count - 0f;
					if(sizeTO < 0)
						sizeTO = rec.Height / (float)tab_count - 3f / Report.PrDpi;
					if(sizeTO > 0.15f) 
						sizeTO = 0.15f;
				}

				if (rRow.Table != "MAIN" && tab_row_count > 0 && !_ReportView._ViewMode)
				{
					ExtentionObject obj = new ExtentionObject { Type = ExtentionObjectType.RemoveTableRow, Text = "-", row = reportRow };
					obj.Width = obj.Height = sizeTO;
					// The remove button sits 3 pixels (3 / PrDpi units) left of the margin, and
					// the add button one more width and 3 more pixels to the left. With margin
					// 0.5, size 0.15 and PrDpi 100, the remove button starts at 0.32 and the add
					// button at 0.14.
					obj.Left = Report.Shema.Margin.Left - obj.Width - 3f / Report.PrDpi;
					obj.Top = rec.Top;
					obj.draw = draw;
					this._ExtentionObjectsList.Add(obj);
				}

				if (rRow.Table != "MAIN" && !_ReportView._ViewMode)
				{
					ExtentionObject obj = new ExtentionObject { Type = ExtentionObjectType.AddTableRow, Text = "+", row = reportRow };
					obj.Width = obj.Height = sizeTO;
					obj.Left = Report.Shema.Margin.Left - 2f * obj.Width - 6f / Report.PrDpi;

					obj.Top = rec.Top;
					obj.draw = draw;
					this._ExtentionObjectsList.Add(obj); 
				}
            }

			// Buttons are painted straight onto the current image; then the view and its children
			// are invalidated and updated at once.
			if (_ExtentionObjectsList.Count > 0)
			{
                ReportDraw.DrawExtensionObjects(PageImage.Image, Report.PrDpi, _ExtentionObjectsList);
			}

			_ReportView.Invalidate(true);
			_ReportView.Update();
		}

		/// <summary>
		/// Finds the row's top below the top margin by adding up the heights of earlier rows on the
		/// same page: rows 0.2 and 0.3 high above it give 0.5. The loop relies on DataRow being
		/// ordered by page and position, and stops at the first row that is neither on an earlier
		/// page nor earlier on this page.
		/// </summary>
		public void BuildExtensionObject(ReportDataRow rep_data_row)
		{
			float sum_height = 0;
			foreach (ReportDataRow obj in Report.DataRow)
			{
				if (rep_data_row.Page > obj.Page)
					continue;
				else if (rep_data_row.Page == obj.Page && rep_data_row.PageRow > obj.PageRow)
					sum_height += obj.Height;
				else
					break;
			}

			if (sum_height >= 0)
			{
				BuildExtensionObject(rep_data_row, sum_height);
			}
		}
 
		/// <summary>
		/// Hides the editor and removes the buttons.
		/// </summary>
		public void ResetVisualMode(bool value)
		{
			UnFocus();
			_ReportView.ClearExtensionObject();
		}

		#region Page Operation
        /// <summary>
        /// Opens the editor's dictionary only when the active cell is a database cell that both the
        /// report rules and the document's row permission allow editing. Needs a valid _ActiveRow.
        /// </summary>
        internal void CallPageActiveCellDictionary()
        {
            if (_ActiveCell < Report.DataRow[_ActiveRow].RowTemplate.Cells.Count)
            {
                ReportDBCell dbcell = Report.DataRow[_ActiveRow].RowTemplate.Cells[_ActiveCell] as ReportDBCell;
                if (dbcell == null)
                    return;

                if (!ReportView.FieldNotEditable(dbcell, Report.Document) && Document.GetTableFieldEditable(dbcell.Table, Report.DataRow[_ActiveRow].TableRowIndex, dbcell.FieldName))
                {
                    _ActiveCtrl.CallDictionary();
                }
            }
        }

        /// <summary>
        /// Inserts a table row after the active one. With keepingNextRow true, as from Ctrl+I,
        /// focus moves to the new row after the rebuild; with false, as from Enter on a last row,
        /// the current cell is handed to the view to refocus. Grp-kind group fields get the table
        /// maximum plus one and always focus the new row. Other group fields copy the current group
        /// value and call FillRowGrpField on the new row.
        /// </summary>
        internal void CallPageAddTableRow(bool keepingNextRow)
        {
            if (Report.DataRow[Row].RowTemplate.Table == "MAIN")
                return;

            if (_ActiveCell < Report.DataRow[_ActiveRow].RowTemplate.Cells.Count)
            {
                _ReportView.PostReportData();

                string tableName = Report.DataRow[_ActiveRow].RowTemplate.Table;
                string fieldName = (Report.DataRow[_ActiveRow].RowTemplate.Cells[_ActiveCell] as ReportDBCell).FieldName;
                int index = Report.DataRow[_ActiveRow].TableRowIndex;

                bool isGrp, isGrpAutoSetValue;
                string grpField;
                Document.GetGrpDetailFieldInfo(fieldName, tableName, out grpField, out isGrp, out isGrpAutoSetValue);
                Document.AddTableRow(tableName, index);

                if (!String.IsNullOrEmpty(grpField))
                {
                    if (isGrp)
                    {
                        long maxVal = (long)Document.GetMaxTableValue(tableName, grpField);
                        Document.SetTableField(tableName, index + 1, grpField, (maxVal + 1).ToString());
                        _ReportView._BeforeRebuildActiveCell = -1;
                        _ReportView._BeforeRebuildActiveRow = -1;
                        View.Rebuild(Row);

                        int row_focus = GetNextTableRow(Row, fieldName, index + 1, false);
                        if (row_focus != -1)
                        {
                            _ReportView.SetCurrControlFocus(row_focus, Cell, true);
                        }

                        return;
                    }

                    Document.SetTableField(tableName, index + 1, grpField, Document.GetTableField(tableName, index, grpField, false));

                    Document.FillRowGrpField(tableName, index + 1);
                }

                if (keepingNextRow)
                {
                    _ReportView._BeforeRebuildActiveCell = -1;
                    _ReportView._BeforeRebuildActiveRow = -1;
                    View.Rebuild(Row);

                    int row = GetNextTableRow(Row, fieldName, index + 1, false);
                    if (row != -1)
                    {
                        _ReportView.SetCurrControlFocus(row, Cell, true);
                    }
                }
                else
                {
                    _ReportView._BeforeRebuildActiveCell = Cell;
                    _ReportView._BeforeRebuildActiveRow = Row;
                    View.Rebuild(Row);
                }
            }
        }

        /// <summary>
        /// Deletes the active table row, or its whole group, and keeps at least one row in the
        /// table. It follows the same steps as the remove button in PageImage_MouseClick, and also
        /// resets the view's saved focus position before rebuilding.
        /// </summary>
        internal void CallPageDeleteTableRow()
        {
            if (Report.DataRow[Row].RowTemplate.Table == "MAIN")
                return;

            if (_ActiveCell < Report.DataRow[_ActiveRow].RowTemplate.Cells.Count)
            {
                _ReportView.PostReportData();
                UnFocus();
                _ReportView.ClearExtensionObject();

                string tableName = Report.DataRow[_ActiveRow].RowTemplate.Table;
                string fieldName = (Report.DataRow[_ActiveRow].RowTemplate.Cells[_ActiveCell] as ReportDBCell).FieldName;
                int index = Report.DataRow[_ActiveRow].TableRowIndex;
                int rowFocus = Row;
                bool isGrp, isGrpAutoSetValue;
                string grpField;

                Document.GetGrpDetailFieldInfo(fieldName, tableName, out grpField, out isGrp, out isGrpAutoSetValue);
                bool firstRowAdded = false;

                int tableRowCount = Document.GetTableRowCount(tableName);
                if (tableRowCount <= 1)
                {
                    Document.AddTableRow(tableName, index);
                    firstRowAdded = true;
                }

                if (index != 0)
                    rowFocus = GetNextTableRow(Row, fieldName, index - 1, true);
                RemoveTableRows(grpField, isGrp, tableRowCount, tableName, index, ref firstRowAdded);

                tableRowCount = Document.GetTableRowCount(tableName);
                if (tableRowCount <= 0)
                {
                    Document.AddTableRow(tableName, -1);
                    firstRowAdded = true;
                }
                _ReportView._BeforeRebuildActiveCell = -1;
                _ReportView._BeforeRebuildActiveRow = -1;
                View.Rebuild(rowFocus != -1 ? rowFocus : Row);

                if (index != 0)
                    rowFocus = GetNextTableRow(Row, fieldName, index - 1, true);

                try
                {
                    if (rowFocus != -1 && !firstRowAdded)
                    {
                        _ReportView.SetCurrControlFocus(rowFocus, Cell, true);
                    }
                    else
                    {
                        _ReportView.SetCurrentControlFocus(fieldName, index == 0 ? 0 : index - 1);
                    }
                }
                catch
                {
                    _ReportView.SetCurrentControlFocus(fieldName, index == 0 ? 0 : index - 1);
                }
            }
        }

        /// <summary>
        /// Removes one table row, or, for a grp-kind group field in a table of more than one row,
        /// every row that shares the current row's group id. If that group covers the whole table,
        /// a row with id + 1 is inserted after the current one first, so the table keeps a row, and
        /// the list is fetched again. Indices are sorted and removed from the highest down so that
        /// earlier ones stay valid: [2, 5, 7] goes as 7, 5, 2. An empty group value counts as id 0.
        /// </summary>
        private void RemoveTableRows(string grpFieldName, bool isGrpField, int tableRowCount, string table_name, int table_index, ref bool firstRowAdded)
        {
            if ((!String.IsNullOrEmpty(grpFieldName)) && isGrpField && tableRowCount > 1)
            {
                string grpValue = Document.GetTableField(table_name, table_index, grpFieldName, false);
                long id = 0;
                if (!String.IsNullOrEmpty(grpValue))
                {
                    id = Convert.ToInt64(grpValue);
                }

                List<int> indexList = ReportBuilder.GetGrpDetailRowIndexList(Document, table_name, grpFieldName, id);

                if (indexList.Count == Document.GetTableRowCount(table_name) && indexList.Count != 1)
                {
                    Document.AddTableRow(table_name, table_index);
                    Document.SetTableField(table_name, table_index + 1, grpFieldName, (id + 1).ToString());
                    firstRowAdded = true;
                    indexList = ReportBuilder.GetGrpDetailRowIndexList(Document, table_name, grpFieldName, id);
                }

                indexList.Sort();

                for (int i = indexList.Count - 1; i >= 0; i--)
                {
                    Document.RemoveTableRow(table_name, indexList[i]);
                }
            }
            else
            {
                Document.RemoveTableRow(table_name, table_index);
            }
        }

        /// <summary>
        /// Copies the active table row and rebuilds at the active report row, keeping the active
        /// cell for the view, then focuses the field by name.
        /// </summary>
        internal void CallPageDublicateTableRow()
        {
            int index = Report.DataRow[_ActiveRow].TableRowIndex;
            string tableName = Report.DataRow[_ActiveRow].RowTemplate.Table;
            string cellName = (Report.DataRow[_ActiveRow].RowTemplate.Cells[_ActiveCell] as ReportDBCell).FieldName;
            
            if (tableName == "MAIN") 
                return;
        
            _ReportView._BeforeRebuildActiveCell = Cell;
            _ReportView._BeforeRebuildActiveRow = Row;

            Document.CopyTableRow(tableName, index);
            View.Rebuild(_ReportView._BeforeRebuildActiveRow);

            _ReportView.SetCurrentControlFocus(cellName, index + 2);
        }

        /// <summary>
        /// Searches report rows from curr_row_index downward, or upward when is_up is set, for the
        /// first row that shows table row table_row_index and has a database cell for field_name.
        /// Cell names are trimmed before the comparison, and the start index is clamped into range.
        /// Returns the report row index, or -1.
        /// </summary>
        internal int GetNextTableRow(int curr_row_index, string field_name, int table_row_index, bool is_up)
        {
            int fInd = -1;

            bool exit_for = false;
            if (!is_up)
            {
                if (curr_row_index < 0)
                    curr_row_index = 0;
                for (int i = curr_row_index; i < Report.DataRow.Count; i++)
                {
                    ReportDataRow row = Report.DataRow[i];
                    ReportRow repRow = row.RowTemplate;

                    for (int j = 0; j < repRow.Cells.Count; j++)
                    {
                        ReportDBCell itemCell = repRow.Cells[j] as ReportDBCell;
                        if (itemCell != null && itemCell.FieldName.Trim() == field_name && row.TableRowIndex == table_row_index)
                        {
                            fInd = i;
                            exit_for = true;
                            break;
                        }
                    }

                    if (exit_for)
                    {
                        break;
                    }
                }
            }
            else
            {
                if (curr_row_index >= Report.DataRow.Count)
                    curr_row_index = Report.DataRow.Count - 1;
                for (int i = curr_row_index; i >= 0; i--)
                {
                    ReportDataRow row = Report.DataRow[i];
                    ReportRow repRow = row.RowTemplate;

                    for (int j = 0; j < repRow.Cells.Count; j++)
                    {
                        ReportDBCell itemCell = repRow.Cells[j] as ReportDBCell;
                        if (itemCell != null && itemCell.FieldName.Trim() == field_name && row.TableRowIndex == table_row_index)
                        {
                            fInd = i;
                            exit_for = true;
                            break;
                        }
                    }

                    if (exit_for)
                    {
                        break;
                    }
                }
            }
            return fInd;
        }

        /// <summary>
        /// Parses the stored date with the application culture and reformats it: DateFormatData 2
        /// gives 'dd MMMM yyyy' with the month name, 4 gives 'dd.MM.yy', and any other value keeps
        /// the stored text. A non-empty CustomDateFormat is converted by ReportShema and takes
        /// priority over both. Convert.ToDateTime throws FormatException on text it cannot parse.
        /// </summary>
        private static string GetStringDateValue(FieldInfo fInfo, string value, ReportDBCell dBCell)
        {
            string valueTmp = value;
            DateTime dtmp = Convert.ToDateTime(value, MELVILIAEnvironment.AppCulture); 

            if (dBCell.DateFormatData == 2)
            {
                valueTmp = dtmp.ToString("dd MMMM yyyy", MELVILIAEnvironment.AppCulture);
            }
            else if (dBCell.DateFormatData == 4)
            {
                valueTmp = dtmp.ToString("dd.MM.yy", MELVILIAEnvironment.AppCulture);
            }

            if (!String.IsNullOrEmpty(fInfo.CustomDateFormat))
            {
                valueTmp = dtmp.ToString(ReportShema.ConvertFromCDateFormat(fInfo.CustomDateFormat), MELVILIAEnvironment.AppCulture);
            }

            return valueTmp;
        }

		/// <summary>
		/// Calls PostReportData and removes the buttons, then sorts the active table by the active
		/// field and rebuilds, handing the active cell to the view to refocus. Needs an active
		/// database cell.
		/// </summary>
		internal void CallPageSortTableRows()
		{
			_ReportView.PostReportData();
			_ReportView.ClearExtensionObject();

			string tableName = Report.DataRow[Row].RowTemplate.Table;
			string fieldName = (Report.DataRow[Row].RowTemplate.Cells[Cell] as ReportDBCell).FieldName;

			Document.PerformSortOperation(tableName, fieldName);

			_ReportView._BeforeRebuildActiveCell = Cell;
			_ReportView._BeforeRebuildActiveRow = Row;

			View.Rebuild(Row);
		}

        /// <summary>
        /// Copies the active table row and focuses the same field in the copy at table row index +
        /// 1. CallPageDublicateTableRow differs: it keeps the active cell for the view and focuses
        /// by field name.
        /// </summary>
        internal void CallCopyTableRow()
        {
            if (Report.DataRow[Row].RowTemplate.Table == "MAIN")
                return;

            if (_ActiveCell < Report.DataRow[_ActiveRow].RowTemplate.Cells.Count)
            {
                _ReportView.PostReportData();

                string tableName = Report.DataRow[_ActiveRow].RowTemplate.Table;
                string fieldName = (Report.DataRow[_ActiveRow].RowTemplate.Cells[_ActiveCell] as ReportDBCell).FieldName;
                int index = Report.DataRow[_ActiveRow].TableRowIndex;

                Document.CopyTableRow(tableName, index);

                _ReportView._BeforeRebuildActiveCell = -1;
                _ReportView._BeforeRebuildActiveRow = -1;
                View.Rebuild(Row);

                int row = GetNextTableRow(Row, fieldName, index + 1, false);
                if (row != -1)
                {
                    _ReportView.SetCurrControlFocus(row, Cell, true);
                }
            }
        }

		/// <summary>
		/// Saves the editor's value unless CheckValue is set, then clears HasChanged. Because
		/// SetData writes only changed values, the same text is not written again when the editor
		/// later loses focus. Any rebuild SetData asks for is not performed here.
		/// </summary>
		internal void PrepareSavePageOperation()
		{
			if (_ActiveCtrl != null && Row != -1 && Cell != -1)
			{
				if(!String.IsNullOrEmpty(_ActiveCtrl.CheckValue))
					return;

				bool needResize;
				SetData(_ActiveCtrl, out needResize);
				_ActiveCtrl.HasChanged = false;
			}
		}

		/// <summary>
		/// Drops the cached bitmap so the next Draw renders a new one from scratch. The image is
		/// disposed before the PictureBox reference is cleared.
		/// </summary>
		internal void DeleteImage()
		{
			NeedRedraw = true;
			if (PageImage.Image != null)
			{
				PageImage.Image.Dispose();
				PageImage.Image = null;
			}
		}

		#endregion

		/// <summary>
		/// Plain mouse-wheel messages go to the view and are not passed on, so the wheel scrolls
		/// the report rather than this page. With any modifier key held, the message takes the
		/// default path.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			const int WM_MOUSEWHEEL = 0x020A;
			if (m.Msg == WM_MOUSEWHEEL)
			{
				if (ModifierKeys == Keys.None)
				{
					ReportView view = _ReportView;
					if (view != null)
					{
						view.RunMouseWheel(m);
					}
					return;
				}
			}
			base.WndProc (ref m);
		}
		#region OverRide DictionaryBehavior
		
		/// <summary>
		/// Prepares a dictionary request for the active cell. The filter is cleared before the
		/// document's CallBeforeSpr hook, which may set it, and multi-select follows the field's
		/// info. Every DocDicData item with a table name then gets its current value, from the main
		/// fields for MAIN and from table row item.Line otherwise. Needs a valid _ActiveRow and
		/// _ActiveCell.
		/// </summary>
		internal void BeforeSpr(object sender, ShowDictionaryEventArgs arg)
		{
			if (Report == null)
				return;
            
			int row = Report.DataRow[_ActiveRow].TableRowIndex;

			ReportDBCell dBCell = Report.DataRow[_ActiveRow].RowTemplate.Cells[_ActiveCell] as ReportDBCell;

			if (dBCell != null)
			{
				arg.Filter = String.Empty;
				Document.CallBeforeSpr(arg, dBCell.Table, dBCell.FieldName, row);

                arg.IsDicMultiSelect = Document.GetFieldInfo(dBCell.FieldName, false).IsDicMultiSelect;
			}

			for (int i = 0; i < arg.DicDocData.Count; i++)
			{
				DocDicData item = arg.DicDocData[i];
				if (!String.IsNullOrEmpty(item.Table))
				{
					if (item.Table != "MAIN")
					{
						item.Value = Document.GetTableField(item.Table, item.Line, item.FieldName, false);
					}
					else
					{
						item.Value = Document.GetField(item.FieldName, false);
					}
				}
			}

			arg.IsDicInited = true;
		}
		#endregion

        /// <summary>
        /// Drops the operation subscriber and detaches the four editor handlers added in the
        /// constructor.
        /// </summary>
        internal void ClearAllEvents()
        {
            Delegate.RemoveAll(_PageOperationEnabledEvent, _PageOperationEnabledEvent);
            _PageOperationEnabledEvent = null;

            Ctrl2.Enter -= new EventHandler(Ctrl_Enter);
            Ctrl2.Leave -= new EventHandler(Ctrl_Leave);
            Ctrl2.KeyDown -= new KeyEventHandler(Ctrl_KeyDown);
            Ctrl2.MouseClick -= new MouseEventHandler(Ctrl2_MouseClick);
        }

        /// <summary>
        /// Forgets the active cell without touching the editor or the document. SetData,
        /// ShowToolTip and the Enter row logic treat -1 as no cell.
        /// </summary>
        internal void ReSetActiveCell()
        {
            _ActiveRow = -1;
            _ActiveCell = -1;
        }

        /// <summary>
        /// Single write path for editor values. The view's changing handler may cancel the write or
        /// substitute another value. For detail tables with a grp-kind group field, the value is
        /// also passed to SetTableFieldForGrp with the row's group id. The value that SetTableField
        /// returns is what the changed handler receives. For a field the document lacks, nothing is
        /// written, but the changed handler still runs.
        /// </summary>
        private void SetDocTableField(string table, int rowIndex, string fieldName, string fieldVal)
        {
            if (_ReportView._DocFieldChangingEventHandler != null)
            {
                DocFieldChangingEventArgs arg = new DocFieldChangingEventArgs(fieldName, table, rowIndex, fieldVal);
                _ReportView._DocFieldChangingEventHandler(null, arg);

                if (arg.CanceleChange)
                {
                    return;
                }

                if (String.CompareOrdinal(fieldVal, arg.DocFieldVal) != 0)
                {
                    fieldVal = arg.DocFieldVal;
                }
            }


            if (Document.FieldExists(table, fieldName))
            {
                if (String.CompareOrdinal(table, "MAIN") != 0)
                {
                    string grpField;
                    bool isGrp, isGrpAutoSetValue;

                    Document.GetGrpDetailFieldInfo(fieldName, table, out grpField, out isGrp, out isGrpAutoSetValue);
                    if ((!String.IsNullOrEmpty(grpField)) && isGrp)
                    {
                        string grpValue = Document.GetTableField(table, rowIndex, grpField, false);
                        if (!String.IsNullOrEmpty(grpValue))
                        {
                            long id = Convert.ToInt64(grpValue);
                            Document.SetTableFieldForGrp(table, id, fieldName, fieldVal);
                        }
                    }
                }

                fieldVal = Document.SetTableField(table, rowIndex, fieldName, fieldVal);
            }

            if (_ReportView._DocFieldChangedEventHandler != null)
            {
                DocFieldChangedEventArgs arg = new DocFieldChangedEventArgs(fieldName, table, rowIndex, fieldVal);
                _ReportView._DocFieldChangedEventHandler(null, arg);
            }
        }

        /// <summary>
        /// Stretches the picture over the whole client area. With SizeMode StretchImage the page
        /// bitmap scales with the control, which is why the hit tests divide by the picture size.
        /// </summary>
        private void PageView_SizeChanged(object sender, EventArgs e)
        {
            Rectangle newRectangle = ClientRectangle;
            PageImage.Left = 0;
            PageImage.Width = newRectangle.Width;
            PageImage.Top = newRectangle.Top;
            PageImage.Height = newRectangle.Height;
        }

        /// <summary>
        /// Document-code lists that DrawCell and PdfDrawCell use to choose special formatting.
        /// </summary>
        private static bool IsTab6Contribution1(string char_code)
        {
            return char_code == "J0510106" || char_code == "F0510106" ||
                   char_code == "J0510107" || char_code == "F0510107" ||
                   char_code == "J0510108" || char_code == "F0510108" ||
                   char_code == "J0510110" || char_code == "F0510110";
        }

        private static bool IsTab6ContributionPDF(string char_code)
        {
            return char_code == "J0510110" || char_code == "F0510110";
        }

        private static bool IsTab6Contribution4(string char_code)
        {
            return char_code == "E0406C01" ||
                   char_code == "E0406D01" ||
                   char_code == "E0406F01" ||
                   char_code == "E0406G01" ||
                   char_code == "E0406H01" ||
                   char_code == "E0406I01";
        }

        /// <summary>
        /// Shares J0510110 and F0510110 with IsTab6ContributionPDF.
        /// </summary>
        private static bool IsTab6Contribution4ST(string char_code)
        {
            return char_code == "J3040612" ||
                   char_code == "F3040612" ||
                   char_code == "J3040613" ||
                   char_code == "F3040613" ||
                   char_code == "J0510110" || char_code == "F0510110";
        }

        private static bool IsTab8Contribution4(string char_code)
        {
            return char_code == "E0408D01" ||
                   char_code == "E0408F01" ||
                   char_code == "E0408G01" ||
                   char_code == "E0408H01" ||
                   char_code == "E0408I01";
        }

        /// <summary>
        /// Includes every IsTab6Contribution4 and IsTab8Contribution4 code.
        /// </summary>
        private static bool IsFormContribution4(string char_code)
        {
            return IsTab6Contribution4(char_code) || IsTab8Contribution4(char_code) ||
                   char_code == "P0400B01" || char_code == "P0401B01" ||
                   char_code == "P0402B01" || char_code == "P0403B01" ||
                   char_code == "P0404B01" || char_code == "P0405B01" ||
                   char_code == "P0406B01" || char_code == "P0407B01" ||
                   char_code == "P0408B01" || char_code == "P0409B01" ||
                   char_code == "P0410B01" ||
                   char_code == "E0400C01" || char_code == "E0401C01" ||
                   char_code == "E0402C01" || char_code == "E0403C01" ||
                   char_code == "E0404C01" || char_code == "E0405C01" ||
                   char_code == "E0407C01" || char_code == "E0408C01" ||
                   char_code == "E0409C01" ||
                   char_code == "E0400D01" || char_code == "E0401D01" ||
                   char_code == "E0401E01" || char_code == "E0402D01" ||
                   char_code == "E0402E01" || char_code == "E0403D01" ||
                   char_code == "E0404D01" || char_code == "E0405D01" ||
                   char_code == "E0407D01" || char_code == "E0409D01" ||
                   char_code == "E0400F01" || char_code == "E0401F01" ||
                   char_code == "E0402F01" || char_code == "E0403F01" ||
                   char_code == "E0404F01" || char_code == "E0405F01" ||
                   char_code == "E0407F01" || char_code == "E0409F01" ||
                   char_code == "E0400G01" || char_code == "E0401G01" ||
                   char_code == "E0402G01" || char_code == "E0403G01" ||
                   char_code == "E0404G01" || char_code == "E0405G01" ||
                   char_code == "E0407G01" || char_code == "E0409G01" ||
                   char_code == "E0400H01" || char_code == "E0401H01" ||
                   char_code == "E0402H01" || char_code == "E0403H01" ||
                   char_code == "E0404H01" || char_code == "E0405H01" ||
                   char_code == "E0407H01" || char_code == "E0409H01" ||
                   char_code == "E0400I01" || char_code == "E0401I01" ||
                   char_code == "E0402I01" || char_code == "E0403I01" ||
                   char_code == "E0404I01" || char_code == "E0405I01" ||
                   char_code == "E0407I01" || char_code == "E0409I01" ||
                   char_code == "F3000408" || char_code == "J3000408" ||
                   char_code == "J3040108" || char_code == "F3040108" ||
                   char_code == "J3040208" || char_code == "F3040208" ||
                   char_code == "J3040308" || char_code == "F3040308" ||
                   char_code == "J3040408" || char_code == "F3040408" ||
                   char_code == "J3040508" || char_code == "F3040508" ||
                   char_code == "J3040708" || char_code == "F3040708" ||
                   char_code == "J3040908" || char_code == "F3040908";
        }

        private static bool IsFormContribution8(string char_code)
        {
            return char_code == "P0800B01" || char_code == "P0801B01";
        }

        /// <summary>
        /// Forms whose PAGE_SUM fields are summed per page; includes every IsFormContribution4 and
        /// IsFormContribution8 code.
        /// </summary>
        private static bool IsTELDANEXForm(string char_code)
        {
            return IsFormContribution4(char_code) ||
                   char_code == "P0500B01" ||
                   char_code == "P0501B01" ||
                   char_code == "P0502B01" ||
                   char_code == "P0503B01" ||
                   char_code == "P0504B01" ||
                   char_code == "P0505B01" ||
                   char_code == "P0600B01" ||
                   char_code == "P0601B01" ||
                   IsFormContribution8(char_code) ||
                   char_code == "E0700H01" || char_code == "E0701H01" ||
                   char_code == "E0700F01" || char_code == "E0701F01" ||
                   char_code == "E0701E01" ||
                   char_code == "E0700D01" || char_code == "E0701D01" ||
                   char_code == "E0500D01" || char_code == "E0501D01" ||
                   char_code == "E0502D01" || char_code == "E0503D01" ||
                   char_code == "E0504D01" || char_code == "E0505D01" ||
                   char_code == "E0506D01" ||
                   char_code == "E0500F01" || char_code == "E0501F01" ||
                   char_code == "E0502F01" || char_code == "E0503F01" ||
                   char_code == "E0506F01" ||
                   char_code == "E0500H01" || char_code == "E0501H01" ||
                   char_code == "E0502H01" || char_code == "E0503H01" ||
                   char_code == "E0506H01" ||
                   char_code == "E0600D01" || char_code == "E0601D01" ||
                   char_code == "E0602D01" || char_code == "E0603D01" ||
                   char_code == "E0600F01" || char_code == "E0601F01" ||
                   char_code == "E0602F01" || char_code == "E0603F01" ||
                   char_code == "E0604F01" ||
                   char_code == "E0600G01" || char_code == "E0601G01" ||
                   char_code == "E0602G01" || char_code == "E0603G01" ||
                   char_code == "E0604G01" ||
                   char_code == "E0600H01" || char_code == "E0601H01" ||
                   char_code == "E0603H01" || char_code == "E0604H01";
        }

        /// <summary>
        /// Disposes the designer container; child controls are disposed by the base class.
        /// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.PageImage = new System.Windows.Forms.PictureBox();
            this.Ctrl2 = new InputControl();

            ((System.ComponentModel.ISupportInitialize)(this.PageImage)).BeginInit();
            this.SuspendLayout();

            //
            // PageImage
            //
            this.PageImage.Location = new System.Drawing.Point(80, 0);
            this.PageImage.Name = "PageImage";
            this.PageImage.Size = new System.Drawing.Size(196, 194);
            this.PageImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PageImage.TabIndex = 0;
            this.PageImage.TabStop = false;
            this.PageImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PageImage_MouseClick);
            this.PageImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PageImage_MouseMove);

            //
            // Ctrl2
            //
            this.Ctrl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Ctrl2.BackColor = System.Drawing.SystemColors.Control;
            this.Ctrl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.Ctrl2.Format = stringFormat1;
            this.Ctrl2.Info = null;
            this.Ctrl2.Location = new System.Drawing.Point(2, 56);
            this.Ctrl2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Ctrl2.Name = "Ctrl2";
            this.Ctrl2.ReadOnly = false;
            this.Ctrl2.Size = new System.Drawing.Size(266, 13);
            this.Ctrl2.TabIndex = 2;
            this.Ctrl2.Value = null;
            this.Ctrl2.Visible = false;

            //
            //PageView
            //   
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Ctrl2);
            this.Controls.Add(this.PageImage);
            this.Name = "PageView";
            this.Size = new System.Drawing.Size(276, 194);
            this.SizeChanged += new System.EventHandler(this.PageView_SizeChanged);

            ((System.ComponentModel.ISupportInitialize)(this.PageImage)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
