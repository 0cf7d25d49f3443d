/*
 * A Windows Forms control that stacks a report's pages vertically in a fill-docked panel, scrolls
 * them with two Infragistics scroll bars and draws only the pages that cross the visible window.
 * InitReportPages and Rebuild fill the page collection and a table of each page's top offset,
 * ConfigureScrollBar turns that table into scroll ranges, and SetNewScrollPosition clamps a
 * position, asks CalcScrollRegion which pages are in view, parks the others off screen and draws
 * and places the visible ones. Keyboard navigation walks the report's data rows and cells to move
 * input focus between editable database cells, honouring view mode and the partial-edit field
 * list. The same page views are drawn to a Graphics, a bitmap or a SkiaSharp PDF, and static
 * helpers format numeric values and search or prune the document's error list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using MELVILIA.Common;
using MELVILIA.Report.Document;
using System.Globalization;
using System.IO;
using Infragistics.Win.UltraWinScrollBar;
using System.Data;
using SkiaSharp;

namespace MELVILIA.Report.Control
{
    /// <summary>
    /// The view owns the page collection and the page-top table, both created with a back reference
    /// to this control, and shares state such as the active page, the highlighted row and the
    /// rebuild flags with the page views through internal members. Page views raise Enter and
    /// MouseClick into page_Enter and page_MouseClick, which ClearAllEvents detaches again.
    /// </summary>
    public class ReportView : UserControl
    {
        /// <summary>
        /// InitializeComponent has to run first because it creates the two scroll bars that the
        /// following lines bring to the front.
        /// </summary>
        public ReportView()
        {
            InitializeComponent();
            _DocContainer = new Panel();
            _DocContainer.Parent = this;
            _DocContainer.Dock = DockStyle.Fill;
            // The right info panel docks right at 200 pixels but starts hidden; ConfigureScrollBar
            // only widens the horizontal range by the vertical bar width while it stays hidden.
            _RightInfo = new Panel();
            _RightInfo.Parent = this;
            _RightInfo.Dock = DockStyle.Right;
            _RightInfo.Width = 200;
            _RightInfo.Visible = false;
            // Z-order matters here: the document panel goes above the info panel and both scroll
            // bars then go above the document panel, so the bars stay visible over the pages.
            _DocContainer.BringToFront();
            vScrollBar.BringToFront();
            hScrollBar.BringToFront();
            // The corner panel gets no parent here; ConfigureScrollBar attaches it only while both
            // bars are visible, to fill the square between their ends.
            _ScrollCornerPanel = new Panel();
            _ScrollCornerPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Both wrappers receive this view so they can reach the report when they compute page
            // sizes and counts.
            _Pages = new PageViewCollWrapper(this);
            _PageTopLocList = new PageViewTopLocListWrapper(this);
        }

        /// <summary>
        /// Activates the first page only when nothing has been activated yet; with an empty page
        /// collection the active page stays null, which the Call methods and PostReportData treat
        /// as a no-op.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_ActivePage == null)
            {
                if (_Pages != null && _Pages.Count > 0)
                {
                    _ActivePage = _Pages[0].PageView;
                    _ActivePage.PageActiveCtrl.Focus();
                }
            }
        }

        /// <summary>
        /// Set by OnLoad and page_Enter; null until a page has been entered or the control has
        /// loaded with at least one page.
        /// </summary>
        public PageView ActivePage
        {
            get { return _ActivePage; }
        }

        #region Part edit

        /// <summary>
        /// True between SetDocPartialEditMode or SetDocPartialEditModeWithRDCells and
        /// ReSetDocPartialEditMode; while it is true, every focus helper skips database cells whose
        /// field name is not in PartialEditedFieldsList.
        /// </summary>
        public bool PartialEditMode
        {
            get { return _PartialEditMode; }
        }

        internal List<string> PartialEditedFieldsList
        {
            get { return _PartialEditedFieldsList; }
        }

        List<string> _PartialEditedFieldsList = new List<string>();

        /// <summary>
        /// Returns a sorted copy that is rebuilt lazily: the flag is cleared by every method here
        /// that changes the field list, and the first read afterwards copies and sorts it. For a
        /// list of B then A, the first read yields A, B and later reads reuse that copy until
        /// another field is added. Code that adds to PartialEditedFieldsList directly through the
        /// internal getter must also clear the flag, or the copy keeps its old contents.
        /// </summary>
        public List<string> SortedPartialEditFields
        {
            get
            {
                if (!_PartialEditFieldsSorted)
                {
                    _PartialEditFieldsSorted = true;
                    _SortedPartialEditFields.Clear();
                    _SortedPartialEditFields.AddRange(_PartialEditedFieldsList);
                    _SortedPartialEditFields.Sort();
                }
                return _SortedPartialEditFields;
            }
        }
        /// <summary>
        /// Starts true because both lists start empty, so the empty copy is already in sync.
        /// </summary>
        private bool _PartialEditFieldsSorted = true;
        private List<string> _SortedPartialEditFields = new List<string>();

        #endregion

        #region properties

        /// <summary>
        /// Forwards to the current report; with no report it reads as 0 and a write is dropped.
        /// Browsable(false) keeps it out of the designer property grid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int UmDigit
        {
            get
            {
                if (this.Report == null)
                {
                    return 0;
                }
                return this.Report.UmDigit;
            }
            set
            {
                if (this.Report == null)
                {
                    return;
                }
                this.Report.UmDigit = value;
            }
        }

        /// <summary>
        /// PageMargin.Top is the first page's top offset, Top plus Bottom is the gap between pages,
        /// Left is the smallest horizontal offset and Left plus Right is added to the scroll width.
        /// A change only takes effect when InitReportPages, RedrawReportWithZoom or Rebuild next
        /// recompute the page tops.
        /// </summary>
        public Padding PageMargin
        {
            get { return _PageMargin; }
            set { _PageMargin = value ; }
        }
        public Padding _PageMargin = new Padding(20,20,20,20);

        /// <summary>
        /// Only stored here; nothing in this class reads it.
        /// </summary>
        public bool AllowNegativeValue
        {
            get { return _AllowNegativeValue; }
            set { _AllowNegativeValue = value; }
        }
        private bool _AllowNegativeValue = true;

        /// <summary>
        /// The value is kept on the view as well as pushed into the current report, so the Report
        /// setter can copy it into every report assigned later.
        /// </summary>
        public bool IncludeFloatSep
        {
            get { return _IncludeFloatSep; }
            set
            {
                _IncludeFloatSep = value;
                if (this.Report != null)
                {
                    this.Report.includeFloatSep = _IncludeFloatSep;
                }
            }
        }
        private bool _IncludeFloatSep = true;

        /// <summary>
        /// Lets callers give the view's setting to a report that has not been assigned to this
        /// view.
        /// </summary>
        protected void SetIncludeFloatSepParam(Report report)
        {
            report.includeFloatSep = this._IncludeFloatSep;
        }

        /// <summary>
        /// Tries a per-field null text from the document first, with the table name upper-cased and
        /// trimmed, and falls back to the report-wide null text when the document returns null.
        /// Report must not be null.
        /// </summary>
        public string GetNullFormatedValue(string table, String fieldName)
        {
            string retVal = this.Report.Document.GetNullFormattedValue(table.ToUpper().Trim(), fieldName);
            if (retVal == null)
            {
                retVal = this.Report.NullFormatedValue;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the given formatted text unchanged unless it is null, in which case the report's
        /// null text is used.
        /// </summary>
        public string GetNullFormatedValue(string fldFormatedValue)
        {
            if( fldFormatedValue == null )
            {
                return this.Report.NullFormatedValue;
            }
            return fldFormatedValue;
        }

        /// <summary>
        /// Static form of the method above for callers that hold a report but no view.
        /// </summary>
        public static string GetNullFormatedValue(Report report,string fldFormatedValue)
        {
            if (fldFormatedValue == null)
            {
                return report.NullFormatedValue;
            }
            return fldFormatedValue;
        }
        /// <summary>
        /// Same null fallback as GetNullFormatedValue, but with the report's all-null text.
        /// </summary>
        public string GetAllNullFormatedValue(string fldFormatedValue)
        {
            if (fldFormatedValue == null)
            {
                return this.Report.AllNullFormatedValue;
            }
            return fldFormatedValue;
        }
        public static string GetAllNullFormatedValue(Report report,string fldFormatedValue)
        {
            if (fldFormatedValue == null)
            {
                return report.AllNullFormatedValue;
            }
            return fldFormatedValue;
        }

        /// <summary>
        /// Without a report the getter returns a fixed dash text and the setter does nothing, so a
        /// value set before a report is assigned is lost.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string NullFormatedValue
        {
            get
            {
                if (this.Report == null)
                {
                    return " -";
                }
                return this.Report.NullFormatedValue;
            }
            set
            {
                if (this.Report == null)
                {
                    return;
                }
                this.Report.NullFormatedValue = value;
            }
        }
        /// <summary>
        /// Same pattern as NullFormatedValue, with an empty string when there is no report.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string AllNullFormatedValue
        {
            get
            {
                if (this.Report == null)
                {
                    return string.Empty;
                }
                return this.Report.AllNullFormatedValue;
            }
            set
            {
                if (this.Report == null)
                {
                    return;
                }
                this.Report.AllNullFormatedValue = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool UserShortCurrencyFormat
        {
            get
            {
                if (this.Report == null)
                {
                    return false;
                }
                return this.Report.UserShortCurrencyFormat;
            }
            set
            {
                if (this.Report == null)
                {
                    return;
                }
                this.Report.UserShortCurrencyFormat = value;
            }
        }

        /// <summary>
        /// Assigning null clears the reference without touching the pages; assigning the same
        /// instance does nothing. A new instance only receives the view's IncludeFloatSep value;
        /// the pages are not rebuilt until ViewReport or Rebuild runs.
        /// </summary>
        public Report Report
        {
            get
            {
                return _Report;
            }
            set
            {
                if (value == null)
                {
                    _Report = null;
                    return;
                }
                if (_Report != value)
                {
                    _Report = value;

                    if (_Report.includeFloatSep != _IncludeFloatSep)
                    {
                        _Report.includeFloatSep = _IncludeFloatSep;
                    }
                }
            }
        }

        /// <summary>
        /// The getter casts the stored brush to SolidBrush, so anything assigned directly to this
        /// public field must be a SolidBrush. Without a brush the colour reads as the pale yellow
        /// 255, 255, 192.
        /// </summary>
        public Brush _DBCellBrush;
        public Color DBCellBrush
        {
            get
            {
                if (_DBCellBrush != null)
                {
                    return (_DBCellBrush as SolidBrush).Color;
                }
                return Color.FromArgb(255, 255, 192);
            }
            set
            {
                // A new brush is created on every set and handed to each page that currently has a
                // view; the pages themselves redraw when SetHighlightField or a scroll draws them.
                _DBCellBrush = new SolidBrush(value);

                //redraw pages
                foreach (PageContainer page in _Pages)
                {
                    if (page.HasPageView)
                    {
                        page.PageView.DBCellBrush = _DBCellBrush;
                    }
                }
            }
        }

        /// <summary>
        /// Only InitToolTip reads this colour, as the background of an error tooltip; unlike
        /// DBCellBrush it is not pushed into the pages.
        /// </summary>
        public Brush _DBEErrorCellBrush;
        public Color DBErrorCellBrush
        {
            get
            {
                if (_DBEErrorCellBrush != null)
                {
                    return (_DBEErrorCellBrush as SolidBrush).Color;
                }
                return Color.FromArgb(255, 255, 192);
            }
            set
            {
                _DBEErrorCellBrush = new SolidBrush(value);
            }
        }

        /// <summary>
        /// Internal so page views can read the flag directly without going through the setter and
        /// its redraw.
        /// </summary>
        internal bool _ViewMode = false;
        public bool ViewMode
        {
            get
            {
                return _ViewMode;
            }
            set
            {
                // Setting the current value returns at once, so callers can assign freely without
                // forcing a redraw.
                if (_ViewMode == value)
                {
                    return;
                }
                _ViewMode = value;
                // Without a report only the flag is stored; the pages pick it up when they are
                // next built.
                if (this._Report == null)
                {
                    return;
                }

                foreach (PageContainer page in this._Pages)
                {
                    if (page.HasPageView)
                    {
                        // Each page view switches its own visual mode before the whole report is
                        // redrawn and the control repainted synchronously.
                        page.PageView.ResetVisualMode(value);
                    }
                }

                RedrawReport();
                this.Invalidate(true);
                this.Update();
            }
        }

        /// <summary>
        /// _HighLightedRow is -1 whenever no row is highlighted, which HighLightRow maintains.
        /// </summary>
        public bool HasHighLightedRow
        {
            get
            {
                return _HighLightedRow != -1;
            }
        }

        /// <summary>
        /// Passed to Report.BuildFirst during Rebuild; changing it has no effect until the next
        /// rebuild.
        /// </summary>
        private bool _BlankViewMode = false;
        public bool ViewAsBlank
        {
            get
            {
                return _BlankViewMode;
            }
            set
            {
                _BlankViewMode = value;
            }
        }

        public Panel RightInfo
        {
            get
            {
                return _RightInfo;
            }
        }

        /// <summary>
        /// Only stored here; nothing in this class reads it.
        /// </summary>
        public Color HighlightColor
        {
            get
            {
                return this._HightlightColor;
            }
            set
            {
                this._HightlightColor = value;
            }
        }

        #endregion

        #region events
        /// <summary>
        /// The backing delegates are internal so other classes in the assembly can invoke them,
        /// while outside code can only subscribe and unsubscribe.
        /// </summary>
        internal EventHandler _DocFieldChangingEventHandler = null;
        public event EventHandler DocFieldChanging
        {
            add { _DocFieldChangingEventHandler += value; }
            remove { _DocFieldChangingEventHandler -= value; }
        }

        internal EventHandler _DocFieldChangedEventHandler = null;
        public event EventHandler DocFieldChanged
        {
            add { _DocFieldChangedEventHandler += value; }
            remove { _DocFieldChangedEventHandler -= value; }
        }

        /// <summary>
        /// Invoked by PrintPagesToPDF after each page is exported, with the page view as sender.
        /// </summary>
        internal EventHandler _PagePrintedToPDF = null;
        public event EventHandler PagePrintedToPDF
        {
            add { _PagePrintedToPDF += value; }
            remove { _PagePrintedToPDF -= value; }
        }

        internal EventHandler<ReportDrawCellArgs> _DrawBlankValueEventHandler = null;
        public event EventHandler<ReportDrawCellArgs> DrawBlankValue
        {
            add { _DrawBlankValueEventHandler += value; }
            remove { _DrawBlankValueEventHandler -= value; }
        }

        /// <summary>
        /// FireFocusControlEvent raises this only while _FocusControlEventLock is zero, so a
        /// handler that triggers another focus change does not re-enter it.
        /// </summary>
        internal FocusControlHandler _FocusControl;
        internal int _FocusControlEventLock;
        public event FocusControlHandler FocusControl
        {
            add { _FocusControl += value; }
            remove { _FocusControl -= value; }
        }

        /// <summary>
        /// Called at the end of every SetNewScrollPosition, so subscribers see each re-placement of
        /// the pages, not just user scrolling.
        /// </summary>
        protected virtual void OnAfterScroll()
        {
            if (AfterScroll != null)
            {
                AfterScroll(this, new EventArgs());
            }
        }
        /// <summary>
        /// A public delegate field rather than an event, so any code can assign or invoke it
        /// directly.
        /// </summary>
        public EventHandler AfterScroll;

        /// <summary>
        /// Called from page_MouseClick only when the click hits a report cell.
        /// </summary>
        protected virtual void OnViewCellClick(ViewCellClickEventArgs e)
        {
            if (ViewCellClick != null)
            {
                ViewCellClick(this, e);
            }
        }
        public EventHandler<ViewCellClickEventArgs> ViewCellClick;
        #endregion


        
        #region Document decision

        /// <summary>
        /// Posted to both scroll bars at the end of ConfigureScrollBar, and only when that method
        /// changed the length of a bar.
        /// </summary>
        const uint ENABLE_PAINT_MSG = 0x00008000;

        /// <summary>
        /// Texts of the four context menu items that GetCtrlContextMenu tags with the copy, cut,
        /// paste and undo actions.
        /// </summary>
        public const string EditCtrlOper1 = "Скопіювати";
        public const string EditCtrlOper2 = "Вирізати";
        public const string EditCtrlOper3 = "Вставити";
        public const string EditCtrlOper4 = "Відмінити";

        /// <summary>
        /// Rebuilds the page layout from scratch; SetReportFocus then places the pages and puts
        /// focus on the active page or on the first editable cell.
        /// </summary>
        public void ViewReport(bool set_focus)
        {
            InitReportPages();

            //repaint first page
            if (set_focus)
            {
                SetReportFocus();
            }
        }

        /// <summary>
        /// A null list keeps the previous field list. Turning view mode off through the property
        /// already redraws, so the else branch redraws only when no mode switch happened, giving
        /// exactly one redraw either way.
        /// </summary>
        public void SetDocPartialEditMode(List<string> fields_list)
        {
            if (fields_list != null)
            {
                _PartialEditedFieldsList = fields_list;
            }
            _PartialEditFieldsSorted = false;
            _PartialEditMode = true;
            if (this.ViewMode)
            {
                this.ViewMode = false;
            }
            else
            {
                RedrawReport();
            }
            SetReportFocus();
        }
        /// <summary>
        /// Same as SetDocPartialEditMode, but the listed fields are also marked read-only before
        /// the redraw; FieldNotEditable returns IsReadOnly as its last test.
        /// </summary>
        public void SetDocPartialEditModeWithRDCells(List<string> fields_list)
        {
            if (fields_list != null)
            {
                _PartialEditedFieldsList = fields_list;
            }
            _PartialEditFieldsSorted = false;
            _PartialEditMode = true;
            PartialEditedCellsToReadOnly(true);
            if (this.ViewMode)
            {
                this.ViewMode = false;
            }
            else
            {
                RedrawReport();
            }
            SetReportFocus();
        }
        /// <summary>
        /// Walks the row template of every data row and sets IsReadOnly on each database cell whose
        /// field name is in the partial-edit list; cells of other fields are left as they are.
        /// </summary>
        private void PartialEditedCellsToReadOnly(bool rdonly)
        {
            for (int i = 0; i < this.Report.DataRow.Count; i++)
            {
                ReportRow trow = this.Report.DataRow[i].RowTemplate;

                for (int j = 0; j < trow.Cells.Count; j++)
                {
                    if (trow.Cells[j] is ReportDBCell)
                    {
                        ReportDBCell dbcell = trow.Cells[j] as ReportDBCell;
                        if (_PartialEditedFieldsList.Contains(dbcell.FieldName))
                        {
                            dbcell.IsReadOnly = rdonly;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Names already in the list are skipped and the sort flag is cleared only when something
        /// is added; a null argument throws when the loop starts.
        /// </summary>
        public void AddDocPartialEditField(List<string> new_fields_list)
        {
            foreach (string add_field in new_fields_list)
            {
                if (!_PartialEditedFieldsList.Contains(add_field))
                {
                    this._PartialEditedFieldsList.Add(add_field);
                    _PartialEditFieldsSorted = false;
                }
            }
        }
        public void AddDocPartialEditFieldReadOnly(List<string> new_fields_list)
        {
            AddDocPartialEditField(new_fields_list);
            PartialEditedCellsToReadOnly(true);
        }


        /// <summary>
        /// Read-only flags are cleared before the list is emptied, because
        /// PartialEditedCellsToReadOnly finds the cells through the list; reversing the order would
        /// leave them read-only. The ViewMode setter redraws only if the restored mode differs from
        /// the current one.
        /// </summary>
        public void ReSetDocPartialEditMode(bool prev_view_mode)
        {
            PartialEditedCellsToReadOnly(false);
            this._PartialEditedFieldsList.Clear();
            _PartialEditFieldsSorted = false;
            this._PartialEditMode = false;
            this.ViewMode = prev_view_mode;
        }

        /// <summary>
        /// Only pages that currently have a view get the handler; pages created later by Rebuild
        /// copy the active page's handlers instead.
        /// </summary>
        public void SetReportOperationEnabledEvent(ReportOperationEnabledEventHandler operation_enabled_delegate)
        {
            if (operation_enabled_delegate != null)
            {
                foreach (PageContainer page in _Pages)
                {
                    if (page.HasPageView)
                    {
                        page.PageView._PageOperationEnabledEvent += operation_enabled_delegate;
                    }
                }
            }
        }
        /// <summary>
        /// Removes the handler from the same set of pages that SetReportOperationEnabledEvent
        /// reaches.
        /// </summary>
        public void RemoveReportOperationEnabledEvent(ReportOperationEnabledEventHandler operation_enabled_delegate)
        {
            if (operation_enabled_delegate != null)
            {
                foreach (PageContainer page in _Pages)
                {
                    if (page.HasPageView)
                    {
                        page.PageView._PageOperationEnabledEvent -= operation_enabled_delegate;
                    }
                }
            }
        }
        /// <summary>
        /// Index into Report.DataRow of the highlighted row, or -1 when none is highlighted.
        /// </summary>
        private int _HighLightedRow = -1;
        public void HighLightRow(int row, bool highlight)
        {
            // The old highlight is cleared first, with a bounds check because the row count can
            // have shrunk since it was set.
            if (this._HighLightedRow < this.Report.DataRow.Count && this._HighLightedRow >= 0)
            {
                this.Report.DataRow[this._HighLightedRow].IsHighlighted = false;
            }
            if (row < this.Report.DataRow.Count && row >= 0)
            {
                this.Report.DataRow[row].IsHighlighted = highlight;
            }
            else
            {
                // An out-of-range row cannot be highlighted, so the stored index falls back to -1.
                // For example HighLightRow(5, true) then HighLightRow(9, false) on 8 rows clears
                // row 5 and leaves -1.
                highlight = false;
            }
            if (highlight)
            {
                this._HighLightedRow = row;
            }
            else
            {
                this._HighLightedRow = -1;
            }
        }

        #endregion

        #region private function

        /// <summary>
        /// Initialize report pages with corresponding coordinates
        /// </summary>
        internal void InitReportPages()
        {
            // Starts over from an empty page collection; without a report the info panel is hidden
            // and no pages or scroll ranges are set up.
            _Pages.Clear();

            if (_Report == null)
            {
                _RightInfo.Hide();
                return;
            }

            this.BackgroundImage = null;

            // More than 3000 pages switches the view into large-document mode, where page views
            // are attached to the panel only while they are in view.
            int pages_count = _Report.AllPageCount;
            if (pages_count > 3000)
            {
                _IsLargeDoc = true;
            }

            for (int page = 1; page <= pages_count; page++)
            {
                // Page 1 starts at PageMargin.Top; every later page starts at the previous top
                // plus the previous page's height plus the bottom and top margins. With margins of
                // 20 and a page height of 1123, page 2 starts at 20 + 1123 + 40 = 1183. The
                // previous page is read from _Pages before the new container is added.
                if (page == 1)
                {
                    _PageTopLocList.Add(page - 1, _PageMargin.Top);
                }
                else
                {
                    _PageTopLocList.Add(page - 1, _PageTopLocList[_PageTopLocList.Count - 1] + _Pages[page - 2].Height + _PageMargin.Bottom + _PageMargin.Top);
                }
                _Pages.Add(new PageContainer(this, page));
                _Pages[page - 1].Top = _PageTopLocList[_PageTopLocList.Count - 1];
                // In large-document mode only the first four page views are added now;
                // SetNewScrollPosition attaches others as they scroll into view.
                if (!_IsLargeDoc || page < 5)
                {
                    _DocContainer.Controls.Add(_Pages[page - 1].PageView);
                    // Sending each page to the back keeps the scroll bars and other overlays above
                    // it.
                    _Pages[page - 1].PageView.SendToBack();
                }
                //hack for landscape orientation /// prev page hasn't printable row
                if (page > 1 && !this.Report.DataRow[this.Report.PagesFirstRow[page - 2]].Printable)
                {
                    _PageTopLocList[_PageTopLocList.Count - 1] = _PageTopLocList[_PageTopLocList.Count - 1] - _PageMargin.Bottom - _PageMargin.Top;
                }
            }

            // Scroll ranges depend on the page tops just computed, so this has to run after the
            // loop.
            ConfigureScrollBar();
        }

        /// <summary>
        /// Raises the control's own MouseClick first, then ViewCellClick only when the page's hit
        /// test at the page-relative coordinates finds a cell.
        /// </summary>
        public void page_MouseClick(object sender, MouseEventArgs e)
        {
            this.OnMouseClick(e);
            ReportCell rep_cell;
            int table_row_index;
            PageView pageView = sender as PageView;
            if (pageView != null && pageView.GetCellAt(e.X, e.Y, out rep_cell, out table_row_index))
            {
                OnViewCellClick(new ViewCellClickEventArgs { Cell = rep_cell, TableRowIndex = table_row_index });
            }
        }

        /// <summary>
        /// Configure scroll bars, initialize parameters
        /// </summary>
        private void ConfigureScrollBar()
        {
            // configure vScrollBar
            if (this._PageTopLocList == null || this._PageTopLocList.Count == 0)
            {
                // No page tops or no data rows means there is nothing to scroll, so the bars keep
                // their previous settings.
                return;
            }
            if (this.Report == null || this.Report.DataRow == null || this.Report.DataRow.Count == 0)
            {
                return;
            }
            // scroll area height     
            int scr_height = this._PageTopLocList[this._Report.AllPageCount - 1] + this._Pages[this._Report.AllPageCount - 1].Height;

            // Content width is the widest page plus the left and right margins.
            int scr_width = _Pages.Max<PageContainer>(p => p.Width);
            scr_width += this._PageMargin.Left + this._PageMargin.Right;
            //client location of the hScrollBar
            hScrollBar.Location = new Point(this.Location.X, this.Height - hScrollBar.Height - 3);
            hScrollBar.Width = this.Width - vScrollBar.Width - 3;
            //
            vScrollBar.Location = new Point(this.Width - vScrollBar.Width - 3, this.Location.Y);
            vScrollBar.Height = this.Height - hScrollBar.Height - 3;
            

            // The vertical bar shows when the content, less the horizontal bar height, is taller
            // than the control; the horizontal bar shows when the content, less the vertical bar
            // width, is wider than the document panel.
            vScrollBar.Visible = scr_height - hScrollBar.Height > this.Height;
            hScrollBar.Visible = scr_width - vScrollBar.Width > this._DocContainer.Width;

            //set params to hScrollBar
            if (this.hScrollBar.Visible)
            {
                int vscr_max = 0;
                // Small steps are a twentieth of the panel width and large steps a tenth, with 1
                // as the floor for very narrow panels.
                int hperc = _DocContainer.Width > 20 ? _DocContainer.Width / 20 : 1;
                hScrollBar.Minimum = 0;
                hScrollBar.SmallChange = hperc;
                hScrollBar.LargeChange = hperc * 2;
                // The maximum is the overflow plus LargeChange because SetNewScrollPosition never
                // lets a value pass Maximum minus LargeChange. With content 900, client 700, a
                // hidden info panel, a 17 pixel bar and LargeChange 70, Maximum is 200 + 17 + 70 =
                // 287 and the usable range ends at 217.
                vscr_max = scr_width - _DocContainer.ClientSize.Width;
                if (hScrollBar.Visible == true && this._RightInfo.Visible == false)
                {
                    vscr_max += vScrollBar.Width;
                }
                vscr_max += hScrollBar.LargeChange;
                hScrollBar.Maximum = vscr_max;
            }
            //set params to vScrollBar
            if (this.vScrollBar.Visible)
            {
                int vscr_max = 0;
                // Vertical steps use the control height: a 400 pixel control gives SmallChange 20
                // and LargeChange 40.
                int vperc = this.Height > 20 ? this.Height / 20 : 1;
                vScrollBar.Minimum = 0;
                vScrollBar.SmallChange = vperc;
                vScrollBar.LargeChange = vperc * 2;

                // With content 3469, client height 400 and an 18 pixel horizontal bar, Maximum is
                // 3469 - 400 + 18 + 40 = 3127, so the top of the window can reach 3087.
                vscr_max = scr_height - this.ClientSize.Height;
                if (this.vScrollBar.Visible)
                {
                    vscr_max += hScrollBar.Height;
                }
                vscr_max += this.vScrollBar.LargeChange;

                vScrollBar.Maximum = vscr_max;

            }

            // When both bars show they are shortened so their ends leave a square, which the
            // corner panel fills; when only one shows it runs to the edge and the corner panel is
            // detached. The flag records whether a bar length actually changed.
            bool invalidate_scroll_bars = false;
            if (this.hScrollBar.Visible && this.vScrollBar.Visible)
            {
                int tmp_val = vScrollBar.Height;
                vScrollBar.Height = this.Height - hScrollBar.Height - 3;
                invalidate_scroll_bars = (vScrollBar.Height != tmp_val);
                tmp_val = hScrollBar.Width;
                hScrollBar.Width = this.Width - vScrollBar.Width - 3;
                invalidate_scroll_bars |= (hScrollBar.Width != tmp_val);
                _ScrollCornerPanel.Location = new Point(hScrollBar.Width + hScrollBar.Location.X, vScrollBar.Height + vScrollBar.Location.Y);
                _ScrollCornerPanel.Size = new Size(this.ClientRectangle.Width - _ScrollCornerPanel.Location.X, this.ClientRectangle.Height - _ScrollCornerPanel.Location.Y);
                _ScrollCornerPanel.Parent = this;
                _ScrollCornerPanel.BringToFront();
            }
            else if (this.vScrollBar.Visible)
            {
                int tmp_val = vScrollBar.Height;
                vScrollBar.Height = this.Height - 3;
                invalidate_scroll_bars = (vScrollBar.Height != tmp_val);
                _ScrollCornerPanel.Parent = null;
            }
            else if (this.hScrollBar.Visible)
            {
                int tmp_val = hScrollBar.Width;
                hScrollBar.Width = this.Width - 3;
                invalidate_scroll_bars = (hScrollBar.Width != tmp_val);
                _ScrollCornerPanel.Parent = null;
            }

            if (invalidate_scroll_bars)
            {
                WinApi.PostMessage(this.vScrollBar.Handle, ENABLE_PAINT_MSG, IntPtr.Zero, IntPtr.Zero);
                WinApi.PostMessage(this.hScrollBar.Handle, ENABLE_PAINT_MSG, IntPtr.Zero, IntPtr.Zero);
            }
        }
        #endregion

        /// <summary>
        /// Overload with -1 for the pixel-per-inch argument.
        /// </summary>
        public void PrintPage(int page, Graphics grf, float hargMarginX, float hargMarginY)
        {
            PrintPage(page, grf, hargMarginX, hargMarginY, -1);
        }
        /// <summary>
        /// When PageFlagsEnabled the caller's page number is shifted by one, so page 1 prints the
        /// report's second page. Pages within the report and up to MaxPageCount use their existing
        /// view; pages above MaxPageCount are drawn by a temporary view that is disposed
        /// afterwards; a page beyond the report but not above MaxPageCount draws nothing.
        /// </summary>
        public void PrintPage(int page, Graphics grf, float hargMarginX, float hargMarginY, float onePxInInch)
        {
            int cur_page = page;
            if (_Report.PageFlagsEnabled)
            {
                cur_page++;
            }
            if (cur_page <= this._Report.AllPageCount && cur_page <= MaxPageCount)
            {
                _Pages[cur_page - 1].PageView.Draw(grf, _PrintDocRek, hargMarginX, hargMarginY, onePxInInch);
                return;
            }
            if (cur_page > MaxPageCount)
            {
                PageView pageView = new PageView(this, cur_page);
                pageView.Draw(grf, _PrintDocRek, hargMarginX, hargMarginY, onePxInInch);
                pageView.Dispose();
            }
        }
        /// <summary>
        /// Creates or overwrites the file and closes it when the export returns or throws.
        /// </summary>
        public void PrintPagesToPDF(int page_start, int page_end, ReportAddInfo addInfo, string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                this.PrintPagesToPDF(page_start, page_end, addInfo, fs);
            }
        }
        /// <summary>
        /// With PageFlagsEnabled a start of 0 becomes 2, skipping the first report page; any start
        /// of 0 or below otherwise becomes 1, and the end is clamped to the page count. Fonts for
        /// the whole range are registered before any page is drawn.
        /// </summary>
        public void PrintPagesToPDF(int page_start, int page_end, ReportAddInfo addInfo, System.IO.Stream outStream)
        {
            if (page_start == 0 && this.Report.PageFlagsEnabled)
            {
                page_start = 2;
            }
            if (page_start <= 0)
            {
                page_start = 1;
            }
            if (page_end > this._Report.AllPageCount)
            {
                page_end = this._Report.AllPageCount;
            }

            // Zagruzka fontiv

            var skiaFonts = new SkiaSharpFonts();
            skiaFonts.RegisterFontWithCustomName(_Pages, page_start, page_end);
            

            try
            {

                for (int _page = page_start; _page <= page_end; _page++)
                {
                    PageView pw = _Pages[_page - 1].PageView;

                    // Schema page sizes are multiplied by 72 points per inch and floored: 8.27 by
                    // 11.69 gives a 595 by 841 point page.
                    float points_in_inch = 72;
                    int page_w = (int)Math.Floor(this.Report.Shema.PageSize[_page - 1].Width * points_in_inch);
                    int page_h = (int)Math.Floor(this.Report.Shema.PageSize[_page - 1].Height * points_in_inch);

                    // The PDF document is created on the first page, over a new memory stream when
                    // no stream was given; each later page first ends the page in progress before
                    // beginning its own.
                    if (_SkDocument == null)
                    {
                        if (outStream == null)
                        {
                            outStream = new MemoryStream();
                        }
                        _SkDocument = SKDocument.CreatePdf(outStream, new SKDocumentPdfMetadata() { PdfA = true });                
                    }
                    else
                    {
                        this.ClosePage();
                        _SkDocument.EndPage();
                    }
                    float width = page_w;
                    float height = page_h;
                    _CurrentPageCanvas = _SkDocument.BeginPage(width, height);
                    
                    // The page's text and graphics are written onto the current page canvas using
                    // the registered fonts, the page margins and the page height in points.
                    pw.ExportPDF(skiaFonts, _SkDocument, _CurrentPageCanvas, _PrintDocRek, _PageMargin.Horizontal, _PageMargin.Vertical, page_h);
                    if (_PagePrintedToPDF != null)
                    {
                        _PagePrintedToPDF(pw, EventArgs.Empty);
                    }
                    // Every 100th page forces two full collections around the finalizer queue to
                    // release memory held by drawing long exports.
                    if (_page % 100 == 0)
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.Collect();
                    }
                }
                // The extra information section is added after the last page, ending the page in
                // progress first.
                if (addInfo != null)
                {
                    if (_SkDocument == null)
                    {
                        if (_PdfStream == null)
                        {
                            _PdfStream = new MemoryStream();
                        }
                        _SkDocument = SKDocument.CreatePdf(_PdfStream,new SKDocumentPdfMetadata() { PdfA = true });
  
                    }
                    else
                    {
                        this.ClosePage();
                        _SkDocument.EndPage();
                    }
                    ReportDraw.PdfMakeAddSection(_SkDocument, addInfo);
                }
            }
            finally
            {
                // Disposing through ref parameters resets both fields, so the next export starts a
                // new document; the next call relies on _SkDocument being null at its start.
                ReportDraw.DisposePdfDoc(ref _SkDocument, ref _CurrentPageCanvas);
                if (_PdfStream != null)
                {
                    _PdfStream.Dispose();
                    _PdfStream = null;
                }
            }
        }

        /// <summary>
        /// Static, so byte-array exports are serialized across every ReportView instance; the
        /// stream and file overloads take no lock.
        /// </summary>
        private static Object _lockpdf = new Object();
        public byte[] PrintPagesToPDF(int page_start, int page_end)
        {
            return PrintPagesToPDF(page_start, page_end, null);
        }
        /// <summary>
        /// The bytes are read only after the inner call's finally block has disposed the document,
        /// so the stream holds the whole PDF by then.
        /// </summary>
        public byte[] PrintPagesToPDF(int page_start, int page_end, ReportAddInfo addInfo)
        {
            byte[] retVal = null;
            lock (_lockpdf)
            {
                using (MemoryStream oFStream = new MemoryStream())
                {
                    PrintPagesToPDF(page_start, page_end, addInfo, oFStream);
                    retVal = oFStream.ToArray();
                }
            }
            return retVal;
        }
        SKDocument _SkDocument = null;
        SKCanvas _CurrentPageCanvas = null;
        System.IO.MemoryStream _PdfStream = null;
        private void ClosePage()
        {
        }
        

        /// <summary>
        /// Same page mapping and MaxPageCount handling as PrintPage, but through the page view's
        /// DrawOnGrf.
        /// </summary>
        public void DrawPage(int page, Graphics grf, float hargMarginX, float hargMarginY, float onePxInInch)
        {
            int cur_page = page;
            if (_Report.PageFlagsEnabled)
            {
                cur_page++;
            }
            if (cur_page <= this._Report.AllPageCount && cur_page <= MaxPageCount)
            {
                _Pages[cur_page - 1].PageView.DrawOnGrf(grf, _PrintDocRek, hargMarginX, hargMarginY, onePxInInch);
                return;
            }
            if (cur_page > MaxPageCount)
            {
                PageView pageView = new PageView(this, cur_page);
                pageView.DrawOnGrf(grf, _PrintDocRek, hargMarginX, hargMarginY, onePxInInch);
                pageView.Dispose();
            }
        }
        /// <summary>
        /// Uses the same page shift as PrintPage; a page beyond the schema's size list reports
        /// false, otherwise a page is landscape when its width exceeds its height.
        /// </summary>
        public bool IsPageLandscape(int page)
        {
            int cur_page = page;
            if (_Report.PageFlagsEnabled)
            {
                cur_page++;
            }
            if (cur_page - 1 >= this.Report.Shema.PageSize.Count)
            {
                return false;
            }
            SizeF ps = this.Report.Shema.PageSize[cur_page - 1];
            return ps.Width > ps.Height;
        }
        /// <summary>
        /// The bitmap is passed by reference so the page view can create or replace it.
        /// </summary>
        public void ExportPageImage(int page, ref Bitmap bmp, float hargMarginX, float hargMarginY)
        {
            int cur_page = page;
            if (_Report.PageFlagsEnabled)
            {
                cur_page++;
            }
            if (cur_page <= this._Report.AllPageCount && cur_page <= MaxPageCount)
            {
                _Pages[cur_page - 1].PageView.ExportImage(ref bmp, false, hargMarginX, hargMarginY);
                return;
            }
            if (cur_page > MaxPageCount)
            {
                PageView pageView = new PageView(this, cur_page);
                pageView.ExportImage(ref bmp, false, hargMarginX, hargMarginY);
                pageView.Dispose();
            }
        }

        /// <summary>
        /// Volatile guard that makes a nested Rebuild return at once; the two indexes are filled
        /// before a rebuild and consumed and reset to -1 inside it.
        /// </summary>
        internal volatile bool _BeginRebuild = false;
        internal int _BeforeRebuildActiveRow = -1;
        internal int _BeforeRebuildActiveCell = -1;
        private PageView _ActivePage;
        /// <summary>
        /// Unfocuses the previous page, then accepts either a PageView or a PageContainer as
        /// sender; Rebuild calls it with a container.
        /// </summary>
        public void page_Enter(object sender, EventArgs e)
        {
            if (_ActivePage != null)
            {
                _ActivePage.UnFocus();
            }
            if (sender is PageView)
            {
                _ActivePage = sender as PageView;
            }
            if (sender is PageContainer)
            {
                _ActivePage = (sender as PageContainer).PageView;
            }

            // In view mode entering a page scrolls so its top is at the top of the window; page 1
            // always scrolls to 0.
            if (_ViewMode)
            {
                if (_ActivePage != null)
                {
                    int v_sc_val = GetYScrollPositionByPage(_ActivePage.Page);
                    VScrollValue = v_sc_val;
                    SetNewScrollPosition(v_sc_val, HScrollValue);
                }
            }
        }

        /// <summary>
        /// Resizing only recomputes the bars when pages exist, and only re-places pages after
        /// SetReportFocus has run once.
        /// </summary>
        private void ReportView_Resize(object sender, EventArgs e)
        {

            if (_Pages == null)
            {
                return;
            }
            if (_Pages.Count < 1)
            {
                return;
            }
            ConfigureScrollBar();
            if (IsFocused)
            {
                SetNewScrollPosition(this.VScrollValue, this.HScrollValue);
            }
        }

        #region key press function for view mode

        /// <summary>
        /// Page numbers are 1-based, so _Pages[activecell] is the page after the active one: from
        /// page 3 it focuses index 3, page 4. On the last page nothing happens.
        /// </summary>
        internal void NextPageFocus()
        {
            int activecell = 1;
            if (_ActivePage != null)
            {
                activecell = _ActivePage.Page;
            }

            if (activecell == _Pages[_Pages.Count - 1].Page)
            {
                return;
            }

            if (_ViewMode)
            {
                _Pages[activecell].PageView.Focus();
            }
            else
            {
                // In edit mode focus goes to the first editable cell at or after the next page's
                // first row; when none is found the view scrolls down half a page.
                int row = _Report.PagesFirstRow[activecell];

                if (!SetCurrentPageFocus(row))
                {
                    LargePageScrollDown();
                }
            }
        }

        /// <summary>
        /// Index activecell - 2 is the previous page; on page 1 focus stays on page 1. In edit mode
        /// page 1 searches from row 0, otherwise from the previous page's first row, and scrolls up
        /// half a page when nothing editable is found.
        /// </summary>
        internal void PreviousPageFocus()
        {
            int activecell = 1;
            if (_ActivePage != null)
            {
                activecell = _ActivePage.Page;
            }

            if (_ViewMode)
            {
                if (activecell > 1)
                {
                    _Pages[activecell - 1 - 1].PageView.Focus();
                }
                else
                {
                    _Pages[0].PageView.Focus();
                }
            }
            else
            {
                int row = 0;
                if (activecell > 1)
                {
                    row = _Report.PagesFirstRow[activecell - 1 - 1];
                }

                if (!SetCurrentPageFocus(row))
                {
                    LargePageScrollUp();
                }
            }
        }

        /// <summary>
        /// Already on page 1 only scrolls to the top. In view mode page 1 is attached to the panel
        /// first, since in large-document mode it may have been detached.
        /// </summary>
        internal void FirstPageFocus()
        {
            int activecell = 1; ;
            if (this._ActivePage != null)
            {
                activecell = _ActivePage.Page;
            }
            if (activecell == 1)
            {
                ScrollToFirstPage();
                return;
            }

            if (_ViewMode)
            {
                if (_Pages[0].PageView.Parent == null)
                {
                    _Pages[0].PageView.Parent = this._DocContainer;
                }
                _Pages[0].PageView.Focus();
            }
            else
            {
                // Edit mode focuses the first editable cell from the first page's first row and
                // then scrolls to the top whether or not a cell was found.
                int row = _Report.PagesFirstRow[0];

                this.SetCurrentPageFocus(row);
                ScrollToFirstPage();
            }
        }
        /// <summary>
        /// Mirror of FirstPageFocus for the last page, except that edit mode scrolls to the last
        /// page only when no editable cell is found.
        /// </summary>
        internal void LastPageFocus()
        {
            int activecell = 1; ;
            if (this._ActivePage != null)
            {
                activecell = _ActivePage.Page;
            }
            if (activecell == _Pages[_Pages.Count - 1].Page)
            {
                ScrollToLastPage();
                return;
            }

            if (_ViewMode)
            {
                if (_Pages[_Pages.Count - 1].PageView.Parent == null)
                {
                    _Pages[_Pages.Count - 1].PageView.Parent = this._DocContainer;
                }
                _Pages[_Pages.Count - 1].PageView.Focus();
            }
            else
            {
                int row = _Report.PagesFirstRow[_Pages.Count - 1];

                if (!SetCurrentPageFocus(row))
                {
                    ScrollToLastPage();
                }
            }
        }

        /// <summary>
        /// Searches forward from the given row through the rest of the report, not just that page.
        /// A cell qualifies when it is a database cell, is in the partial-edit list if that mode is
        /// on, passes FieldNotEditable, is editable for its table row and is not skipped by the
        /// document. The first qualifying cell decides: the result of SetInputForControl is
        /// returned and no later cell is tried.
        /// </summary>
        private bool SetCurrentPageFocus(int pages_first_row)
        {
            for (int i = pages_first_row; i < this.Report.DataRow.Count; i++)
            {
                ReportRow trow = this.Report.DataRow[i].RowTemplate;

                for (int j = 0; j < trow.Cells.Count; j++)
                {
                    ReportDBCell dbcell = trow.Cells[j] as ReportDBCell;
                    if (dbcell != null)
                    {
                        if (PartialEditMode)
                        {
                            if (!PartialEditedFieldsList.Contains(dbcell.FieldName))
                            {
                                continue;
                            }
                        }
                        if (!FieldNotEditable(dbcell, this.Report.Document))
                        {
                            if (this.Report.Document.GetTableFieldEditable(dbcell.Table, Report.DataRow[i].TableRowIndex, dbcell.FieldName))
                            {
                                if (!Report.Document.SkipValue(dbcell.Table, dbcell.FieldName))
                                {
                                    PageView pg = _Pages[Report.DataRow[i].Page - 1].PageView;

                                    // The page is drawn before focus so its image exists when the
                                    // input control is placed on it.
                                    pg.Draw();
                                    pg.Focus();
                                    if (pg.SetInputForControl(i, j, Report.DataRow[i], dbcell, true))
                                    {
                                        pg.BuildExtensionObject(Report.DataRow[i]);
                                        pg.SetActiveOperation();

                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            return false;
        }
        /// <summary>
        /// Returns true to tell the caller to keep searching and false to stop. Non-database cells,
        /// cells outside the partial-edit list and non-editable cells continue the search. The
        /// start cell is row and cell, the candidate is i and k; a cell index of -1 means there is
        /// no start cell, so the first eligible candidate takes focus.
        /// </summary>
        private bool SwitchCellFocusHorizontal(ReportRow trow, int row, int k, int i, int cell)
        {
            if (trow.Cells[k] is ReportDBCell)
            {
                ReportDBCell dbcell = trow.Cells[k] as ReportDBCell;
                
                if (PartialEditMode)
                {
                    if (!PartialEditedFieldsList.Contains(dbcell.FieldName))
                    {
                        return true;
                    }
                }
                if (FieldNotEditable(dbcell, this.Report.Document))
                {
                    return true;
                }

                ReportDBCell next_dbcell = cell == -1 ? null : Report.DataRow[row].RowTemplate.Cells[cell] as ReportDBCell;
                if (next_dbcell == null)
                {
                    return SwitchCellFocusHorizontal(dbcell, i, k);
                }
                else
                {
                    // A candidate with another field name takes focus, as does one with the same
                    // name when neither cell is split; the same field with a split cell is
                    // skipped, so the parts of one split field count as a single stop.
                    if (dbcell.FieldName != next_dbcell.FieldName)
                    {
                        return SwitchCellFocusHorizontal(dbcell, i, k);
                    }
                    else if (dbcell.SplitToCells == 0 && next_dbcell.SplitToCells == 0)
                    {
                        return SwitchCellFocusHorizontal(dbcell, i, k);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Places the input control on the candidate, then returns true (keep searching) when the
        /// document says the field is not editable for that table row, and false to stop when it
        /// is.
        /// </summary>
        private bool SwitchCellFocusHorizontal(ReportDBCell next_db_cell, int i, int k)
        {
            PageView pg = _Pages[Report.DataRow[i].Page - 1].PageView;
            if (pg.SetInputForControl(i, k, Report.DataRow[i], next_db_cell, true))
            {
                pg.BuildExtensionObject(Report.DataRow[i]);
                pg.SetActiveOperation();
            }
            return !this.Report.Document.GetTableFieldEditable(next_db_cell.Table, Report.DataRow[i].TableRowIndex, next_db_cell.FieldName);
        }
        /// <summary>
        /// Picks the cell in row i that lines up best with the start span from x to x + w; on the
        /// start row only cells after the current one are considered. An exact OffsetX match wins
        /// at once, and the scan ends at the first editable cell that starts right of x.
        /// </summary>
        private bool SwitchCellFocusVertical(ReportRow trow, int row, int cell, int i, float x, float w)
        {
            int colmn = -1;
            float rx = float.MaxValue;
            float wx = 0;

            for (int k = i == row ? cell + 1 : 0; k < trow.Cells.Count; k++)
            {
                ReportDBCell dbcell = trow.Cells[k] as ReportDBCell;
                if (dbcell != null)
                {
                    if (PartialEditMode)
                    {
                        if (!PartialEditedFieldsList.Contains(dbcell.FieldName))
                        {
                            continue;
                        }
                    }
                    if (!FieldNotEditable(dbcell, this.Report.Document))
                    {
                        if (dbcell.OffsetX == x)
                        {
                            colmn = k;
                            break;
                        }
                        else if (dbcell.OffsetX < x)
                        {
                            // A cell that starts left of x and reaches it becomes the candidate
                            // with rx 0, and wx holds how far it extends past x; a cell wholly
                            // left of x is kept when its score x - OffsetX + Width is not above
                            // the best so far.
                            if (dbcell.OffsetX + dbcell.Width >= x)
                            {
                                colmn = k;
                                rx = 0;
                                wx = (dbcell.Width + dbcell.OffsetX) - x;
                            }
                            else if (x - dbcell.OffsetX + dbcell.Width <= rx)
                            {
                                rx = x - dbcell.OffsetX + dbcell.Width;
                                colmn = k;
                            }
                        }
                        else if (dbcell.OffsetX > x)
                        {
                            // A cell starting inside the span replaces the candidate when its
                            // overlap x + w - OffsetX is at least wx. With x 100 and w 50, a cell
                            // at 80 of width 40 gives wx 20, and a following cell at 120 overlaps
                            // by 30, so it wins.
                            if (dbcell.OffsetX <= x + w)
                            {
                                if (wx <= x + w - dbcell.OffsetX)
                                {
                                    colmn = k;
                                }
                                break;
                            }
                            else
                            {
                                if (dbcell.OffsetX - x - w <= rx)
                                {
                                    colmn = k;
                                }
                                break;
                            }
                        }
                    }
                }
            }

            // Without a matching column the row is skipped and the caller moves on.
            if (colmn != -1)
            {
                ReportDBCell dbcell = trow.Cells[colmn] as ReportDBCell;

                return this.SwitchCellFocusHorizontal(dbcell, i, colmn);
            }
            return true;
        }

        #endregion


        /// <summary>
        /// Negative positions do nothing. When the report has only one edited cell the search
        /// restarts at row 0 with no start cell, which wraps focus back to it. With x 0 it steps
        /// through the remaining cells of the row and then every cell of later rows; with x above 0
        /// it starts at the next row and looks for the cell in the same column.
        /// </summary>
        internal void NextControlFocus(int row, int cell, float x, float w)
        {
            if (row < 0 || cell < 0)
            {
                return;
            }
            if (this.Report.HasOnlyOneEditedCell)
            {
                row = 0;
                cell = -1;
                x = 0;
                w = 0;
            }
            for (int i = row + (x > 0 ? 1 : 0); i < this.Report.DataRow.Count; i++)
            {
                ReportRow trow = this.Report.DataRow[i].RowTemplate;

                if (x == 0)
                {
                    for (int k = i == row ? (cell + 1) : 0; k < trow.Cells.Count; k++)
                    {
                        if (!this.SwitchCellFocusHorizontal(trow, row, k, i, cell))
                        {
                            return;
                        }
                    }
                }
                else if (!this.SwitchCellFocusVertical(trow, row, cell, i, x, w))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Reverse of NextControlFocus: the wrap starts from the last row, the horizontal walk
        /// begins at the cell before the current one, or the last cell when cell is -1, and
        /// vertical mode starts at the previous row.
        /// </summary>
        internal void PrevControlFocus(int row, int cell, float x, float w)
        {
            if (this.Report.HasOnlyOneEditedCell)
            {
                row = this.Report.DataRow.Count - 1;
                cell = -1;
                x = 0;
                w = 0;
            }
            for (int i = row - (x != 0 ? 1 : 0); i >= 0; i--)
            {
                ReportRow trow = this.Report.DataRow[i].RowTemplate;

                if (x == 0)
                {
                    for (int k = i == row ? (cell == -1 ? trow.Cells.Count - 1 : cell - 1) : (trow.Cells.Count - 1); k >= 0; k--)
                    {
                        if (!this.SwitchCellFocusHorizontal(trow, row, k, i, cell))
                        {
                            return;
                        }
                    }
                }
                else if (!SwitchCellFocusVertical(trow, row, cell, i, x, w))
                {
                    return;
                }
            }
        }
        /// <summary>
        /// This and the next four methods forward to the active page and do nothing before a page
        /// has been activated.
        /// </summary>
        public void CallActiveCellDictionary()
        {
            if (_ActivePage != null)
            {
                _ActivePage.CallPageActiveCellDictionary();
            }
        }

        public void CallAddTableRow()
        {
            if (_ActivePage != null)
            {
                _ActivePage.CallPageAddTableRow(true);
            }
        }

        public void CallDeleteTableRow()
        {
            if (_ActivePage != null)
            {
                _ActivePage.CallPageDeleteTableRow();
            }
        }

        public void CallSortTableRows()
        {
            if (_ActivePage != null)
            {
                _ActivePage.CallPageSortTableRows();
            }
        }

        public void CallCopyTableRow()
        {
            if (_ActivePage != null)
            {
                _ActivePage.CallCopyTableRow();
            }
        }

        /// <summary>
        /// Bisque highlights database cells, otherwise they take the schema background; the
        /// DBCellBrush setter has already handed the brush to the pages, which are then drawn. The
        /// active page must not be null at the last step.
        /// </summary>
        public void SetHighlightField(bool value)
        {
            if (value)
            {
                this.DBCellBrush = Color.Bisque;
            }
            else
            {
                this.DBCellBrush = this.Report.Shema.Background;
            }
            foreach (PageContainer page in this._Pages)
            {
                if (page.HasPageView)
                {
                    page.PageView.Draw();
                }
            }
            _ActivePage.SetNextFocusControl(0, 0);
        }

        /// <summary>
        /// Only zooms from 0.2 to 10 are applied; other values and the current zoom are ignored.
        /// Pages are marked for redraw before the layout is recomputed at the new zoom.
        /// </summary>
        public void SetNewZoom(decimal zoom)
        {
            if (zoom >= 0.2m && zoom <= 10)
            {
                if (this.Report.ReportZoom == zoom)
                {
                    return;
                }
                this.Report.ReportZoom = zoom;
                if (_Pages.Count > 0)
                {
                    _Pages.Where<PageContainer>(p => p?.HasPageView ?? false).ToList().ForEach(p =>
                    {
                        p.PageView.NeedRedraw = true;
                    });

                    RedrawReportWithZoom();
                }
            }
        }

        /// <summary>
        /// Marks the given page plus every page now in view for redraw, then re-places them;
        /// PageNum values from CalcScrollRegion are zero-based.
        /// </summary>
        internal void RedrawReportForField(string field, int page)
        {
            _Pages[page - 1].PageView.NeedRedraw = true;

            foreach (ScrolledPageLocation sml in this.CalcScrollRegion(vScrollBar.Value, hScrollBar.Value))
            {
                _Pages[sml.PageNum].PageView.NeedRedraw = true;
            }

            SetNewScrollPosition(vScrollBar.Value, hScrollBar.Value);
        }

        /// <summary>
        /// The focused row and cell are saved first because the layout is recomputed and focus must
        /// be restored afterwards.
        /// </summary>
        internal void RedrawReportWithZoom()
        {
            //save current focused row and cell
            int currow = -1;
            int curcell = -1;
            if (_ActivePage != null)
            {
                curcell = _ActivePage.Cell;
                currow = _ActivePage.Row;
            }
            _PageTopLocList.Clear();

            for (int page = 1; page <= this.Report.AllPageCount; page++)
            {
                if (page == 1)
                {
                    _PageTopLocList.Add(page - 1, _PageMargin.Top);
                }
                else
                {
                    // Page tops come from ReportDraw.NewPageSize at the new zoom instead of the
                    // containers' heights; page - 1 is the 1-based number of the previous page, so
                    // each gap uses the previous page's new height.
                    Size sz = ReportDraw.NewPageSize(Report, Report.PrDpi, page - 1);
                    _PageTopLocList.Add(page - 1, _PageTopLocList[_PageTopLocList.Count - 1] + sz.Height + _PageMargin.Bottom + _PageMargin.Top);
                }
                //hack for landscape orientation /// prev page hasnt printable row
                if(page > 1 && !this.Report.DataRow[this.Report.PagesFirstRow[page-2]].Printable)
                {
                    _PageTopLocList[_PageTopLocList.Count - 1] = _PageTopLocList[_PageTopLocList.Count - 1] - _PageMargin.Bottom- _PageMargin.Top; 
                }
            }



            ConfigureScrollBar();
            // The saved cell is re-entered without saving its value in edit mode; in view mode, or
            // with nothing focused, the pages are only re-placed at the current scroll values.
            if (currow != -1 && curcell != -1)
            {
                _Pages[this.Report.DataRow[currow].Page - 1].PageView.Focus();
                if (!_ViewMode)
                {
                    SetCurrControlFocus(currow, curcell, false);
                }
                else
                {
                    SetNewScrollPosition(vScrollBar.Value, hScrollBar.Value);
                }
            }
            else
            {
                SetNewScrollPosition(vScrollBar.Value, hScrollBar.Value);
            }
            // The bars are brought to the front again because pages may have been re-added to the
            // panel in front of them.
            if (this.vScrollBar.Visible)
            {
                this.vScrollBar.BringToFront();
            }
            if (this.hScrollBar.Visible)
            {
                this.hScrollBar.BringToFront();
            }

            this.Invalidate(true);
            this.Update();
        }

        /// <summary>
        /// Order matters: the highlight is cleared, a page is activated if needed, the reentrancy
        /// guard is checked, the active page's operation handlers and cell are captured, the report
        /// is rebuilt, surplus pages are removed, new pages are added, tops and scroll bars are
        /// recomputed and focus is restored.
        /// </summary>
        public void Rebuild(int rowIndex)
        {
            this.HighLightRow(_HighLightedRow, false);

            if (_Report == null)
            {
                return;
            }

            // Without an active page the page holding rowIndex is entered, so the active page's
            // handlers can be read below.
            if (_ActivePage == null)
            {
                this.page_Enter(_Pages[_Report.DataRow[rowIndex].Page - 1], null);
            }

            if (_BeginRebuild)
            {
                return;
            }
            // The handlers of the active page are captured so every page created during the
            // rebuild gets the same operation-enabled subscribers.
            Delegate[] opa = this._ActivePage._PageOperationEnabledEvent == null ? null : this._ActivePage._PageOperationEnabledEvent.GetInvocationList();

            try
            {
                _BeginRebuild = true;
                CellInfo activecell = null;

                // The cell focused before the rebuild is described by field and line so focus can
                // be found again if rows move.
                if (_BeforeRebuildActiveCell != -1 && _BeforeRebuildActiveRow != -1)
                {
                    activecell = GetCellInfo(_BeforeRebuildActiveRow, _BeforeRebuildActiveCell);
                }

                this.Cursor = Cursors.WaitCursor;
                _Report.BuildFirst(ViewAsBlank);

                _Pages.ResetAllPageCount();
                _PageTopLocList.ResetAllPageCount();
                int lastCount = this._Report.AllPageCount;

                // Surplus views are removed from the end: with 10 pages rebuilt into 7, indexes 9,
                // 8 and 7 are unfocused, detached, dropped from both collections and disposed.
                for (int i = _Pages.Count; i > lastCount; i--)
                {
                    int index = i - 1;
                    if (_Pages[index].HasPageView)
                    {
                        PageView pageView = _Pages[index].PageView;
                        pageView.UnFocus();
                        pageView.Parent = null;
                        _Pages.Remove(pageView.Page);
                        _PageTopLocList.Remove(index);

                        pageView.Dispose();
                        pageView = null;
                    }
                }
                foreach (PageContainer page in _Pages)
                {
                    if (page.HasPageView)
                    {
                        page.PageView.NeedRedraw = true;
                    }
                }
                lastCount = this._Report.AllPageCount;
                // New pages continue the page-top chain from the previous container; pages above
                // MaxPageCount are not created.
                for (int page = this._Pages.Count + 1; page <= lastCount; page++)
                {//max page count
                    if (page <= MaxPageCount)
                    {
                        this._Pages.Add(new PageContainer(this, page));
                        PageContainer page_prev = this._Pages[this._Pages.Count - 2];
                        _PageTopLocList.Add(page - 1, _PageTopLocList[page - 2] + page_prev.Height + _PageMargin.Top + _PageMargin.Bottom);
                        PageView pageView = _Pages[page - 1].PageView;
                        if (opa != null)
                        {
                            for (int hod = 0; hod < opa.Length; hod++)
                            {
                                pageView._PageOperationEnabledEvent += (ReportOperationEnabledEventHandler)opa[hod];
                            }
                        }
                        pageView.SendToBack();

                    }
                }
                //shrink or enlarge method for diff-page-orient-doc
                if (this._Report.HasDifferencePageOrientation)
                {
                    int page = 1;
                    _PageTopLocList.Clear();
                    foreach (PageContainer pg in this._Pages)
                    {
                        pg.Size = ReportDraw.NewPageSize(this.Report, this.Report.PrDpi, pg.Page);
                        _PageTopLocList.Add(page - 1, page == 1 ? _PageMargin.Top : _PageTopLocList[_PageTopLocList.Count - 1] + this._Pages[page - 2].Height + _PageMargin.Bottom + _PageMargin.Top);
                        //hack for landscape orientation /// prev page hasn't printable row
                        if (page > 1 && !this.Report.DataRow[this.Report.PagesFirstRow[page - 2]].Printable)
                        {
                            _PageTopLocList[_PageTopLocList.Count - 1] = _PageTopLocList[_PageTopLocList.Count - 1] - _PageMargin.Bottom - _PageMargin.Top;
                        }

                        page++;
                    }
                }

                ConfigureScrollBar();
                // The page holding rowIndex takes focus before the saved cell is restored.
                _Pages[_Report.DataRow[rowIndex].Page - 1].PageView.Focus();

                if (_BeforeRebuildActiveCell != -1 && _BeforeRebuildActiveRow != -1)
                {
                    if (!this._ViewMode)
                    {
                        // If the old cell index no longer exists in its row, focus is found by
                        // field name and line. Otherwise, when the cell now at the old position is
                        // not the same field per CompareTo, the field is looked up by name; when
                        // it is, the same row and cell index are re-entered.
                        if (_BeforeRebuildActiveCell >= _Report.DataRow[_BeforeRebuildActiveRow].RowTemplate.Cells.Count && activecell != null)
                        {
                            this.SetCurrentControlFocus(activecell.FieldName, activecell.Line);
                        }
                        else if (activecell != null)
                        {
                            CellInfo newcell = GetCellInfo(_BeforeRebuildActiveRow, _BeforeRebuildActiveCell);
                            if (activecell.CompareTo(newcell) != 1)
                            {
                                this.SetCurrentControlFocus(activecell.FieldName, activecell.Line);
                            }
                            else
                            {
                                SetCurrControlFocus(_BeforeRebuildActiveRow, _BeforeRebuildActiveCell, false);
                            }
                        }
                        else
                        {
                            SetNewScrollPosition(vScrollBar.Value, hScrollBar.Value);
                        }
                    }
                    else
                    {
                        SetNewScrollPosition(vScrollBar.Value, hScrollBar.Value);
                    }
                    _BeforeRebuildActiveCell = -1;
                    _BeforeRebuildActiveRow = -1;
                }
                else
                {
                    SetNewScrollPosition(vScrollBar.Value, hScrollBar.Value);
                }
            }
            finally
            {
                // The cursor, the rebuild flag and the bars' z-order are restored even if the
                // rebuild throws.
                this.Cursor = Cursors.Default;
                _BeginRebuild = false;

                if (this.vScrollBar.Visible)
                {
                    this.vScrollBar.BringToFront();
                }
                if (this.hScrollBar.Visible)
                {
                    this.hScrollBar.BringToFront();
                }
            }
            this.Invalidate(true);
            this.Update();
        }

        /// <summary>
        /// Returns null for a cell index past the row's cells or a cell that is not a database
        /// cell. Line is set only for tables other than MAIN, as TableRowIndex + 1, the 1-based
        /// convention SetCurrentControlFocus expects.
        /// </summary>
        private CellInfo GetCellInfo(int row, int cell)
        {
            CellInfo ci = new CellInfo();
            ReportDataRow tmrow = this.Report.DataRow[row];
            if (cell >= tmrow.RowTemplate.Cells.Count)
            {
                return null;
            }
            if (!(tmrow.RowTemplate.Cells[cell] is ReportDBCell))
            {
                return null;
            }
            ReportDBCell dbcell = tmrow.RowTemplate.Cells[cell] as ReportDBCell;
            ci.TableName = tmrow.RowTemplate.Table;
            ci.FieldName = dbcell.FieldName;
            if (ci.TableName != "MAIN")
            {
                ci.Line = tmrow.TableRowIndex + 1;
            }
            return ci;
        }

        /// <summary>
        /// Marks every page for redraw, then re-places them at the current scroll values, which
        /// draws the visible ones.
        /// </summary>
        public void RedrawReport()
        {
            if (Report == null)
            {
                return;
            }

            foreach (PageContainer page in _Pages)
            {
                if (page.HasPageView)
                {
                    page.PageView.NeedRedraw = true;
                }
            }

            // Start position
            SetNewScrollPosition(vScrollBar.Value, hScrollBar.Value);

            this.Invalidate(true);
            this.Update();
        }

        public void SetCurrentControlFocus(string field_name, int? line)
        {
            if (string.IsNullOrEmpty(field_name))
            {
                return;
            }
            bool exit_flag = false;
            for (int i = 0; i < this.Report.DataRow.Count; i++)
            {
                ReportDataRow dtrow = this.Report.DataRow[i];
                ReportRow trow = dtrow.RowTemplate;
                for (int j = 0; j < trow.Cells.Count; j++)
                {
                    ReportDBCell dbcell = trow.Cells[j] as ReportDBCell;
                    if (dbcell != null)
                        if (dbcell.FieldName.ToUpper().Trim() == field_name.ToUpper().Trim())
                        {
                            if (line != null && dtrow.TableRowIndex != (line == 0 ? 0 : (int)line - 1))
                            {
                                continue;
                            }
                            _Pages[this.Report.DataRow[i].Page - 1].PageView.Focus();
                            SetCurrControlFocus(i, j, true);
                            exit_flag = true;
                            break;
                        }
                }
                if (exit_flag)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Does nothing while the control is hidden, for a row or cell past the end, for a
        /// non-database cell or for a field outside the partial-edit list.
        /// </summary>
        internal void SetCurrControlFocus(int row, int cell, bool save_data)
        {
            if(!this.Visible)
            {
                return;
            }
            if (row >= this.Report.DataRow.Count)
            {
                return;
            }
            ReportRow trow = this.Report.DataRow[row].RowTemplate;
            if (cell >= trow.Cells.Count)
            {
                return;
            }
            ReportDBCell dbcell = trow.Cells[cell] as ReportDBCell;
            if (dbcell != null)
            {
                if (PartialEditMode)
                {
                    if (!PartialEditedFieldsList.Contains(dbcell.FieldName))
                    {
                        return;
                    }
                }
                PageView pg = _Pages[this.Report.DataRow[row].Page - 1].PageView;
                if (pg.SetInputForControl(row, cell, Report.DataRow[row], dbcell, save_data))
                {
                    pg.BuildExtensionObject(Report.DataRow[row]);
                    pg.SetActiveOperation();
                }
            }
        }

        /// <summary>
        /// Erases extension objects from every page image that has any, using the schema
        /// background, and empties the page's list.
        /// </summary>
        internal void ClearExtensionObject()
        {
            foreach (PageContainer page in _Pages)
            {
                if (page.HasPageView && page.PageView.ExtentionObjectsList.Count > 0)
                {
                    ReportDraw.ClearExtensionObject(page.PageView.PagePictureBox.Image, this.Report.PrDpi, page.PageView.ExtentionObjectsList, this.Report.Shema.Background);
                    page.PageView.ExtentionObjectsList.Clear();
                }
            }
        }
        /// <summary>
        /// Checks every page whose input control is visible; the first non-empty CheckValue is
        /// shown as an error and makes the result false, while an empty string means the value is
        /// valid.
        /// </summary>
        internal bool ValidateActivePageCtrl
        {
            get
            {
                foreach (PageContainer page in _Pages)
                {
                    if (page.HasPageView && page.PageView.PageActiveCtrl.Visible)
                    {
                        string retVal = page.PageView.PageActiveCtrl.CheckValue;
                        if (retVal != String.Empty)
                        {
                            ReportView.MsgBoxError(retVal, ErrorCaption);
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Looks through the loaded assemblies for one whose manifest module name contains a fixed
        /// name, compared upper-case, and calls the static Show of its MsgBox type by reflection
        /// with five arguments. When no such assembly or type exists the standard MessageBox is
        /// shown instead.
        /// </summary>
        public static void MsgBoxError(string prompt, string title)
        {

            Assembly[] asses = AppDomain.CurrentDomain.GetAssemblies();
            string aname = "ZvitClientInterface".ToUpper();
            Assembly ass = null;
            foreach (Assembly asm in asses)
            {
                if (!string.IsNullOrEmpty(asm.ManifestModule.Name) && asm.ManifestModule.Name.ToUpper().Contains(aname))
                {
                    ass = asm;
                    break;
                }
            }
            if (ass != null)
            {
                Type msgType = ass.GetType("ZvitClientInterface.MsgBox");
                if (msgType != null)
                {
                    object[] msgparams = { prompt, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1 };

                    msgType.InvokeMember("Show", BindingFlags.InvokeMethod, null, null, msgparams);

                    return;
                }
            }

            MessageBox.Show(prompt, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }


        /// <summary>
        /// Re-enters the active page's current cell without saving, to put the input control back
        /// after something else took focus.
        /// </summary>
        public void ResetCurrentCellFocus()
        {
            if (_ActivePage != null)
            {
                _ActivePage.Focus();
                if (_ActivePage.Row != -1 && _ActivePage.Cell != -1)
                {
                    _ActivePage.SetInputForControl(_ActivePage.Row, _ActivePage.Cell, Report.DataRow[_ActivePage.Row], Report.DataRow[_ActivePage.Row].RowTemplate.Cells[_ActivePage.Cell] as ReportDBCell, false);

                }
            }
        }

        /// <summary>
        /// Scroll ranges are set before placement and focus because both depend on them. In edit
        /// mode the current cell is reused only when both its row and cell indexes are above 0;
        /// otherwise focus goes to the first editable cell of the active page. Setting IsFocused
        /// lets Resize re-place pages from then on.
        /// </summary>
        public void SetReportFocus()
        {
            this.ConfigureScrollBar();
            this.SetNewScrollPosition(this.vScrollBar.Value, this.hScrollBar.Value);
            int activecell = 1;
            if (_ActivePage != null)
            {
                activecell = _ActivePage.Page;
            }
            if (_ViewMode)
            {
                _Pages[activecell - 1].PageView.Focus();
            }
            else
            {
                if (_ActivePage != null && _ActivePage.Row > 0 && _ActivePage.Cell > 0)
                {
                    _ActivePage.Focus();
                    SetCurrControlFocus(_ActivePage.Row, _ActivePage.Cell, true);
                }
                else
                {
                    int row = _Report.PagesFirstRow[activecell - 1];

                    this.SetCurrentPageFocus(row);
                }
            }
            this.IsFocused = true;
        }

        /// <summary>
        /// In view mode nothing can have been edited, so there is nothing to save.
        /// </summary>
        public void PostReportData()
        {
            if (_ViewMode)
            {
                return;
            }
            if (_ActivePage != null)
            {
                _ActivePage.PrepareSavePageOperation();
            }
        }

        /// <summary>
        /// Get Active Page Page Index
        /// </summary>
        public int CurrPageIndex
        {
            // Undoes the PrintPage shift: page 3 reads as 2 when PageFlagsEnabled; without an
            // active page it reads 1.
            get
            {
                if (_ActivePage != null)
                {
                    if (_Report.PageFlagsEnabled)
                    {
                        return _ActivePage.Page - 1;
                    }
                    return _ActivePage.Page;
                }
                return 1;
            }
        }

        public static ErorrInfo GetErrorField(IDocumentReport doc_report, string field_name, int table_row_index)
        {
            if (doc_report == null)
            {
                return null;
            }
            if (doc_report.ErrorInfoList == null)
            {
                return null;
            }
            field_name = field_name.ToUpper().Trim();
            foreach (ErorrInfo error_info in doc_report.ErrorInfoList)
            {
                if (error_info.filedName.ToUpper().Trim() == field_name)
                {
                    if (error_info.line == null)
                    {
                        return error_info;
                    }
                    else if (((error_info.line ?? 0) == 0 ? 0 : (int)error_info.line - 1) == table_row_index)
                    {
                        return error_info;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Repeats the lookup until nothing matches, so every matching entry is removed, including
        /// those without a line; with no document the first lookup returns null and the loop ends.
        /// </summary>
        public static void RemoveFromErrorList(IDocumentReport doc_report, string field_name, int table_row_index)
        {
            ErorrInfo error_info;
            while (true)
            {
                error_info = GetErrorField(doc_report, field_name, table_row_index);
                if (error_info == null)
                {
                    break;
                }
                doc_report.ErrorInfoList.Remove(error_info);
            }
        }

        /// <summary>
        /// An unchanged value is ignored; otherwise the pages are re-placed at the new vertical
        /// value and the current horizontal one.
        /// </summary>
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.OldValue == e.NewValue)
            {
                return;
            }
            this.SetNewScrollPosition(e.NewValue, this.hScrollBar.Value);
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.OldValue == e.NewValue)
            {
                return;
            }
            this.SetNewScrollPosition(this.vScrollBar.Value, e.NewValue);
        }

        /// <summary>
        /// These step methods re-place the pages first, which clamps the position, and then move
        /// the bar through the clamping property.
        /// </summary>
        public void SmallScrollRight()
        {
            int h = this.HScrollValue + this.hScrollBar.SmallChange;
            this.SetNewScrollPosition(this.VScrollValue, h);
            this.HScrollValue = h;
        }

        public void SmallScrollLeft()
        {
            int h = this.HScrollValue - this.hScrollBar.SmallChange;
            this.SetNewScrollPosition(this.VScrollValue, h);
            this.HScrollValue = h;
        }
        public void SmallScrollUp()
        {
            int v = this.VScrollValue - this.vScrollBar.SmallChange;
            this.SetNewScrollPosition(v, this.HScrollValue);
            this.VScrollValue = v;
        }
        public void LargeScrollUp()
        {
            int v = this.VScrollValue - this.vScrollBar.LargeChange;
            this.SetNewScrollPosition(v, this.HScrollValue);
            this.VScrollValue = v;
        }
        public void SmallScrollDown()
        {
            int v = this.VScrollValue + this.vScrollBar.SmallChange;
            this.SetNewScrollPosition(v, this.HScrollValue);
            this.VScrollValue = v;
        }
        public void LargeScrollDown()
        {
            int v = this.VScrollValue + this.vScrollBar.LargeChange;
            this.SetNewScrollPosition(v, this.HScrollValue);
            this.VScrollValue = v;
        }

        /// <summary>
        /// Steps by half the height of the first page, whatever page is in view.
        /// </summary>
        public void LargePageScrollDown()
        {
            int v = this.VScrollValue + (this._Pages[0].Height / 2);
            this.SetNewScrollPosition(v, this.HScrollValue);
            this.VScrollValue = v;
        }

        public void LargePageScrollUp()
        {
            int v = this.VScrollValue - (this._Pages[0].Height / 2);
            this.SetNewScrollPosition(v, this.HScrollValue);
            this.VScrollValue = v;
        }

        /// <summary>
        /// Set by InitReportPages for more than 3000 pages; nothing in this class sets it back to
        /// false.
        /// </summary>
        private bool _IsLargeDoc = false;
        public void ScrollToFirstPage()
        {
            int v = 0;
            this.SetNewScrollPosition(v, this.HScrollValue);
            this.VScrollValue = v;
        }

        /// <summary>
        /// Maximum minus LargeChange is the furthest position, and half a page is taken off: with
        /// Maximum 3127, LargeChange 40 and a first page 1123 high, the target is 3127 - 40 - 561 =
        /// 2526.
        /// </summary>
        public void ScrollToLastPage()
        {
            int v = this.vScrollBar.Maximum - this.vScrollBar.LargeChange - (this._Pages[0].Height/2);
            this.SetNewScrollPosition(v, this.HScrollValue);
            this.VScrollValue = v;
        }

        /// <summary>
        /// Clamps both values to 0 through Maximum minus LargeChange, so 5000 becomes 3087 in the
        /// earlier example. The bars' values are not changed here; callers set VScrollValue or
        /// HScrollValue themselves.
        /// </summary>
        public void SetNewScrollPosition(int v_scroll_value, int h_scroll_value)
        {
            if (v_scroll_value < 0)
            {
                v_scroll_value = 0;
            }
            if (v_scroll_value > this.vScrollBar.Maximum - this.vScrollBar.LargeChange)
            {
                v_scroll_value = this.vScrollBar.Maximum - this.vScrollBar.LargeChange;
            }

            if (h_scroll_value < 0)
            {
                h_scroll_value = 0;
            }
            if (h_scroll_value > this.hScrollBar.Maximum - this.hScrollBar.LargeChange)
            {
                h_scroll_value = this.hScrollBar.Maximum - this.hScrollBar.LargeChange;
            }
            List<ScrolledPageLocation> page_loc_list = CalcScrollRegion(v_scroll_value, h_scroll_value);
            this.SuspendLayout();
            if (page_loc_list.Count > 0)
            {
                // Pages that left the window are moved out of view before the visible ones are
                // attached, resized to the current zoom and drawn.
                DisableAllPages(page_loc_list);
            }
            //draw all pages
            foreach (ScrolledPageLocation spl in page_loc_list)
            {
                PageView page = this._Pages[spl.PageNum].PageView;
                if (page.Parent != this._DocContainer)
                {
                    page.Parent = _DocContainer;
                }
                page.Size = ReportDraw.NewPageSize(page.Report, page.Report.PrDpi, page.Page);
                page.Draw();
            }
            //set position
            foreach (ScrolledPageLocation spl in page_loc_list)
            {
                this._Pages[spl.PageNum].PageView.Location = new Point(spl.PageLeft, spl.PageTop);
            }
            this.ResumeLayout(false);
            OnAfterScroll();
        }

        /// <summary>
        /// Returns the pages that cross the window from top_limit to top_limit plus the control
        /// height, with their zero-based index and position. The four tests accept a page that
        /// covers the window, lies inside it, crosses its top edge or crosses its bottom edge. With
        /// the window at 1000 to 1400, a page from 1183 to 2306 crosses the bottom edge and is
        /// placed at y 183.
        /// </summary>
        internal List<ScrolledPageLocation> CalcScrollRegion(int top_limit, int left_limit)
        {
            List<ScrolledPageLocation> page_loc_lst = new List<ScrolledPageLocation>();
            if (this.Report == null || this._DocContainer == null)
            {
                return page_loc_lst;
            }
            int bottom_limit = top_limit + this.Height;
            int rigth_limit = this._DocContainer.Width;
            int page_cnt = this.Report.AllPageCount;
            foreach (int key in this._PageTopLocList.Keys)
            {
                if (key < 0 || key >= page_cnt)
                {
                    continue;
                }
                Size page_sz = ReportDraw.NewPageSize(this.Report, this.Report.PrDpi, key + 1);
                int loc_y = this._PageTopLocList[key];
                int loc_by = loc_y + page_sz.Height;
                if ((loc_y <= top_limit && loc_by >= bottom_limit)
                    || (loc_y >= top_limit && loc_by <= bottom_limit)
                    || (loc_y <= top_limit && loc_y < bottom_limit && loc_by <= bottom_limit && loc_by > top_limit)
                    || (loc_y >= top_limit && loc_y < bottom_limit && loc_by >= bottom_limit && loc_by > top_limit))
                {
                    // Pages are centred in the panel less the vertical bar, but never closer to
                    // the left than PageMargin.Left, and are shifted left by left_limit when the
                    // horizontal bar is visible.
                    int hpos = (this._DocContainer.Width - page_sz.Width - (this.vScrollBar.Visible ? this.vScrollBar.Width : 0)) / 2;
                    hpos = hpos < _PageMargin.Left ? _PageMargin.Left : hpos;

                    if (left_limit == 0 || !this.hScrollBar.Visible)
                    {
                        // The y position is made relative to the scroll position only while the
                        // vertical bar is visible.
                        page_loc_lst.Add(new ScrolledPageLocation(key, this.vScrollBar.Visible ? this._PageTopLocList[key] - top_limit : this._PageTopLocList[key], hpos));
                    }
                    else
                    {
                        page_loc_lst.Add(new ScrolledPageLocation(key, this.vScrollBar.Visible ? this._PageTopLocList[key] - top_limit : this._PageTopLocList[key],
                            hpos >= left_limit ? hpos - left_limit : hpos - left_limit));
                    }
                }
            }
            return page_loc_lst;
        }

        /// <summary>
        /// Pages not in the visible list are moved to the panel's right edge and lose their image;
        /// in large-document mode they are also detached, unless their input control is showing.
        /// </summary>
        private void DisableAllPages(List<ScrolledPageLocation> page_loc_list)
        {
            int left = this._PageMargin.Left;
            int right = this._PageMargin.Right;
            List<int> page_index_list = new List<int>();
            foreach (ScrolledPageLocation spl in page_loc_list)
            {
                page_index_list.Add(spl.PageNum);
            }
            for (int i = 0; i < this._DocContainer.Controls.Count; i++)
            {
                PageView cpage = this._DocContainer.Controls[i] as PageView;
                if (cpage != null && !page_index_list.Contains(cpage.Page - 1))
                {
                    cpage.Left = this._DocContainer.Size.Width;
                    cpage.DeleteImage();
                    if (_IsLargeDoc)
                    {
                        if (cpage.Parent != null && !cpage.PageActiveCtrl.Visible)
                        {
                            cpage.Parent = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clamps to 0 through Maximum, not Maximum minus LargeChange, and does not re-place the
        /// pages.
        /// </summary>
        public int VScrollValue
        {
            get
            {
                return this.vScrollBar.Value;
            }
            set
            {
                if (value < 0)
                {
                    this.vScrollBar.Value = 0;
                }
                else if (value > this.vScrollBar.Maximum)
                {
                    this.vScrollBar.Value = this.vScrollBar.Maximum;
                }
                else
                {
                    this.vScrollBar.Value = value;
                }
            }
        }
        public int HScrollValue
        {
            get
            {
                return this.hScrollBar.Value;
            }
            set
            {
                if (value < 0)
                {
                    this.hScrollBar.Value = 0;
                }
                else if (value > this.hScrollBar.Maximum)
                {
                    this.hScrollBar.Value = this.hScrollBar.Maximum;
                }
                else
                {
                    this.hScrollBar.Value = value;
                }
            }
        }

        /// <summary>
        /// Scrollind document-view for current focused control
        /// </summary>
        /// <param name="page">Page Num</param>
        /// <param name="ctrl_loc_param">current focused control rectangle</param>
        internal void ScrollForControll(int page, Rectangle ctrl_loc_param)
        {
            // Keeps the control plus 20 pixels of padding on each side in view. With the page top
            // at 1183, a control at y 300 and 20 high spans 1463 to 1523; with the window at 1000
            // and a client height of 400 its bottom is below 1400, so the position becomes 1523 -
            // 40 = 1483.
            int vpos = vScrollBar.Value;
            int hpos = hScrollBar.Value;
            int posy = 0;
            int posx = 0;
            int page_top_loc = this._PageTopLocList[page - 1];
            int ctrly = page_top_loc + ctrl_loc_param.Y - posy - 20;
            int ctrlby = page_top_loc + ctrl_loc_param.Y + ctrl_loc_param.Height + 20 - posy;
            int ctrlx = ctrl_loc_param.X - posx - 20;
            int ctrlbx = ctrl_loc_param.X + ctrl_loc_param.Width - posx + 20;
            if (ctrly < vScrollBar.Value)
            {
                vpos = ctrly - vScrollBar.LargeChange;
            }
            if (ctrlby > vScrollBar.Value + this.ClientRectangle.Height) //hack for 1 pixel big value
            {
                vpos = ctrlby - vScrollBar.LargeChange;
            }
            // Horizontally the view scrolls to the control's left edge when it is left of the
            // window, or when it overflows the right edge while being narrower than the panel.
            if (ctrlx < hScrollBar.Value)
            {
                hpos = ctrlx;
            }
            else if (ctrlbx > hScrollBar.Value + this._DocContainer.ClientRectangle.Width)
            {
                if (ctrl_loc_param.Width < this._DocContainer.ClientRectangle.Width)
                {
                    hpos = ctrlx;
                }
            }
            this.VScrollValue = vpos;
            this.HScrollValue = hpos;
            this.SetNewScrollPosition(vpos, hpos);
        }

        /// <summary>
        /// Page 1 maps to 0 and any other page to its top offset in the table.
        /// </summary>
        internal int GetYScrollPositionByPage(int page)
        {
            if (page == 1)
            {
                return 0;
            }
            int v = 0;
            return this._PageTopLocList[page - 1] - v;
        }

        /// <summary>
        /// Scroll messages of the control itself are treated as vertical scrolling.
        /// </summary>
        private void ReportView_Scroll(object sender, ScrollEventArgs e)
        {
            vScrollBar_Scroll(vScrollBar, e);
        }

        /// <summary>
        /// Tests in order: summary cells, two fixed field names compared upper-cased and trimmed, a
        /// field the document marks Disabled, and finally the cell's own read-only flag.
        /// </summary>
        internal static bool FieldNotEditable(ReportDBCell cell, IDocumentReport doc_report)
        {
            if (cell.IsSummary)
            {
                return true;
            }
            string fld_nm = cell.FieldName.ToUpper().Trim();
            if (fld_nm == "FIRM_EDRPOU" || fld_nm == "REP_KS")
            {
                return true;
            }
            if (doc_report.GetTableFieldInfo(cell.Table, cell.FieldName, cell.IsSummary).IsEditable == Info.EEditableValue.Disabled)
            {
                return true;
            }
            return cell.IsReadOnly;
        }


        /// <summary>
        /// Remove last 0( "0000,00"-->"0000,")
        /// </summary>
        internal static string TrimFloatValue(string value, char c_sep)
        {
            //trim
            string reslt = value;
            // Only values containing the separator are trimmed. Zeros, commas and dots are removed
            // from the right up to the first other character, and the scan stops at the first
            // position left of the separator: 1234,500 gives 1234,5, while 1000,00 gives 1000
            // because the zeros left of the separator stay.
            int vlen_1 = value.Length - 1;
            int pos = value.IndexOf(c_sep);
            if (pos != -1)
            {
                for (int i = vlen_1; i >= 0; i--)
                {
                    if (value[i] != '0' && value[i] != ',' && value [i]!='.')
                    {
                        vlen_1 = i;
                        break;
                    }
                    else if (i < pos)
                    {
                        vlen_1 = i; break; //IM00221001_1234,00--> IM00221001_1234,
                    }
                }
                reslt = value.Substring(0, vlen_1 + 1);
            }
            return reslt;
        }
        /// <summary>
        /// An empty value gives an empty string. Doubled leading zeros collapse one at a time and
        /// one leading zero before a digit is dropped, so 0012 becomes 12 and -0012 becomes -012,
        /// while 0,5 is kept.
        /// </summary>
        internal static string TrimDecimalAsTextValue(string val, char c_sep, int? decdigits)
        {
            if (String.IsNullOrEmpty(val))
            {
                return String.Empty;
            }
            else
            {
                while (val.StartsWith("00") || val.StartsWith("-00"))
                {
                    val = val.Remove(1, 1);
                }
                if (val.StartsWith("0")
                    && val.Length > 1 && char.IsDigit(val, 1))
                {
                    val = val.Substring(1);
                }
            }
            // Dots become commas and a leading comma gets a 0, so .5 becomes 0,5.
            string result = val.Replace(".", ",");//dot signal тчк!
            if (result.StartsWith(","))
            {
                result = "0" + result;
            }
            // With decdigits 0 or more a parsable value is rounded away from zero and
            // re-stringified through decimal parsing in the current culture; under a comma culture
            // 12.345 with 2 digits becomes 12,35. Digits past decdigits are cut and missing ones
            // are zero-filled, and a value with no separator gets a comma and zeros, so 7 becomes
            // 7,00.
            if (decdigits != null)
            {
                decimal dValue;
                if (((int)decdigits > -1) && (decimal.TryParse(result, out dValue)))
                {
                    dValue = Math.Round(dValue, (int)decdigits, MidpointRounding.AwayFromZero);
                    result = dValue.ToString();
                }

                int pos = result.IndexOf(c_sep);
                if (pos != -1)
                {
                    int numCnt = result.Length - 1 - pos;
                    if ((int)decdigits < numCnt)
                    {
                        result = result.Remove(pos + (int)decdigits + 1);
                    }
                    else if ((int)decdigits > numCnt)
                    {
                        int iMissing = (int)decdigits - numCnt;
                        result = AddMissingEndingZeroes(result, iMissing);
                    }
                }
                else if ((int)decdigits > 0)
                {
                    result += ",";
                    result = AddMissingEndingZeroes(result, (int)decdigits);
                }
            }
            return result;
        }
        private static string AddMissingEndingZeroes(string result, int iMissing)
        {
            for (int i = 0; i < iMissing; i++)
            {
                result += "0";
            }
            return result;
        }

        /// <summary>
        /// A digit count of 0 or less returns the value unchanged. Without a separator, the
        /// separator and one pad character are appended, then pad characters are added until digit
        /// places follow it; existing digits are never cut. 1000 with 2 digits becomes 1000,00,
        /// while 1234,5678 stays as it is.
        /// </summary>
        internal static string PadFloatValue(string value, char c_sep, char c_padval, int digit)
        {
            if (digit <= 0)
            {
                return value;
            }
            string reslt = value;
            int pos = reslt.IndexOf(c_sep);
            if (pos == -1)
            {
                reslt += c_sep.ToString() + c_padval.ToString();
                pos = reslt.Length - 2;
            }
            for (int i = pos; i <= pos + digit; i++)
            {
                if (i >= reslt.Length)
                {
                    reslt += c_padval.ToString();
                }
            }
            return reslt;
        }



        /// <summary>
        /// Empty input gives the null text. Both separators are first normalised to
        /// decimal_separator; a value Double.TryParse rejects in the current culture gives null.
        /// </summary>
        internal static string GetFloatFormatedValue(String null_formated_value,
            int global_um_digit, bool include_south_sep, ReportDBCell dbcell, string fieldValue, int multiply_val,
            String decimal_separator, string float_separator, Boolean ZeroNotNull)
        {
            string floatValue = null;
            //Incoming formatted value only need to convert
            bool fieldEmpty = String.IsNullOrEmpty(fieldValue);
            if (!fieldEmpty)
            {
                if (decimal_separator == ",")
                {
                    fieldValue = fieldValue.Replace(".", decimal_separator);
                }
                else //"."
                {
                    fieldValue = fieldValue.Replace(",", decimal_separator);
                }
            }

            if (fieldEmpty)
            {//null value
                floatValue = null_formated_value;
            }
            else
            {
                double f;

                if (Double.TryParse(fieldValue, out f))
                {
                    // Zero counts as empty unless ZeroNotNull is set, so it shows the null text.
                    if (f == 0 && !ZeroNotNull) {
                        floatValue = null_formated_value;
                    }
                    else
                    {
                    
                    // The value is divided by multiply_val before formatting; the cell's own
                    // Digits are used when they are 0 or more, otherwise the global digit count.
                    f = f / multiply_val;//for escape Double overflow
                    int digit = dbcell.Digits >= 0 ? dbcell.Digits : global_um_digit;

                    // High-precision cells are formatted with 6 places, or with
                    // HightPrecisionDigitVal when that is above 0, and are then trimmed and padded
                    // back to the normal digit count.
                    if (dbcell.HightPrecision)
                    {
                        int hi_digit = 6;

                        if (dbcell.HightPrecisionDigitVal > 0)
                        {
                            hi_digit = dbcell.HightPrecisionDigitVal;
                        }

                        floatValue = f.ToString("N" + hi_digit.ToString(), CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        floatValue = f.ToString("N" + digit.ToString(), CultureInfo.InvariantCulture);
                    }

                    // Invariant N format writes commas between thousands and a dot before
                    // decimals, so these replacements swap in the configured separators or drop
                    // the grouping: 1234567.891 with 2 digits, a space group separator and a comma
                    // decimal becomes 1 234 567,89.
                    if (include_south_sep && dbcell.EnableTriads)
                    {
                        floatValue = floatValue.Replace(",", float_separator).Replace(".", decimal_separator);
                    }
                    else
                    {
                        floatValue = floatValue.Replace(",", "").Replace(".", decimal_separator);
                    }

                    if (dbcell.HightPrecision && !string.IsNullOrEmpty(floatValue))
                    {
                        floatValue = TrimFloatValue(floatValue, decimal_separator[0]);
                        floatValue = PadFloatValue(floatValue, decimal_separator[0], '0', digit);
                    }
                    // With negative formatting on, the minus sign becomes an opening parenthesis
                    // and a closing one is appended, so -5,00 becomes (5,00).
                    if (dbcell.EnableNegativeFrmt && !string.IsNullOrEmpty(floatValue) && floatValue.IndexOf('-') != -1)
                    {
                        floatValue = floatValue.Replace('-', '(') + ")";
                    }
                    }


                }
            }

            return floatValue;
        }

        /// <summary>
        /// Returns an empty CellInfo when no cell is active or the active cell is not a database
        /// cell. Line here is the zero-based TableRowIndex, unlike GetCellInfo's 1-based value.
        /// </summary>
        public CellInfo CurrentCellInfo()
        {
            CellInfo ci = new CellInfo();
            if (this._ActivePage != null && this._ActivePage.Row != -1 && this._ActivePage.Cell != -1)
            {
                ReportDBCell dbc = this.Report.DataRow[_ActivePage.Row].RowTemplate.Cells[_ActivePage.Cell] as ReportDBCell;
                if (dbc != null)
                {
                    ci.FieldName = dbc.FieldName;
                    ci.TableName = dbc.Table;
                    ci.Line = this.Report.DataRow[this._ActivePage.Row].TableRowIndex;
                    ci.DicType = this.Report.Document.GetDicType(ci.FieldName, ci.TableName);
                }
            }
            return ci;
        }

        /// <summary>
        /// In view mode only NoAction gets through, and NoAction matches no case, so view mode
        /// never edits the buffer.
        /// </summary>
        public void SetBufferAction(ControlEditAction edit_action)
        {
            if (this._ViewMode)
            {
                if (edit_action != ControlEditAction.NoAction)
                {
                    return;
                }
            }
            if (_ActivePage != null)
            {
                InputControl inp_cntrl = _ActivePage.PageActiveCtrl;
                if (inp_cntrl != null)
                {
                    switch (edit_action)
                    {
                        case ControlEditAction.CopyAction:
                            {
                                inp_cntrl.Copy_Action();
                                break;
                            }
                        case ControlEditAction.CutAction:
                            {
                                inp_cntrl.Cut_Action();
                                break;
                            }
                        case ControlEditAction.PasteAction:
                            {
                                inp_cntrl.Paste_Action();
                                break;
                            }
                        case ControlEditAction.UndoAction:
                            {
                                inp_cntrl.Undo_Action();
                                break;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Detaches the page handlers, lets each page clear its own handlers, disposes the tooltip
        /// objects and unhooks and disposes the context menu.
        /// </summary>
        public void ClearAllEvents()
        {
            foreach (PageContainer page in _Pages)
            {
                if (page.HasPageView)
                {
                    page.PageView.Enter -= new EventHandler(page_Enter);
                    page.PageView.MouseClick -= new MouseEventHandler(page_MouseClick);
                    page.PageView.ClearAllEvents();
                }
            }
            if (toolTip != null)
            {
                toolTip.Dispose();
                toolTip = null;
            }
            if (lToolTipLabel != null)
            {
                lToolTipLabel.Dispose();
                lToolTipLabel = null;
            }
            if (_CtrlContextMenu != null)
            {
                foreach (Object control_context_menu_item in _CtrlContextMenu.Items)
                {
                    ((ToolStripItem)control_context_menu_item).Click -= new EventHandler(SetBufferEventHandler);
                }
                _CtrlContextMenu.Opened -= new EventHandler(ctrlContextMenu_Opened);
                _CtrlContextMenu.Dispose();
            }
        }

        /// <summary>
        /// Uses the same clamping as SetNewScrollPosition, but only repaints the visible page
        /// controls without moving them or redrawing their images.
        /// </summary>
        internal void RefreshDisplayArea()
        {
            int v_scroll_value = this.vScrollBar.Value;
            int h_scroll_value = this.hScrollBar.Value;
            if (v_scroll_value < 0)
            {
                v_scroll_value = 0;
            }
            if (v_scroll_value > this.vScrollBar.Maximum - this.vScrollBar.LargeChange)
            {
                v_scroll_value = this.vScrollBar.Maximum - this.vScrollBar.LargeChange;
            }

            if (h_scroll_value < 0)
            {
                h_scroll_value = 0;
            }
            if (h_scroll_value > this.hScrollBar.Maximum - this.hScrollBar.LargeChange)
            {
                h_scroll_value = this.hScrollBar.Maximum - this.hScrollBar.LargeChange;
            }
            foreach (ScrolledPageLocation spl in CalcScrollRegion(v_scroll_value, h_scroll_value))
            {
                _Pages[spl.PageNum].PageView.Refresh();
            }
        }

        /// <summary>
        /// A null cell always hides the label; otherwise it is hidden only when the cell's field
        /// name, compared case-insensitively, or its table row differs from the one the label was
        /// shown for.
        /// </summary>
        internal void HideToolTip(ReportDBCell findedDBCell, ReportDataRow findedDataRow)
        {
            if (lToolTipLabel != null && lToolTipLabel.Visible)
            {
                if (findedDBCell == null)
                {
                    lToolTipLabel.Visible = false;
                }
                else
                {
                    if ((string.Compare(findedDBCell.FieldName, CellNameToolTip, true) != 0) ||
                        (findedDataRow.TableRowIndex != TableRowIndexToolTip))
                    {
                        lToolTipLabel.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Without an error the label is shown only when notes are enabled and the field has a
        /// note, and false is returned otherwise. The text is the error line, then the note on a
        /// new line.
        /// </summary>
        internal bool ShowToolTip(ReportDBCell dbcell, ReportDataRow row, float sx, float sy, ErorrInfo err, Point pageLocation, Size pageClienSize)
        {
            this.InitToolTip(err == null);
            Info.FieldInfo fld = this.Report.Document.GetTableFieldInfo(dbcell.Table, dbcell.FieldName, dbcell.IsSummary);
            if (err == null)
            {
                if (!this.ViewNote || string.IsNullOrEmpty(fld.Note))
                {
                    return false;
                }
            }
            TableRowIndexToolTip = row.TableRowIndex;
            CellNameToolTip = dbcell.FieldName;
            string tipText = String.Empty;
            if (err != null)
            {
                tipText = ToolErorrMess + " " + err.errorMessage;
            }
            if (this.ViewNote && !string.IsNullOrEmpty(fld.Note))
            {
                if (!string.IsNullOrEmpty(tipText))
                {
                    tipText += "\r\n";
                }
                tipText += ToolNoteMess + " " + fld.Note;
            }
            lToolTipLabel.Text = tipText;
            lToolTipLabel.Tag = fld;
            lToolTipLabel.BringToFront();
            // The cell's offset plus the schema's left margin and the row's bottom are divided by
            // the page's scale factors and shifted by the page location plus 4: an offset of 100
            // with a margin of 50 at scale 1.5 lands 100 pixels plus 4 from the page's left.
            lToolTipLabel.Location = new Point(
                    (int)Math.Ceiling(((float)(dbcell.OffsetX + Report.Shema.Margin.Left)) / sx) + pageLocation.X + 4,
                    (int)Math.Ceiling(((float)(row.Y + row.Height)) / sy) + pageLocation.Y + 4
                    );

            // The label is at most as wide as the rest of the page to its right; its height is the
            // word-wrapped text height plus the label's non-text height.
            int width = pageClienSize.Width - lToolTipLabel.Location.X + pageLocation.X;
            Size sz = new Size(
                width - lToolTipLabel.Padding.Left - lToolTipLabel.Padding.Right,
                int.MaxValue);
            sz = TextRenderer.MeasureText(lToolTipLabel.Text, lToolTipLabel.Font, sz, TextFormatFlags.WordBreak);
            lToolTipLabel.Size = new Size(width > (lToolTipLabel.PreferredWidth) ? (lToolTipLabel.PreferredWidth) : width,
                sz.Height
                    + ((lToolTipLabel.PreferredHeight) - lToolTipLabel.Font.Height));
            if (lToolTipLabel.Visible == false)
            {
                lToolTipLabel.Visible = true;
            }
            this.Refresh();
            return true;
        }
        /// <summary>
        /// A fixed 140 by 40 label placed just above the given point and tagged with the marker
        /// object, so HideBtToolTip hides only this kind of tooltip.
        /// </summary>
        public void ShowBtToolTip(float x, float y, float sx, float sy, Point pageLocation, string text)
        {
            if (lToolTipLabel != null)
            {
                lToolTipLabel.Text = text;
                lToolTipLabel.Tag = _TipBtAddDelMockTag;
                lToolTipLabel.Size = new Size(140, 40);
                lToolTipLabel.Location = new Point(
                        pageLocation.X + (int)Math.Ceiling(((float)x) / sx),
                        pageLocation.Y - 4 + (int)Math.Ceiling(((float)y) / sy)  - lToolTipLabel.Height
                        );
                lToolTipLabel.BringToFront();
                lToolTipLabel.Visible = true;
            }
        }
        public void HideBtToolTip()
        {
            if (lToolTipLabel != null && lToolTipLabel.Tag == _TipBtAddDelMockTag)
            {
                lToolTipLabel.Visible = false;
            }
        }
        /// <summary>
        /// Identity marker only: HideBtToolTip compares the label's Tag against this object.
        /// </summary>
        private object _TipBtAddDelMockTag = new object();

        /// <summary>
        /// The label is created once and laid out inside a suspended layout that is resumed only
        /// when it was created here. White marks a note and the error cell colour marks an error,
        /// and the label is parented to the document panel on first use.
        /// </summary>
        private void InitToolTip(bool notError)
        {
            bool suspend_layout = false;
            if (lToolTipLabel == null)
            {
                suspend_layout = true;
                lToolTipLabel = new Label();

                SuspendLayout();

                Padding p = new Padding(3, 3, 3, 3);
                lToolTipLabel.Padding = p;
                lToolTipLabel.Margin = new Padding(0);
                lToolTipLabel.AutoSize = false;
                lToolTipLabel.BorderStyle = BorderStyle.FixedSingle;
                lToolTipLabel.AutoEllipsis = true;
                lToolTipLabel.ForeColor = Color.Black;

                if (toolTip == null)
                {
                    toolTip = new ToolTip(new System.ComponentModel.Container());
                    toolTip.Active = false;
                    toolTip.SetToolTip(lToolTipLabel, ToolTipErrorCaption);
                }
            }
            if (notError)
            {
                lToolTipLabel.BackColor = Color.White;
            }
            else
            {
                lToolTipLabel.BackColor = DBErrorCellBrush;
            }
            if (lToolTipLabel.Parent == null)
            {
                lToolTipLabel.Parent = _DocContainer;
            }
            if (suspend_layout)
            {
                ResumeLayout(false);
            }
        }

        /// <summary>
        /// Any mouse movement over the control itself hides the cell tooltip.
        /// </summary>
        private void ReportView_MouseMove(object sender, MouseEventArgs e)
        {
            this.HideToolTip(null, null);
        }



        #region Edit buffer menu

        /// <summary>
        /// Built once on first use. The item order matters: ctrlContextMenu_Opened addresses items
        /// 0, 1 and 4, with the separator at index 3.
        /// </summary>
        internal ContextMenuStrip GetCtrlContextMenu
        {
            get
            {
                if (this._CtrlContextMenu == null)
                {
                    _CtrlContextMenu = new ContextMenuStrip();
                    _CtrlContextMenu.Opened += new EventHandler(ctrlContextMenu_Opened);

                    EventHandler set_buf_action = new EventHandler(SetBufferEventHandler);

                    ToolStripMenuItem tsItem1 = new ToolStripMenuItem(ReportView.EditCtrlOper1);
                    tsItem1.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsItem1.Tag = ControlEditAction.CopyAction;
                    tsItem1.Click += set_buf_action;

                    _CtrlContextMenu.Items.Add(tsItem1);

                    ToolStripMenuItem tsItem2 = new ToolStripMenuItem(ReportView.EditCtrlOper2);
                    tsItem2.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsItem2.Tag = ControlEditAction.CutAction;
                    tsItem2.Click += set_buf_action;
                    _CtrlContextMenu.Items.Add(tsItem2);

                    ToolStripMenuItem tsItem3 = new ToolStripMenuItem(ReportView.EditCtrlOper3);
                    tsItem3.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsItem3.Tag = ControlEditAction.PasteAction;
                    tsItem3.Click += set_buf_action;
                    _CtrlContextMenu.Items.Add(tsItem3);

                    _CtrlContextMenu.Items.Add(new ToolStripSeparator());

                    ToolStripMenuItem tsItem4 = new ToolStripMenuItem(ReportView.EditCtrlOper4);
                    tsItem4.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    tsItem4.Tag = ControlEditAction.UndoAction;
                    tsItem4.Click += set_buf_action;
                    _CtrlContextMenu.Items.Add(tsItem4);

                }
                return _CtrlContextMenu;
            }
        }

        /// <summary>
        /// Copy and cut are enabled only with a selection and undo only when the box can undo;
        /// paste is left enabled, and other source controls leave the items as they were.
        /// </summary>
        private void ctrlContextMenu_Opened(object sender, EventArgs e)
        {
            ContextMenuStrip context_menu = sender as ContextMenuStrip;
            if (context_menu.SourceControl is System.Windows.Forms.TextBox)
            {
                System.Windows.Forms.TextBox cntrl = context_menu.SourceControl as System.Windows.Forms.TextBox;
                context_menu.Items[0].Enabled = cntrl.SelectionLength > 0;
                context_menu.Items[1].Enabled = cntrl.SelectionLength > 0;
                context_menu.Items[4].Enabled = cntrl.CanUndo;
            }
            else if (context_menu.SourceControl is System.Windows.Forms.MaskedTextBox)
            {
                System.Windows.Forms.MaskedTextBox cntrl = context_menu.SourceControl as System.Windows.Forms.MaskedTextBox;
                context_menu.Items[0].Enabled = cntrl.SelectionLength > 0;
                context_menu.Items[1].Enabled = cntrl.SelectionLength > 0;
                context_menu.Items[4].Enabled = cntrl.CanUndo;
            }
        }

        /// <summary>
        /// Each item's Tag holds its edit action, so one handler serves all four items.
        /// </summary>
        private void SetBufferEventHandler(Object sender, EventArgs args)
        {
            ToolStripMenuItem mnu = sender as ToolStripMenuItem;
            if (mnu != null)
            {
                SetBufferAction((ControlEditAction)mnu.Tag);
            }
        }
        #endregion

        /// <summary>
        /// The counter blocks re-entry while a handler runs, and the finally block releases it even
        /// when a handler throws.
        /// </summary>
        internal void FireFocusControlEvent()
        {
            if (this._FocusControlEventLock == 0)
            {
                _FocusControlEventLock++;

                try
                {
                    if (this._FocusControl != null)
                        this._FocusControl(this);
                }
                finally
                {
                    _FocusControlEventLock--;
                }
            }
        }
        #region Scroll

        /// <summary>
        /// The high word of WParam, read as a signed 16-bit wheel delta, is subtracted from the
        /// current position: from 500, a delta of 120 gives 380 and -120 gives 620. The bar value
        /// is clamped to Maximum and the page placement to Maximum minus LargeChange.
        /// </summary>
        public void RunMouseWheel(Message m)
        {
            int scrollpos = this.VScrollValue;
            Int16 up = (Int16)(((m.WParam.ToInt64() & 0xFFFF0000) >> 16) & 0xFFFF);
            Int32 pos = Math.Abs(scrollpos) - up;
            this.VScrollValue = pos;
            SetNewScrollPosition(pos, this.HScrollValue);
        }

        /// <summary>
        /// Message 0x20A is handled by RunMouseWheel only when no modifier key is held, and is then
        /// not passed to the base class; with a modifier it goes to the base handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x20A && ModifierKeys == Keys.None)
            {
                RunMouseWheel(m);
            }
            else
            {
                base.WndProc(ref m);
            }
        }


        #endregion

        #region Dispose

        /// <summary>
        /// The view disposes the report it holds, whoever assigned it, as well as both panels, so a
        /// report must not be used after its view is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_Report != null)
                {
                    _Report.Dispose();
                    _Report = null;
                }
                if (_DocContainer != null)
                {
                    _DocContainer.Dispose();
                    _DocContainer = null;
                }
                if (_RightInfo != null)
                {
                    _RightInfo.Dispose();
                    _RightInfo = null;
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region object
        private Panel _DocContainer;
        private Panel _RightInfo;
        private Color _HightlightColor;
        #endregion

        #region Local var
        /// <summary>
        /// Page numbers above this limit are not kept in the page collection; the print and export
        /// methods draw them through a temporary page view.
        /// </summary>
        internal const int MaxPageCount = 8999;
        private PageViewCollWrapper _Pages;
        private Report _Report;
        private bool _PartialEditMode = false;
        #endregion

        #region Fields

        private Label lToolTipLabel;
        private ToolTip toolTip;
        private string CellNameToolTip;
        private int TableRowIndexToolTip;

        private PageViewTopLocListWrapper _PageTopLocList;

        /// <summary>
        /// Set by SetReportFocus; until then Resize recomputes the bars but does not re-place the
        /// pages.
        /// </summary>
        private bool IsFocused = false;
        #endregion

        #region context menu
        private Panel _ScrollCornerPanel;
        private ContextMenuStrip _CtrlContextMenu;
        #endregion

        #region error value messages
        /// <summary>
        /// Caption, prefixes and error box title used by InitToolTip, ShowToolTip and
        /// ValidateActivePageCtrl.
        /// </summary>
        public const string ToolTipErrorCaption = "Опис помилки!";
        public const string ToolErorrMess = "Помилка:";
        public const string ToolNoteMess = "Опис поля:";
        public const string ErrorCaption = "Помилка!";

        public const string DateFormatError = "Невірний формат дати";
        public const string DateMinError = "Дата менше допустимої";
        public const string DateMaxError = "Дата більше допустимої";
        public const string FloatFormatError = "Невірний формат числового типу";
        public const string DecimalAsTextFormatError = "Невірний формат десятичн. числ. типу";

        public const string SprValNotFountError = "Вказане значення відсутнє в довіднику. Будь ласка, оберіть значення з довідника!";
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UltraScrollBar vScrollBar;
        private UltraScrollBar hScrollBar;

        /// <summary>
        /// Only stored here; nothing in this class reads it.
        /// </summary>
        private System.Collections.Generic.List<string> _DontShowSprList;
        public List<string> DontShowSprList
        {
            get { return _DontShowSprList; }
            set { _DontShowSprList = value; }
        }

        /// <summary>
        /// Read by ShowToolTip to decide whether field notes are shown.
        /// </summary>
        private bool _ViewNote;
        public bool ViewNote
        {
            get { return _ViewNote; }
            set { _ViewNote = value; }
        }

        /// <summary>
        /// Passed unchanged into every draw, image and PDF export call of the page views; null by
        /// default.
        /// </summary>
        private bool? _PrintDocRek = null;
        public bool? PrintDocRek
        {
            get
            {
                return _PrintDocRek;
            }
            set
            {
                _PrintDocRek = value;
            }
        }
        /// <summary>
        /// Counts the page containers in the collection, not the pages currently in view.
        /// </summary>
        public int VisiblePageCount => _Pages.Count;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.vScrollBar = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.hScrollBar = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            ((System.ComponentModel.ISupportInitialize)(this.vScrollBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBar)).BeginInit();
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.vScrollBar.Location = new System.Drawing.Point(317, 0);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.NonAutoSize = new System.Drawing.Size(17, 189);
            this.vScrollBar.ScrollBarInfo.Enabled = true;
            this.vScrollBar.ScrollBarInfo.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.vScrollBar.ScrollBarInfo.SetFocusOnClick = true;
            this.vScrollBar.Size = new System.Drawing.Size(17, 189);
            this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            this.vScrollBar.TabIndex = 5;
            // 
            // hScrollBar
            // 
            this.hScrollBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.hScrollBar.Location = new System.Drawing.Point(0, 188);
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.NonAutoSize = new System.Drawing.Size(318, 18);
            this.hScrollBar.Size = new System.Drawing.Size(318, 18);
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            this.hScrollBar.TabIndex = 4;
            // 
            // ReportView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.hScrollBar);
            this.DoubleBuffered = true;
            this.Name = "ReportView";
            this.Size = new System.Drawing.Size(336, 208);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ReportView_Scroll);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ReportView_MouseMove);
            this.Resize += new System.EventHandler(this.ReportView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.vScrollBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBar)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


    }
}
