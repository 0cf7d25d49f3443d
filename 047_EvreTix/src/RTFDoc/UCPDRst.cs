/*
 * Hosts a document register as a tab: a tree of document parts (tvParts) drives a grid of document
 * rows (ugRst), and a properties panel shows the current document. The host calls SetParams,
 * RefreshView, TabChanging and the close queries. RefreshView rebuilds the navigation params,
 * re-reads signing settings and calls PerformFilterStage1, which refills the part tree and hands
 * on to PerformFilterStage2. The _lockReloadGrid counter keeps refreshes from re-entering while
 * the tree and grid are rebuilt. ActualizeButtons sets the main window's menu items from the
 * user's rights and from whether the grid has rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using MELVILIA.Config;

using ZvitClientInterface;

using static ZvitData.RTFDocDS;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface;
using ZvitInterface.RTFDoc;

using static ZvitShared.Resource.RTFDocRes;
using Infragistics.Win.UltraWinTree;
using ZvitInterface.Adm;

namespace EvreTix.RTFDoc
{
    public partial class UCPDRst: UserControl, IRTFGalsaRix, ITabUserControl, ITabUserControl4, ITabUserControl2, ITabPropsDocEditAdapter, ITabUserClose
    {
        #region variables
        protected bool _FirstRefresh = true;
        protected GalsaRixHandlerParams _params;
        /// <summary>
        /// Re-entrancy counter: RefreshView returns while it is non-zero, and
        /// PerformFilterStage1(true) does too; each pass raises it and lowers it in a finally
        /// block.
        /// </summary>
        protected int _lockReloadGrid;
        protected int _lockFilterStage3;
        protected PDRstNavParams _InNavParams;
        protected PDRstNavParams _OutNavParams;
        protected RDRSTCNTDataTable _InCntTable;
        protected RDRSTCNTDataTable _OutCntTable;
        protected RDRSTCNTDataTable _RecycleCntTable;
        IPropsTabViewer _PropsTabViewer;
        protected RTFDocPart _RtfPartMode;
        protected ZDocumentImplData _CurDocData;
        private long _CurrCardCode = -1;
        /// <summary>
        /// Emptied at the end of every RefreshView, while the reload lock is still held.
        /// </summary>
        private List<int> processedDocs = new List<int>();
        private MultiFilterCoveringNavItem _MultiCoveringItem = new MultiFilterCoveringNavItem();
        protected SignInfo [] _SignQueue;
        protected bool _BlinkStageOn;
        protected bool _CurFilterBtn;
        protected DocSendStt _NewPositionDocSendStt = (DocSendStt)Int16.MaxValue;
        protected NaklSendDpaStatus? _NewPositionNaklSendDpaStt = null;
        protected DocStatus? _NewPositionDocStatus = null;
        /// <summary>
        /// SetSelectParam sets this to Out when automatic processing is requested.
        /// </summary>
        protected RTFDocRoute _NewPositionDocRoute = RTFDocRoute.None;
        protected long? _NewPositionCardCode = null;
        protected bool _NeedToResetBlinkStates = false;
        protected int _LockTabChanged;
        protected bool _CanSetPropDocData = true;
        protected List<int> _GlobalDocTypeToReturnList = null;
        protected EventHandler _SelEvent = null;
        protected ZvitClientInterface.GridController _gridController;
        private RecycleNavParams _RecycleNavParams;

        private Infragistics.Win.IUIElementDrawFilter _ExistingToolbarDrawFilter;

        /// <summary>
        /// Cached so the bitmap is loaded from resources once and the same instance is added to
        /// every tree node.
        /// </summary>
        private Bitmap _EmptyBitmap = null;
        private Bitmap _MarkBitmap = null;
		protected Bitmap EMPTY16x161_BMP
		{
			get
			{
				if (_EmptyBitmap == null)
				{
					_EmptyBitmap = Properties.Resources.empty16x161;
				}

				return _EmptyBitmap;
			}
		}
		protected Bitmap MARK_BMP
		{
			get
			{
				if (_MarkBitmap == null)
				{
					_MarkBitmap = Properties.Resources.urmark;
				}

				return _MarkBitmap;
			}
		}

        /// <summary>
        /// When true, UpdateMenu and ActualizeButtons return at once and leave the main window's
        /// menu as it is.
        /// </summary>
        protected bool _IsAutoProc = false;

		/// <summary>
		/// Read once, when the instance is built; later changes to ExportERP.Available are not seen
		/// here.
		/// </summary>
		protected bool _ERPAvailable = ExportERP.Available;


        private bool _RstClosed = false;

        /// <summary>
        /// Fallback key for PerformFilterStage1 when the tree has no selected node to restore.
        /// </summary>
        private string keyToSelect;
        private bool _NotUseFilterationByGrid;
		#endregion

		#region properties	
        List<PrimaryDocsFilterCondition> _FilterConditionList;

        int _RowBeforeDelSet; int _RowAfterDelSet;
        long _CardCodeADS = 0;  long _CardCodeBDS = 0;
		
        string _FilterStates = null;
        bool _FilterStateEnabed = false;
        /// <summary>
        /// Cache for the AccessSettings getter; it is valid only for the firm stored in _IdOrg.
        /// </summary>
        protected ZvitInterface.Adm.SubSystemSettingsCollection _AccessSettings = null;
        /// <summary>
        /// Consumed once: the close queries reset it to false when they refuse, so the next close
        /// attempt goes through.
        /// </summary>
        bool _CancelClosing = false;
		private bool _SimplifiedSigningModel = false;

        /// <summary>
        /// Default message for select mode; SetSelectParam replaces it only with a non-empty text.
        /// </summary>
        protected string _ActionTextInSelMode = "в режимі вибору документа операції не доступні";

        #endregion

        #region controls
        protected Infragistics.Win.UltraWinGrid.UltraGrid ugRst;
        protected System.Windows.Forms.BindingSource bsRst;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel lbDocTypes;
        private System.Windows.Forms.Splitter splitter1;
        protected Infragistics.Win.UltraWinTree.UltraTree tvStt;
        protected Infragistics.Win.UltraWinListView.UltraListView lvParts;
        private System.Windows.Forms.Panel panelOper;
        private System.Windows.Forms.Splitter propsSplitter;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Timer timerBlinkNew;
        protected Infragistics.Win.UltraWinGrid.UltraGrid ugOpWaitRst;
        protected System.Windows.Forms.BindingSource bSOpWaitRst;
        protected Infragistics.Win.UltraWinTree.UltraTree tvParts;
        private System.Windows.Forms.BindingSource rDRSTDataTableBindingSource;
        #endregion

        #region constructors
        /// <summary>
        /// Firm id for the cached _AccessSettings.
        /// </summary>
        long _IdOrg = 0;
        public UCPDRst()
        {
            // The designer has to create the grids and trees before the grid controller and the
            // binding below can use them.
            InitializeComponent();

            // The grid controller gets this fixed list of column keys from ugRst.
            _gridController = new GridController(ugRst,
                new string[] {"DOCDATE", "NUM", "DOCNAME", "PEDRPOU", "PNAME", "DOCSUM",
				"MODUSERNAME", "SUMWITHOUTPDV", "SUMPDV", "CODENDS", "NNSTAN", "STAN", "DPARNN", "LASTSNDTIME", "DPADATE", "OSSKL"});

            // An empty RDRSTDataTable is bound first, so the grid has a typed source before any
            // rows are loaded.
            bsRst.DataSource = new RDRSTDataTable();

            ugRst.DataSource = bsRst;
            ugRst.BeforeRowFilterChanged += new BeforeRowFilterChangedEventHandler(ugRst_BeforeRowFilterChanged);
            ugRst.CellDataError += new CellDataErrorEventHandler(ugRst_CellDataError);
            _FilterConditionList = new List<PrimaryDocsFilterCondition>();
            ugRst.AfterRowRegionScroll += ugRst_AfterRowRegionScroll;
            ugRst.DisplayLayout.GroupByBox.Hidden = true;

            GridController.SetActiveFilterOperation(false, false);

            _CurFilterBtn = false;
        }
        public bool TabChanging()
        {
            // The grid's filter state is saved as XML when the tab is left; SetParams later
            // prefers this saved value over the one in its params.
            _FilterStates = _gridController.GetXMLFilterConfig();
            return true;
        }
        public string CustomCaption { get; set ; }

        public void UpdateMenu()
        {
            // Menu items are left untouched in automatic processing.
            if (_IsAutoProc)
                return;
            ToolBase isSelectToolbase = Client.Globals.MainWindow.GetMenuItemByName("select");
            if (isSelectToolbase != null)
            {
                isSelectToolbase.SharedProps.Visible = false;
            }


            // In secondary interop mode the buttons are refreshed and the selection handler is
            // called with null arguments, so that handler has to accept a null sender and null
            // event args.
            if (Client.Globals.InteropMode == PrgInteropMode.Secondary)
            {
                ActualizeButtons();
                ugRst_AfterSelectChange(null, null);
            }
        }
        private void ugRst_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
        {
            // Extra info is asked for only when the grid is bound through a BindingSource whose
            // source is an RDRSTDataTable; any other binding is ignored.
            if (ugRst.DataSource != null && (ugRst.DataSource as BindingSource).DataSource is RDRSTDataTable)
                GetAdditionalInfo((ugRst.DataSource as BindingSource).DataSource as RDRSTDataTable);
        }

        private void ugRst_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // A value the cell rejects is thrown away and the cell goes back to its value before
            // the edit.
            e.RestoreOriginalValue = true;

        }

        /// <summary>
        /// запуск із розділу Первинних документів форми Документи
        /// </summary>
        /// <param name="runTp"></param>
        public UCPDRst(RstRunType runTp): this()
        {
            // This() has already run, so the grid and binding are ready; _params stays null until
            // SetParams.
            _params = null;
            if (runTp == RstRunType.PrimaryDoc)
            {
                _RtfPartMode = RTFDocPart.Primary;
            }
            else
            {
                _RtfPartMode = RTFDocPart.Secondary;

                // Only the secondary register gets the selection draw filter.
                ugRst.DrawFilter = new GridSelectionDrawFilter();
            }


            // The navigation params must exist before RefreshView, which rebuilds them.
            InitNavParams();

            if (_RtfPartMode == RTFDocPart.Primary)
                lbDocTypes.Text = PctType;


            _SignQueue = DocSignHelper.CreateSignQueueList ( Client.Globals.CurrentFirm , ZFormPartSubSys.OutTC);


            // The properties panel is created inside panelOper and uses this control as its edit
            // adapter.
            _PropsTabViewer = new UCPropsTab(
            null,
            propsSplitter,
            (ITabPropsDocEditAdapter)this) { Dock = DockStyle.Fill, Parent = panelOper };
            _PropsTabViewer.Action += new EventHandler<DocPropsActionEventArgs>(_PropsTabViewer_Action);
            _PropsTabViewer.EndContentBuild += new EventHandler<BuildContentEventArgs>(_PropsTabViewer_EndContentBuild);
            _PropsTabViewer.DisableIfHasNoData = true;
            _PropsTabViewer.SaveShowingTabSate = true;

            _PropsTabViewer.DoNotShowCheckStateProp = false;
            _PropsTabViewer.DoNotShowSendTerm = true;
            _PropsTabViewer.CheckUreadRDCardOp = true;
            (_PropsTabViewer as UCPropsTab).BringToFront();

            if (Client.Globals.InteropMode == PrgInteropMode.Secondary)
            {
                (_PropsTabViewer as UCPropsTab).Visible = false;
            }

            // Blinking starts only after the panel and the navigation params have been built.
            timerBlinkNew.Start();
        }
        #endregion

        #region IRTFGalsaRix Members

        public void SetSelectParam(List<int> docTypeListFilter, EventHandler selEvent, bool isAutoProc, string actionText)
        {
            _GlobalDocTypeToReturnList = docTypeListFilter;
            _IsAutoProc = isAutoProc;

            if(!string.IsNullOrEmpty(actionText))
                _ActionTextInSelMode = actionText;

            if (isAutoProc)
            {
                // With _InNavParams null, RefreshView skips rebuilding incoming navigation in
                // automatic mode.
                _InNavParams = null;

                _NewPositionDocRoute = RTFDocRoute.Out;
            }
            _SelEvent = selEvent;
        }

        public List<int> GlobalDocTypeToReturnList
        {
            get
            {
                return _GlobalDocTypeToReturnList;
            }
        }

        public bool JournalAutoProc => false;

        public UserControl Create()
        {
            return this;
        }

        public void SetParams(GalsaRixHandlerParams prms)
        {
            // Filter_on runs when the params turn filtering on and either no state has been saved
            // yet or _FilterStateEnabed is set. The XML from the params is then used only if
            // nothing was saved before. It is applied to the grid only when filter_on ran here.
            // Example: on the first call with filtering on, _FilterStates is null, so filter_on
            // runs, the params' XML is stored and then applied. After TabChanging has saved a
            // state, and with _FilterStateEnabed false, nothing is run or applied.
            _params = prms;
            bool skipFilterRefresh = false;
            if (_params.FilterEnabled)
            {
                if(_FilterStates == null || _FilterStateEnabed)
                {
                    filter_on_Execute(null);
                    skipFilterRefresh = true;
                }
            }

            if (_params.FilterStateXMLConfig != null)
            {
                if (_FilterStates == null)
                    _FilterStates = _params.FilterStateXMLConfig;
                if(skipFilterRefresh)
                    _gridController.SetFilterAccordingToConfig(_FilterStates, false);
            }
        }

        public bool CloseQuery()
        {
            // The view is saved even when the close is then refused.
            _gridController.SaveView(false);
            if (_CancelClosing)
            {
                _CancelClosing = false;
                return false;
            }
            _RstClosed = true;
            return true;
        }

        public string Caption
        {
            get
            {
                // Always empty; the setter ignores its value.
                return string.Empty;
            }
            set
            {

            }
        }

        public SubSystemSettingsCollection AccessSettings
        {
            get
            {
                // The rights are cached per firm in _IdOrg, so switching the current firm makes
                // the next read load them again.
                if (_AccessSettings == null || _IdOrg != Client.Globals.CurrentFirm)
                {
                    _AccessSettings = ObjHelper.GetManageRolesData.GetSubSystemSettingsByUserId(Client.Globals.UserID, Client.Globals.CurrentFirm, 28673L);
                    _IdOrg = Client.Globals.CurrentFirm;
                }
                return _AccessSettings;
            }
            // Only RefreshView uses this, assigning null to force a fresh load on the next read.
            private set
            {
                _AccessSettings = value;
            }
        }


        public Byte[] FilterConfig
        {
            get
            {
                using (var stm = new MemoryStream(1000))
                {
                    // Each read takes the current grid filter, stores it in _FilterStates and
                    // returns it as UTF-8 bytes.
                    _FilterStates = _gridController.GetXMLFilterConfig();
                    return System.Text.Encoding.UTF8.GetBytes(_FilterStates);
                }
            }
        }

        public bool FilterEnabled
        {
            get
            {
                // Taken from the menu: reported as on only when the filter_on item exists and is
                // disabled.
                ToolBase tb = Client.Globals.MainWindow.GetMenuItemByName("filter_on");

                return (tb != null && tb.SharedProps.Enabled == false);
            }
        }

        public virtual void RefreshView()
        {
            // A nested call made while a refresh is in progress does nothing.
            if (_lockReloadGrid != 0)
                return;
            _lockReloadGrid++;
            try
            {
                // Clearing the cache makes the next IsUserAccessible check load fresh rights.
                AccessSettings = null;

                if (_InNavParams != null)
                    _InNavParams.Rebuild();
                if (_OutNavParams != null)
                    _OutNavParams.Rebuild();
                if (_RecycleNavParams != null)
                    _RecycleNavParams.Rebuild();
                var stt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ISignSettings)) as ISignSettings).GetSignInfoList(Client.Globals.CurrentFirm, ZFormPartSubSys.OutTC);
                // Simplified signing holds only when there is exactly one sign entry and it needs
                // no signature. Example: one NotNeedSign entry gives true; two entries, or one
                // that needs a signature, give false.
                _SimplifiedSigningModel = stt.Length == 1 && stt[0].SignState == DocSignState.NotNeedSign;
                // The current row's card code, or null with no current row, is passed on before
                // the document data is cleared and the tree is rebuilt.
                SaveNewDocPosition(CurRow?.CARDCODE);
                CurDocData = null;
                // False skips the lock check, because this method already holds the lock.
                PerformFilterStage1(false);

                if(_FirstRefresh)
                {
                    // The saved grid layout is loaded only after the first data load.
                    _gridController.LoadView();
                    _FirstRefresh = false;
                }
                processedDocs.Clear();
            }
            finally
            {
                _lockReloadGrid--;
            }

            // Import1DF is hidden unless in select mode.
            if (!SelectMode)
                RTFDocMenus.UpdateMenuStatusVisible(false, "import1DF");

            ActualizeButtons();
           

        }

        public CloseControlResult TryCloseControl(ref object userData)
        {
            // Same save-then-consume order as CloseQuery; in addition, the toolbar draw filter
            // saved by ActualizeButtons is put back.
            _gridController.SaveView(false);
            if (_CancelClosing)
            {
                _CancelClosing = false;
                return CloseControlResult.No;
            }

            ToolBase tb = Client.Globals.MainWindow.GetButtonToolByName("addpr");
            if (tb != null)
            {
                (tb.Owner as UltraToolbarsManager).DrawFilter = _ExistingToolbarDrawFilter;
            }
            _RstClosed = true;
            return CloseControlResult.Yes;
        }

        public bool CloseControlQueryUser(object userData)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Enable states mostly follow dataExists (the grid has rows) combined with the right
        /// checked for each item. A null lookup means the item is absent and is skipped.
        /// </summary>
        private void ActualizeButtons()
        {
            if (_IsAutoProc)
                return;
            var isInRecycle = CurStateFilter.InRecycle;
            bool dataExists = ugRst.Rows.Count > 0;

            bool editAllowed = IsUserAccessible(SettingsType.COC_WRITE);
            bool importAllowed = IsUserAccessible(SettingsType.FILEEXPORT_uda);
            bool delAllowed = IsUserAccessible(SettingsType.ED_DEL);
            bool isProfAllowed = IsUserAccessible(SettingsType.RST_ProsNDS);
            ToolBase tb;
            tb = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists;
            tb = Client.Globals.MainWindow.GetMenuItemByName("restore_from_trash");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists && isInRecycle;
            // The "restore_from_trash" item, when found, is hidden if the user lacks delete
            // rights.
            if (!delAllowed && tb != null)
                tb.SharedProps.Visible = false;
            tb = Client.Globals.MainWindow.GetMenuItemByName("edit");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists;
            tb = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists;
            tb = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists;

            tb = Client.Globals.MainWindow.GetMenuItemByName("select_all");
            if (tb != null)
                tb.SharedProps.Enabled = true;

            tb = Client.Globals.MainWindow.GetMenuItemByName("deselect");
            if (tb != null)
                tb.SharedProps.Enabled = true;

            tb = Client.Globals.MainWindow.GetMenuItemByName("page_nums_on_print");
            if (tb != null)
            {
                // Shown and enabled only with print rights.
                tb.SharedProps.Visible = tb.SharedProps.Enabled = IsUserAccessible(SettingsType.COC_Print_Op);
                // The handler is removed before it is added, so only one subscription is kept
                // and the page-number setting gets saved once on each click.
                if(tb is StateButtonTool)
                {
                    (tb as StateButtonTool).ToolClick -=UCPDRst_ToolClick;
                    (tb as StateButtonTool).ToolClick +=UCPDRst_ToolClick; 
                }
            }

            tb = Client.Globals.MainWindow.GetMenuItemByName("sendPrimary");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists;

            // tb here still refers to "sendPrimary".
            if (Client.Globals.InteropMode == PrgInteropMode.Secondary && !dataExists && tb != null)
            {
                tb.SharedProps.Visible = false;
            }

            tb = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists;

            tb = Client.Globals.MainWindow.GetMenuItemByName("exportAll");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists && editAllowed;

            tb = Client.Globals.MainWindow.GetMenuItemByName("export_ESV");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists;

            tb = Client.Globals.MainWindow.GetMenuItemByName("exportISPRO");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists;

            tb = Client.Globals.MainWindow.GetMenuItemByName("exportSAP");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists;

            tb = Client.Globals.MainWindow.GetMenuItemByName("importAll");
            if (tb != null)
                tb.SharedProps.Enabled = importAllowed;

            tb = Client.Globals.MainWindow.GetMenuItemByName("print");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists;

            tb = Client.Globals.MainWindow.GetMenuItemByName("print_doc");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists;

            tb = Client.Globals.MainWindow.GetMenuItemByName("save_crypt_doc");
            if (tb != null)
                tb.SharedProps.Enabled = dataExists && editAllowed;

            tb = Client.Globals.MainWindow.GetMenuItemByName("check_Nakl");
            if (tb != null)
            {
                tb.SharedProps.Enabled = dataExists && isProfAllowed;
                if (!isProfAllowed)
                    tb.SharedProps.Visible = false;
            }


            // This tb is used by the block below; the UpdateMenuStatusEnabled calls in between do
            // not change it.
            tb = Client.Globals.MainWindow.GetMenuItemByName("exportKVT1RTF");

            UpdateMenuStatusEnabled(false, "add_rec", "del_rec", "edit_rec", "move");
            bool pu1Allowed = IsUserAccessible(SettingsType.RST_Check1DF);

            UpdateMenuStatusEnabled(pu1Allowed, "check_doc");



            // The rest of this block, including refresh_sysfld and the save_crypt_doc button tool,
            // runs only when exportKVT1RTF exists.
            if (tb != null)
            {
                // Enabled2 turns false only when the active part's DocTypeCode is other than
                // 10101, 10100 or -1. With no active node, or a node without PartInfo, it stays
                // true.
                bool enabled2 = true;
                if (tvParts.ActiveNode != null)
                {
                    PartInfo pi = tvParts.ActiveNode.Tag as PartInfo;
                    if(pi != null && pi.DocTypeCode != 10101 && pi.DocTypeCode != 10100 && pi.DocTypeCode != -1)
                        enabled2 = false;
                }
                bool editAllowed2 = IsUserAccessible(SettingsType.COC_WRITE);
                tb.SharedProps.Visible = enabled2 && dataExists;
                tb.SharedProps.Enabled = enabled2 && dataExists;
                if (!editAllowed2)
                {
                    tb.SharedProps.Enabled = false;
                    tb.SharedProps.Visible = false;
                }
                tb = Client.Globals.MainWindow.GetMenuItemByName("refresh_sysfld");
                bool adminAllowed = IsUserAccessible(SettingsType.FILEEXPORT_uda);
                if (tb != null)
                {
                    tb.SharedProps.Visible = enabled2 && dataExists && adminAllowed;
                    tb.SharedProps.Enabled = enabled2 && dataExists && adminAllowed;
                }

                // Here save_crypt_doc follows the write right alone, without regard to dataExists.
                tb = Client.Globals.MainWindow.GetButtonToolByName("save_crypt_doc");
                if (tb != null)
                {
                    tb.SharedProps.Enabled = editAllowed2;
                    tb.SharedProps.Visible = editAllowed2;
                }
            }

            tb = Client.Globals.MainWindow.GetButtonToolByName("check_NDS");
            if (tb != null)
            {
                tb.SharedProps.Enabled = dataExists && isProfAllowed;
                tb.SharedProps.Visible = dataExists && isProfAllowed;
            }

            tb = Client.Globals.MainWindow.GetButtonToolByName("addpr");
            if (tb != null)
            {
                // The toolbar's own draw filter is saved once and never replaced by a
                // ToolSeparatorDrawFilter, so repeated calls keep the first one for
                // TryCloseControl to restore. A new separator filter is installed on each call.
                UltraToolbarsManager mng = tb.Owner as UltraToolbarsManager;
                if (_ExistingToolbarDrawFilter == null && !(mng.DrawFilter is ToolSeparatorDrawFilter))
                    _ExistingToolbarDrawFilter = mng.DrawFilter;
                mng.DrawFilter = new ToolSeparatorDrawFilter(Color.SlateGray);
            }

            tb = Client.Globals.MainWindow.GetButtonToolByName("sendAgain");
            if (tb != null)
            {
                // Only hides the button; when data exists its visibility is left as it was.
                if(dataExists == false)
                    tb.SharedProps.Visible = false;
            }
        }

        private void UCPDRst_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Saves the checked state of the page-number toggle for the current user.
            ObjHelper.GetUser.UpdatePrintPageNumsSettings(Client.Globals.UserID, (e.Tool as StateButtonTool).Checked);  
        }


        protected virtual void InitNavParams()
        {
            _InNavParams = new PDRstNavParams(RTFDocRoute.In, _RtfPartMode);
            _OutNavParams = new PDRstNavParams(RTFDocRoute.Out, _RtfPartMode);

            // The recycle params are built with the Out route.
            _RecycleNavParams = new RecycleNavParams(RTFDocRoute.Out, _RtfPartMode);

        }

        #region построение дерева, тыблиц по дереву
        protected virtual void PerformFilterStage1(bool checkForLock)
        {
            // Callers pass true to skip the rebuild during a reload; RefreshView passes false
            // because it holds the lock itself.
            if (checkForLock && _lockReloadGrid != 0)
                return;
            tvParts.SuspendLayout();
            tvParts.BeginUpdate();
            // The selected key is taken before the nodes are cleared. Nodes are keyed by
            // DocTypeCode text, so the same part can be found again after the rebuild.
            string isSelected = tvParts.SelectedNodes.Count > 0 ? tvParts.SelectedNodes[0].Key : null;
            if(isSelected == null)
                isSelected = keyToSelect;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                _lockReloadGrid++;
                // The lock is raised before the nodes are cleared, so events raised by the tree
                // while it is refilled see a reload in progress.
                tvParts.Nodes.Clear();

                foreach (PartInfo p in PDRstNavParams.GetParts(LoadPartCntTable(), _RtfPartMode))
                {
                    UltraTreeNode node = tvParts.Nodes.Add(p.DocTypeCode.ToString(), p.Name);
                    node.Tag = p;
                }

                // Every node gets the same empty bitmap, whatever its tag.
                foreach (UltraTreeNode n in tvParts.Nodes)
                {
					if (n.Tag == null)
					{
						n.LeftImages.Add(EMPTY16x161_BMP);
					}
                    else if (n.Tag is PartInfo)
                    {
                        n.LeftImages.Add(EMPTY16x161_BMP);
                    }
				}

                // The part and document type from the configuration item are selected only on the
                // first refresh with nothing to restore. _params must be set by then.
                if (isSelected == null && _FirstRefresh)
                {
                    foreach (UltraTreeNode n in tvParts.Nodes)
                    {
                        if (n.Tag != null && (n.Tag as PartInfo).Part == _params.RstConfigItem.RstPart
                            && (n.Tag as PartInfo).DocTypeCode == _params.RstConfigItem.DocTypeCode)
                        {
                            tvParts.SelectedNodes.Clear();
                            n.Selected = true;
                            tvParts.ActiveNode = n;
                            break;
                        }
                    }
                }



                // Example: if "10101" was selected and the new tree still has that key, it is
                // selected again; if the key is gone, IndexOf gives -1 and the first-node fallback
                // below applies.
                if (isSelected != null)
                {
                    int nodeindex = tvParts.Nodes.IndexOf(isSelected);
                    if (nodeindex >= 0)
                    {
                        tvParts.SelectedNodes.Clear();
                        tvParts.Nodes[nodeindex].Selected = true;
                        tvParts.ActiveNode = tvParts.Nodes[nodeindex];
                    }
                }

                if (tvParts.SelectedNodes.Count == 0)
                {
                    tvParts.SelectedNodes.AddRange(new UltraTreeNode[] { tvParts.Nodes[0] }, true);
                    tvParts.ActiveNode = tvParts.Nodes[0];
                }
            }

            finally
            {
                // Layout and painting resume, and the lock and cursor are reset, even if building
                // the tree throws.
                tvParts.ResumeLayout();
                tvParts.EndUpdate();
                _lockReloadGrid--;
                this.Cursor = Cursors.Default;
            }
            // Called after the finally block, so this method's own lock is already released;
            // during a RefreshView the outer lock is still held.
            PerformFilterStage2(false);
        }


		#endregion
	}
}
