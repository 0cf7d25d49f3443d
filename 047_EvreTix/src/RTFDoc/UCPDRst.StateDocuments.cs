using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using static ZvitData.RTFDocDS;
using static ZvitData.RepDS;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl;
using ZvitShared.Helpers;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The register's members its other pieces and its designer call and the first commit lacks: the third stage
    /// of its filtering (the documents of the chosen state), the counts of its parts, the place of a document it
    /// positions on, the blocked documents' check, the rows of a group, the props tab's actions and the grids' and
    /// timer's handlers; the second register (UCPDRst2) holds the same members.
    /// </summary>
    public partial class UCPDRst
    {
        private bool _BlinkOn;

        /// <summary>
        /// The third stage of the filtering: the documents of the chosen part, type and state over the register's
        /// period (the month of its date, or its year), or the recycle bin's documents.
        /// </summary>
        protected virtual void PerformFilterStage3(bool checkForLock)
        {
            if (checkForLock && (_lockReloadGrid != 0 || _lockFilterStage3 != 0))
                return;
            PDNavFltrItem filter = CurStateFilter;
            if (filter == null)
                return;
            DateTime perDate = _params == null ? DateTime.Today : _params.PerDate;
            bool byMonth = _params == null || _params.PerChkType == PeriodChkType.pctMonth;
            RTFGalsaRixParams prms = new RTFGalsaRixParams
            {
                IDOrg = Client.Globals.CurrentFirm,
                UserID = Client.Globals.UserID,
                PartCode = _RtfPartMode,
                Route = filter.Route,
                DocSendStts = filter.States.Count > 0 ? filter.States.ToArray() : null,
                DocStatuses = filter.Statuses.Count > 0 ? filter.Statuses.ToArray() : null,
                NaklSendDpaStatuses = filter.NaklSendDpaStatuses.Count > 0 ? filter.NaklSendDpaStatuses.ToArray() : null,
                DocTypeCode = (SDoc)DocTypeCodeFilter,
                IsJournalAutoProc = _IsAutoProc,
                DateBeg = byMonth ? new DateTime(perDate.Year, perDate.Month, 1) : new DateTime(perDate.Year, 1, 1),
            };
            prms.DateEnd = byMonth ? prms.DateBeg.AddMonths(1) : prms.DateBeg.AddYears(1);
            DataSwitch data = filter.InRecycle ? DataSwitch.RecycleData : DataSwitch.PrimaryDocsData;
            _lockReloadGrid++;
            try
            {
                Cursor = Cursors.WaitCursor;
                SwitchToGridData(data, prms);
            }
            finally
            {
                _lockReloadGrid--;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>The counts by document type of both routes, as ReloadCntTable last read them (read now when it has not).</summary>
        protected virtual RDRSTCNTDataTable LoadPartCntTable()
        {
            if (_InCntTable == null && _OutCntTable == null)
                ReloadCntTable(DocTypeCodeFilter);
            RDRSTCNTDataTable table = new RDRSTCNTDataTable();
            if (_InCntTable != null)
                table.Merge(_InCntTable);
            if (_OutCntTable != null)
                table.Merge(_OutCntTable);
            return table;
        }

        /// <summary>
        /// The state of the route where the document the register is to position on now stands (its send state,
        /// status and tax office state, as SaveNewDocPosition kept them); null when there is none or no state holds it.
        /// </summary>
        protected virtual PDNavFltrItem NewPositionedRstFilter
        {
            get
            {
                if (!_NewPositionCardCode.HasValue)
                    return null;
                IEnumerable<PDNavFltrItem> items = Enumerable.Empty<PDNavFltrItem>();
                if (_InNavParams != null)
                    items = items.Concat(_InNavParams.Values);
                if (_OutNavParams != null)
                    items = items.Concat(_OutNavParams.Values);
                return items.FirstOrDefault(item => item.Route == _NewPositionDocRoute && !item.InRecycle
                    && item.States.Contains(_NewPositionDocSendStt)
                    && (!_NewPositionDocStatus.HasValue || item.Statuses.Count == 0 || item.Statuses.Contains(_NewPositionDocStatus.Value))
                    && (!_NewPositionNaklSendDpaStt.HasValue || item.NaklSendDpaStatuses.Count == 0 || item.NaklSendDpaStatuses.Contains(_NewPositionNaklSendDpaStt.Value)));
            }
        }

        /// <summary>
        /// Keeps where the document now stands (its send state, status and tax office state on the current route),
        /// for the register to position on it after the reload; a null code forgets the position.
        /// </summary>
        protected virtual void SaveNewDocPosition(long? cardCode)
        {
            _NewPositionNaklSendDpaStt = null;
            if (!cardCode.HasValue)
            {
                _NewPositionCardCode = null;
                _NewPositionDocSendStt = DocSendStt.UNDEF;
                _NewPositionDocStatus = null;
                return;
            }
            PDNavFltrItem currFilter = CurStateFilter;
            _NewPositionDocRoute = currFilter.Route;
            long positionCardCode = cardCode.Value;
            (_NewPositionDocSendStt, positionCardCode) = ObjHelper.GetRtfDoc.GetRtfDocSendStt(cardCode.Value, ref positionCardCode);
            _NewPositionDocStatus = (DocStatus)ObjHelper.GetReps.GetDocStatus(cardCode.Value);
            if (ObjHelper.GetNakl.GetNaklSendStatuses(cardCode.Value, null, out int naklStatus, out int dpaStatus)
                && (naklStatus == (int)NaklSendDpaStatus.SRCV || naklStatus == (int)NaklSendDpaStatus.SSND || naklStatus == (int)NaklSendDpaStatus.SRCVCANCEL))
                _NewPositionNaklSendDpaStt = (NaklSendDpaStatus)naklStatus;
            _NewPositionCardCode = positionCardCode;
        }

        /// <summary>
        /// True when the row's document is held open elsewhere: it is added to the blocked list, shown at once when
        /// asked.
        /// </summary>
        protected virtual bool CheckForBlocking(RDRSTRow row, string actionName, ref List<string> blockedList, bool showMsg)
        {
            if (row == null || !ObjHelper.GetBlockedResource.IsResourceBlocking(row.CARDCODE))
                return false;
            if (blockedList == null)
                blockedList = new List<string>();
            string name = row.IsDOCNAMENull() ? string.Empty : row.DOCNAME;
            blockedList.Add(row.IsNUMNull() || string.IsNullOrEmpty(row.NUM) ? name : name + " № " + row.NUM);
            if (showMsg)
                ShowBlockingListMsg(actionName, blockedList);
            return true;
        }

        /// <summary>Lists the documents the action left alone because they were blocked; nothing when none were.</summary>
        protected virtual void ShowBlockingListMsg(string actionName, List<string> blockedList)
        {
            if (blockedList == null || blockedList.Count == 0)
                return;
            MsgBox.Show("Операцію \"" + actionName + "\" не виконано для заблокованих документів:" + Environment.NewLine
                + string.Join(Environment.NewLine, blockedList), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>The data rows under a group-by row, through the groups inside it.</summary>
        protected virtual void FillRowsForGroup(UltraGridGroupByRow groupRow, ref List<UltraGridRow> rows)
        {
            if (rows == null)
                rows = new List<UltraGridRow>();
            foreach (UltraGridRow row in groupRow.Rows)
            {
                UltraGridGroupByRow inner = row as UltraGridGroupByRow;
                if (inner != null)
                    FillRowsForGroup(inner, ref rows);
                else
                    rows.Add(row);
            }
        }

        /// <summary>
        /// The add and send items of the main menu as the register's part shows them: the templates' part adds and
        /// sends templates, the others primary documents (by kind) and their sending to the partner or the tax office.
        /// </summary>
        protected virtual void RefreshRowOpMenuItems()
        {
            bool templateMode = _RtfPartMode == RTFDocPart.Templates;
            SetToolState(Client.Globals.MainWindow.GetButtonToolByName("add"), templateMode, templateMode);
            SetToolState(Client.Globals.MainWindow.GetButtonToolByName("addprnakl"), !templateMode, !templateMode);
            SetToolState(Client.Globals.MainWindow.GetButtonToolByName("addprdodnakl"), !templateMode, !templateMode);
            SetToolState(Client.Globals.MainWindow.GetButtonToolByName("addpr"), !templateMode, !templateMode);
            SetToolState(Client.Globals.MainWindow.GetPopupMenuToolByName("addprimarydoc"), !templateMode, !templateMode);
            SetToolState(Client.Globals.MainWindow.GetButtonToolByName("send"), templateMode, null);
            SetToolState(Client.Globals.MainWindow.GetPopupMenuToolByName("sendPrimary"), !templateMode, null);
            SetToolState(Client.Globals.MainWindow.GetButtonToolByName("sendDPA"), !templateMode, null);
            SetToolState(Client.Globals.MainWindow.GetButtonToolByName("sendPartner"), !templateMode, null);
            RTFDocMenus.UpdateMenuStatusVisible(true, "del");
            RTFDocMenus.UpdateMenuStatusVisible(true, "edit");
            RTFDocMenus.UpdateMenuStatusEnabled(true, "edit");
            ugRst_AfterSelectChange(null, null);
        }

        private static void SetToolState(ToolBase tool, bool visible, bool? enabled)
        {
            if (tool == null)
                return;
            tool.SharedProps.Visible = visible;
            if (enabled.HasValue)
                tool.SharedProps.Enabled = enabled.Value;
        }

        /// <summary>
        /// An action of the props tab on the current document: a tax invoice's through NaklManager (Open opens it),
        /// another document's through its RtfRstManager; a document held open elsewhere is named and left. The
        /// register then positions on the document and reloads.
        /// </summary>
        protected void _PropsTabViewer_Action(object sender, EvreTix.Doc.DocProps.DocPropsActionEventArgs e)
        {
            ZDocumentImplData docData = CurDocData;
            if (docData == null)
                return;
            long cardCode = docData.FCardCode;
            List<string> blockedList = new List<string>();
            if (CheckForBlocking(CurRow, e.Name, ref blockedList, true))
                return;
            if (NaklFunction.IsNaklForm(docData.FormCode))
            {
                if (e.Name == EvreTix.Doc.DocProps.DocPropsActionEventArgs.Open)
                {
                    e.Perfomed = true;
                    OpenDocView(docData.FCardCode, true, false);
                }
                else
                {
                    EvreTix.Nakl.NaklManager.OnActionNaklDoc(new List<RDRSTRow>() { CurRow }, e);
                }
                _CurDocData = null;
                ugRst_AfterRowActivate(null, null);
            }
            else
            {
                using (RtfRstManager manager = new RtfRstManager(cardCode, _PropsTabViewer, _RtfPartMode, false, SubSystems.RTFDocSign))
                {
                    manager._PropsTabViewer_Action(sender, e);
                    _CurDocData = null;
                    ugRst_AfterRowActivate(null, null);
                }
            }
            SaveNewDocPosition(cardCode);
            PerformFilterStage1(true);
            if (SelectMode)
                return;
            RefreshRowOpMenuItems();
            RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "import1DF" });
        }

        /// <summary>A document prepared for sending is named in the props tab's protocol by its file, its OUTID with ".XML".</summary>
        private void _PropsTabViewer_EndContentBuild(object sender, EvreTix.Doc.DocProps.BuildContentEventArgs e)
        {
            if (_PropsTabViewer == null || _PropsTabViewer.DocData == null)
                return;
            ZRTFTemplateImplData tmpl = _PropsTabViewer.DocData.FTmpl as ZRTFTemplateImplData;
            if (tmpl == null)
                return;
            foreach (ZvitInterface.Doc.ProtoItemData item in e.ProtoData)
            {
                if (item.Status != DocSendStt.SEND_PREPARED)
                    continue;
                string outId = ((DataRow)tmpl.TmplDS.RDCARD[0])["OUTID"].ToString();
                if (!String.IsNullOrEmpty(outId))
                    item.FileName = (outId + ".XML").ToUpper();
            }
        }

        /// <summary>A change of the selection brings the operations' menu items to the rows now shown and the user's rights.</summary>
        private void ugRst_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            ActualizeButtons();
        }

        /// <summary>The states with unread documents blink in the tree: bold and plain in turn.</summary>
        private void timerBlinkNew_Tick(object sender, EventArgs e)
        {
            _BlinkOn = !_BlinkOn;
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in tvStt.Nodes)
                BlinkNode(node);
        }

        private void BlinkNode(Infragistics.Win.UltraWinTree.UltraTreeNode node)
        {
            PDNavFltrItem item = node.Tag as PDNavFltrItem;
            if (item != null && item.HasUnread)
                node.Override.NodeAppearance.FontData.Bold = _BlinkOn ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode child in node.Nodes)
                BlinkNode(child);
        }

        /// <summary>A double click on a document waiting for its operation opens the document.</summary>
        private void ugOpWaitRst_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (e.Row == null || e.Row.Cells["CARDCODE"].Value == null || e.Row.Cells["CARDCODE"].Value is DBNull)
                return;
            OpenDocView(Convert.ToInt64(e.Row.Cells["CARDCODE"].Value), false, false);
        }

        /// <summary>
        /// Prints the chosen documents (UCPDRst2's print): primary documents through RtfRstManager's group print, tax
        /// invoices through the form of what else to print; the blocked are named.
        /// </summary>
        public void print_Execute(ToolBase t) {
            if (bsRst.Current == null) {
                return;
            }
            long? cCode = null;
            List<UltraGridRow> sgrows = this.SelectedGridRows;
            try {
                this._lockReloadGrid++;
                List<long> docs = new List<long>();
                List<RDRSTRow> naklDocs = new List<RDRSTRow>();
                List<string> lst = new List<string>();
                foreach (UltraGridRow ugRow in sgrows) {
                    RDRSTRow rdrstrow = ((DataRowView) ugRow.ListObject).Row as RDRSTRow;
                    if ((rdrstrow != null) && !this.CheckForBlocking(rdrstrow, "Print", ref lst, true)) {
                        cCode = rdrstrow.CARDCODE;
                        if (this.IsNaklDoc(rdrstrow)) {
                            naklDocs.Add(rdrstrow);
                        }
                        else {
                            docs.Add(cCode.Value);
                        }
                    }
                }
                this.ShowBlockingListMsg("Print", lst);
                // Only non-nakl documents are printed here. Nakl documents take the separate path
                // below.
                RtfRstManager.PrintDocumentList(docs, this._PropsTabViewer, this._RtfPartMode, false, true, false);
                if (naklDocs.Count > 0) {
                    bool showform = false;
                    PrintDocAddInfo ideaFileOrTvos = PrintDocAddInfo.None;
                    // If the dialog returns false, nothing extra is printed for nakl documents.
                    if (EvreTix.Doc.FormPrintOtherDocInfo.CallFormPrintOtherDocInfo(ref showform, ref ideaFileOrTvos)) {
                        // With showform set, the nakl action handles printing. Otherwise extra
                        // info is printed directly, and only if a kind was chosen.
                        if (showform) {
                            NaklManager.OnActionNaklDoc(naklDocs, new PrintDocPropsActionEventArgs(ideaFileOrTvos));
                        }
                        else if (ideaFileOrTvos != PrintDocAddInfo.None) {
                            using (ZvitClientInterface.DogPrint dogPrint = new ZvitClientInterface.DogPrint()) {
                                bool first = true;
                                foreach (RDRSTRow row in naklDocs) {
                                    // The first document uses the overload with the leading true
                                    // argument and the rest use the short overload. One DogPrint
                                    // instance serves all rows and is disposed at the end.
                                    if (first) {
                                        dogPrint.PrintOtherDocInfo(true, row.CARDCODE, ideaFileOrTvos);
                                        first = false;
                                    }
                                    else {
                                        dogPrint.PrintOtherDocInfo(row.CARDCODE, ideaFileOrTvos);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally {
                this._lockReloadGrid--;
            }
            if (!cCode.HasValue) {
                this.RefreshView();
            }
            else {
                this._CurDocData = null;
                this.ugRst_AfterRowActivate(null, null);
                this.SaveNewDocPosition(new long?(cCode.Value));
                this.PerformFilterStage1(true);
            }
            if (!this.SelectMode) {
                this.RefreshRowOpMenuItems();
                EvreTix.RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "import1DF" });
            }
        }

        /// <summary>Exports the chosen documents to files (UCPDRst2's export, through DocManager.ExportDocumentList).</summary>
        public void export_Execute(ToolBase tool) {
            List<UltraGridRow> gridRows = this.SelectedGridRows;
            if (gridRows.Count != 0) {
                List<DataRow> listOPZ = new List<DataRow>();
                REPRST2DataTable dtOther = new REPRST2DataTable();
                List<DataRow> listOtherModule = new List<DataRow>();

                foreach (UltraGridRow ugRow in gridRows) {
                    if (ugRow.ListObject != null) {
                        RDRSTRow dr = (RDRSTRow) ((DataRowView) ugRow.ListObject).Row;
                        // Each selected document is opened to read its card data for the export
                        // row. Non-nakl rows are collected separately from nakl rows.
                        ZDocumentImplData zdi = ObjHelper.GetReps.OpenDocumentForProp(dr.CARDCODE);
                        REPRST2Row row = dtOther.NewREPRST2Row();
                        row.CODE = zdi.FCardCode;
                        row["CHARCODE"] = ((DataRow) zdi.FCardData)["CHARCODE"];
                        row.PERTYPE = zdi.FCardData.PERTYPE;
                        row.PERDATE = zdi.FCardData.PERDATE;
                        row.SENDSTTNAME = 0;
                        row.FORM = (long) zdi.FormCode;
                        if (!this.IsNaklDoc(dr)) {
                            listOtherModule.Add(row);
                        }
                        else {
                            listOPZ.Add(row);
                        }
                    }
                }
                object wndWaiting = null;
                try {
                    try {
                        wndWaiting = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(ZvitShared.Resource.NaklResource.Waiting);
                        (wndWaiting as UserControl).Refresh();
                        if (listOPZ.Count > 0) {
                            DocManager.ExportDocumentList(listOPZ, SubSystems.OPZ | SubSystems.KVT1outXML, true, null);
                        }
                        if (listOtherModule.Count > 0) {
                            DocManager.ExportDocumentList(listOtherModule, SubSystems.OPZ | SubSystems.KVT1outXML, true, null);
                        }
                    }
                    catch (Exception err) {
                        // Unwraps at most two levels of InnerException so that an export error
                        // wrapped twice still reaches the typed catch below. For example,
                        // wrapper(wrapper(X)) rethrows X, but wrapper(X) has no second level and
                        // rethrows the outer wrapper unchanged.
                        throw err?.InnerException?.InnerException ?? err;
                    }
                }
                catch (ExportZDocXMlException ex) {
                    // Export error code 10 goes up to the caller. Any other export error is shown
                    // to the user and ends the action.
                    if (ex.ExportErrorCode == 10) {
                        throw ex;
                    }
                    MsgBox.Show(ex.Message, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                catch (Exception ex) {
                    MsgBox.Show(ex.Message);
                    return;
                }
                finally {
                    // The wait window is hidden only if it was actually shown.
                    if (wndWaiting != null) {
                        ZvitClientInterface.Client.Globals.MainWindow.HideWait(wndWaiting);
                    }
                }
            }
        }
    }
}
