/*
 * Shows excise alcohol register documents in an Infragistics grid, with a parameter panel and a
 * document properties viewer beside it. The constructor builds the grid from the type's config and
 * wires the viewer and parameter events, holding _LockRefresh raised meanwhile, and attaches the
 * grid handlers only at its end. Before a grid filter change is applied, the column filters are
 * turned into _FilterConditions; after it, the filter is saved as XML, filtered columns are
 * widened and ShowDocs runs. A one-shot timer reloads row details when the selected card differs
 * from the one the viewer shows. When the parameter panel's filter is hidden, a caret-delimited
 * summary of its conditions is put in a label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using MELVILIA.Report.Document;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCExciseAlcoRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabUserControl5,
        ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp
    {
        private const string SETK_TYPE_HIDDEN = "type-hidden";
        private const string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";
        private const string SETK_FILTER_OPER_PTN_SAVED = "partner-oper-filter-cond-saved";
        private const string SETK_INFO_MSG_IN_PROTO = "info-msg-in-proto";
        private const int SUMMARIES_CALC_THRESHOLD = 14900;

        /// <summary>
        /// Nesting counter: each increment is matched by a decrement in a finally block, so after
        /// the nested lock around LoadConfig it returns to zero only when the outer setup block
        /// ends.
        /// </summary>
        private int _LockRefresh;
        private int _LockUpdateProps;
        private int _LockRebuildProps;
        private int _RefreshTryingLock;
        /// <summary>
        /// While true, both the before and after row filter handlers return at once without
        /// touching the conditions or the view.
        /// </summary>
        private bool _LockUpdateFilter;
        private IPropsTabViewer _PropsTabViewer;
        private ZDocumentImplData _CurPropsDoc;
        private SubSystemSettingsCollection _AccessSettings;
        private bool _FirstShow = true;
        private GridController _GridController;
        private DataRow _PrevRow;
        private long _PrevOpenedCardCode;
        /// <summary>
        /// Maps a document type code to its item; replaced from RDUtils.DocTypeNames in the
        /// constructor and in DocTypeNamesSrv, and read when the filter label resolves type codes
        /// to numbers.
        /// </summary>
        private Dictionary<long, SDocItem> _DocTypeNames = new Dictionary<long, SDocItem>();
        private Dictionary<PerInfo, string> _PerNames = new Dictionary<PerInfo, string>();
        private FilteringConditions _FilterConditions = new FilteringConditions();
        private bool _RstClosed;
        private bool _GridFilterEnabled;
        private bool _PartnerOperFilterSaved;
        /// <summary>
        /// Custom summary calculator used by SetSummaries for large unfiltered row sets; created
        /// there on first use, together with its Summaries object.
        /// </summary>
        private ExciseRstSummaryCalcResult _SummaryCalc;
        private bool _GroupBoxEnabled;
        private DFDocSeekRstParams _LastUsedSeekParams;
        private bool _HideEmptyColumns;
        /// <summary>
        /// Set up as a 50 ms timer that starts disabled; its tick handler disables it after one
        /// run, so each enable gives a single delayed tick.
        /// </summary>
        private Timer _DelayTimer;
        bool _MenuUpdatedImmediately;
        private string[] HiddenByDefaultColumns = {"MODUNAME"};
        private List<GrdColInfo> _InitColBounds;
        private Color _ModuleBackColor;
        private Color _ModuleSubBackColor;
        private bool _DelayUpdating;
        private bool _AutoSendArchive;
        long _InitUser;
        private RstGridUtils _GridSetup;
        private RstCommonConfig _Cfg;
        /// <summary>
        /// Lower-cased type names paired with int codes; built once, on the first read of
        /// DocTypeNamesSrv.
        /// </summary>
        private List<KeyValuePair<string, int>> _DocTypeNamesSrv;
        private bool _FilerEnabled;
        /// <summary>
        /// XML filter config taken from the grid controller after each accepted filter change.
        /// </summary>
        private string _FilterString;

        private IContainer components;
        private Panel panel2;
        private Splitter splProps;
        private Panel pnlProps;
        private UltraGrid ugDocs;
        private BindingSource bsDocs;
        private UCSetParamValues ParamsControl;
        private UltraLabel ulLb_infGrid;
        private Panel panelFilterConditions;
        private UltraLabel lblFilterCond;
        private Panel panelTop;
        private UltraPanel upNaklSwitchInfo;
        private UltraLabel lblSwitchRoute;
        private UltraButton ubCloseNaklInfo;

        public UCExciseAlcoRst()
        {
            // The subsystem access cache is reset before the access checks further down read
            // AccessSettings.
            ZvitClientInterface.SubSystemAccess.ResetCache();
            // Records the user who was logged in when the control was created.
            _InitUser = Client.Globals.UserID;
            _DelayTimer = new Timer();
            _DelayTimer.Enabled = false;
            _DelayTimer.Interval = 50;
            _DelayTimer.Tick += DelayTimerTick;

            // Designer setup must run first, as the lines below use ugDocs, bsDocs and the panels
            // it creates.
            InitializeComponent();
            _Cfg = RstCommonConfig.GetForType(GalsaRixTypes.GalsaRixExciseAlco);
            _GridSetup = new RstGridUtils(ugDocs, _Cfg, EvreTix.Properties.Resources.ResourceManager);
            // Binding to an empty source built from the config gives the band its columns before
            // any data arrives, which SetSummaries and the column lookups below need.
            bsDocs.DataSource = _Cfg.CreateEmptyDataSource();
            _GridSetup.ApplyParams();
            CreateLayout();
            _ModuleBackColor = Client.Globals.MainWindow.GetSubSysColor(GetSubSystem());
            _ModuleSubBackColor = Client.Globals.MainWindow.GetSubSysSubColor(GetSubSystem());

            panelTop.BackColor = _ModuleBackColor;
            panelFilterConditions.BackColor = _ModuleBackColor;
            // With no rows yet, SetSummaries takes its built-in Count and Sum branch.
            SetSummaries();
            _AutoSendArchive = PDRstUtils.CanAutoSendToArchive();
            splProps.Visible = false;
            // The properties panel is shown only when the interop mode is None.
            pnlProps.Visible = Client.Globals.InteropMode == PrgInteropMode.None;
            // The viewer starts with no document and is cast to UCPropsTab so it can be placed in
            // pnlProps and filled to it.
            _PropsTabViewer = new UCPropsTabProto((ZDocumentImplData) null, splProps, this);
            _PropsTabViewer.SubSystemColor = Client.Globals.MainWindow.GetSubSysColor(GetSubSystem());
            ((UCPropsTab) _PropsTabViewer).Parent = pnlProps;
            ((UCPropsTab) _PropsTabViewer).Dock = DockStyle.Fill;
            ((UCPropsTab) _PropsTabViewer).DegroupDocs += DegroupDocs;
            _PropsTabViewer.Action += PropsTabViewer_Action;
            _PropsTabViewer.EndContentBuild += PropsTabViewer_EndContentBuild;
            _PropsTabViewer.RstDataUpdated += _PropsTabViewer_RstDataUpdated;
            ((IPropTabErrorViewer) _PropsTabViewer).ShowDocumentError += ShowDocumentError;
            _PropsTabViewer.DisableIfHasNoData = true;
            _PropsTabViewer.SaveShowingTabSate = true;
            _PropsTabViewer.DoNotShowCheckStateProp = true;
            _PropsTabViewer.DoNotShowSendTerm = true;
            _PropsTabViewer.CheckUreadRDCardOp = true;
            _PropsTabViewer.DocData = null;
            _PropsTabViewer.SubSystem = SubSystems.RstExciseAlco;
            UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
            _GridController = CreateGridController();
            _GridController.RestoreMinimalWidthAfterFilter = true;
            // Initial column bounds are captured after the grid controller exists and before
            // settings are loaded.
            _InitColBounds = GrdColInfo.GetColInfo(ugDocs);
            CommonDrawHelper.SetGridToolTipsToEmpty(ugDocs);
            ugDocs.DisplayLayout.Override.TipStyleHeader = TipStyle.Hide;
            lblFilterCond.DrawFilter = new RSTFilterLabelDrawFilter();
            band.ResetSortedColumns();
            LoadSettings();
            CheckEnableGroupBox();
            _DocTypeNames = RDUtils.DocTypeNames;
            try
            {
                // Raised for the whole setup block; the inner block around LoadConfig raises it
                // again to two.
                _LockRefresh++;
                ParamsControl.SubSystem = GetSubSystem();
                ParamsControl.Width = Client.Globals.MainWindow.GetLeftPartWidth();
                ParamsControl.ParamsAccepted += ParamsControl_ParamsAccepted;
                ParamsControl.FilterHiddenChanged += ParamsControl_FilterHiddenChanged;
                // Route limits: without incoming rights only Outgoing is allowed; else without
                // outgoing rights only Incoming; with both, AllowedRoute is left as is. With
                // neither right the first branch wins and Outgoing is set.
                if (!RTFDocMain.IsAccessible(AccessSettings, SettingsType.ElectroDocRouteIn))
                {
                    ParamsControl.AllowedRoute = RTFDocRoute.Outgoing;
                }
                else if (!RTFDocMain.IsAccessible(AccessSettings, SettingsType.ElectroDocRouteOut))
                {
                    ParamsControl.AllowedRoute = RTFDocRoute.Incoming;
                }
                ParamsControl.PeriodModeChanged += ParamsControl_PeriodModeChanged;
                // The property is read and the value discarded, so only its getter's work takes
                // place here.
                var _ = DFDocParams;
                try
                {
                    _LockRefresh++;
                    ParamsControl.LoadConfig(new UCAllExciseControls(GalsaRixTypes.GalsaRixExciseAlco));
                }
                finally
                {
                    _LockRefresh--;
                }

                // With null arguments, _FilterConditions is rebuilt from the column filters as
                // they stand, and ReplaceFilterConditions is skipped.
                ugDocs_BeforeRowFilterChanged(null, null);
            }
            finally
            {
                _LockRefresh--;
            }

            // The grid handlers are attached only now, so the selection, row and filter changes
            // made during setup above do not reach them.
            ugDocs.AfterSelectChange += ugDocs_AfterSelectChange;
            ugDocs.InitializeRow += ugDocs_InitializeRow;
            ugDocs.AfterRowFilterChanged += ugDocs_AfterRowFilterChanged;
            ugDocs.CreationFilter = new CreatingTextUIElement(_GridSetup);
            ugDocs.BeforeRowFilterChanged += ugDocs_BeforeRowFilterChanged;
            ugDocs.BeforeRowFilterDropDownPopulate += ugDocs_BeforeRowFilterDropDownPopulate;
            ToolBase item = Client.Globals.MainWindow.GetMenuItemByName("page_nums_on_print");
            if (item != null)
            {
                // Removing before adding leaves the static print handler attached once, however
                // many of these controls are created.
                item.ToolClick -= new ToolClickEventHandler(FormCompanyParams.PrintPageNumsHandler);
                item.ToolClick += new ToolClickEventHandler(FormCompanyParams.PrintPageNumsHandler);
            }
        }

        private void ugDocs_BeforeRowFilterDropDownPopulate(object sender,
            BeforeRowFilterDropDownPopulateEventArgs e)
        {
            // The drop-down list for the column's filter is filled by the shared grid setup.
            _GridSetup.FillDropDownList(e);
        }

        private void DelayTimerTick(object sender, EventArgs e)
        {
            // Once the register is closed, a tick does nothing.
            if (!_RstClosed)
            {
                var doc = GetCurDocInfo();
                // Details are reloaded when there is no current row, no document in the viewer, or
                // their card codes differ; with matching codes the reload is skipped.
                if (doc == null || _CurPropsDoc == null || doc.CardCode != _CurPropsDoc.FCardCode)
                {
                    ReloadRowDetails();
                }

                // Disabling here makes the timer one-shot, and focus goes back to the grid.
                _DelayTimer.Enabled = false;
                ugDocs.Focus();
            }
        }

        /// <summary>
        /// Rebuilds all conditions from every column filter on each change; the pending filter for
        /// the changed column is used in place of its old one, since the band still holds the old
        /// one at this point.
        /// </summary>
        private void ugDocs_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
        {
            if (_LockUpdateFilter)
            {
                return;
            }

            if (e != null)
            {
                // Conditions in the pending change are replaced before its NewColumnFilter is read
                // below.
                CustomFilterCondition.ReplaceFilterConditions(e);
            }

            _FilterConditions.Clear();
            foreach (ColumnFilter columnFilter in ugDocs.DisplayLayout.Bands[0].ColumnFilters)
            {
                ColumnFilter columnFilter2 = columnFilter;
                if ((e != null) && (columnFilter.Column.Key == e.NewColumnFilter.Column.Key))
                {
                    columnFilter2 = e.NewColumnFilter;
                }

                foreach (FilterCondition filterCondition in columnFilter2.FilterConditions)
                {
                    // Conditions with no compare value add nothing.
                    if (filterCondition.CompareValue != null)
                    {
                        // A field whose config has a value list counts as hasValList; if the
                        // lookup yields null, the column is treated as having none.
                        var hasValList = _Cfg.Fields[filterCondition.Column.Key]?.ValList != null;
                        if (hasValList || GridController.IsOperationEnabledInDb(filterCondition))
                        {
                            Type type = filterCondition.CompareValue.GetType();
                            ConditionType operation;
                            // Operation choice: the blanks marker gives IsEmpty, the non-blanks
                            // marker, matched by type name, gives IsNotNull, a value-list column
                            // gives Like, and any other column maps its operator; an operator with
                            // no mapping is skipped.
                            if (type == typeof(BlanksClass))
                            {
                                operation = ConditionType.IsEmpty;
                            }
                            else if (type.ToString() == "Infragistics.Win.UltraWinGrid.NonBlanksClass")
                            {
                                operation = ConditionType.IsNotNull;
                            }
                            else if (hasValList)
                            {
                                operation = ConditionType.Like;
                            }
                            else
                            {
                                var operation1 = FilterUtils.GetFilterConditionOperation(filterCondition.ComparisionOperator);
                                if (operation1 == null)
                                    continue;
                                operation = operation1.Value;
                            }

                            var columnKey = columnFilter2.Column.Key;
                            object compareValue = filterCondition.CompareValue;
                            if (hasValList)
                            {
                                // A value-list field whose grid column has no ValueList is
                                // skipped; otherwise the display text is swapped for the first
                                // item's data value with equal text, and with no match the text
                                // itself is kept.
                                if (!(filterCondition.Column.ValueList is ValueList valList))
                                    continue;
                                string valStr = compareValue.ToString();
                                foreach (ValueListItem valueListItem2 in valList.ValueListItems)
                                {
                                    if (valueListItem2.DisplayText != null && valueListItem2.DisplayText == valStr)
                                    {
                                        compareValue = valueListItem2.DataValue;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // For IsEmpty or IsNotNull on a string column, the marker object
                                // is replaced by an empty string as the compare value.
                                if (operation == ConditionType.IsEmpty || operation == ConditionType.IsNotNull)
                                {
                                    if (filterCondition.Column.DataType == typeof(string))
                                    {
                                        compareValue = string.Empty;
                                    }
                                }
                            }

                            // The date-time range replacement is tried first and may change
                            // _FilterConditions in place; only when it returns false is the
                            // condition added with the column's logical operator.
                            if (!RstGridUtils.ReplaseConditionsDateTimeRange(columnFilter2, operation, ref _FilterConditions))
                            {
                                _FilterConditions.AddCond(columnFilter2.Column.DataType, operation, columnKey,
                                    compareValue, RstGridUtils.GetLogicalOperation(columnFilter2.LogicalOperator));
                            }
                        }
                    }
                }
            }
        }

        private void _PropsTabViewer_RstDataUpdated(object sender, EventArgs e)
        {
            // When the viewer reports changed data, the current record is refreshed with false
            // passed.
            RefreshCurRecord(false);
        }

        private void ParamsControl_PeriodModeChanged()
        {
            // The flag passed for the add-to-register menu item is true only in Period mode.
            UpdateMenuItemsState(ParamsControl.PerMode == RstPerType.Period,
                null,
                Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn"));
        }

        private GridController CreateGridController()
        {
            // CheckFieldProps is handed to the controller as a callback.
            return new GridController(ugDocs, _Cfg, CheckFieldProps);
        }

        void CheckEnableGroupBox()
        {
            // The group-by box is shown if any column is grouped; _GroupBoxEnabled is only ever
            // set to true here, so once set it stays.
            foreach (UltraGridColumn column in ugDocs.DisplayLayout.Bands[0].Columns)
            {
                if (column.IsGroupByColumn)
                {
                    _GroupBoxEnabled = true;
                    break;
                }
            }

            ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
        }

        private void ugDocs_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            if (_LockUpdateFilter)
            {
                return;
            }

            // The saved XML is taken before any column widths change.
            _FilterString = _GridController.GetXMLFilterConfig();
            if (ugDocs.Rows.FilterRow != null)
            {
                UltraGridFilterRow filterRow = ugDocs.Rows.FilterRow;
                using (Graphics graphics = ugDocs.CreateGraphics())
                {
                    foreach (ColumnFilter cf in ugDocs.DisplayLayout.Bands[0].ColumnFilters)
                    {
                        // Only columns with at least one condition and a filter cell are measured.
                        if (cf.FilterConditions.Count > 0 && (filterRow.Cells[cf.Column.Key] is UltraGridFilterCell cell))
                        {
                            UIElement uiElement = cell.GetUIElement();
                            if (uiElement != null)
                            {
                                // Width is the sum of the cell's child elements, with the combo
                                // editor estimated from the measured text times 1.3: text 100 px
                                // wide counts as 130.
                                int curWidth = 0;
                                foreach (UIElement element in uiElement.ChildElements)
                                {
                                    if (element is EditorWithComboUIElement)
                                    {
                                        SizeF stringSize = graphics.MeasureString(cell.Text, ugDocs.Font);
                                        curWidth += (int) (stringSize.Width*1.3f);
                                    }
                                    else
                                    {
                                        curWidth += element.Rect.Width;
                                    }
                                }

                                UltraGridColumn column = ugDocs.DisplayLayout.Bands[0].Columns[cf.Column.Key];
                                // Columns are only widened, never narrowed; the Graphics object is
                                // disposed by the using block.
                                if (column.Width < curWidth)
                                {
                                    column.Width = curWidth;
                                }
                            }
                        }
                    }
                }
            }

            // The document view is rebuilt after the widths are set.
            ShowDocs();
        }

        private void DegroupDocs(object sender, EventArgs e)
        {
            ShowDocs();
        }

        private void ShowDocumentError(object sender, DocErrorInfoViewEventArgs e)
        {
            long cardCode;
            string docIsn;
            RTFDocRoute route;
            MailAddrType addreseeType;
            // Nothing happens unless the current row yields a card code, ISN, route and addressee
            // type.
            if (GetCurDocRecInfo(out cardCode, out docIsn, out route, out addreseeType))
            {
                IUCDocEdit docEdit = OpenDocView(cardCode, true, false, docIsn, route, Client.Globals.CurrentFirmResolved);
                // Jumping to the error needs error info and an editor of type UCDocEdit2;
                // otherwise only the view is opened.
                if (e.ErrorInfo != null && (docEdit is UCDocEdit2 editBase))
                {
                    editBase.SuspendLayout();
                    try
                    {
                        // Pending messages are processed before the error is selected, and layout
                        // is resumed in finally even if selecting fails.
                        Application.DoEvents();
                        editBase.SelecterErrorChanged((ErorrInfo) e.ErrorInfo);
                        editBase.SetFocus();
                    }
                    finally
                    {
                        editBase.ResumeLayout(true);
                    }
                }
            }
        }

        protected bool HideEmptyColumns
        {
            get
            {
                // A value set on the grid controller takes precedence over the one kept in
                // _HideEmptyColumns.
                if (_GridController.HideEmptyColumnsIsSet)
                {
                    return _GridController.HideEmptyColumns;
                }

                return _HideEmptyColumns;
            }
        }

        /// <summary>
        /// Summaries are rebuilt each call: a count on DOCDATE and sums on AMOUNT_L and AMOUNT_KG
        /// when those columns exist. DOCDATE must exist, as it is read without a check.
        /// </summary>
        private void SetSummaries()
        {
            var summaries = new SummarySettings[4];
            UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
            UltraGridColumn columnQty = band.Columns["DOCDATE"];
            UltraGridColumn columnSumLocal = band.Columns.IndexOf("AMOUNT_L") >= 0
                ? band.Columns["AMOUNT_L"]
                : null;
            UltraGridColumn columnSumAlco = band.Columns.IndexOf("AMOUNT_KG") >= 0
                ? band.Columns["AMOUNT_KG"]
                : null;
            band.Summaries.Clear();
            if (_SummaryCalc == null)
            {
                _SummaryCalc = new ExciseRstSummaryCalcResult();
            }

            if (_SummaryCalc.Summaries == null)
            {
                _SummaryCalc.Summaries = new DFRstSummaries();
            }

            // With 15000 or more rows, all of them filtered in, the custom calculator is used;
            // 20000 rows with 19000 visible use the built-in Count and Sum.
            if (ugDocs.Rows.Count >= 15000 && ugDocs.Rows.FilteredInRowCount == ugDocs.Rows.Count)
            {
                summaries[0] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, columnQty,
                    SummaryPosition.UseSummaryPositionColumn, columnQty);
                if (columnSumLocal != null)
                    summaries[1] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, columnSumLocal,
                        SummaryPosition.UseSummaryPositionColumn, columnSumLocal);
                if (columnSumAlco != null)
                    summaries[2] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, columnSumAlco,
                        SummaryPosition.UseSummaryPositionColumn, columnSumAlco);
            }
            else
            {
                summaries[0] = band.Summaries.Add(columnQty.Key, SummaryType.Count, null, columnQty,
                    SummaryPosition.UseSummaryPositionColumn, columnQty);
                if (columnSumLocal != null)
                    summaries[1] = band.Summaries.Add(columnSumLocal.Key, SummaryType.Sum, null, columnSumLocal,
                        SummaryPosition.UseSummaryPositionColumn, columnSumLocal);
                if (columnSumAlco != null)
                    summaries[2] = band.Summaries.Add(columnSumAlco.Key, SummaryType.Sum, null, columnSumAlco,
                        SummaryPosition.UseSummaryPositionColumn, columnSumAlco);
            }

            // Both branches set slot zero, so it always has the count format; other slots that are
            // set get two decimals, so 1234.5 shows as 1234.50.
            summaries[0].DisplayFormat = "Записів = {0}";
            for (int i = 1; i < summaries.Length; i++)
            {
                // Empty slots, from missing columns or the unused last one, are skipped.
                if (summaries[i] != null)
                {
                    summaries[i].DisplayFormat = "{0:0.00}";
                }
            }
        }

        List<KeyValuePair<string, int>> DocTypeNamesSrv
        {
            get
            {
                // Built once from the current type names; an item coded 5 named "Name" becomes the
                // pair "name", 5.
                if (_DocTypeNamesSrv == null)
                {
                    _DocTypeNamesSrv = new List<KeyValuePair<string, int>>();
                    _DocTypeNames = RDUtils.DocTypeNames;
                    foreach (KeyValuePair<long, SDocItem> pair in _DocTypeNames)
                    {
                        _DocTypeNamesSrv.Add(
                            new KeyValuePair<string, int>(pair.Value.Name.ToLower(), (int) pair.Key));
                    }
                }

                return _DocTypeNamesSrv;
            }
        }

        public string[] PopupToolKeys()
        {
            // A new array is made on each call with a fixed list of tool keys, in which one key
            // occurs at every other position.
            return new string[]
            {
                "send_to_1C", "send", "send_to_1C", "sendPrimary", "send_to_1C", "copy",
                "send_to_1C", "print", "send_to_1C", "export"
            };
        }

        private void ParamsControl_FilterHiddenChanged()
        {
            // When the filter is not hidden, the summary panel is hidden and no text is built.
            if (!ParamsControl.FilterHidden)
            {
                panelFilterConditions.Visible = false;
                return;
            }

            panelFilterConditions.Visible = true;
            // Each segment appended below is wrapped in carets, the text that the label's draw
            // filter set in the constructor receives.
            Dictionary<string, object> dict = ParamsControl.GetConditionValues("ROUTE", "DOCDATE", "SDOCTYPE_E", "PEDRPOU", "PNAME");
            StringBuilder builder = new StringBuilder();
            StringBuilder builder2 = new StringBuilder();
            // Route value: null gives all, 1 incoming, 2 outgoing, any other value archive in
            // archive mode or trash otherwise; with no ROUTE key, all is shown.
            if (dict.TryGetValue("ROUTE", out object routeNum))
            {
                builder.Append("^");
                builder.Append(DFRstRes.CptRoute + " ");
                if (routeNum == null)
                {
                    builder.Append(DFRstRes.CptAll);
                }
                else if (Convert.ToInt16(routeNum) == 1)
                {
                    builder.Append(DFRstRes.CptIncomin);
                }
                else if (Convert.ToInt16(routeNum) == 2)
                {
                    builder.Append(DFRstRes.CptOutgiong);
                }
                else if (ParamsControl.IsArchiveMode)
                {
                    builder.Append(DFRstRes.CptArchive);
                }
                else
                {
                    builder.Append(DFRstRes.CtpTrash);
                }

                builder.Append("^");
            }
            else
            {
                builder.Append("^");
                builder.Append(DFRstRes.CptRoute + " ");
                builder.Append(DFRstRes.CptAll);
                builder.Append("^");
            }

            // The field info text becomes its own segment only when non-empty.
            string filterStr = ParamsControl.GetFieldInfoString();
            if (filterStr.Length > 0)
            {
                builder.Append("^");
                builder.Append(filterStr);
                builder.Append("^");
            }

            // Document types are shown only for a non-null List<int>; for any other value builder2
            // stays empty and no segment is added.
            if (dict.TryGetValue("SDOCTYPE_E", out object typeObj))
            {
                if (typeObj != null)
                {
                    if (typeObj is List<int> intList)
                    {
                        int i = 0;
                        foreach (int docTypeCode in intList)
                        {
                            // Codes without a known document type are skipped. A comma is put
                            // only between known names.
                            if (_DocTypeNames.TryGetValue(docTypeCode, out SDocItem docType))
                            {
                                if (i > 0)
                                {
                                    builder2.Append(",");
                                }
                                builder2.AppendFormat("«{0}»", docType.Num);

                                i++;
                            }
                        }

                        builder2.Append(" ");
                    }

                    if (builder2.Length > 0)
                    {
                        builder.Append("^");
                        builder.Append(DFRstRes.CptDoc + " ");
                        builder.Append(builder2);
                        builder.Append("^");
                        // builder2 is cleared so the partner part below starts empty.
                        builder2.Length = 0;
                    }
                }
            }

            // Partner part: the EDRPOU, then the name in quotes, each with a leading space and
            // skipped when empty; "123" and "X" give 123 "X" after the partner caption.
            dict.TryGetValue("PEDRPOU", out object edrpou);
            dict.TryGetValue("PNAME", out object name);
            if ((edrpou != null) || (name != null))
            {
                if ((edrpou != null) && (edrpou.ToString().Length > 0))
                {
                    builder2.AppendFormat(" {0}", edrpou);
                }

                if ((name != null) && (name.ToString().Length > 0))
                {
                    builder2.AppendFormat(" \"{0}\"", name);
                }

                if (builder2.Length > 0)
                {
                    builder.Append("^");
                    builder.Append(DFRstRes.CptPartner + " ");
                    builder.Append(builder2);
                    builder.Append("^");
                }
            }

            // The label shows the joined segments, or an empty string when no segment was added.
            lblFilterCond.Text = builder.ToString();
        }
    }
}
