/*
 * Shows a journal of primary documents through three linked views: a list of document parts, a
 * tree of route and state filters with counts, and a grid of documents, plus a properties panel
 * for the current document. A refresh runs in stages. RefreshView rebuilds the incoming, outgoing
 * and recycle navigation sets, then calls PerformFilterStage1, which fills the parts list and
 * calls PerformFilterStage2, which recounts, rebuilds the tree and calls PerformFilterStage3. The
 * counter _lockReloadGrid is shared by these stages. While it is raised, RefreshView and any stage
 * called with checkForLock true return at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitData;
using static ZvitData.RTFDocDS;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared;
using ZvitShared.Resource;
namespace EvreTix.RTFDoc;

public partial class UCPDRst2 : UserControl, IRTFGalsaRix, ITabUserControl, ITabPropsDocEditAdapter, ITabUserClose
{
	protected GalsaRixHandlerParams _params;

	/// <summary>
	/// Nonzero while a refresh or stage rebuild is running; it is incremented and decremented in
	/// pairs inside try/finally blocks.
	/// </summary>
	protected int _lockReloadGrid;

	protected int _lockFilterStage3;

	/// <summary>
	/// Stays true until the first RefreshView finishes, so stages 1 and 2 see it as true during
	/// that first pass and take their initial part and tree node from _params.RstConfigItem.
	/// </summary>
	protected bool _FirstRefresh = true;

	protected PDRstNavParams2 _InNavParams;

	protected PDRstNavParams2 _OutNavParams;

	private RecycleNavParams2 _RecycleNavParams;

	protected RDRSTCNTDataTable _InCntTable;

	protected RDRSTCNTDataTable _OutCntTable;

	protected RDRSTCNTDataTable _RecycleCntTable;

	private IPropsTabViewer _PropsTabViewer;

	protected RTFDocPart _RtfPartMode;

	protected ZDocumentImplData _CurDocData;

	protected SignInfo[] _SignQueue;

	protected bool _BlinkStageOn;

	protected bool _CurFilterBtn;

	protected DocSendStt _NewPositionDocSendStt = (DocSendStt)32767;

	protected NaklSendDpaStatus? _NewPositionNaklSendDpaStt;

	protected DocStatus? _NewPositionDocStatus;

	protected RTFDocRoute _NewPositionDocRoute;

	protected long? _NewPositionCardCode;

	protected bool _NeedToResetBlinkStates;

	protected bool _CanSetPropDocData = true;

	protected int _LockTabChanged;

	protected List<int> _GlobalDocTypeToReturnList;

	protected EventHandler _SelEvent;

	protected GridController _gridController;

	protected bool _IsAutoProc;

	private List<PrimaryDocsFilterCondition> _FilterConditionList;

	private IContainer components;

	protected UltraGrid ugRst;

	protected BindingSource bsRst;

	private UltraPanel ultraPanel1;

	private UltraLabel ultraLabel1;

	private UltraLabel lbDocTypes;

	private Splitter splitter1;

	protected UltraTree tvStt;

	protected UltraListView lvParts;

	private Panel panelOper;

	private Splitter propsSplitter;

	private Splitter splitter2;

	private Timer timerBlinkNew;

	protected UltraGrid ugOpWaitRst;

	protected BindingSource bSOpWaitRst;

	/// <summary>
	/// Used as the image for every parts-list item and every tree node.
	/// </summary>
	protected Bitmap EMPTY16x161_BMP = Properties.Resources.empty16x161;

	protected Bitmap MARK_BMP = Properties.Resources.urmark;

	protected bool _ERPAvailable = ZvitClientInterface.ExportERP.Available;

	/// <summary>
	/// Default message for select mode; SetSelectParam replaces it only with a non-empty text.
	/// </summary>
	protected string _ActionTextInSelMode = "в режимі вибору документа операції не доступні";

	public List<int> GlobalDocTypeToReturnList => _GlobalDocTypeToReturnList;

	public bool JournalAutoProc => _IsAutoProc;

	public bool CurrentFilterBtn => _CurFilterBtn;

	public UCPDRst2()
	{
		InitializeComponent();
		// The grid controller manages the layout of these six columns; it is loaded on the first
		// refresh and saved when the control closes.
		_gridController = new GridController(ugRst, new string[6] { "DOCDATE", "NUM", "DOCNAME", "PEDRPOU", "PNAME", "DOCSUM" });
		ugRst.BeforeRowFilterChanged += ugRst_BeforeRowFilterChanged;
		// With this setting, rows removed by a grid filter stay visible but disabled instead of
		// being hidden.
		ugRst.DisplayLayout.Override.RowFilterAction = RowFilterAction.DisableFilteredOutRows;
		_FilterConditionList = new List<PrimaryDocsFilterCondition>();
		// No filter is active when the control is built, so the "filter_off" menu item starts
		// disabled, matching _CurFilterBtn.
		Client.Globals.MainWindow.GetMenuItemByName("filter_off").SharedProps.Enabled = false;
		_CurFilterBtn = false;
	}

	/// <summary>
	/// Primary run type gives Primary part mode; any other run type gives ViewOnly and adds a
	/// selection draw filter to the grid.
	/// </summary>
	public UCPDRst2(RstRunType runTp)
		: this()
	{
		_params = null;
		if (runTp == RstRunType.Primary)
		{
			_RtfPartMode = RTFDocPart.Primary;
		}
		else
		{
			_RtfPartMode = RTFDocPart.ViewOnly;
			((UltraControlBase)ugRst).DrawFilter = (IUIElementDrawFilter)new GridSelectionDrawFilter();
		}
		// Must run after _RtfPartMode is set, because each navigation set is built with that mode.
		InitNavParams();
		if (_RtfPartMode == RTFDocPart.Primary)
		{
			((Control)lbDocTypes).Text = RTFDocRes.PctType;
		}
		_SignQueue = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.Primary);
		// The properties viewer fills panelOper, and its Action and EndContentBuild events are
		// handled by this control.
		_PropsTabViewer = new UCPropsTab(null, propsSplitter, this)
		{
			Dock = DockStyle.Fill,
			Parent = (Control)panelOper
		};
		_PropsTabViewer.Action += _PropsTabViewer_Action;
		_PropsTabViewer.EndContentBuild += _PropsTabViewer_EndContentBuild;
		_PropsTabViewer.DisableIfHasNoData = true;
		_PropsTabViewer.SaveShowingTabSate = true;
		_PropsTabViewer.DoNotShowCheckStateProp = true;
		_PropsTabViewer.DoNotShowSendTerm = true;
		_PropsTabViewer.CheckUreadRDCardOp = true;
		((UCPropsTab)_PropsTabViewer).BringToFront();
		timerBlinkNew.Start();
	}

	/// <summary>
	/// Stores the document type list and auto-processing flag that ReloadCntTable passes to every
	/// CalcCount call; a null or empty actionText keeps the previous message.
	/// </summary>
	public void SetSelectParam(List<int> docTypeListFilter, EventHandler selEvent, bool isAutoProc, string actionText)
	{
		_GlobalDocTypeToReturnList = docTypeListFilter;
		_IsAutoProc = isAutoProc;
		if (!string.IsNullOrEmpty(actionText))
		{
			_ActionTextInSelMode = actionText;
		}
		_SelEvent = selEvent;
	}

	public UserControl Create()
	{
		return this;
	}

	public void SetParams(GalsaRixHandlerParams prms)
	{
		_params = prms;
	}

	public byte[] FilterConfig => null;

	public bool FilterEnabled => false;

	public void select_all_Execute(ToolBase tool)
	{
	}

	public void deselect_Execute(ToolBase tool)
	{
	}

	/// <summary>
	/// Saves the grid layout and never blocks closing.
	/// </summary>
	public bool CloseQuery()
	{
		_gridController.SaveView(false);
		return true;
	}

	public string Caption
	{
		get
		{
			return string.Empty;
		}
		set
		{
		}
	}

	/// <summary>
	/// Returns at once if a rebuild is already running, so re-entrant calls caused by selection
	/// changes during the rebuild are dropped.
	/// </summary>
	public virtual void RefreshView()
	{
		if (_lockReloadGrid != 0)
		{
			return;
		}
		_lockReloadGrid++;
		try
		{
			if (_InNavParams != null)
			{
				_InNavParams.Rebuild();
			}
			if (_OutNavParams != null)
			{
				_OutNavParams.Rebuild();
			}
			if (_RecycleNavParams != null)
			{
				_RecycleNavParams.Rebuild();
			}
			// Records the current row's card code, or null when there is no row, before CurDocData
			// is cleared, so the rebuild can look for that document again.
			SaveNewDocPosition(CurRow?.CARDCODE);
			CurDocData = null;
			// Passes checkForLock false because this method holds the lock itself; with true, the
			// stage would return without doing anything.
			PerformFilterStage1(checkForLock: false);
			if (_FirstRefresh)
			{
				// Only the first refresh loads the saved grid layout; later refreshes keep
				// whatever layout the user has now.
				_gridController.LoadView();
				_FirstRefresh = false;
			}
		}
		finally
		{
			_lockReloadGrid--;
		}
		// Runs after the lock is released; the import menu item is hidden only outside select
		// mode.
		if (!SelectMode)
		{
			RTFDocMenus.UpdateMenuStatusVisible(false, new string[1] { "import1DF" });
		}
	}

	public CloseControlResult TryCloseControl(ref object userData)
	{
		_gridController.SaveView(false);
		return CloseControlResult.Yes;
	}

	public bool CloseControlQueryUser(object userData)
	{
		return true;
	}

	public void check_NDS_Execute(ToolBase tool)
	{
	}

	protected virtual void InitNavParams()
	{
		_InNavParams = new PDRstNavParams2(RTFDocRoute.Incoming, _RtfPartMode);
		_OutNavParams = new PDRstNavParams2(RTFDocRoute.Outgoing, _RtfPartMode);
		_RecycleNavParams = new RecycleNavParams2(RTFDocRoute.Outgoing, _RtfPartMode);
	}

	/// <summary>
	/// Rebuilds the parts list from LoadPartCntTable and chooses which part to select. If the
	/// previously selected key still exists, that part is selected again. Otherwise, on the first
	/// refresh, the part matching the configured part and document type is selected. If neither
	/// applies, the first item is selected. Then stage 2 runs.
	/// </summary>
	protected virtual void PerformFilterStage1(bool checkForLock)
	{
		if (checkForLock && _lockReloadGrid != 0)
		{
			return;
		}
		((Control)lvParts).SuspendLayout();
		((UltraControlBase)lvParts).BeginUpdate();
		// Items are keyed by DocTypeCode as text, so a previous selection with key "5" is found
		// again after the rebuild if any part still has document type 5.
		string selectedKey = ((lvParts.SelectedItems.Count > 0) ? lvParts.SelectedItems[0].Key : null);
		try
		{
			Cursor = Cursors.WaitCursor;
			// Raised while items are cleared and re-added, so stage calls made with checkForLock
			// true return until the list is complete.
			_lockReloadGrid++;
			lvParts.Items.Clear();
			foreach (PartInfo part in PDRstNavParams2.GetParts(LoadPartCntTable(), _RtfPartMode))
			{
				UltraListViewItem partItem = lvParts.Items.Add(part.DocTypeCode.ToString(), part.Name);
				partItem.Tag = part;
			}
			// Both branches set the same blank image, so every item gets it whether or not it has
			// a tag.
			foreach (UltraListViewItem listItem in (IEnumerable)lvParts.Items)
			{
				if (listItem.Tag == null)
				{
					((UltraListViewItemBase)listItem).Appearance.Image = (object)EMPTY16x161_BMP;
				}
				else if (listItem.Tag is PartInfo)
				{
					((UltraListViewItemBase)listItem).Appearance.Image = (object)EMPTY16x161_BMP;
				}
			}
			// The configured part is used only when nothing was selected before and this is the
			// first refresh.
			if (selectedKey == null && _FirstRefresh)
			{
				foreach (UltraListViewItem configItem in (IEnumerable)lvParts.Items)
				{
					if (configItem.Tag != null && ((PartInfo)configItem.Tag).Part == _params.RstConfigItem.RstPart && ((PartInfo)configItem.Tag).DocTypeCode == _params.RstConfigItem.DocTypeCode)
					{
						lvParts.SelectedItems.Clear();
						lvParts.SelectedItems.Add(configItem);
						((UltraListViewItemBase)configItem).Activate();
						break;
					}
				}
			}
			if (selectedKey != null)
			{
				int index = lvParts.Items.IndexOf(selectedKey);
				if (0 <= index)
				{
					lvParts.SelectedItems.Clear();
					lvParts.SelectedItems.Add(lvParts.Items[index]);
					((UltraListViewItemBase)lvParts.Items[index]).Activate();
				}
			}
			// Fallback when neither the previous key nor the configured part matched.
			if (lvParts.SelectedItems.Count == 0)
			{
				lvParts.SelectedItems.Clear();
				lvParts.SelectedItems.Add(lvParts.Items[0]);
				((UltraListViewItemBase)lvParts.Items[0]).Activate();
			}
		}
		finally
		{
			((Control)lvParts).ResumeLayout();
			((UltraControlBase)lvParts).EndUpdate();
			_lockReloadGrid--;
			Cursor = Cursors.Default;
		}
		// Called after the lock is released and layout resumed, so the tree is built from the
		// final parts-list selection.
		PerformFilterStage2(checkForLock: false);
	}

	/// <summary>
	/// Recounts documents for the selected document type and rebuilds the tree, with one root each
	/// for incoming, outgoing and recycle. A root is added only when its All count is positive, and
	/// a child only when its own count is positive. Then one node is selected, by matching the
	/// previous filter, then the configured filter on the first refresh, then the first root.
	/// </summary>
	protected virtual void PerformFilterStage2(bool checkForLock)
	{
		if (checkForLock && _lockReloadGrid != 0)
		{
			return;
		}
		UltraTreeNode rootNode = null;
		PDNavFltrItem prevFilter = null;
		if (tvStt.ActiveNode != null)
		{
			// A remembered new-document position, if present, overrides the tree's current filter
			// as the node to reselect.
			prevFilter = CurStateFilter;
		}
		PDNavFltrItem newPositionedRstFilter = NewPositionedRstFilter;
		if (newPositionedRstFilter != null)
		{
			prevFilter = newPositionedRstFilter;
		}
		UltraTreeNode nodeToSelect = null;
		try
		{
			((Control)tvStt).SuspendLayout();
			((UltraControlBase)tvStt).BeginUpdate();
			Cursor = Cursors.WaitCursor;
			// Counts are recalculated before nodes are built, because every node text and every
			// positive-count check below reads them.
			ReloadCntTable(DocTypeCodeFilter);
			_lockReloadGrid++;
			tvStt.Nodes.Clear();
			if (_InNavParams.ContainsKey(PDRstFilter.All))
			{
				PDNavFltrItem inAllFilter = _InNavParams[PDRstFilter.All];
				// Example: incoming All count 12, children A with 5 and B with 0 gives root
				// "Incoming (12)" with one child "A (5)". No break follows a match, so the last
				// matching node wins.
				if (0 < inAllFilter.Count)
				{
					rootNode = tvStt.Nodes.Add();
					rootNode.Text = $"{RTFDocRes.Incoming1} ({inAllFilter.Count})";
					rootNode.Tag = inAllFilter;
					rootNode.LeftImages.Add((object)EMPTY16x161_BMP);
					rootNode.Override.NodeAppearance.FontData.SizeInPoints = 10f;
					if (prevFilter != null && prevFilter.FullComparerTo(inAllFilter))
					{
						nodeToSelect = rootNode;
					}
					foreach (PDNavFltrItem value in _InNavParams.Values)
					{
						if (value.RstFilter != PDRstFilter.All && 0 < value.Count)
						{
							UltraTreeNode inChildNode = rootNode.Nodes.Add();
							inChildNode.Text = $"{value.Name} ({value.Count})";
							inChildNode.Tag = value;
							inChildNode.LeftImages.Add((object)EMPTY16x161_BMP);
							if (prevFilter != null && prevFilter.FullComparerTo(value))
							{
								nodeToSelect = inChildNode;
							}
						}
					}
				}
				// The new-records node is added without a count and regardless of its count,
				// except in select mode. If the All count is 0, no root exists yet, so a root
				// without a count is created to hold it.
				if (_InNavParams.ContainsKey(PDRstFilter.HasNewRecordInSubSys) && !SelectMode)
				{
					if (_InNavParams[PDRstFilter.All].Count == 0)
					{
						rootNode = tvStt.Nodes.Add();
						rootNode.Text = RTFDocRes.Incoming1;
						rootNode.Tag = inAllFilter;
						rootNode.LeftImages.Add((object)EMPTY16x161_BMP);
						rootNode.Override.NodeAppearance.FontData.SizeInPoints = 10f;
					}
					UltraTreeNode inNewRecordNode = rootNode.Nodes.Add();
					inNewRecordNode.Text = _InNavParams[PDRstFilter.HasNewRecordInSubSys].Name;
					inNewRecordNode.Tag = _InNavParams[PDRstFilter.HasNewRecordInSubSys];
					inNewRecordNode.LeftImages.Add((object)EMPTY16x161_BMP);
					inNewRecordNode.Override.NodeAppearance.ForeColor = ZvitColors.RecSysRecord;
				}
			}
			if (_OutNavParams.ContainsKey(PDRstFilter.All))
			{
				PDNavFltrItem outAllFilter = _OutNavParams[PDRstFilter.All];
				if (0 < outAllFilter.Count)
				{
					rootNode = tvStt.Nodes.Add();
					rootNode.Text = $"{RTFDocRes.Outgoing1} ({outAllFilter.Count})";
					rootNode.Tag = outAllFilter;
					rootNode.LeftImages.Add((object)EMPTY16x161_BMP);
					rootNode.Override.NodeAppearance.FontData.SizeInPoints = 10f;
					if (prevFilter != null && prevFilter.FullComparerTo(outAllFilter))
					{
						nodeToSelect = rootNode;
					}
					foreach (PDNavFltrItem value2 in _OutNavParams.Values)
					{
						if (value2.RstFilter != PDRstFilter.All && 0 < value2.Count)
						{
							UltraTreeNode outChildNode = rootNode.Nodes.Add();
							outChildNode.Text = $"{value2.Name} ({value2.Count})";
							outChildNode.Tag = value2;
							outChildNode.LeftImages.Add((object)EMPTY16x161_BMP);
							if (prevFilter != null && prevFilter.FullComparerTo(value2))
							{
								nodeToSelect = outChildNode;
							}
						}
					}
				}
				if (_OutNavParams.ContainsKey(PDRstFilter.HasNewRecordInSubSys) && !SelectMode)
				{
					if (_OutNavParams[PDRstFilter.All].Count == 0)
					{
						rootNode = tvStt.Nodes.Add();
						rootNode.Text = RTFDocRes.Outgoing1;
						rootNode.Tag = outAllFilter;
						rootNode.LeftImages.Add((object)EMPTY16x161_BMP);
						rootNode.Override.NodeAppearance.FontData.SizeInPoints = 10f;
					}
					UltraTreeNode outNewRecordNode = rootNode.Nodes.Add();
					outNewRecordNode.Text = _OutNavParams[PDRstFilter.HasNewRecordInSubSys].Name;
					outNewRecordNode.Tag = _OutNavParams[PDRstFilter.HasNewRecordInSubSys];
					outNewRecordNode.LeftImages.Add((object)EMPTY16x161_BMP);
					outNewRecordNode.Override.NodeAppearance.ForeColor = ZvitColors.RecSysRecord;
				}
			}
			if (_RecycleNavParams.ContainsKey(PDRstFilter.All))
			{
				PDNavFltrItem recycleAllFilter = _RecycleNavParams[PDRstFilter.All];
				if (0 < recycleAllFilter.Count)
				{
					rootNode = tvStt.Nodes.Add();
					rootNode.Text = $"{RTFDocRes.Recycle} ({recycleAllFilter.Count})";
					rootNode.Tag = recycleAllFilter;
					rootNode.LeftImages.Add((object)EMPTY16x161_BMP);
					rootNode.Override.NodeAppearance.FontData.SizeInPoints = 10f;
					if (prevFilter != null && prevFilter.FullComparerTo(recycleAllFilter))
					{
						nodeToSelect = rootNode;
					}
					foreach (PDNavFltrItem value3 in _RecycleNavParams.Values)
					{
						if (value3.RstFilter != PDRstFilter.All && 0 < value3.Count)
						{
							UltraTreeNode recycleChildNode = rootNode.Nodes.Add();
							recycleChildNode.Text = $"{value3.Name} ({value3.Count})";
							recycleChildNode.Tag = value3;
							recycleChildNode.LeftImages.Add((object)EMPTY16x161_BMP);
							if (prevFilter != null && prevFilter.FullComparerTo(value3))
							{
								nodeToSelect = recycleChildNode;
							}
						}
					}
				}
			}
			// On the first refresh, for each root with children, its children are checked against
			// the configured route and state before the root itself, and the search stops at the
			// first match.
			if (nodeToSelect == null && _FirstRefresh)
			{
				foreach (UltraTreeNode node in tvStt.Nodes)
				{
					if (node.Nodes.Count > 0)
					{
						foreach (UltraTreeNode childNode in node.Nodes)
						{
							if (childNode.Tag is PDNavFltrItem childFilter && childFilter.Route == _params.RstConfigItem.RstRoute && childFilter.RstFilter == _params.RstConfigItem.RstStateFilter)
							{
								nodeToSelect = childNode;
								break;
							}
						}
						if (nodeToSelect != null)
						{
							break;
						}
					}
					if (node.Tag is PDNavFltrItem nodeFilter && nodeFilter.Route == _params.RstConfigItem.RstRoute && nodeFilter.RstFilter == _params.RstConfigItem.RstStateFilter)
					{
						nodeToSelect = node;
						break;
					}
				}
			}
			if (nodeToSelect == null && tvStt.Nodes.Count > 0)
			{
				nodeToSelect = tvStt.Nodes[0];
			}
			if (nodeToSelect != null)
			{
				// The node is selected and made active before AfterSelectTreeView runs, so that
				// method sees the new node.
				tvStt.SelectedNodes.AddRange(new UltraTreeNode[1] { nodeToSelect }, true);
				tvStt.ActiveNode = nodeToSelect;
				AfterSelectTreeView();
			}
			// When no roots were built, the properties panel is cleared so that it does not show a
			// stale document.
			ClearPropsDocDataIfNeeded();
			tvStt.ExpandAll();
		}
		finally
		{
			((Control)tvStt).ResumeLayout();
			((UltraControlBase)tvStt).EndUpdate();
			_lockReloadGrid--;
			Cursor = Cursors.Default;
		}
		// Stage 3 runs after the tree lock is released, with the final tree selection in place.
		PerformFilterStage3(checkForLock: false);
	}

	/// <summary>
	/// Chooses which grid is visible and what it is bound to. Document and recycle data go to
	/// ugRst. Operation-waiting data goes to ugOpWaitRst and turns off updates to the properties
	/// panel until another mode is chosen.
	/// </summary>
	protected virtual void SwitchToGridData(DataSwitch data, PDRstFilter rstFilter, RTFGalsaRixParams prms)
	{
		switch (data)
		{
		case DataSwitch.PrimaryDocsData:
			_CanSetPropDocData = true;
			((Control)ugOpWaitRst).Hide();
			((Control)ugRst).Show();
			((UltraControlBase)ugRst).BeginUpdate();
			RDRSTDataTable rstTable = ObjHelper.GetRtfDoc.GetGalsaRix2(prms, rstFilter);
			InitializeGridData(rstTable);
			// Accepting changes after InitializeGridData leaves every loaded row in the unchanged
			// state.
			rstTable.AcceptChanges();
			bsRst.DataSource = rstTable;
			((UltraGridBase)ugRst).DataSource = bsRst;
			((UltraGridBase)ugRst).DataBind();
			((UltraControlBase)ugRst).EndUpdate();
			((UltraGridBase)ugRst).DisplayLayout.Bands[0].Columns["NUM"].SortComparer = new NumFieldComparer();
			break;
		case DataSwitch.WaitPctOpData:
			((Control)ugRst).Hide();
			((Control)ugOpWaitRst).Show();
			((Control)ugOpWaitRst).BringToFront();
			bSOpWaitRst.DataSource = ObjHelper.GetRtfDoc.GetWaitOpRst(prms);
			((UltraGridBase)ugOpWaitRst).DataSource = bSOpWaitRst;
			_CurDocData = null;
			// The panel is cleared before _CanSetPropDocData is set to false. In the opposite
			// order, SetPropsDocData would ignore this clear.
			SetPropsDocData(null);
			_CanSetPropDocData = false;
			break;
		case DataSwitch.RecycleData:
			_CanSetPropDocData = true;
			((Control)ugOpWaitRst).Hide();
			((Control)ugRst).Show();
			// The recycle view changes the caller's prms object: no route, trash only, and the
			// widest possible date range, so every trashed document is listed whatever its date.
			prms.Route = null;
			prms.InTrash = true;
			prms.DateBeg = DateTime.MinValue;
			prms.DateEnd = DateTime.MaxValue;
			((UltraControlBase)ugRst).BeginUpdate();
			RDRSTDataTable dataTable = ObjHelper.GetRtfDoc.GetGalsaRix2(prms, rstFilter);
			InitializeGridData(dataTable);
			dataTable.AcceptChanges();
			bsRst.DataSource = dataTable;
			((UltraGridBase)ugRst).DataSource = bsRst;
			((UltraGridBase)ugRst).DataBind();
			((UltraControlBase)ugRst).EndUpdate();
			((UltraGridBase)ugRst).DisplayLayout.Bands[0].Columns["NUM"].SortComparer = new NumFieldComparer();
			break;
		}
	}

	/// <summary>
	/// Does nothing while _CanSetPropDocData is false, which is the case in the operation-waiting
	/// view. CheckUreadRDCardOp is false for forms that NaklFunction.IsNaklForm recognises and true
	/// for other forms and for null.
	/// </summary>
	protected virtual void SetPropsDocData(ZDocumentImplData docDataToSet)
	{
		if (_CanSetPropDocData)
		{
			if (docDataToSet != null)
			{
				_PropsTabViewer.CheckUreadRDCardOp = !NaklFunction.IsNaklForm((long)docDataToSet.FormCode);
			}
			else
			{
				_PropsTabViewer.CheckUreadRDCardOp = true;
			}
			_PropsTabViewer.DocData = docDataToSet;
		}
	}

	protected virtual void ClearPropsDocDataIfNeeded()
	{
		// Clears the current document only when the tree is empty and the panel still holds data.
		if (tvStt.Nodes.Count == 0 && _PropsTabViewer.DocData != null)
		{
			_CurDocData = null;
			SetPropsDocData(null);
		}
	}

	internal IPropsTabViewer PropsTabViewerInternal => _PropsTabViewer;

	/// <summary>
	/// Counts all three navigation sets with the same document type, filter list and
	/// auto-processing flag; stage 2 then reads each filter's Count from these sets.
	/// </summary>
	protected virtual void ReloadCntTable(short docTypeCode)
	{
		_InCntTable = _InNavParams.CalcCount(_params, docTypeCode, _GlobalDocTypeToReturnList, _IsAutoProc);
		_OutCntTable = _OutNavParams.CalcCount(_params, docTypeCode, _GlobalDocTypeToReturnList, _IsAutoProc);
		_RecycleCntTable = _RecycleNavParams.CalcCount(_params, docTypeCode, _GlobalDocTypeToReturnList, _IsAutoProc);
	}
}
