/*
 * Builds and maintains two filter trees on the monitoring tab: one grouped by route,
 * exchange/status and document type, and one grouped by route, partner and document type. A
 * counter chooses the page of the partner tree. Both refresh methods clear their tree, rebuild it
 * from grouped rows, and add per-node counts in a second pass. They then restore the previous
 * selection by matching the saved filter data level by level. The partner tree loads its priority
 * list once, splits it into pages, and requests rows only for the current page. A search box can
 * switch to the page holding an exact code and hide nodes whose text does not match.
 * _LockRefreshGrid and _LockPageSwitching are counters raised around work that changes selection
 * or the page editor value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MELVILIA;
using ZvitCorpGUI;

using ZvitInterface;
using ZvitInterface.DocFlow;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitShared;

using EvreTix;
using EvreTix.Doc.DocProps;

using ZvitDocFlowInterface;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using ZvitData;
using ZvitData.V2;
using ZvitDocFlowInterface.Rst;
using MELVILIA.Config;

namespace ZvitDocFlowGUI.Rst
{
	public partial class UCDFMon : System.Windows.Forms.UserControl, ITabUserControl, ITabUserControl4, ITabUserControl2, ITabPropsDocEditAdapter, EvreTix.IConditionalFullyUpdatingTab
	{
        /// <summary>
        /// Rebuilds twOperFilter as route → exchange/status → document type from GetMonOpers rows,
        /// then reselects the node that matches the saved filter, or the first route's first child
        /// when there is none.
        /// </summary>
        private void RefreshOperFilterView()
        {
            var DFDocs = MELVILIAEnvironment.GetObject<IDFDocs>();
            var iParams = MELVILIAEnvironment.GetObject<IDFDocParams>();

            // Grouping below works by detecting changes between consecutive rows, so rows must
            // arrive ordered by route, then exchange and status, then document type; unordered
            // rows would produce duplicate sibling nodes.
            var ops = DFDocs.GetMonOpers(Globals.CurrentFirm, Globals.UserID, null);
            UltraTreeNode rootRoute = null;
            UltraTreeNode nodeXchRes = null;
            UltraTreeNode nodeDT = null;
            FilterOperData cur = null;
            int nCntr = -1;

            UltraTreeNode selNode = ZvitClientInterface.Utils.GetTreeActiveNode(twOperFilter);
            FilterOperData selData = null;
            // A pending _OperData takes priority over the current tree selection and is consumed
            // here, so it affects only one rebuild.
            if (_OperData != null)
            {
                selData = _OperData;
                _OperData = null;
            }
            else if (selNode != null)
            {
                selData = selNode.Tag as FilterOperData;
            }

            twOperFilter.BeginUpdate();
            try
            {
                // The counter stays raised for the whole rebuild, including the selection changes,
                // and the finally block restores it even if a step throws.
                _LockRefreshGrid++;
                twOperFilter.Nodes.Clear();

                int curRoute = -2;
                var curXchCode = -2;
                var curRiSt = -2;
                var curDocType = -2;

                // Keys come from nCntr counting down from -1, so every node in this tree gets a
                // distinct key ("-1", "-2", ...).
                foreach (DFDocsDS.MONOPERSRow op in ops)
                {
                    if (op.ROUTE != curRoute)
                    {
                        curRoute = op.ROUTE;

                        // Resetting the lower trackers forces a new exchange node and a new
                        // document-type node under each new route, even if their codes repeat
                        // those of the previous route.
                        curXchCode = curRiSt = curDocType = -2;
                        cur = new FilterOperData(op.ROUTE, null, null, null, 0);
                        rootRoute = twOperFilter.Nodes.Add((nCntr--).ToString(), (curRoute == 1) ? DFResource.RIncoming : DFResource.ROutgoint);
                        rootRoute.Tag = cur;
                        rootRoute.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                        rootRoute.Override.NodeAppearance.FontData.SizeInPoints = 10;
                        rootRoute.LeftImages.Add(EMPTY16x161_BMP);
                    }

                    if (op.XCHGCODE != curXchCode || op.RISTTCODE != curRiSt)
                    {
                        curXchCode = op.XCHGCODE;
                        curRiSt = op.RISTTCODE;
                        curDocType = -2;
                        cur = new FilterOperData(curRoute, curXchCode, null, curRiSt, 0);
                        // A status code of -1 gets the ProcLimExp caption; any other code is used
                        // directly as an index into _RiStatusesNames.
                        nodeXchRes = rootRoute.Nodes.Add((nCntr--).ToString(), op.XCHGNAME + " - " + ((curRiSt == -1) ? DFResource.ProcLimExp : this._RiStatusesNames[curRiSt]));
                        nodeXchRes.Tag = cur;
                        nodeXchRes.Override.NodeAppearance.FontData.SizeInPoints = 9;
                        nodeXchRes.LeftImages.Add(EMPTY16x161_BMP);
                    }
                    // A change in exchange or status resets curDocType to -2, so the first row of
                    // each exchange group opens a new document-type node.
                    if (curDocType != op.SDOCTYPE)
                    {
                        curDocType = op.SDOCTYPE;
                        cur = new FilterOperData(curRoute, curXchCode, curDocType, curRiSt, 0);
                        UltraTreeNode add = nodeXchRes.Nodes.Add((nCntr--).ToString(),
                            op.IsSDOCNAMENull() ? "--" : op.SDOCNAME);

                        add.Tag = cur;
                        add.Override.NodeAppearance.FontData.SizeInPoints = 9;
                        add.LeftImages.Add(EMPTY16x161_BMP);
                    }
                    // cur now refers to the document-type node's data, so row counts are stored
                    // only on leaves; route and exchange totals start at 0 and are summed in the
                    // next pass.
                    cur.Cnt += op.CNT;
                }

                // Rolls the leaf counts up and appends them to the captions. For example, leaves
                // with 3 and 4 give "(3)" and "(4)", their exchange node "(7)", and the route adds
                // 7 to the totals of its other exchange nodes.
                foreach (UltraTreeNode ult in twOperFilter.Nodes)
                {
                    FilterOperData ann;

                    ann = ult.Tag as FilterOperData;
                    ult.Expanded = true;
                    FilterOperData filterOperData;
                    foreach (UltraTreeNode ule in ult.Nodes)
                    {
                        filterOperData = ule.Tag as FilterOperData;
                        foreach (UltraTreeNode ulx in ule.Nodes)
                        {
                            FilterOperData tag = ulx.Tag as FilterOperData;
                            ulx.Text += $" ({tag.Cnt})";

                            filterOperData.Cnt += tag.Cnt;
                        }

                        ann.Cnt += filterOperData.Cnt;
                        ule.Text = ule.Text + " (" + filterOperData.Cnt.ToString() + ")";
                    }

                    ult.Text = ult.Text + " (" + ann.Cnt.ToString() + ")";
                }

                selNode = null;

                // With no saved filter, the first route node is chosen, or its first child when it
                // has one.
                if (selData == null)
                {
                    if (twOperFilter.Nodes.Count > 0)
                    {
                        selNode = twOperFilter.Nodes[0];
                        if (selNode.Nodes.Count > 0)
                        {
                            selNode = selNode.Nodes[0];
                        }
                    }
                }
                else
                {
                    // Matching descends route, then exchange plus status, then document type, and
                    // keeps the deepest node that matched; a filter whose document type no longer
                    // exists selects its exchange node instead.
                    foreach (UltraTreeNode ult in twOperFilter.Nodes)// route
                    {
                        if (((FilterOperData)ult.Tag).Route == selData.Route)
                        {
                            selNode = ult;
                            selNode.Expanded = true;

                            foreach (UltraTreeNode ule in ult.Nodes) // xchRes
                            {
                                if (((FilterOperData)ule.Tag).XchgCode == selData.XchgCode &&
                                    ((FilterOperData)ule.Tag).RIStatus == selData.RIStatus)
                                {
                                    selNode = ule;
                                    selNode.Expanded = true;

                                    foreach (UltraTreeNode ulx in ule.Nodes) //docType
                                    {
                                        if (((FilterOperData)ulx.Tag).DocType == selData.DocType)
                                        {
                                            selNode = ulx;
                                            break;
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    }
                }

                // The ancestors are expanded before selecting, so the chosen node is reachable
                // when the selection is set.
                if (selNode != null)
                {
                    if (selNode.Parent != null)
                    {
                        if (selNode.Parent.Parent != null)
                        {
                            selNode.Parent.Parent.Expanded = true;
                        }

                        selNode.Parent.Expanded = true;
                    }
                    twOperFilter.SelectedNodes.Clear();

                    ZvitClientInterface.Utils.SetTreeSelection(twOperFilter, selNode);

                    twOperFilter.ExpandAll();
                }

                // Runs after ExpandAll and decides the final layout: route nodes end expanded and
                // their exchange nodes collapsed.
                ExpandTreeNodes(twOperFilter.Nodes, 2);
            }
            finally
            {
                _LockRefreshGrid--;
                twOperFilter.EndUpdate();
            }
        }

        /// <summary>
        /// Expands nodes down to lvl levels and collapses the level beneath. With lvl 2, each top
        /// node that has children is expanded, and the call on its children reaches 0 and collapses
        /// them. Nodes without children above that depth are left unchanged.
        /// </summary>
        private void ExpandTreeNodes(TreeNodesCollection nodes, int lvl)
        {
            lvl--;
            foreach (UltraTreeNode node in nodes)
            {
                if (lvl == 0) {
                    node.Expanded = false;
                }
                else if (node.Nodes.Count > 0) {
                    ExpandTreeNodes(node.Nodes, lvl);
                    node.Expanded = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds twPtns as route → partner → document type for the partners on the current page
        /// and keeps the selected partner visible. The first call also decides whether the search
        /// panel is shown.
        /// </summary>
        private void RefreshPartnerFilterView()
        {
            var DFDocs = MELVILIAEnvironment.GetObject<IDFDocs>();

            UltraTreeNode selNode = ZvitClientInterface.Utils.GetTreeActiveNode(twPtns);
            FilterPtnData selData;

            if (selNode == null)
                selData = null;
            else
                selData = selNode.Tag as FilterPtnData;

            // The priority list and the page count are loaded once and reused for later refreshes
            // and page switches, until _PartnersPriority is set back to null.
            if (_PartnersPriority == null)
            {
                _PartnersPriority = DFDocs.GetPartnersInDFPriority(ZvitClientInterface.Client.Globals.CurrentFirm);
                // Decimal division keeps the fraction so Math.Ceiling can round up. If PAGE_SIZE
                // were 10, 23 partners would give 3 pages; an empty list gives 0 pages.
                _PartnerPages = (int)Math.Ceiling((decimal)_PartnersPriority.Length / PAGE_SIZE);
                InitPageControl();
            }

            int cnt;
            var page = _CurPage;

            // The last page may be partial. With 23 partners and a page size of 10, page 2 starts
            // at index 20 and takes 23 - 20 = 3 codes.
            if (((page + 1) * PAGE_SIZE) >= _PartnersPriority.Length)
                cnt = _PartnersPriority.Length - page * PAGE_SIZE;
            else
                cnt = PAGE_SIZE;

            int startIdx = page * PAGE_SIZE;


            string[] _RestRarteners = null;

            // The request is narrowed to the current page slice. When the selected partner is not
            // in the priority list, that partner is added to the slice, so it stays visible.
            if (selData != null && Array.IndexOf(_PartnersPriority, selData.Edrpou) < 0)
            {
                _RestRarteners = new string[cnt + 1];
                _RestRarteners[cnt] = selData.Edrpou;
                System.Array.Copy(_PartnersPriority, startIdx, _RestRarteners, 0, cnt);
            }
            else
            {
                _RestRarteners = new string[cnt];
                System.Array.Copy(_PartnersPriority, startIdx, _RestRarteners, 0, cnt);
            }

            // partsOpers holds rows only for the codes in this slice, so the tree shows one page
            // of partners plus the kept selection.
            var partsOpers = DFDocs.GetMonPtns(Globals.CurrentFirm, Globals.UserID, _RestRarteners ?? _PartnersPriority);


            twPtns.BeginUpdate();
            try
            {
                int curRoute = -1;
                int curType = -1;
                UltraTreeNode parts = null;
                string curEdrpou = null;
                UltraTreeNode doctypeNode = null;
                UltraTreeNode partnerNode = null;
                int nCntr = 1;

                twPtns.Nodes.Clear();

                // As in the other tree, grouping relies on rows ordered by route, partner code and
                // document type.
                foreach (DFDocsDS.PTNOPERSRow op in partsOpers)
                {
                    if (curRoute != op.ROUTE)
                    {
                        // Clearing the partner code makes the first row of each route open a new
                        // partner node, even when that code also appeared under the previous
                        // route.
                        curEdrpou = null;

                        curRoute = op.ROUTE;

                        parts = twPtns.Nodes.Add();

                        // Only routes 1 and 2 get a caption; any other route value leaves the node
                        // text empty before its count is appended.
                        switch (curRoute)
                        {
                            case 1:
                                parts.Text = DFRstRes.Incomings;
                                break;
                            case 2:
                                parts.Text = DFRstRes.Outgoings;
                                break;
                        }

                        parts.Tag = new FilterPtnData(curRoute, null, null, null, 0);
                        parts.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                        parts.Override.NodeAppearance.FontData.SizeInPoints = 10;
                    }

                    // A new partner resets curType to -1, so its first row always opens a
                    // document-type node.
                    if ((curEdrpou == null || curEdrpou != op.PTNEDRPOU))
                    {
                        curEdrpou = op.PTNEDRPOU;

                        curType = -1;

                        partnerNode = parts.Nodes.Add();

                        partnerNode.Text = op.PTNEDRPOU + "    " +
                            (!op.IsPTNNAMENull() ? op.PTNNAME : string.Empty);

                        partnerNode.Tag = new FilterPtnData(curRoute, null,
                            curEdrpou, !op.IsPTNNAMENull() ? op.PTNNAME : string.Empty, 0);
                        partnerNode.Override.NodeAppearance.FontData.SizeInPoints = 10;
                    }

                    // Document-type nodes alone get keys from nCntr, counting up from 1. Their
                    // FilterPtnData carries route, type and partner, so a selection can later be
                    // matched at that level.
                    if (curType != op.SDOCTYPE)
                    {
                        curType = op.SDOCTYPE;
                        doctypeNode = partnerNode.Nodes.Add((nCntr++).ToString(),
                           op.SDOCNAME);

                        doctypeNode.Tag = new FilterPtnData(curRoute, curType, curEdrpou,
                            (string)(op["PTNNAME"].ToString()), 0);
                        doctypeNode.Override.NodeAppearance.FontData.SizeInPoints = 8;
                    }
                    ((FilterPtnData)doctypeNode.Tag).Cnt += op.CNT;
                }


                // Same roll-up as the other tree: counts were added only to document-type nodes,
                // then partner and route totals are summed and appended to the captions.
                foreach (UltraTreeNode ptRoot in twPtns.Nodes)
                {
                    FilterPtnData fltPtnRoot = ptRoot.Tag as FilterPtnData;
                    ptRoot.Expanded = true;
                    foreach (UltraTreeNode ptPartner in ptRoot.Nodes)
                    {
                        FilterPtnData fltPtnPartner = ptPartner.Tag as FilterPtnData;
                        foreach (UltraTreeNode ptDocType in ptPartner.Nodes)
                        {
                            FilterPtnData fltPtnDocType = ptDocType.Tag as FilterPtnData;
                            ptDocType.Text += $" ({fltPtnDocType.Cnt})";

                            fltPtnPartner.Cnt += fltPtnDocType.Cnt;
                        }

                        fltPtnRoot.Cnt += fltPtnPartner.Cnt;
                        ptPartner.Text = ptPartner.Text + " (" + fltPtnPartner.Cnt.ToString() + ")";
                    }

                    ptRoot.Text = ptRoot.Text + " (" + fltPtnRoot.Cnt.ToString() + ")";
                }

                selNode = null;

                // With no previous selection, the first route node or its first partner is
                // selected.
                if (selData == null)
                {
                    if (twPtns.Nodes.Count > 0)
                    {
                        selNode = twPtns.Nodes[0];
                        if (selNode.Nodes.Count > 0)
                        {
                            selNode = selNode.Nodes[0];
                        }
                    }
                }
                else
                {
                    // Matches route, then partner code, then document type. When the type is
                    // missing, the partner node stays selected, and when the partner is missing
                    // the route node does.
                    foreach (UltraTreeNode ult in twPtns.Nodes)
                    {
                        if (((FilterPtnData)ult.Tag).Route == selData.Route)
                        {
                            selNode = ult;
                            foreach (UltraTreeNode ule in selNode.Nodes)
                            {
                                if (((FilterPtnData)ule.Tag).Edrpou == selData.Edrpou)
                                {
                                    selNode = ule;
                                    foreach (UltraTreeNode ulx in ule.Nodes)
                                    {
                                        if (((FilterPtnData)ulx.Tag).DocType == selData.DocType)
                                        {
                                            selNode = ulx;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }



                //выделяем
                if (selNode != null)
                {
                    if (selNode.Parent != null)
                    {
                        selNode.Parent.Expanded = true;
                    }
                    ZvitClientInterface.Utils.SetTreeSelection(twPtns, selNode);
                }


                // Runs only on the first refresh. The search panel appears when the two routes
                // together hold more than five partner nodes; otherwise it is hidden and every
                // node is made visible.
                if (!_FilterShown)
                {
                    _FilterShown = true;

                    int partCnt = 0;

                    foreach (UltraTreeNode rootNode in twPtns.Nodes)
                        partCnt += rootNode.Nodes.Count;

                    if (partCnt > 5)
                    {
                        // Places the panel over the bottom edge of the tree, one pixel in from its
                        // left side.
                        Point _Pos = new Point(twPtns.Location.X + 1, (twPtns.Bottom - uPanelFind.Height) - 1);
                        uPanelFind.Location = _Pos;
                        uPanelFind.Visible = true;
                        _TreeSearchEnabled = true;
                    }
                    else
                    {
                        uPanelFind.Visible = false;
                        ApplyPtnTreeFilter(twPtns.Nodes, true, string.Empty);
                        _TreeSearchEnabled = false;
                    }
                }

            }
            finally
            {
                twPtns.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the page editor with one item per page, value i and caption i + 1. The lock makes
        /// the ValueChanged path skip the refresh that setting the value would otherwise trigger.
        /// </summary>
        private void InitPageControl()
        {
            try
            {
                _LockPageSwitching++;

                for (int i = 0; i < _PartnerPages; i++)
                {
                    ucePage.Items.Add(i, (i + 1).ToString());
                }
                ucePage.Value = 0;
            }
            finally
            {
                _LockPageSwitching--;
            }
        }

        /// <summary>
        /// Does nothing on the last page, and also when _PartnerPages is 0.
        /// </summary>
        private void SwitchToNextPage()
        {
            if (_CurPage >= _PartnerPages - 1) return;

            _CurPage++;
            // _CurPage is already advanced, so the ValueChanged handler sees no change and does
            // not refresh; the refresh happens explicitly below.
            ucePage.Value = _CurPage;

            try
            {
                _LockRefreshGrid++;

                RefreshPartnerFilterView();
            }
            finally
            {
                _LockRefreshGrid--;
            }
        }
        /// <summary>
        /// Does nothing on page 0. The refresh runs with _LockRefreshGrid raised, as in the other
        /// page switches.
        /// </summary>
        private void SwitchToPrevPage()
        {
            if (_CurPage == 0) return;

            _CurPage--;
            ucePage.Value = _CurPage;
            try
            {
                _LockRefreshGrid++;
                RefreshPartnerFilterView();
            }
            finally
            {
                RefreshPartnerFilterView();
                _LockRefreshGrid--;
            }
        }

        /// <summary>
        /// Subscribes the search and paging handlers; a second call would subscribe each handler
        /// again and run it twice per event.
        /// </summary>
        private void PartnerFindInit()
        {
            ubtnFind.Click += ubtnFind_Click;
            uteSearchCriteria.KeyUp += uteSearchCriteria_KeyUp;
            ucePage.EditorSpinButtonClick += ucePage_EditorSpinButtonClick;
            ucePage.ValueChanged += ucePage_ValueChanged;
        }

        /// <summary>
        /// _CurPage is updated even while _LockPageSwitching is raised, which keeps it in step with
        /// the editor during InitPageControl and FindPage.
        /// </summary>
        private void ucePage_ValueChanged(object sender, EventArgs e)
        {
            int num;

            num = Convert.ToInt32(ucePage.Value);
            if (_CurPage != num)
            {
                _CurPage = num;
                SwitchToPage();
            }
        }

        /// <summary>
        /// Refreshes the partner tree for the current _CurPage unless a caller holds
        /// _LockPageSwitching.
        /// </summary>
        private void SwitchToPage()
        {
            if (_LockPageSwitching > 0) return;

            try
            {
                _LockRefreshGrid++;
                RefreshPartnerFilterView();
            }
            finally { _LockRefreshGrid--; }
        }

        /// <summary>
        /// The spin buttons move one page at a time, and SwitchToNextPage and SwitchToPrevPage
        /// clamp at the first and last page.
        /// </summary>
        private void ucePage_EditorSpinButtonClick(object sender, SpinButtonClickEventArgs e)
        {
            if (e.ButtonType == SpinButtonItem.NextItem)
            {
                SwitchToNextPage();
            }
            else if (e.ButtonType == SpinButtonItem.PreviousItem)
            {
                SwitchToPrevPage();
            }
        }

        /// <summary>
        /// Escape clears the filter, disables search and hides the panel. Return searches using the
        /// upper-cased text, which is not trimmed for matching; a blank entry only clears the
        /// filter.
        /// </summary>
        private void uteSearchCriteria_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                ApplyPtnTreeFilter(twPtns.Nodes, true, string.Empty);
                _TreeSearchEnabled = false;
                uPanelFind.Visible = false;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (uteSearchCriteria.Text.Trim().Length > 0)
                {
                    FindPage(uteSearchCriteria.Text.ToUpper());
                    ApplyPtnTreeFilter(twPtns.Nodes, false, uteSearchCriteria.Text.ToUpper());
                }
                else
                {
                    ApplyPtnTreeFilter(twPtns.Nodes, true, string.Empty);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// The button has an effect only after search was enabled by the first partner refresh, and
        /// it does the same as pressing Return.
        /// </summary>
        private void ubtnFind_Click(object sender, EventArgs e)
        {
            if (_TreeSearchEnabled)
            {
                if (uteSearchCriteria.Text.Trim().Length > 0)
                {
                    FindPage(uteSearchCriteria.Text.ToUpper());
                    ApplyPtnTreeFilter(twPtns.Nodes, false, uteSearchCriteria.Text.ToUpper());
                }
                else
                {
                    ApplyPtnTreeFilter(twPtns.Nodes, true, string.Empty);
                }
            }
        }

        /// <summary>
        /// Returns true when there is at most one page, because no switch is needed, or when pNum
        /// exactly equals a code in the priority list; otherwise it returns false and the page is
        /// left unchanged.
        /// </summary>
        private bool FindPage(string pNum)
        {
            int pageNum = -1;
            int i;
            int num;

            if (_PartnerPages <= 1) return true;

            // The comparison is ordinal and exact, so a partial code finds no page; partial text
            // is matched only by ApplyPtnTreeFilter.
            for (i = 0; i < _PartnersPriority.Length; i++)
            {
                if (0 == String.CompareOrdinal(pNum, _PartnersPriority[i]))
                {
                    pageNum = i;
                    break;
                }
            }

            if (pageNum > -1)
            {
                // The page is the code's index divided by the page size: with a page size of 10,
                // index 23 gives page 2.
                num = pageNum / PAGE_SIZE;
                if (_CurPage != num)
                {
                    _CurPage = num;

                    // The tree is refreshed first. The editor value is then set under the lock,
                    // and because _CurPage already equals it, ValueChanged causes no second
                    // refresh.
                    SwitchToPage();
                    try
                    {
                        _LockPageSwitching++;
                        ucePage.Value = _CurPage;
                    }
                    finally { _LockPageSwitching--; }
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Sets Visible on every node in the subtree and returns whether any node in nodes ended
        /// visible. When isHiding is true, every node is shown.
        /// </summary>
        private bool ApplyPtnTreeFilter(TreeNodesCollection nodes, bool isHiding, string filter)
        {
            var _retVal = false;

            foreach (UltraTreeNode node in nodes)
            {
                bool subVisisble = false;
                // An empty filter matches every caption, so calling with string.Empty shows the
                // whole tree.
                bool nodeVisisble = node.Text.ToUpper().Contains(filter);
                if (node.Nodes.Count > 0)
                {
                    // A matching node passes true to its children, so all of a match's descendants
                    // stay shown, for example every document type under a partner whose code
                    // contains the search text.
                    subVisisble = ApplyPtnTreeFilter(node.Nodes, isHiding | nodeVisisble, filter);
                }

                // A node stays visible if it is active, if its text matches, if a descendant is
                // visible, or if it is forced by isHiding. The descendant rule keeps routes above
                // a matching partner visible.
                node.Visible = node.IsActive | subVisisble | isHiding | nodeVisisble;

                _retVal = _retVal || node.Visible;
            }

            return _retVal;
        }
    }
}
