using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EvreTix;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData.V2;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.Helpers;

namespace ZvitDocFlowGUI.Rst
{
    /// <summary>
    /// The monitor of the documents' states (the piece the first commit lacks): its controls, its state, its start and its
    /// tab members. Three views side by side with their filter trees: by operation (route, exchange, document kind), by
    /// partner (a page of PAGE_SIZE partners in the document flow's priority) and by complaint; the current one's rows in
    /// its grid, the current document's properties in the panel.
    /// </summary>
    public partial class UCDFMon
    {
        // the partners a page of the partners' tree holds
        private const int PAGE_SIZE = 20;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bsCmplDocs;
        private System.Windows.Forms.BindingSource bsOperDocs;
        private System.Windows.Forms.BindingSource bsPtnDocs;
        private System.Windows.Forms.Panel pnlMainContainer;
        private System.Windows.Forms.Panel pnlProps;
        private System.Windows.Forms.Splitter splProps;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Splitter splitter4;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcFilter;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcGrids;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tpOper;
        private Infragistics.Win.UltraWinTree.UltraTree twCmpl;
        private Infragistics.Win.UltraWinTree.UltraTree twOperFilter;
        private Infragistics.Win.UltraWinTree.UltraTree twPtns;
        private Infragistics.Win.Misc.UltraPanel uPanelFind;
        private Infragistics.Win.Misc.UltraButton ubtnFind;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucePage;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCmpl;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugOperDocs;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPtnDocs;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.Misc.UltraPanel upOperNav;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSearchCriteria;
        private ZvitClientInterface.ZvitColorLabel zcl1;
        private ZvitClientInterface.ZvitColorPanel zcp;
        private ZvitClientInterface.ZvitColorPanel zcpTop;

        private int _CurPage;
        private int _PartnerPages;
        private string[] _PartnersPriority;
        private int _LockPageSwitching;
        private int _LockRefreshGrid;
        private int _LockUpdateProps;
        private bool _TreeSearchEnabled;
        private bool _FilterShown;
        // the operation to select at the next rebuild of the operations' tree
        private FilterOperData _OperData;
        // the document to put the operations' grid on at its next refresh (-1: none)
        private long _CurDocCode = -1;
        private ZDocumentImplData _CurPropsDoc;
        private List<SignInfo> _SignQueue;
        private SubSystemSettingsCollection _AccessSettings;
        // the route information's states' names by number (as the document flow's registers read them)
        private Dictionary<int, string> _RiStatusesNames;

        public UCDFMon()
        {
            InitializeComponent();
            _RiStatusesNames = MELVILIAEnvironment.GetObject<ZvitInterface.DocFlow.IDFDocParams>().GetRIStatusNames();
            _GridControllerOpers = new GridController(ugOperDocs);
            _GridControllerPtns = new GridController(ugPtnDocs);
            UCPropsTabProto props = new UCPropsTabProto(null, splProps, this);
            props.Parent = pnlProps;
            props.Dock = DockStyle.Fill;
            _PropsTabViewer = props;
            _PropsTabViewer.Action += PropsTabViewer_Action;
            _PropsTabViewer.EndContentBuild += PropsTabViewer_EndContentBuild;
            _PropsTabViewer.DocData = null;
        }

        /// <summary>Opens the monitor in a tab of the main window (the one already open, if any) and shows its data.</summary>
        public static void Run()
        {
            UCDFMon mon = null;
            foreach (UserControl uc in Globals.MainWindow.TabUserControls)
            {
                mon = uc as UCDFMon;
                if (mon != null)
                    break;
            }
            if (mon == null)
            {
                mon = new UCDFMon();
                Globals.MainWindow.LinkControl(mon);
            }
            Globals.MainWindow.ActivateControl(mon);
            mon.RefreshView();
        }

        /// <summary>The user's rights in the document flow's subsystem for the current firm.</summary>
        private SubSystemSettingsCollection AccessSettings
        {
            get
            {
                if (_AccessSettings == null)
                    _AccessSettings = ObjHelper.GetManageRolesData.GetSubSystemSettings(new Dictionary<SubSystemSettingsProperty, object>
                    {
                        { SubSystemSettingsProperty.UserID, Globals.UserID },
                        { SubSystemSettingsProperty.FirmID, Globals.CurrentFirm },
                        { SubSystemSettingsProperty.SubSystemID, (long)SubSystems.DocFlow }
                    });
                return _AccessSettings;
            }
        }

        /// <summary>The current row of the operations' or partners' grid (null in the complaints' view or with none).</summary>
        private DFDocsDS.GALSARIXRow CurRow
        {
            get
            {
                BindingSource bs = CurFilterView == FilterView.Oper ? bsOperDocs : CurFilterView == FilterView.Partner ? bsPtnDocs : null;
                return (bs?.Current as DataRowView)?.Row as DFDocsDS.GALSARIXRow;
            }
        }

        /// <summary>The properties panel shows the current document (none while several or none are selected).</summary>
        private void UpdatePropsPanel()
        {
            if (_LockUpdateProps != 0 || _PropsTabViewer == null)
                return;
            PDRstUtils.DocInfoList docs = GetDocInfoList();
            if (!GetCurDocRecInfo(out bool isCard, out long cardCode) || (docs != null && docs.Count > 1))
                cardCode = 0;
            _DisableProps = cardCode <= 0;
            _PrevDocPropUpdated = cardCode;
            SetCurPropsDoc(cardCode);
            _LockUpdateProps++;
            try
            {
                _PropsTabViewer.DocData = _CurPropsDoc;
            }
            finally
            {
                _LockUpdateProps--;
            }
        }

        /// <summary>The grids' filter row shown or hidden (the tool "filter_on").</summary>
        public void filter_on_Execute(ToolBase t)
        {
            _FilterShown = !_FilterShown;
            foreach (UltraGrid grid in new[] { ugOperDocs, ugPtnDocs, ugCmpl })
                grid.DisplayLayout.Override.FilterUIType = _FilterShown ? FilterUIType.FilterRow : FilterUIType.Default;
        }

        #region ITabUserControl

        public string Caption
        {
            get { return "Монітор статусів документів"; }
            set { }
        }

        public bool CloseQuery()
        {
            return true;
        }

        /// <summary>The current view's filter tree and its grid read again.</summary>
        public void RefreshView()
        {
            switch (CurFilterView)
            {
                case FilterView.Oper:
                    RefreshOperFilterView();
                    break;
                case FilterView.Partner:
                    RefreshPartnerFilterView();
                    break;
                case FilterView.Cmpl:
                    RefreshCmplFilterView();
                    break;
            }
            RefreshGrid();
        }

        public void UpdateMenu()
        {
        }

        public bool TabChanging()
        {
            return true;
        }

        #endregion

        #region IConditionalFullyUpdatingTab

        public bool NeedUpdate(RefreshEventKind eventKind)
        {
            return true;
        }

        public void RefreshRst(bool onlyLoadData)
        {
            RefreshView();
        }

        #endregion
    }
}
