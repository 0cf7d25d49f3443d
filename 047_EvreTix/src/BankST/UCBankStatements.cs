/*
 * Shows the current firm's bank statement documents in a two-level grid and lets the user filter,
 * create, import, delete, export and send them. Each top-level row is a document, and its child
 * rows are the files attached to it. The filter controls on the left feed Date_beg, Date_end,
 * CurRoute, CurIntrash and the partner EDRPOU list into UpdateGrid. UpdateGrid reloads the data
 * set and then restores the active row, the collapsed rows and the visible columns. Activating a
 * row drives UpdatePropsPanel, which keeps one document open in _CurPropsDoc for the properties
 * panel, whose actions come back through PropsTabViewer_Action. Filter state, collapsed rows and
 * grid layout are read in the constructor and written in CloseQuery, and _LockRefresh holds back
 * reloads while controls are being set or a send is running.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.RTFDoc;
using ZvitInterface.Utl;
using ZvitData;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.VALRERELDoc;
using EvreTix.RTFDoc;
using ZvitShared.Resource;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;
using ExeCryptor = ZvitInterface.ExeCryptor;

namespace EvreTix.BankST
{
    /// <summary>
    /// Serves as a main-window tab and as the adapter the properties panel calls back into through
    /// the ITabPropsDocEditAdapter members further down; Run opens at most one instance.
    /// </summary>
    public class UCBankStatements : UserControl, ITabUserControl, ITabUserControl2, ITabPropsDocEditAdapter
    {
        #region Settings constants

        /// <summary>
        /// Keys for the filter state in the per-user config dictionary named after this type.
        /// SaveSettings writes them and LoadSettings reads them back with TryParse, so a missing or
        /// unreadable value leaves the control's default in place.
        /// </summary>
        private static readonly string SET_BYPER = "byper";
        private static readonly string SET_MONTH = "month";
        private static readonly string SET_YEAR = "year";
        private static readonly string SET_DATEBEG = "date_beg";
        private static readonly string SET_DATEEND = "date_end";
        private static readonly string SET_ROUTE = "route";
        private static readonly string SET_INTRASH = "intrash";
        private static readonly string SET_HIDE_EMPTY_COLUMNS = "hide-empty-columns";

        #endregion

        #region Attributes

        private PerCombo PerCombos = new PerCombo();
        /// <summary>
        /// First day of the current month; it is only used to seed the month combo in the
        /// constructor.
        /// </summary>
        private DateTime _PerDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        private GridController _GridController;
        /// <summary>
        /// While true, UpdateGrid returns at once. It is set during the constructor, so the
        /// ValueChanged events fired while controls are restored do not each reload the grid. The
        /// send delegates in send_reestr_Execute also set it.
        /// </summary>
        private bool _LockRefresh = false;
        private AutoImportFromDiskSettBS _ImportSettings;
        /// <summary>
        /// Partner directory codes chosen in the last selection dialog, passed back to the dialog
        /// as the preselection. A list holding only -1 is used when nothing has been chosen yet.
        /// </summary>
        private List<long> _SprCodes;
        /// <summary>
        /// EDRPOU codes of the selected partners, each already wrapped in single quotes with inner
        /// quotes doubled: 12345678 is stored as '12345678'. GetPtnEdrpou joins them with commas
        /// for the query.
        /// </summary>
        private List<string> _SelEdrpous = new List<string>();
        /// <summary>
        /// True when the month and year combos define the period, false when the two date editors
        /// do; read by Date_beg and Date_end.
        /// </summary>
        private bool isByPer = true;
        /// <summary>
        /// Set while UpdateGrid rebinds and expands the grid, so the expand and collapse handlers
        /// do not record those changes in collapseCards.
        /// </summary>
        private bool RefreshingGrid = false;
        /// <summary>
        /// CODE values, as strings, of document rows the user collapsed. refreshCollapsed applies
        /// them after each reload, and SaveSettings stores them joined by ';'.
        /// </summary>
        private List<string> collapseCards = new List<string>();
        private string SET_COLLAPSE = "collapseCode";
        /// <summary>
        /// Hide-empty-columns flag read from the config, used only until the grid controller has
        /// its own setting; see HideEmptyColumn.
        /// </summary>
        private bool _HideEmptyColumns = false;
        /// <summary>
        /// Keeps validateDateTime from re-entering while it reassigns both editors, since each
        /// assignment raises ValueChanged again.
        /// </summary>
        private bool _lockdates;
        /// <summary>
        /// Whether the bank correspondence module may run for the current firm; UpdateMenu uses it
        /// to enable the import and send tools.
        /// </summary>
        private bool IsBankModule = true;
        private IPropsTabViewer _PropsTabViewer;
        /// <summary>
        /// Nesting counters. PropsTabViewer_EndContentBuild and UpdatePropsPanel each return at
        /// once while their counter is non-zero, so a rebuild or update started from inside the
        /// panel does not recurse.
        /// </summary>
        private int _LockRebuildProps;
        private int _LockUpdateProps;
        /// <summary>
        /// Set by CloseQuery. Once true, UpdatePropsPanel does nothing, so grid events arriving
        /// after close do not open a document again.
        /// </summary>
        private bool _RstClosed;
        /// <summary>
        /// Document shown in the properties panel. SetCurPropsDoc is the only method that assigns
        /// it, and it closes and disposes the previous document first.
        /// </summary>
        private ZDocumentImplData _CurPropsDoc;
        private static SubSystems _subsystem = SubSystems.Bank;

        #endregion

        #region .ctors

        /// <summary>
        /// Builds the tab in a fixed order: controls and colours, period defaults, saved settings
        /// under _LockRefresh, the licence check, the properties panel, a first grid load, and
        /// finally the grid controller. The controller comes last because its column list is read
        /// from the bound band.
        /// </summary>
        public UCBankStatements()
        {
            InitializeComponent();

            // підфарбовує заголовки фільтрів в тон підсистеми

            Color clrGroup = Globals.MainWindow.GetSubSysColor(_subsystem);

            zvitColorLabel1.Appearance.BackColor = zvitColorLabel2.Appearance.BackColor =
                zvitColorLabel3.Appearance.BackColor = zvitColorLabel4.Appearance.BackColor =
                zvitColorLabel5.Appearance.BackColor = clrGroup;

            zvitColorPanel1.BackColor = clrGroup;

            zvitColorPanel1.Width = Globals.MainWindow.GetLeftPartWidth();

            // инициализация элементов управления
            _LockRefresh = true;

            // период
            ultraOptionSet1.CheckedIndex = 1;
            // Both combos are filled for the current period; LoadSettings may then select other
            // indices.
            PerCombo.InitYearCombo(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), uCmbYear);
            PerCombo.InitMonthCombo(_PerDate, EPeriodType.None, uCmbMonth, new List<EPeriodType>() { EPeriodType.None });
            // The default interval runs from yesterday to today and applies when interval mode is
            // chosen and no saved dates exist.
            uDTEditorBegin.Value = DateTime.Today.AddDays(-1);
            uDTEditorEnd.Value = DateTime.Today;


            // Runs while _LockRefresh is still true, so each restored control fires its handler
            // but no reload happens.
            LoadSettings();

            _LockRefresh = false;

            // право на модуль банківської кореспонденції
            var _po = MELVILIAEnvironment.GetObject<ExeCryptor.IProtect>();

            // UpdateMenu enables or disables the tools that depend on this flag every time it
            // runs.
            IsBankModule = _po.CanRunModule(Globals.CurrentFirm, SubSystems.BankCorrespondence);

            LoadImportSettings();

            // The properties panel fills panelProps, is resized with splProps, and raises Action
            // and EndContentBuild back into this control.
            _PropsTabViewer = new UCPropsTab(null, splProps, this)
            {
                EnableAppendixTab = false,
                Parent = panelProps,
                Dock = DockStyle.Fill,
                EnableLinkedDocsTab = true
            };
            _PropsTabViewer.SubSystemColor = Globals.MainWindow.GetSubSysColor(_subsystem);
            _PropsTabViewer.Action += PropsTabViewer_Action;
            _PropsTabViewer.EndContentBuild += PropsTabViewer_EndContentBuild;
            _PropsTabViewer.DisableIfHasNoData = true;
            _PropsTabViewer.SaveShowingTabSate = true;
            _PropsTabViewer.DoNotShowCheckStateProp = true;
            _PropsTabViewer.DoNotShowSendTerm = true;
            _PropsTabViewer.CheckUreadRDCardOp = true;
            _PropsTabViewer.SendKvtAgainEnabled = false;
            // The panel stays empty until a row becomes active.
            _PropsTabViewer.DocData = null;

            // First load with the restored filters. _GridController is still null here, so
            // UpdateGridView leaves column visibility alone.
            RefreshView();

            List<string> GridColumnsKey = new List<string>();

            //
            // Если колонки не добавить в список GridColumnsKey - то они почему то пропадают
            // из грида после RefreshView()
            //
            foreach (UltraGridColumn col in uGridFiles.DisplayLayout.Bands[0].Columns)
            {
                // The relation column that links documents to their attachments is left out of the
                // controller's column list.
                if (!ColumnIsRelation(col.Key))
                    GridColumnsKey.Add(col.Key);
            }

            _GridController = new GridController(uGridFiles, GridColumnsKey.ToArray());
            _GridController.LoadView();
        }

        #endregion

        #region ITabUserControl Members

        private string _caption = "Банківські виписки";
        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                _caption = value;
            }
        }

        /// <summary>
        /// Allows the tab to close by returning true. Settings are saved first, then the open
        /// document is released through SetCurPropsDoc(0), and _RstClosed blocks any later panel
        /// update.
        /// </summary>
        public bool CloseQuery()
        {
            SaveSettings();

            SetCurPropsDoc(0);

            _RstClosed = true;
            return true;
        }

        /// <summary>
        /// Entry point used by the main window and by this control's handlers; the reload is
        /// skipped while _LockRefresh is set.
        /// </summary>
        public void RefreshView()
        {
            UpdateGrid();
        }

        /// <summary>
        /// Recomputes the enabled state of the main-window tools from the active row. With no row,
        /// the record tools are disabled and the method returns. Otherwise a row with a parent is
        /// an attachment row and one without is a document row, and that decides which tools apply.
        /// </summary>
        public void UpdateMenu()
        {
            Globals.MainWindow.SetMenuItemCaption("add_rec", "Додати вкладення");
            Globals.MainWindow.SetMenuItemCaption("edit_rec", "Відкрити/зберегти вкладення");
            Globals.MainWindow.SetMenuItemCaption("del_rec", "Видалити вкладення");

            if (_GridController != null)
                _GridController.ActualizeFilterState();

            // Used only to learn whether any row is active and whether it has a parent.
            UltraGridRow _CurValue = GetActiveRow(uGridFiles, false);

            ToolBase tool = Globals.MainWindow.GetMenuItemByName("importBS");
            if (tool != null)
                tool.SharedProps.Enabled = IsBankModule;

            if (_CurValue == null)
            {
                List<string> comTools = new List<string>() { "edit", "del", "add_rec", "edit_rec", "del_rec", "send_reestr" };
                foreach (string x in comTools)
                {
                    tool = Globals.MainWindow.GetMenuItemByName(x);
                    if (tool != null)
                        tool.SharedProps.Enabled = false;
                }
                return;
            }

            // True for attachment rows, which sit under a document row.
            bool parent = _CurValue.HasParent();
            bool _IsIncomingDoc = CurIsIncomingDoc;

            List<string> notParentTools = new List<string>() { "del_rec", "edit_rec" };
            foreach (string x in notParentTools)
            {
                tool = Globals.MainWindow.GetMenuItemByName(x);
                if (tool != null)
                    tool.SharedProps.Enabled = parent;
            }

            // Document-level tools are both hidden and disabled on attachment rows.
            List<string> forParentTools = new List<string>() { "del", "export", "exportAll" };
            foreach (string x in forParentTools)
            {
                tool = Globals.MainWindow.GetMenuItemByName(x);
                if (tool != null)
                    tool.SharedProps.Enabled = tool.SharedProps.Visible = !parent;
            }

            tool = Globals.MainWindow.GetMenuItemByName("send_reestr");
            if (tool != null)
                tool.SharedProps.Enabled = (IsBankModule && !parent);

            // Adding an attachment needs a document that is not incoming and is still in Draft
            // state. Both properties read the parent document, so the check gives the same answer
            // on an attachment row.
            tool = Globals.MainWindow.GetMenuItemByName("add_rec");
            if (tool != null)
                tool.SharedProps.Enabled = !_IsIncomingDoc && CurDocSendStt == DocSendStt.Draft;

            // This only narrows del_rec further; if the loop above disabled it for a document row,
            // it stays disabled.
            tool = Globals.MainWindow.GetMenuItemByName("del_rec");
            if ((tool != null) && (tool.SharedProps.Enabled))
                tool.SharedProps.Enabled = (!_IsIncomingDoc && CurDocSendStt == DocSendStt.Draft);

            // Copy is disabled whenever a row is active.
            tool = Globals.MainWindow.GetMenuItemByName("copy");
            if (tool != null)
                tool.SharedProps.Enabled = false;

            tool = Globals.MainWindow.GetMenuItemByName("exportRst");
            if (tool != null)
                tool.SharedProps.Visible = tool.SharedProps.Enabled = true;
        }

        #endregion

        /// <summary>
        /// Module entry point. It refuses with a message when the bank module is not licensed.
        /// Otherwise it activates the existing tab of this type, or creates and links a new one, so
        /// at most one instance is opened this way.
        /// </summary>
        public static void Run()
        {
            if (!MELVILIAEnvironment.GetObject<ExeCryptor.IProtect>().CanRunModule(Globals.CurrentFirm, SubSystems.Bank))
            {
                MsgBox.Show(Properties.Resources.BuyBankStModuleMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            UCBankStatements _ControlReportList = null;

            foreach (UserControl _UserControl in Globals.MainWindow.TabUserControls)
            {
                _ControlReportList = _UserControl as UCBankStatements;
                if (_ControlReportList != null) break;
            }
            if (_ControlReportList == null)
            {
                _ControlReportList = new UCBankStatements();
                Globals.MainWindow.LinkControl(_ControlReportList);
            }
            Globals.MainWindow.ActivateControl(_ControlReportList);
            Globals.MainWindow.ApplySubSysSubColor(_subsystem, _ControlReportList);
        }

        #region --------- UI hadlers  ------------

        #region ------------ Grid ------------

        /// <summary>
        /// Reloads the data set for the current filters and rebuilds the view. The codes of the
        /// active row and its parent are read before rebinding, so SetActiveRow can find the same
        /// row afterwards. If the query throws, the finally block still clears RefreshingGrid and
        /// the wait window, but the column and menu update after the try is skipped.
        /// </summary>
        private void UpdateGrid()
        {
            if (_LockRefresh) return;

            long parentcode;
            long activecode = GetActiveCode(out parentcode);

            object _Wait = null;

            try
            {
                _Wait = Globals.MainWindow.ShowWait("Зачекайте...");

                // PtnEDRPOU carries the quoted, comma-joined list when partners were picked in the
                // dialog, otherwise the trimmed text of the EDRPOU box.
                AppendixRstParams p = new AppendixRstParams()
                {
                    idorg = Globals.CurrentFirm,
                    datebeg = Date_beg,
                    dateend = Date_end,
                    route = CurRoute,
                    inTrash = CurIntrash,
                    PtnEDRPOU = GetPtnEdrpou(true),
                    EdrpouPartners = _SelEdrpous
                };

                RefreshingGrid = true;
                DataSet ds = iAppendixBank.GetStatementsDS(p);

                // Rebinding resets expansion, so every row is expanded first and then the rows the
                // user collapsed are collapsed again.
                uGridFiles.DataSource = ds;
                uGridFiles.Rows.ExpandAll(true);

                refreshCollapsed();

                SetActiveRow(activecode, parentcode);

                // With no rows there is nothing to activate, so the panel is updated directly; it
                // finds no active row and releases the shown document.
                if (uGridFiles.Rows.Count == 0)
                    UpdatePropsPanel();
            }
            finally
            {
                RefreshingGrid = false;
                if (_Wait != null)
                    Globals.MainWindow.HideWait(_Wait);
            }
            UpdateGridView();
            UpdateMenu();
        }

        /// <summary>
        /// Applies column visibility for band 0 inside BeginUpdate/EndUpdate. The candidates are
        /// the columns the controller marks visible, minus the relation column. They are either all
        /// shown or filtered by HideEmptyColumns, and columns the controller hides are not touched
        /// here.
        /// </summary>
        private void UpdateGridView()
        {
            try
            {
                uGridFiles.BeginUpdate();
                if (_GridController != null)
                {
                    UltraGridBand band = uGridFiles.DisplayLayout.Bands[0];
                    List<string> visColKeys = new List<string>();

                    foreach (UltraGridColumn col in band.Columns)
                    {
                        if ((!ColumnIsRelation(col.Key)) && (_GridController.CheckDTControllerVisState(col.Key)))
                            visColKeys.Add(col.Key);
                    }

                    if (HideEmptyColumn)
                        HideEmptyColumns(band, visColKeys);
                    else
                    {
                        foreach (string x in visColKeys)
                            band.Columns[x].Hidden = false;
                    }
                }
            }
            finally
            {
                uGridFiles.EndUpdate();
            }
        }

        /// <summary>
        /// Scans the top-level data rows. isempty[i] becomes true once any row holds something
        /// other than null, DBNull or an empty string in column i, and that column is not checked
        /// again. At the end a column is hidden when no row set its entry. Example: values DBNull,
        /// "", DBNull leave it false and the column is hidden, while a single "A" in any row keeps
        /// it shown.
        /// </summary>
        private void HideEmptyColumns(UltraGridBand band, List<string> visColKeys)
        {
            UltraGridColumn[] cols = null;
            string[] keys = null;
            bool[] isempty = null;

            foreach (UltraGridRow _rowGrid in uGridFiles.Rows)
            {
                if (!_rowGrid.IsDataRow)
                    continue;

                DataRow _rowData = (_rowGrid.ListObject as DataRowView).Row;

                // The arrays are built on the first data row, so with no data rows cols stays null
                // and visibility is left as it was.
                if (cols == null)
                {
                    List<UltraGridColumn> cs = new List<UltraGridColumn>();
                    List<string> ks = new List<string>();
                    foreach (string k in visColKeys)
                    {
                        cs.Add(band.Columns[k]);
                        ks.Add(k);
                    }
                    cols = cs.ToArray();
                    keys = ks.ToArray();
                    isempty = new bool[cols.Length];
                }

                for (int i = 0; i < cols.Length; i++)
                {
                    if (isempty[i])
                        continue;
                    UltraGridColumn c = cols[i];
                    object v = _rowGrid.Cells[c].Value;
                    if (v is string && (string)v == string.Empty) v = null;

                    isempty[i] = (v != DBNull.Value && v != null);
                }
            }

            if (cols != null)
                for (int i = 0; i < keys.Length; i++)
                    cols[i].Hidden = !isempty[i];
        }

        /// <summary>
        /// Returns the active row's CODE, or 0 when there is no row or the cell is DBNull.
        /// parentcode is filled only when the row's parent chain reaches a data row, which is the
        /// case for attachment rows.
        /// </summary>
        private long GetActiveCode(out long parentcode)
        {
            long code = 0;
            parentcode = 0;

            UltraGridRow row = GetActiveRow(uGridFiles, false);

            if (row == null)
                return code;

            code = row.Cells["CODE"].Value != DBNull.Value ? Convert.ToInt64(row.Cells["CODE"].Value) : 0;

            if ((row.HasParent()) && (CheckParentIsDataRow(row)))
            {
                UltraGridRow parent = row.ParentRow;
                parentcode = parent.Cells["CODE"].Value != DBNull.Value ? Convert.ToInt64(parent.Cells["CODE"].Value) : 0;
            }

            return code;
        }

        /// <summary>
        /// Reselects the row saved by GetActiveCode. With parentcode 0 it matches a top-level row
        /// by CODE. With parentcode &gt; 0 it finds the parent document by CODE and then the child
        /// with activecode in that document's first child band. Example: attachment 7 under
        /// document 42 arrives as (7, 42), so the top-level match is skipped and 42's children are
        /// searched. No match leaves nothing selected.
        /// </summary>
        private void SetActiveRow(long activecode, long parentcode)
        {
            if (activecode <= 0 && parentcode <= 0) return;

            if (uGridFiles.Rows.Count == 0) return;

            uGridFiles.BeginUpdate();

            // Clears any selection left from before the rebind, so only the restored row ends up
            // selected.
            uGridFiles.Selected.Rows.Clear();
            uGridFiles.Selected.Cells.Clear();

            foreach (UltraGridRow row in uGridFiles.Rows)
            {
                if (!row.IsDataRow) continue;
                if (row.ListObject == null) continue;

                DataRow rowData = (row.ListObject as DataRowView).Row;

                if (parentcode == 0
                    && Convert.ToInt32(rowData["CODE"]) == activecode)
                {
                    uGridFiles.Selected.Rows.Add(row);
                    uGridFiles.ActiveRow = row;
                    break;
                }

                if (parentcode > 0
                    && row.ChildBands != null && row.ChildBands.Count > 0
                    && Convert.ToInt32(rowData["CODE"]) == parentcode)
                {
                    foreach (UltraGridRow rowChild in row.ChildBands[0].Rows)
                    {
                        if (!rowChild.IsDataRow) continue;
                        if (rowChild.ListObject == null) continue;
                        DataRow rowDataChild = (rowChild.ListObject as DataRowView).Row;
                        if ((rowDataChild["CODE"] != null)
                            && (rowDataChild["CODE"] != DBNull.Value)
                            && (Convert.ToInt32(rowDataChild["CODE"]) == activecode))
                        {
                            uGridFiles.Selected.Rows.Add(rowChild);
                            uGridFiles.ActiveRow = rowChild;
                            break;
                        }
                    }
                }
            }

            uGridFiles.EndUpdate();
        }

        /// <summary>
        /// Index 0 is the month/year period and index 1 the free interval. Only the matching
        /// editors stay enabled, and the grid reloads with the new dates.
        /// </summary>
        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            if (ultraOptionSet1.ValueList.SelectedIndex == 0)
            {
                uCmbMonth.Enabled = uCmbYear.Enabled = true;
                uDTEditorBegin.Enabled = uDTEditorEnd.Enabled = false;
                isByPer = true;
            }
            else
            {
                uCmbMonth.Enabled = uCmbYear.Enabled = false;
                uDTEditorBegin.Enabled = uDTEditorEnd.Enabled = true;
                isByPer = false;
            }
            RefreshView();
        }

        /// <summary>
        /// In interval mode, the begin editor's date. In period mode, the first day of the chosen
        /// month and year, falling back to the first of the current month when either combo has no
        /// usable value.
        /// </summary>
        private DateTime Date_beg
        {
            get
            {
                if (!isByPer)
                    return uDTEditorBegin.DateTime;

                PeriodInfo _Month = uCmbMonth.Value as PeriodInfo;
                int _Year = Convert.ToInt32(uCmbYear.Value);
                if (_Month == null || _Year == 0)
                    return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

                return new DateTime(_Year, (int)_Month.PerMonth, 1);
            }
        }

        /// <summary>
        /// In interval mode, the end editor's date, or today when the editor is empty. In period
        /// mode, the last day of the month: one month is added to Date_beg and one day taken off.
        /// Example: month 4 starts on day 1 of month 4, plus a month is day 1 of month 5, minus a
        /// day is day 30 of month 4.
        /// </summary>
        private DateTime Date_end
        {
            get
            {
                DateTime _Date = DateTime.Today;
                if (!isByPer)
                    _Date = (uDTEditorEnd.Value != null) ? this.uDTEditorEnd.DateTime : _Date;
                else
                {
                    DateTime _Beg = Date_beg;
                    _Beg = _Beg.AddMonths(1);
                    _Date = _Beg.AddDays(-1);
                }

                return _Date;
            }
        }

        /// <summary>
        /// Keeps the interval editors filled and ordered. An empty editor is set to today and the
        /// method returns; that assignment raises ValueChanged, whose handler validates again. When
        /// begin is after end, the editors are reassigned from Date_end and Date_beg in reverse
        /// order under _lockdates, which in interval mode swaps them without recursing.
        /// </summary>
        private void validateDateTime()
        {
            if (_lockdates) return;

            if (uDTEditorBegin.Value == null || uDTEditorEnd.Value == null)
            {
                if (uDTEditorBegin.Value == null) uDTEditorBegin.Value = DateTime.Today;
                if (uDTEditorEnd.Value == null) uDTEditorEnd.Value = DateTime.Today;
                return;
            }

            _lockdates = true;

            if ((DateTime)uDTEditorBegin.Value > (DateTime)uDTEditorEnd.Value)
            {
                DateTime _d = Date_beg;

                uDTEditorBegin.Value = Date_end;
                uDTEditorEnd.Value = _d;
            }

            _lockdates = false;
        }

        /// <summary>
        /// Both date handlers validate before reloading, so the query gets ordered dates.
        /// </summary>
        private void uDTEditorBegin_ValueChanged(object sender, EventArgs e)
        {
            validateDateTime();
            RefreshView();
        }

        private void uDTEditorEnd_ValueChanged(object sender, EventArgs e)
        {
            validateDateTime();
            RefreshView();
        }

        private void uCmbMonth_ValueChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void uCmbYear_ValueChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// null means no direction filter: either the All option is checked or no direction item
        /// is. Otherwise the checked item's Tag is parsed; the designer sets Tag 1 on the first
        /// direction item and 2 on the second.
        /// </summary>
        private int? CurRoute
        {
            get
            {
                if (uOptSetAll.CheckedIndex == 0 || uOptSetDir.CheckedItem == null) return null;
                return (uOptSetDir.CheckedItem.Tag == null) ? null : (int?)Convert.ToInt32(uOptSetDir.CheckedItem.Tag);
            }
        }

        /// <summary>
        /// True when the second state option (index 1) is checked, otherwise false. The property is
        /// nullable but never returns null.
        /// </summary>
        private bool? CurIntrash
        {
            get
            {
                return (uOptSetStan.CheckedIndex == 1) ? (bool?)true : false;
            }
        }

        /// <summary>
        /// With strForSql set and a non-empty selection, joins the quoted codes with commas, so two
        /// entries give '111','222'. Otherwise, including whenever strForSql is false, returns the
        /// EDRPOU box text trimmed.
        /// </summary>
        private string GetPtnEdrpou(bool strForSql)
        {
            string res = string.Empty;

            if (strForSql && _SelEdrpous != null && _SelEdrpous.Count > 0)
            {
                foreach (string str in _SelEdrpous)
                {
                    if (string.IsNullOrEmpty(res))
                        res = str;
                    else
                        res = res + "," + str;
                }

            }
            else
                res = this.cbPartnerEDRPOU.Text.Trim();

            return res;
        }

        private string GetPtnName()
        {
            return this.cbPartnerName.Text;
        }

        /// <summary>
        /// The All option and the direction options behave as one group spread over two controls:
        /// choosing one side clears the other. Each handler reloads only when its own side gains a
        /// selection, so clearing the other control does not cause a second reload.
        /// </summary>
        private void uOptSetAll_ValueChanged(object sender, EventArgs e)
        {
            if (uOptSetAll.ValueList.SelectedIndex == 0)
            {
                uOptSetDir.CheckedIndex = -1;
                uOptSetDir.CheckedItem = null;
                UpdateGrid();
            }
        }

        private void uOptSetDir_ValueChanged(object sender, EventArgs e)
        {
            if (uOptSetDir.ValueList.SelectedIndex > -1)
            {
                uOptSetAll.CheckedIndex = -1;
                uOptSetAll.CheckedItem = null;
                UpdateGrid();
            }
        }

        /// <summary>
        /// ImportStatements refreshes only when files were processed; this call reloads the grid on
        /// every path.
        /// </summary>
        private void importBS_Execute(ToolBase tool)
        {
            ImportStatements();
            UpdateGrid();
        }

        /// <summary>
        /// Creates a new bank statement document from a template the user picks; a cancelled picker
        /// returns null and nothing happens. A positive id from CreateRTFDocument opens the new
        /// document's view, and the grid reloads in every case past the picker.
        /// </summary>
        private void add_Execute(ToolBase tool)
        {
            RTFDocPart mainPart = RTFDocPart.Body;
            SDoc[] docCodes = { SDoc.PDF_BankSt };
            FormRtfDocTemplate f = FormRtfDocTemplate.GetRtfDocTmplForm(new List<SDoc>(docCodes));
            if (f == null)
                return;

            RTFDocCrtParam p = new RTFDocCrtParam();
            p.IsUserTmpl = f.IsUser;
            p.CharCode = f.CharCodeRtfDocTmpl;
            p.Guid = f.GuidRtfDocTmpl;
            p.GlobalEdrpou = f.OwnerEDRPOURtfDocTmpl;
            p.IDOrg = Globals.CurrentFirm;

            p.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
            p.CrtUserId = Globals.UserID;
            p._RtfDocPart = mainPart;
            IRTFs sp = MELVILIAEnvironment.GetObject<IRTFs>();
            p.GenGUID = true;
            long res = sp.CreateRTFDocument(p, true);
            if (res > 0)
            {
                PDRstUtils.OpenDocView(res, false, true, f.CharCodeRtfDocTmpl, Globals.CurrentFirmResolved, false, true, _subsystem);
            }
            UpdateGrid();

        }

        /// <summary>
        /// Opens the document of the active row. With parent set, an attachment row resolves to its
        /// parent document, so double-clicking an attachment opens the document it belongs to.
        /// </summary>
        private void edit_Execute(ToolBase tool)
        {
            UltraGridRow _CurValue = GetActiveRow(uGridFiles, true);
            if ((_CurValue == null) || (_CurValue.IsFilterRow)) return;

            Int64 _CardCode = Convert.ToInt64(_CurValue.Cells["CODE"].Value);
            if (_CardCode > 0)
                PDRstUtils.OpenDocView(_CardCode, false, false, Globals.CurrentFirmResolved, false, true, _subsystem);
        }

        /// <summary>
        /// Works through the selected data rows. Rows already in the trash are deleted for good
        /// after the open-document and blocking checks, and a row refused by a check goes into
        /// blockingList instead of stopping the loop. Rows not in the trash are moved there. The
        /// blocking list is shown and the grid reloaded at the end.
        /// </summary>
        private void del_Execute(ToolBase tool)
        {
            List<UltraGridRow> sels = GetSelectedRows(uGridFiles);
            if (sels == null || sels.Count == 0)
                return;

            bool bAll = true;
            bool bAllDel = true;

            List<BlockedDocInfo> blockingList = new List<BlockedDocInfo>();

            foreach (UltraGridRow _CurValue in sels)
            {
                int _CardCode = Convert.ToInt32(_CurValue.Cells["CODE"].Value);
                string _CardCaption = (_CurValue.Cells["DOCNAME"].Value != DBNull.Value) ?
                    Convert.ToString(_CurValue.Cells["DOCNAME"].Value) : string.Empty;

                bool isdel = (_CurValue.Cells["INTRASH"].Value != DBNull.Value) ? Convert.ToBoolean(_CurValue.Cells["INTRASH"].Value) : false;
                if (isdel)
                {
                    if (Globals.MainWindow.CheckIsDocOpen(_CardCode))
                    {
                        blockingList.Add(new BlockedDocInfo() { CardCode = _CardCode, BlockingMessage = _CardCaption });
                        continue;
                    }

                    // A true result skips the row. The list is passed by ref, so the check can add
                    // entries to the message shown at the end.
                    if (PDRstUtils.CheckForBlocking(_CardCode, _CurValue.Cells["DOCNUM"].Value.ToString(), _CardCaption, "DelFromTrash", ref blockingList, false))
                        continue;

                    // Only the first trashed row that reaches this point asks for confirmation. Yes
                    // applies to all remaining trashed rows; No stops the whole batch.
                    if (bAllDel && MsgBox.Show(RTFDocRes.DelRtfDocInReestrWOSended,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        bAllDel = false;
                        break;
                    }
                    bAllDel = false;

                    // The delete event is recorded before the document itself is removed.
                    IReps reps = ObjHelper.GetReps;
                    reps.AddDelDocFromTrashEvent(_CardCode, Globals.UserID);
                    reps.DeleteDocument(_CardCode);
                }
                else
                {
                    if (bAll && MsgBox.Show(RTFDocRes.MoveRtfDocToTrash,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        bAll = false;
                        break;
                    }
                    ObjHelper.GetReps.SaveInTrashStatus(Globals.UserID, _CardCode, true);
                    // Cleared after every moved row, so the prompt appears once per batch.
                    bAll = false;
                }
            }
            if (blockingList.Count > 0)
                PDRstUtils.ShowBlockingListMsg("DelFromTrash", blockingList);
            UpdateGrid();
        }

        /// <summary>
        /// Loads the card record for each selected row that has a CODE and exports those records
        /// together. A row whose card lookup returns nothing is dropped, and nothing is exported
        /// when no record remains. The wait window is hidden in finally.
        /// </summary>
        private void export_Execute(ToolBase tool)
        {
            object[] sels = GridController.GetSelectedRows(uGridFiles, false);

            if (sels == null || sels.Length == 0)
                return;
            object _Wait = null;
            try
            {
                _Wait = Globals.MainWindow.ShowWait("Зачекайте, триває експорт...");
                (_Wait as UserControl).Refresh();

                List<DataRow> docs = new List<DataRow>();
                foreach (UltraGridRow _CurValue in sels)
                {
                    if ((_CurValue == null) || (_CurValue.Cells["CODE"].Value == DBNull.Value))
                        continue;
                    Int64 _CardCode = Convert.ToInt64(_CurValue.Cells["CODE"].Value);
                    RepDS.CARDDataTable data = ObjHelper.GetReps.GetCardData(_CardCode, false);
                    if (data.Count > 0)
                        docs.Add(data[0]);
                }
                if (docs.Count>0)
                  DocManager.ExportDocumentList(docs, SubSystems.BankSt, true, null);
            }
            finally
            {
                if (_Wait != null)
                    Globals.MainWindow.HideWait(_Wait);
            }
        }


        /// <summary>
        /// Adds a file to the document of the active row, with an attachment row resolving to its
        /// parent. A message returned by AddAppendix is shown as information, and the grid reloads
        /// afterwards.
        /// </summary>
        private void add_rec_Execute(ToolBase tool)
        {
            UltraGridRow _CurValue = GetActiveRow(uGridFiles, true);
            if ((_CurValue == null) || !_CurValue.IsDataRow) return; // error

            long _CardCode = _CurValue.Cells["CODE"].Value != DBNull.Value ? Convert.ToInt64(_CurValue.Cells["CODE"].Value) : 0;
            if (_CardCode == 0) return;  //error

            string str;
            PDAppendixHelper.AddAppendix(_CardCode, Globals.CurrentFirm, out str, false, -1);
            if (!string.IsNullOrEmpty(str))
                MsgBox.Show(str, MessageBoxButtons.OK, MessageBoxIcon.Information);

            UpdateGrid();
        }

        /// <summary>
        /// Builds the attachment data of the active row when it is an attachment row; returns null
        /// for a document row or when no row is active. DBNull cells fall back to 0, null,
        /// DateTime.MinValue and false, and CadesUsed is true for any non-zero CADES value.
        /// </summary>
        private RtfAppendixe CurAppData
        {
            get
            {
                UltraGridRow row = GetActiveRow(uGridFiles, false);

                if (row == null || !row.IsDataRow || !row.HasParent()) return null;

                if (!row.HasParent()) return null;

                RtfAppendixe _CurRtfAppendixe = new RtfAppendixe
                {
                    Code = (row.Cells["CODE"].Value != DBNull.Value ? Convert.ToInt64(row.Cells["CODE"].Value) : 0),
                    FileName = (row.Cells["FILENAME"].Value != DBNull.Value ? Convert.ToString(row.Cells["FILENAME"].Value) : null),
                    ImpDate = (row.Cells["IMPDATE"].Value != DBNull.Value ? Convert.ToDateTime(row.Cells["IMPDATE"].Value) : DateTime.MinValue),
                    CadesUsed = (row.Cells["CADES"].Value != DBNull.Value && Convert.ToInt32(row.Cells["CADES"].Value) != 0)
                };

                return _CurRtfAppendixe;
            }
        }

        /// <summary>
        /// Opens or saves the active attachment through the shared dialog. It passes the send state
        /// and card code of the panel's document, which UpdatePropsPanel set to the attachment's
        /// parent.
        /// </summary>
        private void edit_rec_Execute(ToolBase tool)
        {
            if (_CurPropsDoc == null)
                return;
            if (CurAppData == null) 
                return;

            bool readStt;
            EvreTix.RTFDoc.FormSaveOpenAppendix.CallFormSaveOpenAppendix(true, false, null, _CurPropsDoc.FDocSendStt, _CurPropsDoc.FCardCode, CurAppData, out readStt);
        }

        /// <summary>
        /// Deletes the active attachment after a Yes. It does nothing on a document row, since only
        /// rows with a parent are attachments.
        /// </summary>
        private void del_rec_Execute(ToolBase tool)
        {
            UltraGridRow _CurValue = GetActiveRow(uGridFiles, false);

            // попали на родительский документ => вложения нет
            if (_CurValue == null || !_CurValue.IsDataRow || !_CurValue.HasParent()) return; // error

            long _CardCode = _CurValue.Cells["CODE"].Value != DBNull.Value ? Convert.ToInt64(_CurValue.Cells["CODE"].Value) : 0;
            if (_CardCode == 0) return;  //error

            if (MsgBox.Show("Ви дійсно бажаєте видалити вкладення з документа? ", Globals.PrgName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            PDAppendixHelper.DeleteAppendix(_CardCode);

            UpdateGrid();
        }

        /// <summary>
        /// Sends the selected documents to partners. Codes are collected without duplicates and
        /// without DBNull or non-positive values, so the same code selected twice is sent once. No
        /// selection returns at once.
        /// </summary>
        private void send_reestr_Execute(ToolBase tool)
        {
            List<UltraGridRow> rows = GetSelectedRows(uGridFiles);
            if (rows == null)
                return;

            List<long> codes = new List<long>();

            foreach (UltraGridRow row in rows)
            {
                if ((row.Cells["CODE"] == null) || (row.Cells["CODE"].Value == DBNull.Value))
                    continue;
                long code = Convert.ToInt64(row.Cells["CODE"].Value);
                if (code <= 0)
                    continue;
                if (!codes.Contains(code))
                    codes.Add(code);
            }

            PDRstUtils.DocInfoList list = new PDRstUtils.DocInfoList();

            foreach (long code in codes)
            {
                list.Add(PDRstUtils.GetDocInfo(code, SDoc.PDF_BankSt));
            }

            // BackAction sets _LockRefresh, which makes UpdateGrid return at once, and FrontAction
            // clears it; RefreshAction reloads the grid.
            PDRstUtils.SendPartner(
                list, AccessSettings, 
                // BackAction
                delegate
                {
                    _LockRefresh = true;
                },
                // FrontAction 
                delegate
                {
                    _LockRefresh = false;
                }, 
                // RefreshAction
                delegate
                {
                    UpdateGrid();
                });
        }
        #endregion

        /// <summary>
        /// Narrows the grid's selection to data rows, dropping group-by and other non-data rows. It
        /// returns null rather than an empty list when none remain, so callers test for null.
        /// </summary>
        private List<UltraGridRow> GetSelectedRows(UltraGrid grid)
        {
            object[] ss = GridController.GetSelectedRows(grid, false);
            List<UltraGridRow> rows = new List<UltraGridRow>();
            foreach (object o in ss)
            {
                UltraGridRow row = o as UltraGridRow;
                if (o == null || (o != null && !row.IsDataRow))
                    continue;

                rows.Add(row);
            }
            return rows.Count == 0 ? null : rows;
        }

        /// <summary>
        /// Overload for callers that do not need to know whether the row is top-level.
        /// </summary>
        private UltraGridRow GetActiveRow(UltraGrid grid, bool parent)
        {
            bool isparentrow;
            return GetActiveRow(grid, parent, out isparentrow);
        }

        /// <summary>
        /// Uses the active row unless it is the filter row, otherwise the first selected row, and
        /// returns null when neither exists. isparentrow is true when the found row has no parent.
        /// With parent set and a data row somewhere above, the row is replaced by its ParentRow,
        /// which is how callers reach the document of an attachment row.
        /// </summary>
        private UltraGridRow GetActiveRow(UltraGrid grid, bool parent, out bool isparentrow)
        {
            isparentrow = false;
            UltraGridRow row = null;

            if (grid.ActiveRow != null && !grid.ActiveRow.IsFilterRow)
                row = grid.ActiveRow;
            else
            {
                object[] aro = GridController.GetSelectedRows(grid, false);
                if (aro == null || aro.Length == 0 || (aro[0] as UltraGridRow).IsFilterRow)
                    return null;
                row = aro[0] as UltraGridRow;
            }

            isparentrow = !row.HasParent();

            if (parent && CheckParentIsDataRow(row))
                row = row.ParentRow;


            return row;
        }

        /// <summary>
        /// Looks for a data row above the given row. A data parent gives true, a group-by parent is
        /// climbed past recursively, and no parent gives false, so a top-level document row under
        /// group-by rows still returns false.
        /// </summary>
        private bool CheckParentIsDataRow(UltraGridRow row)
        {
            UltraGridRow parent = row.ParentRow;
            if (parent != null && parent.IsDataRow)
                return true;
            if (parent != null && parent.IsGroupByRow)
                return CheckParentIsDataRow(parent);
            return false;
        }

        #region ------------- actions ------------------

        /// <summary>
        /// Creates the import settings object once and reloads its values from storage on every
        /// call, so values saved elsewhere are picked up.
        /// </summary>
        private void LoadImportSettings()
        {
            if (_ImportSettings == null)
                _ImportSettings = new AutoImportFromDiskSettBS(Globals.Ctx);
            _ImportSettings.LoadSettings(null, null, "EvreTix.CorrespondenceJournal.Settings.UCAutoImpBankSt, EvreTix");
        }

        /// <summary>
        /// Lets the user confirm the import settings, collects files from the configured folder or
        /// a file dialog, imports each through ImportFile and shows a protocol. The settings are
        /// reloaded after the settings dialog so its changes apply. A file counts as success or
        /// error only when ImportFile left a message. The progress window is hidden and the grid
        /// refreshed in finally, even if an import throws.
        /// </summary>
        private void ImportStatements()
        {
            LoadImportSettings();

            if (!FormImportAppendix.GetSettForImport(_ImportSettings))
                return;

            LoadImportSettings();

            string[] files = null;
            if (_ImportSettings.ImportFromDir)
            {
                string sdir = _ImportSettings.ImpDirNameStates;

                try
                {
                    // A missing or empty folder setting ends the import with a message, and an
                    // access error from the search is caught below with its own message.
                    if (!string.IsNullOrEmpty(sdir) && Directory.Exists(sdir))
                    {
                        files = BankStHelper.FindBankStatements(sdir);
                    }
                    else
                    {
                        MsgBox.Show(
                            string.Format("Не знайдено каталог з документами для імпорту банківських виписок{0}", sdir),
                            MessageBoxButtons.OK);
                        return;
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    MsgBox.Show(string.Format("До каталогу {0} відмовлено в доступі", sdir),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Multiselect = true;

                    ofd.Filter =
                        "Файли вкладень (*.txt;*.doc;*.docx;*.rtf;*.xls;*.xlsx;*.pdf)|*.txt;*.doc;*.docx;*.rtf;*.xls;*.xlsx;*.pdf";

                    // Without a configured folder, the dialog starts in the application's base
                    // directory.
                    if (string.IsNullOrEmpty(_ImportSettings.ImpDirNameStates))
                        ofd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    else
                        ofd.InitialDirectory = _ImportSettings.ImpDirNameStates;

                    if (ofd.ShowDialog() != DialogResult.OK)
                        return;
                    files = ofd.FileNames;
                }

            }

            if (files == null || files.Length == 0)
                return;

            int count = files.Length;
            object pb = Globals.MainWindow.ShowProgress("Зачекайте, триває імпорт...", count);

            StringBuilder sbdoc = new StringBuilder();
            StringBuilder sbok = new StringBuilder();
            StringBuilder sberr = new StringBuilder();

            int oklen = 0;
            int errcount = 0;

            try
            {
                int ii = 0;
                foreach (string file in files)
                {
                    StringBuilder tsb = new StringBuilder();
                    if (ImportFile(file, out tsb) && tsb.Length > 0)
                    {
                        sbok.AppendLine(tsb.ToString());
                        oklen++;
                    }
                    else if (tsb.Length > 0)
                    {
                        sberr.AppendLine(tsb.ToString());
                        errcount++;
                    }

                    // UpdateProgress gets the index before it is incremented, 0 for the first
                    // file.
                    Globals.MainWindow.UpdateProgress(pb, count, ii++);
                }
                if (sbok.Length > 0)
                {
                    // One file gives a single sentence naming it. Several files give a count line
                    // followed by one line per imported file.
                    if (files.Length == 1)
                    {
                        sbdoc.Append(string.Format("Створення документа виконано успішно, вкладення: {0} ",
                            sbok.ToString()));
                    }
                    else
                    {
                        sbdoc.AppendLine(string.Format("Успішно створенно {0} документи із наступними вкладеннями: ",
                            oklen));
                        sbdoc.AppendLine(sbok.ToString());
                    }
                }
                if (sberr.Length > 0)
                {
                    sbdoc.AppendLine(string.Format("Під час створення {0} документів виникли помилки:", errcount));
                    sbdoc.Append(sberr.ToString());
                }
            }
            finally
            {
                Globals.MainWindow.HideProgress(pb);

                // RefreshView goes through UpdateGrid, which returns early if _LockRefresh is set.
                RefreshView();

                if (sbdoc.Length > 0)
                    FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sbdoc.ToString(), "Протокол створення документів із вкладенням");
            }
        }


        /// <summary>
        /// Imports one file as a new bank statement document with the file attached. The checks run
        /// in order: an EDRPOU prefix in the file name, that the code is not the current firm's
        /// own, that the partner exists, that its bank licence is present and not expired, and that
        /// the file can be read and is not empty. Returns true only after both the document and the
        /// attachment record exist. sb receives the outcome text. Files failing the name, own-code,
        /// partner or licence checks move to the error folder, and a successful file moves to the
        /// OK folder.
        /// </summary>
        private bool ImportFile(string file, out StringBuilder sb)
        {
            sb = new StringBuilder();
            long _AppendixCode = 0;
            long _AppendixID = 0;

            string _FileName = Path.GetFileName(file);

            RtfAppendixe appendixe = new RtfAppendixe { FileName = _FileName };

            // оределение ЄДРПОУ контрагента

            int pos = _FileName.IndexOf('_');
            // The EDRPOU is the text before the first underscore, provided the underscore sits at
            // position 1 to 10. Example: 12345678_stmt.pdf gives 12345678, while _stmt.pdf or a
            // name with no underscore gives none.
            string _edrpou = null;
            if (pos > 0 && pos < 11)
                _edrpou = _FileName.Substring(0, pos).ToUpper();

            string errstr;

            if (string.IsNullOrEmpty(_edrpou))
            {
                sb.Append(string.Format("В назві файлу {0} не знайдено коду ЕДРПОУ контрагента", _FileName));

                CopyFile(file, true, out errstr);
                if (!string.IsNullOrEmpty(errstr))
                    sb.AppendLine(errstr);

                return false;
            }

            // A file carrying the firm's own code is refused.
            if (_edrpou.Equals(Globals.CurrentFirmEDRPOU))
            {
                sb.Append(string.Format("Код ЕДРПОУ {0} контрагента співпадає із кодом поточної установи", _edrpou));

        CopyFile(file, true, out errstr);
        if (!string.IsNullOrEmpty(errstr))
          sb.AppendLine(errstr);

        return false;
      }

      // определение партнера в справочнике партнеров

      PartnerInfo Ptn = new PartnerInfo();
      // The partner is looked up by EDRPOU through the directory updater, and its protocol
      // messages are concatenated into ss for the error text.
      Ptn.AddValue(PartnerField.EDRPOU, _edrpou);
      List<PartnerInfo> lPtn = new List<PartnerInfo>();
      lPtn.Add(Ptn);

      RefBookUpdater updater = new RefBookUpdaterAutoProc(Globals.Ctx);
      updater.CanUsePostamt = NaklFunction.CanUsePostampt(Globals.UserID);
      updater.PartnersInfo = lPtn;
      string ss = string.Empty;
      updater.Update();

      foreach (var protoItem in updater.Proto)
      {
        ss += protoItem.Message;
      }

      // An unknown partner is still recorded through AddFile, with ErrorDisk status, before the
      // file goes to the error folder.
      if (lPtn[0].IsFailed)
      {
        if (string.IsNullOrEmpty(ss))
        {
          sb.Append(string.Format("Не знайдено контрагента з кодом ЕДРПОУ : {0}", _edrpou));
        }
        else
          sb.AppendLine(ss);

        iAppendixBank.AddFile(Globals.CurrentFirm, appendixe, FileStatuses.ErrorDisk);
        CopyFile(file, true, out errstr);
        if (!string.IsNullOrEmpty(errstr))
          sb.AppendLine(errstr);

        return false;
      }

      // If the licence status refresh throws, the user may continue; lPtn then keeps the directory
      // result.
      try
      {
        lPtn = ObjHelper.GetPartner.UpdatePartnerLicStatuses(lPtn, Globals.UserID, true);
      }
      catch (Exception)
      {
        if (MsgBox.Show("Перевірка ліцензій контрагента тимчасово недоступна.\nБажаєте продовжити?"
          , MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
          return false;
      }


      // The licence passes when BankLicEndDate is set and not before today, so a licence ending
      // today is accepted. A null or empty lPtn means no status came back, and the user is asked
      // whether to continue.
      if (lPtn != null && lPtn.Count > 0)
      {
        bool _HasLic = lPtn[0].BankLicEndDate.HasValue;
        DateTime _LicEndDate = lPtn[0].BankLicEndDate.HasValue ? lPtn[0].BankLicEndDate.Value : DateTime.MinValue;

        if (!_HasLic || _LicEndDate < DateTime.Today)
        {
          // A partner without a valid licence is recorded with PartnerNoLicence status, and the
          // file goes to the error folder.
          _AppendixID = iAppendixBank.AddFile(Globals.CurrentFirm, appendixe, FileStatuses.PartnerNoLicence);

          if (!_HasLic)
            sb.Append(
              string.Format("У контрагента, з кодом ЕДРПОУ {0}, відсутня ліцензія на банківські виписки", _edrpou));
          else
          if (_LicEndDate < DateTime.Today)
            sb.Append(
              string.Format("У контрагента, з кодом ЕДРПОУ {0}, закінчилася ліцензія на банківські виписки", _edrpou));

          CopyFile(file, true, out errstr);
          if (!string.IsNullOrEmpty(errstr))
            sb.AppendLine(errstr);

          return false;
        }
      }
      else
      {
        if (MsgBox.Show("Перевірка ліцензій контрагента тимчасово недоступна.\nБажаєте продовжити?"
          , MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
          return false;
        }
      }


      // запись данных о вложении в таблицу APPDXS 
      try
      {

          // The whole file is read into memory as the attachment body; an empty file is refused.
          FileStream _FileStream = new FileStream(file, FileMode.Open, FileAccess.Read);
          byte[] _Data = new byte[_FileStream.Length];
          _FileStream.Read(_Data, 0, _Data.Length);
          _FileStream.Close();
          _FileStream.Dispose();
          appendixe.Data = _Data;
          if (_Data.Length == 0)
          {
            sb.Append(string.Format("Не вдалося імпортувати пустий файл: {0}", _FileName));
            return false;
          }

      }
      catch (Exception exc)
      {
        // A file locked by another process gets its own message, and any other read error reports
        // the exception text. In neither case is the file moved.
        if (exc is IOException && PDAppendixHelper.IsFileLocked(exc))
          sb.AppendLine(string.Format("Файл вкладення '{0}' заблоковано іншим процесом ", _FileName));
        else
          sb.AppendLine("Під час завантаження вкладення виникла помилка: " + exc.Message);

        return false;
      }

      // The document is created from the template named in the import settings, for the partner
      // found above; 0 means creation failed.
      _AppendixCode = BankStHelper.CreateBankStatement(Globals.Ctx
        , _ImportSettings.TemplateCharcode, _ImportSettings.TemplateGUID, _ImportSettings.TemplateOwnerEDRPOU, Ptn);

      appendixe.CardCode = _AppendixCode;
      if (_AppendixCode == 0)
      {
        sb.Append(string.Format("Не вдалося створити документ із вкладенням {0} ", _FileName));
        return false;
      }

      // Links the file to the new document; 0 means the attachment record was not stored.
      _AppendixID = iAppendixBank.AddFile(Globals.CurrentFirm, appendixe, FileStatuses.OK);

      if (_AppendixID == 0)
      {
        sb.AppendLine(string.Format("Не вдалося додати вкладення {0} до документа ", _FileName));
        return false;
      }

      // On success sb holds only the file name, which ImportStatements lists in the protocol; a
      // move error is appended after it.
      if (_AppendixCode > 0 && _AppendixID > 0)
      {
        sb.Append(_FileName);
        CopyFile(file, false, out errstr);
        if (!string.IsNullOrEmpty(errstr))
          sb.AppendLine(errstr);
      }

      return true;
    }

    /// <summary>
    /// Moves the source file into the error or OK folder from the import settings, creating the
    /// folder when needed and replacing a file of the same name there. An empty folder setting
    /// leaves the file where it is. Failures do not throw: errorstr gets a line break plus a
    /// message, and is empty otherwise.
    /// </summary>
    private void CopyFile(string file, bool errorDir, out string errorstr)
    {
      string diroutbase = errorDir ? _ImportSettings.ImpDirErrorStates : _ImportSettings.ImpDirOkStates;

      errorstr = string.Empty;

      if (string.IsNullOrEmpty(diroutbase))
        return;

      string _FileName = Path.GetFileName(file);

      try
      {
        if (!Directory.Exists(diroutbase))
          Directory.CreateDirectory(diroutbase);

        string fileout = Path.Combine(diroutbase, _FileName);
        if (File.Exists(fileout))
          File.Delete(fileout);

        if (File.Exists(file) && !File.Exists(fileout))
          File.Move(file, fileout);

      }
      catch (Exception ex)
      {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine();
        if (ex is IOException && PDAppendixHelper.IsFileLocked(ex))
          sb.Append(string.Format("Копіювати файл не вдалося. Файл вкладення '{0}' заблоковано іншим процесом ",
            _FileName));
        else if (ex is UnauthorizedAccessException)
          sb.Append(string.Format("Під час копіювання вкладення {0} в директорію {1} виникла помилка:",
               _FileName, diroutbase) + ZvitInterface.GalsaRix.FileAccessDenied);
        else
          sb.Append(string.Format("Під час копіювання вкладення {0} в директорію {1} виникла помилка:",
            _FileName, diroutbase) + ex.Message);

        errorstr = sb.ToString();
      }
    }

    #endregion

    /// <summary>
    /// Double-clicking any cell acts like the Edit tool.
    /// </summary>
    private void uGridFiles_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
    {
      edit_Execute(null);
    }

    /// <summary>
    /// Each activation refreshes the properties panel and the tool states for the new row.
    /// </summary>
    private void uGridFiles_AfterRowActivate(object sender, EventArgs e)
    {
      UpdatePropsPanel();

      UpdateMenu();
    }

    private void uOptSetStan_ValueChanged(object sender, EventArgs e)
    {
      UpdateGrid();
    }

    /// <summary>
    /// Records a user expansion by removing the row's CODE from collapseCards; reloads and group-by
    /// rows are ignored.
    /// </summary>
    private void uGridFiles_AfterRowExpanded(object sender, RowEventArgs e)
    {
      if (RefreshingGrid)
        return;
      if (e.Row.IsGroupByRow)
        return;

      if (collapseCards.IndexOf(e.Row.Cells["CODE"].Value.ToString()) >= 0)
        collapseCards.Remove(e.Row.Cells["CODE"].Value.ToString());
    }

    /// <summary>
    /// Adds the collapsed row's CODE once; the IndexOf check keeps the list free of duplicates.
    /// </summary>
    private void uGridFiles_AfterRowCollapsed(object sender, RowEventArgs e)
    {
      if (RefreshingGrid)
        return;
      if (e.Row.IsGroupByRow)
        return;

      if (collapseCards.IndexOf(e.Row.Cells["CODE"].Value.ToString()) < 0)
        collapseCards.Add(e.Row.Cells["CODE"].Value.ToString());
    }

    /// <summary>
    /// Sets each data row's expansion from collapseCards after a reload: listed codes collapse and
    /// the others expand. An empty list returns early, since ExpandAll in UpdateGrid already
    /// expanded everything.
    /// </summary>
    private void refreshCollapsed()
    {
      if (collapseCards.Count < 1)
        return;

      foreach (UltraGridRow row in uGridFiles.Rows.GetAllNonGroupByRows())
      {
        if (row.IsDataRow)
        {
          if (collapseCards.IndexOf(row.Cells["CODE"].Value.ToString()) >= 0)
            row.Expanded = false;
          else
            row.Expanded = true;
        }
      }

    }

    #endregion

    #region ----------- Settings -------------------

    /// <summary>
    /// Saves the grid layout through the controller, then the filter state into the config named
    /// after this type. The dates are stored in period mode too, the route only when a direction is
    /// chosen, and the collapsed codes as one ';'-joined string. Errors while writing the config
    /// are swallowed.
    /// </summary>
    private void SaveSettings()
    {
      _GridController.SaveView();

      try
      {
                Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
                //
                UserConfig.SetParam(config, SET_BYPER, isByPer);
                UserConfig.SetParam(config, SET_MONTH, uCmbMonth.SelectedIndex);
                UserConfig.SetParam(config, SET_YEAR, uCmbYear.SelectedIndex);
                UserConfig.SetParam(config, SET_DATEBEG, uDTEditorBegin.DateTime);
                UserConfig.SetParam(config, SET_DATEEND, uDTEditorEnd.DateTime);

                if (CurRoute != null)
                    UserConfig.SetParam(config, SET_ROUTE, CurRoute);

                UserConfig.SetParam(config, SET_INTRASH, CurIntrash);

                UserConfig.SetParam(config, SET_HIDE_EMPTY_COLUMNS, HideEmptyColumn);

                UserConfig.SetParam(config, SET_COLLAPSE, CollapseRows);
                UserConfig.SaveConfig(this.GetType().Name, config);
            }
            catch
            {
            }
    }

    /// <summary>
    /// Joins collapseCards with ';' and no trailing separator: 42 and 57 give "42;57", and an empty
    /// list gives an empty string.
    /// </summary>
    private string CollapseRows
    {
      get
      {
        StringBuilder sb = new StringBuilder();
        foreach (string s in collapseCards)
        {
          sb.Append((sb.Length > 0 ? ";" : string.Empty) + s);
        }

        return sb.ToString();
      }
    }

    /// <summary>
    /// Restores the filter controls from the config. Each key is optional, and a value that fails
    /// to parse is skipped. Control values set here raise their ValueChanged handlers, which run
    /// while the constructor holds _LockRefresh. Any exception ends loading silently.
    /// </summary>
    private void LoadSettings()
    {
            try
            {
                Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);

                string s;


                if (UserConfig.GetParam(config, SET_COLLAPSE, out s) && !string.IsNullOrEmpty(s))
                {
                    collapseCards.Clear();
                    string[] parts = s.Split(new char[] { ';' });
                    for (int i = 0; i < parts.Length; i++)
                    {
                        collapseCards.Add(parts[i]);
                    }
                }
                //
                if (UserConfig.GetParam(config, SET_BYPER, out s) && !string.IsNullOrEmpty(s)
                    && bool.TryParse(s, out isByPer))
                {
                    ultraOptionSet1.CheckedIndex = isByPer ? 0 : 1;
                }

                int mndex = 0;
                if (UserConfig.GetParam(config, SET_MONTH, out s) && !string.IsNullOrEmpty(s)
                    && int.TryParse(s, out mndex))
                {
                    uCmbMonth.SelectedIndex = mndex;
                }

                if (UserConfig.GetParam(config, SET_YEAR, out s) && !string.IsNullOrEmpty(s)
                    && int.TryParse(s, out mndex))
                {
                    uCmbYear.SelectedIndex = mndex;
                }

                if (UserConfig.GetParam(config, SET_DATEBEG, out s) && !string.IsNullOrEmpty(s))
                {
                    DateTime dt;
                    if (DateTime.TryParse(s, out dt))
                        uDTEditorBegin.Value = dt;
                }

                if (UserConfig.GetParam(config, SET_DATEEND, out s) && !string.IsNullOrEmpty(s))
                {
                    DateTime dt;
                    if (DateTime.TryParse(s, out dt))
                        uDTEditorEnd.Value = dt;
                }

                // A stored route n > 0 selects direction item n - 1, so route 2 selects the second
                // item; 0 selects All.
                if (UserConfig.GetParam(config, SET_ROUTE, out s) && !string.IsNullOrEmpty(s)
                    && int.TryParse(s, out mndex))
                {
                    if (mndex > 0)
                        uOptSetDir.CheckedIndex = mndex - 1;
                    else
                        uOptSetAll.CheckedIndex = 0;
                }

                if (UserConfig.GetParam(config, SET_INTRASH, out s) && !string.IsNullOrEmpty(s))
                {
                    bool intrash;
                    if (bool.TryParse(s, out intrash))
                        uOptSetStan.CheckedIndex = intrash ? 1 : 0;
                }

                // A present but empty value turns hiding on. Otherwise the text goes through
                // Convert.ToBoolean, which throws on anything but a boolean word and so ends
                // loading through the catch below.
                if (UserConfig.GetParam(config, SET_HIDE_EMPTY_COLUMNS, out s))
                {
                    if (string.IsNullOrEmpty(s))
                        _HideEmptyColumns = true;
                    else
                        _HideEmptyColumns = Convert.ToBoolean(s);
                }
            }
            catch
            {
            }
        }

    #endregion

    #region ----- partner select -----

    /// <summary>
    /// Shared by the three partner boxes. The clean button clears the selection and reloads; any
    /// other button opens the partner directory with the previous codes preselected. On a non-empty
    /// choice, the positive codes replace _SprCodes and _SelEdrpous is rebuilt with quoted codes.
    /// The EDRPOU and IPN boxes get comma lists, the name box gets the joined ErrorMessage values,
    /// and the grid reloads. A cancelled or empty choice changes nothing.
    /// </summary>
    private void cbPartner_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      // -1 is passed as the preselection when nothing has been chosen yet.
      if (_SprCodes == null || _SprCodes.Count == 0)
        _SprCodes = (new List<long>() {-1});
 
      if (e.Button.Key.Equals("clean"))
      {
        CleanPartners();
        UpdateGrid();
        return;
      }
 
      List<Dictionary<string, object>> vals = FormZvitSpr.GetRecords("HBPARTNER", _SprCodes);
 
      if (vals != null && vals.Count > 0)
      {
        _SprCodes.Clear();
        Int64 cod;
        foreach (Dictionary<string, object> drow in vals)
        {
          cod = Convert.ToInt64(drow["CODE"]);
          if(cod > 0)
            _SprCodes.Add(cod);
        }
        
        
        List<PartnerInfo> PartnersInfo = ObjHelper.GetPartner.GetPartnersInfoByCode(_SprCodes);
 
        List<string> l_ErrMess = new List<string>();
        List<string> l_EDRPOU = new List<string>();
        List<string> l_IPN = new List<string>();
        _SelEdrpous.Clear();
        foreach (PartnerInfo Ptn in PartnersInfo)
        {
          if (!string.IsNullOrEmpty(Ptn.EDRPOU))
          {
            l_EDRPOU.Add(Ptn.EDRPOU);
            // Single quotes inside a code are doubled before it is wrapped in quotes, because
            // GetPtnEdrpou passes the joined list on as text for the query.
            _SelEdrpous.Add("'" + Ptn.EDRPOU.Replace("'", "''") + "'");
          }
          if (!string.IsNullOrEmpty(Ptn.IPN))
            l_IPN.Add(Ptn.IPN);

          if (!string.IsNullOrEmpty(Ptn.ErrorMessage))
            l_ErrMess.Add(Ptn.ErrorMessage);
        }
 
        this.cbPartnerEDRPOU.Text = string.Join(",", l_EDRPOU.ToArray());
        this.cbPartnerName.Text = string.Join(",", l_ErrMess.ToArray());
        this.cbPartnerIPN.Text = string.Join(",", l_IPN.ToArray());
               
        UpdateGrid();
      }
    }
        
    /// <summary>
    /// Clearing _SelEdrpous makes GetPtnEdrpou return the now empty box text. _SprCodes is kept, so
    /// the next dialog still preselects the earlier partners.
    /// </summary>
    private void CleanPartners()
    {
      this.cbPartnerEDRPOU.Text = string.Empty;
      this.cbPartnerName.Text = string.Empty;
      this.cbPartnerIPN.Text = string.Empty;
      _SelEdrpous.Clear();
    }

    #endregion

    #region ---- PropsPanel ------
    #region ---- task ----

    private ZvitInterface.Adm.SubSystemSettingsCollection _AccessSettings;

    /// <summary>
    /// Loads the bank statement subsystem settings for the current user and firm on first use and
    /// keeps them for the life of the control. send_reestr_Execute and PropsTabViewer_Action check
    /// rights against them.
    /// </summary>
    public ZvitInterface.Adm.SubSystemSettingsCollection AccessSettings
    {
      get
      {
        if (_AccessSettings == null)
        {
          IManageRolesData IMrp = MELVILIAEnvironment.GetObject<IManageRolesData>();
          _AccessSettings = ObjHelper.GetManageRolesData.GetSubSystemSettings(new Dictionary<ZvitInterface.Adm.SubSystemSettingsProperty, object>()
          {

            { ZvitInterface.Adm.SubSystemSettingsProperty.User, Globals.UserID },
            { ZvitInterface.Adm.SubSystemSettingsProperty.Firm, Globals.CurrentFirm },
            { ZvitInterface.Adm.SubSystemSettingsProperty.SubSystem, (Int64)SubSystems.BankSt }
          });

          IRTFs irrtfs = ObjHelper.GetRTFs;
          NaklOpt _DocOpt = (NaklOpt)0;
          if (Globals.IsCurrFirmJur)
            _DocOpt = _DocOpt | NaklOpt.RSPT_1;
          else
            _DocOpt = _DocOpt | NaklOpt.RSPT_2;
        }
        return _AccessSettings;
      }

      private set { _AccessSettings = value; }
    }

    #endregion

    #region PropsTabViewer

    /// <summary>
    /// Handles actions from the properties panel. On an attachment row, edit_appendix,
    /// save_appendix and del_appendix open the attachment, save it to a chosen folder, or delete
    /// it; other names are ignored there. On a document row, the action stops when the document is
    /// blocked, the user lacks the right mapped from its name, or VALRERELDocHelper.IsWindows2000
    /// is true. Otherwise it is passed to RtfRstManager for the panel's document, then the grid and
    /// menu are refreshed.
    /// </summary>
    private void PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
    {
      ZDocumentImplData _CurPropsDoc = this._CurPropsDoc;
      bool _IsParentRow;
      // With parent set, _CurDoc is the document row, while _IsParentRow still reflects whether
      // the active row itself is top-level.
      UltraGridRow _CurDoc = GetActiveRow(uGridFiles, true, out _IsParentRow);
      if (_CurPropsDoc == null || _CurDoc == null) return;

      if (!_IsParentRow)
      {
          RtfAppendixe _CurData = CurAppData;
          if (_CurData == null) 
              return;

          switch (e.Name)
          {
              case "edit_appendix" :
                  PDAppendixHelper.OpenAppendix(_CurData, false, null);
                  break;
              case "save_appendix" :
                  using (FolderBrowserDialog fd = new FolderBrowserDialog())
                  {
                      fd.SelectedPath = DataFolders.AppData;

                      if (fd.ShowDialog() != DialogResult.OK) return;

                      if (PDAppendixHelper.SaveAppendix(fd.SelectedPath, _CurData))
                      {
                          MsgBox.Show("Вкладення збережено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                      }
                  }
                  break;
              case "del_appendix":
                    if (MsgBox.Show("Ви дійсно бажаєте видалити вкладення?", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
                        != DialogResult.OK) break;

                    if (PDAppendixHelper.DeleteAppendix(_CurData))
                    {
                        MsgBox.Show("Вкладення видалено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        UpdateGrid();
                    }
                    break;
          }
          return;
      }

      long _CardCode = _CurPropsDoc.FCardCode;

      List<BlockedDocInfo> blockingList = new List<BlockedDocInfo>();

      if (PDRstUtils.CheckForBlocking(Convert.ToInt64(_CurDoc.Cells["CODE"].Value), string.Empty, _CurDoc.Cells["DOCNAME"].Value.ToString(), e.Name, ref blockingList, true))
      {
        return;
      }

      bool clnloe = false;

      bool? access = null;
      // Names without a mapping leave access null and are not restricted here; a false from
      // IsUserAccessible stops the action.
      switch (e.Name)
      {
        case "Open":
        case "Edit":
          access = PDRstUtils.IsUserAccessible(SettingsType.BaseView, AccessSettings, true, false);
          break;
        case "Send":
        case "SendAgain":
          access = PDRstUtils.IsUserAccessible(SettingsType.RptExchSend, AccessSettings, true, clnloe);
          break;
        case "Copy":
          access = PDRstUtils.IsUserAccessible(SettingsType.RptExchCopy, AccessSettings, true, clnloe);
          break;
        case "Print":
          access = PDRstUtils.IsUserAccessible(SettingsType.BasePrint, AccessSettings, true, clnloe);
          break;
        case "MoveToTrash":
          access = PDRstUtils.IsUserAccessible(SettingsType.MoveToTrash, AccessSettings, true, clnloe);
          break;
      }

      if (access != null && access == false)
        return;

      if (VALRERELDocHelper.IsWindows2000())
        return;

      using (RtfRstManager im = new RtfRstManager(_CardCode, _PropsTabViewer, RTFDocPart.Body, false, SubSystems.BankSt))
      {
        im._PropsTabViewer_Action(sender, e);
      }
      RefreshView();
      UpdateMenu();
    }

    /// <summary>
    /// Runs after the panel builds its content, with _LockRebuildProps preventing re-entry. When
    /// the panel reports every item read, that flag is reset and the grid rows are re-initialized.
    /// For a document with FormCode 0, the first protocol item in SendToPartner state is named
    /// OUTID + ".XML" from the template's first RDCARD row, so OUTID ABC gives ABC.XML. A missing
    /// template, data set or OUTID leaves the item unchanged.
    /// </summary>
    private void PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
    {
      if (_LockRebuildProps > 0) return;

      try
      {
        _LockRebuildProps++;
      
      if (_PropsTabViewer.AllItemsHaveRead)
      {
        _PropsTabViewer.AllItemsHaveRead = false;
        uGridFiles.Rows.Refresh(RefreshRow.FireInitializeRow);
      }

      if (_CurPropsDoc != null && _CurPropsDoc.FormCode == 0)
      {
        foreach (ProtoItemData prn in e.ProtoData)
        {
          if (prn.Status == DocSendStt.SendToPartner)
          {
            ZRTFTemplateImplData Tmpl = _CurPropsDoc.FTmpl as ZRTFTemplateImplData;
            if (Tmpl == null || Tmpl.TmplDS == null) break;
            if (Tmpl.TmplDS.RDCARD.Count == 0) return;
            string OutId = ((DataRow)Tmpl.TmplDS.RDCARD[0])["OUTID"].ToString();
            if (string.IsNullOrEmpty(OutId)) break;
            prn.FileName = OutId + ".XML";
            return;
          }
        }
        return;
      }
     
      }
      finally
      {
        _LockRebuildProps--;
      }

    }

    #endregion

    /// <summary>
    /// Shows the active row's document in the properties panel. With no active row, the document is
    /// released and the panel emptied. Otherwise the document, which is the parent for an
    /// attachment row, is opened through SetCurPropsDoc and its card data loaded if missing.
    /// Attachment rows get only the action list built by BankStHelper, and document rows the full
    /// list from PossibleActionsPreparer. The journal lock, the layout suspension and
    /// _LockUpdateProps are undone in finally, including on the early return for attachments.
    /// </summary>
    private void UpdatePropsPanel()
    {
      if (_RstClosed) return;

      string rsttype;
      long id, CardCode;
      ZvitInterface.RTFDoc.RTFDocRoute routeAppendix;
      ZvitInterface.MailAddrType senderAppendix;
      bool is_doc = true;
      string docname;

      if (_LockUpdateProps != 0)
        return;

      if (!GetCurDocRecInfo(out id, out CardCode, out is_doc, out rsttype, out routeAppendix, out senderAppendix, out docname))
      {
        SetCurPropsDoc(0);
        _PropsTabViewer.DocData = null;
        return;
      }

      _PropsTabViewer.CheckUreadRDCardOp = false;

      if (_CurPropsDoc != null)
      {
        // Moving to another document resets the first-show state of the linked-documents tab.
        if (_CurPropsDoc.FCardCode != CardCode)
          ((UCPropsTab)this._PropsTabViewer).ResetIsLinkedDocsFirstlyShown();
      }
      // The document is reopened even when the code is unchanged, and the previous instance is
      // closed first.
      SetCurPropsDoc(CardCode);

      ((UCPropsTab)_PropsTabViewer).SuspendLayout();
      if (_CurPropsDoc != null)
      {
        if (_CurPropsDoc.FCardData == null)
        {
          try
          {
            // A failed card lookup is ignored and leaves FCardData null.
            _CurPropsDoc.FCardData = ObjHelper.GetReps.GetCardData(_CurPropsDoc.FCardCode, false)[0];
          }
          catch
          {
          }
        }
      }
      try
      {
        _LockUpdateProps++;
        _PropsTabViewer.DocData = _CurPropsDoc;
        _PropsTabViewer.LockUpdateJournal(true);

        if (_CurPropsDoc != null)
        {
            if (!is_doc)
            {
                StringBuilder sbAct = new StringBuilder();
                StringBuilder sbErr = new StringBuilder();

                BankStHelper.FillAppendixTabAction(_CurPropsDoc, id, routeAppendix, Convert.ToString(docname), ref sbErr, ref sbAct);

                _PropsTabViewer.SetActionContent(sbAct.ToString(), sbErr.ToString());
                _PropsTabViewer.ShowOnlyActionForDocAppendix();
                return;
            }

            try
            {
                PossibleActionsPreparer.FillTabAction(Globals.Ctx,
                    _CurPropsDoc,
                    routeAppendix,
                    null,
                    true,
                    false,
                    new ActionTextReceiveDelegate(_PropsTabViewer.SetActionContent));
            }
            catch (Exception ex)
            {
                MELVILIA.Config.Logger.LogException("UCBankStatements.UpdatePropsPanel", ex);
            }
        }
      }
      finally
      {
          if (_PropsTabViewer != null)
              _PropsTabViewer.LockUpdateJournal(false);

          ((UCPropsTab)_PropsTabViewer).ResumeLayout();
          _LockUpdateProps--;
      }


    }

    /// <summary>
    /// Describes the active row for the panel. For a document row, Code and Cardcode are both its
    /// CODE, and route, charCode and docname come from the row. For an attachment row, Code is the
    /// attachment's CODE, Cardcode and route come from the parent document, charCode is empty and
    /// docname is the file name; attachment 7 under document 42 gives Code 7 and Cardcode 42.
    /// sender is read only for incoming document rows and is ToPartner otherwise. Returns false
    /// with zeroed outputs when no row is active.
    /// </summary>
    private bool GetCurDocRecInfo(out long Code, out long Cardcode, out bool isDoc,  out string charCode
        , out ZvitInterface.RTFDoc.RTFDocRoute route, out ZvitInterface.MailAddrType sender, out string docname)
    {
        UltraGridRow _CurValue = GetActiveRow(uGridFiles, false);
        docname = string.Empty;

        if (_CurValue != null)
        {
            isDoc = !_CurValue.HasParent();
            UltraGridRow _CurDoc = isDoc ? null : GetActiveRow(uGridFiles, true);

            Code = Convert.ToInt64(_CurValue.Cells["CODE"].Value);
            Cardcode = isDoc ? Code : Convert.ToInt64(_CurDoc.Cells["CODE"].Value);
            charCode = isDoc && (_CurValue.Cells["CHARCODE"].Value != DBNull.Value) ? _CurValue.Cells["CHARCODE"].Value.ToString() : string.Empty;
            if (isDoc)
            {
                route = (ZvitInterface.RTFDoc.RTFDocRoute)(_CurValue.Cells["ROUTE"].Value == DBNull.Value ? 0 : Convert.ToInt16(_CurValue.Cells["ROUTE"].Value));
                docname = (_CurValue.Cells["DOCNAME"].Value != DBNull.Value) ? _CurValue.Cells["DOCNAME"].Value.ToString() : string.Empty;
            }
            else if (_CurDoc != null)
            {
                route = (ZvitInterface.RTFDoc.RTFDocRoute)(_CurDoc.Cells["ROUTE"].Value == DBNull.Value ? 0: Convert.ToInt16(_CurDoc.Cells["ROUTE"].Value));
                docname = (_CurValue.Cells["FILENAME"].Value != DBNull.Value) ? _CurValue.Cells["FILENAME"].Value.ToString() : string.Empty;
            }
            else
                route = (ZvitInterface.RTFDoc.RTFDocRoute)0;

            sender = (isDoc && route == ZvitInterface.RTFDoc.RTFDocRoute.In && (_CurValue.Cells["SENDER"].Value != DBNull.Value))
                ? (ZvitInterface.MailAddrType)Convert.ToInt16(_CurValue.Cells["SENDER"].Value) : ZvitInterface.MailAddrType.ToPartner;

            return true;
        }

        isDoc = false;
        Code=0;
        Cardcode=0;
        charCode = null;
        route = 0;
        sender = ZvitInterface.MailAddrType.ToPartner;
        return false;
    }
    
    /// <summary>
    /// Closes and disposes the current document, then opens cardCode for the panel when it is
    /// positive. 0 only releases the document. An exception while opening is swallowed and leaves
    /// _CurPropsDoc null.
    /// </summary>
    private void SetCurPropsDoc(long cardCode)
    {
        IReps IR = MELVILIAEnvironment.GetObject<IReps>();

      if (_CurPropsDoc != null)
      {
        IR.CloseDocument(_CurPropsDoc.FCardCode);
        _CurPropsDoc.Dispose();
        _CurPropsDoc= null;
      }


      if (cardCode > 0)
      {
          try
          { _CurPropsDoc = IR.OpenDocumentForProp(cardCode); }
          catch { }
      }

    }

    /// <summary>
    /// Builds the state text of the panel's document from the firm's signature list, using an empty
    /// array when none is returned; assignments are ignored.
    /// </summary>
    public string DocStateText
    {
      get
      {
        ISignSettings s = MELVILIAEnvironment.GetObject<ISignSettings>();
        SignInfo[] _SIarr = null;
        _SIarr = s.GetSignInfoList(Globals.CurrentFirm, ZFormPartSubSys.Base);

        return PDRstUtils.GetDocStateText(_CurPropsDoc, (_SIarr != null) ? _SIarr : new SignInfo[0]);
      }
      set
      {
      }
    }

    /// <summary>
    /// Fixed answers and empty handlers required by the panel interfaces: one page and no error
    /// tab.
    /// </summary>
    public int VisiblePageCount { get { return 1; } }
    public void SelecterErrorChanged(MELVILIA.Report.Document.ErorrInfo ei)
    {
    }

    public bool EnableErrorTab
    {
      get { return false; }
    }

    public void OnProto(ZvitInterface.ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e)
    {
    }

    #endregion

    #region --------- properties ----------

    /// <summary>
    /// True when the document of the active row has ROUTE 1, the same value as the first direction
    /// option's tag. DBNull counts as 0, and no row gives false.
    /// </summary>
    private bool CurIsIncomingDoc
    {
      get
      {
        UltraGridRow row = GetActiveRow(uGridFiles, true);
        if (row == null)
          return false;

        int route = row.Cells["ROUTE"].Value == DBNull.Value ? 0 : Convert.ToInt16(row.Cells["ROUTE"].Value);
        if (route == 1)
          return true;
        else
          return false;
      }
    }

    /// <summary>
    /// No row or a DBNull SENDSTT yields Int16.MaxValue cast to DocSendStt; UpdateMenu compares the
    /// result with Draft.
    /// </summary>
    private ZvitInterface.DocSendStt CurDocSendStt
    {
        get
        {
            ZvitInterface.DocSendStt res = (ZvitInterface.DocSendStt)Int16.MaxValue;
            UltraGridRow row = GetActiveRow(uGridFiles, true);
            if (row == null)
                return res;

            Int16 status = row.Cells["SENDSTT"].Value == DBNull.Value ? Int16.MaxValue : Convert.ToInt16(row.Cells["SENDSTT"].Value);
            res = (ZvitInterface.DocSendStt)status;
            return res;
        }
    }

    /// <summary>
    /// Resolved from the environment on every access rather than kept in a field.
    /// </summary>
    private ZvitInterface.IAppendixRD iAppendixBank
    {
        get
        {
            return MELVILIAEnvironment.GetObject<ZvitInterface.IAppendixRD>();
        }
    }
    #endregion

    public void RefreshDocSendStt()
    {
    }

    public void RefreshDocSignImages(ZvitData.DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable)
    {
    }

    public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
    {
    }

    public void ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
    {
    }

    public void ActionExecute(string href)
    {
    }

    /// <summary>
    /// True when key is the name of the data set's first relation, which the grid shows as a column
    /// in the document band. Any exception, for example when nothing is bound yet or there is no
    /// relation, gives false.
    /// </summary>
    private bool ColumnIsRelation(string key)
    {
      try
      {
        if (key.Equals((uGridFiles.DataSource as DataSet).Relations[0].RelationName)) return true;
      }
      catch
      { }
      return false;
    }

    /// <summary>
    /// The controller's setting once HideEmptyColumnsIsSet is true, otherwise the value loaded from
    /// the config.
    /// </summary>
    private bool HideEmptyColumn
    {
      get { return (!_GridController.HideEmptyColumnsIsSet) ? _HideEmptyColumns : _GridController.HideEmptyColumns; }
    }

    private void exportExcel_Execute(ToolBase tool)
    {
      new ExportUltraGridToExcel(uGridFiles).Export();
    }

    private void filter_on_Execute(ToolBase tool)
    {
      _GridController.FilterOn();
    }

    private void filter_off_Execute(ToolBase tool)
    {
      _GridController.FilterOff();
    }

    private void expandAll_Execute(ToolBase tool)
    {
      uGridFiles.Rows.ExpandAll(true);
    }

    private void collapseAll_Execute(ToolBase tool)
    {
      uGridFiles.Rows.CollapseAll(true);
    }

    /// <summary>
    /// Before the column dialog opens, band columns are hidden or shown to match the controller's
    /// state, so the dialog starts from the saved choice rather than from columns hidden by
    /// HideEmptyColumns. Afterwards UpdateGridView applies whatever the user chose.
    /// </summary>
    private void show_grid_controller_Execute(ToolBase tool)
    {
        // коррекция скрытия обязательных колонок

        foreach (UltraGridColumn col in uGridFiles.DisplayLayout.Bands[0].Columns)
        {
            if (!ColumnIsRelation(col.Key))
                col.Hidden = !_GridController.CheckDTControllerVisState(col.Key);
        }

      _GridController.HideLatinCaptions();

      // Passes the effective hide-empty setting into the dialog and lets the user change it there.
      _GridController.HideEmptyColumns = HideEmptyColumn;
      _GridController.AllowHideEmptyColumns = true;

      _GridController.Show();

      UpdateGridView();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private ZvitColorLabel zvitColorLabel1;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid uGridFiles;
        private ZvitColorPanel zvitColorPanel1;
        private ZvitColorLabel zvitColorLabel3;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCmbMonth;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCmbYear;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorBegin;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorEnd;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet1;
        private System.Windows.Forms.Panel panel3;
        private ZvitColorLabel zvitColorLabel4;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uOptSetAll;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uOptSetDir;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private ZvitColorLabel zvitColorLabel2;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uOptSetStan;
        private System.Windows.Forms.Panel panel5;
        private ZvitColorLabel zvitColorLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cbPartnerName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cbPartnerIPN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cbPartnerEDRPOU;
        private System.Windows.Forms.Splitter splProps;
        private System.Windows.Forms.Panel panelProps;

        /// <summary>
        /// Builds the layout: a left filter panel with period, state, direction and partner
        /// sections, and the grid with the properties panel below a splitter. The grid has two
        /// bands, BANKST for documents and BANKST_BANKST_CHILD for attachments. The direction
        /// options carry Tag 1 and 2, which CurRoute reads, and every event handler of the controls
        /// is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANKST", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTENAME", -1, null, 602260050, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNUM", -1, null, 602260050, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PTNEDRPOU", -1, null, 602260066, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PTNNAME", -1, null, 602260066, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME", -1, null, 602260050, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTDATE", -1, null, 602260050, 4, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LASTOPERDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTRASH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE", -1, null, 602260050, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTRASHDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PDEPT", -1, null, 602260066, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PINDTAXNUM", -1, null, 602260066, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXPDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNERNAME", -1, null, 602260050, 5, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANKST_CHILD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME", -1, null, 602260050, 6, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANKST_BANKST_CHILD");
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Документ", 602260050);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Контрагент", 602260066);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANKST_BANKST_CHILD", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IMPDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FILENAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUSNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CADES");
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("clean");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("clean");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("clean");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splProps = new System.Windows.Forms.Splitter();
            this.uGridFiles = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.zvitColorLabel1 = new ZvitColorLabel();
            this.panelProps = new System.Windows.Forms.Panel();
            this.zvitColorPanel1 = new ZvitColorPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cbPartnerIPN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbPartnerEDRPOU = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cbPartnerName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.zvitColorLabel5 = new ZvitColorLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uOptSetDir = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uOptSetAll = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.zvitColorLabel4 = new ZvitColorLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.uOptSetStan = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.zvitColorLabel2 = new ZvitColorLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uCmbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uCmbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uDTEditorBegin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uDTEditorEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraOptionSet1 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.zvitColorLabel3 = new ZvitColorLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGridFiles)).BeginInit();
            this.zvitColorPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartnerIPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartnerEDRPOU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartnerName)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uOptSetDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uOptSetAll)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uOptSetStan)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splProps);
            this.panel1.Controls.Add(this.uGridFiles);
            this.panel1.Controls.Add(this.zvitColorLabel1);
            this.panel1.Controls.Add(this.panelProps);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(244, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(688, 512);
            this.panel1.TabIndex = 1;
            // 
            // splProps
            // 
            this.splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splProps.Location = new System.Drawing.Point(6, 484);
            this.splProps.Name = "splProps";
            this.splProps.Size = new System.Drawing.Size(682, 3);
            this.splProps.TabIndex = 21;
            this.splProps.TabStop = false;
            // 
            // uGridFiles
            // 
            this.uGridFiles.DataMember = null;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridFiles.DisplayLayout.Appearance = appearance1;
            this.uGridFiles.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 12;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 7;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 29;
            ultraGridColumn4.Header.Caption = "Напрямок";
            ultraGridColumn4.MinWidth = 25;
            ultraGridColumn4.Width = 40;
            ultraGridColumn5.Header.VisiblePosition = 15;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 16;
            ultraGridColumn6.Format = "dd.MM.yyyy";
            ultraGridColumn6.Header.VisiblePosition = 14;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 123;
            ultraGridColumn7.Header.Caption = "Номер";
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.MinWidth = 25;
            ultraGridColumn7.Width = 87;
            ultraGridColumn8.Header.Caption = "ЄДРПОУ";
            ultraGridColumn8.MinWidth = 50;
            ultraGridColumn8.Width = 79;
            ultraGridColumn9.Header.Caption = "Найменування";
            ultraGridColumn9.MinWidth = 25;
            ultraGridColumn9.Width = 42;
            ultraGridColumn10.Header.Caption = "Найменування";
            ultraGridColumn10.MinWidth = 50;
            ultraGridColumn10.Width = 82;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn11.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn11.Header.Caption = "Дата створення";
            ultraGridColumn11.MinWidth = 50;
            ultraGridColumn11.Width = 79;
            ultraGridColumn12.Header.VisiblePosition = 17;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.Width = 53;
            ultraGridColumn13.Header.VisiblePosition = 16;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.MinWidth = 100;
            ultraGridColumn13.Width = 178;
            ultraGridColumn14.Header.VisiblePosition = 18;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 30;
            ultraGridColumn15.Header.Caption = "Код";
            ultraGridColumn15.MinWidth = 50;
            ultraGridColumn15.Width = 79;
            ultraGridColumn16.Header.VisiblePosition = 19;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 32;
            ultraGridColumn17.Header.VisiblePosition = 20;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 32;
            ultraGridColumn18.Header.Caption = "Філія";
            ultraGridColumn18.MinWidth = 20;
            ultraGridColumn18.Width = 53;
            ultraGridColumn19.Header.Caption = "ІПН";
            ultraGridColumn19.MinWidth = 50;
            ultraGridColumn19.Width = 96;
            ultraGridColumn20.Header.VisiblePosition = 21;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.Width = 33;
            ultraGridColumn21.Header.VisiblePosition = 22;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 35;
            ultraGridColumn22.Header.Caption = "Підписант";
            ultraGridColumn22.MinWidth = 20;
            ultraGridColumn22.Width = 40;
            ultraGridColumn23.Header.VisiblePosition = 23;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.Width = 37;
            ultraGridColumn24.Header.VisiblePosition = 24;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.Caption = "Статус";
            ultraGridColumn25.Width = 71;
            ultraGridColumn26.Header.VisiblePosition = 25;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26});
            appearance2.TextHAlignAsString = "Center";
            ultraGridGroup1.Header.Appearance = appearance2;
            ultraGridGroup1.Key = "Документ";
            appearance3.TextHAlignAsString = "Center";
            ultraGridGroup2.Header.Appearance = appearance3;
            ultraGridGroup2.Key = "Контрагент";
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2});
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn27.Header.VisiblePosition = 0;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 90;
            ultraGridColumn28.Header.VisiblePosition = 1;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.Width = 107;
            ultraGridColumn29.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn29.Header.VisiblePosition = 3;
            ultraGridColumn29.MinWidth = 100;
            ultraGridColumn29.Width = 147;
            ultraGridColumn30.Header.VisiblePosition = 2;
            ultraGridColumn30.MinWidth = 100;
            ultraGridColumn30.Width = 495;
            ultraGridColumn31.Header.VisiblePosition = 4;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.Width = 128;
            ultraGridColumn32.Header.VisiblePosition = 5;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 159;
            ultraGridColumn33.Header.VisiblePosition = 6;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.Width = 152;
            ultraGridColumn34.Header.VisiblePosition = 7;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.Width = 50;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34});
            this.uGridFiles.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGridFiles.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.uGridFiles.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridFiles.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridFiles.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridFiles.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.uGridFiles.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridFiles.DisplayLayout.GroupByBox.Hidden = true;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridFiles.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.uGridFiles.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridFiles.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridFiles.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridFiles.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.uGridFiles.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGridFiles.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridFiles.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGridFiles.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridFiles.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.uGridFiles.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridFiles.DisplayLayout.Override.CellAppearance = appearance10;
            this.uGridFiles.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.uGridFiles.DisplayLayout.Override.CellPadding = 0;
            this.uGridFiles.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridFiles.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.uGridFiles.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.uGridFiles.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridFiles.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.uGridFiles.DisplayLayout.Override.RowAppearance = appearance13;
            this.uGridFiles.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridFiles.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.uGridFiles.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridFiles.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridFiles.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGridFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGridFiles.Location = new System.Drawing.Point(6, 6);
            this.uGridFiles.Name = "uGridFiles";
            this.uGridFiles.Size = new System.Drawing.Size(682, 481);
            this.uGridFiles.TabIndex = 0;
            this.uGridFiles.Text = "ultraGrid1";
            this.uGridFiles.AfterRowActivate += new System.EventHandler(this.uGridFiles_AfterRowActivate);
            this.uGridFiles.AfterRowCollapsed += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.uGridFiles_AfterRowCollapsed);
            this.uGridFiles.AfterRowExpanded += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.uGridFiles_AfterRowExpanded);
            this.uGridFiles.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.uGridFiles_DoubleClickCell);
            // 
            // zvitColorLabel1
            // 
            appearance15.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance15;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(6, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(682, 6);
            this.zvitColorLabel1.TabIndex = 0;
            // 
            // panelProps
            // 
            this.panelProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelProps.Location = new System.Drawing.Point(6, 487);
            this.panelProps.Name = "panelProps";
            this.panelProps.Size = new System.Drawing.Size(682, 25);
            this.panelProps.TabIndex = 13;
            // 
            // zvitColorPanel1
            // 
            this.zvitColorPanel1.Controls.Add(this.panel5);
            this.zvitColorPanel1.Controls.Add(this.zvitColorLabel5);
            this.zvitColorPanel1.Controls.Add(this.panel3);
            this.zvitColorPanel1.Controls.Add(this.zvitColorLabel4);
            this.zvitColorPanel1.Controls.Add(this.panel4);
            this.zvitColorPanel1.Controls.Add(this.zvitColorLabel2);
            this.zvitColorPanel1.Controls.Add(this.panel2);
            this.zvitColorPanel1.Controls.Add(this.zvitColorLabel3);
            this.zvitColorPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitColorPanel1.Location = new System.Drawing.Point(0, 0);
            this.zvitColorPanel1.Name = "zvitColorPanel1";
            this.zvitColorPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.zvitColorPanel1.Size = new System.Drawing.Size(244, 512);
            this.zvitColorPanel1.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.ultraLabel3);
            this.panel5.Controls.Add(this.cbPartnerIPN);
            this.panel5.Controls.Add(this.ultraLabel2);
            this.panel5.Controls.Add(this.cbPartnerEDRPOU);
            this.panel5.Controls.Add(this.ultraLabel1);
            this.panel5.Controls.Add(this.cbPartnerName);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(6, 396);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(232, 110);
            this.panel5.TabIndex = 1;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(6, 81);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(27, 14);
            this.ultraLabel3.TabIndex = 6;
            this.ultraLabel3.Text = "ІПН:";
            // 
            // cbPartnerIPN
            // 
            this.cbPartnerIPN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance16.BackColor = System.Drawing.Color.Cornsilk;
            this.cbPartnerIPN.Appearance = appearance16;
            this.cbPartnerIPN.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.Text = "...";
            editorButton2.Key = "clean";
            editorButton2.Text = "X";
            this.cbPartnerIPN.ButtonsRight.Add(editorButton1);
            this.cbPartnerIPN.ButtonsRight.Add(editorButton2);
            this.cbPartnerIPN.Location = new System.Drawing.Point(113, 77);
            this.cbPartnerIPN.Name = "cbPartnerIPN";
            this.cbPartnerIPN.ReadOnly = true;
            this.cbPartnerIPN.Size = new System.Drawing.Size(113, 21);
            this.cbPartnerIPN.TabIndex = 7;
            this.cbPartnerIPN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cbPartner_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(6, 49);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(56, 14);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "ЄДРПОУ:";
            // 
            // cbPartnerEDRPOU
            // 
            this.cbPartnerEDRPOU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.BackColor = System.Drawing.Color.Cornsilk;
            this.cbPartnerEDRPOU.Appearance = appearance17;
            this.cbPartnerEDRPOU.BackColor = System.Drawing.Color.Cornsilk;
            editorButton3.Key = "add";
            editorButton3.Text = "...";
            editorButton4.Key = "clean";
            editorButton4.Text = "X";
            this.cbPartnerEDRPOU.ButtonsRight.Add(editorButton3);
            this.cbPartnerEDRPOU.ButtonsRight.Add(editorButton4);
            this.cbPartnerEDRPOU.Location = new System.Drawing.Point(113, 45);
            this.cbPartnerEDRPOU.Name = "cbPartnerEDRPOU";
            this.cbPartnerEDRPOU.ReadOnly = true;
            this.cbPartnerEDRPOU.Size = new System.Drawing.Size(113, 21);
            this.cbPartnerEDRPOU.TabIndex = 5;
            this.cbPartnerEDRPOU.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cbPartner_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(5, 17);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(86, 14);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Найменування:";
            // 
            // cbPartnerName
            // 
            this.cbPartnerName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance18.BackColor = System.Drawing.Color.Cornsilk;
            this.cbPartnerName.Appearance = appearance18;
            this.cbPartnerName.BackColor = System.Drawing.Color.Cornsilk;
            editorButton5.Key = "add";
            editorButton5.Text = "...";
            editorButton6.Key = "clean";
            editorButton6.Text = "X";
            this.cbPartnerName.ButtonsRight.Add(editorButton5);
            this.cbPartnerName.ButtonsRight.Add(editorButton6);
            this.cbPartnerName.Location = new System.Drawing.Point(112, 13);
            this.cbPartnerName.Name = "cbPartnerName";
            this.cbPartnerName.ReadOnly = true;
            this.cbPartnerName.Size = new System.Drawing.Size(113, 21);
            this.cbPartnerName.TabIndex = 3;
            this.cbPartnerName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cbPartner_EditorButtonClick);
            // 
            // zvitColorLabel5
            // 
            appearance19.TextVAlignAsString = "Middle";
            this.zvitColorLabel5.Appearance = appearance19;
            this.zvitColorLabel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel5.Location = new System.Drawing.Point(6, 373);
            this.zvitColorLabel5.Name = "zvitColorLabel5";
            this.zvitColorLabel5.Size = new System.Drawing.Size(232, 23);
            this.zvitColorLabel5.TabIndex = 6;
            this.zvitColorLabel5.Text = "Контрагент";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.uOptSetDir);
            this.panel3.Controls.Add(this.ultraGroupBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(6, 274);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.panel3.Size = new System.Drawing.Size(232, 99);
            this.panel3.TabIndex = 1;
            // 
            // uOptSetDir
            // 
            this.uOptSetDir.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "Вхідні";
            valueListItem1.Tag = "1";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Вихідні";
            valueListItem2.Tag = "2";
            this.uOptSetDir.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uOptSetDir.ItemSpacingVertical = 15;
            this.uOptSetDir.Location = new System.Drawing.Point(29, 29);
            this.uOptSetDir.Name = "uOptSetDir";
            this.uOptSetDir.Size = new System.Drawing.Size(152, 60);
            this.uOptSetDir.TabIndex = 25;
            this.uOptSetDir.ValueChanged += new System.EventHandler(this.uOptSetDir_ValueChanged);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.uOptSetAll);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(5, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(222, 95);
            this.ultraGroupBox1.TabIndex = 1;
            // 
            // uOptSetAll
            // 
            this.uOptSetAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uOptSetAll.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uOptSetAll.CheckedIndex = 0;
            valueListItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem3.DataValue = "ValueListItem0";
            valueListItem3.DisplayText = "Всі";
            this.uOptSetAll.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3});
            this.uOptSetAll.ItemSpacingVertical = 10;
            this.uOptSetAll.Location = new System.Drawing.Point(6, 6);
            this.uOptSetAll.Name = "uOptSetAll";
            this.uOptSetAll.Size = new System.Drawing.Size(207, 83);
            this.uOptSetAll.TabIndex = 24;
            this.uOptSetAll.Text = "Всі";
            this.uOptSetAll.ValueChanged += new System.EventHandler(this.uOptSetAll_ValueChanged);
            // 
            // zvitColorLabel4
            // 
            appearance20.TextVAlignAsString = "Middle";
            this.zvitColorLabel4.Appearance = appearance20;
            this.zvitColorLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel4.Location = new System.Drawing.Point(6, 251);
            this.zvitColorLabel4.Name = "zvitColorLabel4";
            this.zvitColorLabel4.Size = new System.Drawing.Size(232, 23);
            this.zvitColorLabel4.TabIndex = 4;
            this.zvitColorLabel4.Text = "Напрямок";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.uOptSetStan);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(6, 180);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(232, 71);
            this.panel4.TabIndex = 1;
            // 
            // uOptSetStan
            // 
            this.uOptSetStan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uOptSetStan.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uOptSetStan.CheckedIndex = 0;
            valueListItem4.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem4.DataValue = "ValueListItem0";
            valueListItem4.DisplayText = "Всі";
            valueListItem5.DataValue = "ValueListItem1";
            valueListItem5.DisplayText = "Корзина";
            this.uOptSetStan.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.uOptSetStan.ItemSpacingVertical = 10;
            this.uOptSetStan.Location = new System.Drawing.Point(13, 9);
            this.uOptSetStan.Name = "uOptSetStan";
            this.uOptSetStan.Size = new System.Drawing.Size(207, 51);
            this.uOptSetStan.TabIndex = 25;
            this.uOptSetStan.Text = "Всі";
            this.uOptSetStan.ValueChanged += new System.EventHandler(this.uOptSetStan_ValueChanged);
            // 
            // zvitColorLabel2
            // 
            appearance21.TextVAlignAsString = "Middle";
            this.zvitColorLabel2.Appearance = appearance21;
            this.zvitColorLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel2.Location = new System.Drawing.Point(6, 157);
            this.zvitColorLabel2.Name = "zvitColorLabel2";
            this.zvitColorLabel2.Size = new System.Drawing.Size(232, 23);
            this.zvitColorLabel2.TabIndex = 5;
            this.zvitColorLabel2.Text = "Стан";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.uCmbMonth);
            this.panel2.Controls.Add(this.uCmbYear);
            this.panel2.Controls.Add(this.uDTEditorBegin);
            this.panel2.Controls.Add(this.uDTEditorEnd);
            this.panel2.Controls.Add(this.ultraOptionSet1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(6, 29);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(232, 128);
            this.panel2.TabIndex = 1;
            // 
            // uCmbMonth
            // 
            this.uCmbMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCmbMonth.Location = new System.Drawing.Point(11, 30);
            this.uCmbMonth.Name = "uCmbMonth";
            this.uCmbMonth.Size = new System.Drawing.Size(100, 21);
            this.uCmbMonth.TabIndex = 24;
            this.uCmbMonth.ValueChanged += new System.EventHandler(this.uCmbMonth_ValueChanged);
            // 
            // uCmbYear
            // 
            this.uCmbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCmbYear.Location = new System.Drawing.Point(123, 30);
            this.uCmbYear.Name = "uCmbYear";
            this.uCmbYear.Size = new System.Drawing.Size(100, 21);
            this.uCmbYear.TabIndex = 25;
            this.uCmbYear.ValueChanged += new System.EventHandler(this.uCmbYear_ValueChanged);
            // 
            // uDTEditorBegin
            // 
            this.uDTEditorBegin.Enabled = false;
            this.uDTEditorBegin.Location = new System.Drawing.Point(11, 90);
            this.uDTEditorBegin.Name = "uDTEditorBegin";
            this.uDTEditorBegin.Size = new System.Drawing.Size(100, 21);
            this.uDTEditorBegin.TabIndex = 26;
            this.uDTEditorBegin.ValueChanged += new System.EventHandler(this.uDTEditorBegin_ValueChanged);
            // 
            // uDTEditorEnd
            // 
            this.uDTEditorEnd.Enabled = false;
            this.uDTEditorEnd.Location = new System.Drawing.Point(123, 90);
            this.uDTEditorEnd.Name = "uDTEditorEnd";
            this.uDTEditorEnd.Size = new System.Drawing.Size(100, 21);
            this.uDTEditorEnd.TabIndex = 27;
            this.uDTEditorEnd.ValueChanged += new System.EventHandler(this.uDTEditorEnd_ValueChanged);
            // 
            // ultraOptionSet1
            // 
            this.ultraOptionSet1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem6.DataValue = "ValueListItem0";
            valueListItem6.DisplayText = "за період:";
            valueListItem7.DataValue = "ValueListItem1";
            valueListItem7.DisplayText = "за інтервал:";
            this.ultraOptionSet1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7});
            this.ultraOptionSet1.ItemSpacingVertical = 40;
            this.ultraOptionSet1.Location = new System.Drawing.Point(10, -11);
            this.ultraOptionSet1.Name = "ultraOptionSet1";
            this.ultraOptionSet1.Size = new System.Drawing.Size(161, 111);
            this.ultraOptionSet1.TabIndex = 23;
            this.ultraOptionSet1.ValueChanged += new System.EventHandler(this.ultraOptionSet1_ValueChanged);
            // 
            // zvitColorLabel3
            // 
            appearance22.TextVAlignAsString = "Middle";
            this.zvitColorLabel3.Appearance = appearance22;
            this.zvitColorLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel3.Location = new System.Drawing.Point(6, 6);
            this.zvitColorLabel3.Name = "zvitColorLabel3";
            this.zvitColorLabel3.Size = new System.Drawing.Size(232, 23);
            this.zvitColorLabel3.TabIndex = 3;
            this.zvitColorLabel3.Text = "Період";
            // 
            // UCBankStatements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zvitColorPanel1);
            this.Name = "UCBankStatements";
            this.Size = new System.Drawing.Size(932, 512);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uGridFiles)).EndInit();
            this.zvitColorPanel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartnerIPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartnerEDRPOU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartnerName)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uOptSetDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uOptSetAll)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uOptSetStan)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
  }
}
