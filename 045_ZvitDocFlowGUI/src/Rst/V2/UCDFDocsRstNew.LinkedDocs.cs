/*
 * Sets the enabled state of the documents list's context-menu items from the current selection,
 * and handles the commands that create documents linked to the selected ones.
 * RefreshLinkButtonState first switches off the items it manages. It then switches items back on
 * from access rights, the document types in the selection, group links fetched from the server and
 * the signing state of a single selected row. The create handlers share one pattern: read the
 * selected documents through GetDocInfoList and create a new document from each suitable source
 * through RTFDocLinks. Each then attaches a created document to the root of its linked chain with
 * SetIdParentByCardCode, opens it and sets _DelayUpdating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using static ZvitData.V2.DFDocsDS;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.Mechanics;
using ZvitShared.Helpers;
using RTFDoc = ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.Rst.V2
{
    //Документы
    public partial class UCDFDocsRstNew : UCRstBase, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab
    {
        /// <summary>
        /// Recomputes the state of the link, group, export and sign menu items for the given rows;
        /// a null list applies only the reset, archive and addpruserset steps.
        /// </summary>
        private void RefreshLinkButtonState(List<GALSARIXRow> selectedRows)
        {
            // Resets the items that the branches below may switch on, so a state left from the
            // previous selection cannot survive; an item stays off unless some branch enables it
            // again.
            UpdateMenuItemsState(false, false, "addactatinvoice", "addvnoninvoice", "addnaklonact", "addnaklonvn", "addActDif", "groupdocs", "addvnnnoninvoice", "addactnnoninvoice", "addnnoninvoice", "degroupdocs", "structdocs", "exportStructuredDocsPDF", "exportDocTagsNotsPDF", "signMultipleDocs", "signSingleDoc");

            if (!IsUserAccessible(SettingsType.ArchiveDocs))
            {
                UpdateMenuItemsState(false, false, "archiveDocs", "archiveAllDocs");
            }

            // The FI subsystem right gates the two invoice-based creations, while the base-docs
            // user setting alone gates the creations that do not need it.
            bool canEditFI = SubSystemAccess.IsAccess(SubSystems.SubSysDFDocsFI, SettingsType.RorhBasisDocs, false);

            bool enableAddVnoninvoice = canEditFI && _CanAddNakl;
            bool enableAddActatinvoice = canEditFI && _CanAdd2Forms;
            bool enableAddBase = IsUserAccessible(SettingsType.RorhBasisDocs);

            // The user-set creation is offered when any of the three creation rights holds,
            // whatever the selection.
            UpdateMenuItemsState(enableAddActatinvoice || enableAddVnoninvoice || enableAddBase, enableAddActatinvoice || enableAddVnoninvoice || enableAddBase, "addpruserset");

            if (selectedRows != null)
            {
                Dictionary<string, bool> lst = new Dictionary<string, bool>();
                // Column ordinals are looked up once, from the first non-archived row, and reused
                // for every later row, which relies on the rows sharing one table layout.
                int i_charcodeIndx = -1;
                int i_sdoctypeIndx = -1;
                foreach (GALSARIXRow r in selectedRows)
                {
                    // Archived rows take no part in the type-based enabling.
                    if (r.SENDSTT == (int)DocSendStt.SendArchive1)
                        continue;

                    if (i_charcodeIndx < 0)
                    {
                        i_charcodeIndx = r.Table.Columns["CHARCODE"].Ordinal;
                        i_sdoctypeIndx = r.Table.Columns["SDOCTYPE"].Ordinal;
                    }
                    if (r[i_charcodeIndx] != DBNull.Value)
                    {
                        string docrstcharcode = r[i_charcodeIndx].ToString();
                        // Only the first row for each CHARCODE is inspected, so if two rows share
                        // a char code but differ in SDOCTYPE, only the first row's type counts.
                        if (!lst.ContainsKey(docrstcharcode))
                        {
                            lst.Add(docrstcharcode, true);

                            if (!r.IsNull(i_sdoctypeIndx))
                            {
                                short sdoctype = Convert.ToInt16(r[i_sdoctypeIndx]);

                                switch (sdoctype)
                                {
                                    case (short)SDoc.DoklPrAct:
                                        UpdateMenuItemsState(enableAddVnoninvoice, enableAddVnoninvoice, "addnaklonact");
                                        break;
                                    case (short)SDoc.DoklPrVN:
                                        // In UPCH interop mode the act-difference and
                                        // invoice-on-VN items stay disabled.
                                        if (Globals.InteropMode != PrgInteropMode.UPCH)
                                        {
                                            UpdateMenuItemsState(enableAddBase, enableAddBase, "addActDif");
                                            UpdateMenuItemsState(enableAddVnoninvoice, enableAddVnoninvoice, "addnaklonvn");
                                        }
                                        break;
                                }
                            }

                            // The DoklPr check sits outside the switch; the two combined items
                            // need both the base right and the FI invoice right.
                            if (!r.IsNull(i_sdoctypeIndx) && r.SDOCTYPE == (int)SDoc.DoklPr)
                            {
                                UpdateMenuItemsState(enableAddBase, enableAddBase, "addvnoninvoice", "addactatinvoice");
                                UpdateMenuItemsState(enableAddBase && enableAddVnoninvoice, enableAddBase && enableAddVnoninvoice, "addvnnnoninvoice", "addactnnoninvoice");
                                UpdateMenuItemsState(enableAddVnoninvoice, enableAddVnoninvoice, "addnnoninvoice");
                            }
                        }
                    }
                }

                if (selectedRows.Count > 0)
                {
                    // grpids collects distinct non-empty group ids; firstGrpLinked collects one
                    // root document per group whose link tree has exactly one root.
                    List<string> grpids = new List<string>();
                    List<long> firstGrpLinked = new List<long>();

                    foreach (GALSARIXRow r in selectedRows)
                    {
                        if (!r.IsGRPIDNull() && !grpids.Contains(r.GRPID))
                        {
                            ZvitData.RTFDocDS.RDLINKSRSTDataTable firstGrpLinkedDT = ZvitInterface.ObjHelper.GetRTFs.GetLinkedDocsRst(new List<long>() { r.CODE }, Globals.MainAndChildOrgCodes, 15000);

                            long idparent = 0;
                            int cntParentNull = 0;

                            // Empty group ids pass the null check but are never recorded, so each
                            // row with an empty GRPID triggers its own fetch.
                            if (!string.IsNullOrEmpty(r.GRPID) && !grpids.Contains(r.GRPID))
                                grpids.Add(r.GRPID);


                            // A root is a linked row with null IDPARENT; a second root resets
                            // idparent to 0 and stops the scan. For example, rows with IDPARENT
                            // null, 7, null give cntParentNull 2 and no entry.
                            foreach (ZvitData.RTFDocDS.RDLINKSRSTRow rw in firstGrpLinkedDT)
                            {
                                if (rw["IDPARENT"] == DBNull.Value)
                                {
                                    cntParentNull++;
                                    idparent = (long)rw["CODE"];
                                }

                                if (cntParentNull > 1)
                                {
                                    idparent = 0;
                                    break;
                                }
                            }
                            if (idparent > 0)
                                firstGrpLinked.Add(idparent);
                        }
                    }



                    // Ungrouping is offered for any non-empty selection.
                    UpdateMenuItemsState(true, true, "degroupdocs");

                    // Grouping needs at least two selected rows and at most one known group root
                    // among them, for example two rows with no roots, or rows from a single group.
                    if (selectedRows.Count > 1 && firstGrpLinked.Count() < 2)
                    {
                        UpdateMenuItemsState(true, true, "groupdocs");
                    }

                    // Structuring is offered only when the selection touches exactly one distinct
                    // non-empty group id.
                    if (grpids.Count() == 1)
                    {
                        UpdateMenuItemsState(true, true, "structdocs");
                    }

                    if (firstGrpLinked.Count() > 0)
                    {
                        UpdateMenuItemsState(true, true, "exportStructuredDocsPDF");
                    }

                    bool res = false;

                    // Each selected row costs one server call, and the loop does not stop at the
                    // first hit.
                    foreach (GALSARIXRow cur in selectedRows)
                    {
                        if (!ZvitInterface.ObjHelper.GetReps.IsNotationTagHistoryEmpty(cur.CODE))
                        {
                            res = true;
                        }
                    }

                    if (res)
                    {
                        UpdateMenuItemsState(true, true, "exportDocTagsNotsPDF");
                    }

                    // Bulk signing is blocked when the first selected row is in the trash; the
                    // other rows are not checked.
                    bool canBeApproved = true;

                    if (selectedRows.Count > 0 && !selectedRows[0].IsINTRASHNull() && selectedRows[0].INTRASH == 1)
                        canBeApproved = false;

                    if (selectedRows.Count == 1)
                    {
                        IRTFDocReps rep = ZvitInterface.ObjHelper.GetReps;

                        var docInfo = GetDocInfoList();

                        // Signing rights come from demo mode or from the SignDocsForBrand setting.
                        bool canSignByPaer = Globals.Ctx.DemoMode || ZvitShared.Mechanics.SubSystemAccessShared.IsAccess(Globals.Ctx, SubSystems.SubSysDFDocs, SettingsType.SignDocsForBrand, false);
                        var selectedRow = selectedRows.FirstOrDefault();

                        bool canSign = false;
                        IList<SignInfo> signs = null;

                        // для документов не на подписании отображать подписантов также не нужно
                        if (selectedRow.SENDSTT == (int)DocSendStt.DocSnd || selectedRow.SENDSTT == (int)DocSendStt.DocSend2Access || selectedRow.SENDSTT == (int)DocSendStt.DocsSendReturn || selectedRow.SENDSTT == (int)DocSendStt.DocsSendReturn2 || selectedRow.SENDSTT == (int)DocSendStt.DocSnd2 || selectedRow.SENDSTT == (int)DocSendStt.DocSendToPg || selectedRow.SENDSTT == (int)DocSendStt.ArchivingRequest || selectedRow.SENDSTT == (int)DocSendStt.ArchivingRequestNA || selectedRow.SENDSTT == (int)DocSendStt.ToAddCreditSent || selectedRow.SENDSTT == (int)DocSendStt.ToAddCreditReturned || selectedRow.SENDSTT == (int)DocSendStt.ReturnedTo1C || selectedRow.SENDSTT == (int)DocSendStt.ReturningTo1C || selectedRow.SENDSTT == (int)DocSendStt.TaxInvSent2 || selectedRow.SENDSTT == (int)DocSendStt.TaxInvReturn || selectedRow.SENDSTT == (int)DocSendStt.SignedWithFile || selectedRow.SENDSTT == (int)DocSendStt.SignedOnPrint)
                        {
                            // The signer side is the destination for partner-route documents and
                            // the source otherwise; for statuses outside the list above, signs
                            // stays null.
                            RTFDocumentSignersSide side = selectedRow.ROUTE == (int)RTFDoc.RTFDocRoute.PartnerDocRoute ? RTFDocumentSignersSide.RTFDocSignersSideDstn : RTFDocumentSignersSide.RTFDocSignersSideSrc;
                            signs = ObjHelper.GetReps.GetDocSignInfoQueue(selectedRow.CODE, Globals.CurrentFirm, side);
                        }

                        bool hasSignMechanic = false;
                        // The template is loaded for every single selection but is read only when
                        // the approve-next right is granted.
                        var docTemplate = ObjHelper.GetRtfDoc.GetRTFTemplateByCode(selectedRow.CODE, Globals.UserID);

                        SettingsType settingsType = selectedRow.ROUTE == (int)RTFDoc.RTFDocRoute.PartnerDocRoute ? SettingsType.ApprovePartnerDFD : SettingsType.ApproveSrcDFD;
                        // Own-route documents signed on print never get approve-next; otherwise
                        // the right depends on the route-specific approve setting.
                        bool canApproveNext = selectedRow.SENDSTT == (int)DocSendStt.SignedOnPrint && selectedRow.ROUTE == (int)RTFDoc.RTFDocRoute.OwnDocRoute ? false : SubSystemAccessShared.IsAccess(Globals.Ctx, SubSystems.SubSysDFDocs, settingsType, false);

                        if (canApproveNext)
                        {
                            SignerChecker signChecker = CtxDetached.GetMainOrgInstance(Globals.Ctx).RTFSignerChecker;

                            if (docTemplate != null)
                            {
                                // A document has a sign mechanic when any of these holds: its char
                                // code is a bank document, its template has a check script, it has
                                // checker fields and a checker exists, or it is own-route with
                                // partner checker fields. Without the approve-next right or a
                                // template, hasSignMechanic stays false.
                                hasSignMechanic = NaklFunction.IsBankDoc(docTemplate.Charcode) || docTemplate.HasCheckScript || ((signChecker != null && docTemplate.SignChekerFields.Count > 0) || (selectedRow.ROUTE == (int)RTFDoc.RTFDocRoute.OwnDocRoute && docTemplate.PartnerSignChekerFields.Count > 0));
                            }
                        }


                        // A null SIGNNUM counts as position 0 in the signing queue.
                        int signnum = selectedRow.IsSIGNNUMNull() ? 0 : Convert.ToInt32(selectedRow.SIGNNUM);

                        // можно только на подписание или в доработке когда не указан сертификат подписи для ЭЦП и документ не расчетный
                        if (selectedRow.IsINTRASHNull() || selectedRow.INTRASH != 1)
                            switch ((DocSendStt)selectedRow.SENDSTT)
                            {
                                // Returned documents can be signed by a user with signing rights
                                // when there is no sign mechanic or the status is SignWaitCJS,
                                // unless the next signer is prohibited. DocReturned is not in the
                                // queue-loading list, so GetNextSign receives null for it.
                                case DocSendStt.DocReturned:
                                case DocSendStt.DocsSendReturn2:
                                    SignInfo nxtSignR = PossibleActionsPreparer.GetNextSign((DocSendStt)selectedRow.SENDSTT, signs, signnum);
                                    if (canSignByPaer && (!hasSignMechanic || selectedRow.STATUS == (int)DocStatus.SignWaitCJS) && nxtSignR.SignState != DocSignState.RTFDocSignProhibit)
                                    {
                                        canSign = true;
                                    }

                                    break;
                                // Sent statuses need a loaded, non-empty queue and a next signer
                                // that is neither none, in process nor prohibited. SignWithSig is
                                // not in the queue-loading list, so signs is null there and only
                                // the second check can enable signing.
                                case DocSendStt.DocSnd:
                                case DocSendStt.DocSend2Access:
                                case DocSendStt.DocSnd2:
                                case DocSendStt.DocsSendReturn:
                                case DocSendStt.TaxInvSent2:
                                case DocSendStt.TaxInvReturn:
                                case DocSendStt.SignWithSig:
                                case DocSendStt.ArchivingRequest:
                                case DocSendStt.ArchivingRequestNA:
                                case DocSendStt.ToAddCreditSent:
                                case DocSendStt.ToAddCreditReturned:
                                case DocSendStt.ReturnedTo1C:
                                case DocSendStt.ReturningTo1C:
                                case DocSendStt.SignedWithFile:
                                case DocSendStt.DocSendToPg:
                                case DocSendStt.SignedOnPrint:
                                    SignInfo nxtSign = PossibleActionsPreparer.GetNextSign((DocSendStt)selectedRow.SENDSTT, signs, signnum);

                                    if (nxtSign.SignState != DocSignState.RTFDocSignNone && signs != null && signs.Count > 0 && canSignByPaer && nxtSign.SignState != DocSignState.RTFSignOfProc && nxtSign.SignState != DocSignState.RTFDocSignProhibit)
                                    {
                                        canSign = true;
                                    }

                                    if (selectedRow.SENDSTT == (int)DocSendStt.SignWithSig && nxtSign.SignState != DocSignState.RTFSignOfProc && nxtSign.SignState != DocSignState.RTFDocSignProhibit)
                                    {
                                        canSign = true;
                                    }

                                    break;
                            }

                        if (canSign)
                            UpdateMenuItemsState(true, true, "signSingleDoc");
                    }
                    else
                    {
                        // For several rows, bulk signing depends only on the trash check above.
                        UpdateMenuItemsState(canBeApproved, canBeApproved, "signMultipleDocs");
                    }
                }

                // These flags scan every selected row, including archived ones. They also run on
                // an empty list, where both delete items end up disabled.
                bool structtagsn = false;
                bool structtags = false;

                foreach (GALSARIXRow curr in selectedRows)
                {
                    if (!string.IsNullOrEmpty(ZvitInterface.ObjHelper.GetReps.GetDocNotation(curr.CODE)))
                    {
                        structtagsn = true;
                    }

                    // Any tag value other than -1 counts as the document having a tag.
                    if (MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitDocFlowInterface.Rst.V2.IDFDocsV2>().GetDocTag(curr.CODE) != -1)
                    {
                        structtags = true;
                    }
                }

                // The two delete items are only switched off here, never on.
                if (!structtagsn)
                {
                    UpdateMenuItemsState(false, false, "del_notation");
                }

                if (!structtags)
                {
                    UpdateMenuItemsState(false, false, "del_tag");
                }

                // Outside UPCH mode, createlinkeddocs is enabled for any non-null selection, even
                // an empty one.
                if (Globals.InteropMode != PrgInteropMode.UPCH)
                {
                    UpdateMenuItemsState(true, true, "createlinkeddocs");
                }
            }
        }

        /// <summary>
        /// Decides from the signing queue whether a document in the given send status counts as
        /// approvable. Returned documents need a prohibited next signer plus either a SignWaitCJS
        /// or RequireSignOnPrint status or a template without a sign mechanic. Sent documents need
        /// a next signer that is in process or prohibited. Any other status returns false.
        /// </summary>
        private bool canBeApproved(long cardcode, long idOrg, DocSendStt sendStt, DocStatus status, int signNum, RTFDoc.RTFDocRoute route)
        {
            // Own-route documents read the source signer queue, and every other route reads the
            // destination queue.
            var signs = ObjHelper.GetReps.GetDocSignInfoQueue(cardcode, idOrg, route == RTFDoc.RTFDocRoute.OwnDocRoute ? RTFDocumentSignersSide.RTFDocSignersSideSrc : RTFDocumentSignersSide.RTFDocSignersSideDstn);
            var nextSign = PossibleActionsPreparer.GetNextSign(sendStt, signs, signNum);

            switch (sendStt)
            {
                case DocSendStt.DocReturned:
                case DocSendStt.DocsSendReturn2:
                    if (nextSign.SignState == DocSignState.RTFDocSignProhibit)
                    {
                        if (status == DocStatus.SignWaitCJS || status == DocStatus.RequireSignOnPrint)
                            return true;

                        // определяем не является ли документ расчетным(сам ДПД или есть невычетные расчеты)
                        RTFDoc.RTFTemplate docTemplate = ObjHelper.GetRtfDoc.GetRTFTemplateByCode(cardcode, Globals.UserID);

                        bool hasSignMechanic = false;

                        if (docTemplate != null)
                        {
                            // This sign-mechanic test uses Globals.SignerChecker and leaves out
                            // the bank-document case that RefreshLinkButtonState includes.
                            hasSignMechanic = docTemplate.HasCheckScript || ((Globals.SignerChecker != null && docTemplate.SignChekerFields.Count > 0) || (route == RTFDoc.RTFDocRoute.OwnDocRoute && docTemplate.PartnerSignChekerFields.Count > 0));
                        }

                        // если не расчетный, то разрешить подписывать
                        if (!hasSignMechanic) return true;
                    }
                    break;
                case DocSendStt.DocSnd:
                case DocSendStt.DocSend2Access:
                case DocSendStt.DocSnd2:
                case DocSendStt.DocsSendReturn:
                case DocSendStt.TaxInvSent2:
                case DocSendStt.TaxInvReturn:
                case DocSendStt.SignWithSig:
                case DocSendStt.ArchivingRequest:
                case DocSendStt.ArchivingRequestNA:
                case DocSendStt.ToAddCreditSent:
                case DocSendStt.ToAddCreditReturned:
                case DocSendStt.ReturnedTo1C:
                case DocSendStt.ReturningTo1C:
                case DocSendStt.SignedWithFile:
                case DocSendStt.DocSendToPg:
                case DocSendStt.SignedOnPrint:
                    if (nextSign.SignState == DocSignState.RTFSignOfProc || nextSign.SignState == DocSignState.RTFDocSignProhibit)
                        return true;
                    break;
            }
            return false;
        }


        /// <summary>
        /// Creates an act for each selected DoklPr document and opens the last one created.
        /// GetLinkedDocCharCode supplies the target char code and the field-transfer char code.
        /// They are looked up again only when the source char code differs from the previous
        /// document's, so the sequence A, A, B looks up twice.
        /// </summary>
        private void addactatinvoice_Execute(ToolBase tool)
        {
            RTFDoc.RTFDocLinks tmpl = new RTFDoc.RTFDocLinks();

            var docInfo = GetDocInfoList();
            long res = -1;
            string charCode = null;
            string fldCharCode = null;
            string curCharCode = null;

            foreach (PDRstUtils.DocInfo doc in docInfo)
                if (doc.SDocType == (int)SDoc.DoklPr)
                {
                    if (curCharCode != doc.CharCode)
                    {
                        string[] linkedDoc = GetLinkedDocCharCode(doc.CharCode, SDoc.DoklPrAct);

                        // A null lookup aborts the whole command; documents created in earlier
                        // iterations are kept but are neither parented nor opened.
                        if (linkedDoc == null)
                            return;

                        charCode = linkedDoc[0];
                        fldCharCode = linkedDoc[1];
                        curCharCode = doc.CharCode;
                    }

                    // res is overwritten on every iteration, so only the last result decides
                    // whether anything is parented and opened below.
                    res = tmpl.CreateRtfDocOnRtfDoc(doc.CardCode, _InitUser, charCode, fldCharCode, PDRstUtils.IsAutocalcEnabled(charCode));
                }

            if (res > 0)
            {
                // Attaches the new document to the root of its linked chain when one is found.
                long idparent = ZvitInterface.ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { res }, Globals.MainAndChildOrgCodes, 15000);
                if (idparent > 0)
                    ZvitInterface.ObjHelper.GetReps.SetIdParentByCardCode(res, idparent);
                OpenDocView(res, false, true, charCode, RTFDoc.RTFDocRoute.PartnerDocRoute, Globals.CurrentFirmResolved);
                _DelayUpdating = true;
            }
        }

        /// <summary>
        /// Follows the same flow as addactatinvoice_Execute, but resolves the linked char code for
        /// the DoklPrVN type.
        /// </summary>
        private void addvnoninvoice_Execute(ToolBase tool)
        {
            RTFDoc.RTFDocLinks tmpl = new RTFDoc.RTFDocLinks();

            var docInfo = GetDocInfoList();
            long res = -1;

            string charCode = null;
            string fldCharCode = null;
            string curCharCode = null;

            foreach (PDRstUtils.DocInfo doc in docInfo)
                if (doc.SDocType == (int)SDoc.DoklPr)
                {
                    if (curCharCode != doc.CharCode)
                    {
                        // The lookup is repeated only when the source char code changes, and a
                        // null result ends the command before later sources are processed.
                        string[] linkedDoc = GetLinkedDocCharCode(doc.CharCode, SDoc.DoklPrVN);

                        if (linkedDoc == null)
                            return;

                        charCode = linkedDoc[0];
                        fldCharCode = linkedDoc[1];
                        curCharCode = doc.CharCode;
                    }

                    // Each creation replaces res, so only the last created document is parented
                    // and opened after the loop.
                    res = tmpl.CreateRtfDocOnRtfDoc(doc.CardCode, _InitUser, charCode, fldCharCode, PDRstUtils.IsAutocalcEnabled(charCode));
                }

            if (res > 0)
            {
                long idparent = ZvitInterface.ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { res }, Globals.MainAndChildOrgCodes, 15000);
                if (idparent > 0)
                    ZvitInterface.ObjHelper.GetReps.SetIdParentByCardCode(res, idparent);
                OpenDocView(res, false, true, charCode, RTFDoc.RTFDocRoute.PartnerDocRoute, Globals.CurrentFirmResolved);
                _DelayUpdating = true;
            }
        }

        /// <summary>
        /// Creates an invoice document on each selected DoklPr document, using the VN option
        /// combined with the current firm's legal or natural person flag.
        /// </summary>
        private void addnnoninvoice_Execute(ToolBase tool)
        {
            RTFDoc.NaklOpt options = RTFDoc.NaklOpt.VN;
            options |= Globals.IsCurrFirmJur ? RTFDoc.NaklOpt.Jur : RTFDoc.NaklOpt.Phys;

            // The command is refused with an access error before anything is created when the
            // template for these options is read-only for the user.
            if (ZvitInterface.ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, options))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            RTFDoc.RTFDocLinks tmpl = new RTFDoc.RTFDocLinks();

            var docInfo = GetDocInfoList();
            long res = -1;

            foreach (PDRstUtils.DocInfo doc in docInfo)
                if (doc.SDocType == (int)SDoc.DoklPr)
                {
                    // No linked char code lookup is done here; the firm's legal-person flag and
                    // EDRPOU go to CreateNaklOnRtfDoc directly.
                    res = tmpl.CreateNaklOnRtfDoc(doc.CardCode, _InitUser, Globals.IsCurrFirmJur, Globals.CurrentFirmEDRPOU,
                        PDRstUtils.IsAutocalcEnabled(null, false));
                }

            if (res > 0)
            {
                long idparent = ZvitInterface.ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { res }, Globals.MainAndChildOrgCodes, 15000);
                if (idparent > 0)
                    ZvitInterface.ObjHelper.GetReps.SetIdParentByCardCode(res, idparent);
                // A fixed char code is passed for opening, and the second argument is true where
                // the other commands pass false.
                OpenDocView(res, true, true, "J1201008", RTFDoc.RTFDocRoute.PartnerDocRoute, Globals.CurrentFirmResolved);
                _DelayUpdating = true;
            }
        }

        /// <summary>
        /// Creates an act-difference document for each selected DoklPrVN document. Each successful
        /// result is parented and opened inside the loop, so several sources open several views.
        /// </summary>
        private void addActDif_Execute(ToolBase tool)
        {
            RTFDoc.RTFDocLinks tmpl = new RTFDoc.RTFDocLinks();

            var docInfo = GetDocInfoList();
            long res = -1;
            string charCode = null;
            string fldCharCode = null;
            string curCharCode = null;

            foreach (PDRstUtils.DocInfo doc in docInfo)
                if (doc.SDocType == (int)SDoc.DoklPrVN)
                {
                    if (curCharCode != doc.CharCode)
                    {
                        string[] linkedDoc = GetLinkedDocCharCode(doc.CharCode, SDoc.DoklPrActDif);

                        // A failed lookup stops further creations, but documents already created
                        // and opened remain.
                        if (linkedDoc == null)
                            return;

                        charCode = linkedDoc[0];
                        fldCharCode = linkedDoc[1];
                        curCharCode = doc.CharCode;
                    }

                    res = tmpl.CreateRtfDocOnRtfDoc(doc.CardCode, _InitUser, charCode, fldCharCode, PDRstUtils.IsAutocalcEnabled(charCode));

                    if (res > 0)
                    {
                        long idparent = ZvitInterface.ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { res }, Globals.MainAndChildOrgCodes, 15000);
                        if (idparent > 0)
                            ZvitInterface.ObjHelper.GetReps.SetIdParentByCardCode(res, idparent);
                        OpenDocView(res, false, true, charCode, RTFDoc.RTFDocRoute.PartnerDocRoute, Globals.CurrentFirmResolved);
                        _DelayUpdating = true;
                    }
                }
        }

        /// <summary>
        /// Lets the user pick one or more child templates from the field-transfer settings for the
        /// selection's common char code and owner. It then creates a document from every selected
        /// document for every picked template.
        /// </summary>
        private void addpruserset_Execute(ToolBase tool)
        {
            RTFDoc.RTFDocLinks tmpl = new RTFDoc.RTFDocLinks();
            var docInfo = GetDocInfoList();

            if (docInfo.Count == 0)
                return;


            long res;
            bool tgr = false;
            string selectedCharCode = null;
            string selectedOwnEdrpou = null;
            string curCharCode = null;
            string curOwnEDRPOU = null;

            // All selected documents must share char code and owner EDRPOU. A document with an
            // empty char code leaves the reference unset, so the next document becomes the
            // reference.
            foreach (PDRstUtils.DocInfo doc in docInfo)
            {
                if (string.IsNullOrEmpty(curCharCode))
                {
                    curCharCode = doc.CharCode;
                    curOwnEDRPOU = doc.OwnerEDRPOU;
                }
                else if (curCharCode != doc.CharCode || curOwnEDRPOU != doc.OwnerEDRPOU)
                {
                    MsgBox.Show("Оберіть документи одного чаркоду", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            // Access starts as all settings with TGR. It narrows to all without TGR when the
            // base-docs user setting is missing, and to the user's own without TGR when only the
            // subsystem right is missing.
            var access = RTFDoc.PrimaryDocsSettings.AllWithTGR;

            if (!IsUserAccessible(SettingsType.RorhBasisDocs))
            {
                access = RTFDoc.PrimaryDocsSettings.AllWithoutTGR;
            }
            else if (!SubSystemAccess.IsAccess(SubSystems.SubSysDFDocs, SettingsType.RorhBasisDocs, false))
            {
                access = RTFDoc.PrimaryDocsSettings.MyWithoutTGR;
            }

            var fldTransfSett = ObjHelper.GetRTFTmpl.GetFldTransferSettinsgChildsEx(curCharCode, curOwnEDRPOU, access);

            // Rows with null CHILDNAME are dropped. CopyToDataTable throws on an empty sequence,
            // so an empty result instead clears the rows and falls through to the no-settings
            // message.
            var filteredFldTransfSett = fldTransfSett?.AsEnumerable().Where(x => !x.IsNull("CHILDNAME"));
            if (filteredFldTransfSett != null && filteredFldTransfSett.Any())
                fldTransfSett = filteredFldTransfSett.CopyToDataTable();
            else
                fldTransfSett?.Rows.Clear();

            if (fldTransfSett == null || fldTransfSett.Rows.Count == 0)
            {
                MsgBox.Show("Відсутні налаштування", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // The hidden columns stay in the table because values are read from the returned
            // records; CHILDTGR, for example, is read below.
            fldTransfSett.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
            fldTransfSett.Columns["MAINCHARCODE"].ExtendedProperties.Add("invisible", 1);
            fldTransfSett.Columns["MAINOWNEDRPOU"].ExtendedProperties.Add("invisible", 1);
            fldTransfSett.Columns["MAINTGR"].ExtendedProperties.Add("invisible", 1);
            fldTransfSett.Columns["CHILDOWNEDRPOU"].ExtendedProperties.Add("invisible", 1);
            fldTransfSett.Columns["CHILDTGR"].ExtendedProperties.Add("invisible", 1);

            fldTransfSett.Columns["CHILDCHARCODE"].Caption = "Код";
            fldTransfSett.Columns["CHILDNAME"].Caption = "Назва";
            fldTransfSett.Columns["CHILDMODDATE"].Caption = "Дата модифікації";
            fldTransfSett.Columns["CHILDTYPE"].Caption = "Тип";

            fldTransfSett.ExtendedProperties.Add("dtreadonly", true);
            fldTransfSett.ExtendedProperties.Add("norecmessage", "Не вибраний жоден чаркод");

            // The two listed columns are passed to the picker with the table; a null or empty
            // result creates nothing.
            var recs = FormZvitSpr.GetRecords(fldTransfSett, new List<string>() { "CHILDCHARCODE", "CHILDOWNEDRPOU" }, string.Empty);

            if (recs != null && recs.Count > 0)
                foreach (var rc in recs)
                {
                    selectedCharCode = rc["CHILDCHARCODE"].ToString();
                    selectedOwnEdrpou = rc["CHILDOWNEDRPOU"].ToString();
                    // CHILDTGR equal to 1 selects the TGR variant for creation.
                    tgr = Convert.ToInt32(rc["CHILDTGR"]) == 1;

                    for (int i = 0; i < docInfo.Count; i++)
                    {
                        // Creations multiply: two selected documents and two picked templates give
                        // four calls.
                        res = tmpl.CreateRtfDocOnRtfDoc(docInfo[i].CardCode, _InitUser, tgr, selectedCharCode, selectedOwnEdrpou, PDRstUtils.IsAutocalcEnabled(selectedCharCode));

                        if (res > 0)
                        {
                            long idparent = ZvitInterface.ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { res }, Globals.MainAndChildOrgCodes, 15000);

                            if (idparent > 0)
                                ZvitInterface.ObjHelper.GetReps.SetIdParentByCardCode(res, idparent);

                            // For each picked template, only the document created from the first
                            // selected source is opened.
                            if (i == 0)
                                DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(res, false), GetSubSystem());

                            _DelayUpdating = true;
                        }
                    }
                }
        }
    }
}
