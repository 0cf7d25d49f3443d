/*
 * Rebuilds the tvStt state tree from the incoming, outgoing and recycle navigation parameter sets,
 * restores or picks a selected node, and loads the matching grid data. PerformFilterStage2 first
 * recounts documents through ReloadCntTable, then adds one bold root per section with a child per
 * non-empty filter, chooses the node to select, and calls AfterSelectTreeView,
 * ClearPropsDocDataIfNeeded and finally PerformFilterStage3. The _lockReloadGrid counter is raised
 * during the rebuild so that calls made with checkForLock set return at once instead of starting a
 * second rebuild. SwitchToGridData binds either the main grid or the waiting-operations grid, and
 * GetAdditionalInfo fills missing VAT sums for the rows currently on screen. The
 * _CanSetPropDocData flag decides whether SetPropsDocData passes a document to the properties
 * viewer.
 */
namespace EvreTix.RTFDoc
{
    using ZvitClientInterface;
    using ZvitClientInterface.Client;
    using MELVILIA.Config;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTree;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using ZvitData;
    using ZvitInterface;
    using ZvitInterface.RTFDoc;
    using EvreTix.Doc.DocProps;
    using ZvitShared.Resource;

    public partial class UCPDRst : UserControl, IRTFGalsaRix, ITabUserControl, ITabUserControl4, ITabUserControl2, ITabPropsDocEditAdapter, ITabUserClose
    {
        #region Для выбора документа

        /// <summary>
        /// True whenever _SelEvent is assigned; in this mode the tree omits the extra "processing"
        /// child under the incoming and outgoing roots.
        /// </summary>
        protected bool SelectMode
        {
            get { return _SelEvent != null; }
        }

        #endregion Для выбора документа

