/*
 * A document's properties panel: a tab strip whose pages show the document's operation journal,
 * one content tab per receipt, errors, linked documents, sides and appendices, and which folds
 * down to its tab strip. UpdateCardJournal is the main path: it reads the journal rows into
 * cardJournalDS, rebuilds the props and signers tabs, and passes each row to AddOpJrnItem between
 * BeginOpJrnUpdate and EndOpJrnUpdate. Those calls collect receipt rows in _ProtoData, which
 * exists only inside that bracket, and the closing call hands them to RebuildOpJrn, which turns
 * them into tabs. HideProps and ShowProps fold and open the panel, keeping its open height in
 * _PropsHeight, and tab clicks, Escape and the close tool drive them. LockUpdateJournal can block
 * the whole update while a caller holds the lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.Misc;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.Archive;
using ZvitInterface.Doc;
using ZvitInterface.RTFDoc;
using ZvitShared;
using System.Windows.Forms.VisualStyles;
using EvreTix.RTFDoc;
using ZvitClientInterface.Client;

namespace EvreTix.Doc.DocProps
{
    public partial class UCPropsTab : UserControl, IPropsTabViewer, IPropsTabCustomTab
    {
        /// <summary>
        /// Shown by ShowProps and hidden by HideProps along with the panel; may be null, in which
        /// case only the height changes.
        /// </summary>
        private Splitter _TabPropsSplitter;

        /// <summary>
        /// The document shown; when null, UpdateCardJournal strips every tab but the actions tab
        /// and returns false.
        /// </summary>
        private ZDocumentImplData _DocData = null;
        /// <summary>
        /// Height ShowProps uses in place of the saved height when _OpenedForLinkedDocs is set.
        /// </summary>
        protected const int OPENED_FOR_LINKED_DOCS_HEIGHT = 180;

        #region Interface members

        /// <summary>
        /// The blank image and MARK_BMP below are the two images tmBlink_Tick alternates on tabs of
        /// unread receipts; the tick compares images by reference, so these exact instances must be
        /// the ones put on the tabs.
        /// </summary>
        protected Bitmap EMPTY16x161_BMP = Resources.empty16x161;
        private Bitmap MARK_BMP = Resources.urmark;
        private Color _BodyBackColor = SystemColors.Window;
        private Color _HeaderBackColor = SystemColors.ButtonFace;

        /// <summary>
        /// Open height of PropsHost, saved by HideProps before folding and restored by ShowProps;
        /// the three-argument constructor starts it at 270.
        /// </summary>
        private int _PropsHeight;
        protected bool _PropsVisible;
        private ITabPropsDocEditAdapter _DocControlAdapter;
        /// <summary>
        /// Nesting count from LockUpdateJournal; while it is not zero UpdateCardJournal returns
        /// false at once, so two locks need two unlocks.
        /// </summary>
        private int _JUpdateLock = 0;
        private bool _DisableIfHasNoData;
        private bool _SaveShowingTabSate;
        private bool _DoNotShowCheckStateProp;
        private bool _DoNotShowSendTerm;
        private bool _CheckUreadRDCardOp;
        protected bool _LinkedDocsTabEnabled;
        /// <summary>
        /// Set when RebuildOpJrn first selects the linked documents tab, so later rebuilds leave
        /// the selection alone; ResetIsLinkedDocsFirstlyShown clears it so the next rebuild selects
        /// that tab again.
        /// </summary>
        protected bool _LinkedDocsTabIsFirstlyShown = false;
        protected bool _IsInProtoMode = false;

        private List<DocRoute> _DocRoutes;
        private IUCDocEdit OpenedDocEdit;
        /// <summary>
        /// If set, invoked at the end of UpdateCardJournal with the collected _ProtoData; when the
        /// handler sets Perfomed, the panel skips its own EndOpJrnUpdate and so its own
        /// RebuildOpJrn.
        /// </summary>
        private EventHandler<BuildContentEventArgs> _EndContentBuild;

        /// <summary>
        /// Callback stored by SetRefreshDelegate; a later call replaces the earlier one.
        /// </summary>
        private event Action RefreshDocument;

        /// <summary>
        /// This control seen as IPropsTabViewer, so the class can call its own explicitly
        /// implemented interface members.
        /// </summary>
        protected IPropsTabViewer InterfaceInstance
        {
            get { return this; }
        }

        protected DocJournalDS DocJrn
        {
            get { return cardJournalDS; }
        }

        /// <summary>
        /// Setting this also sets DisableTab; UpdateCardJournal disables the "actions" tab from it.
        /// </summary>
        public bool DisableActionTab
        {
            get { return _disableActionTab; }
            set
            {
                _disableActionTab = value;
                DisableTab = value;
            }
        }

        /// <summary>
        /// When true, UpdateCardJournal remembers "props" as the active tab key instead of the tab
        /// actually active.
        /// </summary>
        public bool DisableTab { get; set; }

        public bool AllItemsHaveRead { get; set; }

        public SubSystems SubSystem { get; set; }

        public bool PropsVisible
        {
            get { return _PropsVisible; }
        }

        /// <summary>
        /// Reads _DocData without a null check, so it needs a document; true for the FORSIGN and
        /// UNPREPARED send states.
        /// </summary>
        private bool ForSignOrPrepare
        {
            get { return _DocData.FDocSendStt == DocSendStt.FORSIGN || _DocData.FDocSendStt == DocSendStt.UNPREPARED; }
        }

        bool IPropsTabViewer.DisableIfHasNoData
        {
            get { return _DisableIfHasNoData; }
            set { _DisableIfHasNoData = value; }
        }

        bool IPropsTabViewer.SaveShowingTabSate
        {
            get { return _SaveShowingTabSate; }
            set { _SaveShowingTabSate = value; }
        }

        bool IPropsTabViewer.DoNotShowCheckStateProp
        {
            get { return _DoNotShowCheckStateProp; }
            set { _DoNotShowCheckStateProp = value; }
        }

        bool IPropsTabViewer.DoNotShowSendTerm
        {
            get { return _DoNotShowSendTerm; }
            set { _DoNotShowSendTerm = value; }
        }

        bool IPropsTabViewer.CheckUreadRDCardOp
        {
            get { return _CheckUreadRDCardOp; }
            set { _CheckUreadRDCardOp = value; }
        }

        public event PropsTabAppendixTabChangedDelegate AppendixTabChanged;

        /// <summary>
        /// When true, UpdateCardJournal and CheckCreateLinkedDocsTab make the linked documents tab,
        /// and RebuildOpJrn shows or hides it.
        /// </summary>
        public bool EnableLinkedDocsTab
        {
            get { return _LinkedDocsTabEnabled; }
            set { _LinkedDocsTabEnabled = value; }
        }

        public void ResetIsLinkedDocsFirstlyShown()
        {
            _LinkedDocsTabIsFirstlyShown = false;
        }

        public bool DisableCloseButtonForLinked { get; set; }

        /// <summary>
        /// Index of the tab last opened by a click; -1 after folding so that the next click on that
        /// same tab opens the panel again instead of closing it.
        /// </summary>
        private int _currTabIndex;

        private bool _AppendixTabEnabled = false;

        public bool EnableAppendixTab
        {
            get { return _AppendixTabEnabled; }
            set
            {
                _AppendixTabEnabled = value;
                // Besides the flag, shows or hides the add-attachment tool; UpdateCardJournal
                // further decides whether that tool is enabled.
                tbMgrProps.Tools["add_attachment"].SharedProps.Visible = value;
            }
        }

        #endregion

        private Dictionary<int, FormPartGroupItem> _FormPartGroupList;
        private Dictionary<int, UsersDS.UserDataTable> _UserTableList;
        /// <summary>
        /// Holds the CARDJOURNALOPER rows of the current document, cleared and refilled on each
        /// update, and the CARDSENDSTT names merged once in the three-argument constructor.
        /// </summary>
        private DocJournalDS cardJournalDS;
        private List<RtfAppendixe> _AppendixesArchiveDS;
        /// <summary>
        /// Appendices read by UpdateAppendixData; null when there is no document or the appendix
        /// tab is disabled.
        /// </summary>
        protected List<RtfAppendixe> _AppendixData = null;
        protected UCLinkedDocs _UCLinkedDocs;

        private System.ComponentModel.IContainer components;
        private UltraToolbarsManager tbMgrProps;
        private UltraPanel ultraPanel1;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Bottom;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraPanel ClientArea_Fill_Panel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer tmBlink;
        private UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.Panel tableLayout;
        private UltraFormattedLinkLabel lblState;
        private UltraFormattedLinkLabel lblAction;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        protected UltraTabControl tcProps;

        #region CreatingPropsTab

        public UCPropsTab()
        {
            // Only the three-argument constructor creates the journal dataset, the dictionaries
            // and the starting height, so a control made by this constructor alone has them null.
            this.InitializeComponent();
            SubSystem = SubSystems.DOCED | SubSystems.REALDOC;
            tbMgrProps.DrawFilter = new ColorToolbarDrawFilter(SystemColors.Control);
            tbMgrProps.ChangeImagesForToolBarOld();
            // Tools are given images by name through _customRes, where several tool keys share one
            // image.
            tbMgrProps.ChangeImagesForToolBar(_customRes);
            // Keeps lblAction's designer value as the starting content.
            _InitialContent = lblAction.Value.ToString();
            tcProps.CreationFilter = new TabCreationFilter(this);
        }

        /// <summary>
        /// Runs the default constructor first, then binds the document, the splitter and the
        /// adapter.
        /// </summary>
        public UCPropsTab(ZDocumentImplData docData, Splitter propsSplitter, ITabPropsDocEditAdapter iDocAdapter) : this()
        {
            _DocData = docData;

            _TabPropsSplitter = propsSplitter;

            _DocControlAdapter = iDocAdapter;

            // Each tick flips the image of every blinking tab, so the mark shows for 800 ms and
            // then the blank for 800 ms.
            tmBlink.Interval = 800;

            tcProps.DrawFilter = new TabDrawFilter();

            // The panel starts folded, with no tab selected or active and _PropsVisible false.
            tcProps.SelectedTab = null;
            tcProps.ActiveTab = null;
            _PropsVisible = false;
            _PropsHeight = 270;

            _FormPartGroupList = new Dictionary<int, FormPartGroupItem>();
            _UserTableList = new Dictionary<int, UsersDS.UserDataTable>();
            cardJournalDS = new DocJournalDS();
            // Send state names are merged once here; GetOperName looks operation names up in this
            // table.
            cardJournalDS.CARDSENDSTT.Merge(ObjHelper.GetReps.GetCardSttNames());

            lblAction.Appearance.BackColor = BodyBackColor;
            lblState.Appearance.BackColor = BodyBackColor;
            ultraLabel1.Appearance.BackColor = BodyBackColor;

            ultraPanel1.Appearance.BackColor = _HeaderBackColor;

            // Routes are read only when a document is given; the DocData setter does the same for
            // later documents.
            if (_DocData != null)
                _DocRoutes = ObjHelper.GetRTFs.GetDocRoutes(_DocData.FCardCode);
        }

        #endregion

        #region Open Linked for ed docs

        public System.DateTime? DtStart { get; set; }

        public System.DateTime? DtEnd { get; set; }


        private int LinkedDocsCount
        {
            get
            {
                // Zero until the linked documents control has been made.
                if (_UCLinkedDocs == null)
                    return 0;
                else
                    return _UCLinkedDocs.LinkedDocCount;
            }
        }

        #endregion

        #region CardJournal

        protected bool _OpenedForLinkedDocs;
        protected int _NormalOpenedTabsHeight;
        void IPropsTabViewer.ClearCardJournal()
        {
            // Unless the caller asked to keep the panel's state, the panel folds whenever the
            // journal is cleared.
            if (!InterfaceInstance.SaveShowingTabSate)
                HideProps(); // закрываем панель свойств при закрытии любого документа

            // delete props tabs from tab control
            var propsTabs = new List<UltraTab>();
            // Tabs are gathered first and removed in a second loop, because removing tabs while
            // enumerating the same collection would change it. Only tabs with row data and one of
            // the four kinds listed go, so the props tab, whose ItemData is null, stays.
            foreach (var tab in tcProps.Tabs)
            {
                var tabData = tab.Tag as ProtoTabData;
                if (tabData != null && tabData.ItemData != null)
                {
                    if (tabData.Kind == ProtoTabKind.PROTO || tabData.Kind == ProtoTabKind.SIGNS
                        || tabData.Kind == ProtoTabKind.ERRORS || tabData.Kind == ProtoTabKind.APPENDIXES)
                        propsTabs.Add(tab);
                }                
            }
            foreach (var tab in propsTabs)
            {
                tcProps.Tabs.Remove(tab);
            }
            // Clears any custom tab as well.
            InterfaceInstance.ClearCustomTab(null);
        }

        protected bool _LinkedDocsTabVisible = false;

        void IPropsTabViewer.LockUpdateJournal(bool doLock)
        {
            // No floor at zero: an unlock without a lock leaves a negative count, which also
            // blocks updates.
            if (doLock)
                _JUpdateLock++;
            else
                _JUpdateLock--;
        }

        bool IPropsTabViewer.UpdateCardJournal()
        {
            // A held lock makes the call a no-op that reports false.
            if (_JUpdateLock != 0)
                return false;
            tcProps.BeginUpdate();
            string selectedKey = null;
            // The selected key is kept only when the state is to be saved, the panel is open and a
            // tab is selected; it is restored after the rebuild.
            if (InterfaceInstance.SaveShowingTabSate && _PropsVisible && tcProps.SelectedTab != null)
                selectedKey = tcProps.SelectedTab.Key;
            long docId;
            int signCount;
            string curActiveTabKey;

            if (_DocData == null)
            {
                // With no document, every tab but "actions" is removed: the inner loop removes the
                // first other tab and restarts. With tabs props, actions and linkeddocs, props
                // goes, then linkeddocs, and actions is left. The loop stops at one tab, so when
                // there is no actions tab, one other tab remains.
                while (tcProps.Tabs.Count > 1)
                {
                    for (int i = 0; i < tcProps.Tabs.Count; i++)
                    {
                        if (tcProps.Tabs[i].Key != "actions")
                        {
                            tcProps.Tabs.RemoveAt(i);
                            break;
                        }
                    }
                }
                if (_PropsVisible) HideProps();
                tcProps.EndUpdate();

                // DisableIfHasNoData disables the whole control, not just the tabs; the next call
                // with a document enables it again.
                if (InterfaceInstance.DisableIfHasNoData)
                    Enabled = false;
                InterfaceInstance.ClearCardJournal();
                return false;
            }
            else if (!Enabled)
                Enabled = true;
            if (tcProps.Tabs.Exists("actions"))
                tcProps.Tabs["actions"].Enabled = !DisableActionTab;
            if (_DocData != null)
            {
                if (_LinkedDocsTabEnabled)
                {
                    if (_UCLinkedDocs == null)
                        CreateLinkedDocsTab();
                    _UCLinkedDocs.DocData = _DocData;
                }
            }

            cardJournalDS.CARDJOURNALOPER.Clear();
            docId = _DocData.FCardCode;
            // For part 1 of a contribution form that has a parent card, the journal of the parent
            // is read instead: a card whose IDPARENT is 500 reads journal 500.
            if (ContibutionFunc.IsContributionForm((long)_DocData.FormCode) && _DocData.FTmpl.FormPart == 1 && !_DocData.FCardData.IsIDPARENTNull() && _DocData.FCardData.IDPARENT > 0)
                docId = _DocData.FCardData.IDPARENT;


            // An archived document's journal comes from its archived XML, looked up by its own
            // card code rather than by docId; a null result adds no rows.
            if (_DocData != null && _DocData.IsArchivedDoc)
            {
                try
                {
                    IArchive archiveTools = MELVILIAEnvironment.GetObject<IArchive>();
                    DocJournalDS.CARDJOURNALOPERDataTable css = new DocJournalDS.CARDJOURNALOPERDataTable();
                    css = archiveTools.GetCardJournalOper(_DocData.XMLArchive, _DocData.FCardCode, true);
                    if (css != null)
                        cardJournalDS.CARDJOURNALOPER.Merge(css);
                }
                catch
                {
                }
            }
            else
            {
                // A live document's journal comes from the repository by docId.
                cardJournalDS.CARDJOURNALOPER.Merge(RepManagerObject.GetCardJournalWithoutDataLite(docId));
            }


            signCount = 0;

            if (cardJournalDS.CARDJOURNALOPER.Count == 0)
            {
                // With no journal rows, the main window's show/hide protocol menu item and toolbar
                // button are both unchecked and disabled.
                var menuItem = Globals.MainWindow.GetMenuItemByName("show_hide_protocol");
                var btn = (ButtonTool)Globals.MainWindow.GetButtonToolByName("show_hide_protocol");
                (menuItem as StateButtonTool).Checked = (btn as StateButtonTool).Checked = false;
                menuItem.SharedProps.Enabled = btn.SharedProps.Enabled = false;
            }

            // The key is captured before ClearCardJournal removes tabs, so the same tab can be
            // reselected after the rebuild.
            if (tcProps.ActiveTab != null)
                curActiveTabKey = DisableTab ? "props" : tcProps.ActiveTab.Key;
            else
                curActiveTabKey = null;
            
            // Opens the collecting bracket: rows passed to AddOpJrnItem inside it land in
            // _ProtoData, and the finally block closes it even if a step throws.
            InterfaceInstance.BeginOpJrnUpdate();
            try
            {
                // clear exist tabs of journal        
                InterfaceInstance.ClearCardJournal();

                // create Journal tabs
                // add Props tab
                InterfaceInstance.CheckCreatePropsTab();

                // fill props data (if op exists)
                InterfaceInstance.FillPropsTab(cardJournalDS.CARDJOURNALOPER, cardJournalDS.CARDSENDSTT);

                // create Journal signs tab
                InterfaceInstance.CheckCreateDocSignersTab();

                // Both flags are recomputed from the rows on each update.
                IsAlreadySignedByCounterparty = false;
                IsAlreadySignedByTheSender = false;

                // Turns true only once an AdmissionToEvaluate row has been seen, so a SIGN row
                // counts for the sender only when it comes after such a row in row order: rows
                // AdmissionToEvaluate then SIGN set the flag, SIGN then AdmissionToEvaluate do
                // not. Rows whose FILETYPE equals EXEC_SIGN - 40 are not passed to AddOpJrnItem.
                bool CanCreateDocSignAnalysisComponent = false;
                //заполнение вкладки подписантов
                foreach(DocJournalDS.CARDJOURNALOPERRow cjo in cardJournalDS.CARDJOURNALOPER)
                {
                    if (cjo.OPERTYPE == (decimal)SignAnalysis.AdmissionToEvaluate)
                        CanCreateDocSignAnalysisComponent = true;
                    if (!IsAlreadySignedByCounterparty && (Int32)cjo.OPERTYPE == (Int32)DocSendStt.REPLYSIGN)
                        IsAlreadySignedByCounterparty = true;
                    if (!IsAlreadySignedByTheSender && (Int32)cjo.OPERTYPE == (Int32)DocSendStt.SIGN && CanCreateDocSignAnalysisComponent)
                        IsAlreadySignedByTheSender = true;
                    // check if we need SIGN component?
                    if (cjo.IsFILETYPENull() || cjo.FILETYPE != (Int32)FileType.EXEC_SIGN - 40)
                      InterfaceInstance.AddOpJrnItem(cjo, cardJournalDS.CARDSENDSTT, ref signCount);
                }


                // update linked docs tab
                InterfaceInstance.CheckCreateLinkedDocsTab();
            }
            finally
            {
                // When the end-build handler reports that it performed the build, the collected
                // items are left to it and this panel does not rebuild its own tabs.
                bool peformedByAnotherTab = false;
                if (_EndContentBuild != null)
                {
                    BuildContentEventArgs eventArg = new BuildContentEventArgs(_ProtoData);
                    _EndContentBuild.Invoke(this, eventArg);
                    peformedByAnotherTab = eventArg.Perfomed;
                }
                if (!peformedByAnotherTab)
                    InterfaceInstance.EndOpJrnUpdate();
            }
            if (cardJournalDS.CARDJOURNALOPER.Count == 0 && !IsOpJrnEmpty)
            {
                InterfaceInstance.ClearOpJrn();
                return true;
            }

            // When the panel is open and its state is not saved, the tab active before the update
            // is reselected by key; if that tab is gone, the first tab is selected.
            if (_PropsVisible && !InterfaceInstance.SaveShowingTabSate)
            {
                UltraTab activeTab = null;
                if (!string.IsNullOrEmpty(curActiveTabKey))
                {
                    foreach (UltraTab utab in tcProps.Tabs)
                        if (utab.Key == curActiveTabKey)
                        {
                            activeTab = utab;
                            break;
                        }
                }

                if (activeTab == null && tcProps.Tabs.Count > 0)
                    activeTab = tcProps.Tabs[0];

                if (activeTab != null)
                {
                    tcProps.SelectedTab = activeTab;
                    activeTab.Active = true;
                }
            }
            // A saved selection is restored and the panel opened, except for the linked documents
            // tab, and not at all while that tab is shown.
            if (!String.IsNullOrEmpty(selectedKey) && selectedKey != LINKEDDOCS && !_LinkedDocsTabVisible)
            {
                foreach (UltraTab tab in tcProps.Tabs)
                {
                    if (tab.Key == selectedKey)
                    {
                        if (tcProps.Tabs.IndexOf(selectedKey) == -1)
                        {
                            //если томное было выделено, удалив его из журнала мы сделали некорректный таб
                            break;
                        }

                        tcProps.SelectedTab = tab;
                        tab.Active = true;
                        ShowProps();
                        break;
                    }
                }
            }
            tcProps.EndUpdate();

            // исходим из данных журнала
            if (!_DocData.IsArchivedDoc)
            {
                // The send state comes back from the repository as an integer and is parsed
                // through its number string, so 3 becomes the DocSendStt whose value is 3.
                // Archived documents keep their stored state.
                int i = RepManagerObject.GetDocSendStt(_DocData.FCardCode);
                _DocData.FDocSendStt = (DocSendStt)System.Enum.Parse(typeof(DocSendStt), i.ToString());
            }

            // The document view refreshes its send state and signature images from the rows just
            // read.
            _DocControlAdapter.RefreshDocSendStt();
            _DocControlAdapter.RefreshDocSignImages(cardJournalDS.CARDJOURNALOPER);

            // The errors tab is ensured after the journal tabs, so it follows them in the strip
            // when it is made here.
            InterfaceInstance.CheckCreateErrorsTab();

            // Adding an attachment is possible only with the appendix tab enabled, a document
            // present, an UNPREPARED send state and a template that is not a bank document.
            tbMgrProps.Tools["add_attachment"].SharedProps.Enabled = EnableAppendixTab && _DocData != null && _DocData.FDocSendStt == DocSendStt.UNPREPARED && !IsBankDoc;
            return true;
        }

        public bool IsAlreadySignedByCounterparty { get; set; }
        public bool IsAlreadySignedByTheSender { get; set; }

        void IPropsTabViewer.ClearOpJrn()
        {
        }

        private bool IsOpJrnEmpty => true;

        private int CurOpJrnStatus
        {
            get
            {
                tableLayout.Controls.Add(ultraLabel1);
                return -1;
            }
        }

        private bool IsBankDoc
        {
            get
            {
                // Decided from the first template's character code; needs _DocData to be set.
                RTFTemplate docTemplate = _DocData.GetRTFTemplate(0);
                return docTemplate != null && NaklFunction.IsBankDoc(docTemplate.Charcode);
            }
        }

        void IPropsTabViewer.BeginOpJrnUpdate()
        {
            // Only the outermost Begin creates the list and suspends drawing: with two Begins and
            // two Ends, the list is made once and RebuildOpJrn runs once, at the last End.
            if (_JrnUpdateCounter == 0)
            {
                _ProtoData = new List<ProtoItemData>();
                tcProps.BeginUpdate();
            }

            _JrnUpdateCounter++;
        }

        void IPropsTabViewer.EndOpJrnUpdate()
        {
            _JrnUpdateCounter--;
            // When the count reaches zero or below, the tabs are rebuilt, the count is reset to
            // zero and the list dropped, so a surplus End does not leave a negative count.
            if (_JrnUpdateCounter <= 0)
            {
                RebuildOpJrn();

                _JrnUpdateCounter = 0;
                _ProtoData = null;
                tcProps.EndUpdate();
            }
        }

        private int _JrnUpdateCounter = 0;
        protected List<ProtoItemData> _ProtoData;
        private bool _disableActionTab;
        private string _InitialContent;

        protected virtual void RebuildOpJrn()
        {
            // Blinking stops while tabs are rebuilt and restarts in the finally block, even when
            // the rebuild throws.
            tmBlink.Enabled = false;
            try
            {
                ProtoItemData[] protoItems = _ProtoData.ToArray();

                var activeKey = (_PropsVisible && !InterfaceInstance.SaveShowingTabSate) ? tcProps.ActiveTab.Key : String.Empty;
                // Sorted by date and then by row code, so two receipts with the same date keep
                // their journal order.
                Array.Sort(protoItems, ProtoItemDataCmp);

                // For tax invoice forms, only the latest receipt of each status is kept.
                if (_DocData != null && NaklFunction.IsNaklForm((long)_DocData.FormCode))
                    RegroupNaklKvt(ref protoItems);

                var timeShift = 1;
                MELVILIAEnvironment.GetObject<IReps>();
                DataTable tb = new DataTable()
                {
                    Columns =
                    {
                        {"OPERTYPE"}
                    }
                };
                
                foreach (ProtoItemData item in protoItems)
                {
                    var arr = tb.Select("OPERTYPE=" + (int)item.Status);
                    item.IsUReaded = arr != null && arr.Length > 0;

                    // Makes a content tab for the item unless a tab for its row code already
                    // exists, so rebuilding does not duplicate tabs.
                    CheckCreateProtoTab(timeShift, item);
                }
                if (_PropsVisible)
                {
                    // The previously active tab is reselected when it still exists; otherwise the
                    // first tab is selected.
                    if (!String.IsNullOrEmpty(activeKey) && tcProps.Tabs.IndexOf(activeKey) >= 0)
                    {
                        tcProps.SelectedTab = tcProps.Tabs[activeKey];
                        tcProps.ActiveTab = tcProps.Tabs[activeKey];

                    }
                    else if (tcProps.Tabs.Count > 0)
                    {
                        tcProps.SelectedTab = tcProps.Tabs[0];
                        tcProps.ActiveTab = tcProps.Tabs[0];

                        // The caption is set only on this fallback path, from the document's name.
                        var toolCaption = (tbMgrProps.Toolbars[0].Tools["caption"] as LabelTool);
                        // Captions longer than 170 characters are cut to the first 170 and get
                        // "..." appended; a 200-character name shows 170 characters plus the
                        // ellipsis.
                        if (_DocData != null) toolCaption.SharedProps.Caption = _DocData.FDocumentName.Length > 170
                                                                    ? _DocData.FDocumentName.Remove(170) + "..."
                                                                    : _DocData.FDocumentName;
                    }
                }
                if (_LinkedDocsTabEnabled)
                {
                    // The indexer needs the tab to exist; UpdateCardJournal makes it before this
                    // runs when the linked tab is enabled.
                    var tab = tcProps.Tabs[LINKEDDOCS];
                    tab.Visible = _LinkedDocsTabVisible;
                    if (_LinkedDocsTabVisible)
                    {
                        // With the close button disabled, the user cannot fold the panel while
                        // linked documents are shown.
                        if (DisableCloseButtonForLinked)
                        {
                            tbMgrProps.Tools["close"].SharedProps.Visible = false;

                            if (!_LinkedDocsTabIsFirstlyShown)
                                // если вкладка связанных документов еще не была открыта, нужно ее открыть
                                // но в следующие разы - не выделять ее!
                                // (иначе только ее и можно будет выделить и дальше редактировать)
                            {
                                tcProps.SelectedTab = tab;
                                tcProps.ActiveTab = tab;
                                _LinkedDocsTabIsFirstlyShown = true;
                            }
                        }
                        else
                        {
                            tbMgrProps.Tools["close"].SharedProps.Visible = true;    
                        }

                        
                    }
                    else
                    {
                        // When the hidden linked tab was active, the first tab takes over, and the
                        // linked document tools are hidden with it.
                        if (tcProps.ActiveTab == tab)
                        {
                            tcProps.SelectedTab = tcProps.Tabs[0];
                            tcProps.ActiveTab = tcProps.Tabs[0];
                        }
                        tbMgrProps.Tools["close"].SharedProps.Visible = true;
                        tbMgrProps.Tools[BTSHOWLINKED].SharedProps.Visible = false;
                        tbMgrProps.Tools[BTDEGROUP].SharedProps.Visible = false;
                        tbMgrProps.Tools[BTSETSTRUCT].SharedProps.Visible = false;
                        tbMgrProps.Tools[BTDELETESTRUCT].SharedProps.Visible = false;
                        tbMgrProps.Tools[EXCLUDE_CURRENT].SharedProps.Visible = false;
                    }
                }
            }
            finally
            {
                // The list is cleared and dropped here too, so after a rebuild AddOpJrnItem
                // ignores rows until the next BeginOpJrnUpdate.
                _ProtoData.Clear();
                _ProtoData = null;
                tmBlink.Enabled = true;
            }
        }
        #endregion
            #region The members the other pieces and the designer use
        /// <summary>
        /// Tab key of the linked documents tab; the other constants are keys of its toolbar tools,
        /// hidden when the tab is hidden.
        /// </summary>
        protected const string LINKEDDOCS = "linkeddocs";
        private const string BTSHOWLINKED = "btShowLinked";
        private const string BTDEGROUP = "btDegroup";
        private const string BTSETSTRUCT = "btSetStruct";
        private const string BTDELETESTRUCT = "btDeleteStruct";
        private const string EXCLUDE_CURRENT = "btExcludeCurrent";

        /// <summary>
        /// Maps tool keys to the image names used for them; add_attachment and add_rec share one
        /// image.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {
            { "add_attachment", "add_item" },
            { "add_rec", "add_item" },
            { "del_rec", "delete_item" },
            { "edit_rec", "edit_item" },
            { "export", "save" }
        };

        private Color _SubSystemColor;

        public IReps RepManagerObject
        {
            // Every call goes through ObjHelper.GetReps.
            get { return ObjHelper.GetReps; }
        }

        /// <summary>The document whose journal the panel shows; its routes are read with it.</summary>
        public ZDocumentImplData DocData
        {
            get { return _DocData; }
            set
            {
                _DocData = value;
                // A new document rereads its routes, and null clears them; the tabs are not
                // rebuilt here, which is left to UpdateCardJournal.
                _DocRoutes = value == null ? null : ObjHelper.GetRTFs.GetDocRoutes(value.FCardCode);
            }
        }

        /// <summary>The colour of the subsystem, drawn as the border of the tabs.</summary>
        public Color SubSystemColor
        {
            get { return _SubSystemColor; }
            set
            {
                _SubSystemColor = value;
                // The colour is stored and drawn as the tab control's border.
                tcProps.Appearance.BorderColor = value;
            }
        }

        public event EventHandler<DocPropsActionEventArgs> Action;

        /// <summary>Raised when the register's data changed under the panel (a receipt was read, a file decrypted).</summary>
        public event EventHandler RstDataUpdated;

        event EventHandler<EventArgs> IPropsTabViewer.RstDataUpdated
        {
            // Wraps the generic handler in a plain EventHandler; removal works because two
            // wrappers of the same handler have the same target and Invoke method and so compare
            // equal.
            add { RstDataUpdated += new EventHandler(value); }
            remove { RstDataUpdated -= new EventHandler(value); }
        }

        /// <summary>A border drawn around the panel's toolbar, where the panel sits on a white view.</summary>
        public bool DrawToolbarBorder
        {
            // Any border style other than None counts as drawn; setting true gives a solid border.
            get { return ultraPanel1.BorderStyle != UIElementBorderStyle.None; }
            set { ultraPanel1.BorderStyle = value ? UIElementBorderStyle.Solid : UIElementBorderStyle.None; }
        }

        /// <summary>What refreshes the document after an action of the panel.</summary>
        public void SetRefreshDelegate(Action callBack)
        {
            // Only one callback is kept.
            RefreshDocument = callBack;
        }

        public void SetTitle(string title)
        {
            (tbMgrProps.Toolbars[0].Tools["caption"] as LabelTool).SharedProps.Caption = title;
        }
        #endregion

        #region Showing and hiding the panel
        /// <summary>What opens and folds: the panel the views fill with the control (the splitter above it resizes it), else the control.</summary>
        private Control PropsHost
        {
            // When the control fills its parent, the parent is resized, so the splitter sits
            // against the parent; otherwise the control resizes itself.
            get { return Dock == DockStyle.Fill && Parent != null ? Parent : this; }
        }

        private void HideProps()
        {
            // An early return keeps a second call from overwriting the saved height with the
            // folded one.
            if (!_PropsVisible)
                return;
            // Only the tab strip stays visible.
            _PropsHeight = PropsHost.Height;
            // The folded height is the tab control's height minus its page height, leaving only
            // the strip: 300 minus a 260 page leaves 40.
            PropsHost.Height = tcProps.Height - tcProps.TabPageSize.Height;
            if (_TabPropsSplitter != null)
                _TabPropsSplitter.Visible = false;
            _PropsVisible = false;
            // Clearing the selection stops any tab from showing its page while folded.
            tcProps.SelectedTab = null;
            tcProps.ActiveTab = null;
        }

        private void ShowProps()
        {
            if (_PropsVisible)
                return;
            // Restores the saved height, or the fixed linked-documents height when
            // _OpenedForLinkedDocs is set.
            PropsHost.Height = _OpenedForLinkedDocs ? OPENED_FOR_LINKED_DOCS_HEIGHT : _PropsHeight;
            if (_TabPropsSplitter != null)
                _TabPropsSplitter.Visible = true;
            _PropsVisible = true;
        }

        private void tcProps_MouseClick(object sender, MouseEventArgs e)
        {
            // A second click on the open tab closes the panel; a click on another tab opens it.
            UIElement element = tcProps.UIElement.ElementFromPoint(e.Location);
            // Walks up from the element under the cursor until it finds a tab item; clicks outside
            // any tab, or on a disabled one, do nothing.
            while (element != null)
            {
                Infragistics.Win.UltraWinTabs.TabItemUIElement tabItemElement = element as Infragistics.Win.UltraWinTabs.TabItemUIElement;
                if (tabItemElement != null && element.Enabled)
                {
                    // A second click on the tab already open folds the panel and resets the index,
                    // so the next click on it opens the panel again.
                    if (tabItemElement.TabItem.Index == _currTabIndex && _PropsVisible)
                    {
                        HideProps();
                        _currTabIndex = -1;
                        return;
                    }
                    ShowProps();
                    _currTabIndex = tabItemElement.TabItem.Index;
                    tcProps.Tabs[_currTabIndex].Active = true;
                    tcProps.Tabs[_currTabIndex].Selected = true;
                    return;
                }
                element = element.Parent;
            }
        }

        private void tcProps_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            // The document view hears of the change first, then the class's own handler.
            if (_DocControlAdapter != null)
                _DocControlAdapter.ActiveTabChanged(sender, e);
            OnActiveTabChanged(e);
        }

        private void tcProps_SizeChanged(object sender, EventArgs e)
        {
            // The state area keeps half the width of the tab control.
            tableLayout.Width = tcProps.Width / 2;
        }

        private void tcProps_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape folds the panel only when it is open.
            if (e.KeyCode == Keys.Escape && _PropsVisible)
            {
                HideProps();
                _currTabIndex = -1;
            }
        }

        /// <summary>A tab of a receipt not read yet blinks until it is opened.</summary>
        private void tmBlink_Tick(object sender, EventArgs e)
        {
            // Only content tabs of unread receipts that are not active blink; the active tab keeps
            // its image.
            foreach (UltraTab tab in tcProps.Tabs)
            {
                ProtoTabData tabData = tab.Tag as ProtoTabData;
                // Toggles by comparing the image reference with MARK_BMP, so a tab showing any
                // other image switches to the mark.
                if (tabData != null && tabData.ItemData != null && !tabData.ItemData.IsUReaded && !tab.Active)
                    tab.Appearance.Image = tab.Appearance.Image == MARK_BMP ? EMPTY16x161_BMP : MARK_BMP;
            }
        }

        private void tbMgrProps_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "export":
                    ExportProps();
                    break;
                case "print":
                    PrintProps();
                    break;
                case "sign_check":
                    CheckSigns();
                    break;
                case "add_attachment":
                    AddAppendix();
                    break;
                case "close":
                    HideProps();
                    // Closing also resets the clicked tab index, so the next click on any tab
                    // opens the panel.
                    _currTabIndex = -1;
                    break;
                default:
                    // The other tools (the linked documents' and the appendices') act through the
                    // panel's owner.
                    if (Action != null)
                        Action(this, new DocPropsActionEventArgs(e.Tool.Key));
                    break;
            }
        }
        #endregion

        #region Journal, receipts and errors tabs
        /// <summary>Operations that came with a file (a receipt, a reply) get a tab each, once the update ends.</summary>
        void IPropsTabViewer.AddOpJrnItem(DocJournalDS.CARDJOURNALOPERRow card_journal_oper_row, DocJournalDS.CARDSENDSTTDataTable card_sendstt_table, ref int added_row)
        {
            DocJournalDS.CARDJOURNALOPERRow row = card_journal_oper_row;
            // Outside a Begin/End bracket _ProtoData is null and the row is ignored, as are rows
            // without a type, a date or a file name.
            if (_ProtoData == null || row.IsOPERTYPENull() || row.IsOPERDATENull() || row.IsFILENAMENull() || row.FILENAME.Length == 0)
                return;
            DocSendStt sendstt = (DocSendStt)Enum.Parse(typeof(DocSendStt), row.OPERTYPE.ToString());
            DateTime operdate = row.OPERDATE;
            string operName;
            // An operation the send states table does not name is not listed.
            if (!GetOperName(ref sendstt, ref operdate, card_sendstt_table, out operName))
                return;
            _ProtoData.Add(new ProtoItemData
            {
                RowCode = (long)row.CODE,
                Status = sendstt,
                Date = operdate,
                FileName = row.FILENAME,
                Text = operName,
                IdForm = _DocData == null ? 0 : _DocData.FormCode
            });
            // Counts only the rows actually added.
            added_row++;
        }

        /// <summary>The name the send states book (CARDSENDSTT) gives an operation; one it does not name is not listed.</summary>
        private static bool GetOperName(ref DocSendStt sendstt, ref DateTime operdate, DocJournalDS.CARDSENDSTTDataTable sendsttTable, out string operName)
        {
            // Returns the first non-empty name whose code equals the state; sendstt and operdate
            // are passed by reference but not changed here.
            operName = null;
            foreach (DocJournalDS.CARDSENDSTTRow row in sendsttTable)
            {
                if (row.CODE == (long)sendstt && !row.IsNAMENull() && row.NAME.Length > 0)
                {
                    operName = row.NAME;
                    return true;
                }
            }
            return false;
        }

        /// <summary>Receipts in the order of their operations.</summary>
        private static int ProtoItemDataCmp(ProtoItemData x, ProtoItemData y)
        {
            // Orders by date first, then by row code.
            int result = x.Date.CompareTo(y.Date);
            return result != 0 ? result : x.RowCode.CompareTo(y.RowCode);
        }

        /// <summary>
        /// The receipts of a tax invoice: the latest receipt of each kind is kept, the earlier ones
        /// of the same kind are dropped.
        /// </summary>
        private static void RegroupNaklKvt(ref ProtoItemData[] protoItems)
        {
            // GroupBy keeps the sorted order within each group, so Last is the latest receipt of
            // that status. Statuses A on day 1, B on day 2 and A on day 3 give A on day 3 and B on
            // day 2, which are then reordered by date to B and then A.
            protoItems = protoItems.GroupBy(item => item.Status).Select(group => group.Last()).OrderBy(item => item.Date).ThenBy(item => item.RowCode).ToArray();
        }

        /// <summary>Keeps one content tab per journal row.</summary>
        protected virtual void CheckCreateProtoTab(int key, ProtoItemData data)
        {
            // A tab whose row code matches is already there, so nothing is added.
            foreach (UltraTab tab in tcProps.Tabs)
            {
                ProtoTabData tabData = tab.Tag as ProtoTabData;
                if (tabData != null && tabData.ItemData != null && tabData.ItemData.RowCode == data.RowCode)
                    return;
            }
            // The key is a new GUID in "N" format, so content tabs never clash with fixed keys
            // such as "props"; the tab's text is the operation's name.
            UltraTab newTab = tcProps.Tabs.Add(Guid.NewGuid().ToString("N"), data.Text);
            newTab.Tag = new ProtoTabData { Kind = ProtoTabKind.Content, ItemData = data };
            newTab.Appearance.Image = EMPTY16x161_BMP;
            // The page's resize keeps its undocked content as wide as the page.
            newTab.TabPage.Resize += new EventHandler(ProtoTabPage_Resize);
        }

        /// <summary>The rich text box of a content tab, made when the tab has none yet.</summary>
        private void FindProtoTabComponents(UltraTab tab, out RichTextBox tb)
        {
            // Returns the first rich text box on the page; with none, a read-only, borderless one
            // is docked to fill the page. A null tab gives null.
            tb = null;
            if (tab == null)
                return;
            foreach (Control c in tab.TabPage.Controls)
            {
                tb = c as RichTextBox;
                if (tb != null)
                    return;
            }
            tb = new RichTextBox { BorderStyle = BorderStyle.None, ReadOnly = true, BackColor = BodyBackColor, Dock = DockStyle.Fill };
            tab.TabPage.Controls.Add(tb);
        }

        protected void FillContentTab(RichTextBox kvtRich, ProtoTabData tabData)
        {
            // Filling is done entirely by FillContentTab_Old.
            FillContentTab_Old(kvtRich, tabData);
        }

        private void ProtoTabPage_Resize(object sender, EventArgs e)
        {
            // The content keeps the page's width.
            foreach (Control c in ((Control)sender).Controls)
            {
                // Docked controls size themselves, so only undocked ones are widened, to the
                // page's client width.
                if (c.Dock == DockStyle.None)
                    c.Width = ((Control)sender).ClientSize.Width;
            }
        }

        /// <summary>The errors tab: its list view inside a white client panel, made when missing.</summary>
        protected virtual void FindErrorsTabComponents(out UltraTab tab, out Infragistics.Win.UltraWinListView.UltraListView lw, out UltraPanel pnlClient, out UltraPanel pnlBottom)
        {
            // All outputs start null; without an ErrorList tab, they all stay null.
            tab = null;
            lw = null;
            pnlClient = null;
            pnlBottom = null;
            foreach (UltraTab t in tcProps.Tabs)
            {
                ProtoTabData td = t.Tag as ProtoTabData;
                if (td != null && td.Kind == ProtoTabKind.ErrorList)
                {
                    tab = t;
                    break;
                }
            }
            if (tab == null)
                return;
            foreach (Control c in tab.TabPage.Controls)
            {
                pnlClient = c as UltraPanel;
                if (pnlClient != null)
                    break;
            }
            // The client panel, with padding of 8, and the list view inside it are created when
            // missing; the bottom panel is only looked up, never made.
            if (pnlClient == null)
            {
                pnlClient = new UltraPanel();
                pnlClient.Appearance.BackColor = BodyBackColor;
                pnlClient.ClientArea.Padding = new Padding(8);
                tab.TabPage.Controls.Add(pnlClient);
                pnlClient.Dock = DockStyle.Fill;
            }
            foreach (Control c in pnlClient.ClientArea.Controls)
            {
                if (pnlBottom == null) pnlBottom = c as UltraPanel;
                if (lw == null) lw = c as Infragistics.Win.UltraWinListView.UltraListView;
            }
            if (lw == null)
            {
                lw = new Infragistics.Win.UltraWinListView.UltraListView();
                lw.BorderStyle = UIElementBorderStyle.None;
                lw.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
                lw.ViewSettingsList.MultiColumn = false;
                pnlClient.ClientArea.Controls.Add(lw);
                lw.Dock = DockStyle.Fill;
            }
        }

        private void LWErrors_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
        {
            // An activated item carrying error info tells the document view which error was
            // chosen; items without it are ignored.
            MELVILIA.Report.Document.ErorrInfo ei = e.Item == null ? null : e.Item.Tag as MELVILIA.Report.Document.ErorrInfo;
            if (ei != null && _DocControlAdapter != null)
                _DocControlAdapter.SelecterErrorChanged(ei);
        }

        public Infragistics.Win.UltraWinListView.UltraListView FindErrorListView()
        {
            // Null when there is no errors tab yet.
            FindErrorsTabComponents(out UltraTab tab, out Infragistics.Win.UltraWinListView.UltraListView lw, out UltraPanel pnlClient, out UltraPanel pnlBottom);
            return lw;
        }

        public void CheckCreateErrorsTab()
        {
            // The tab is created only when no list view is found.
            if (FindErrorListView() == null)
                CreateErrorsTab();
        }

        /// <summary>The errors tab made again from the document's errors.</summary>
        public void RefreshErrorTab()
        {
            // The existing tab is removed only when EnableProtoErrorTab is false; CreateErrorsTab
            // is called either way.
            FindErrorsTabComponents(out UltraTab tab, out Infragistics.Win.UltraWinListView.UltraListView lw, out UltraPanel pnlClient, out UltraPanel pnlBottom);
            if (tab != null && !EnableProtoErrorTab)
                tcProps.Tabs.Remove(tab);
            CreateErrorsTab();
        }

        public void ShowErrorsTab()
        {
            FindErrorsTabComponents(out UltraTab tab, out Infragistics.Win.UltraWinListView.UltraListView lw, out UltraPanel pnlClient, out UltraPanel pnlBottom);
            // Does nothing without an errors tab; otherwise it activates the tab, records its
            // index for the click toggle and opens the panel.
            if (tab == null)
                return;
            tcProps.ActiveTab = tab;
            tab.Selected = true;
            _currTabIndex = tab.Index;
            ShowProps();
        }

        public void CheckCreatePropsTab()
        {
            // Any tab of kind Props counts as present, so the props tab is added only when no tab
            // of that kind exists.
            foreach (UltraTab tab in tcProps.Tabs)
            {
                ProtoTabData td = tab.Tag as ProtoTabData;
                if (td != null && td.Kind == ProtoTabKind.Props)
                    return;
            }
            // The fixed "props" key is what DisableTab makes UpdateCardJournal treat as active.
            UltraTab newTab = tcProps.Tabs.Add("props", "Властивості");
            newTab.Tag = new ProtoTabData { Kind = ProtoTabKind.Props, ItemData = null };
            newTab.Appearance.Image = EMPTY16x161_BMP;
        }

        /// <summary>The properties tab filled again from the journal already read.</summary>
        public void UpdatePropsTab()
        {
            // Reuses the rows from the last UpdateCardJournal without reading the journal again.
            if (_DocData == null)
                return;
            CheckCreatePropsTab();
            InterfaceInstance.FillPropsTab(cardJournalDS.CARDJOURNALOPER, cardJournalDS.CARDSENDSTT);
        }

        /// <summary>The tab of the sides of a two-sided document (its route), when it has one.</summary>
        public void CheckCreateSidesTab()
        {
            // Only documents with routes get the tab, and only once, checked by its "sides" key.
            if (_DocRoutes == null || _DocRoutes.Count == 0 || tcProps.Tabs.Exists("sides"))
                return;
            UltraTab tab = tcProps.Tabs.Add("sides", "Сторони");
            tab.Tag = new ProtoTabData { Kind = ProtoTabKind.Props, ItemData = null };
            tab.Appearance.Image = EMPTY16x161_BMP;
            ListBox list = new ListBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, BackColor = BodyBackColor };
            // Each route is added as a list item and shown by its string form.
            foreach (DocRoute route in _DocRoutes)
                list.Items.Add(route);
            tab.TabPage.Controls.Add(list);
        }

        public void CheckCreateLinkedDocsTab()
        {
            // Does nothing when the tab is disabled or there is no document; the tab counts as
            // visible only while the linked control reports at least one document.
            if (!_LinkedDocsTabEnabled || _DocData == null)
                return;
            if (_UCLinkedDocs == null)
                CreateLinkedDocsTab();
            _UCLinkedDocs.DocData = _DocData;
            _LinkedDocsTabVisible = LinkedDocsCount > 0;
        }

        private void CreateLinkedDocsTab()
        {
            // An existing tab is reused, and only the control is made new.
            UltraTab tab = FindLinkedDocsTab() ?? tcProps.Tabs.Add(LINKEDDOCS, "Пов'язані документи");
            tab.Appearance.Image = EMPTY16x161_BMP;
            _UCLinkedDocs = new UCLinkedDocs();
            _UCLinkedDocs.Dock = DockStyle.Fill;
            tab.TabPage.Controls.Add(_UCLinkedDocs);
        }

        private UltraTab FindLinkedDocsTab()
        {
            // Null when no tab has the linked documents key.
            return tcProps.Tabs.Exists(LINKEDDOCS) ? tcProps.Tabs[LINKEDDOCS] : null;
        }
        #endregion

        #region Appendices
        /// <summary>Reads the document's appendices again; true when there are any.</summary>
        public bool UpdateAppendixData()
        {
            // Without a document or with the tab disabled, the data is dropped and false returned,
            // and no event is raised.
            if (_DocData == null || !_AppendixTabEnabled)
            {
                _AppendixData = null;
                return false;
            }
            // Reads the appendices by card code and passes the new list to the AppendixTabChanged
            // subscribers.
            _AppendixData = MELVILIAEnvironment.GetObject<IAppendixRD>().GetAppendixesForDoc(_DocData.FCardCode).ToList();
            if (AppendixTabChanged != null)
                AppendixTabChanged(_AppendixData);
            return _AppendixData.Count > 0;
        }

        public int GetAppendixCount()
        {
            // Zero when the data has not been read.
            return _AppendixData == null ? 0 : _AppendixData.Count;
        }

        public void ShowAppendixTab()
        {
            // Does nothing more when no "appendix" tab exists after the check.
            CheckCreateAppendixTab();
            if (!tcProps.Tabs.Exists("appendix"))
                return;
            UltraTab tab = tcProps.Tabs["appendix"];
            tcProps.ActiveTab = tab;
            tab.Selected = true;
            _currTabIndex = tab.Index;
            ShowProps();
        }

        /// <summary>The appendix is added by the panel's owner, which knows the document's form.</summary>
        public void ShowAppendixForm()
        {
            AddAppendix();
        }

        private void AddAppendix()
        {
            // The owner adds the appendix through the Action event, and the list is then read
            // again so counts follow.
            if (Action != null)
                Action(this, new DocPropsActionEventArgs("add_attachment"));
            UpdateAppendixData();
        }

        /// <summary>For an appendix shown as a document: the panel keeps only its actions tab.</summary>
        public void ShowOnlyActionForDocAppendix()
        {
            // Tabs are hidden, not removed, so a later rebuild can show them again.
            for (int i = tcProps.Tabs.Count - 1; i >= 0; i--)
            {
                if (tcProps.Tabs[i].Key != "actions")
                    tcProps.Tabs[i].Visible = false;
            }
        }

        private void linkLabel_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // The link of an appendix names its code; it is exported for the user to open.
            e.OpenLink = false;
            if (_AppendixData == null)
                return;
            // The link reference is matched against each appendix code as a string; an unknown
            // code exports nothing.
            RtfAppendixe appendix = _AppendixData.FirstOrDefault(a => a.Code.ToString() == e.LinkRef);
            if (appendix != null)
                PDRstUtils.ExportAppendix(_DocData.IsArchivedDoc, appendix, _AppendixesArchiveDS);
        }
        #endregion
    }

}
