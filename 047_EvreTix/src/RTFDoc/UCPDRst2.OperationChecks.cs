/*
 * Backs a document list grid with the checks and handlers for row operations: which rows count as
 * selected, moving rows into or out of the trash, opening a document view, deciding from a row's
 * status whether delete, send, send to DPA or crypt-and-save is allowed, ERP export, and syncing
 * the props tab and menus when the active row or tab changes. Handlers that change a document
 * share one order: clear `_CurDocData`, re-run `ugRst_AfterRowActivate(null, null)` to rebuild the
 * props tab and menus, record the position with `SaveNewDocPosition`, then call
 * `PerformFilterStage1(true)`. The counters `_lockReloadGrid`, `_lockFilterStage3` and
 * `_LockTabChanged` are raised around the work and lowered in `finally` blocks so they return to
 * their prior values. The `_NewPosition*` fields written by `SaveNewDocPosition` and the flag
 * `_NeedToResetBlinkStates` carry state between calls.
 */
using MELVILIA.Document.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.RTFDoc;
using ZvitShared;
using ZvitShared.Helpers;
using MELVILIA.Document;
using EvreTix.Nakl;
using MELVILIA.Config;
using MELVILIA.Report.Document;
using EvreTix.RTFDoc.RTFView;
using Infragistics.Shared;
using ZvitDocFlowInterface;