        /// <summary>
        /// When checkForLock is true and a rebuild is already running (_lockReloadGrid non-zero),
        /// returns without doing anything, so PerformFilterStage3 is not reached either.
        /// </summary>
        protected virtual void PerformFilterStage2(bool checkForLock)
        {
            if ((checkForLock && _lockReloadGrid != 0)) return;
            UltraTreeNode SubItemNode;
            UltraTreeNode CurItemNode = null;
            // Starts from the filter of the active node; a pending NewPositionedRstFilter, read
            // once below, takes precedence over it.
            PDNavFltrItem RestoreState = null; // восстановить состояние навигационного дерева после обновления
            if (tvStt.ActiveNode != null)
                RestoreState = CurStateFilter;
            PDNavFltrItem NewPositionedRstFilterResult = NewPositionedRstFilter;
            if (NewPositionedRstFilterResult != null)
                RestoreState = NewPositionedRstFilterResult;
            UltraTreeNode FirstUltraTreeNodeIn = null;
            UltraTreeNode ActiveUltraTreeNode = null;

            try
            {
                // Layout and painting stay suspended while all nodes are recreated; the finally
                // block resumes both even if building fails.
                tvStt.SuspendLayout();
                tvStt.BeginUpdate();
                Cursor = Cursors.WaitCursor;

                // рассчитать
                ReloadCntTable(DocTypeCodeFilter);

                // The counter is raised only after the counts are reloaded, and it stays raised
                // through AfterSelectTreeView below.
                ++_lockReloadGrid;

                // сам процесс перепривязки
                if (tvStt.SelectedNodes.Count > 0)
                    ActiveUltraTreeNode = tvStt.SelectedNodes[0];
                // The previously selected node was captured just above because Clear discards
                // every node; afterwards that old reference is used only for its Text and its
                // chain of parents.
                tvStt.Nodes.Clear();

                PDNavFltrItem navItem;
                // The incoming section is built only when _InNavParams exists and holds the
                // resVoid entry, whose item acts as the section total and becomes the root's Tag.
                if (_InNavParams != null && _InNavParams.ContainsKey(PDRstFilter.resVoid))
                {
                    navItem = _InNavParams[PDRstFilter.resVoid];
                    if (navItem.Count > 0)
                    {
                        // The root caption carries the total, e.g. a resVoid item with Count 12
                        // gives "Incoming (12)" from the resource string.
                        CurItemNode = tvStt.Nodes.Add();
                        CurItemNode.Text = ZvitShared.Resource.RTFDocRes.Incoming + " (" + navItem.Count + ")";
                        CurItemNode.Tag = navItem;
                        CurItemNode.LeftImages.Add(EMPTY16x161_BMP);
                        CurItemNode.Override.NodeAppearance.FontData.SizeInPoints = 10f;
                        CurItemNode.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;

                        // FullComparerTo finds the node matching the state to restore; later
                        // matches overwrite earlier ones, so a matching child wins over its root.
                        if (RestoreState != null && RestoreState.FullComparerTo(navItem))
                            FirstUltraTreeNodeIn = CurItemNode;

                        // Every other filter of the section becomes a child, but one with Count 0
                        // gets no node, so empty states do not appear in the tree.
                        foreach (PDNavFltrItem subNavItem in _InNavParams.Values)
                        {
                            if (subNavItem.RstFilter == PDRstFilter.resVoid)
                                continue; //текущая позиция уже добавлена

                            if (subNavItem.Count != 0)
                            {
                                SubItemNode = CurItemNode.Nodes.Add();
                                SubItemNode.Text = subNavItem.Name + " (" + subNavItem.Count + ")";
                                SubItemNode.Tag = subNavItem;
                                SubItemNode.LeftImages.Add(EMPTY16x161_BMP);

                                if (RestoreState != null && RestoreState.FullComparerTo(subNavItem))
                                    FirstUltraTreeNodeIn = SubItemNode;
                            }
                        }
                    }
                    //либо есть документы для входящих, либо выборка не для этих документов
                    if (_InNavParams != null && _InNavParams.ContainsKey(PDRstFilter.NoState_resProcessing) && !SelectMode)
                    {
                        // When the incoming total is zero no root was created above, so one is
                        // added here without a count; otherwise CurItemNode is still the incoming
                        // root and the processing child goes under it.
                        if (_InNavParams[PDRstFilter.resVoid].Count == 0)
                        {
                            //добавить корневой узел, если его не было
                            CurItemNode = tvStt.Nodes.Add();
                            CurItemNode.Text = ZvitShared.Resource.RTFDocRes.Incoming;
                            // navItem still holds the resVoid item assigned above, so this root is
                            // tagged with the section total just like a counted root.
                            CurItemNode.Tag = navItem;
                            CurItemNode.LeftImages.Add(EMPTY16x161_BMP);
                            CurItemNode.Override.NodeAppearance.FontData.SizeInPoints = 10f;
                            CurItemNode.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                        }

                        // The processing child shows its name without a count and is coloured with
                        // ZvitColors.RecSysRecord to set it apart from the counted states.
                        SubItemNode = CurItemNode.Nodes.Add();
                        SubItemNode.Text = _InNavParams[PDRstFilter.NoState_resProcessing].Name;
                        SubItemNode.Tag = _InNavParams[PDRstFilter.NoState_resProcessing];
                        SubItemNode.LeftImages.Add(EMPTY16x161_BMP);
                        SubItemNode.Override.NodeAppearance.ForeColor = ZvitColors.RecSysRecord;
                    }
                }

                // Unlike the incoming set, _OutNavParams is dereferenced without a null check here
                // and in CurStateFilter, so it must always be assigned.
                if (_OutNavParams.ContainsKey(PDRstFilter.resVoid))
                {
                    navItem = _OutNavParams[PDRstFilter.resVoid];
                    if (navItem.Count > 0)
                    {
                        CurItemNode = tvStt.Nodes.Add();
                        CurItemNode.Text = ZvitShared.Resource.RTFDocRes.Outgoing + " (" + navItem.Count + ")";
                        CurItemNode.Tag = navItem;
                        CurItemNode.LeftImages.Add(EMPTY16x161_BMP);
                        CurItemNode.Override.NodeAppearance.FontData.SizeInPoints = 10f;
                        CurItemNode.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                        if (RestoreState != null && RestoreState.FullComparerTo(navItem))
                            FirstUltraTreeNodeIn = CurItemNode;

                        foreach (PDNavFltrItem subNavItem in _OutNavParams.Values)
                        {
                            if (subNavItem.RstFilter == PDRstFilter.resVoid)
                                continue; //текущая позиция уже добавлена

                            if (subNavItem.Count != 0)
                            {
                                SubItemNode = CurItemNode.Nodes.Add();
                                SubItemNode.Text = subNavItem.Name + " (" + subNavItem.Count + ")";
                                SubItemNode.Tag = subNavItem;
                                SubItemNode.LeftImages.Add(EMPTY16x161_BMP);
                                if (RestoreState != null && RestoreState.FullComparerTo(subNavItem))
                                    FirstUltraTreeNodeIn = SubItemNode;
                            }
                        }
                    }
                    //либо есть документы для исходящих, либо выборка не для этих документов
                    if (_OutNavParams.ContainsKey(PDRstFilter.NoState_resProcessing) && !SelectMode)
                    {
                        // Same rule as for incoming: a zero outgoing total means no root exists
                        // yet, so an uncounted one is created to hold the processing child.
                        if (_OutNavParams[PDRstFilter.resVoid].Count == 0)
                        {
                            //добавить корневой узел, если его не было
                            CurItemNode = tvStt.Nodes.Add();
                            CurItemNode.Text = ZvitShared.Resource.RTFDocRes.Outgoing;
                            CurItemNode.Tag = navItem;
                            CurItemNode.LeftImages.Add(EMPTY16x161_BMP);
                            CurItemNode.Override.NodeAppearance.FontData.SizeInPoints = 10f;
                            CurItemNode.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                        }

                        SubItemNode = CurItemNode.Nodes.Add();
                        SubItemNode.Text = _OutNavParams[PDRstFilter.NoState_resProcessing].Name;
                        SubItemNode.Tag = _OutNavParams[PDRstFilter.NoState_resProcessing];
                        SubItemNode.LeftImages.Add(EMPTY16x161_BMP);
                        SubItemNode.Override.NodeAppearance.ForeColor = ZvitColors.RecSysRecord;
                    }

                }

                // The recycle section is built like the others but never gets a processing child.
                if (_RecycleNavParams.ContainsKey(PDRstFilter.resVoid))
                {
                    navItem = _RecycleNavParams[PDRstFilter.resVoid];
                    if (navItem.Count > 0)
                    {
                        CurItemNode = tvStt.Nodes.Add();
                        CurItemNode.Text = ZvitShared.Resource.RTFDocRes.Recycle + " (" + navItem.Count + ")";
                        CurItemNode.Tag = navItem;
                        CurItemNode.LeftImages.Add(EMPTY16x161_BMP);
                        CurItemNode.Override.NodeAppearance.FontData.SizeInPoints = 10f;
                        CurItemNode.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                        if (RestoreState != null && RestoreState.FullComparerTo(navItem))
                            FirstUltraTreeNodeIn = CurItemNode;

                        foreach (PDNavFltrItem subNavItem in _RecycleNavParams.Values)
                        {
                            if (subNavItem.RstFilter == PDRstFilter.resVoid)
                                continue; //текущая позиция уже добавлена

                            if (subNavItem.Count != 0)
                            {
                                SubItemNode = CurItemNode.Nodes.Add();
                                SubItemNode.Text = subNavItem.Name + " (" + subNavItem.Count + ")";
                                SubItemNode.Tag = subNavItem;
                                SubItemNode.LeftImages.Add(EMPTY16x161_BMP);
                                if (RestoreState != null && RestoreState.FullComparerTo(subNavItem))
                                    FirstUltraTreeNodeIn = SubItemNode;
                            }
                        }
                    }
                }

                // On the first refresh with nothing to restore, looks for the node whose Route and
                // RstFilter equal the configured _params.RstConfigItem values; a root's children
                // are checked before the root itself.
                if (FirstUltraTreeNodeIn == null && _FirstRefresh)
                {
                    foreach (UltraTreeNode pt in tvStt.Nodes)
                    {
                        if (pt.Nodes.Count > 0)
                        {
                            foreach (UltraTreeNode child in pt.Nodes)
                            {
                                navItem = child.Tag as PDNavFltrItem;
                                if (navItem != null &&
                                        navItem.Route == _params.RstConfigItem.RstRoute &&
                                        navItem.RstFilter == _params.RstConfigItem.RstStateFilter)
                                {
                                    FirstUltraTreeNodeIn = child;
                                    break;
                                }
                            }
                            if (FirstUltraTreeNodeIn != null)
                                break;
                        }
                        navItem = pt.Tag as PDNavFltrItem;
                        if (navItem != null &&
                                navItem.Route == _params.RstConfigItem.RstRoute &&
                                navItem.RstFilter == _params.RstConfigItem.RstStateFilter)
                        {
                            FirstUltraTreeNodeIn = pt;
                            break;
                        }
                    }
                }

                // Last fallback: the first root, so a non-empty tree always ends with some node
                // selected.
                if (FirstUltraTreeNodeIn == null && tvStt.Nodes.Count > 0)
                    FirstUltraTreeNodeIn = tvStt.Nodes[0];

                if (FirstUltraTreeNodeIn != null)
                {
                    // When a node had been selected before the rebuild, the code tries to reselect
                    // the node with the same caption inside the same section.
                    if (ActiveUltraTreeNode != null)
                    {
                        UltraTreeNode pt = ActiveUltraTreeNode;

                        object treeSection = null;
                        TreeNodesCollection current = null;

                        // Walks up the old node's parents until one is tagged with a section's
                        // resVoid item; the comparison is by reference.
                        while (pt != null)
                        {
                            if ((_InNavParams != null && pt.Tag == _InNavParams[PDRstFilter.resVoid]) || pt.Tag == _OutNavParams[PDRstFilter.resVoid] || pt.Tag == _RecycleNavParams[PDRstFilter.resVoid])
                            {
                                treeSection = pt.Tag;
                                break;
                            }
                            pt = pt.Parent;
                        }

                        // Finds the new root carrying the same Tag object; this works only if
                        // ReloadCntTable keeps the same section items, otherwise current stays
                        // null and the fallback node is used.
                        foreach (UltraTreeNode node in tvStt.Nodes)
                        {
                            if (node.Tag == treeSection)
                            {
                                current = node.Nodes;
                                break;
                            }
                        }

                        // Matching is by caption, which includes the count: "Name (5)" will not
                        // match if the count became 6, and a previously selected root is not found
                        // among its own children, so both cases fall back to FirstUltraTreeNodeIn.
                        UltraTreeNode itm = FindSelectedNodeInDepth(current, ActiveUltraTreeNode.Text);
                        if (itm != null)
                        {
                            tvStt.SelectedNodes.AddRange(new UltraTreeNode[] { itm }, true);
                            tvStt.ActiveNode = itm;
                        }
                        else
                        {
                            tvStt.SelectedNodes.AddRange(new UltraTreeNode[] { FirstUltraTreeNodeIn }, true);
                            tvStt.ActiveNode = FirstUltraTreeNodeIn;
                        }
                    }
                    else
                    {
                        tvStt.SelectedNodes.AddRange(new UltraTreeNode[] { FirstUltraTreeNodeIn }, true);
                        tvStt.ActiveNode = FirstUltraTreeNodeIn;
                    }
                    // Runs the post-selection handling directly while _lockReloadGrid is still
                    // raised, so reentrant rebuilds triggered from it are skipped.
                    AfterSelectTreeView();
                }

                // Empties the properties viewer when the rebuilt tree has no nodes at all.
                ClearPropsDocDataIfNeeded();


                tvStt.ExpandAll();
            }
            finally
            {
                tvStt.ResumeLayout();
                tvStt.EndUpdate();
                // Balances the increment made in the try block.
                --_lockReloadGrid;
                Cursor = Cursors.Default;
            }

            // Runs only after the lock is released and the layout is resumed, and never when the
            // method returned early at the top.
            PerformFilterStage3(false);
        }

