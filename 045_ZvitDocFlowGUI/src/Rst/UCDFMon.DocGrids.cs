/*
 * Loads and shows the monitoring document lists in three views (operations, partners,
 * completeness), drawing rows from services fetched through MELVILIAEnvironment and binding them
 * to the matching binding source. Each view's filter comes from the active node of its tree, whose
 * Tag holds a filter object that is copied into a DFDocMonRstParams query. RefreshGrid picks the
 * view from CurFilterView, guarded by _LockRefreshGrid, then PosToDoc reselects the row of the
 * document held open in _CurPropsDoc, which SetCurPropsDoc opens and closes. Toolbar and
 * props-panel actions turn the current or selected rows into PDRstUtils.DocInfo objects, check
 * blocking and access settings, then hand off to nakl or RTF handlers and refresh the view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using DevExpress.Utils;
using DevExpress.XtraEditors;

using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report.Document;
using Common.UI;

using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.RTFDoc;
using ZvitInterface.Adm;
using ZvitInterface.Rst;
using ZvitData;
using ZvitData.V2;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared;

using EvreTix;
using EvreTix.Adm;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using EvreTix.Backup;
using EvreTix.Nakl;


using ZvitDocFlowInterface.Rst;

using ZvitDocFlowGUI;
using ZvitDocFlowInterface;
using ZvitDocFlowGUI.Rst;


namespace ZvitDocFlowGUI.Rst
{
    public partial class UCDFMon : System.Windows.Forms.UserControl, ITabUserControl, ITabUserControl4, ITabUserControl2,
        ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab

    {
        /// <summary>
        /// Rebuilds the completeness partner tree from GetMonCmplPtns for the current firm and
        /// user, then tries to keep the user's earlier choice selected.
        /// </summary>
        private void RefreshCmplFilterView()
        {
            IDFDocs idf = MELVILIAEnvironment.GetObject<IDFDocs>();

            ZvitData.V2.DFDocsDS.PTNOPERSDataTable ptnTable =
                idf.GetMonCmplPtns(Globals.CurrentFirm, Globals.UserID);

            // The selected filter is captured before the nodes are cleared, because after Clear
            // the old node and its Tag are gone; it is matched by value further down.
            FilterCmplData SelData = null;
            UltraTreeNode node = twCmpl.GetTreeActiveNode();
            if (node != null)
            {
                SelData = node.Tag as FilterCmplData;
            }

            // Node adds and the reselection happen inside BeginUpdate; the finally block always
            // calls EndUpdate, even if building the nodes throws.
            twCmpl.BeginUpdate();
            try
            {
                twCmpl.Nodes.Clear();
                foreach (ZvitData.V2.DFDocsDS.PTNOPERSRow row in ptnTable)
                {
                    // Rows without a partner EDRPOU get no node at all. A null name becomes an
                    // empty string, so the reselect comparison below sees an empty string, not
                    // null.
                    if (row.IsPTNEDRPOUNull() == false)
                    {
                        FilterCmplData d = new FilterCmplData(row.PTNEDRPOU,
                            row.IsPTNNAMENull() ? string.Empty : row.PTNNAME);

                        node = twCmpl.Nodes.Add();
                        node.Tag = d;
                        // The label joins code and name with four spaces, e.g. Edrpou "12345678"
                        // and Name "Alpha" give "12345678    Alpha".
                        node.Text = d.Edrpou + "    " + d.Name;
                    }
                }

                // node still points at the last node added in the loop, so it is reset here;
                // otherwise a failed match would select that last node instead of falling back to
                // the first one.
                node = null;
                if (SelData != null)
                {
                    foreach (UltraTreeNode n in twCmpl.Nodes)
                    {
                        FilterCmplData d = n.Tag as FilterCmplData;
						// A node counts as the earlier choice only when both Edrpou and Name equal
						// the saved ones.
						if(d.Edrpou == SelData.Edrpou && d.Name == SelData.Name)
						{
						    node = n;
						    break;
						}
                    }
                }
                

                // With no earlier choice, or one that no longer exists, the first node is
                // selected. An empty tree gets no selection.
                if (node == null && twCmpl.Nodes.Count > 0)
                {
                    node = twCmpl.Nodes[0];
                }

                if (node != null)
                {
                    twCmpl.SetTreeSelection(node);
                }

            }
            finally
            {
                twCmpl.EndUpdate();
            }
        }

        /// <summary>
        /// Reloads the grid of the current view. _LockRefreshGrid makes the method non-reentrant:
        /// any call made while a refresh is running, directly or from handlers fired during it,
        /// returns at once without work.
        /// </summary>
        private void RefreshGrid()
        {
            if (_LockRefreshGrid != 0)
            {
                return;
            }

            _LockRefreshGrid++;
            try
            {
                switch (CurFilterView)
                {
                    case FilterView.Oper:
                        RefreshOperGrid();
                        break;
                    case FilterView.Partner:
                        RefreshPartnerGrid();
                        break;
                    case FilterView.Cmpl:
                        RefreshCmplGrid();
                        break;
                }

                // After the data source is replaced, the active row is moved back to the document
                // shown in the props panel.
                PosToDoc();

            }
            finally
            {
                // The counter is lowered in finally so an exception during loading does not leave
                // every later refresh blocked.
                _LockRefreshGrid--;
            }
        }

        /// <summary>
        /// Loads the operations grid. Route, exchange code, status and document type come from the
        /// active operations filter node, and firm and user come from Globals.
        /// </summary>
        private void RefreshOperGrid()
        {
            IDFDocs idf = MELVILIAEnvironment.GetObject<IDFDocs>();

            ZvitData.V2.DFDocsDS.GALSARIXDataTable rstTable;
            DFDocMonRstParams p = new DFDocMonRstParams();

            // _LockUpdateProps stays raised while the data source is replaced and a row is
            // reselected. It is lowered before the single UpdatePropsPanel call at the end.
            _LockUpdateProps++;
            try
            {
                FilterOperData filter = this.GetOperFilter();
                // With no active filter node only firm and user are set, so the query is not
                // narrowed by route, status or type.
                if (filter != null)
                {
                    p.Route = filter.Route;
                    p.XchgCode = filter.XchgCode;
                    p.RIStatus = filter.RIStatus;
                    p.SDocType = filter.DocType;
                }

                p.IdOrg = Globals.CurrentFirm;
                p.IdUser = Globals.UserID;
                rstTable = idf.GetMonGalsaRix(p);

                // Partner states are written into the table before it is bound to the grid.
                SetPartnerDFStates(rstTable);

                bsOperDocs.DataSource = rstTable;

                UltraGridBand band = ugOperDocs.DisplayLayout.Bands[0];
                if (filter != null)
                {
                    // DOCNAME is hidden when the filter fixes a document type and shown when it
                    // does not. With no filter node the column keeps its previous state.
                    band.Columns["DOCNAME"].Hidden = filter.DocType.HasValue;
                }

                // _CurDocCode is a pending document to select, and -1 means none. The matching row
                // is selected, made active and scrolled into view, then the code is reset to -1 so
                // this happens once. If no row matches, the code stays pending for the next
                // refresh.
                if (_CurDocCode > -1)
                {
                    foreach (UltraGridRow row in ugOperDocs.Rows)
                    {
                        // Filter and group-by rows have no GALSARIXRow behind them, so they are
                        // skipped before the cast.
                        if (row.IsFilterRow == false && row.IsGroupByRow == false &&
                            ((DFDocsDS.GALSARIXRow)((DataRowView)row.ListObject).Row).CODE == _CurDocCode)
                        {
                            ugOperDocs.Selected.Rows.Clear();
                            ugOperDocs.Selected.Rows.Add(row);
                            ugOperDocs.ActiveRow = row;
                            ugOperDocs.ActiveRowScrollRegion.ScrollRowIntoView(row);
                            _CurDocCode = -1;
                            break;
                        }
                    }
                }

                // Column widths are fitted only to rows currently visible, not to the whole table.
                band.PerformAutoResizeColumns(false, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);

            }
            finally
            {
                _LockUpdateProps--;
            }

            // Runs after _LockUpdateProps is lowered, so the props panel is updated once for the
            // final active row.
            UpdatePropsPanel();
        }


        /// <summary>
        /// Loads the partner grid. The partner EDRPOU on the active node is turned into query
        /// parameters in one of three ways.
        /// </summary>
        private void RefreshPartnerGrid()
        {
            IDFDocs idf = MELVILIAEnvironment.GetObject<IDFDocs>();

            ZvitData.V2.DFDocsDS.GALSARIXDataTable rstTable;
            DFDocMonRstParams p = new DFDocMonRstParams();

            FilterPtnData filter = this.GetPtnFilter();
            if (filter != null)
            {
                p.Route = filter.Route;
                p.SDocType = filter.DocType;

                // A node with a null Edrpou sends the DFDocMonRstParams.NONEMPTY marker as the
                // partner EDRPOU.
                if (filter.Edrpou == null)
                {
                    p.PtnEDRPOU = DFDocMonRstParams.NONEMPTY;
                }
                else if (filter.Edrpou == DPA_EDRPOU)
                {
                    p.PtnEDRPOU = null;
                    p.XchgCode = 1;
                }
                else
                {
                    p.PtnEDRPOU = filter.Edrpou;
                    p.XChgCodeRev = 1;
                }
            }

            p.IdOrg = Globals.CurrentFirm;
            p.IdUser = Globals.UserID;
            rstTable = idf.GetMonGalsaRix(p);


            bsPtnDocs.DataSource = rstTable;

            UpdatePropsPanel();

        }

        /// <summary>
        /// Loads the completeness grid through GetDocCmplRst, which returns a CMPLRST table rather
        /// than GALSARIX rows. The only filter is the partner EDRPOU of the active completeness
        /// node.
        /// </summary>
        private void RefreshCmplGrid()
        {
            IDFDocs idf = MELVILIAEnvironment.GetObject<IDFDocs>();

            ZvitData.V2.DFDocsDS.CMPLRSTDataTable rstTable;

            DFDocMonRstParams p = new DFDocMonRstParams();

            FilterCmplData filter = this.GetCmplFilter();
            if (filter != null)
            {
                p.PtnEDRPOU = filter.Edrpou;
            }

            p.IdOrg = Globals.CurrentFirm;
            p.IdUser = Globals.UserID;
            rstTable = idf.GetDocCmplRst(p);


            bsCmplDocs.DataSource = rstTable;

            UpdatePropsPanel();
        }

        /// <summary>
        /// Returns null when no node is active, or when the active node's Tag is not a
        /// FilterOperData.
        /// </summary>
        private FilterOperData GetOperFilter()
        {
            UltraTreeNode node = twOperFilter.GetTreeActiveNode();
            if (node == null)
            {
                return null;
            }

            return node.Tag as FilterOperData;
        }

        private FilterPtnData GetPtnFilter()
        {
            UltraTreeNode node = twPtns.GetTreeActiveNode();
            if (node == null)
            {
                return null;
            }

            return node.Tag as FilterPtnData;
        }

        /// <summary>
        /// Opens the current document for editing in the RST register part, with its group code
        /// looked up by card code. It does nothing when no document is current, which is always so
        /// in the completeness view.
        /// </summary>
        public void edit_Execute(ToolBase t)
        {
            PDRstUtils.DocInfo info = GetCurDocInfo();
            if (info == null)
            {
                return;
            }

            PDRstUtils.edit_Execute(info.CardCode, info.SDocType, RTFDocPart.RSTDocReg, AccessSettings,
                ZvitInterface.ObjHelper.GetRTFs.GetDocGrpCode(info.CardCode), true);
        }

        private FilterCmplData GetCmplFilter()
        {
            UltraTreeNode node = twCmpl.GetTreeActiveNode();
            if (node == null)
            {
                return null;
            }

            return node.Tag as FilterCmplData;
        }

        /// <summary>
        /// Gives the card code of the current record and whether it is a card. In the operations
        /// and partner views this is the current GALSARIX row, where a nonzero ISCARD means true.
        /// Every path that returns false first sets isCard to false and cardCode to 0.
        /// </summary>
        private bool GetCurDocRecInfo(out bool isCard, out long cardCode)
        {
            DataRowView rv;
            switch (CurFilterView)
            {
                case FilterView.Oper:
                    rv = (DataRowView)bsOperDocs.Current;
                    if (rv != null)
                    {
                        DFDocsDS.GALSARIXRow row = (DFDocsDS.GALSARIXRow)rv.Row;
                        isCard = row.ISCARD != 0;
                        cardCode = row.CODE;
                        return true;
                    }

                    break;
                case FilterView.Partner:
                    rv = (DataRowView)bsPtnDocs.Current;
                    if (rv != null)
                    {
                        DFDocsDS.GALSARIXRow row = (DFDocsDS.GALSARIXRow)rv.Row;
                        isCard = row.ISCARD != 0;
                        cardCode = row.CODE;
                        return true;
                    }

                    break;
                case FilterView.Cmpl:
                    rv = (DataRowView)bsCmplDocs.Current;
                    // A completeness row holds several document codes, so an active cell is
                    // required to choose among them.
                    if (rv != null && ugCmpl.ActiveCell != null)
                    {
                        DFDocsDS.CMPLRSTRow row = (DFDocsDS.CMPLRSTRow)rv.Row;
                        // The first two characters of the active column's key choose the code
                        // field. For example, a key starting with "NN" and a non-null NNCODE give
                        // isCard true and cardCode = NNCODE. A null code, or any other prefix,
                        // falls through to false.
                        switch (ugCmpl.ActiveCell.Column.Key.Substring(0, 2))
                        {
                            case "RF":
                                if (row.IsRFCODENull() == false)
                                {
                                    isCard = false;
                                    cardCode = row.RFCODE;
                                    return true;
                                }

                                break;
                            case "NN":
                                if (row.IsNNCODENull() == false)
                                {
                                    isCard = true;
                                    cardCode = row.NNCODE;
                                    return true;
                                }

                                break;
                            case "RS":
                                if (row.IsRSNAKCODENull() == false)
                                {
                                    isCard = false;
                                    cardCode = row.RSNAKCODE;
                                    return true;
                                }

                                break;
                            case "AK":
                                if (row.IsAKTCODENull() == false)
                                {
                                    isCard = false;
                                    cardCode = row.AKTCODE;
                                    return true;
                                }

                                break;
                        }
                    }

                    break;
            }

            isCard = false;
            cardCode = 0;
            return false;
        }

        /// <summary>
        /// Errors from copying are shown to the user and the view is refreshed. On success the view
        /// is refreshed only when the copy returns a result.
        /// </summary>
        public void copy_Execute(ToolBase t)
        {
            // Errors from copying are shown to the user and the view is refreshed.
            PDRstUtils.DocInfoList li = GetDocInfoList();

            try
            {
                // A null result from the copy ends the method without a refresh.
                if (PDRstUtils.copy_Execute(RTFDocPart.RSTDocReg, li, AccessSettings) == null)
                {
                    return;
                }

                this.RefreshView();
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(ex.Message, MessageBoxIcon.Hand);
                this.RefreshView();
            }

        }

        /// <summary>
        /// Builds DocInfo entries from the selected rows of the operations or partner grid. For any
        /// other view it returns null rather than an empty list.
        /// </summary>
        private PDRstUtils.DocInfoList GetDocInfoList()
        {
            PDRstUtils.DocInfoList li = new PDRstUtils.DocInfoList();

            UltraGrid g = null;
            switch (CurFilterView)
            {
                case FilterView.Oper:
                    g = ugOperDocs;
                    break;
                case FilterView.Partner:
                    g = ugPtnDocs;
                    break;
                default:
                    return null;

            }

            object[] rws = GridController.GetSelectedRows(g, false);
            if (rws != null)
            {
                foreach (UltraGridRow row in rws)
                {
                    // Group-by and other non-data rows among the selection are skipped.
                    if (row.IsDataRow == false)
                    {
                        continue;
                    }

                    // Rows that are not GALSARIX rows give null here and are left out of the list.
                    DFDocsDS.GALSARIXRow rw = ((System.Data.DataRowView)row.ListObject).Row as DFDocsDS.GALSARIXRow;
                    if (rw != null)
                    {
                        li.Add(GetDocInfo(rw));
                    }
                }
            }

            return li;
        }

        /// <summary>
        /// Gives the DocInfo of the binding source's current row in the operations or partner view.
        /// It returns null in other views and when there is no current row.
        /// </summary>
        private PDRstUtils.DocInfo GetCurDocInfo()
        {
            System.Data.DataRowView docRw = null;

            switch (CurFilterView)
            {
                case FilterView.Oper:
                    docRw = bsOperDocs.Current as DataRowView;
                    break;
                case FilterView.Partner:
                    docRw = bsPtnDocs.Current as DataRowView;
                    break;
                default:
                    return null;

            }

            if (docRw == null)
            {
                return null;
            }

            return GetDocInfo(docRw.Row as DFDocsDS.GALSARIXRow);
        }


        private PDRstUtils.DocInfo GetDocInfo(DFDocsDS.GALSARIXRow rw)
        {
            if (rw == null)
            {
                return null;
            }

            return PDRstUtils.GetDocInfo(rw);
        }


        /// <summary>
        /// Keeps at most one document open for the props panel. The previous one is closed through
        /// IReps using its own card code, then disposed, before the next is opened. A cardCode of
        /// zero or below leaves nothing open.
        /// </summary>
        private void SetCurPropsDoc(long cardCode)
        {
            IReps idf = MELVILIAEnvironment.GetObject<IReps>();

            if (_CurPropsDoc != null)
            {
                // Closing reads FCardCode, so it has to happen before Dispose and before the field
                // is cleared.
                idf.CloseDocument(_CurPropsDoc.FCardCode);
                _CurPropsDoc.Dispose();
                _CurPropsDoc = null;
            }

            if (cardCode <= 0)
            {
                return;
            }

            _CurPropsDoc = idf.OpenDocumentForProp(cardCode);
        }

        /// <summary>
        /// Selects the grid row whose GALSARIX CODE equals the card code of the props document. It
        /// walks the top-level rows and goes into group-by rows through FillRowsForGroup to reach
        /// their data rows. It does nothing unless a props document with a positive card code is
        /// open.
        /// </summary>
        private void PosToDoc()
        {
            if (_CurPropsDoc != null && _CurPropsDoc.FCardCode > 0)
            {
                long cardCode = _CurPropsDoc.FCardCode;
                UltraGrid grid = null;
                switch (CurFilterView)
                {
                    case FilterView.Oper:
                        grid = ugOperDocs;
                        break;
                    case FilterView.Partner:
                        grid = ugPtnDocs;
                        break;
                    case FilterView.Cmpl:
                        grid = ugCmpl;
                        break;
                }

                foreach (UltraGridRow row in grid.Rows)
                {
                    if (row is Infragistics.Win.UltraWinGrid.UltraGridGroupByRow)
                    {
                        // Inside a group, the nested data rows are flattened first and then
                        // checked one by one.
                        Infragistics.Win.UltraWinGrid.UltraGridGroupByRow gr = (Infragistics.Win.UltraWinGrid.UltraGridGroupByRow)row;
                        List<UltraGridRow> li = null;
                        FillRowsForGroup(gr, ref li);
                        foreach(UltraGridRow r in li)
                        {
							// Only GALSARIXRow rows are matched. Cmpl grid rows are CMPLRSTRow and
							// are skipped here.
							if (((System.Data.DataRowView)r.ListObject).Row is DFDocsDS.GALSARIXRow &&
								((DFDocsDS.GALSARIXRow)((System.Data.DataRowView)r.ListObject).Row).CODE == cardCode)
							{
								grid.Selected.Rows.Clear();
								grid.Selected.Rows.Add(r);
								grid.ActiveRow = r;
								break;
							}
						}	
                    }
                    else if (((System.Data.DataRowView)row.ListObject).Row is DFDocsDS.GALSARIXRow &&
                        ((DFDocsDS.GALSARIXRow)((System.Data.DataRowView)row.ListObject).Row).CODE == cardCode)
                    {
                        grid.Selected.Rows.Clear();
                        grid.Selected.Rows.Add(row);
                        grid.ActiveRow = row;
                        break;
                    }
                }

                
                // If no row matched and the grid has rows, the first data row is selected: either
                // the first top-level row or, when the grid is grouped, the first leaf of the
                // first group.
                if (grid.Selected.Rows.Count == 0 && grid.Rows.Count != 0)
                {
                    if (grid.Rows[0] is Infragistics.Win.UltraWinGrid.UltraGridGroupByRow)
                    {
                        Infragistics.Win.UltraWinGrid.UltraGridGroupByRow gr = (Infragistics.Win.UltraWinGrid.UltraGridGroupByRow)grid.Rows[0];
                        List<UltraGridRow> li = null;
                        FillRowsForGroup(gr, ref li);
                        if (li.Count > 0)
                        {
                            grid.Selected.Rows.Add(li[0]);
                            grid.ActiveRow = li[0];
                        }
                    }
                    else
                    {
                        grid.Selected.Rows.Add(grid.Rows[0]);
                        grid.ActiveRow = grid.Rows[0];
                    }
                }
            }
        }

        /// <summary>
        /// Collects the data rows under a group-by row depth first, going into nested groups. The
        /// list is created when the caller passes null, and is passed by ref so the caller receives
        /// it. For example, group A holding subgroup B (rows 1 and 2) and subgroup C (row 3) gives
        /// [1, 2, 3].
        /// </summary>
        private void FillRowsForGroup(Infragistics.Win.UltraWinGrid.UltraGridGroupByRow groupByRow, ref List<UltraGridRow> rows)
        {
            if (rows == null)
            {
                rows = new List<UltraGridRow>();
            }

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in groupByRow.Rows)
            {
                if (row is Infragistics.Win.UltraWinGrid.UltraGridGroupByRow)
                {
                    FillRowsForGroup(row as Infragistics.Win.UltraWinGrid.UltraGridGroupByRow, ref rows);
                }
                else
                {
                    rows.Add(row);
                }
            }
        }

        /// <summary>
        /// When the props viewer reports that all items have been read, the view is refreshed once
        /// and the flag is cleared, so later content builds do not refresh again until the viewer
        /// sets it.
        /// </summary>
        private void PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
        {
            if (_PropsTabViewer.AllItemsHaveRead == true)
            {
                this.RefreshView();
                _PropsTabViewer.AllItemsHaveRead = false;
            }
        }

        /// <summary>
        /// Handles an action chosen in the props panel for the open props document. A blocked
        /// document stops the action. Nakl forms get per-action access checks, and some actions are
        /// run here. The rest are run by NaklManager while the document is marked blocked. Other
        /// forms are access-checked and passed to RtfRstManager. The menus and the view are then
        /// refreshed.
        /// </summary>
        private void PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            ZDocumentImplData DocData  = _CurPropsDoc;
            if (DocData == null)
            {
                return;
            }

            long cardCode = DocData.FCardCode;

            List<BlockedDocInfo> li = new List<BlockedDocInfo>();
            // CheckForBlocking collects blocking details into li. A true result ends the method
            // with no refresh. A null DOCNUM is passed as an empty string.
            if (PDRstUtils.CheckForBlocking(CurRow.CODE, CurRow.IsDOCNUMNull() ? string.Empty : CurRow.DOCNUM,
                CurRow["DOCNAME"].ToString(), e.Name, ref li, true))
            {
                return;
            }

            PDRstUtils.DocInfoList il;
            // The row's route decides whether the In or the Out access setting applies to Open and
            // Check.
            RTFDocRoute route = (RTFDocRoute)CurRow.ROUTE;

            if (NaklFunction.IsNaklForm((long)DocData.FormCode))
            {
                // isAccess stays null for action names with no check listed. Only an explicit
                // false stops the action, at the test after the switch.
                bool? isAccess = null;
                switch (e.Name)
                {
                    case "Open":
                        if (route == RTFDocRoute.Input)
                        {
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsOpenNaklIn, AccessSettings, true, false);
                        }
                        else
                        {
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsOpenNaklOut, AccessSettings, true, false);
                        }
                        if (isAccess == false)
                        {
                            // A denied access leaves e.Perfomed false and breaks out. The return
                            // after the switch then ends the method before NaklManager or the
                            // refresh run.
                            break;
                        }

                        e.Perfomed = true;
                        this.OpenDocView(DocData.FCardCode, true, false);

                        break;

                    case "Check":
                        if (route == RTFDocRoute.Input)
                        {
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsOpenNaklIn, AccessSettings, true, false);
                        }
                        else
                        {
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsOpenNaklOut, AccessSettings, true, false);
                        }
                        if (isAccess == false)
                        {
                            break;
                        }

                        // Check runs over the selected rows of the current grid, for the current
                        // calendar year.
                        PDRstUtils.check_doc_Execute(this.GetDocInfoList(), DateTime.Today.Year, false);
                        e.Perfomed = true;
                        break;
                    case "Edit":
                    case "CreateNewVerNakl":
                        // Edit and CreateNewVerNakl only check access here and are run by
                        // NaklManager below. An SDOCTYPE of 10100 uses the Out edit setting, any
                        // other value the In one.
                        if (CurRow.SDOCTYPE == 10100)
                        {
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsEditNaklDocOut, AccessSettings, true, false);
                        }
                        else
                        {
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsEditNaklDocIn, AccessSettings, true, false);
                        }

                        break;
                    case "Send":
                    case "SendAgain":
                    case "SendPtn":
                        isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsDocSend, AccessSettings, true, false);
                        if (isAccess == false)
                        {
                            break;
                        }

                        il = GetDocInfoList();
                        // e.Perfomed is set only when something is selected. With an empty
                        // selection the action falls through to NaklManager.
                        if (il.Count > 0)
                        {
                            // Of the three callbacks passed, only the last one does any work: it
                            // refreshes the view.
                            PDRstUtils.SendPartner(il, _AccessSettings, delegate () { }, delegate () { }, delegate () { this.RefreshView(); });
                            e.Perfomed = true;
                        }

                        break;
                    case "SendDPA":
                        isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsZvitSend, AccessSettings, true, false);
                        if (isAccess == false)
                        {
                            break;
                        }

                        il = GetDocInfoList();
                        if (il.Count > 0)
                        {
                            PDRstUtils.SendDPA(il, AccessSettings, delegate () { }, delegate () { }, delegate () { this.RefreshView(); },
                                false, true, false, null);
                            e.Perfomed = true;
                        }

                        break;
                    case "UnarchiveSendDpa":
                        // These actions only check access here and are carried out by NaklManager.
                        isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsZvitSend, AccessSettings, true, false);
                        break;
                    case "Copy":
                        isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsCopyNaklDocIn, AccessSettings, true, false);
                        break;

                    case "Print":
                        isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsPablishDocExportOut, AccessSettings, true, false);
                        break;
                    case "MoveToTrash":
                        isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsDeleteNaklDocIn, AccessSettings, true, false);
                        break;
                }

                if (isAccess.HasValue && !isAccess.Value)
                {
                    return;
                }

                // The document is marked blocked under the action's name before NaklManager runs.
                // The mark is cleared in finally even if the handler throws. If CurRow is null by
                // then, the code of the props document is used to clear it.
                if (e.Perfomed == false)
                {
                    try
                    {
                        PDRstUtils.SetDocBlocked(CurRow.CODE, e.Name, true);
                        NaklManager.OnActionNaklDoc(new List<long>() { CurRow.CODE }, e, SubSystems.RstViewDsp);
                    }
                    finally
                    {
                        long cCode = CurRow != null ? CurRow.CODE : _CurPropsDoc.FCardCode;
                        PDRstUtils.SetDocBlocked(cCode, e.Name, false);
                    }
                }
            }
            else
            {
                bool? isAccess = null;
                switch (e.Name)
                {
                    case "Open":
                    case "Edit":
                        isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsViewEditeInnDcum, AccessSettings, true, false);
                        break;
                    case "Send":
                    case "SendAgain":
                        isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsDocSend, AccessSettings, true, false);
                        break;
                    case "Copy":
                        isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsCopyNaklDocIn, AccessSettings, true, false);
                        break;

                    case "Print":
                        isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsPablishDocExportOut, AccessSettings, true, false);
                        break;
                    case "MoveToTrash":
                        isAccess = PDRstUtils.IsUserAccessible(SettingsType.StngsDeleteNaklDocIn, AccessSettings, true, false);
                        break;
                }

                if (isAccess.HasValue && !isAccess.Value)
                {
                    return;
                }
                // The manager exists only for this one action and is disposed once it has been
                // handled.
                using (RtfRstManager man = new RtfRstManager(cardCode, _PropsTabViewer, RTFDocPart.RSTDocReg, false, SubSystems.DFMon))
                {
                    man._PropsTabViewer_Action(sender, e);
                }
            }
            // Reached by both branches unless an earlier return fired. It updates the visibility
            // of the "import1DF" menu item and then reloads the view.
            RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "import1DF" });
            this.RefreshView();

        }

        #region ITabPropsDocEditAdapter Members

        /// <summary>
        /// The state text comes from the props document and the signing queue. Values assigned to
        /// the setter are ignored.
        /// </summary>
        public string DocStateText
        {
            get
            {
                return PDRstUtils.GetDocStateText(_CurPropsDoc, _SignQueue);
            }
            set
            {
            }
        }



        public int VisiblePageCount
        {
            get { return 1; }
        }

        public void SelecterErrorChanged(ErorrInfo ei)
        {
        }

        public bool EnableErrorTab
        {
            get { return false; }
        }


        public void OnProto(ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e)
        {

        }

        //стан відправлення
        public void RefreshDocSendStt()
        {
        }



        public void RefreshDocSignImages(DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable)
        {
        }
        #endregion




        #region ITabUserControl Members

        public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
        }

        public void ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
        {
        }


        public void ActionExecute(string href)
        {
        }

        #endregion

        /// <summary>
        /// Opens the viewer for a document. Nakl documents go to DocManager with In or Out edit
        /// parameters, and the rest go to the RTF document view in the RST register part. Errors
        /// are shown in a message box instead of being passed to the caller.
        /// </summary>
        private void OpenDocView(long CardCode, bool isNakl, bool isNew)
        {
            // Application.DoEvents handles queued window messages before the document is opened.
            Application.DoEvents();
            try
            {
                try
                {
                    if (isNakl)
                    {
                        ZvitInterface.ZDocumentImplData docData = ZvitInterface.ObjHelper.GetReps.OpenDocument(CardCode, false);
                        // A new nakl document is marked with NAKL_TYPE 1, so the test below sends
                        // it to the Out edit parameters.
                        if ((isNakl && isNew))
                        {
                            docData.GetDocumentInstance().SetValue("NAKL_TYPE", 1);
                        }

                        // NAKL_TYPE 0 opens with InNaklEditParams, and any other value with
                        // OutNaklEditParams.
                        if (docData.GetDocumentInstance().GetLongValue("NAKL_TYPE") == 0)
                        {
                            EvreTix.Doc.DocManager.OpenDocView(docData, new EvreTix.Nakl.InNaklEditParams(),
                                ZvitInterface.SubSystems.DFMon, false, null, true);
                        }
                        else
                        {
                            EvreTix.Doc.DocManager.OpenDocView(docData, new EvreTix.Nakl.OutNaklEditParams(),
                                ZvitInterface.SubSystems.DFMon, false, null, true);
                        }

                    }
                    else
                    {
                        EvreTix.RTFDoc.RTFView.UCDoc.Run(new EvreTix.RTFDoc.RTFView.UCDocRunParams()
                        {
                            CardCode = CardCode,
                            RtfPartMode = ZvitInterface.RTFDoc.RTFDocPart.RSTDocReg
                        });
                    }
                }

                catch (System.Exception e)
                {
                    // Rethrowing the innermost exception lets the outer handler match a
                    // DocOperationException even when it arrived wrapped in other exceptions.
                    throw e.GetBaseException();
                }
            }
            catch (DocOperationException ex)
            {
                // For a DocOperationException its own message is shown. For any other exception
                // the inner exception's message is shown when there is one.
                MsgBox.Show(ex.Message, MessageBoxIcon.Hand);
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
                if (ex.InnerException != null)
                {
                    msg = ex.InnerException.Message;
                }

                MsgBox.Show(msg, MessageBoxIcon.Hand);
            }
        }
    }
}