namespace EvreTix.RTFDoc
{
    public partial class UCPDRst2 : System.Windows.Forms.UserControl, IRTFGalsaRix, ITabUserControl, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, ITabUserClose
    {
        #region CurrentRows
        /// <summary>
        /// Walks the top-level rows and hands group-by rows to AddSelectedRows. A data row is taken
        /// if any of its cells is selected, if it is the active row, or if one of its cells is the
        /// active cell. The check runs inside the cell loop, so a row with no cells is never taken.
        /// An empty grid returns an empty list.
        /// </summary>
        private List<UltraGridRow> GetSelectedRows(UltraGrid ug)
        {
            List<UltraGridRow> retValue = new List<UltraGridRow>();
            if (ug.Rows.Count > 0)
            {
                for (int i = 0; i < ug.Rows.Count; i++)
                {
                    if (ug.Rows[i].IsGroupByRow)
                    {
                        AddSelectedRows(ug.Rows[i], ug, retValue);
                    }
                    else
                    {
                        for (int j = 0; j < ug.Rows[i].Cells.Count; j++)
                        {
                            if (ug.Rows[i].Cells[j].Selected || ug.Rows[i] == ug.ActiveRow || ug.Rows[i].Cells[j] == ug.ActiveCell)
                            {
                                retValue.Add(ug.Rows[i]);
                                // Stops at the first matching cell so a row with several selected
                                // cells is added only once.
                                break;
                            }
                        }
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Recursive helper for group-by rows: it descends only into the first child band and
        /// appends matching data rows to lst in display order, using the same three-way test as
        /// GetSelectedRows.
        /// </summary>
        private void AddSelectedRows(UltraGridRow row, UltraGrid ug, List<UltraGridRow> lst)
        {
            // A row without child bands, or with an empty first band, adds nothing.
            if (row.ChildBands != null && row.ChildBands[0].Rows.Count > 0)
            {
                for (int i1 = 0; i1 < row.ChildBands[0].Rows.Count; i1++)
                {
                    if (row.ChildBands[0].Rows[i1].IsGroupByRow)
                    {
                        AddSelectedRows(row.ChildBands[0].Rows[i1], ug, lst);
                    }
                    else
                    {
                        for (int j = 0; j < row.ChildBands[0].Rows[i1].Cells.Count; j++)
                        {
                            if (row.ChildBands[0].Rows[i1].Cells[j].Selected || row.ChildBands[0].Rows[i1] == ug.ActiveRow || row.ChildBands[0].Rows[i1].Cells[j] == ug.ActiveCell)
                            {
                                lst.Add(row.ChildBands[0].Rows[i1]);
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// When inTrash is true the user must confirm with Yes before anything happens. When it is
        /// false (restore from trash) there is no prompt. Nothing happens at all while the binding
        /// source has no current row.
        /// </summary>
        private void OnTrashActionExecute(bool inTrash)
        {
            if (this.bsRst.Current == null
                ||
                (inTrash &&
                    ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.RTFDocRes.MoveRtfDocToTrash, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    != DialogResult.Yes
                )
            )
                return;

            // Holds the card code of the last row actually saved. It stays null when every row was
            // skipped or blocked, and that picks the RefreshView branch below.
            long? newPos = null;
            var arrRows = SelectedGridRows;

            try
            {
                // Raised for the whole loop and lowered in finally, so the counter comes back to
                // its prior value even if a save throws.
                _lockReloadGrid++;
                List<string> cantBlocked = new List<string>();
                foreach (UltraGridRow r in arrRows)
                {
                    // Rows whose data row is not an RDRSTRow are skipped.
                    var Row = (r.ListObject as DataRowView).Row as ZvitData.RTFDocDS.RDRSTRow;
                    if (Row == null)
                        continue;

                    // Blocked rows have their entries collected in cantBlocked and are skipped, so
                    // one blocked row does not stop the others from being moved.
                    if (CheckForBlocking(
                            Row, inTrash ? "ToTrash" : "FromTrash", ref cantBlocked, false))
                        continue;

                    newPos = Row.CARDCODE;
                    ZvitInterface.ObjHelper.GetReps.SaveInTrashStatus(
                                    ZvitClientInterface.Client.Globals.UserID, newPos.Value, inTrash);
                }
                // Reports all blocked rows together in one message after the loop, instead of one
                // message per row.
                ShowBlockingListMsg(inTrash ? "ToTrash" : "FromTrash", cantBlocked);
            }
            finally
            {
                _lockReloadGrid--;
            }

            if (newPos != null)
            {
                // Clearing the cached document and re-running the activation handler rebuilds the
                // props tab and menu states for the row's new trash status before the list is
                // refiltered.
                _CurDocData = null; ugRst_AfterRowActivate(null, null);
                SaveNewDocPosition(newPos.Value);
                PerformFilterStage1(true);
            }

            else
                RefreshView();


            // In select mode the row-operation menus are left untouched.
            if (SelectMode)
                return;

            RefreshRowOpMenuItems();

            EvreTix.RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "import1DF" });
        }

        /// <summary>
        /// Creates a new ExportERPN each time and runs its KVT-to-DBF export.
        /// </summary>
        public void ExportKVTInDbf_Execute(ToolBase tool)
        {
            EvreTix.Nakl.ExportERPN exp = new EvreTix.Nakl.ExportERPN();
            exp.ExportKVTInDbf();
        }


        #region OpenDocView

        /// <summary>
        /// Shows a wait indicator, and DoEvents lets it paint before the possibly slow load. NAKL
        /// documents are loaded through GetReps.OpenDocument and shown by DocManager with edit
        /// params chosen by NAKL_TYPE. Any other document opens through UCDoc.Run with the card
        /// code and the current part mode. On failure the user sees the message and the list is
        /// refiltered.
        /// </summary>
        protected virtual void OpenDocView(long CardCode, bool isNakl, bool isNew)
        {
            object tag = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(ZvitInterface.GalsaRix.WaitDocLoad);
            System.Windows.Forms.Application.DoEvents();
            try
            {
                try
                {
                    PDNavFltrItem currFilter = CurStateFilter;
                    // Records the current filter's route in _NewPositionDocRoute while the
                    // document view is opened.
                    _NewPositionDocRoute = currFilter.Route;

                    if (isNakl)
                    {
                        ZvitInterface.ZDocumentImplData dc = ZvitInterface.ObjHelper.GetReps.OpenDocument(CardCode, false);

                        // A new NAKL document gets NAKL_TYPE 1 before the check below, so it
                        // always opens with OutNaklEditParams.
                        if (isNakl & isNew)
                        {
                            dc.GetDocumentInstance().SetValue("NAKL_TYPE", 1);
                        }

                        // NAKL_TYPE 0 selects InNaklEditParams, and any other value selects
                        // OutNaklEditParams. For example, an existing document with NAKL_TYPE 0
                        // opens as incoming, and a new one with 1 opens as outgoing.
                        if (dc.GetDocumentInstance().GetLongValue("NAKL_TYPE") == 0)
                        {
                            EvreTix.Doc.DocManager.OpenDocView(dc, new EvreTix.Nakl.InNaklEditParams(), ZvitInterface.SubSystems.DocSendForm, false, null, true);
                        }
                        else
                        {
                            EvreTix.Doc.DocManager.OpenDocView(dc, new EvreTix.Nakl.OutNaklEditParams(), ZvitInterface.SubSystems.DocSendForm, false, null, true);
                        }
                    }
                    else
                    {
                        EvreTix.RTFDoc.RTFView.UCDoc doc = EvreTix.RTFDoc.RTFView.UCDoc.Run(new EvreTix.RTFDoc.RTFView.UCDocRunParams() { CardCode = CardCode, RtfPartMode = this._RtfPartMode, });
                    }
                }
                catch (Exception ex)
                {
                    // Rethrowing the innermost exception lets the outer handlers match on its real
                    // type, so a DocOperationException wrapped in another exception still reaches
                    // the DocOperationException handler below.
                    throw ex.GetBaseException();
                }
            }
            catch (ZvitInterface.DocOperationException ex)
            {
                ZvitClientInterface.MsgBox.Show(ex.Message, ZvitClientInterface.Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                PerformFilterStage1(true);
            }
            catch (Exception ex)
            {
                // Prefers the inner exception's message when there is one.
                string msg = ex.Message;
                if (ex.InnerException != null)
                    msg = ex.InnerException.Message;
                ZvitClientInterface.MsgBox.Show(msg, ZvitClientInterface.Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                PerformFilterStage1(true);
            }
            finally
            {
                // Runs on success and on every error path, so the wait indicator is always
                // removed.
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(tag);
            }
        }
        #endregion

        #region CheckUserPermForDoc
        /// <summary>
        /// Permits every row for every message type here; overriding classes can restrict this.
        /// </summary>
        protected virtual bool CheckUserPermForDoc(ZvitData.RTFDocDS.RDRSTRow Row, EvreTix.galsarix.EAccessTypeMess typeMess)
        {
            return true;
        }
        #endregion

        #region CanProcess

        /// <summary>
        /// Grid-row overload: unwraps the row's DataRowView and delegates. A row not bound to a
        /// DataRowView gives false.
        /// </summary>
        protected virtual bool CanProcessDeleteOperation(UltraGridRow uGridRow)
        {
            var result = false;
            DataRowView rView = uGridRow.ListObject as DataRowView;
            if (rView == null)
                return result;
            ZvitData.RTFDocDS.RDRSTRow currRow = rView.Row as ZvitData.RTFDocDS.RDRSTRow;

            result = CanProcessDeleteOperation(currRow);
            return result;
        }

        /// <summary>
        /// Decides by SENDSTT. The seven listed statuses allow deletion, and any other value,
        /// including UNDEF, refuses it. CRYPT_REJ is allowed unless bit 0x2000 is set in the card's
        /// FLAGS field. For example, FLAGS 0x2001 refuses and 0x0001 allows, and a missing or
        /// DBNull FLAGS value also allows.
        /// </summary>
        protected virtual bool CanProcessDeleteOperation(ZvitData.RTFDocDS.RDRSTRow currRow)
        {
            bool result = false;
            if (currRow == null)
                return result;

            // A null SENDSTT maps to UNDEF, which has no case, so such rows cannot be deleted.
            ZvitInterface.DocSendStt docStatus = currRow.IsSENDSTTNull() ? DocSendStt.UNDEF : (ZvitInterface.DocSendStt)currRow.SENDSTT;
            switch (docStatus)
            {
                case DocSendStt.UNKNOWN:
                case DocSendStt.REQ_PREPARED:
                case DocSendStt.NEW:
                case DocSendStt.SIGNING:
                case DocSendStt.REJ:
                case DocSendStt.FROZEN:
                case DocSendStt.ALL_SIGNED:
                    result = true;
                    break;
                case DocSendStt.CRYPT_REJ:
                    var cardCode = currRow.CARDCODE;
                    var fields = ZvitInterface.ObjHelper.GetReps.GetCardFieldsData(cardCode, new string[] { "FLAGS" });
                    // Takes the value only when the dictionary exists and has the key. Otherwise
                    // flags is null and the CRYPT_REJ row counts as deletable.
                    object flags = fields != null && fields.ContainsKey("FLAGS") ? fields["FLAGS"] : null;

                    if (flags != null && flags != DBNull.Value && (Convert.ToInt32(flags) & 0x2000) == 0x2000)
                        break;

                    result = true;
                    break;
            }
            return result;
        }


        /// <summary>
        /// Grid-row overload: unwraps the row's DataRowView and delegates, passing the blocked list
        /// through. A row not bound to a DataRowView gives false.
        /// </summary>
        protected virtual bool CanProcessSendOperation(UltraGridRow uGridRow, ref List<string> blockedList)
        {
            var result = false;
            DataRowView rView = uGridRow.ListObject as DataRowView;
            if (rView == null)
                return result;
            ZvitData.RTFDocDS.RDRSTRow currRow = rView.Row as ZvitData.RTFDocDS.RDRSTRow;
            result = CanProcessSendOperation(currRow, ref blockedList);
            return result;
        }

        /// <summary>
        /// Allowed for the same seven SENDSTT values as deletion, but not for CRYPT_REJ. A NAKL row
        /// that fails that test is still allowed when SENDDPA is NRCV or NSND. A null SENDDPA
        /// counts as READY and does not allow it.
        /// </summary>
        protected virtual bool CanProcessSendOperation(ZvitData.RTFDocDS.RDRSTRow currRow, ref List<string> blockedList)
        {
            bool result = false;
            if (currRow == null)
                return result;

            ZvitInterface.DocSendStt docStatus = currRow.IsSENDSTTNull() ? DocSendStt.UNDEF : (ZvitInterface.DocSendStt)currRow.SENDSTT;
            switch (docStatus)
            {
                case DocSendStt.UNKNOWN:
                case DocSendStt.REQ_PREPARED:
                case DocSendStt.NEW:
                case DocSendStt.SIGNING:
                case DocSendStt.REJ:
                case DocSendStt.FROZEN:
                case DocSendStt.ALL_SIGNED:
                    result = true;
                    break;
            }

            if (!result && IsNaklDoc(currRow))
            {
                ZvitInterface.NaklStatus naklSendDPA = currRow.IsSENDDPANull() ? ZvitInterface.NaklStatus.READY : (ZvitInterface.NaklStatus)currRow.SENDDPA;
                if (naklSendDPA == ZvitInterface.NaklStatus.NRCV || naklSendDPA == ZvitInterface.NaklStatus.NSND)
                {
                    result = true;
                }
            }

            // The blocking check runs only for rows that passed the status tests, so blockedList
            // lists only rows that would otherwise have been allowed.
            if (result)
                result = !CheckForBlocking(currRow, "Send", ref blockedList, false);

            return result;
        }

        /// <summary>
        /// Grid-row overload for the send-to-DPA check. A row not bound to a DataRowView gives
        /// false.
        /// </summary>
        protected virtual bool CanProcessSendToDPAOperation(UltraGridRow uGridRow, ref List<string> blockedList)
        {
            bool result = false;
            DataRowView rView = uGridRow.ListObject as DataRowView;
            if (rView == null)
                return result;
            ZvitData.RTFDocDS.RDRSTRow currRow = rView.Row as ZvitData.RTFDocDS.RDRSTRow;

            result = CanProcessSendToDPAOperation(currRow, ref blockedList);
            return result;
        }

        /// <summary>
        /// Requires a NAKL row with ROUTE 2. It is then refused if SENDPERSON is SSND or SRCV, or
        /// if SENDDPA is NRCV or NSND. Null statuses count as READY and refuse nothing. A row that
        /// passes can still be vetoed by the blocking check.
        /// </summary>
        protected virtual bool CanProcessSendToDPAOperation(ZvitData.RTFDocDS.RDRSTRow currRow, ref List<string> blockedList)
        {
            if (currRow == null)
                return false;

            bool result = IsNaklDoc(currRow);
            if (result)
            {
                result = currRow.ROUTE == 2;
            }
            if (result)
            {
                ZvitInterface.NaklStatus naklSendPer = currRow.IsSENDPERSONNull() ? ZvitInterface.NaklStatus.READY : (ZvitInterface.NaklStatus)currRow.SENDPERSON;
                ZvitInterface.NaklStatus naklSendDPA = currRow.IsSENDDPANull() ? ZvitInterface.NaklStatus.READY : (ZvitInterface.NaklStatus)currRow.SENDDPA;
                if (naklSendPer == ZvitInterface.NaklStatus.SSND || naklSendPer == ZvitInterface.NaklStatus.SRCV ||
                    naklSendDPA == ZvitInterface.NaklStatus.NRCV || naklSendDPA == ZvitInterface.NaklStatus.NSND)
                {
                    result = false;
                }
            }
            if (result)
                result = !CheckForBlocking(currRow, "Send", ref blockedList, false);

            return result;
        }

        /// <summary>
        /// Grid-row overload for the crypt-and-save check. A row not bound to a DataRowView gives
        /// false.
        /// </summary>
        protected virtual bool CanProcessCryptAndSaveAction(UltraGridRow uGridRow, ref List<string> blockedList)
        {
            var result = false;
            DataRowView rView = uGridRow.ListObject as DataRowView;
            if (rView == null)
                return result;
            ZvitData.RTFDocDS.RDRSTRow currRow = rView.Row as ZvitData.RTFDocDS.RDRSTRow;

            result = CanProcessCryptAndSaveAction(currRow, ref blockedList);
            return result;
        }

        /// <summary>
        /// Needs only a NAKL row with ROUTE 2 that is not blocked for "Send"; no send status is
        /// consulted.
        /// </summary>
        protected virtual bool CanProcessCryptAndSaveAction(ZvitData.RTFDocDS.RDRSTRow currRow, ref List<string> blockedList)
        {
            if (currRow == null)
                return false;

            bool result = IsNaklDoc(currRow);
            if (result)
            {
                result = currRow.ROUTE == 2;
            }
            if (result)
                result = !CheckForBlocking(currRow, "Send", ref blockedList, false);

            return result;
        }
        #endregion

        #region ExportERP
        /// <summary>
        /// Wraps a single card code and document type into a one-entry dictionary for the list
        /// overload.
        /// </summary>
        protected void ExportERP(long code, int docTypeCode, DocSendStt? stt)
        {
            Dictionary<long, int> item = new Dictionary<long, int>() {
                    { code, docTypeCode }
                };

            ExportERP(item, stt);
        }

        /// <summary>
        /// Does nothing for a null or empty list, when ERP export is unavailable, or when the
        /// add-in check fails. Each document is exported even after an earlier one fails, and the
        /// final message reports success only if all of them returned 0. Example with three codes
        /// where the second returns 1: the first and third get their statuses saved, result ends
        /// false, and ExpErr is shown.
        /// </summary>
        protected void ExportERP(Dictionary<long, int> codesList, DocSendStt? stt)
        {
            if (codesList != null && codesList.Count > 0 &&
                ZvitClientInterface.ExportERP.Available)
            {
                if (!ZvitClientInterface.ERPHelper.CheckISPROAddins())
                    return;

                bool result = true;
                object wtag = null;
                try
                {
                    wtag = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(ZvitShared.Resource.NaklResource.ExpWait);
                    System.Windows.Forms.Application.DoEvents();

                    // Start is paired with End in the finally block, so End runs even when an
                    // export throws.
                    ZvitClientInterface.ExportERP.Start();

                    IReps reps = MELVILIAEnvironment.GetObject<IReps>();
                    foreach (KeyValuePair<long, int> item in codesList)
                    {
                        // ExportDoc takes the document type (the dictionary value) first and the
                        // card code (the key) second. A return of 0 means success.
                        bool res = ZvitClientInterface.ExportERP.ExportDoc(item.Value, item.Key) == 0;
                        if (res && stt != null)
                        {
                            // Status changes are written only for successful exports, and only
                            // when a target status was supplied. The exchange status is then set
                            // to WAIT.
                            reps.SaveDocSTT(item.Key, (int)stt.Value);
                            reps.SaveExchangeStatus(ExchangeStatus.WAIT, item.Key);
                        }
                        result &= res;
                    }
                }
                finally
                {
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(wtag);
                    ZvitClientInterface.ExportERP.End();
                }

                if (result)
                    ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.NaklResource.ExportOk, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.NaklResource.ExpErr, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region ITabPropsDocEditAdapter Members
        /// <summary>
        /// Text comes from the current document data and _SignQueue; assigned values are ignored.
        /// </summary>
        public string DocStateText { get => PDRstUtils.GetDocStateText(CurDocData, _SignQueue); set { } }
        #endregion

        #region IRTFGalsaRix Members

        /// <summary>
        /// These interface members return fixed values for this list control: one visible page and
        /// no error tab.
        /// </summary>
        public int VisiblePageCount { get { return 1; } }
        public void SelecterErrorChanged(ErorrInfo ei)
        {
        }

        public bool EnableErrorTab { get { return false; } }

        #endregion

        #region ITabEventListener Members
        public void OnProto(ZvitInterface.ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e)
        {
        }

        public void RefreshDocSendStt()
        {
        }
        #endregion

        #region ISignCntr Members

        public void RefreshDocSignImages(ZvitData.DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable)
        {
        }

        #endregion

        public void refresh_sysfld_Execute(ToolBase tool)
        {
        }

        /// <summary>
        /// Acts only when ActiveTabChanging has flagged an unread item. It saves the current card
        /// position, selects the tab, lowers the row's unread counter if the server has no
        /// unread-operation record, refilters, and selects the tab again by its saved key. In
        /// finally the blink timer is always switched back on and the flag is cleared, so the next
        /// tab change does nothing until ActiveTabChanging sets it again.
        /// </summary>
        public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            if (!_NeedToResetBlinkStates)
                return;

            if (_LockTabChanged != 0)   //Кострыль для временного решения. чтобы не происходила рекурсия при изменении отображения.
            {
                return;
            }

            try
            {
                // Raised inside try so the decrement in finally always balances it. The early
                // return above happens before this, so it needs no decrement.
                _LockTabChanged++;
                timerBlinkNew.Enabled = false;
                // Null when there is no current row, and SaveNewDocPosition then clears the saved
                // position.
                long? keep = CurRow?.CARDCODE ?? null;
                SaveNewDocPosition(keep);

                UltraTabControl control = (UltraTabControl)(object)e.Tab.TabControl;
                string tabKey = e.Tab.Key;
                control.SelectedTab = e.Tab;

                _lockFilterStage3++;
                try
                {
                    var currentRows = CurRow;
                    if (currentRows != null)
                    {
                        System.Data.DataTable dt = null;
                        // The unread-operation query is made for the NAKL or the RTF document
                        // type, matching the row.
                        if (!IsNaklDoc(currentRows))
                        {
                            dt = ZvitInterface.ObjHelper.GetReps.GetUReadOp(UreadDocType.RTF, ZvitClientInterface.Client.Globals.UserID, currentRows.CARDCODE);
                        }
                        else
                        {
                            dt = ZvitInterface.ObjHelper.GetReps.GetUReadOp(UreadDocType.NAKL, ZvitClientInterface.Client.Globals.UserID, currentRows.CARDCODE);
                        }

                        // No unread-operation record means the item has been read, so the row's
                        // counter drops by one, for example from 3 to 2.
                        if (dt == null || dt.Rows.Count == 0)
                        {
                            CurRow.UREADCNT--;
                        }
                    }

                    // Runs with _lockFilterStage3 raised, and the counter is lowered in finally
                    // even if the refilter throws.
                    PerformFilterStage1(true);
                    SetPropsDocData(_CurDocData);
                }
                finally
                {
                    _lockFilterStage3--;
                }

                // Selects the tab again by its key after the refilter, so the tab the user clicked
                // stays active.
                control.ActiveTab = control.Tabs[tabKey];
                control.SelectedTab = control.Tabs[tabKey];
            }
            finally
            {
                (_PropsTabViewer as UCPropsTab).Refresh();
                timerBlinkNew.Enabled = true;
                _NeedToResetBlinkStates = false;
                _LockTabChanged--;
            }
        }

        /// <summary>
        /// Sets the flag only for a tab whose Tag is a ProtoTabData with ItemData marked IsUReaded.
        /// Any other tab leaves the flag as it was.
        /// </summary>
        public void ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
        {
            var tag = e.Tab.Tag;
            if (tag == null)
                return;

            ProtoTabData tabData = tag as ProtoTabData;
            if (tabData == null)
                return;
            if (tabData.ItemData == null)
                return;

            if (tabData.ItemData.IsUReaded)
            {
                _NeedToResetBlinkStates = true;
            }
        }

        public void ActionExecute(string href)
        {
        }

        #region DataGrid Events
        /// <summary>
        /// Does nothing while more than one row is selected. Otherwise it pauses the blink timer
        /// (saving its state), loads the current document into the props tab, fills the action
        /// content for the row's route, and outside select mode sets the enabled state of the send,
        /// send-to-DPA and crypt-and-save menus from the CanProcess checks. Other handlers call it
        /// with null arguments after clearing _CurDocData to force a rebuild.
        /// </summary>
        protected virtual void ugRst_AfterRowActivate(object sender, EventArgs e)
        {
            if (((object[])ZvitClientInterface.GridController.GetSelectedRows(ugRst, false)).Length > 1)
                return;

            bool timerEnable = timerBlinkNew.Enabled;
            try
            {
                timerBlinkNew.Enabled = false;
                ((Control)(object)this._PropsTabViewer).SuspendLayout();

                ZvitInterface.ZDocumentImplData docData = this.CurDocData;
                SetPropsDocData(docData);
                // Journal updates are locked for the rebuild and unlocked in finally.
                _PropsTabViewer.LockUpdateJournal(true);

                if (docData != null)
                {
                    RTFDocRoute currentRoute = (RTFDocRoute)CurRow.ROUTE;

                    PossibleActionsPreparer.FillTabAction(ZvitClientInterface.Client.Globals.Ctx,
                        docData,
                        currentRoute,
                        null,
                        true,
                        false,
                        _PropsTabViewer.SetActionContent);

                    // In select mode the action caption is overwritten with DOT followed by
                    // _ActionTextInSelMode.
                    if (SelectMode)
                    {
                        string value = ZvitInterface.Doc.DocEditAction.DOT + _ActionTextInSelMode;
                        _PropsTabViewer.SetActionContent(_PropsTabViewer.ActionCaption, value);
                    }
                }

                if (!SelectMode)
                {
                    EvreTix.RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusEnabled(true, "del");

                    List<string> msg = null;
                    var enablerSendActions = false;
                    var enablerSendPrimaryActions = false;
                    var enablerCryptAndSaveAction = false;
                    // With no filter, or a filter outside the recycle bin, the checks run. In the
                    // recycle bin all three menu groups stay disabled.
                    if (CurStateFilter == null || !CurStateFilter.InRecycle)
                    {
                        enablerSendActions = CanProcessSendOperation(CurRow, ref msg);
                        enablerSendPrimaryActions = CanProcessSendToDPAOperation(CurRow, ref msg);
                        enablerCryptAndSaveAction = CanProcessCryptAndSaveAction(CurRow, ref msg);
                    }

                    //Menu
                    EvreTix.RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusEnabled(enablerSendActions, "send", "sendPartner");
                    EvreTix.RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusEnabled(enablerSendPrimaryActions, "NaklOp_5", "sendDPA");
                    EvreTix.RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusEnabled(enablerCryptAndSaveAction, "save_crypt_doc");
                }
            }

            finally
            {
                this._PropsTabViewer.LockUpdateJournal(false);
                ((Control)(object)this._PropsTabViewer).ResumeLayout();
                // Restores the timer's earlier state rather than forcing it on.
                this.timerBlinkNew.Enabled = timerEnable;
            }
        }

        /// <summary>
        /// Clears the current document data before the grid changes its active row;
        /// ugRst_AfterRowActivate reads CurDocData again once the row has changed.
        /// </summary>
        private void ugRst_BeforeRowActivate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            CurDocData = null;
        }

        private void ugRst_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            InitializeGridRow(sender, e);
        }
        #endregion

        /// <summary>
        /// Ignored when no document is loaded, or when CheckForBlocking reports the current row
        /// blocked for this action name. NAKL forms handle Open themselves and pass every other
        /// action to NaklManager. Other documents are handled by a temporary RtfRstManager that the
        /// using block disposes. Afterwards the position is saved, the list refiltered and, outside
        /// select mode, the menus refreshed.
        /// </summary>
        protected void _PropsTabViewer_Action(object sender, EvreTix.Doc.DocProps.DocPropsActionEventArgs e)
        {
            ZvitInterface.ZDocumentImplData docData = this.CurDocData;
            if (docData == null)
                return;

            // The card code is captured before the action because the cached document data is
            // cleared below.
            long cardCode = docData.FCardCode;
            List<string> blockedList = new List<string>();
            if (CheckForBlocking(CurRow, e.Name, ref blockedList, true))
                return;

            if (ZvitInterface.NaklFunction.IsNaklForm(docData.FormCode))
            {
                if (e.Name == "Open")
                {
                    // Marks the Open action as handled before the view opens.
                    e.Perfomed = true;
                    OpenDocView(docData.FCardCode, true, false);
                }
                else
                {
                    EvreTix.Nakl.NaklManager.OnActionNaklDoc(new List<ZvitData.RTFDocDS.RDRSTRow>() { this.CurRow }, e);
                }

                _CurDocData = null; ugRst_AfterRowActivate(null, null);
            }
            else
            {
                using (RtfRstManager manager = new RtfRstManager(cardCode, this._PropsTabViewer, this._RtfPartMode, false, SubSystems.RTFDocSign))
                {
                    manager._PropsTabViewer_Action(sender, e);
                    _CurDocData = null; ugRst_AfterRowActivate(null, null);
                }
            }
            SaveNewDocPosition(cardCode);
            PerformFilterStage1(true);


            if (SelectMode)
                return;

            RefreshRowOpMenuItems();
            EvreTix.RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "import1DF" });
        }

        /// <summary>
        /// Template mode shows and enables "add" and shows "send"; every other mode shows and
        /// enables the primary-document add items and shows sendPrimary, sendDPA and sendPartner,
        /// each hidden in the opposite mode. Tools not found by name are skipped. For the send
        /// items only visibility is set here; their enabled state comes from
        /// ugRst_AfterRowActivate. Finally del and edit are shown, edit is enabled, and the
        /// selection handler recomputes the states.
        /// </summary>
        protected virtual void RefreshRowOpMenuItems()
        {
            bool templateMode = _RtfPartMode == RTFDocPart.Templates;

            ToolBase menuItemAdd = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("add");
            if (menuItemAdd != null)
            {
                (menuItemAdd).SharedProps.Visible = templateMode;
                (menuItemAdd).SharedProps.Enabled = templateMode;
            }

            menuItemAdd = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("addprnakl");
            if (menuItemAdd != null)
            {
                (menuItemAdd).SharedProps.Visible = !templateMode;
                (menuItemAdd).SharedProps.Enabled = !templateMode;
            }

            menuItemAdd = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("addprdodnakl");
            if (menuItemAdd != null)
            {
                (menuItemAdd).SharedProps.Visible = !templateMode;
                (menuItemAdd).SharedProps.Enabled = !templateMode;
            }

            menuItemAdd = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("addpr");
            if (menuItemAdd != null)
            {
                (menuItemAdd).SharedProps.Visible = !templateMode;
                (menuItemAdd).SharedProps.Enabled = !templateMode;
            }

            menuItemAdd = ZvitClientInterface.Client.Globals.MainWindow.GetPopupMenuToolByName("addprimarydoc");
            if (menuItemAdd != null)
            {
                (menuItemAdd).SharedProps.Visible = !templateMode;
                (menuItemAdd).SharedProps.Enabled = !templateMode;
            }

            menuItemAdd = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("send");
            if (menuItemAdd != null)
            {
                (menuItemAdd).SharedProps.Visible = templateMode;
            }
            menuItemAdd = ZvitClientInterface.Client.Globals.MainWindow.GetPopupMenuToolByName("sendPrimary");
            if (menuItemAdd != null)
            {
                (menuItemAdd).SharedProps.Visible = !templateMode;
            }

            menuItemAdd = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("sendDPA");
            if (menuItemAdd != null)
            {
                (menuItemAdd).SharedProps.Visible = !templateMode;
            }

            menuItemAdd = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("sendPartner");
            if (menuItemAdd != null)
            {
                (menuItemAdd).SharedProps.Visible = !templateMode;
            }

            RTFDocMenus.UpdateMenuStatusVisible(true, "del");
            RTFDocMenus.UpdateMenuStatusVisible(true, "edit");
            RTFDocMenus.UpdateMenuStatusEnabled(true, "edit");
            ugRst_AfterSelectChange(null,null);
        }

        /// <summary>
        /// For each proto item with status SEND_PREPARED, the file name becomes the template's
        /// OUTID plus ".XML", upper-cased. For example, OUTID "ab12" gives "AB12.XML". An empty
        /// OUTID or a non-RTF template leaves the name as it was. Only the first RDCARD row is
        /// read.
        /// </summary>
        private void _PropsTabViewer_EndContentBuild(object sender, EvreTix.Doc.DocProps.BuildContentEventArgs e)
        {
            if (_PropsTabViewer == null || _PropsTabViewer.DocData == null)
                return;

            foreach (ZvitInterface.Doc.ProtoItemData item in e.ProtoData)
            {
                if (item.Status == ZvitInterface.DocSendStt.SEND_PREPARED)
                {
                    var tmpl = _PropsTabViewer.DocData.FTmpl as ZRTFTemplateImplData;
                    if (tmpl != null)
                    {
                        var outId = ((DataRow)tmpl.TmplDS.RDCARD[0])["OUTID"].ToString();
                        if (!String.IsNullOrEmpty(outId))
                        {
                            item.FileName = (outId + ".XML").ToUpper();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records where the grid should reposition after the next refilter. A null card code
        /// clears the card code, sets the send status to UNDEF and the document status to null.
        /// </summary>
        protected virtual void SaveNewDocPosition(long? cardCode)
        {
            // Reset on every call, so a position without a qualifying NAKL status never keeps an
            // earlier value.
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

            // The stored card code comes from the second element of the tuple returned by
            // GetRtfDocSendStt, so it may differ from the argument.
            var cachedNewPositionCardCode = cardCode.Value;

            (_NewPositionDocSendStt, cachedNewPositionCardCode) = ZvitInterface.ObjHelper.GetRtfDoc.GetRtfDocSendStt(cardCode.Value, ref cachedNewPositionCardCode);

            _NewPositionDocStatus = (ZvitInterface.DocStatus)ZvitInterface.ObjHelper.GetReps.GetDocStatus(cardCode.Value);

            // The NAKL send status is kept only for SRCV, SSND or SRCVCANCEL. Because && binds
            // tighter than ||, it is kept when the send status is not ALL_SIGNED, or when the DPA
            // status is none of the four listed. For example, ALL_SIGNED with DpaSENT keeps
            // nothing, while SIGNING with DpaSENT keeps it.
            if (ZvitInterface.ObjHelper.GetNakl.GetNaklSendStatuses(cardCode.Value, null, out int naklStatus, out int dpaStatus))
            {
                if (naklStatus == (int)NaklSendDpaStatus.SRCV || naklStatus == (int)NaklSendDpaStatus.SSND || naklStatus == (int)NaklSendDpaStatus.SRCVCANCEL)
                {
                    if (_NewPositionDocSendStt != DocSendStt.ALL_SIGNED || dpaStatus != (int)NaklDpaStatus.DpaRECEIVED &&
                        dpaStatus != (int)NaklDpaStatus.DpaRECEIVED_FORM && dpaStatus != (int)NaklDpaStatus.DpaSENTSUCCESS &&
                        dpaStatus != (int)NaklDpaStatus.DpaSENT)
                        _NewPositionNaklSendDpaStt = (ZvitInterface.NaklSendDpaStatus)naklStatus;
                }
            }

            _NewPositionCardCode = cachedNewPositionCardCode;

            // Under the all-statuses filter with an active tree node, the saved send status is
            // cleared to UNDEF.
            if (tvStt.ActiveNode != null && CurStateFilter.RstFilter == PDNavRstFilter.BYSTATUS_ALL)
                _NewPositionDocSendStt = DocSendStt.UNDEF;
        }

    }
}