        /// <summary>
        /// Searches two levels only, the given nodes and their direct children, and returns the
        /// first node whose Text equals caption in that order; returns null for a null collection,
        /// an empty one, or no match.
        /// </summary>
        private UltraTreeNode FindSelectedNodeInDepth(TreeNodesCollection iggdrasil, string caption)
        {
            UltraTreeNode current = null;
            if (iggdrasil == null)
                return null;
            if (iggdrasil.Count > 0)
            {
                foreach (UltraTreeNode pt in iggdrasil)
                {
                    if (pt.Text == caption)
                    {
                        current = pt;
                        break;
                    }
                    else
                    {
                        if (pt.Nodes.Count > 0)
                        {
                            foreach (UltraTreeNode child in pt.Nodes)
                            {
                                if (child.Text == caption)
                                {
                                    current = child;
                                    return current;
                                }
                            }
                        }
                    }
                }
            }

            return current;
        }

        /// <summary>
        /// Chooses which grid is shown and what it is bound to; all three modes read the state
        /// filter from CurStateFilter or use prms directly.
        /// </summary>
        protected virtual void SwitchToGridData(DataSwitch data, ZvitInterface.RTFDoc.RTFGalsaRixParams prms)
        {
            switch (data)
            {
                case DataSwitch.PrimaryDocsData:
                {
                    // Enabling _CanSetPropDocData lets row selection in the main grid push
                    // documents to the properties viewer again.
                    _CanSetPropDocData = true;
                    ugOpWaitRst.Hide();
                    ugRst.Show();

                    ugRst.BeginUpdate();
                    ZvitData.RTFDocDS.RDRSTDataTable dataTable = ObjHelper.GetRtfDoc.GetGalsaRix2(prms, CurStateFilter.RstFilter);
                    InitializeGridData(dataTable);
                    // AcceptChanges marks the loaded rows unchanged before they are bound to bsRst
                    // and the grid.
                    dataTable.AcceptChanges();
                    bsRst.DataSource = dataTable;
                    ugRst.DataSource = bsRst;
                    // Column 24 of the first band gets a day/month/year and 24-hour time format;
                    // the recycle mode below does not set it.
                    ugRst.DisplayLayout.Bands[0].Columns[24].Format = "dd/MM/yyyy HH:mm:ss";
                    ugRst.DataBind();
                    ugRst.EndUpdate();
                    ugRst.DisplayLayout.Bands[0].Columns["NUM"].SortComparer = new NumFieldComparer();
                    // Called after binding because GetAdditionalInfo reads the grid's visible
                    // rows, not the table itself.
                    GetAdditionalInfo(dataTable);
                    break;
                }
                // Clears the current document and the viewer before _CanSetPropDocData turns
                // false; in the reverse order SetPropsDocData(null) would be ignored and the
                // viewer would keep the old document.
                case DataSwitch.WaitPctOpData:
                    ugRst.Hide();
                    ugOpWaitRst.Show();
                    ugOpWaitRst.BringToFront();
                    bSOpWaitRst.DataSource = ObjHelper.GetRtfDoc.GetWaitOpRst(prms);
                    ugOpWaitRst.DataSource = bSOpWaitRst;
                    _CurDocData = null;
                    SetPropsDocData(null);
                    _CanSetPropDocData = false;
                    break;
                case DataSwitch.RecycleData:
                    _CanSetPropDocData = true;
                    ugOpWaitRst.Hide();
                    ugRst.Show();

                    // Changes the caller's prms object: no route, trash only, and the widest date
                    // range, so every recycled document is requested regardless of the dates set
                    // before.
                    prms.Route = null;
                    prms.InTrash = true;
                    prms.DateBeg = DateTime.MinValue;
                    prms.DateEnd = DateTime.MaxValue;

                    ugRst.BeginUpdate();
                    ZvitData.RTFDocDS.RDRSTDataTable trashDataTable = ObjHelper.GetRtfDoc.GetGalsaRix2(prms, CurStateFilter.RstFilter);
                    InitializeGridData(trashDataTable);
                    trashDataTable.AcceptChanges();
                    bsRst.DataSource = trashDataTable;
                    ugRst.DataSource = bsRst;
                    ugRst.DataBind();
                    ugRst.EndUpdate();
                    ugRst.DisplayLayout.Bands[0].Columns["NUM"].SortComparer = new NumFieldComparer();
                    GetAdditionalInfo(trashDataTable);
                    break;

            }
        }

