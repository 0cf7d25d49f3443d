/*
 * Recomputes which main-window tools of the document registry tab are enabled and visible, based
 * on user permissions, interop mode and the state of the selected document rows. DoUpdateMenu
 * first applies the base update and the tools that do not depend on the selection. When rows are
 * selected, it folds each row's send status, route, trash, archive and read-only flags into
 * accumulated booleans and maps those onto tools. Many tools are set more than once, so the last
 * call for a tool decides its state and the order of the steps matters. Early returns for a
 * missing grid controller and for an all-archived selection skip every step after them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using static ZvitData.V2.DFDocsDS;
using ZvitShared;
using ZvitDocFlowInterface;
using ZvitDocFlowGUI.Rst;
using EvreTix;
using EvreTix.ArchiveMngr;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;
using Adm = ZvitInterface.Adm;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCDFDocsRstNew : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
    {
        private void DoUpdateMenu()
        {
            // The base update runs first, so every call below overrides whatever state it left on
            // a shared tool.
            base.UpdateMenu();

            // Multi-document creation is restricted per user and firm. The "addeverydoc" tool is
            // usable only when the lookup reports no restriction. This check runs before the grid
            // check, so it applies even while the grid is not ready.
            RDRestrictionKind rst = ObjHelper.GetRTFs.GetRTFDocumentStatus(Client.Globals.UserID, "MULTIDOC", Client.Globals.CurrentFirm);
            this.UpdateMenuItemsState(rst == RDRestrictionKind.None, rst == RDRestrictionKind.None, "addeverydoc");

            // Without a grid controller nothing below runs, including the link-button refresh at
            // the end, and all other tools keep their previous state.
            if (_GridController == null) return;


            // These tools are enabled here as a group. The same array is reused near the end to
            // disable them all when the selection is archived or read-only.
            string[] ifactEnableMenuTools = new string[]{"del", 
                "send", 
                "sendPartner", 
                "check_doc", 
                "exportERP", 
                "exportKVT1RTF", 
                "exportSAP", 
                "archiveDocs", 
                "save_crypt_doc", 
                "sendkvtgrp", 
                "sendkvtgrp_reject", 
                "sendAgain", 
                "send_to_1C", 
                "createlinkeddocs", 
                "recalc_doc", 
                "refresh_sysfld" };
            // "createlinkeddocs" is in the array, but the explicit call a few lines down turns it
            // off again, because the later call wins.
            this.UpdateMenuItemsState(true, true, ifactEnableMenuTools);
            EvreTix.RTFDoc.PDRstUtils.DocInfo pdDoc = GetCurDocInfo();
            // A non-null current document is the only test for "something is selected". Every
            // selection-dependent branch below is keyed on this flag, not on the number of rows.
            bool existSelection = pdDoc != null;
            this.UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("sendpdfmail"));
            
            this.UpdateMenuItemsState(false, false, Client.Globals.MainWindow.GetMenuItemByName("add"));

            this.UpdateMenuItemsState(false, false, "createlinkeddocs");

            // In zvit mode the generic export tool is turned off. In other modes PDF export is
            // turned on here. In corp mode export is set again from the selection further down.
            if(Client.Globals.InteropMode == PrgInteropMode.zvit)
                this.UpdateMenuItemsState(false, false, "export");
            else
                this.UpdateMenuItemsState(true, true, "exportPDF");

            // Per-user permission flags. CanPrint, CanExport, CanSendDocs and CanDeleteDocs may be
            // cleared later when the selection holds no editable rows, so later expressions see
            // the reduced values.
            bool CanaddPPD = this.IsUserAccessible(Adm.SettingsType.AddPrimaryDocument);
            bool CanaddXCHG = this.IsUserAccessible(Adm.SettingsType.AddOrderingXCHG);
            bool CanaddMnDoc = this.IsUserAccessible(Adm.SettingsType.AddPrimaryDocGroup);
            bool CanPrint = this.IsUserAccessible(Adm.SettingsType.PrintDocuments);
            bool CanExport = this.IsUserAccessible(Adm.SettingsType.ExportDocuments);
            bool CanSendDocs = this.IsUserAccessible(Adm.SettingsType.SendDocuments);
            bool CanDeleteDocs = this.IsUserAccessible(Adm.SettingsType.DeleteDocuments);

            // Merged waybill creation needs both subsystem access for primary documents and the
            // control's own _CanAddNakl flag.
            bool CanAddNakl = SubSystemAccess.IsAccess(SubSystems.DocElectrPrmy, Adm.SettingsType.AddPrimaryDocument, false) && _CanAddNakl;

            ToolBase mi = Client.Globals.MainWindow.GetMenuItemByName("refresh");

            mi.SharedProps.Visible = true;

            // Notification letters follow the primary-document permission unless the control is in
            // its partner-letter read-only mode.
            bool AllowPartnerNotifLetters = CanaddPPD && !_PartnerNotifLetterReadOnly;
            this.UpdateMenuItemsState(AllowPartnerNotifLetters, AllowPartnerNotifLetters, Client.Globals.MainWindow.GetMenuItemByName("addnotifletter"));

            this.UpdateMenuItemsState(CanaddPPD, CanaddPPD, Client.Globals.MainWindow.GetMenuItemByName("addprimarydoc"));

            this.UpdateMenuItemsState(false, false, Client.Globals.MainWindow.GetMenuItemByName("addprnakl"));

            this.UpdateMenuItemsState(false, false, Client.Globals.MainWindow.GetMenuItemByName("addprdodnakl"));

            this.UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetButtonToolByName("show_grid_controller"));

            // Each state-button tool below is optional. When present, its checked state is
            // restored from the matching display field so the toolbar reflects the tab's current
            // view settings.
            mi = Client.Globals.MainWindow.GetMenuItemByName("linkedDocsShowAllways");
            if (mi != null)
            {
                this.UpdateMenuItemsState(true, true, mi);
                ((StateButtonTool)mi).Checked = _ShowLinkedDocsAlways;
            }

            mi = Client.Globals.MainWindow.GetMenuItemByName("rvsDocsShowAllways");
            if (mi != null)
            {
                this.UpdateMenuItemsState(true, true, mi);
                ((StateButtonTool)mi).Checked = _ShowRVSDocsAlways;
            }

            mi = Client.Globals.MainWindow.GetMenuItemByName("rvsDocsShowSelSums");
            if (mi != null)
            {
                // Unlike its neighbours, this tool is given different values for the two state
                // flags.
                this.UpdateMenuItemsState(true, false, mi);
                ((StateButtonTool)mi).Checked = _ShowRVSDocsSelSums;
            }

            this.UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("select_all"));
            this.UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("find"));
            this.UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("deselect"));
            this.UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("exportRst"));

            mi = Client.Globals.MainWindow.GetMenuItemByName("groupby_action");
            if (mi != null)
            {
                this.UpdateMenuItemsState(true, true, mi);
                ((StateButtonTool)mi).Checked = _GroupBoxEnabled;
            }

            mi = Client.Globals.MainWindow.GetMenuItemByName("importXMLPCKZVBZDI");
            // This tool is touched only when it exists and the user may import payments; otherwise
            // it keeps its earlier state. Outside zvit mode it also requires the primary-document
            // permission.
            if (mi != null)
            if (this.IsUserAccessible(Adm.SettingsType.ImportPayments))
            {
                if (Client.Globals.InteropMode == PrgInteropMode.zvit)
                    this.UpdateMenuItemsState(true, true, mi);
                else
                    this.UpdateMenuItemsState(CanaddPPD, CanaddPPD, mi);
            }

            this.UpdateMenuItemsState(true, true, "importPrimaryXLS");

            this.UpdateMenuItemsState(false, false, "addpr");
                
            mi = Client.Globals.MainWindow.GetButtonToolByName("addprnew");
            if (mi != null)
            {
                this.UpdateMenuItemsState(CanaddPPD, CanaddPPD, mi);

                // The owning toolbars manager gets a separator draw filter that paints in slate
                // gray. A new filter instance is assigned on every update.
                UltraToolbarsManager ultraToolbarsManager = mi.Owner as UltraToolbarsManager;

                if (ultraToolbarsManager != null)
                {
                    // The manager's previous draw filter is remembered only once, and never when
                    // it is already a separator filter. Repeated updates therefore do not replace
                    // the saved filter with the one installed here.
                    if (_ExistingDrawFilter == null && !(ultraToolbarsManager.DrawFilter is ToolSeparatorDrawFilter))
                    {
                        _ExistingDrawFilter = ultraToolbarsManager.DrawFilter;
                    }

                    ultraToolbarsManager.DrawFilter = new ToolSeparatorDrawFilter(System.Drawing.Color.SlateGray);
                }
            }

            mi = Client.Globals.MainWindow.GetMenuItemByName("info_in_check_proto");
            if (mi != null)
                this.UpdateMenuItemsState(true, true, mi);
            
            // Record-level editing tools are never available on this tab.
            this.UpdateMenuItemsState(false, false, "add_rec");
            this.UpdateMenuItemsState(false, false, "del_rec");
            this.UpdateMenuItemsState(false, false, "edit_rec");
            this.UpdateMenuItemsState(false, false, "move");

            // When nothing is selected, both keep these defaults. The final step then passes null
            // to the link-button refresh because OuterODocExist stays false.
            List<GALSARIXRow> docrowsList = null;
            bool OuterODocExist = false;

            if (existSelection)
            {
                // Most flags below accumulate "any row" results via the "if (!x) x = ..." pattern.
                // CanRevokeSend starts true and only ever turns false, so it means "every
                // processed row allows revoking". OperationsCompleted and needViewProcs are
                // reassigned per row, so the last row that reaches those branches decides them.
                bool CanSend = false;
                bool hasEditableDocs = false, docDeleted = false, FactsDocOpen = false, CanOpenArchive = false,
                    canSendAgain = false, namelessState = false, introntdState = false,
                    OperationsCompleted = false, needViewProcs = false, isInCompliteList = false,
                    isInReceiptList = false, CanAddPersonData = false, CanDeleteDPA = false,
                    CanRevokeSend = true, canBeSigned = false, canApprove = false, isArchive = false;

                // The selected rows are used first. If there is at most one and the main window is
                // in its proc drop-down state, only the grid's active row is used. If the list is
                // still empty, the binding source's current row is the fallback.
                docrowsList = GetDocInfoListRst<GALSARIXRow>();

                if (docrowsList.Count <= 1 && Client.Globals.MainWindow.InProcDropDown && ugDocs.ActiveRow != null)
                    docrowsList = GetDocInfoListRst<GALSARIXRow>(new object[] { ugDocs.ActiveRow }, false);

                if (docrowsList.Count == 0 && this.bsDocs.Current != null)
                    docrowsList.Add((bsDocs.Current as DataRowView).Row as GALSARIXRow);

                // The read-only template column index is taken from the first row's table and
                // reused for every row. It stays -1 only when the list is empty, in which case the
                // loop does not run.
                int readOnlyCol = -1;
                if (docrowsList.Count > 0)
                {
                    // The first row's trash flag is checked before the loop. If that row is in the
                    // trash, no row gets a CanSendDoc evaluation, because that check is skipped
                    // once docDeleted is set.
                    if (!docrowsList[0].IsINTRASHNull() && docrowsList[0].INTRASH == 1)
                        docDeleted = true;

                    readOnlyCol = ((GALSARIXDataTable)docrowsList[0].Table).READONLYTMPLColumn.Ordinal;
                }

                long usrFirmRes = Client.Globals.CurrentFirmResolved;

                foreach (GALSARIXRow docRow in docrowsList)
                {
                    // A row belongs to the user's own side when its organization equals the
                    // current resolved firm. One such row is enough.
                    if (usrFirmRes == docRow.IDORG)
                        OuterODocExist = true;

                    bool simple_fact_route = false;

                    // Fact-route rows set namelessState, and any other route sets introntdState. A
                    // mixed selection sets both, which later enables editing if either matching
                    // permission is held.
                    if (docRow.ROUTE == (int)RTFDocRoute.FactRoute)
                    {
                        namelessState = simple_fact_route = true;
                    }
                    else
                        introntdState = true;

                    // A missing send status is treated as Unknown, so the switch statements below
                    // fall into their default branches for it.
                    DocSendStt sst = (DocSendStt)(docRow.IsSENDSTTNull() ? (int)DocSendStt.Unknown : docRow.SENDSTT);

                    // Becomes true as soon as one row is not waiting for DPA. Export, print,
                    // notations and copy depend on it.
                    if (!CanDeleteDPA)
                        CanDeleteDPA = !(sst == DocSendStt.DpaWait);

                    // A row counts as open for archiving when it has an exchange code, ends in
                    // confirmation, or has no exchange code, is marked not archived, and automatic
                    // archive sending is on.
                    if (!FactsDocOpen)
                        FactsDocOpen = !docRow.IsXCHGCODENull() || docRow.ROUTEEND == (int)XchgRouteEnd.CONFIRMATION ||
                                        (docRow.IsXCHGCODENull() && !docRow.IsISARCHIVENull() && docRow.ISARCHIVE == (int)YNKind.kvtNo && this._AutoSendArchive);

                    // доступность удалить из архива
                    bool is_arch = !docRow.IsISARCHIVENull() && docRow.ISARCHIVE != (int)YNKind.kvtNo;

                    // True once any row is not archived. If every row is archived it stays false.
                    // That disables delete, archiving and tags, and triggers the early return near
                    // the end.
                    if (!CanOpenArchive)
                        CanOpenArchive = !is_arch;

                    // A row with the read-only template flag marks the whole selection as archive
                    // and is skipped from here on. Flags already updated above for this row, such
                    // as OuterODocExist and CanOpenArchive, still count.
                    if (Convert.ToInt16(docRow[readOnlyCol]) == 1)
                    {
                        isArchive = true;
                        continue;
                    }

                    // Uses OuterODocExist as accumulated so far, including the current row. Rows
                    // earlier in the list can therefore qualify only when merged restrictions are
                    // off or an own-firm row came before them.
                    if (!CanAddPersonData)
                        CanAddPersonData = (sst == DocSendStt.NUnknown || sst == DocSendStt.NGoodiesPartner) && (OuterODocExist || !Client.Globals.MergedRstRestrictions);

                    if (!docRow.IsROUTENull())
                        if (docRow.ROUTE != (int)RTFDocRoute.FactRoute)
                        {
                            // The journal line type searched for matches the row's status when it
                            // is XchgConfirmReceived or PIDSignWait. Otherwise it is the
                            // signed-and-sent type.
                            int sendSttXchgHistory = (sst == DocSendStt.XchgConfirmReceived) ?
                                (int)DocSendStt.XchgConfirmReceived : (sst == DocSendStt.PIDSignWait ?
                                (int)DocSendStt.PIDSignWait : (int)DocSendStt.ExternalParticipationDocSignedAndSent);

                            string expr = String.Format("OPERTYPE = {0}", sendSttXchgHistory);
                            // The document's card journal is queried for each such row. Only
                            // whether any line matches the OPERTYPE filter is used; the sort order
                            // does not affect the result.
                            bool hasXchgHistoryLines = ((DataTable)ObjHelper.GetReps.GetMinCardJournal(docRow.CODE))
                                    .Select(expr, "CODE DESC").Length > 0;

                            if (((sst == DocSendStt.ExternalParticipationDocSignedAndSent || sst == DocSendStt.PIDSignWait) &&
                                (docRow.IsSENDERNull() || docRow.SENDER != (int)DocSenderKind.dskGoodiesPartner)) &&
                                hasXchgHistoryLines && IsUserAccessible(Adm.SettingsType.MarkDocXchgComplete))
                            {
                                // Group completion is allowed unless the row uses the shared
                                // process specific. needViewProcs still enables group reject for
                                // shared rows.
                                OperationsCompleted = (docRow.PROCSPEC != (int)XchgProcessSpecific.Shared);
                                needViewProcs = true;
                            }
                            else
                            {
                                OperationsCompleted = false;
                                needViewProcs = false;
                            }
                        }
                        else if (sst != DocSendStt.FIS_Close)
                        {
                            // For fact-route rows other than FIS_Close, the journal is searched
                            // for lines whose OPERTYPE equals the row's own status code.
                            int sendSttXchgHistory = sst == DocSendStt.AnnouncementAndConfirmationReceived ?
                                                    (int)DocSendStt.AnnouncementAndConfirmationReceived : (int)sst;

                            string expr = String.Format("OPERTYPE = {0}", sendSttXchgHistory);
                            bool hasXchgHistoryLines = ((DataTable)ObjHelper.GetReps.GetMinCardJournal(docRow.CODE))
                                    .Select(expr, "CODE DESC").Length > 0;

                            if ((int)sst == (int)DocSendStt.AnnouncementAndConfirmationReceived && (docRow.IsSENDERNull() || 
                                docRow.SENDER != (int)DocSenderKind.dskGoodiesPartner) && hasXchgHistoryLines &&
                                IsUserAccessible(Adm.SettingsType.MarkDocXchgComplete))
                            {
                                OperationsCompleted = (docRow.PROCSPEC != (int)XchgProcessSpecific.Shared);
                                needViewProcs = true;
                            }
                            else if (sst == DocSendStt.NUnknown || (int)sst == (int)DocSendStt.AnnouncementAndConfirmationSent)
                            {
                                OperationsCompleted = true;
                                needViewProcs = true;
                            }
                            else
                            {
                                OperationsCompleted = false;
                                needViewProcs = false;
                            }
                        }

                    // Fact-route inland waybills enable the merged waybill tool later, together
                    // with the waybill permission and own-firm check.
                    if (docRow.SDOCTYPE == (int)AdditionalDocumentsTypes.RST_WAYBILL_INLAND_UA && simple_fact_route)
                        isInCompliteList = true;

                    if (CanRevokeSend)
                    {
                        // Revoking is only possible for fact-route rows that are not IFACT and
                        // whose status is one of the listed post-send states. Any other row turns
                        // the flag off for the whole selection.
                        if (docRow.SDOCTYPE != (int)AdditionalDocumentsTypes.IFACT && simple_fact_route)
                        {
                            switch (sst)
                            {
                                case DocSendStt.AnnouncementSent:
                                case DocSendStt.ExternalParticipationDocSignedAndSentTest:
                                case DocSendStt.XchgConfirmReceived:
                                case DocSendStt.AnnouncementAndConfirmationReceived:
                                case DocSendStt.FIS_Close:
                                case DocSendStt.Finished:
                                case DocSendStt.UnclaimedByClient:
                                case DocSendStt.XchgSendStt:
                                    break;
                                default:
                                    CanRevokeSend = false;
                                    break;
                            }
                        }
                        else
                            CanRevokeSend = false;
                    }

                    // For rows without a card, finished or unclaimed documents cannot be revoked
                    // either.
                    if (CanRevokeSend && docRow.ISCARD == (int)YNKind.kvtNo)
                    {
                        if (sst == DocSendStt.Finished || sst == DocSendStt.UnclaimedByClient)
                            CanRevokeSend = false;
                    }

                    if (CanRevokeSend && docRow.SDOCTYPE == (int)AdditionalDocumentsTypes.AnnulledDocument)
                        CanRevokeSend = false;

                    if (!docRow.IsINTRASHNull() && docRow.INTRASH == 1)
                        docDeleted = true;

                    if (!docDeleted)
                    {
                        // CanSendDoc overwrites its out value per row. OR-ing in the previous
                        // value makes CanSend mean "any non-deleted row can be sent".
                        bool oldCanSend = CanSend;

                        CanSendDoc(docRow, out CanSend);

                        CanSend |= oldCanSend;
                    }

                    if (!canApprove)
                    {
                        // Approval is checked per row until one qualifies. A missing route becomes
                        // None and a missing status becomes EDitingProcess before the check.
                        var routeType = (RTFDocRoute)(docRow.IsROUTENull() ? (int)RTFDocRoute.None : docRow.ROUTE);
                        var signNumber = ObjHelper.GetReps.GetSignNum(docRow.CODE);
                        var docStatus = (DocStatus)(docRow.IsSTATUSNull() ? (int)DocStatus.EDitingProcess : docRow.STATUS);

                        canApprove |= canBeApproved(docRow.CODE, usrFirmRes, sst, docStatus, signNumber, routeType);
                    }

                    if (!canBeSigned)
                    {
                        // Signing is possible by default, except for the listed unsigned, waiting
                        // or external-participation statuses.
                        switch (sst)
                        {
                            case DocSendStt.NUnknown:
                            case DocSendStt.NGoodiesPartner:
                            case DocSendStt.TopChiefApprovingProcess:
                            case DocSendStt.Signed:
                            case DocSendStt.PIDSignWait:
                            case DocSendStt.DpaWait:
                            case DocSendStt.OpenExternalParticipation:
                            case DocSendStt.AnnouncementAndConfirmationSent:
                            case DocSendStt.CloseExternalParticipation:
                                canBeSigned = false;
                                break;
                            default:
                                canBeSigned = true;
                                break;
                        }

                        // The sign queue is read for the document currently open in the properties
                        // panel, not for this row. The Sender side is used for outgoing documents
                        // and the Receiver side otherwise. Example: with signNum 2 and a queue of
                        // 3 entries, entry 1 is checked, and a Refused state there disables
                        // signing. Any exception leaves canBeSigned true.
                        if (canBeSigned && _CurPropsDoc != null)
                        {
                            try
                            {
                                bool signQueueFlag;
                                SignInfo[] signQueue = ObjHelper.GetRTFs.GetSignQueueList(_CurPropsDoc.FCardCode, _CurPropsDoc.InitIdOrg,
                                    _CurPropsDoc.MoveType == DocMoveType.Outgoing ? RTFDocumentSignersSide.Sender : RTFDocumentSignersSide.Receiver,
                                    out signQueueFlag);
                                int signNum = ObjHelper.GetReps.GetSignNum(_CurPropsDoc.FCardCode);
                                if (signNum > 0 && signNum < signQueue.Length)
                                    canBeSigned = !(signQueue[signNum - 1].SignState == DocSignState.Refused);
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Reached only by rows that are not read-only. This flag distinguishes a
                    // selection made entirely of read-only rows.
                    hasEditableDocs = true;

                    // Non-fact-route CIPF receipts enable adding a procuratory.
                    if (!isInReceiptList && !simple_fact_route)
                        if (docRow.SDOCTYPE == (int)AdditionalDocumentsTypes.CIPF_RECEIPT)
                            isInReceiptList = true;

                    // Re-sending needs the send permission and at least one row in one of the
                    // listed sent or waiting states. The non-short-circuit & still evaluates both
                    // sides.
                    if (!canSendAgain & CanSendDocs)
                    {
                        if (sst == DocSendStt.FIS_Close || sst == DocSendStt.XchgSendStt ||
                            sst == DocSendStt.FIS_WaitPrcDocSign || sst == DocSendStt.FIS_WaitPrcDocSignTest ||
                            sst == DocSendStt.AnnouncementSent || sst == DocSendStt.ExternalParticipationDocSignedAndSentTest)
                            canSendAgain = true;
                    }
                }

                // Without merged registry restrictions, the own-firm check is dropped for every
                // tool below.
                if (!Client.Globals.MergedRstRestrictions)
                    OuterODocExist = true;

                // When every selected row was read-only, printing and exporting are allowed only
                // for own-firm selections. Deleting and sending are switched off, and CanSendDocs
                // being cleared also disables every send-related tool after this point.
                if (!hasEditableDocs)
                {
                    CanPrint = CanExport = OuterODocExist;
                    CanDeleteDocs = CanSend = CanSendDocs = false;
                }

                // & binds tighter than ||, so editing requires either a non-fact-route row with
                // the exchange permission or a fact-route row with the document-group permission.
                bool CanEdit = introntdState & CanaddXCHG || namelessState & CanaddMnDoc;

                mi = Client.Globals.MainWindow.GetMenuItemByName("send");
                if (mi != null)
                    this.UpdateMenuItemsState(CanSendDocs & CanSend, CanSendDocs & CanSend, mi);

                mi = Client.Globals.MainWindow.GetButtonToolByName("sendPartner");
                if (mi != null)
                    this.UpdateMenuItemsState(false, false, mi);

                mi = Client.Globals.MainWindow.GetButtonToolByName("sendDPA");
                if (mi != null)
                    this.UpdateMenuItemsState(false, false, mi);

                mi = Client.Globals.MainWindow.GetMenuItemByName("sendPrimary");
                if (mi != null)
                    this.UpdateMenuItemsState(false, false, mi);

                // "refresh_sysfld" is switched off here and then set again on the next-but-one
                // line. Only the later call takes effect for it.
                this.UpdateMenuItemsState(false, false, "exportKVT1RTF", "refresh_sysfld", "save_crypt_doc");
                this.UpdateMenuItemsState(CanAddPersonData & CanSendDocs, CanAddPersonData & CanSendDocs, "check_doc");
                this.UpdateMenuItemsState(CanAddPersonData & CanEdit, CanAddPersonData & CanEdit, "refresh_sysfld", "recalc_doc");

                mi = Client.Globals.MainWindow.GetButtonToolByName("sendAgain");
                if (mi != null)
                {
                    bool allowSendAgain = canSendAgain & CanSendDocs;
                    this.UpdateMenuItemsState(allowSendAgain, allowSendAgain, mi);
                }

                // Export needs the export permission, at least one row not waiting for DPA, and no
                // read-only row in the selection.
                bool allowExport = CanExport & CanDeleteDPA && !isArchive;
                this.UpdateMenuItemsState(allowExport, allowExport, Client.Globals.MainWindow.GetMenuItemByName("exportAll"));
                if (Client.Globals.InteropMode == PrgInteropMode.corp)
                    this.UpdateMenuItemsState(allowExport, allowExport, Client.Globals.MainWindow.GetMenuItemByName("export"));

                bool allowRestore = docDeleted & CanDeleteDocs & OuterODocExist;
                this.UpdateMenuItemsState(allowRestore, allowRestore, Client.Globals.MainWindow.GetMenuItemByName("restore_from_trash"));

                this.UpdateMenuItemsState(CanPrint & CanDeleteDPA, CanPrint & CanDeleteDPA, Client.Globals.MainWindow.GetButtonToolByName("print"));

                // Copying also inspects the current document, which may differ from the rows
                // gathered above, and is refused when that document is annulled.
                bool allowCopy = (CanaddPPD & hasEditableDocs & OuterODocExist) && (CanDeleteDPA | namelessState) &&
                    !(pdDoc.SDocType == (int)AdditionalDocumentsTypes.AnnulledDocument);
                this.UpdateMenuItemsState(allowCopy, allowCopy, Client.Globals.MainWindow.GetMenuItemByName("copy"));

                // The CANCEL tool is only switched off here. For a finished, non-annulled current
                // document it keeps whatever state earlier steps gave it.
                if (pdDoc.SDocType == (int)AdditionalDocumentsTypes.AnnulledDocument || pdDoc.SendStt != (int)DocSendStt.Finished)
                    this.UpdateMenuItemsState(false, false, Client.Globals.MainWindow.GetMenuItemByName("CANCEL"));

                this.UpdateMenuItemsState(CanPrint & CanDeleteDPA, CanPrint & CanDeleteDPA, Client.Globals.MainWindow.GetMenuItemByName("exportPDF"));

                // Group completion follows the last evaluated row's OperationsCompleted, so the
                // row order can change the result.
                bool allowGroupSend = OperationsCompleted & CanSendDocs & OuterODocExist && !docDeleted;
                this.UpdateMenuItemsState(allowGroupSend, allowGroupSend, Client.Globals.MainWindow.GetMenuItemByName("sendkvtgrp"));

                bool allowGroupReject = needViewProcs & CanSendDocs & OuterODocExist && Client.Globals.AllowGrpReject;
                this.UpdateMenuItemsState(allowGroupReject, allowGroupReject, Client.Globals.MainWindow.GetMenuItemByName("sendkvtgrp_reject"));

                // Deleting needs at least one row that is not archived. For trashed selections,
                // the next block replaces this state with the delete-from-trash permission.
                bool allowDelete = CanDeleteDocs & OuterODocExist & CanOpenArchive;
                this.UpdateMenuItemsState(allowDelete, allowDelete, Client.Globals.MainWindow.GetMenuItemByName("del"));

                if (docDeleted)
                {
                    bool allowDeleteFromTrash = IsUserAccessible(Adm.SettingsType.DeleteFromTrash) & OuterODocExist;
                    this.UpdateMenuItemsState(allowDeleteFromTrash, allowDeleteFromTrash, Client.Globals.MainWindow.GetMenuItemByName("del"));
                }

                this.UpdateMenuItemsState(CanEdit, CanEdit, Client.Globals.MainWindow.GetMenuItemByName("edit"));

                // Both archive tools require a working archive connection and the archive
                // permission. Archiving the selection additionally needs an archivable, own-firm,
                // non-read-only selection.
                if (!UCArchiveMngr.CheckConnection() || !IsUserAccessible(Adm.SettingsType.ArchiveDocuments))
                {
                    this.UpdateMenuItemsState(false, false, "archiveDocs", "archiveAllDocs");
                }
                else
                {
                    this.UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("archiveAllDocs"));

                    bool allowArchive = FactsDocOpen & CanOpenArchive & OuterODocExist && !isArchive;
                    this.UpdateMenuItemsState(allowArchive, allowArchive, Client.Globals.MainWindow.GetMenuItemByName("archiveDocs"));
                }

                // The next exchange step is decided from the first gathered row only, and only
                // when that row has an exchange code.
                bool allowNextStep = docrowsList.Count > 0 && !docrowsList[0].IsXCHGCODENull();
                allowNextStep = allowNextStep && PDRstUtils.CanProcessNextXchgStep((DFXchgCode)docrowsList[0].XCHGCODE, GetDocInfo(docrowsList[0]));
                this.UpdateMenuItemsState(allowNextStep, allowNextStep, Client.Globals.MainWindow.GetMenuItemByName("NextXchgStep"));

                bool allowMergedNakl = CanAddNakl & isInCompliteList & OuterODocExist;
                this.UpdateMenuItemsState(allowMergedNakl, allowMergedNakl, "add_merged_nakl");

                // Degrouping is available whenever at least one row was processed past the route
                // check, whatever its route.
                this.UpdateMenuItemsState(namelessState | introntdState, namelessState | introntdState, "degroupdocs");
                this.UpdateMenuItemsState(true, true, "exportExcel");

                bool allowProcuratory = CanaddPPD & isInReceiptList & OuterODocExist;
                this.UpdateMenuItemsState(allowProcuratory, allowProcuratory, "add_procuratory");

                bool allowNotations = CanDeleteDPA && !isArchive;
                this.UpdateMenuItemsState(allowNotations, allowNotations, "add_notation", "del_notation");

                bool allowTags = CanOpenArchive && !isArchive;
                this.UpdateMenuItemsState(allowTags, allowTags, "add_tag", "del_tag");

                // Exporting signed RTF exists only in corp mode and needs a signable row plus the
                // export permission.
                if (Client.Globals.InteropMode == PrgInteropMode.corp)
                    this.UpdateMenuItemsState(canBeSigned & CanExport, canBeSigned & CanExport, "exportSignedRTF");
                else
                    this.UpdateMenuItemsState(false, false, "exportSignedRTF");

                // When every row is archived or any row is read-only, each tool in the earlier
                // array is disabled, with null passed as the second flag.
                if (!CanOpenArchive | isArchive)
                {
                    foreach (string toolName in ifactEnableMenuTools)
                    {
                        mi = Client.Globals.MainWindow.GetMenuItemByName(toolName);
                        if (mi != null && toolName != "exportPDF")
                            this.UpdateMenuItemsState(false, null, mi);
                    }
                }

                // This return exits the whole method. It also skips the print-registry,
                // grid-filter, closed-registry, publish and link-button steps below, and it is
                // taken when the gathered row list is empty too.
                if (!CanOpenArchive)
                    return;

                bool allowRevoke = CanRevokeSend && !isArchive;
                this.UpdateMenuItemsState(allowRevoke, allowRevoke, "revoke");
                this.UpdateMenuItemsState(true, true, "doc_info");

                // In 1C mode, linked-document creation stays off for any selection.
                if (Is1C)
                    this.UpdateMenuItemsState(false, false, "createlinkeddocs");

                mi = Client.Globals.MainWindow.GetButtonToolByName("approve");
                if (mi != null)
                    this.UpdateMenuItemsState(canApprove, canApprove, mi);
            }
            else
            {
                // With no current document, every selection-dependent tool is disabled, with null
                // passed as the second flag.
                this.UpdateMenuItemsState(false, null, "exportKVT1RTF", "refresh_sysfld", "save_crypt_doc", "send",
                    "check_doc", "copy",
                    "del", "edit", "print_rst", "print", "exportRst", "sendPrimary",
                    "export", "sendAgain", "select_all",
                    "deselect", "select", "exportAll", "exportPDF",
                    "print", "query_paper", "sendkvtgrp", "sendPartner",
                    "sendPrimary", "restore_from_trash", "archiveDocs",
                    "archiveAllDocs", "NextXchgStep", "sendkvtgrp_reject",
                    "exportExcel", "add_procuratory", "degroupdocs", "add_notation", "del_notation",
                    "add_tag", "del_tag", "revoke",
                    "exportSignedRTF", "doc_info", "CANCEL", "sendpdfmail", "structdocs", "exportStructuredDocsPDF"
                    , "exportDocTagsNotsPDF", "signMultipleDocs", "signSingleDoc");
            }

            // Only when the tool exists, both the print-registry and registry-export tools follow
            // the print permission and the presence of a selection. The caption is reset on every
            // update.
            mi= Client.Globals.MainWindow.GetButtonToolByName("print_rst");
            if (mi != null)
            {
                mi.SharedProps.Caption = "Друк реєстру";
                this.UpdateMenuItemsState(CanPrint & existSelection, CanPrint & existSelection, "print_rst", "exportRst");
            }

            // The grid's filter operation toggles are set from the tab's filter mode, one being
            // the opposite of the other.
            ZvitClientInterface.GridController.SetActiveFilterOperation(!_GridFilterEnabled, _GridFilterEnabled);

            // A closed registry disables creation, sending and grid tools, and turns off both
            // filter operation toggles, overriding the states set above.
            if (_RstClosed)
            {
                this.UpdateMenuItemsState(false, false, "copy", "print",
                    "addprimarydoc", "send",
                    "sendPrimary", "show_grid_controller", "groupby_action",
                    "sendAgain", "sendkvtgrp_reject", "info_in_check_proto",
                    "add_procuratory");
                ZvitClientInterface.GridController.SetActiveFilterOperation(false, false);
            }
            else
            {
                mi = Client.Globals.MainWindow.GetMenuItemByName("unarchive");
                if (mi != null)
                {
                    // The unarchive tool's enabled and visible states both follow the zvit flag,
                    // so it is hidden outside zvit.
                    mi.SharedProps.Enabled = 
                    mi.SharedProps.Visible = Client.Globals.InZvit;
                }
            }

            mi = Client.Globals.MainWindow.GetMenuItemByName("publish_doc");
            if (mi != null)
            {
                // Publishing is shown only in zvit, for a current document with form code 0 that
                // was announced, sent in test, or closed.
                mi.SharedProps.Enabled = 
                mi.SharedProps.Visible = pdDoc != null && 
                                            (pdDoc.SendStt == (int)DocSendStt.AnnouncementSent || 
                                            pdDoc.SendStt == (int)DocSendStt.ExternalParticipationDocSignedAndSentTest || 
                                            pdDoc.SendStt == (int)DocSendStt.FIS_Close) && pdDoc.FormCode == 0 && Client.Globals.InZvit;
            }

            // These import and page-numbering tools are always off on this tab.
            this.UpdateMenuItemsState(false, false, "importPrimaryDocDBF", 
                "import_pers_data", "page_nums_on_print");

            // The link button uses the gathered rows only when an own-firm row exists or merged
            // restrictions are off. Otherwise it is refreshed with null.
            if (OuterODocExist)
            {
                RefreshLinkButtonState(docrowsList);
                return;
            }

            RefreshLinkButtonState(null);
        }
    }
}
