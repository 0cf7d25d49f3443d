/*
 * Serves as the shared base for registry tabs that list documents in an Infragistics grid and show
 * the active document in a properties pane. Init builds everything at load time: the config, the
 * grid layout, the properties pane and the event handlers, with the Init1 and Init2 hooks in
 * between. ShowDocs drives each reload. ApplyStateFilter merges the subclass Conditions with
 * conditions built from the grid's filter row, fetches data on a worker thread while pumping
 * messages, then rebinds BSDocs; LoadSummaries then starts summary loading on separate threads.
 * Row activation restarts a 50 ms timer whose tick reloads the pane and menu. The counters
 * _LockRefresh and _LockUpdateProps and the flag _LockUpdateFilter suppress reentrant refreshes,
 * pane updates and filter handling while the grid is being rebuilt.
 */
namespace ZvitDocFlowGUI.Rst.V2
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinTree;
    using CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction;
    using SelectType = Infragistics.Win.UltraWinGrid.SelectType;
    using ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds;
    using Infragistics.Win.UltraWinTabControl;
    using Common.UI;
    using MELVILIA.Config;
    using MELVILIA.Document;
    using MELVILIA.Report;
    using MELVILIA.Report.Document;
    using ZvitData;
    using ZvitData.V2;
    using ZvitDocFlowGUI.Helpers;
    using ZvitDocFlowGUI.V2.HelperForms;
    using ZvitDocFlowInterface.Rst.V2;
    using EvreTix;
    using EvreTix.Doc;
    using EvreTix.Doc.DocProps;
    using EvreTix.Nakl.RegLimitNds;
    using EvreTix.RTFDoc;
    using EvreTix.RTFDoc.RTFView;
    using static EvreTix.RTFDoc.PDRstUtils;
    using ZvitInterface;
    using ZvitInterface.Adm;
    using ZvitInterface.RstCommon;
    using ZvitInterface.RTFDoc;
    using ZvitInterface.DocFlow;
    using ZvitClientInterface;
    using ZvitShared.Helpers;

    /// <summary>
    /// Derived registries must override UGDocs, BSDocs, LabelNoDocuments, Splitter, PanelProps and
    /// GetCommonCfg, because the base versions throw and Init or OnLoad touch each of them.
    /// PrmsControl and LabelFilterInfo are checked for null in Init, so an override may return null
    /// for those two, but PrmsControl is dereferenced without a check in other methods.
    /// </summary>
    public class UCRstBase : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl4, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp, ITabPropsDocEditAdapter
    {
        /// <summary>
        /// While above zero, ShowDocs(bool) and the month and year handlers return at once. Init
        /// holds it raised for its whole body, so handlers attached there cannot start a data load
        /// before setup ends.
        /// </summary>
        protected int _LockRefresh = 0;
        /// <summary>
        /// UpdatePropsPanel returns while this is nonzero. ApplyStateFilter raises it while
        /// rebinding, and UpdatePropsPanel raises it while assigning DocData, so nested calls
        /// during those steps do nothing.
        /// </summary>
        protected int _LockUpdateProps = 0;
        protected int _LockRebuildProps = 0;
        /// <summary>
        /// Any positive value makes ReloadDocsIfNeeded return without reloading.
        /// </summary>
        protected int _RefreshTryingLock = 0;
        /// <summary>
        /// When true, the grid's Before and After row filter events are ignored. ApplyStateFilter
        /// sets it while swapping the data source, so the filter churn from rebinding neither
        /// rebuilds _FilterConditions nor calls ShowDocs again.
        /// </summary>
        protected bool _LockUpdateFilter = false;

        protected SubSystemSettingsCollection _AccessSettings = null;
        /// <summary>
        /// Holds the server-side conditions rebuilt from the grid filter row by ProcFilterChanged.
        /// MergeFilterConditions adds them to the query in ApplyStateFilter, LoadSummaries and the
        /// export.
        /// </summary>
        protected FilteringConditions _FilterConditions = new FilteringConditions();
        /// <summary>
        /// Created once in Init by CreateGridController and used for filter, view and
        /// column-visibility state afterwards.
        /// </summary>
        protected GridController _GridController = null;
        /// <summary>
        /// The first RefreshView clears this flag and selects the grid once.
        /// </summary>
        protected bool _FirstShow = true;
        /// <summary>
        /// The data row last shown in the properties pane. It is cleared when the bound table is
        /// replaced, because the old table is disposed.
        /// </summary>
        protected DataRow _PrevRow = null;
        /// <summary>
        /// Once set, DelayTimerTick, ReloadDocsIfNeeded and UpdatePropsPanel stop doing any work.
        /// </summary>
        protected bool _RstClosed = false;
        /// <summary>
        /// The four static bitmaps are loaded lazily by the matching static properties and shared
        /// by every registry instance.
        /// </summary>
        protected static Bitmap _BmpAcc = null;
        protected static Bitmap _BmpRet = null;
        protected static Bitmap _Line = null;
        protected static Bitmap _ExMark = null;
        protected Bitmap _EmptyBitmap;
        /// <summary>
        /// Set by CheckEnableGroupBox when any band-0 column is grouped. It decides whether the
        /// group-by box is hidden.
        /// </summary>
        protected bool _GroupBoxEnabled = false;
        /// <summary>
        /// Fallback value used by HideEmptyColumns when the grid controller has no setting of its
        /// own.
        /// </summary>
        protected bool _HideEmptyColumns = false;
        /// <summary>
        /// One-shot debounce timer set to 50 ms in Init. Callers disable and re-enable it to
        /// restart the countdown, and the tick disables it again.
        /// </summary>
        protected System.Windows.Forms.Timer _DelayTimer = null;
        /// <summary>
        /// Column widths and positions captured right after the grid controller is created.
        /// filter_off_Execute restores them with GrdColInfo.ApplyColParams.
        /// </summary>
        protected List<GrdColInfo> _InitColBounds = null;
        /// <summary>
        /// Maps a column key to the text of its first filter value. It is rebuilt by
        /// ProcFilterChanged, cleared by filter_off_Execute and passed to the server with the
        /// export.
        /// </summary>
        protected Dictionary<string, string> _FilterList = new Dictionary<string, string>();
        protected Color _ModuleBackColor = Color.Empty;
        private Color _moduleSubColor = Color.Empty;
        protected static readonly string[] SUMS_PDV_COLS = new string[] { DOCSUM, SUMPDV, SUMNOPDV };
        /// <summary>
        /// When true, RefreshRst skips loading. The next RefreshView, through ReloadDocsIfNeeded,
        /// clears the flag and runs ShowDocs.
        /// </summary>
        protected bool _DelayUpdating;
        protected long _InitUser = 0;
        /// <summary>
        /// The document currently shown in the pane. Overrides of SetCurPropsDoc set it, and
        /// DelayTimerTick compares its FCardCode with the current row to skip redundant reloads.
        /// </summary>
        protected ZvitInterface.ZDocumentImplData _CurPropsDoc = null;
        protected RstGridUtils _GridSetup;
        /// <summary>
        /// Registry configuration from GetCommonCfg. Its Fields list decides which fields are
        /// queried, and Init may remove fields from it in Fredo mode.
        /// </summary>
        protected RstCommonConfig _Cfg = null;
        /// <summary>
        /// Properties pane created in Init. It is docked into PanelProps and receives the current
        /// document through DocData.
        /// </summary>
        protected UCPropsTabProto _PropsTabViewer;
        /// <summary>The properties pane under the name the RRO register reads.</summary>
        protected UCPropsTabProto PropsTabViewer { get { return _PropsTabViewer; } }
        /// <summary>
        /// Snapshot of IsFilterEnabled taken in TabChanging.
        /// </summary>
        protected bool _FilerEnabled = false;
        /// <summary>
        /// XML form of the grid filter. It is saved after each filter change and before a layout
        /// rebuild, and filter_on_Execute reapplies it so the rows filter back as before.
        /// </summary>
        protected string _FilterString = null;
        /// <summary>
        /// Passed as the second argument whenever _FilterString is reapplied to the controller.
        /// </summary>
        protected bool _UpdateStatusesInFilterString = false;
        /// <summary>
        /// Set by filter_on_Execute and cleared by filter_off_Execute. After a layout rebuild,
        /// ApplyStateFilter calls filter_on_Execute again when it is true.
        /// </summary>
        protected bool _GridFilterEnabled = false;
        /// <summary>
        /// When positive, ApplyStateFilter moves the binding position to the row whose CODE equals
        /// this value after each reload.
        /// </summary>
        protected long _PrevOpenedCardCode;
        /// <summary>
        /// The seek parameters of the last completed load in ApplyStateFilter.
        /// </summary>
        protected DFDocSeekRstParams _LastUsedSeekParams = null;
        // safe fini
        private bool _InitCompleted = false;

        /// <summary>
        /// Shows the register-limit toolbar button only for the NaklOut and NaklIn subsystems. It
        /// is always hidden for the NalFromSupplInVat registry. Otherwise it is visible when the
        /// app is not in demo mode and ShowRegLimit is on; with refreshSum true it also needs
        /// RefreshSum to return true. So refreshSum true with RefreshSum false hides it, while
        /// refreshSum false never calls RefreshSum.
        /// </summary>
        private void RefreshRegLimitBanner(bool refreshSum = false)
        {
            // These nested checks return unless the subsystem is one of the two invoice
            // subsystems.
            if (GetSubSystem() != SubSystems.NaklOut)
                if (GetSubSystem() != SubSystems.NaklIn)
                    return;

            ToolBase tool = Client.Globals.MainWindow.GetControlContainerToolByName(MenuUtils.BTN_REG_LIMIT);
            if (tool != null)
            {
                if (GetGalsaRixType() == GalsaRixTypes.NalFromSupplInVat)
                {
                    tool.SharedProps.Visible = false;
                    return;
                }

                // Because of short-circuiting, RefreshSum runs only when refreshSum is true and
                // the demo and ShowRegLimit checks have passed.
                tool.SharedProps.Visible = !Client.Globals.DemoMode
                                           && Client.Globals.ShowRegLimit
                                           && ((refreshSum && UCRegNdsLimitBanner.RegNdsBanner.RefreshSum()) || !refreshSum);
            }
        }

        // Service variables
        protected Thread activeThread;
        /// <summary>
        /// waitThread joins the previous summary loader before starting the next one in
        /// activeThread, so at most one LoadSummaryThread runs per instance.
        /// </summary>
        protected Thread waitThread;
        /// <summary>
        /// Carries the seek parameters into a worker thread and its result data sets back out.
        /// GetRstDSFromParams takes GalsaRixCommon when set and otherwise DFGalsaRixDS.
        /// </summary>
        protected class LoadThParams
        {
            public DFDocSeekRstParams SeekRstParams = null;
            public DFDocsDS DFGalsaRixDS = null;
            public DataSet GalsaRixCommon = null;
            public DataSet Counters = null;
        }
        /// <summary>
        /// Replaced by every LoadSummaries call. WaitThread reads the field only when it starts a
        /// loader, so a waiter still blocked in Join uses the newest parameters.
        /// </summary>
        private LoadThParams threadParams = null;
        protected const string STATUS = "STATUS";
        protected const string DOCSUM = "DOCSUM";
        protected const string SUMPDV = "SUMPDV";
        protected const string DOCDATE = "DOCDATE";
        protected const string SUMNOPDV = "SUMWITHOUTPDV";
        protected const string SENDSTTNAME = "SENDSTTNAME";
        /// <summary>
        /// Format with group separators and two decimals; for example 1234.5 formats as "1,234.50"
        /// and -3 as "-3.00".
        /// </summary>
        protected const string FMT = "#,##0.00;-#,##0.00";

        /// <summary>
        /// Null means no columns are hidden by default. CreateGridController sorts the array when
        /// one is returned.
        /// </summary>
        protected virtual string[] HiddenByDefaultColumns
        {
            get { return null; }
        }

        protected virtual UltraGrid UGDocs
        {
            get { throw new NotImplementedException("Registry main grid is undefined"); }
        }

        protected virtual BindingSource BSDocs
        {
            get { throw new NotImplementedException("Binding source to the main data set is undefined"); }
        }

        protected virtual UltraLabel LabelNoDocuments
        {
            get { throw new NotImplementedException("No label for an empty grid was defined"); }
        }

        protected virtual UCSetParamValues PrmsControl
        {
            get { throw new NotImplementedException("Main registry navigation panel is undefined"); }
        }

        protected virtual Splitter Splitter
        {
            get { throw new NotImplementedException("Splitter between the possible actions panel and the registry grid is undefided"); }
        }

        protected virtual Panel PanelProps
        {
            get { throw new NotImplementedException("Possible actions panel is undefided"); }
        }

        protected virtual UltraLabel LabelFilterInfo
        {
            get { throw new NotImplementedException("No label for the filter values was defined"); }
        }

        /// <summary>
        /// The empty data source from the config is bound before RstGridUtils is built, so band 0
        /// already has its columns when the grid parameters are applied.
        /// </summary>
        protected virtual object GetDefDataSource()
        {
            return _Cfg.CreateEmptyDataSource();
        }

        /// <summary>
        /// Init calls this before anything else that reads _Cfg, so every registry must override
        /// it.
        /// </summary>
        protected virtual RstCommonConfig GetCommonCfg()
        {
            throw new NotImplementedException("XML config is undefined");
        }

        /// <summary>
        /// The base returns -1, which matches no real registry type, so the NalFromSupplInVat check
        /// in RefreshRegLimitBanner fails for it.
        /// </summary>
        protected virtual GalsaRixTypes GetGalsaRixType()
        {
            return (GalsaRixTypes)(-1);
        }

        /// <summary>
        /// Runs 50 ms after the last restart. On a group-by row it only refreshes the menu.
        /// Otherwise it reloads the pane and menu only when the current row or the shown document
        /// is missing or their card codes differ, so returning to the same document costs nothing.
        /// Reload exceptions are swallowed so the timer tick never surfaces an error.
        /// </summary>
        private void DelayTimerTick(Object sender, EventArgs e)
        {
            _DelayTimer.Enabled = false;
            if (!_RstClosed)
            {
                if (UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsGroupByRow)
                {
                    UpdateMenu();
                }
                else
                {
                    DocInfo card = GetCurDocInfo();
                    // Example: if the pane shows card 42 and the active row's CardCode is still
                    // 42, the reload is skipped.
                    if (card == null || _CurPropsDoc == null || card.CardCode != _CurPropsDoc.FCardCode)
                    {
                        try
                        {
                            ReloadRowDetails();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                _DelayTimer.Enabled = false;
                UGDocs.Focus();
            }
        }

        /// <summary>
        /// The returned control is handed to PrmsControl.LoadConfig during Init. The base version
        /// gives none.
        /// </summary>
        protected virtual Control GetSettingsControl()
        {
            return null;
        }

        /// <summary>
        /// Init runs before base.OnLoad, so Load handlers see a configured grid. The explicit
        /// resize call then centres the empty-grid label once.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Init();
            base.OnLoad(e);
            UGDocs_Resize(null, null);
        }

        /// <summary>
        /// The order is load-bearing: config before data source, data source before grid setup,
        /// layout before colours, pane before the handlers that feed it, and Init1, the controller,
        /// settings and Init2 under _LockRefresh.
        /// </summary>
        private void Init()
        {
            // Clears the subsystem access cache before the access checks made later in this
            // method.
            SubSystemAccess.ResetCache();
            _InitUser = Client.Globals.UserID;
            _DelayTimer = new System.Windows.Forms.Timer();
            _DelayTimer.Enabled = false;
            _DelayTimer.Interval = 50;
            _DelayTimer.Tick += new EventHandler(DelayTimerTick);

            // Everything below reads _Cfg, so the config must exist first.
            _Cfg = GetCommonCfg();
            // In Fredo mode, the listed fields are removed from the config for three registry
            // types. The types are distinct, so at most one list applies, and the other types keep
            // all fields.
            if (Client.Globals.InteropMode == PrgInteropMode.Fredo)
            {
                string[] exclFields = new string[] { };
                if (_Cfg.RstType == GalsaRixTypes.NalFromSupplInVat)
                    exclFields = new string[] { "NEXTSIGNERFIO", "NEXTSIGNERSENDTIME", "COUNTDAYSAFTERHREFSEND", "HAS_COUNTERPART_REF" };
                if (_Cfg.RstType == GalsaRixTypes.ReceiptIn)
                    exclFields = new string[] { "RNNPER" };
                if (_Cfg.RstType == GalsaRixTypes.ReceiptsAll)
                    exclFields = new string[] { "NOTATION" };
                _Cfg.Fields.RemoveAll(field => exclFields.Contains(field.Name));
            }
            
            // Binds an empty but shaped data source, so the grid has columns before the first real
            // load.
            BSDocs.DataSource = GetDefDataSource();
            _GridSetup = new RstGridUtils(UGDocs, _Cfg, EvreTix.Properties.Resources.ResourceManager);
            _GridSetup.ApplyParams();
            CreateLayout();
            // The module colour becomes the active and selected row background in
            // CreateLayoutBase, and CreateLayout has already run before this assignment.
            _ModuleBackColor = Client.Globals.MainWindow.GetSubSysColor(GetSubSystem());
            _moduleSubColor = Client.Globals.MainWindow.GetSubSysSubColor(GetSubSystem());
            SetSummaries();

            // The splitter starts hidden. The properties panel is shown only in Miveno mode.
            Splitter.Visible = false;
            PanelProps.Visible = (Client.Globals.InteropMode == PrgInteropMode.Miveno);
            // The pane gets the splitter and this control as its adapter. Its events are wired
            // next, so pane actions, rebuilds, data updates and error links come back to this
            // class.
            _PropsTabViewer = new UCPropsTabProto(null, Splitter, this);
            _PropsTabViewer.SubSystemColor = Client.Globals.MainWindow.GetSubSysColor(GetSubSystem());
            _PropsTabViewer.Parent = PanelProps;
            _PropsTabViewer.Dock = DockStyle.Fill;
            _PropsTabViewer.DegroupDocs += new EventHandler<EventArgs>(UCRstBase_DegroupDocs);
            _PropsTabViewer.Action += new EventHandler<DocPropsActionEventArgs>(PropsTabViewer_Action);
            _PropsTabViewer.EndContentBuild += new EventHandler<BuildContentEventArgs>(PropsTabViewer_EndContentBuild);
            _PropsTabViewer.RstDataUpdated += _PropsTabViewer_RstDataUpdated;
            _PropsTabViewer.ShowDocumentError += ShowDocumentError;

            // With DisableIfHasNoData set, the pane is disabled when DocData is null, which is the
            // case until a row becomes current.
            _PropsTabViewer.DisableIfHasNoData = true;

            _PropsTabViewer.SaveShowingTabSate = true;
            _PropsTabViewer.DoNotShowCheckStateProp = true;
            _PropsTabViewer.DoNotShowSendTerm = true;
            _PropsTabViewer.CheckUreadRDCardOp = true;
            _PropsTabViewer.DocData = null;
            // инициализируем сам реестр
            try
            {
                // Raised before Init1 and lowered in finally even if setup throws. Any ShowDocs
                // triggered while handlers are wired returns immediately.
                _LockRefresh++;
                Init1(); // инициализация параметров
                UltraGridBand band = UGDocs.DisplayLayout.Bands[0];
                _GridController = CreateGridController(); // самый первый
                // Minimal column widths are restored after filtering. The column bounds captured
                // next are the baseline that filter_off_Execute returns to.
                _GridController.RestoreMinimalWidthAfterFilter = true;

                // предварительные установки
                _InitColBounds = GrdColInfo.GetColInfo(UGDocs);
                // Grid tooltips are emptied and header tips hidden.
                CommonDrawHelper.SetGridToolTipsToEmpty(UGDocs);
                UGDocs.DisplayLayout.Override.TipStyleHeader = TipStyle.Hide;
                // LabelFilterInfo may be null in derived registries; it gets a custom draw filter
                // only when present.
                if (LabelFilterInfo != null)
                {
                    LabelFilterInfo.DrawFilter = new RSTFilterLabelDrawFilter();
                }
                // т.к. строки фильтра по умолчанию нет, то повешемся на событие его изменения
                UGDocs.BeforeRowFilterChanged += new BeforeRowFilterChangedEventHandler(UGDocs_BeforeRowFilterChanged);
                // работаем со строкой фильтра : красим ячейки с установленными в них условиями фильтрации
                if (Client.Globals.InteropMode == PrgInteropMode.Fredo)
                {
                    // In Fredo mode, filter-row cells with conditions are painted a fixed gray;
                    // otherwise they use the module sub-colour.
                    UGDocs.DrawFilter = new GridSelectionDrawFilter(Color.FromArgb(215, 215, 215));
                }
                else
                {
                    UGDocs.DrawFilter = new GridSelectionDrawFilter(_moduleSubColor);
                }

                band.ResetSortedColumns(); // сбросим, иначе выполняется установка свойств, которые не поддерживаются ячейкой filer
                // загрузка общих настроек программы
                LoadSettings();
                // Runs after LoadSettings, so grouping restored from settings decides whether the
                // group-by box is shown.
                CheckEnableGroupBox();
                // устанавливаем свойства окна общих настроек реестра
                if (PrmsControl != null)
                {
                    PrmsControl.SubSystem = GetSubSystem();
                    PrmsControl.Width = Client.Globals.MainWindow.GetLeftPartWidth();
                    PrmsControl.ParamsAccepted += new ParamsAcceptHandler(PrmsControl_ParamsAccepted);
                    PrmsControl.FilterHiddenChanged += FilterHiddenChanged;
                    // Without NaklReg access, only the incoming route is allowed; failing that,
                    // without NaklViz access, only the outgoing route. With both permissions the
                    // route stays unrestricted, and with neither the first branch wins and
                    // Incoming is used.
                    if (!RTFDocMain.IsAccessible(AccessSettings, SettingsType.NaklReg))
                    {
                        PrmsControl.AllowedRoute = RTFDocRoute.Incoming;
                    }
                    else if (!RTFDocMain.IsAccessible(AccessSettings, SettingsType.NaklViz))
                    {
                        PrmsControl.AllowedRoute = RTFDocRoute.Outcoming;
                    }
                    // A period-mode switch enables or disables the add_docs_to_rnn menu item.
                    PrmsControl.PeriodModeChanged += PrmsControl_PeriodModeChanged;
                    IDFDocParams ddp = DFDocParams;
                    PrmsControl.LoadConfig(GetSettingsControl());
                }
                _PropsTabViewer.EnableLinkedDocsTab = true;
                UGDocs.InitializeLayout += new InitializeLayoutEventHandler(UGDocs_InitializeLayout);
                UGDocs.InitializeRow += new InitializeRowEventHandler(UGDocs_InitializeRow);
                UGDocs.AfterRowFilterChanged += new AfterRowFilterChangedEventHandler(UGDocs_AfterRowFilterChanged);
                // The creation filter uses the same RstGridUtils, so custom cell text follows the
                // config.
                UGDocs.CreationFilter = new CreatingTextUIElement(_GridSetup);
                // поведение реестра
                UGDocs.BeforeSortChange += new BeforeSortChangeEventHandler(UGDocs_BeforeSortChange);
                UGDocs.AfterSortChange += new BandEventHandler(UGDocs_AfterSortChange);
                // The print handler is removed before being added, so several registry tabs
                // initializing in turn leave exactly one subscription on the shared menu item.
                ToolBase sbt = Client.Globals.MainWindow.GetMenuItemByName("page_nums_on_print");
                if (sbt != null)
                {
                    sbt.ToolClick -= FormCompanyParams.PrintPageNumsHandler;
                    sbt.ToolClick += FormCompanyParams.PrintPageNumsHandler;
                }
                UGDocs.BeforeRowFilterDropDownPopulate += new BeforeRowFilterDropDownPopulateEventHandler(UGDocs_BeforeRowFilterDropDownPopulate);
                UGDocs.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(UGDocs_Error);
                UGDocs.AfterRowActivate += new EventHandler(UGDocs_AfterRowActivate);
                UGDocs.AfterSelectChange += UGDocs_AfterSelectChange;
                UGDocs.DoubleClickCell += new DoubleClickCellEventHandler(UGDocs_DoubleClickCell);
                UGDocs.MouseMove += new MouseEventHandler(UGDocs_MouseMove);
                UGDocs.KeyDown += new KeyEventHandler(UGDocs_KeyDown);
                UGDocs.Resize += new EventHandler(UGDocs_Resize);
                // Derived setup that needs all handlers and the controller runs here, still under
                // _LockRefresh.
                Init2(); // окончательная инициализация
                try
                {
                    // Rebuilds _FilterConditions from any filters restored with the layout, so the
                    // first load honours them. A failure here is ignored so Init can finish.
                    ProcFilterChanged(null, false);
                }
                catch
                {
                }
            }
            finally
            {
                _LockRefresh--;
            }
            // Only reached when setup did not throw; RefreshView checks this flag.
            _InitCompleted = true;
        }
        /// <summary>
        /// Starts from en-US and swaps in a space group separator and a comma decimal separator, so
        /// 1234.5 with "N2" formats as "1 234,50".
        /// </summary>
        protected System.Globalization.CultureInfo GetCultureInfoWithSeparatedThousands()
        {
            var culture = new System.Globalization.CultureInfo("en-US");
            culture.NumberFormat.NumberGroupSeparator = " ";
            culture.NumberFormat.NumberDecimalSeparator = ",";

            return culture;
        }
        /// <summary>
        /// The base opens nothing and returns null, which makes ShowDocumentError skip error
        /// selection.
        /// </summary>
        protected virtual IUCDocEdit OpenDocView(long CardCode, bool isNakl, bool isNew, string charCode, RTFDocRoute route, long idOrg)
        {
            return null;
        }

        /// <summary>
        /// Opens the current document. When it is an invoice shown in UCDocEdit2 and error info
        /// came with the event, it moves that editor to the error. A non-positive org id falls back
        /// to the current resolved firm. DoEvents lets the new editor process pending messages
        /// before the error is selected, and layout is resumed in finally.
        /// </summary>
        protected virtual void ShowDocumentError(object sender, DocErrorInfoViewEventArgs e)
        {
            bool isNakl;
            long cardCode;
            string CharCode;
            RTFDocRoute route;
            bool isArchive;
            MailAddrType sender1;
            long idOrg;
            if (GetCurDocRecInfo(out isNakl, out cardCode, out CharCode, out route, out isArchive, out sender1, out idOrg))
            {
                IUCDocEdit ctl = OpenDocView(cardCode, isNakl, false, CharCode, route, idOrg > 0 ? idOrg : Client.Globals.CurrentFirmResolved);
                // The type test already excludes null.
                if (e.ErrorInfo != null && ctl is UCDocEdit2 && ctl != null && isNakl)
                {
                    var uc = ctl as UCDocEdit2;
                    uc.SuspendLayout();
                    try
                    {
                        Application.DoEvents();
                        uc.SelecterErrorChanged(e.ErrorInfo);
                        uc.SetFocus();
                    }
                    finally
                    {
                        uc.ResumeLayout(true);
                    }
                }
            }
        }

        /// <summary>
        /// The pane asked to ungroup documents; the base answer is a full reload.
        /// </summary>
        protected virtual void UCRstBase_DegroupDocs(object sender, EventArgs e)
        {
            ShowDocs();
        }

        /// <summary>
        /// Hook that runs first inside the locked part of Init, before the grid controller and
        /// handlers exist.
        /// </summary>
        protected virtual void Init1()
        {
        }

        /// <summary>
        /// Hook that runs after every grid handler is attached, still under _LockRefresh.
        /// </summary>
        protected virtual void Init2()
        {
        }

        /// <summary>
        /// Regular-expression filter errors are cancelled and reported with a message. Data errors
        /// in columns that the config gives a value list or choice list are cancelled silently, so
        /// the grid shows no message of its own for them.
        /// </summary>
        private void UGDocs_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            if (e.ErrorText != null && e.ErrorText.Contains("Invalid regular expression"))
            {
                e.Cancel = true; //регулярные выражения в фильтре не поддерживаются из-за медленной работы с ними
                MsgBox.Show("Вираз містить недопустимі символи", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (e.DataErrorInfo != null && e.DataErrorInfo.Cell != null)
            {
                FieldDescription fd = _Cfg.Fields[e.DataErrorInfo.Cell.Column.Key];
                if (fd != null)
                {
                    if (fd.ValList != null || fd.ValChoise != null)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// The filter drop-down entries come from the config through RstGridUtils.
        /// </summary>
        protected void UGDocs_BeforeRowFilterDropDownPopulate(object sender, BeforeRowFilterDropDownPopulateEventArgs e)
        {
            _GridSetup.FillDropDownList(e);
        }

        /// <summary>
        /// The filter is rebuilt here from the pending filter in the event, because the grid has
        /// not applied it yet. The reload happens later, in AfterRowFilterChanged.
        /// </summary>
        protected void UGDocs_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
        {
            if (_LockUpdateFilter)
                return;
            CustomFilterCondition.ReplaceFilterConditions(e);
            ProcFilterChanged(e.NewColumnFilter, false);
        }

        /// <summary>
        /// Rebuilds _FilterConditions and _FilterList from every band-0 column filter. A condition
        /// is skipped when its value is null, its operation is unsupported in the database, its
        /// operator maps to no ConditionType, or its value-list column has no ValueList. Date
        /// ranges are handed to ReplaseConditionsDateTimeRange. Example: a value-list column
        /// filtered on display text "X" whose item has DataValue 5 becomes an EQ condition with 5.
        /// </summary>
        protected void ProcFilterChanged(ColumnFilter newColFilter, bool replaceCond)
        {
            _FilterConditions.Clear(); // очищаем сразу, просто на всякий случай, чтобы точно никого не вводило в заблуждение
            _FilterList.Clear();
            // Only band 0 is read; child band filters never reach the query.
            foreach (ColumnFilter cf in UGDocs.DisplayLayout.Bands[0].ColumnFilters)
            {
                ColumnFilter wcf = cf;
                // For the column being changed, the pending filter replaces the one stored on the
                // band.
                if (newColFilter != null && cf.Column.Key == newColFilter.Column.Key)
                    wcf = newColFilter;
                // When asked, custom condition replacement also runs for each existing column
                // filter of the band.
                if (replaceCond)
                    CustomFilterCondition.ReplaceFilterConditions(new BeforeRowFilterChangedEventArgs(cf));
                foreach (FilterCondition fc in wcf.FilterConditions)
                {
                    if (fc.CompareValue == null)
                    {
                        continue;
                    }

                    string columnName = fc.Column.Key;
                    var field = _Cfg.Fields[columnName];
                    var hasDictionary = field != null && field.ValList != null;

                    // Value-list columns always pass, because they are matched with plain equality
                    // below.
                    bool isSupportedOperation = hasDictionary || GridController.IsOperationEnabledInDb(fc);
                    if (!isSupportedOperation)
                    {
                        continue;
                    }

                    ConditionType typeCondition;
                    Type cvat = fc.CompareValue.GetType();
                    // The marker objects for blank and not-blank map to their own condition types
                    // regardless of the operator.
                    if (cvat == typeof(BlanksClass))
                    {
                        typeCondition = ConditionType.EQ_BLANK;
                    }
                    else if (cvat.ToString() == "Infragistics.Win.UltraWinGrid.NonBlanksClass") // NOT Blanks is not defind type
                    {
                        typeCondition = ConditionType.EQ_NOT_BLANK;
                    }
                    else if (hasDictionary)
                    {
                        typeCondition = ConditionType.EQ;
                    }
                    else
                    {
                        // Operators with no server equivalent give null, and that condition is
                        // dropped.
                        ConditionType? typeConditionMark = FilterUtils.GetFilterConditionOperation(fc.ComparisionOperator);
                        if (!typeConditionMark.HasValue)
                        {
                            continue;
                        }
                        typeCondition = typeConditionMark.Value;
                    }

                    string fieldName = wcf.Column.Key;
                    object val = fc.CompareValue;
                    // Translates the chosen display text back to the stored value. If no item's
                    // text matches, the display text itself is sent.
                    if (hasDictionary)
                    {
                        ValueList vl = fc.Column.ValueList as ValueList;
                        if (vl == null)
                        {
                            continue;
                        }
                        string dispVal = val.ToString();
                        foreach (ValueListItem item in vl.ValueListItems)
                        {
                            if (item.DisplayText != null && item.DisplayText == dispVal)
                            {
                                val = item.DataValue;
                                break;
                            }
                        }
                    }
                    if (typeCondition == ConditionType.EQ_BLANK
                        || typeCondition == ConditionType.EQ_NOT_BLANK)
                    {
                        // For string columns, blank and not-blank compare against the empty
                        // string. Other types keep the marker object as the value.
                        if (fc.Column.DataType == typeof(string))
                        {
                            val = string.Empty;
                        }
                    }

                    // Text typed into a double column is parsed with the current culture. If
                    // parsing fails, the string is sent unchanged.
                    if (fc.Column.DataType == typeof(double) && val?.GetType() == typeof(string))
                    {
                        if (double.TryParse(val?.ToString(), out double _val))
                        {
                            val = _val;
                        }
                    }

                    // When the column's date conditions are turned into a range, the range
                    // conditions are already in _FilterConditions and this one is not added again;
                    // _FilterList is not updated for it either.
                    if (RstGridUtils.ReplaseConditionsDateTimeRange(wcf, typeCondition, ref _FilterConditions))
                    {
                        continue;
                    }
                    // Only the first value per column is kept, and it is the raw filter text, not
                    // the translated DataValue.
                    if (!_FilterList.ContainsKey(fc.Column.Key))
                        _FilterList.Add(fc.Column.Key, fc.CompareValue.ToString());
                    // The column filter's AND/OR operator is carried into each of its conditions.
                    _GridSetup.AddFilterCondition(_FilterConditions, wcf.Column.DataType,
                        typeCondition, fieldName, val,
                        RstGridUtils.GetLogicalOperation(wcf.LogicalOperator));
                }
            }
            
        }

        /// <summary>
        /// The pane changed the document, so the current row is re-fetched without updating the
        /// pane again, which avoids a loop back into it.
        /// </summary>
        void _PropsTabViewer_RstDataUpdated(object sender, EventArgs e)
        {
            RefreshCurRecord(false);
        }

        /// <summary>
        /// The item is enabled only in Period mode. Passing null for visibility leaves that
        /// property untouched.
        /// </summary>
        private void PrmsControl_PeriodModeChanged()
        {
            UpdateMenuItemsState(PrmsControl.PerMode == RstPerType.Period, null,
                Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn"));
        }
        /// <summary>
        /// Sorts HiddenByDefaultColumns when one is returned, then hands the grid, the config and
        /// CheckFieldProps to the controller, so field visibility rules come from the override.
        /// </summary>
        protected virtual GridController CreateGridController() // виртуальная функция создающая контроллер для грида
        {
            if (HiddenByDefaultColumns != null)
            {
                Array.Sort(HiddenByDefaultColumns);
            }
            return new GridController(UGDocs, _Cfg, CheckFieldProps);
        }

        /// <summary>
        /// Shows the group-by box when any band-0 column is grouped. The flag is only ever set to
        /// true here, so later calls never hide a box already enabled.
        /// </summary>
        private void CheckEnableGroupBox()
        {
            foreach (var c in UGDocs.DisplayLayout.Bands[0].Columns)
            {
                var column = (c as UltraGridColumn);
                if (column != null)
                {
                    if (column.IsGroupByColumn)  // разворачивание видно, только если есть группировка вообще
                    {
                        _GroupBoxEnabled = true;
                        break;
                    }
                }
            }

            UGDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
        }

        /// <summary>
        /// Saves the XML filter, widens every filter cell that has conditions so its text fits,
        /// then reloads with the new conditions. The whole handler is skipped during rebinding.
        /// </summary>
        protected void UGDocs_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            if (_LockUpdateFilter)
                return;

            _FilterString = _GridController.GetXMLFilterConfig();
            // customize filter row
            if (UGDocs.Rows.FilterRow != null)
            {
                UltraGridFilterRow fromRow = UGDocs.Rows.FilterRow;
                using (Graphics graph = UGDocs.CreateGraphics())
                {
                    // cells resizing
                    foreach (ColumnFilter cf in UGDocs.DisplayLayout.Bands[0].ColumnFilters)
                    {
                        // Columns only grow here; a column already wider than the measured content
                        // keeps its width.
                        if (cf.FilterConditions.Count > 0) // для тех ячеек, которые меняли, пересчет размеров
                        {
                            UltraGridFilterCell cell = fromRow.Cells[cf.Column.Key] as UltraGridFilterCell;
                            if (cell != null)
                            {
                                UIElement uiel = cell.GetUIElement();
                                if (uiel != null)
                                {
                                    int wid = 0;
                                    foreach (UIElement ui in uiel.ChildElements)
                                    {
                                        // The combo part is measured from the cell text plus 30%
                                        // slack; other parts add their drawn width. Example: 100
                                        // px of text plus a 16 px button gives 146 px, so a 120 px
                                        // column widens to 146.
                                        if (ui is EditorWithComboUIElement)
                                        {
                                            SizeF szf = graph.MeasureString(cell.Text ?? "", UGDocs.Font);
                                            wid += (int) (szf.Width * 1.3f);
                                        }
                                        else
                                            wid += ui.Rect.Width;
                                    }
                                    UltraGridColumn ugc = UGDocs.DisplayLayout.Bands[0].Columns[cf.Column.Key];
                                    if (ugc.Width < wid)
                                        ugc.Width = wid;
                                }
                            }
                        }

                    }

                }
            }

            ShowDocs();
        }

        protected virtual void SetSummaries()
        {
        }

        #region ITabUserPopUp Members 
        /// <summary>
        /// The array alternates the key send_to_1C with send, sendPrimary, copy, print and export,
        /// giving five pairs.
        /// </summary>
        public string[] PopupToolKeys()
        {
            return new String[] {"send_to_1C", "send",
                                 "send_to_1C", "sendPrimary",
                                 "send_to_1C", "copy",
                                 "send_to_1C", "print",
                                 "send_to_1C", "export"
                                };
        }
        #endregion

        protected virtual void FilterHiddenChanged()
        {

        }

        #region sort/summaries
        protected virtual void UGDocs_AfterSortChange(object sender, BandEventArgs e)
        {
        }

        protected virtual void UGDocs_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
        }
        #endregion
        #region misc & utils
        /// <summary>
        /// The controller's setting wins once it has been set; until then the field's value is
        /// used.
        /// </summary>
        protected bool HideEmptyColumns
        {
            get
            {
                return _GridController.HideEmptyColumnsIsSet
                           ? _GridController.HideEmptyColumns
                           : _HideEmptyColumns;
            }
        }

        // общий enpty bmp
        protected Bitmap EMPTY16x161_BMP
        {
            // Loaded on first access and kept for the life of this instance.
            get
            {
                if (_EmptyBitmap == null)
                    _EmptyBitmap = DFResource.empty16x16;
                return _EmptyBitmap;
            }
        }

        /// <summary>
        /// The static bitmap properties load on first access and share one image across all
        /// registries.
        /// </summary>
        public static Bitmap BmpAcc
        {
            get
            {
                if (_BmpAcc == null)
                    _BmpAcc = EvreTix.Properties.Resources.chk2;
                return _BmpAcc;
            }
        }

        public static Bitmap BmpRet
        {
            get
            {
                if (_BmpRet == null)
                    _BmpRet = EvreTix.Properties.Resources.closesmallred;
                return _BmpRet;
            }
        }

        public static Bitmap Line
        {
            get
            {
                if (_Line == null)
                    _Line = EvreTix.Properties.Resources.linet;
                return _Line;
            }
        }

        public static Bitmap ExMark
        {
            get
            {
                if (_ExMark == null)
                    _ExMark = EvreTix.Properties.Resources.ex_mark;
                return _ExMark;
            }
        }

        #endregion

        /// <summary>
        /// Collects the data rows under a group-by row, recursing through nested groups. It creates
        /// the list when null and appends to it otherwise, so one list can gather several groups.
        /// </summary>
        protected void FillRowsForGroup(UltraGridGroupByRow groupByRow, ref List<UltraGridRow> rows)
        {
            if (rows == null)
                rows = new List<UltraGridRow>();
            foreach (UltraGridRow curRow in groupByRow.Rows)
            {
                if (curRow is UltraGridGroupByRow)
                    FillRowsForGroup(curRow as UltraGridGroupByRow, ref rows);
                else
                    rows.Add(curRow);
            }
        }

        /// <summary>
        /// During a main-window drop-down the details reload at once. Otherwise the timer is
        /// restarted, so arrowing through ten rows faster than 50 ms apart triggers a single reload
        /// on the last one.
        /// </summary>
        private void UGDocs_AfterRowActivate(object sender, EventArgs e)
        {
            if (Client.Globals.MainWindow.InProcDropDown)
            {
                ReloadRowDetails();
                return;
            }

            _DelayTimer.Enabled = false;
            _DelayTimer.Enabled = true;
        }

        protected virtual void UGDocs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
        }

        protected virtual void UGDocs_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        protected virtual void UGDocs_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        /// <summary>
        /// The properties pane updates first, then the menu, so menu state can use the document
        /// just loaded.
        /// </summary>
        protected void ReloadRowDetails()
        {
            ReloadProps();
            UpdateMenu();
        }

        /// <summary>
        /// The pane always updates; _PrevRow changes only when the binding has a current row.
        /// </summary>
        private void ReloadProps()
        {
            UpdatePropsPanel();
            if (BSDocs.Current != null)
                _PrevRow = (BSDocs.Current as DataRowView).Row;
        }

        /// <summary>
        /// Resolved from the environment provider on every access. The as-cast gives null if the
        /// provider returns another type.
        /// </summary>
        private IDFDocParams DFDocParams =>
                MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IDFDocParams)) as IDFDocParams;


        #region UI events
        /// <summary>
        /// Accepted parameters reload the registry first and are saved afterwards.
        /// </summary>
        private void PrmsControl_ParamsAccepted()
        {
            ShowDocs();
            PrmsControl.SaveSettings();
        }
        #endregion

        #region ITabUserControl Members
        /// <summary>
        /// Always false.
        /// </summary>
        public virtual bool CloseQuery()
        {
            return false;
        }

        public virtual string Caption { get; set; }

        /// <summary>
        /// Does nothing until Init has completed. On first show it selects the grid, then
        /// re-fetches the current record. In Fredo mode with interop available it marks the data
        /// stale, so ReloadDocsIfNeeded runs a full reload. It then scrolls the active row into
        /// view and restarts the timer to refresh the pane.
        /// </summary>
        public virtual void RefreshView()
        {
            if (!_InitCompleted)
                return;
            if (_FirstShow)
            {
                _FirstShow = false;
                UGDocs.Select();
            }
            RefreshCurRecord(true);
            if (Client.Globals.InteropMode == PrgInteropMode.Fredo && Client.Globals.MainWindow.Interop1C.Available)
                _DelayUpdating = true;
            ReloadDocsIfNeeded();
            if (UGDocs.ActiveRow != null)
                UGDocs.ActiveRowScrollRegion.ScrollRowIntoView(UGDocs.ActiveRow);
            UGDocs.Focus();
            _DelayTimer.Enabled = false;
            _DelayTimer.Enabled = true;
        }

        /// <summary>
        /// The send-to-site item is shown only when no firm department is set. The get-from-site
        /// item is always hidden and disabled here.
        /// </summary>
        public virtual void UpdateMenu()
        {
            ToolBase btn;
            btn = Client.Globals.MainWindow.GetMenuItemByName("sent_document_to_site");
            if (btn != null)
            {
                btn.SharedProps.Visible = Client.Globals.CurrentFirmDept.Length == 0;
                btn.SharedProps.Enabled = true;
            }
            btn = Client.Globals.MainWindow.GetMenuItemByName("get_document_from_site");
            if (btn != null)
            {
                btn.SharedProps.Visible = false;
                btn.SharedProps.Enabled = false;
            }
        }

        public void find_Execute(ToolBase tool)
        {
            _GridController.Search();
        }

        /// <summary>
        /// Sends the CODE of every selected data row; rows inside selected group rows are included
        /// through recursion. With no selection it returns before any sending call.
        /// </summary>
        public void sent_document_to_site_Execute(ToolBase tool)
        {
            var list = new List<long>();
            List<DataRow> rows = GetDocInfoListRst<DataRow>();

            if (rows == null || rows.Count == 0)
                return;

            foreach (var row in rows)
                list.Add(Convert.ToInt64(row["CODE"]));

            OnlineManager.SendDocuments(list);
        }

        /// <summary>
        /// Checks site-publish access first, then refreshes the main window only when fetching from
        /// the server reports success.
        /// </summary>
        public void get_document_from_site_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocFlow, SettingsType.SitePublishMenu, true)) // базовая проверка доступа
                return;
            if (OnlineManager.GetServerDocuments(OnlineRstPart.One, this))
                Client.Globals.MainWindow.RefreshView(true);
        }

        /// <summary>
        /// Publishes the CODE of every selected data row, collected the same way as for sending.
        /// </summary>
        public void publish_doc_Execute(ToolBase tool)
        {
            var list = new List<long>();
            List<DataRow> rows = GetDocInfoListRst<DataRow>();

            if (rows == null || rows.Count == 0)
                return;

            foreach (var row in rows)
                list.Add(Convert.ToInt64(row["CODE"]));

            OnlinePublishManager.PublishDocuments(list);
        }

        /// <summary>
        /// Registers the resource id with the client lifetime manager while blocking is on and
        /// releases it when blocking is turned off.
        /// </summary>
        public static void BlockingOpHandler(Guid resId, bool setBlocking)
        {
            if (setBlocking)
                ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource(resId);
            else
                ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(resId);
        }

        /// <summary>
        /// Looks each name up as a menu item, then a button, then a popup menu. Missing tools are
        /// skipped. A null flag leaves that property alone, and a property is written only when its
        /// value differs.
        /// </summary>
        protected void UpdateMenuItemsState(bool? isEnabled, bool? isVisible, params string[] items)
        {
            foreach (var name in items)
            {
                ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName(name);
                if (tool == null)
                {
                    tool = Client.Globals.MainWindow.GetButtonToolByName(name);
                }
                if (tool == null)
                {
                    tool = Client.Globals.MainWindow.GetPopupMenuToolByName(name);
                }
                if (tool != null)
                {
                    if (isEnabled != null && tool.SharedProps.Enabled != isEnabled)
                        tool.SharedProps.Enabled = (bool)isEnabled;
                    if (isVisible != null && tool.SharedProps.Visible != isVisible)
                        tool.SharedProps.Visible = (bool)isVisible;
                }
            }
        }

        /// <summary>
        /// The same update rules as the name-based overload, applied to tools already in hand; null
        /// tools are skipped.
        /// </summary>
        protected void UpdateMenuItemsState(bool? isEnabled, bool? isVisible, params ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                if (tool != null)
                {
                    if (isEnabled != null && tool.SharedProps.Enabled != isEnabled)
                        tool.SharedProps.Enabled = (bool)isEnabled;
                    if (isVisible != null && tool.SharedProps.Visible != isVisible)
                        tool.SharedProps.Visible = (bool)isVisible;
                }
            }
        }

        private static void sbt_ToolClick(object sender, ToolClickEventArgs e)
        {
            FormCompanyParams.RunWithCommonsTabOpen(Client.Globals.MainWindow);
        }

        /// <summary>
        /// Shows the filter row and makes each column filter apply on Enter or on leaving the cell,
        /// not on every keystroke. It then re-applies grid parameters, unlocks column bounds,
        /// restores any saved XML filter, refreshes the view and records the widened columns.
        /// </summary>
        public void filter_on_Execute(ToolBase tool)
        {
            _GridController.FilterOn(true, false);
            _GridFilterEnabled = true;
            foreach (UltraGridColumn column in UGDocs.DisplayLayout.Bands[0].Columns)
            {
                column.FilterEvaluationTrigger = FilterEvaluationTrigger.OnEnterKeyOrLeaveCell;
            }
            _GridSetup.ApplyParams();
            GrdColInfo.DeblockColumnBounds(UGDocs);
            if (!String.IsNullOrEmpty(_FilterString))
                _GridController.SetFilterAccordingToConfig(_FilterString, _UpdateStatusesInFilterString);
            SetupGridView(null);
            _GridController.StoreColumnsWithChangedWidth();
        }

        /// <summary>
        /// Passed to the export as the record count. The base value is 0.
        /// </summary>
        public virtual int SummaryCalcCount
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Subclass conditions for the query; ApplyStateFilter, LoadSummaries and the export copy
        /// them into new collections.
        /// </summary>
        public virtual ConditionsCollection Conditions
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// ApplyStateFilter, LoadSummaries and the export all dereference the result, so a registry
        /// that loads data must return parameters here.
        /// </summary>
        protected virtual DFDocSeekRstParams InitRstQryParams()
        {
            return null;
        }

        private void exportExcel_Execute(ToolBase tool)
        {
            ExportGridToExel();
        }

        /// <summary>
        /// Asks for a target file, then builds the same query as a reload: the subclass conditions,
        /// the filter-row conditions and the non-excluded fields. It adds the grid's sort order and
        /// a header tree of the visible captioned columns. The server builds the file on a worker
        /// thread while the UI thread pumps messages; errors are mapped to messages and success is
        /// confirmed.
        /// </summary>
        public void ExportGridToExel()
        {
            int totalRows = SummaryCalcCount;
            string fileName = string.Empty;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // The user picks the name and the .xls or .xlsx extension. Cancelling returns
                // before any server call.
                dlg.Filter = "Excel files (*.xls)|*.xls|Excel files (*.xlsx)|*.xlsx";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                fileName = dlg.FileName;
            }
            IDFDocsV2 iDFDocs = MELVILIAEnvironment.GetObject<IDFDocsV2>();
            DFDocSeekRstParams sp = InitRstQryParams();
            // A fresh collection so the export never changes the subclass Conditions object.
            sp.Conditions = new ConditionsCollection();
            sp.Conditions.AddRange(Conditions);
            sp.VisibleFields = new List<string>();
            foreach (FieldDescription fd in _Cfg.Fields)
            {
                if (!fd.Excluded)
                    sp.VisibleFields.Add(fd.Name); // добавили только видимые поля, для оптимизации запроса отбора описаний наиме	нований видов документов
            }

            #region Sorting
            _GridSetup.MergeFilterConditions(_FilterConditions, sp.Conditions);

            // Only band-0 columns with a visible ascending or descending indicator are sent, in
            // SortedColumns order.
            Dictionary<string, SrvSortOrder> sorting = new Dictionary<string, SrvSortOrder>();
            foreach (UltraGridColumn column in UGDocs.DisplayLayout.Bands[0].SortedColumns)
            {
                string colKey = column.Key;
                SrvSortOrder order;
                // The server sorts each column in the direction the grid's indicator shows.
                if (column.SortIndicator == SortIndicator.Ascending)
                {
                    order = SrvSortOrder.Ascending;
                }
                else if (column.SortIndicator == SortIndicator.Descending)
                {
                    order = SrvSortOrder.Descending;
                }
                else
                {
                    continue;
                }

                // Hidden sorted columns are left out of the server order.
                if (!column.Hidden)
                {
                    switch (column.Key)
                    {
                        // Display-only columns are sorted by their underlying data keys. TYPENAME
                        // instead asks the server to resolve type names.
                        case "HASLINKED_DISP":
                            colKey = "GRPID";
                            break;
                        case "TYPENAME":
                            sp.GetDocTypes = true; // расшифровка типа документа на сервере, а не по полю TYPE
                            break;
                        case "DOCDPAACC":
                            colKey = "SENDDPA";
                            break;
                    }

                    sorting.Add(colKey, order);
                }
            }
            if (sorting.Count > 0)
                sp.ColumnsSorting = sorting;
            #endregion

            #region Headers
            List<RstColumnHeader> headers = new List<RstColumnHeader>();

            // With column groups, each group becomes a top header whose nested headers are its
            // captioned columns that the controller marks visible. GRP_DEPT is exported only when
            // the main window reports HWKeyPresent.
            if (UGDocs.DisplayLayout.Bands[0].Groups.Count > 0)
            {
                var groups = UGDocs.DisplayLayout.Bands[0].Groups;
                for (int i = 0; i < groups.Count; i++)
                {
                    UltraGridGroup uggroup = groups[i];
                    if (uggroup.Key == "GRP_DEPT")
                    {
                        if (!Client.Globals.MainWindow.HWKeyPresent)
                        {
                            continue;
                        }
                    }
                    RstColumnHeader mainColumn = new RstColumnHeader();
                    mainColumn.Caption = uggroup.Header.Caption;
                    mainColumn.NestedColums = new List<RstColumnHeader>();
                    mainColumn.Pos = uggroup.Header.VisiblePosition;
                    foreach (UltraGridColumn column in uggroup.Columns)
                    {
                        if (column.Header.Caption.Trim().Length > 0 &&
                            _GridController.CheckDTControllerVisState(column.Key))
                        {
                            // INTRASHDATE is dropped unless the INTRASH condition is nonzero, so
                            // the query must carry an INTRASH condition.
                            if (Convert.ToInt16(sp.Conditions["INTRASH"].Value) == 0 && column.Key == "INTRASHDATE")
                            {
                                continue;
                            }
                            mainColumn.NestedColums.Add(new RstColumnHeader
                            {
                                Caption = column.Header.Caption,
                                FieldName = column.Key,
                                ValueType = column.DataType,
                                Pos = column.Header.VisiblePosition
                            });
                        }
                    }

                    if (mainColumn.NestedColums.Count > 0)
                    {
                        // Nested and top headers are ordered by RstColumnHeader's own comparison.
                        mainColumn.NestedColums.Sort();
                        headers.Add(mainColumn);
                    }
                }
            }
            else
            {
                // Without groups, one unnamed top header at position 0 holds every visible
                // captioned column.
                RstColumnHeader mainColumn = new RstColumnHeader();
                mainColumn.Caption = "";
                mainColumn.Pos = 0;
                mainColumn.NestedColums = new List<RstColumnHeader>();
                foreach (UltraGridColumn column in UGDocs.DisplayLayout.Bands[0].Columns)
                {
                    if (column.Hidden)
                        continue;

                    if (column.Header.Caption.Trim().Length > 0 &&
                        _GridController.CheckDTControllerVisState(column.Key))
                    {
                        if (Convert.ToInt16(sp.Conditions["INTRASH"].Value) == 0 && column.Key == "INTRASHDATE")
                        {
                            continue;
                        }
                        mainColumn.NestedColums.Add(new RstColumnHeader
                        {
                            Caption = column.Header.Caption,
                            FieldName = column.Key,
                            ValueType = column.DataType,
                            Pos = column.Header.VisiblePosition
                        });
                    }
                }

                if (mainColumn.NestedColums.Count > 0)
                {
                    mainColumn.NestedColums.Sort();
                    headers.Add(mainColumn);
                }
            }
            // With no exportable column, the method returns without a message.
            if (headers.Count == 0)
            {
                return;
            }
            headers.Sort();
            #endregion

            object w = Client.Globals.MainWindow.ShowWait(EvreTix.Properties.Resources.WaitExport);
            try
            {
                // The UI thread joins in 300 ms slices and pumps messages in between, so the
                // window repaints while the server works.
                Thread th = new Thread(new ParameterizedThreadStart(ExportExcelTh));
                ExportExcelPrms prm = new ExportExcelPrms { DocFlowIface = iDFDocs, SeekParams = sp, ColHeaders = headers, FileName = fileName, RecCount = totalRows };
                th.Start(prm);
                while (!th.Join(300))
                {
                    Application.DoEvents();
                }
                // A locked file, a missing spreadsheet application on the server or locally
                // (chosen by IsNetRealization), and any other error each get their own message.
                // The success message is skipped, and the wait window is hidden in finally.
                if (prm.Ex != null)
                {
                    if (prm.Ex is IOException)
                    {
                        MsgBox.Show("Файл заблоковано іншим процесом.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (prm.Ex is InvalidOperationException && prm.Ex.Message == "Excel.Application")
                    {
                        if (ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization)
                            MsgBox.Show("Не встановлено Microsoft Excel на сервері Miveno.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MsgBox.Show("Не встановлено Microsoft Excel.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MsgBox.Show("Виникла помилка" + Environment.NewLine + prm.Ex, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
            }
            finally
            {
                if (w != null)
                {
                    Client.Globals.MainWindow.HideWait(w);
                }
            }
            MsgBox.Show("Експорт в Excel завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Runs on the worker thread. The server builds the file into temporary storage named by
        /// the returned Guid; the bytes are read whole and written to the chosen path, replacing
        /// any existing file. The temporary file is deleted even when writing fails. Any exception
        /// is stored on the parameters for the UI thread to report.
        /// </summary>
        private void ExportExcelTh(object param)
        {
            ExportExcelPrms prms = param as ExportExcelPrms;
            try
            {
                Guid partialFile = prms.DocFlowIface.GetRstExportedXLS(prms.SeekParams, prms.ColHeaders, RDUtils.DocTypeNames, prms.RecCount, prms.FileName, _FilterList);
                IProgress pr = MELVILIAEnvironment.GetObject<IProgress>();
                try
                {
                    using (FileStream fs = new FileStream(prms.FileName, FileMode.Create, FileAccess.Write))
                    {
                        byte[] bExcel = pr.ReadTempFileStream(partialFile);
                        fs.Write(bExcel, 0, bExcel.Length);
                    }
                }
                finally
                {
                    pr.DeleteTempFile(partialFile);
                }
            }
            catch (Exception ex)
            {
                prms.Ex = ex;
            }
        }

        /// <summary>
        /// True only when the filter row exists and is shown.
        /// </summary>
        protected bool IsFilterEnabled()
        {
            return UGDocs.Rows.FilterRow != null && !UGDocs.Rows.FilterRow.Hidden;
        }

        /// <summary>
        /// Restores the column layout from before filtering, clears every band's filters, resets
        /// the saved filter text, the flag, the conditions and the value list, then reloads without
        /// filter conditions.
        /// </summary>
        public void filter_off_Execute(ToolBase tool)
        {
            // Widths changed by filtering are dropped first, so the restore below is not
            // overridden by them.
            _GridController.SkipRowsWithChangedWidth();
            GrdColInfo.ApplyColParams(UGDocs, _InitColBounds);
            foreach (UltraGridBand band in UGDocs.DisplayLayout.Bands)
            {
                band.ColumnFilters.ClearAllFilters();
            }
            _GridController.FilterOff();
            _FilterString = null;
            _GridFilterEnabled = false;
            _FilterConditions.Clear();
            _FilterList.Clear();
            ShowDocs(); // сбрасываем условия

        }

        /// <summary>
        /// With the grid focused it selects every row; otherwise it selects all text in the pane's
        /// rich text box if that box has focus. The timer restarts, so the pane reflects the new
        /// selection.
        /// </summary>
        public void select_all_Execute(ToolBase tool)
        {
            if (UGDocs.Focused)
            {
                UGDocs.Selected.Rows.AddRange((UltraGridRow[])UGDocs.Rows.All);
            }
            else
            {
                RichTextBox rtb = _PropsTabViewer.RichText;
                if (rtb != null && rtb.Focused)
                {
                    rtb.SelectAll();
                }
            }
            _DelayTimer.Enabled = false;
            _DelayTimer.Enabled = true;
        }

        public void deselect_Execute(ToolBase tool)
        {
            UGDocs.Selected.Cells.Clear();
            UGDocs.Selected.Rows.Clear();
        }

        /// <summary>
        /// Saves and reloads the view around the column dialog, then reloads data without saving
        /// settings and reapplies the view. It then collects the keys of visible columns, hides the
        /// empty ones and any group left with no visible columns, and saves settings.
        /// </summary>
        public void show_grid_controller_Execute(ToolBase tool)
        {
            _GridController.SaveView();
            _GridController.LoadView();
            SetupGridView(null);
            _GridController.HideEmptyColumns = _HideEmptyColumns;
            _GridController.AllowHideEmptyColumns = true;
            _GridController.Show();
            ShowDocs(false);
            _GridController.LoadView();
            SetupGridView(null);
            // need to hide some empty cols
            List<string> keys = new List<string>();

            UltraGridBand band = UGDocs.DisplayLayout.Bands[0];
            foreach (UltraGridColumn col in band.Columns)
            {
                // INTRASHDATE counts as visible only when the trash option is selected and the
                // controller shows the column.
                var isMyDocCol = col.Key == "INTRASHDATE";
                var visibleColumn = _GridController.CheckDTControllerVisState(col.Key);
                if (isMyDocCol && !(PrmsControl.IsIntrashSelected && visibleColumn))
                {
                    continue;
                }
                if (visibleColumn)
                {
                    keys.Add(col.Key);
                }
            }
            DoHideEmptyColumns(band, keys);
            HideColGroups();
            SaveSettings();
        }

        #endregion

        #region import
        /// <summary>
        /// True for full updates, document updates, deletions, created packages, submit-check
        /// responses and accepted documents; false for every other event kind.
        /// </summary>
        public bool NeedUpdate(RefreshEventKind eventKind)
        {
            return eventKind == RefreshEventKind.FullUpdate || eventKind == RefreshEventKind.DocUpdated
                || eventKind == RefreshEventKind.DocDeleted
                || eventKind == RefreshEventKind.CreatedDocPackage || eventKind == RefreshEventKind.CheckSubmitResponse || eventKind == RefreshEventKind.DocsAccepted;
        }

        protected virtual void BeforeRefreshRst()
        {
        }

        protected virtual void AfterRefreshRst()
        {
        }
        /// <summary>
        /// With delayUpdating true, nothing loads now and the flag waits for the next RefreshView.
        /// Otherwise the before and after hooks wrap a full reload.
        /// </summary>
        public void RefreshRst(bool delayUpdating = false)
        {
            _DelayUpdating = delayUpdating;
            if (_DelayUpdating)
                return;
            BeforeRefreshRst();
            ShowDocs(); // принудительное обновление
            AfterRefreshRst();
        }

        #region Reload Docs
        /// <summary>
        /// Does nothing while _RefreshTryingLock is positive or the registry is closed. When data
        /// is marked stale it reloads once and clears the flag; in every other case it only focuses
        /// the grid.
        /// </summary>
        private void ReloadDocsIfNeeded()
        {
            if (_RefreshTryingLock > 0) // ничего не делаем, чтобы избежать зацикливания обновлений
                return;

            if (_RstClosed)
                return;
            if (_DelayUpdating)
            {
                _DelayUpdating = false;
                ShowDocs(); // обновляем реестр, чтобы актуализировать статусы
                UGDocs.Focus();
            }
            else
                UGDocs.Focus();
        }
        #endregion

        /// <summary>
        /// By default no field is disabled, either by default or permanently.
        /// </summary>
        protected virtual void CheckFieldProps(string name, out bool disabledByDefault, out bool disabledPermanently)
        {
            disabledByDefault = false;
            disabledPermanently = false;
        }
        #endregion

        protected virtual void LoadSettings() { }
        /// <summary>
        /// Band 0 is always processed; further bands only when the controller reports a child band.
        /// A group is hidden when none of its columns is visible, including a group with no columns
        /// at all.
        /// </summary>
        protected void HideColGroups()
        {
            for (int j = 0; j < UGDocs.DisplayLayout.Bands.Count; j++)
            {
                if (j > 0)
                    if (_GridController.GridWithChildBand == false)
                        break;
                foreach (var group in UGDocs.DisplayLayout.Bands[j].Groups)
                {
                    UltraGridGroup ugGroup = group as UltraGridGroup;
                    if (ugGroup != null)
                    {
                        bool hasCols = false;
                        foreach (var col in ugGroup.Columns)
                        {
                            UltraGridColumn c = col as UltraGridColumn;
                            if (c.Hidden == false)
                            {
                                hasCols = true;
                                break;
                            }
                        }
                        ugGroup.Hidden = !hasCols;
                    }
                }
            }
        }
        protected virtual void SaveSettings(bool isSaveView = true)
        { }

        protected virtual bool IsUserAccessible(SettingsType st)
        {
            return true;
        }

        /// <summary>
        /// Always allows the switch. Before the controller exists it returns without saving;
        /// otherwise it records filter visibility, saves settings without the view and lets derived
        /// registries refresh.
        /// </summary>
        public bool TabChanging()
        {
            if (_GridController == null)
                return true;
            _FilerEnabled = IsFilterEnabled();
            SaveSettings(false);//для того чтобы сохранить фильтры скрытый столбик
            RefreshWhileTabChanging();
            return true;
        }


        protected virtual void RefreshWhileTabChanging()
        { }


        protected virtual void BeforeShowDoc()
        {
        }

        protected virtual void AfterShowDoc()
        {
        }

        /// <summary>
        /// Reload that also saves settings.
        /// </summary>
        protected virtual void ShowDocs()
        {
            ShowDocs(true);
        }
        /// <summary>
        /// The order matters: the before hook, then the data fetch and rebind, then settings are
        /// saved and every row re-fires InitializeRow. After that come derived post-processing,
        /// group hiding, clearing the stale flag, refreshing the limit banner with its sum,
        /// starting the asynchronous summaries and the after hook. Nothing runs while _LockRefresh
        /// is raised.
        /// </summary>
        protected virtual void ShowDocs(bool saveSettings)
        {
            if (_LockRefresh > 0)
                return;
            BeforeShowDoc();
            ApplyStateFilter();
            if (saveSettings)
                SaveSettings();
            UGDocs.Rows.Refresh(RefreshRow.FireInitializeRow);
            PerformActionsAfterShowDocs();
            HideColGroups();
            _DelayUpdating = false;
            RefreshRegLimitBanner(true);
            LoadSummaries();
            AfterShowDoc();
        }
        protected virtual void PerformActionsAfterShowDocs()
        {
        }
        /// <summary>
        /// GalsaRixCommon wins when the loader set both data sets; null means nothing was loaded.
        /// </summary>
        protected virtual DataSet GetRstDSFromParams(LoadThParams prms)
        {
            if (prms.GalsaRixCommon != null)
                return prms.GalsaRixCommon;
            return prms.DFGalsaRixDS;
        }

        /// <summary>
        /// The table name the loaded data set is indexed by.
        /// </summary>
        protected virtual string MainTableName
        {
            get { return "GALSARIX"; }
        }

        protected virtual void SetupBindingSource()
        {
        }

        protected virtual void ExpandFormName()
        {
        }

        /// <summary>
        /// Fetches the rows for the current conditions and swaps them into the grid. The layout is
        /// rebuilt only when the column names changed, and the grid returns to the last opened
        /// document when one is remembered. Finally the pane is refreshed for the new current row.
        /// </summary>
        protected void ApplyStateFilter()
        {
            DFDocSeekRstParams spar = InitRstQryParams();
            spar.Conditions = new ConditionsCollection(Conditions);
            spar.VisibleFields = new List<string>();
            foreach (FieldDescription fd in _Cfg.Fields)
            {
                if (!fd.Excluded)
                    spar.VisibleFields.Add(fd.Name); // добавили только видимые поля, для оптимизации запроса отбора описаний наиме	нований видов документов
            }

            #region Import
            // The filter-row conditions are added to the subclass conditions.
            _GridSetup.MergeFilterConditions(_FilterConditions, spar.Conditions);
            object wait = null;
            try
            {
                LoadThParams loadTh = new LoadThParams();
                loadTh.SeekRstParams = spar;

                // LoadDocThread fills loadTh on this worker. The UI thread joins in 100 ms slices
                // and pumps messages meanwhile.
                Thread fetchingThread = new Thread(new ParameterizedThreadStart(LoadDocThread));
                fetchingThread.Name = "FetchingData";
                fetchingThread.Start(loadTh);

                // The wait window appears only after half a second. A 300 ms load never shows it,
                // while a 2 s load shows it after the first check past 500 ms.
                DateTime dtStart = DateTime.Now;
                while (!fetchingThread.Join(100))
                {
                    if (wait == null)
                    {
                        if ((DateTime.Now - dtStart).TotalMilliseconds > 500)
                            wait = Client.Globals.MainWindow.ShowWait("Зачекайте...");
                    }
                    Application.DoEvents();
                }
                // A failed or empty load returns here, before any lock is raised and without
                // touching the grid.
                DataSet sender = GetRstDSFromParams(loadTh);
                if (sender == null)
                    return;
                DataTable dt = sender.Tables[MainTableName];
                _LockUpdateProps++;
                _LockUpdateFilter = true;
                // The previous table comes from the bound data set or is the bound table itself,
                // depending on the config.
                DataTable prevTable = (_Cfg.IsDataSet) ? (BSDocs.DataSource as DataSet).Tables[MainTableName] : BSDocs.DataSource as DataTable;
                int prevColumnHash = 0;
                if (prevTable != null)
                {
                    prevColumnHash = GetHashFromTableColumnNames(prevTable.Columns);
                }
                bool recreateLayout = false;
                try
                {
                    UGDocs.BeginUpdate();
                    UGDocs.SuspendLayout();
                    // Equal names in the same order keep the current layout. Example: a newly
                    // added column changes the concatenated names, so the layout is rebuilt.
                    if (GetHashFromTableColumnNames(dt.Columns) != prevColumnHash)
                    {
                        recreateLayout = true;
                    }
                    if (recreateLayout)
                    {
                        // The filter text is saved before the filter is turned off, so
                        // filter_on_Execute can restore it after the rebuild.
                        _FilterString = _GridController.GetXMLFilterConfig();
                        _GridController.FilterOff(false); // иначе остаются сбои фильтрации,
                        if (!_GridController.GridWithChildBand)
                        {
                            // Unless the grid has a child band, unbinding and clearing layouts
                            // make the grid build a fresh layout for the new columns.
                            BSDocs.DataSource = null; // чтобы пересоздался макет
                            UGDocs.Layouts.Clear(); // иногда нужно пересоздать
                        }
                    }
                    BSDocs.DataSource = _Cfg.IsDataSet ? (object)sender : dt;
                    ExpandFormName();
                    SetupBindingSource();
                    // The old table is disposed only after the new source is bound. _PrevRow is
                    // cleared because it belonged to the old table.
                    if (prevTable != null)
                    {
                        _PrevRow = null;
                        prevTable.Dispose();
                        prevTable = null;
                    }
                    // попытка позиционироваться на ранее открытом документе
                    int cp = dt.Columns["CODE"].Ordinal;
                    int wc = 0;
                    // The list is repositioned onto the last opened card only when a positive code
                    // was remembered. wc counts every row, including rows with a null CODE, so it
                    // follows the binding position.
                    if (_PrevOpenedCardCode > 0)
                    {
                        // If no row has the remembered code, the position stays where rebinding
                        // left it.
                        foreach (DataRow rw in dt.Rows)
                        {
                            if (!rw.IsNull(cp) && Convert.ToInt64(rw[cp]) == _PrevOpenedCardCode)
                            {
                                BSDocs.Position = wc;
                                break;
                            }
                            wc++;
                        }
                    }

                    // The label shows for an empty table. When rows exist but none passes the grid
                    // filter, the active row is cleared and the label is shown too; for example,
                    // 10 loaded rows all filtered out leave no active row and the label visible.
                    LabelNoDocuments.Visible = (dt.Rows.Count == 0);
                    if ((dt.Rows.Count > 0) && UGDocs.Rows != null && UGDocs.Rows.FilteredInRowCount > 0)
                    {
                        LabelNoDocuments.BringToFront();
                    }
                    else
                    {
                        UGDocs.ActiveRow = null;
                        LabelNoDocuments.Visible = true;
                    }
                    _LastUsedSeekParams = spar;
                    if (recreateLayout)
                    {
                        _GridSetup.ApplyParams();
                        CreateLayout();
                        _GridController.LoadView(false, false); // последний параметр - установка сортировки и группировки
                    }
                    // Derived view setup receives the parameters just used, then navigation is
                    // filled.
                    SetupGridView(spar);
                    // разбираемся с разблокировками полей дат, расширениями и тд
                    FillNavigation();
                    // The filter lock is lowered before filter_on_Execute, so the filter it
                    // restores is processed normally.
                    _LockUpdateFilter = false;
                    if (recreateLayout && _GridFilterEnabled)
                        filter_on_Execute(null);
                }
                finally
                {
                    // Layout updates resume and both locks are released even when rebinding
                    // throws.
                    UGDocs.ResumeLayout();
                    UGDocs.EndUpdate();
                    _LockUpdateProps--;
                    _LockUpdateFilter = false;
                }
                // Runs after the locks are released, so the pane follows the new current row.
                UpdatePropsPanel();
                #endregion
            }
            finally
            {
                if (wait != null)
                    Client.Globals.MainWindow.HideWait(wait);
            }
        }

        /// <summary>
        /// Joins the column names in order and hashes the string; for example, columns CODE and
        /// STATUS give the hash of "CODESTATUS". It is used only to compare the old and new tables
        /// within one run.
        /// </summary>
        private static int GetHashFromTableColumnNames(DataColumnCollection columnsCollection)
        {
            var hashStringBuilder = new StringBuilder();
            foreach (DataColumn column in columnsCollection)
            {
                hashStringBuilder.Append(column.ColumnName);
            }
            return hashStringBuilder.ToString().GetHashCode();
        }

        private delegate void InvokeDelegate(bool loadDataOnly);

        /// <summary>
        /// Builds the same query as ApplyStateFilter and stores it in threadParams. A new waiter
        /// starts only when none exists or the last one has stopped. Otherwise only the parameters
        /// are replaced, and a waiter still blocked in Join picks them up when it starts the next
        /// loader. Start failures are swallowed.
        /// </summary>
        protected void LoadSummaries()
        {
            #region filling SeekParams
            DFDocSeekRstParams spar;
            spar = InitRstQryParams();
            spar.Conditions = new ConditionsCollection(Conditions);

            spar.VisibleFields = new List<string>();
            foreach (FieldDescription fd in _Cfg.Fields)
            {
                if (!fd.Excluded)
                    spar.VisibleFields.Add(fd.Name); // добавили только видимые поля, для оптимизации запроса отбора описаний наиме	нований видов документов
            }
            _GridSetup.MergeFilterConditions(_FilterConditions, spar.Conditions);
            #endregion

            #region Import

            try
            {
                threadParams = new LoadThParams();
                threadParams.SeekRstParams = spar;
                if (waitThread == null || waitThread.ThreadState == ThreadState.Stopped)
                {
                    waitThread = new Thread(new ThreadStart(WaitThread));
                    waitThread.Start();
                }
            }
            catch
            {
            }

            #endregion
        }

        /// <summary>
        /// The first call starts the loader directly; later calls wait for the previous loader to
        /// finish before starting a new one, so summary loads never overlap.
        /// </summary>
        private void WaitThread()
        {
            if (activeThread == null)
            {
                activeThread = new Thread(new ParameterizedThreadStart(LoadSummaryThread));
                activeThread.Start(threadParams);
            }
            else
            {
                activeThread.Join();
                activeThread = new Thread(new ParameterizedThreadStart(LoadSummaryThread));
                activeThread.Start(threadParams);
            }

        }
        protected virtual void FillNavigation()
        {
        }

        /// <summary>
        /// Applies the shared grid appearance, then the derived customisation, so a subclass can
        /// override any base setting.
        /// </summary>
        protected void CreateLayout()
        {
            CreateLayoutBase(UGDocs, _ModuleBackColor);
            CustomizeLayout();
        }

        /// <summary>
        /// Static, so other grids can reuse the registry look. The module colour set at the end
        /// overrides the back colour of the active and selected rows, while the highlight fore
        /// colour set earlier stays.
        /// </summary>
        public static void CreateLayoutBase(UltraGrid ultraGrid, Color moduleBackColor)
        {
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            appearance9.BackColor = SystemColors.Window;
            ultraGrid.DisplayLayout.Appearance = appearance9;
            UltraGridBand ultraGridBand1 = ultraGrid.DisplayLayout.Bands[0];
            ultraGridBand1.Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
            ultraGridBand1.Override.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;


            appearance10.BackColor = Color.PaleGoldenrod;
            ultraGridBand1.Override.SummaryFooterAppearance = appearance10;
            ultraGridBand1.Override.SummaryFooterCaptionVisible = DefaultableBoolean.False;
            appearance11.BackColor = Color.PaleGoldenrod;
            appearance11.TextHAlignAsString = "Right";
            ultraGridBand1.Override.SummaryValueAppearance = appearance11;
            // Band 0 is added to the bands serializer so its override settings are kept with the
            // layout.
            ultraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);

            ultraGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.None; // Вид окантовки реестра
            ultraGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False; // Заголовок реестра

            appearance12.BackColor = SystemColors.ActiveBorder;
            appearance12.BackColor2 = SystemColors.ControlDark;
            appearance12.BackGradientStyle = GradientStyle.Vertical;
            appearance12.BorderColor = SystemColors.Window;
            ultraGrid.DisplayLayout.GroupByBox.Appearance = appearance12;
            appearance13.ForeColor = SystemColors.GrayText;
            ultraGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            ultraGrid.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            ultraGrid.DisplayLayout.GroupByBox.Prompt = " ";
            appearance14.BackColor = SystemColors.ControlLightLight;
            appearance14.BackColor2 = SystemColors.Control;
            appearance14.BackGradientStyle = GradientStyle.Elliptical;
            appearance14.ForeColor = SystemColors.GrayText;
            ultraGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            ultraGrid.DisplayLayout.MaxColScrollRegions = 1; // Количество вертикальных регионов прокрутки реестра
            ultraGrid.DisplayLayout.MaxRowScrollRegions = 1; // Количество горизонтальных регионов прокрутки реестра

            appearance15.BackColor = SystemColors.Window;
            appearance15.ForeColor = SystemColors.ControlText;
            ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance15;
            appearance16.BackColor = SystemColors.Highlight;
            appearance16.ForeColor = SystemColors.HighlightText;
            ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            ultraGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
            ultraGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False; // Удаление записей
            ultraGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            ultraGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            ultraGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted; // Вид окантовки строк
            appearance17.BackColor = SystemColors.Window;
            ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = Color.Silver;
            appearance18.TextTrimming = TextTrimming.EllipsisCharacter;
            ultraGrid.DisplayLayout.Override.CellAppearance = appearance18;
            ultraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect; // Действие при выборе ячейки
            ultraGrid.DisplayLayout.Override.CellPadding = 0;
            appearance19.BackColor = SystemColors.Control;
            appearance19.BackColor2 = SystemColors.ControlDark;
            appearance19.BackGradientAlignment = GradientAlignment.Element;
            appearance19.BackGradientStyle = GradientStyle.Elliptical;
            appearance19.BorderColor = SystemColors.Window;
            ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            ultraGrid.DisplayLayout.Override.GroupByRowDescriptionMask = "[value]";
            appearance20.TextHAlignAsString = "Center";
            ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance20;
            // Header clicks sort and allow several sorted columns; the export reads that order
            // from SortedColumns.
            ultraGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            ultraGrid.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand; // Вид окантофки заголовка реестра
            appearance21.BackColor = SystemColors.Window;
            appearance21.BorderColor = Color.Silver;
            ultraGrid.DisplayLayout.Override.RowAppearance = appearance21;
            ultraGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False; // 1-е поля с индикатором
            ultraGrid.DisplayLayout.Override.SelectTypeCol = SelectType.None; // Способ выделения колонок                  
            ultraGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended; // Способ выделения строк           
            appearance22.BackColor = SystemColors.ControlLight;
            ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
            ultraGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill; // Границы прокрутки         
            ultraGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate; // Скорость прокрутки         


            ultraGrid.DisplayLayout.Override.ActiveRowAppearance.BackColor = moduleBackColor;
            ultraGrid.DisplayLayout.Override.SelectedRowAppearance.BackColor = moduleBackColor;
        }

        /// <summary>
        /// Hook run after CreateLayoutBase each time the layout is created, including after a
        /// rebuild in ApplyStateFilter.
        /// </summary>
        protected virtual void CustomizeLayout()
        {
        }

        /// <summary>
        /// Runs on the worker thread started by ApplyStateFilter while the UI thread pumps
        /// messages. It must put its result in the LoadThParams it receives for GetRstDSFromParams
        /// to find.
        /// </summary>
        protected virtual void LoadDocThread(object p)
        {

        }

        /// <summary>
        /// Runs on the summary loader thread with the threadParams current when that loader
        /// started.
        /// </summary>
        protected virtual void LoadSummaryThread(object p)
        {
        }
        /// <summary>
        /// Called with null after filter and controller commands, and with the seek parameters
        /// after each load.
        /// </summary>
        protected virtual void SetupGridView(DFDocSeekRstParams sp)
        {
        }

        /// <summary>
        /// Receives band 0 and the keys of columns the controller shows; the base hides nothing.
        /// </summary>
        protected virtual void DoHideEmptyColumns(UltraGridBand band, List<string> visColKeys)
        {
        }

        protected virtual void SetCurPropsDoc(long cardCode)
        {
        }
        /// <summary>
        /// UpdatePropsPanel calls this form with 0 to clear the pane and reads _CurPropsDoc right
        /// after each call.
        /// </summary>
        protected virtual void SetCurPropsDoc(long cardCode, bool isArchive)
        {
        }

        /// <summary>
        /// Called only when a document is shown, after DocData is assigned.
        /// </summary>
        protected virtual void CheckShowRVS(long cardCode)
        {
        }

        /// <summary>
        /// The base reports no current document, so UpdatePropsPanel clears the pane and
        /// ShowDocumentError opens nothing.
        /// </summary>
        protected virtual bool GetCurDocRecInfo(out bool isCard, out long cardCode, out string charCode,
            out RTFDocRoute route, out bool isArchive, out MailAddrType sender, out long idOrg)
        {
            isCard = false;
            cardCode = 0;
            charCode = null;
            route = default(RTFDocRoute);
            isArchive = false;
            sender = MailAddrType.Director;
            idOrg = 0;
            return false;
        }
        /// <summary>
        /// Uses the current grid selection and includes archived documents.
        /// </summary>
        protected virtual DocInfoList GetDocInfoList()
        {
            return GetDocInfoList(null, true);
        }
        /// <summary>
        /// Walks the selected rows, skipping filtered-out ones and recursing into group rows
        /// through their first child band. Data rows without CODE are skipped, and archived rows
        /// (ISARCHIVE 1) are skipped when archives are excluded. The ApplyRst subsystem always gets
        /// an empty list. Example: a group with three children, one archived, yields two entries
        /// when witharchives is false.
        /// </summary>
        protected virtual DocInfoList GetDocInfoList(object[] selectedRows, bool witharchives = true)
        {
            DocInfoList result = new DocInfoList();

            if (selectedRows == null)
            {
                selectedRows = GridController.GetSelectedRows(UGDocs, false);
            }

            if (selectedRows != null && GetSubSystem() != SubSystems.ApplyRst)
            {
                foreach (UltraGridRow row in selectedRows.Cast<UltraGridRow>())
                {
                    if (row.IsFilteredOut)
                        continue;

                    if (!row.IsDataRow)
                    {
                        if (row.IsGroupByRow && row.ChildBands.Count > 0 && row.ChildBands[0].Rows.Count > 0)
                        {
                            object[] childRows = new object[row.ChildBands[0].Rows.Count];
                            for (int i = 0; i < childRows.Length; i++)
                                childRows[i] = row.ChildBands[0].Rows[i];
                            result.AddRange(GetDocInfoList(childRows, witharchives));
                        }
                    }
                    else
                    {
                        DataRow rw = ((DataRowView)row.ListObject).Row;
                        if (rw != null)
                        {
                            if (witharchives || !rw.Table.Columns.Contains("ISARCHIVE") ||
                                (rw.IsNull("ISARCHIVE") || Convert.ToInt32(rw["ISARCHIVE"]) != 1))
                            {
                                if (!rw.IsNull("CODE"))
                                    result.Add(GetDocInfo(rw));
                            }
                        }
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Uses the current selection rather than every row.
        /// </summary>
        protected List<T> GetDocInfoListRst<T>() where T : DataRow
        {
            return GetDocInfoListRst<T>(null, false);
        }
        /// <summary>
        /// Unlike GetDocInfoList, this keeps filtered-out rows, rows without CODE, and the ApplyRst
        /// subsystem. With selectall it starts from every grid row. Rows whose underlying DataRow
        /// is not of type T are skipped.
        /// </summary>
        protected List<T> GetDocInfoListRst<T>(object[] selectedRows, bool selectall) where T : DataRow
        {
            List<T> result = new List<T>();

            if (selectedRows == null)
            {
                if (!selectall)
                    selectedRows = GridController.GetSelectedRows(UGDocs, false);
                else
                    selectedRows = UGDocs.Rows.All;
            }

            if (selectedRows != null)
            {
                foreach (UltraGridRow row in selectedRows.Cast<UltraGridRow>())
                {
                    if (!row.IsDataRow)
                    {
                        if (row.IsGroupByRow && row.ChildBands.Count > 0 && row.ChildBands[0].Rows.Count > 0)
                        {

                            object[] childRows = new object[row.ChildBands[0].Rows.Count];
                            for (int i = 0; i < childRows.Length; i++)
                                childRows[i] = row.ChildBands[0].Rows[i];
                            result.AddRange(GetDocInfoListRst<T>(childRows, false));
                        }
                    }
                    else
                    {
                        T rw = ((DataRowView)row.ListObject).Row as T;
                        if (rw != null)
                        {
                            result.Add(rw);
                        }
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Null when nothing is current; otherwise it is built from the current row view.
        /// </summary>
        protected virtual DocInfo GetCurDocInfo()
        {
            if (BSDocs.Current == null)
                return null;
            return GetDocInfo((BSDocs.Current as DataRowView).Row);
        }

        protected virtual DocInfo GetDocInfo(DataRow rw)
        {
            return PDRstUtils.GetDocInfo(rw);
        }

        #region Import ITabUserControl2 Members

        /// <summary>
        /// The interface members from here to SelecterErrorChanged are empty or constant; the
        /// registry ignores these notifications.
        /// </summary>
        public bool EnableErrorTab
        {
            get { return false; }
        }

        public void OnProto(ZvitInterface.ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e)
        {
        }

        public void RefreshDocSendStt()
        {
        }

        public void RefreshDocSignImages(DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable)
        {
        }
        #endregion

        #region Import ITabUserControl4 Members
        public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
        }

        public void ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
        {
        }
        #endregion

        #region ITabPropsDocEditAdapter Members
        public void ActionExecute(string href)
        {
        }
        public virtual string DocStateText { get; set; }

        public int VisiblePageCount
        { get { return 1; } }
        #endregion

        public void SelecterErrorChanged(ErorrInfo ei)
        {
        }

        protected virtual void PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
        {
        }

        protected virtual void RefreshRecord(DataRow row)
        {
        }

        /// <summary>
        /// Keeps selected data rows whose send status is GetQuitance when sendAgain is true, or a
        /// preceding status otherwise. It adds each row's code, then every child of a parent row,
        /// or the parent and all siblings of a child row. Example: selecting child 12 of parent 10
        /// with siblings 11 and 12 gives [12, 10, 11]. The parent is added whatever its own status,
        /// and Contains keeps the list free of duplicates.
        /// </summary>
        protected List<long> GetCardcodesWithChildren(bool sendAgain)
        {
            var ids = new List<long>();

            foreach (UltraGridRow row in GridController.GetSelectedRows(UGDocs, false).Cast<UltraGridRow>())
            {
                if (!row.IsDataRow)
                    continue;

                var code = row.Cells["CODE"].Value;
                // A null send status converts to 0 before the status checks.
                var sendResult = (DocSendStt)Convert.ToInt16(row.Cells["SENDSTT"].Value);
                if (sendAgain)
                {
                    if (sendResult != DocSendStt.GetQuitance)
                        continue;
                }
                else
                {
                    if (!NaklFunction.IsPreceedingSendStatus(sendResult))
                        continue;
                }

                if (code != null && code != DBNull.Value && !ids.Contains(Convert.ToInt64(code)))
                    ids.Add(Convert.ToInt64(code));

                // A parent row pulls in all its children; a child row pulls in its parent and
                // siblings. Duplicates are filtered.
                if (row.HasChild())
                {
                    ProcessChildren(row, ids);
                }
                else if (row.HasParent())
                {
                    var parentCode = Convert.ToInt64(row.ParentRow.Cells["CODE"].Value);
                    if (!ids.Contains(parentCode))
                        ids.Add(parentCode);

                    ProcessChildren(row.ParentRow, ids);
                }
            }

            return ids;
        }

        /// <summary>
        /// Adds the non-null CODE of every row in the first child band that the list does not
        /// already hold.
        /// </summary>
        private void ProcessChildren(UltraGridRow row, List<long> card_code_list)
        {
            foreach (UltraGridRow rw in row.ChildBands[0].Rows)
            {
                object val = rw.GetCellValue("CODE");
                if (val != null && val != DBNull.Value)
                {
                    var code = Convert.ToInt64(val);

                    if (!card_code_list.Contains(code))
                        card_code_list.Add(code);
                }
            }
        }

        #region Работа с PropsPanel
        /// <summary>
        /// Clears the pane when there is no current document, no row passes the filter, or more
        /// than one document is selected. Otherwise it loads the document, sets the appendix tab,
        /// loads card data when missing and copies the period range. It then assigns DocData with
        /// the journal locked and prepares actions under _LockUpdateProps.
        /// </summary>
        protected void UpdatePropsPanel()
        {
            if (_RstClosed)
                return;
            if (_LockUpdateProps != 0)
                return;
            bool isNakl;
            long cardCode;
            string CharCode;
            RTFDocRoute route;
            bool isArchive;
            MailAddrType sender;
            long idOrg;
            if (!GetCurDocRecInfo(out isNakl, out cardCode, out CharCode, out route, out isArchive, out sender, out idOrg) || UGDocs.Rows.FilteredInRowCount == 0)
            {
                SetCurPropsDoc(0, false);
                if (_PropsTabViewer != null)
                    _PropsTabViewer.DocData = null;

                return;
            }
            DocInfoList sel_docs = GetDocInfoList();

            // Example: two selected rows clear the pane even though one of them is current.
            if (sel_docs != null && sel_docs.Count > 1)
            {
                SetCurPropsDoc(0, false);
                _PropsTabViewer.DocData = null;
                return;
            }

            // Unread-card checking applies only when the current document is not an invoice.
            _PropsTabViewer.CheckUreadRDCardOp = (!isNakl); // input registry

            // The linked-documents tab resets only when the card actually changes.
            if (_CurPropsDoc != null && _CurPropsDoc.FCardCode != cardCode)
            {
                _PropsTabViewer.ResetIsLinkedDocsFirstlyShown();
            }
            SetCurPropsDoc(cardCode, isArchive);
            // The appendix tab is enabled only for a loaded document whose FormCode is 0.
            if (_CurPropsDoc == null || (_CurPropsDoc != null && _CurPropsDoc.FormCode != 0))
            {
                _PropsTabViewer.EnableAppendixTab = false;
            }
            else
            {
                _PropsTabViewer.EnableAppendixTab = true;
            }

            _PropsTabViewer.SuspendLayout();

            // Card data is fetched once per document. A failed fetch leaves it null and the pane
            // still shows the document.
            if (_CurPropsDoc != null && _CurPropsDoc.FCardData == null)
            {
                try
                {
                    _CurPropsDoc.FCardData = ZvitInterface.ObjHelper.GetReps.GetCardData(_CurPropsDoc.FCardCode, false)[0];
                }
                catch
                {
                }
            }

            if (PrmsControl != null)
            {
                UCPropsTab propsTab = _PropsTabViewer;
                DateTime? dtStart, dtEnd;

                // Without a date range from the navigation panel, both pane dates are set to null.
                if (PrmsControl.GetDateRange(out dtStart, out dtEnd))
                {
                    propsTab.DtStart = dtStart;
                    propsTab.DtEnd = dtEnd;
                }
                else
                {
                    propsTab.DtStart = null;
                    propsTab.DtEnd = null;
                }
            }

            try
            {
                // Raised so any call back into UpdatePropsPanel during the assignment returns at
                // once. Journal updates are held until assignment ends, and both locks are
                // released in finally.
                _LockUpdateProps++;
                _PropsTabViewer.DocData = _CurPropsDoc;
                _PropsTabViewer.LockUpdateJournal(true);
                if (_CurPropsDoc != null)
                {
                    CheckShowRVS(cardCode);
                    PreparePossibleActions(route, sender);
                }
            }
            finally
            {
                _PropsTabViewer.LockUpdateJournal(false);
                _PropsTabViewer.ResumeLayout();
                _LockUpdateProps--;
            }
        }

        /// <summary>
        /// Called only when a document is shown; the base reports no actions prepared.
        /// </summary>
        protected virtual bool PreparePossibleActions(RTFDocRoute route, MailAddrType sender)
        {
            return false;
        }

        protected virtual void PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
        }

        /// <summary>
        /// Re-reads the current row from the server by CODE, using the row's IDORG or the current
        /// firm, the user, the registry type and the navigation conditions. Archived rows are left
        /// alone. If the server returns no row, the current row is deleted from the view; otherwise
        /// every writable column that both tables share is overwritten. Re-fetching needs a
        /// non-null CODE.
        /// </summary>
        protected virtual void RefreshCurRecord(bool updateProps = true)
        {
            if (BSDocs.Current == null)
                return;
            var curRow = ((DataRowView)(BSDocs.Current)).Row;
            if (curRow.Table.Columns.Contains("ISARCHIVE") &&
                (!curRow.IsNull("ISARCHIVE")) && Convert.ToInt16(curRow["ISARCHIVE"]) == 1)
                return;

            var galsarixDT = MELVILIAEnvironment.GetObject<IDFDocsV2>().GetGalsaRixSingleDoc(Convert.ToInt64(curRow["CODE"]),
                                                                                        curRow.Table.Columns.Contains("IDORG")
                                                                                            ? Convert.ToInt64(curRow["IDORG"])
                                                                                            : Client.Globals.CurrentFirm,
                                                                                        Client.Globals.UserID,
                                                                                        _Cfg.RstType, new ConditionsCollection(PrmsControl.Conditions)).DS.Tables["GALSARIX"];

            if (galsarixDT == null)
                return;

            if (galsarixDT.Rows.Count == 0)
                ((DataRowView)(BSDocs.Current)).Delete();
            else
            {
                DataRow rowFromDB = galsarixDT.Rows[0];
                curRow.BeginEdit();

                for (int i = 0; i < curRow.Table.Columns.Count; i++)
                {
                    if (!curRow.Table.Columns[i].ReadOnly && galsarixDT.Columns.Contains(curRow.Table.Columns[i].ColumnName))
                    {
                        // Read-only columns and columns missing from the server table keep their
                        // old values.
                        curRow[curRow.Table.Columns[i]] = rowFromDB[curRow.Table.Columns[i].ColumnName];
                    }
                }
                curRow.EndEdit();

                if (UGDocs.ActiveRow != null)
                {
                    // InitializeRow is re-run by hand so row formatting reflects the copied
                    // values.
                    UGDocs_InitializeRow(UGDocs, new InitializeRowEventArgs(UGDocs.ActiveRow, false));
                }
            }

            if (updateProps)
                UpdatePropsPanel();
        }

        protected DateTime GetFilterPerDate()
        {
            return PrmsControl.PerDate;
        }
        protected RTFDocRoute FilterRouteSelected()
        {
            return PrmsControl.Route;
        }
        #endregion

        protected virtual void UGDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
        }

        protected virtual void UGDocs_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Centres the empty-grid label; for example, an 800x600 grid with a 200x40 label places it
        /// at (300, 280).
        /// </summary>
        void UGDocs_Resize(object sender, EventArgs e)
        {
            int left = (UGDocs.ClientSize.Width - LabelNoDocuments.Width) / 2;
            int top = (UGDocs.ClientSize.Height - LabelNoDocuments.Height) / 2;
            LabelNoDocuments.Location = new Point(left, top);
        }

        private void cbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LockRefresh > 0)
                return;
            ShowDocs();
        }

        private void cbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LockRefresh > 0)
                return;
            ShowDocs();
        }

        protected virtual void UGDocs_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #region ITabUserControl Members


        /// <summary>
        /// The base registry reports NaklIn, which also enables the limit banner.
        /// </summary>
        public virtual SubSystems GetSubSystem()
        {
            return SubSystems.NaklIn;
        }

        public virtual PopupEnabledResult PopUpOn(UltraTree ctrl)
        {
            return PopupEnabledResult.No;
        }

        /// <summary>
        /// A context menu is offered only for this registry's own grid.
        /// </summary>
        public virtual PopupEnabledResult PopUpOn(UltraGrid ctrl)
        {
            if (ctrl == UGDocs)
                return PopupEnabledResult.Add;
            return PopupEnabledResult.No;
        }

        public virtual PopupEnabledResult PopUpOn(Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle ctrl)
        {
            return PopupEnabledResult.No;
        }

        /// <summary>
        /// Init reads these settings to decide which document routes the navigation panel allows.
        /// </summary>
        public virtual SubSystemSettingsCollection AccessSettings
        {
            get;
            set;
        }

        #endregion

        #region Log helper
        /// <summary>
        /// For a positive card code, logs a ChangesInDoc event with the period name, character
        /// code, form name and creation date. When the card is a packet parent, it logs the same
        /// line for every child with a positive code. Cards with no data are skipped without an
        /// entry.
        /// </summary>
        protected virtual void LogDelDocEvent(long cardCode)
        {
            if (cardCode > 0)
            {
                var cardCodeData = ZvitInterface.ObjHelper.GetReps.GetCardData(cardCode);
                if (cardCodeData != null && cardCodeData.Count > 0)
                    Client.Globals.CurrentEvent(LogEnum.ChangesInDoc, ZvitInterface.PeriodInfo.GetPeriodAnsiName(cardCodeData[0].PERDATE, (ZvitInterface.EPeriodType)cardCodeData[0].PERTYPE, true) + "  " +
                        cardCodeData[0].CHARCODE +
                        "  " + cardCodeData[0].FORMNAME + " від " + cardCodeData[0].CRTDATE.ToString("dd.MM.yyyy"));
                var getRepIface = MELVILIAEnvironment.GetObject<IReps>();
                if (getRepIface.CheckParentIsPacketDoc(cardCode))
                {
                    // The child table is disposed when the loop ends.
                    using (var tbl = getRepIface.GetCardCodesByIdParent(cardCode)) // дети
                    {
                        if (tbl != null && tbl.Rows.Count > 0)
                        {
                            foreach (DataRow row in tbl.Rows)
                            {
                                if (row["CODE"] != null && row["CODE"] != DBNull.Value)
                                {
                                    var code = Convert.ToInt64(row["CODE"]);
                                    if (code > 0)
                                    {
                                        var cdd = ZvitInterface.ObjHelper.GetReps.GetCardData(code);
                                        if (cdd != null && cdd.Count > 0)
                                            Client.Globals.CurrentEvent(LogEnum.ChangesInDoc, ZvitInterface.PeriodInfo.GetPeriodAnsiName(cdd[0].PERDATE, (ZvitInterface.EPeriodType)cdd[0].PERTYPE, true) + "  " +
                                                cdd[0].CHARCODE +
                                                "  " + cdd[0].FORMNAME + " від " + cdd[0].CRTDATE.ToString("dd.MM.yyyy"));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
