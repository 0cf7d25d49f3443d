/*
 * Hosts a grid of documents of the Excise type together with a docked properties panel and a
 * parameters panel, all wired up in the constructor. When the user changes a column filter, the
 * grid handlers first rebuild _FilterConditions from every column filter, then save the filter
 * layout as XML, widen the filtered columns and reload through ShowDocs. A 50 ms timer defers
 * reloading the properties panel until the current row differs from the document it shows.
 * SetSummaries switches between grid-computed totals and a shared custom calculator depending on
 * row count. _LockUpdateFilter turns off both filter handlers, and the _Lock counters mark
 * sections that may be nested.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win;
using System.Data;
using ZvitClientInterface;
using System.Text;
using System.Linq;
using ZvitData;
using ZvitInterface.RTFDoc;
using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitInterface.Adm;
using EvreTix;
using EvreTix.RTFDoc;
using RTFView = EvreTix.RTFDoc.RTFView.RTFDocMain;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix.Doc.DocProps;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Newtonsoft.Json;
using ZvitCorpGUI;
using MELVILIA.Config;

using PDRstUtils = EvreTix.RTFDoc.PDRstUtils;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCExciseRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabUserControl5, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp
    {
        private bool _FirstShow = true;
        /// <summary>
        /// These are counters rather than flags, so nested sections stay locked until the outermost
        /// one releases; the constructor raises _LockRefresh twice this way.
        /// </summary>
        private int _LockRefresh = 0;
        private int _LockUpdateProps = 0;
        private int _LockRebuildProps = 0;
        private int _RefreshTryingLock = 0;
        /// <summary>
        /// While true, both row-filter handlers return at once, so filter changes made from code
        /// neither rebuild _FilterConditions nor call ShowDocs.
        /// </summary>
        private bool _LockUpdateFilter;
        private IPropsTabViewer _PropsTabViewer;
        /// <summary>
        /// This is the document shown in the properties panel. DelayTimerTick compares its
        /// FCardCode with the current grid row to decide whether a reload is needed.
        /// </summary>
        private ZDocumentImplData _CurPropsDoc;
        /// <summary>
        /// Maps document type codes to items, and the filter label takes each item's Num from here.
        /// It is replaced from RDUtils.DocTypeNames in the constructor and again when
        /// DocTypeNamesSrv is first built.
        /// </summary>
        private Dictionary<Int64, ZvitInterface.RTFDoc.SDocItem> _DocTypeNames = new Dictionary<long, ZvitInterface.RTFDoc.SDocItem>();
        private SubSystemSettingsCollection _AccessSettings;
        private GridController _GridController;
        private DataRow _PrevRow = null;
        private Int64 _PrevOpenedCardCode;
        private bool _RstClosed = false;
        private bool _GridFilterEnabled = false;
        private bool _PartnerOperFilterSaved;
        private readonly string SETK_TYPE_HIDDEN = "type-hidden";
        private readonly string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";
        private readonly string SETK_FILTER_OPER_PTN_SAVED = "partner-oper-filter-cond-saved";
        private readonly string SETK_INFO_MSG_IN_PROTO = "info-msg-in-proto";
        private const int SUMMARIES_CALC_THRESHOLD = 14900;
        private Dictionary<PerInfo, string> _PerNames = new Dictionary<PerInfo, string>();

        /// <summary>
        /// A custom summary calculator shared by every summary that SetSummaries adds for large
        /// unfiltered row sets. It is created lazily there and kept across calls.
        /// </summary>
        private ExciseRstSummaryCalcResult _SummaryCalc;
        private bool _GroupBoxEnabled = false;
        private DFDocSeekRstParams _LastUsedSeekParams = null;

        private string[] HiddenByDefaultColumns = new string[] { "MODUNAME" };
        private bool _HideEmptyColumns = false;

        /// <summary>
        /// Holds the conditions collected from the grid's column filters. It is cleared and
        /// refilled on every filter change, so it reflects all band-0 filters together with the
        /// pending change.
        /// </summary>
        private FilteringConditions _FilterConditions = new FilteringConditions();
        /// <summary>
        /// The timer starts disabled. DelayTimerTick switches it off after handling one tick, so
        /// each enabling gives a single deferred reload.
        /// </summary>
        private Timer _DelayTimer;
        private bool _MenuUpdatedImmediately;
        /// <summary>
        /// The column layout captured right after the grid controller is created.
        /// </summary>
        private List<GrdColInfo> _InitColBounds = null;
        private Color _ModuleBackColor;
        private Color _ModuleSubBackColor;
        bool _DelayUpdating;
        bool _AutoSendArchive;
        /// <summary>
        /// The user ID and firm are read once from Client.Globals when the control is built.
        /// </summary>
        private long _InitUser;
        private string _CurFirm;
        private RstGridUtils _GridSetup;
        private RstCommonConfig _Cfg;
        private List<KeyValuePair<string, int>> _DocTypeNamesSrv;
        private bool _FilerEnabled;
        private string _FilterString;



        /// <summary>
        /// The order of steps matters. The grid must exist after InitializeComponent before
        /// RstGridUtils wraps it. The empty data source is bound before SetSummaries indexes band
        /// columns such as DOCDATE. The grid event handlers are attached last.
        /// </summary>
        public UCExciseRst()
        {
            SubSystemAccess.ResetCache();
            _InitUser = Client.Globals.UserID;
            _CurFirm = Client.Globals.CurrentFirmEDRPOU;
            _DelayTimer = new Timer();
            _DelayTimer.Enabled = false;
            _DelayTimer.Interval = 50;
            _DelayTimer.Tick += new EventHandler(DelayTimerTick);

            InitializeComponent();
            // This configuration drives the grid utilities, the empty data source and the
            // value-list lookup in filter collection (_Cfg.Fields).
            _Cfg = RstCommonConfig.GetForType(GalsaRixTypes.Excise);

            _GridSetup = new RstGridUtils(ugDocs, _Cfg, EvreTix.Properties.Resources.ResourceManager);
            bsDocs.DataSource = _Cfg.CreateEmptyDataSource();
            _GridSetup.ApplyParams();
            CreateLayout();

            _ModuleBackColor = Client.Globals.MainWindow.GetSubSysColor(GetSubSystem());
            _ModuleSubBackColor = Client.Globals.MainWindow.GetSubSysSubColor(GetSubSystem());
            panelTop.BackColor = _ModuleBackColor;
            panelFilterConditions.BackColor = _ModuleBackColor;
            SetSummaries();

            _AutoSendArchive = PDRstUtils.CanAutoSendToArchive();

            splProps.Visible = false;
            // The properties panel is shown only in normal interop mode, and splProps starts
            // hidden in every mode.
            pnlProps.Visible = Client.Globals.InteropMode == PrgInteropMode.Normal;
            // The viewer is created against splProps and this control, then docked into pnlProps.
            // Its events feed back into the list: degrouping reloads through ShowDocs, a data
            // update refreshes the current record, and an error link opens the document.
            _PropsTabViewer = new UCPropsTabProto(null, splProps, this);
            _PropsTabViewer.SubSystemColor = Client.Globals.MainWindow.GetSubSysColor(GetSubSystem());
            ((UCPropsTab)_PropsTabViewer).Parent = pnlProps;
            ((UCPropsTab)_PropsTabViewer).Dock = DockStyle.Fill;
            ((UCPropsTab)_PropsTabViewer).DegroupDocs += new EventHandler<EventArgs>(DegroupDocs);
            _PropsTabViewer.Action += new EventHandler<DocPropsActionEventArgs>(PropsTabViewer_Action);
            _PropsTabViewer.EndContentBuild += new EventHandler<BuildContentEventArgs>(PropsTabViewer_EndContentBuild);
            _PropsTabViewer.RstDataUpdated += new EventHandler<EventArgs>(_PropsTabViewer_RstDataUpdated);
            ((IPropTabErrorViewer)_PropsTabViewer).ShowDocumentError += new EventHandler<DocErrorInfoViewEventArgs>(ShowDocumentError);
            _PropsTabViewer.DisableIfHasNoData = true;
            _PropsTabViewer.SaveShowingTabSate = true;
            _PropsTabViewer.DoNotShowCheckStateProp = true;
            _PropsTabViewer.DoNotShowSendTerm = true;
            _PropsTabViewer.CheckUreadRDCardOp = true;
            _PropsTabViewer.DocData = null;
            _PropsTabViewer.SubSystem = SubSystems.ExciseRstMainModule;

            UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
            _GridController = CreateGridController();
            _GridController.RestoreMinimalWidthAfterFilter = true;
            // Captured after CreateGridController, so it records the layout that exists at this
            // point of setup.
            _InitColBounds = GrdColInfo.GetColInfo(ugDocs);

            CommonDrawHelper.SetGridToolTipsToEmpty(ugDocs);
            ugDocs.DisplayLayout.Override.TipStyleHeader = TipStyle.Hide;

            lblFilterCond.DrawFilter = new RSTFilterLabelDrawFilter();
            // Sorting is reset before LoadSettings runs and before CheckEnableGroupBox reads the
            // group-by state of the columns.
            band.ResetSortedColumns();
            LoadSettings();
            CheckEnableGroupBox();

            _DocTypeNames = RDUtils.DocTypeNames;

            try
            {
                // The outer increment covers all ParamsControl setup, and the inner one is taken
                // again around LoadConfig. Each try/finally pair keeps the counter balanced even
                // if a step throws.
                _LockRefresh++;
                ParamsControl.SubSystem = GetSubSystem();
                ParamsControl.Width = Client.Globals.MainWindow.GetLeftPartWidth();
                ParamsControl.ParamsAccepted += new ZvitDocFlowGUI.V2.HelperForms.ParamsAcceptHandler(ParamsControl_ParamsAccepted);
                ParamsControl.FilterHiddenChanged += new ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues.FilterHiddenChangedDelegate(ParamsControl_FilterHiddenChanged);
                // Without the DFDocNakladnaReturn right, only RTFDocRoute.Incomin is allowed. If
                // that right is present but DFDocNakladna is not, only Outgoing is allowed. With
                // both rights AllowedRoute is left untouched.
                if (!RTFView.IsAccessible(AccessSettings, SettingsType.DFDocNakladnaReturn))
                {
                    ParamsControl.AllowedRoute = RTFDocRoute.Incomin;
                }
                else if (!RTFView.IsAccessible(AccessSettings, SettingsType.DFDocNakladna))
                {
                    ParamsControl.AllowedRoute = RTFDocRoute.Outgoing;
                }
                ParamsControl.PeriodModeChanged += new ZvitDocFlowGUI.V2.HelperForms.PeriodModeChangedHandler(ParamsControl_PeriodModeChanged);
                try
                {
                    _LockRefresh++;
                    ParamsControl.LoadConfig( new ZvitDocFlowGUI.V2.HelperForms.UCAllExciseControls(GalsaRixTypes.Excise));
                }
                finally
                {
                    _LockRefresh--;
                }
            }
            finally
            {
                _LockRefresh--;
            }

            // The grid handlers are attached only after settings and config are loaded, so
            // selection, row and filter events raised during setup do not reach these handlers.
            ugDocs.AfterSelectChange += new AfterSelectChangeEventHandler(ugDocs_AfterSelectChange);
            ugDocs.InitializeRow += new InitializeRowEventHandler(ugDocs_InitializeRow);
            ugDocs.AfterRowFilterChanged += new AfterRowFilterChangedEventHandler(ugDocs_AfterRowFilterChanged);
            ugDocs.CreationFilter = new CreatingTextUIElement(_GridSetup);
            ugDocs.BeforeRowFilterChanged += ugDocs_BeforeRowFilterChanged;
            ugDocs.BeforeRowFilterDropDownPopulate += ugDocs_BeforeRowFilterDropDownPopulate;
            Infragistics.Win.UltraWinToolbars.ToolBase menu_print_col_num = Client.Globals.MainWindow.GetMenuItemByName("page_nums_on_print");
            if (menu_print_col_num != null)
            {
                // Removing before adding keeps exactly one subscription of the shared handler on
                // this main-window item, however many of these controls are created.
                menu_print_col_num.ToolClick -= FormCompanyParams.PrintPageNumsHandler;
                menu_print_col_num.ToolClick += FormCompanyParams.PrintPageNumsHandler;
            }
        }

        private void ugDocs_BeforeRowFilterDropDownPopulate(object sender, BeforeRowFilterDropDownPopulateEventArgs e)
        {
            _GridSetup.FillDropDownList(e);
        }

        /// <summary>
        /// If the list is closed the tick is ignored. Otherwise details are reloaded when no row is
        /// current, when nothing is shown, or when the cards differ; for example, a row card of 42
        /// against a shown card of 17 reloads, and 42 against 42 does not. The timer then stops and
        /// focus returns to the grid.
        /// </summary>
        private void DelayTimerTick(object sender, EventArgs e)
        {
            if (_RstClosed)
            {
                return;
            }
            var curDoc = GetCurDocInfo();
            if (curDoc == null || _CurPropsDoc == null || (curDoc.CardCode != _CurPropsDoc.FCardCode))
                ReloadRowDetails();
            _DelayTimer.Enabled = false;
            ugDocs.Focus();
        }

        /// <summary>
        /// This runs before the grid applies a filter change. For the column being changed, its new
        /// filter (e.NewColumnFilter) is collected in place of the old one. A null e rebuilds the
        /// list from the current filters only.
        /// </summary>
        private void ugDocs_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
        {
            if (_LockUpdateFilter)
            {
                return;
            }
            if (e != null)
            {
                CustomFilterCondition.ReplaceFilterConditions(e);
            }

            _FilterConditions.Clear();
            foreach (ColumnFilter filter in ugDocs.DisplayLayout.Bands[0].ColumnFilters)
            {

                ColumnFilter filterToCollect = filter;
                if (e != null && filter.Column.Key == e.NewColumnFilter.Column.Key)
                {
                    filterToCollect = e.NewColumnFilter;
                }
                foreach (FilterCondition fc in filterToCollect.FilterConditions)
                {
                    // Conditions with no compare value, such as an empty filter cell, contribute
                    // nothing.
                    if (fc.CompareValue == null)
                    {
                        continue;
                    }
                    // A field with a value list is always matched by equality on the stored value,
                    // so it skips the database operator check below.
                    bool listUsed = _Cfg.Fields[fc.Column.Key] != null && _Cfg.Fields[fc.Column.Key].ValList != null;
                    if (listUsed == false && !GridController.IsOperationEnabledInDb(fc))
                    {
                        continue;
                    }
                    Type t = fc.CompareValue.GetType();

                    ConditionType type;
                    // The Blanks and NonBlanks dropdown choices become IsNull and IsNotNull.
                    // NonBlanksClass is recognised by the text of its type name.
                    if (t == typeof(BlanksClass))
                    {
                        type = ConditionType.IsNull;
                    }
                    else if (t.ToString() == "Infragistics.Win.UltraWinGrid.NonBlanksClass")
                    {
                        type = ConditionType.IsNotNull;
                    }
                    else if (listUsed)
                    {
                        type = ConditionType.Equal;
                    }
                    else
                    {
                        // Operators with no mapping are dropped rather than sent on.
                        ConditionType? op_temp = FilterUtils.GetFilterConditionOperation(fc.ComparisionOperator);
                        if (op_temp == null)
                            continue;
                        type = op_temp.Value;
                    }

                    string name = filterToCollect.Column.Key;
                    object value = fc.CompareValue;
                    // The grid shows display text, so it is mapped back to the DataValue of the
                    // first item whose DisplayText matches. For example, the text "Incoming" on an
                    // item with data value 1 yields 1. If no item matches, the text itself is
                    // kept.
                    if (listUsed)
                    {
                        ValueList vl = fc.Column.ValueList as ValueList;
                        // A list-based field whose column has no ValueList object is dropped.
                        if (vl == null)
                        {
                            continue;
                        }
                        string tmp_val = value.ToString();
                        foreach (ValueListItem vli in vl.ValueListItems)
                        {
                            if (vli.DisplayText != null && vli.DisplayText == tmp_val)
                            {
                                value = vli.DataValue;
                                break;
                            }
                        }
                    }
                    else if (type == ConditionType.IsNull || type == ConditionType.IsNotNull)
                    {
                        // For a null check on a string column, the value becomes an empty string.
                        // Columns of other types keep the blank marker object.
                        if (fc.Column.DataType == typeof(string))
                        {
                            value = string.Empty;
                        }
                    }
                    // Date-time ranges are handled by ReplaseConditionsDateTimeRange, which may
                    // change the collection through ref. Only when it returns false is the
                    // condition added directly with the filter's logical operator.
                    if (!RstGridUtils.ReplaseConditionsDateTimeRange(filterToCollect, type, ref _FilterConditions))
                        _FilterConditions.AddCond(filterToCollect.Column.DataType,
                                type,
                                name,
                                value,
                                RstGridUtils.GetLogicalOperation(filterToCollect.LogicalOperator));
                }
            }
        }

        private void _PropsTabViewer_RstDataUpdated(object sender, EventArgs e)
        {
            RefreshCurRecord(false);
        }

        private void ParamsControl_PeriodModeChanged()
        {
            UpdateMenuItemsState(ParamsControl.PerMode == ZvitDocFlowGUI.V2.HelperForms.RstPerType.Period, null, Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn"));
        }

        private GridController CreateGridController()
        {
            return new GridController(ugDocs, _Cfg, CheckFieldProps);
        }

        /// <summary>
        /// Shows the group-by box if any band-0 column is grouped. This is the only place that sets
        /// _GroupBoxEnabled, and it only ever sets it to true, so after one grouped call the box
        /// stays visible.
        /// </summary>
        private void CheckEnableGroupBox()
        {
            foreach (UltraGridColumn ugc in ugDocs.DisplayLayout.Bands[0].Columns)
            {
                if (ugc.IsGroupByColumn == true)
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
            // The XML filter layout is saved before columns are resized and before the docs are
            // reloaded.
            _FilterString = _GridController.GetXMLFilterConfig(); 

            if (ugDocs.Rows.FilterRow != null)
            {
                UltraGridFilterRow filterRow = ugDocs.Rows.FilterRow;
                using (var g = ugDocs.CreateGraphics())
                {
                    foreach (ColumnFilter filter in ugDocs.DisplayLayout.Bands[0].ColumnFilters)
                    {
                        if (filter.FilterConditions.Count > 0)
                        {
                            var cell = filterRow.Cells[filter.Column.Key] as UltraGridFilterCell;
                            if (cell != null)
                            {
                                var c = cell.GetUIElement();
                                if (c != null)
                                {
                                    // The needed width is the sum of the child element widths,
                                    // except that the combo editor counts as its text width plus
                                    // 30%. For example, a 20 px button and 85 px of text give 20 +
                                    // 110 = 130.
                                    int width = 0;
                                    foreach (var el in c.ChildElements)
                                    {
                                        if (el is EditorWithComboUIElement)
                                        {
                                            SizeF s = g.MeasureString(cell.Text, ugDocs.Font);
                                            width += (int)(s.Width * 1.3f);
                                            continue;
                                        }
                                        width += el.Rect.Width;
                                    }
                                    UltraGridColumn col = ugDocs.DisplayLayout.Bands[0].Columns[filter.Column.Key];
                                    // Columns are only widened to fit their filter cell and are
                                    // never narrowed here.
                                    if (col.Width < width)
                                    {
                                        col.Width = width;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            ShowDocs();
        }

        private void DegroupDocs(object sender, EventArgs e)
        {
            ShowDocs();
        }

        /// <summary>
        /// Opens the current row's document. If the view opens as UCDocEdit2 and the event carries
        /// error info, that error is selected in the editor. Application.DoEvents lets the new view
        /// process pending messages first, and layout stays suspended until the error is selected
        /// and focused.
        /// </summary>
        private void ShowDocumentError(object sender, DocErrorInfoViewEventArgs e)
        {
            long card;
            string edrpou;
            RTFDocRoute route;
            MailAddrType mt;
            if (GetCurDocRecInfo(out card, out edrpou, out route, out mt))
            {
                EvreTix.Doc.IUCDocEdit dv = OpenDocView(card, true, false, edrpou, route, Client.Globals.CurrentFirmResolved);
                if (e.ErrorInfo != null && dv is UCDocEdit2 && dv != null)
                {
                    UCDocEdit2 dv2 = dv as UCDocEdit2;
                    dv2.SuspendLayout();
                    try
                    {
                        Application.DoEvents();
                        dv2.SelecterErrorChanged((MELVILIA.Report.Document.ErorrInfo)e.ErrorInfo);
                        dv2.SetFocus();
                    }
                    finally
                    {
                        dv2.ResumeLayout(true);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the band-0 summaries. With 15000 or more rows and none filtered out, every
        /// summary goes through _SummaryCalc, so 20000 rows with 20000 shown use it. Otherwise the
        /// grid counts DOCDATE and sums AMOUNT_L and AMOUNT_KG itself, so 20000 rows with 500
        /// filtered out do.
        /// </summary>
        private void SetSummaries()
        {
            // There are four slots, but only indexes 0 to 2 are ever filled. The formatting loop
            // skips the empty slots.
            SummarySettings[] summaries = new SummarySettings[4];
            UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
            UltraGridColumn Count = band.Columns["DOCDATE"];
            UltraGridColumn AMOUNT_L = band.Columns.IndexOf("AMOUNT_L") >= 0 ? band.Columns["AMOUNT_L"] : null;
            UltraGridColumn AMOUNT_KG = band.Columns.IndexOf("AMOUNT_KG") >= 0 ? band.Columns["AMOUNT_KG"] : null;
            band.Summaries.Clear();

            if(_SummaryCalc == null)
            {
                _SummaryCalc = new ExciseRstSummaryCalcResult();
            }
            if(_SummaryCalc.Summaries == null)
            {
                _SummaryCalc.Summaries = new DFRstSummaries();
            }

            if (ugDocs.Rows.Count >= 15000 && ugDocs.Rows.FilteredInRowCount == ugDocs.Rows.Count)
            {
                summaries[0] = band.Summaries.Add(
                                SummaryType.Custom,
                                _SummaryCalc,
                                Count,
                                SummaryPosition.Right,
                                Count);
                // The amount summaries are added only if their columns exist. DOCDATE is looked up
                // by indexer and always gets a summary.
                if (AMOUNT_L != null)
                {
                    summaries[1] = band.Summaries.Add(
                                SummaryType.Custom,
                                _SummaryCalc,
                                AMOUNT_L,
                                SummaryPosition.Right,
                                AMOUNT_L);
                }
                if (AMOUNT_KG != null)
                {
                    summaries[2] = band.Summaries.Add(
                                SummaryType.Custom,
                                _SummaryCalc,
                                AMOUNT_KG,
                                SummaryPosition.Right,
                                AMOUNT_KG);
                }
            }
            else
            {
                summaries[0] = band.Summaries.Add(
                                Count.Key,
                                SummaryType.Count,
                                null,
                                Count,
                                SummaryPosition.Right,
                                Count);

                if (AMOUNT_L != null)
                {
                    summaries[1] = band.Summaries.Add(
                        AMOUNT_L.Key,
                        SummaryType.Sum,
                        null,
                        AMOUNT_L,
                        SummaryPosition.Right,
                        AMOUNT_L);
                }
                if (AMOUNT_KG != null)
                {
                    summaries[2] = band.Summaries.Add(
                        AMOUNT_KG.Key,
                        SummaryType.Sum,
                        null,
                        AMOUNT_KG,
                        SummaryPosition.Right,
                        AMOUNT_KG);
                }
            }

            // Slot 0 is filled in both branches, so it can be formatted without a null check. The
            // amount summaries show two decimals.
            summaries[0].DisplayFormat = "Записів = {0}";

            for (int i = 1; i < summaries.Length; i++)
            {
                if (summaries[i] != null)
                    summaries[i].DisplayFormat = "{0:0.00}";
            }
        }

        /// <summary>
        /// A fixed, ordered list of toolbar keys for the popup menu, in which one key repeats
        /// between the others.
        /// </summary>
        public string[] PopupToolKeys()
        {
            return new[] { "send_to_1C","send", "send_to_1C", "sendPrimary", 
"send_to_1C", "copy","send_to_1C", "print","send_to_1C", "export" };
        }

        /// <summary>
        /// When the filter panel is hidden, shows a one-line summary of the main conditions in
        /// lblFilterCond instead. The segments are route, field info, document types and partner,
        /// and each segment is wrapped in ^ marks for the label's RSTFilterLabelDrawFilter.
        /// </summary>
        void ParamsControl_FilterHiddenChanged()
        {
            if (!ParamsControl.FilterHidden)
            {
                panelFilterConditions.Visible = false;
                return;
            }
            panelFilterConditions.Visible = true;
            var vals = ParamsControl.GetConditionValues("ROUTE", "DOCDATE", "SDOCTYPE_E", "PEDRPOU", "PNAME");
            object val, pedrpou_val, pname_val;
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            // For the route, null shows all, 1 incoming and 2 outgoing. Any other value shows
            // CptArchive in archive mode and CtpTrash otherwise. A missing ROUTE key also shows
            // all.
            if (vals.TryGetValue("ROUTE", out val))
            {
                sb.Append("^");
                sb.Append(DFRstRes.CptRoute + " ");
                if (val == null)
                    sb.Append(DFRstRes.CptAll);
                else if (Convert.ToInt16(val) == 1)
                    sb.Append(DFRstRes.CptIncomin);
                else if (Convert.ToInt16(val) == 2)
                    sb.Append(DFRstRes.CptOutgiong);
                else if (ParamsControl.IsArchiveMode == true)
                    sb.Append(DFRstRes.CptArchive);
                else
                    sb.Append(DFRstRes.CtpTrash);
                sb.Append("^");
            }
            else
            {
                sb.Append("^");
                sb.Append(DFRstRes.CptRoute + " ");
                sb.Append(DFRstRes.CptAll);
                sb.Append("^");
            }
            // Field info is appended only when the string is non-empty.
            string infoStr = ParamsControl.GetFieldInfoString();
            if (infoStr.Length > 0)
            {
                sb.Append("^");
                sb.Append(infoStr);
                sb.Append("^");
            }
            if (vals.TryGetValue("SDOCTYPE_E", out val))
            {
                if (val != null)
                {
                    // Only a List<int> value is rendered. For example, codes 3, 99 and 5 with 99
                    // unknown give «Num3»,«Num5» followed by a space.
                    if (val is List<int>)
                    {
                        ZvitInterface.RTFDoc.SDocItem item;
                        var items = val as List<int>;
                        var count = 0;
                        // Unknown type codes are skipped. A separator is placed only between
                        // known names, counted as they are added.
                        foreach (var code in items)
                        {
                            if (_DocTypeNames.TryGetValue(code, out item))
                            {
                                if (count > 0)
                                {
                                    sb2.Append(",");
                                }
                                sb2.AppendFormat("«{0}»", item.Num);
                                count++;
                            }
                        }
                        sb2.Append(" ");
                    }
                    if (sb2.Length > 0)
                    {
                        sb.Append("^");
                        sb.Append(DFRstRes.CptDoc + " ");
                        sb.Append(sb2);
                        sb.Append("^");
                        // The builder is cleared so the partner section below starts from empty.
                        sb2.Length = 0;
                    }
                }
            }

            vals.TryGetValue("PEDRPOU", out pedrpou_val);
            vals.TryGetValue("PNAME", out pname_val);
            // The partner segment holds the EDRPOU and then the quoted name, each only when its
            // text is non-empty. For example, 12345678 and Firm give ` 12345678 "Firm"`. If both
            // are empty, no segment is added.
            if (pedrpou_val != null || pname_val != null)
            {
                if (pedrpou_val != null && pedrpou_val.ToString().Length > 0)
                {
                    sb2.AppendFormat(" {0}", pedrpou_val);
                }
                if (pname_val != null && pname_val.ToString().Length > 0)
                {
                    sb2.AppendFormat(" \"{0}\"", pname_val);
                }
                if (sb2.Length > 0)
                {
                    sb.Append("^");
                    sb.Append(DFRstRes.CptPartner + " ");
                    sb.Append(sb2);
                    sb.Append("^");
                }
            }
            lblFilterCond.Text = sb.ToString();
        }

        private List<KeyValuePair<string, int>> DocTypeNamesSrv
        {
            get
            {
                // Built once on first read, as lower-cased type names paired with their codes from
                // a fresh RDUtils.DocTypeNames, which also replaces _DocTypeNames. Later reads
                // return this cached list.
                if (_DocTypeNamesSrv == null)
                {
                    _DocTypeNamesSrv = new List<KeyValuePair<string, int>>();
                    _DocTypeNames = RDUtils.DocTypeNames;
                    foreach (var d in _DocTypeNames)
                    {
                        _DocTypeNamesSrv.Add(new KeyValuePair<string, int>(d.Value.Name.ToLower(), (int)d.Key));
                    }
                }
                return _DocTypeNamesSrv;
            }
        }
        protected bool HideEmptyColumns
        {
            get
            {
                // Once the grid controller's setting has been set, it takes precedence. Until then
                // the local _HideEmptyColumns value applies.
                if (_GridController.HideEmptyColumnsIsSet)
                    return _GridController.HideEmptyColumns;
                else
                    return _HideEmptyColumns;
            }
        }
    }
}