        /// <summary>
        /// Only rows in the active scroll region's visible set are examined; an empty table returns
        /// at once.
        /// </summary>
        private void GetAdditionalInfo(ZvitData.RTFDocDS.RDRSTDataTable dataTable)
        {
            if (dataTable.Count == 0)
                return;

            var cardCodesForSelect = new List<long>();
            var reprsrv = ObjHelper.GetReps;
            foreach (VisibleRow itm in ugRst.ActiveRowScrollRegion.VisibleRows)
            {
                if (itm.Row == null || itm.Row.ListObject == null)
                    continue;

                ZvitData.RTFDocDS.RDRSTRow curRow = (itm.Row.ListObject as DataRowView).Row as ZvitData.RTFDocDS.RDRSTRow;
                if (curRow != null && !curRow.IsCARDCODENull())
                {
                    // A row lacking either SUMPDV or SUMWITHOUTPDV is queued for one batch lookup
                    // and its card code is also recorded in processedDocs.
                    if (curRow.IsSUMPDVNull() || curRow.IsSUMWITHOUTPDVNull())
                    {
                        cardCodesForSelect.Add(curRow.CARDCODE);
                        processedDocs.Add((int)curRow.CARDCODE);
                    }
                }
                //процедура для отметки в "справочнике контрагентов" состояния НДС контрагента
                if (curRow.SDOCTYPE == (int)ZvitInterface.RTFDoc.SpecDocType.Invoice_Nakl || curRow.SDOCTYPE == (int)ZvitInterface.RTFDoc.SpecDocType.ReturnInvoice_Nakl)
                {
                    // For invoice and return-invoice rows with an empty PDVSTT cell, the VAT state
                    // is fetched one card at a time, only if the first main-table item for that
                    // card has a non-empty PartnerIpn.
                    if (itm.Row.Cells["PDVSTT"].Value == null)
                    {
                        List<NaklMainTableItem> naklMainTable = ZvitInterface.ObjHelper.GetNakl.GetMainTableDataList(new List<long> { curRow.CARDCODE });
                        if (!string.IsNullOrEmpty(naklMainTable[0].PartnerIpn))
                        {
                            var res = (NDSChkState)ObjHelper.GetReps.GetAccountNDSSttForNakl(curRow.CARDCODE, curRow.SDOCTYPE == (int)SpecDocType.Invoice_Nakl);
                            // OnlyAcc yields "Так", OnlyNakl or Nothing yield "Ні", and any other
                            // state leaves an empty string.
                            itm.Row.Cells["PDVSTT"].Value = res == NDSChkState.OnlyAcc ? "Так" : res == NDSChkState.OnlyNakl || res == NDSChkState.Nothing ? "Ні" : string.Empty;
                        }
                    }
                }
            }

            if (cardCodesForSelect.Count > 0)
            {
                var pdvAmountData = new Dictionary<long, RDAdditionalInfo>();
                RDAdditionalInfo data;

                // The IReps service is resolved through the environment provider and queried once
                // for all queued card codes.
                List<RDAdditionalInfo> passedData = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps).GetRDAdditionalInfo(cardCodesForSelect.ToArray());
                if (passedData.Count > 0)
                {
                    // Dictionary.Add throws ArgumentException if the reply contains the same
                    // CardCode twice.
                    for (int z = 0; z < passedData.Count; z++)
                        pdvAmountData.Add(passedData[z].CardCode, passedData[z]);

                    // Iterates the whole table, but only rows whose card code was returned are
                    // changed.
                    foreach (ZvitData.RTFDocDS.RDRSTRow row in dataTable)
                    {
                        if (pdvAmountData.TryGetValue(row.CARDCODE, out data))
                        {
                            row.BeginEdit();
                            row.SUMPDV = (double)data.SumPdv;
                            // The net amount is the total minus VAT, e.g. AllSum 120 and SumPdv 20
                            // give SUMWITHOUTPDV 100, and DOCSUM becomes 120 only if it was null.
                            row.SUMWITHOUTPDV = data.AllSum - data.SumPdv;
                            if (row.IsDOCSUMNull())
                                row.DOCSUM = data.AllSum;
                            row.EndEdit();
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Does nothing while _CanSetPropDocData is false; otherwise CheckUreadRDCardOp is false
        /// for documents whose FormCode passes IsNaklForm and true for all others and for null.
        /// </summary>
        protected virtual void SetPropsDocData(ZvitInterface.ZDocumentImplData docDataToSet)
        {
            if (_CanSetPropDocData)
            {
                if (docDataToSet != null)
                {
                    _PropsTabViewer.CheckUreadRDCardOp =
                            !ZvitInterface.NaklFunction.IsNaklForm(docDataToSet.FormCode);
                }
                else
                    _PropsTabViewer.CheckUreadRDCardOp = true;

                _PropsTabViewer.DocData = (ZvitInterface.ZDocumentImplData)docDataToSet;
            }
        }

        protected virtual void ClearPropsDocDataIfNeeded()
        {
            if (tvStt.Nodes.Count == 0 && _PropsTabViewer.DocData != null)
            {
                _CurDocData = null;
                SetPropsDocData(null);
            }
        }

        #region PropsTabViewer

        internal IPropsTabViewer PropsTabViewerInternal
        {
            get { return _PropsTabViewer; }
        }

        #endregion PropsTabViewer

        #region DataControl

        /// <summary>
        /// Recounts documents per filter for the selected document type; the incoming set is
        /// skipped when it is absent, and the outgoing and recycle sets are always counted.
        /// </summary>
        protected virtual void ReloadCntTable(short docTypeCode)
        {
            if (_InNavParams != null)
                _InCntTable = _InNavParams.CalcCount(_params, docTypeCode, _GlobalDocTypeToReturnList, false);
            _OutCntTable = _OutNavParams.CalcCount(_params, docTypeCode, _GlobalDocTypeToReturnList, false);
            _RecycleCntTable = _RecycleNavParams.CalcCount(_params, docTypeCode, _GlobalDocTypeToReturnList, false);

        }

        #endregion DataControl

        #region IRTFGalsaRix

        /// <summary>
        /// With no active node the default is the incoming total item, or the outgoing one when
        /// there are no incoming parameters; otherwise it is the active node's Tag, or null if that
        /// Tag is not a PDNavFltrItem.
        /// </summary>
        public virtual PDNavFltrItem CurStateFilter
        {
            get { return tvStt.ActiveNode == null ? (_InNavParams != null ? _InNavParams[PDRstFilter.resVoid] : _OutNavParams[PDRstFilter.resVoid]) : tvStt.ActiveNode.Tag as PDNavFltrItem; }
        }

        public ZvitInterface.RTFDoc.RTFDocPart CurPartFilter
        {
            get { return _RtfPartMode; }
        }

        public bool CurrentFilterBtn
        {
            get { return _CurFilterBtn; }
        }
        /// <summary>
        /// Recycle items map to _RecycleNavParams; otherwise Route Incoming maps to _InNavParams
        /// and any other route to _OutNavParams. A null CurStateFilter makes the InRecycle read
        /// throw NullReferenceException.
        /// </summary>
        public virtual PDRstNavParams CurNavParams
        {
            get
            {
                PDNavFltrItem item = CurStateFilter;
                if (item.InRecycle) return _RecycleNavParams;
                else
                    return item.Route != RTFDocRoute.Incoming ? _OutNavParams : _InNavParams;
            }
        }

        /// <summary>
        /// -1 means no document type is chosen in tvParts; otherwise the active node's Key is
        /// converted to a short, and a non-numeric key makes Convert.ToInt16 throw.
        /// </summary>
        public short DocTypeCodeFilter
        {
            get
            {
                return tvParts.ActiveNode == null ? (short)-1 : Convert.ToInt16(tvParts.ActiveNode.Key);
            }
        }

        #endregion IRTFGalsaRix

        #region ITabUserControl4

        /// <summary>
        /// Every column filters on each cell change unless _NotUseFilterationByGrid is set; then
        /// only NNSTAN does, and the rest filter on Enter or on leaving the cell.
        /// </summary>
        private void SetFilterationTriggersForServerFiltering()
        {
            foreach (UltraGridColumn c in ugRst.DisplayLayout.Bands[0].Columns)
            {
                // служебные
                if (!_NotUseFilterationByGrid || c.Key == "NNSTAN")
                    c.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
                else
                    c.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnEnterKeyOrLeaveCell;
            }
        }

        #endregion ITabUserControl4
    }
}
