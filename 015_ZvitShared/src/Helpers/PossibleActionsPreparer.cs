/*
 * Builds the two text blocks shown for a document in its action tab. One is a state caption and
 * the other a list of offered actions, both assembled from DocEditAction.DOT and BR markers. As a
 * side effect it enables, disables or hides menu items through RTFDocMenusShared. FillTabAction
 * picks a path by FormCode: FormCode 0 goes through FillTabActionRTF to UpdateMenuStatus or
 * UpdatePctMenuStatus; forms matched by isGnauKvtDoc or IsGnauRiskAnswerDoc use
 * DocPropsHelperCom.SetDefaultActionLabels; all other forms go through FillNaklTabAction to
 * FillNaklTabActionIn or FillNaklTabActionOut, chosen by route. The paths hand the caption first
 * and the actions second to the ActionTextReceiveDelegate. Statuses, signers and rights are read
 * from ObjHelper repositories on every call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using MELVILIA.Config;
using MELVILIA.Document;

using ZvitData;
using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Rst;

using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;

using ZvitShared.Mechanics;
using ZvitShared.Resource;

namespace ZvitShared.Helpers
{
    /// <summary>
    /// Static helper with no instance state. The lookup lists below are read but never changed by
    /// this code. Methods change shared UI state through RTFDocMenusShared calls on the given
    /// context. When the same menu name appears in several enable, disable or hide calls inside one
    /// method, the last call decides the final state, so moving a call changes the result.
    /// </summary>
    public static class PossibleActionsPreparer
    {
        /// <summary>
        /// Default filters tried by SetSpecialActionIfNeeded after the filter the caller supplies.
        /// They run in array order, and the first one that returns true stops the chain. A filter
        /// added here only runs when the caller's filter and every earlier entry in this array
        /// returned false.
        /// </summary>
        private static IRTFDocOperFilter[] DEF_OP_FILTERS = new IRTFDocOperFilter[]
        {
            new DocOpFilterLetter()
        };

        /// <summary>
        /// Template CharCodes for which UpdateMenuStatus, at its very end, disables the "btSend"
        /// and "sendPrimary" menus and replaces the whole action text with DocEditAction.NDLimited.
        /// That check runs after all other action lines are assembled, so a code listed here
        /// overrides whatever the state switch offered, including the restore, trash, cancel and
        /// open lines.
        /// </summary>
        private static List<string> RTFCharcodeWithBlockedActions = new List<string>()
        {
            "PD010125"
        };

        /// <summary>
        /// Strings compared by exact equality with the value GetIPN returns for the document in
        /// FillNaklTabActionOut. When the value is one of these strings, the
        /// ActSuggestionToSendToPartner hint is left out of the NotSend and NotSentToCustomer
        /// texts. The other hints in those branches are unaffected. A value with extra spaces or a
        /// different length does not match.
        /// </summary>
        private static List<string> NonVATIpn = new List<string>()
        {
            "100000000000",
            "200000000000",
            "300000000000",
            "400000000000",
            "600000000000",
            "1000000000"
        };

        /// <summary>
        /// Client-side NaklStatus values that FillNaklTabActionOut treats as meaning the document
        /// already went to the partner. If the current client status is in this list, the partner
        /// hints in the NotSend and NotSentToCustomer RI branches are not added. The Gov-side hints
        /// in those branches are decided separately.
        /// </summary>
        private static List<ZvitInterface.NaklStatus> partnerSentStatuses = new List<ZvitInterface.NaklStatus>()
        {
            ZvitInterface.NaklStatus.SIAccepted,
            ZvitInterface.NaklStatus.SIReject,
            ZvitInterface.NaklStatus.DeliveredPartner,
            ZvitInterface.NaklStatus.SendPartner,
        };

        /// <summary>
        /// Gov-side NaklStatus values that count as the document already having been sent to the
        /// DPA. When the current Gov status is one of them, FillNaklTabActionOut skips the
        /// ActNeedSendToGov or ActNeedSendToGovExcise reminder in the NotSend and NotSentToCustomer
        /// branches.
        /// </summary>
        private static List<ZvitInterface.NaklStatus> DpaSentStatuses = new List<ZvitInterface.NaklStatus>()
        {
            ZvitInterface.NaklStatus.DPASent,
            ZvitInterface.NaklStatus.DPAReject,
            ZvitInterface.NaklStatus.DPAAccepted,
            ZvitInterface.NaklStatus.DeliveryDPA
        };

        /// <summary>
        /// Entry point that picks one of three builders by FormCode and forwards only what each
        /// builder uses. docOperFilter reaches the RTF path alone, while ERPAvailable and
        /// forOpenedDoc go to the Gnau and Nakl paths. The tests run in order, so a FormCode of 0
        /// goes to the RTF builder before the Gnau form tests are evaluated.
        /// </summary>
        public static void FillTabAction(Ctx context, ZDocumentImplData propDocData, RTFDocRoute route, IRTFDocOperFilter docOperFilter, bool ERPAvailable, bool forOpenedDoc, ActionTextReceiveDelegate receiveActionText)
        {
            if (propDocData.FormCode == 0)
            {
                FillTabActionRTF(context, propDocData, route, docOperFilter, receiveActionText);
            }
            else if (NaklFunction.isGnauKvtDoc(propDocData.FormCode) || NaklFunction.IsGnauRiskAnswerDoc(propDocData.FormCode))
            {
                string captInfo, infotext, goOperStates;
                // Gnau forms take their labels from DocPropsHelperCom with EnableOperations.None
                // and fixed flags. The trash flag here counts any non-zero INTRASH value, while
                // the other paths test INTRASH >= 1. The two callbacks near the end return true
                // for every request, so the helper gets no refusal from this caller. The null
                // passed last is the final optional argument.
                DocPropsHelperCom.SetDefaultActionLabels(context.FirmCode, propDocData.FCardCode, propDocData.FormCode, propDocData.FDocSendStt, propDocData.FStatus,
                    EnableOperations.None, true, false, false, false, false, !propDocData.FCardData.IsINTRASHNull() && propDocData.FCardData.INTRASH != 0, -1, 1, true, forOpenedDoc,
                    out captInfo, out infotext, out goOperStates, SubSystems.ZvitClient, context.IdUser, context.DemoMode, false, false, false, 
                    (ss, st, showMsg) => { return true; }, (ss) => { return true; }, null);
                // An empty operation-state string is replaced by a fixed placeholder word, so the
                // action side of the callback is not blank for these forms.
                if (string.IsNullOrEmpty(goOperStates)) goOperStates = "Відсутні";
                // The delegate is invoked with ?. on this branch only. FillTabActionRTF and
                // FillTabActionNakl call receiveActionText directly, so a null delegate is
                // tolerated here but not on the other two paths.
                receiveActionText?.Invoke(infotext, goOperStates);
            }
            else
            {
                // Every other non-zero FormCode that is not a Gnau form lands here. Note that the
                // callback moves after route in this call's argument order.
                FillTabActionNakl(context, propDocData, route, receiveActionText, ERPAvailable, forOpenedDoc);
            }
        }

        /// <summary>
        /// Thin adapter over FillNaklTabAction. labelState, the state text, is passed as the
        /// delegate's first argument and labelSrc, the action list, as the second. This matches the
        /// caption-then-actions order of FillTabActionRTF. FillNaklTabAction creates both builders
        /// before any early return, so the ToString calls here get strings even when it returns at
        /// once.
        /// </summary>
        public static void FillTabActionNakl(Ctx context, ZDocumentImplData propDocData, RTFDocRoute route, ActionTextReceiveDelegate receiveActionText, bool ERPAvailable, bool forOpenedDoc)
        {
            StringBuilder labelState;
            StringBuilder labelSrc;
            FillNaklTabAction(context, propDocData, route, ERPAvailable, forOpenedDoc, out labelSrc, out labelState);
            receiveActionText(labelState.ToString(), labelSrc.ToString());
        }

        /// <summary>
        /// Builds caption and actions for FormCode 0 documents in fixed steps. Blocked and archived
        /// documents return early. Otherwise the stored statuses are loaded, plus the sign queue
        /// for signing-related states. The template then chooses between UpdatePctMenuStatus and
        /// UpdateMenuStatus. Finally SetSpecialActionIfNeeded may override both strings before the
        /// callback receives them.
        /// </summary>
        public static void FillTabActionRTF(Ctx context, ZDocumentImplData propDocData, RTFDocRoute route, IRTFDocOperFilter docOperFilter, ActionTextReceiveDelegate receiveActionText)
        {
            // A document locked by another user gets a fixed caption and an empty action list, and
            // no menu state is touched. This test comes before the archive test, so a locked
            // archived document shows the lock message rather than the archive caption.
            if (propDocData.IsBlocked)
            {
                receiveActionText("Документ редагується іншим користувачем", string.Empty);
                return;
            }

            string actionCaption = string.Empty;
            string actionText = string.Empty;
            // An archived document takes its caption from the archive label and identifier and
            // gets NDLimited as its actions. Returning here skips the status lookups, the menu
            // updates and the special filters.
            if (propDocData.IsArchivedDoc)
            {
                SetArchivesActionIfNeeded(propDocData.FCardCode, ref actionText, ref actionCaption);
                receiveActionText(actionCaption, actionText);
                return;
            }

            int sendStatus;
            int docStatus;
            // Statuses are read from the repository by card code, not from propDocData.FDocSendStt
            // or FStatus. The caption and menus therefore follow the stored values rather than the
            // copies held in the document data.
            ObjHelper.GetReps.GetDocStatuses(propDocData.FCardCode, out sendStatus, out docStatus);
            var docSendStt = (DocSendStt)sendStatus;
            var status = (DocStatus)docStatus;
            // A null INTRASH counts as not deleted, and a value of 1 or more marks the document as
            // in the trash. UpdateMenuStatus then replaces the collected actions with the restore
            // action and withholds Cancel and Open.
            bool deleted = (!propDocData.FCardData.IsINTRASHNull() && propDocData.FCardData.INTRASH >= 1);

            IList<SignInfo> signQueue = null;
            // The sign queue is fetched only for the states listed here and stays null for all
            // others. GetNextSign returns NotChecked for a null queue, and the queue checks in
            // UpdateMenuStatus test for null, so a missing queue behaves like an empty one.
            // Outgoing documents read the Client signer side; every other route reads the Donor
            // side.
            switch (docSendStt)
            {
                case DocSendStt.SendIsNotSigned:
                case DocSendStt.ForManagerSign:
                case DocSendStt.ForBuhSign:
                case DocSendStt.NadForDirSign:
                case DocSendStt.PosForStampSign:
                case DocSendStt.SendIsNotPoss:
                case DocSendStt.ExtraANN:
                case DocSendStt.ExtraAn:
                case DocSendStt.ExtraPos:
                case DocSendStt.ExtraPoz:
                case DocSendStt.ExtraPoznanie:
                case DocSendStt.EditDeclineMakeSign:
                case DocSendStt.EditDeclineAllSign:
                case DocSendStt.SentPacket:
                case DocSendStt.NewOut:
                    {
                        signQueue = ObjHelper.GetReps.GetDocSignInfoQueue(propDocData.FCardCode, context.FirmCode, route == RTFDocRoute.Outcome ? RTFDocumentSignersSide.Client : RTFDocumentSignersSide.Donor);
                        break;
                    }
            }

            bool isSevovv = false;
            string charCode = null;
            // The template is used only if it is a ZRTFTemplateImplData with a loaded TmplDS and
            // at least one RDCARD row. Otherwise isSevovv stays false and charCode stays null. The
            // document then takes the UpdateMenuStatus path, and the read-only-template argument
            // becomes false without CheckIsTemplateReadOnly being called.
            if (propDocData.FTmpl is ZRTFTemplateImplData && ((ZRTFTemplateImplData)propDocData.FTmpl).TmplDS != null && ((ZRTFTemplateImplData)propDocData.FTmpl).TmplDS.RDCARD.Count > 0)
            {
                ZRTFTemplateImplData tmpl = propDocData.FTmpl as ZRTFTemplateImplData;
                // Here isSevovv means PARTCODE equals 1 on the first card row, and a null PARTCODE
                // leaves it false. UpdateMenuStatus computes its own isSevovv from CharCode
                // "SEVOVV", so the two flags use different tests despite the shared name. Changing
                // one does not change the other.
                if (!tmpl.TmplDS.RDCARD[0].IsPARTCODENull())
                    isSevovv = ((ZRTFTemplateImplData)propDocData.FTmpl).TmplDS.RDCARD[0].PARTCODE == 1;
                // CHARCODE is read through the untyped indexer and ToString, so a DBNull value
                // becomes an empty string rather than null. As a result, charCode is non-null
                // whenever the template test above passed.
                charCode = tmpl.TmplDS.RDCARD[0]["CHARCODE"].ToString();
            }

            if (isSevovv)
            {
                // PARTCODE 1 documents use the Pct builder. It receives neither the
                // read-only-template flag nor propDocData, and it ignores the sign number from
                // storage. SetSpecialActionIfNeeded still runs afterwards for these documents.
                UpdatePctMenuStatus(context, docSendStt, status, signQueue,
                    route, ref actionCaption, ref actionText, true, deleted);
            }
            else
            {
                // The Extra* states name no signer role of their own. Before UpdateMenuStatus
                // picks menus and captions, they are turned into the concrete signing state of the
                // next signer. These five states are in the fetch list above, so signQueue was
                // requested for them.
                if (
                    docSendStt == DocSendStt.ExtraANN
                    || docSendStt == DocSendStt.ExtraAn
                    || docSendStt == DocSendStt.ExtraPos
                    || docSendStt == DocSendStt.ExtraPoz
                    || docSendStt == DocSendStt.ExtraPoznanie
                   )
                {
                    if (propDocData != null)
                    {
                        int stt;
                        int otherStt;
                        // Only otherStt is used from this call. It is read as the index of the
                        // next signer in signQueue, and -1 is handled separately below.
                        ObjHelper.GetReps.GetDocSendSttAndSignNum(propDocData.FCardCode, out stt, out otherStt);
                        DocSignState doState = DocSignState.Accountant;
                        // When every signer in the queue has signed, the last signer's role is
                        // used; the default role applies when the index is -1 or the queue is empty.
                        if (otherStt >= signQueue.Count)
                        {
                            if (signQueue.Count > 0)
                                doState = signQueue[signQueue.Count - 1].SignState;
                        }
                        else
                        {
                            if (otherStt != -1)
                                doState = signQueue[otherStt].SignState;
                        }
                        // Worked example with a queue [Buh, Director]: otherStt 0 gives ForBuhSign
                        // and 1 gives NadForDirSign. otherStt 2 is past the end, so the last role
                        // is reused and the result is again NadForDirSign. otherStt -1 gives
                        // NewOut whatever the queue holds. A role not mapped here, such as Other
                        // or Reader, leaves docSendStt at its Extra* value.
                        if (otherStt == -1)
                            docSendStt = DocSendStt.NewOut;
                        else if (doState == DocSignState.Buh)
                            docSendStt = DocSendStt.ForBuhSign;
                        else if (doState == DocSignState.Director)
                            docSendStt = DocSendStt.NadForDirSign;
                        else if (doState == DocSignState.Employee)
                            docSendStt = DocSendStt.ForManagerSign;
                        else if (doState == DocSignState.Stamp)
                            docSendStt = DocSendStt.PosForStampSign;
                    }
                }

                // The template counts as read-only when CheckIsTemplateReadOnly reports so for
                // this user and CharCode with NaklOpt.None. disableSendPartner is passed as false,
                // so this caller never withdraws the edit right on its own.
                UpdateMenuStatus(context, docSendStt, status, signQueue,
                    route, ref actionCaption, ref actionText, true, deleted,
                    charCode != null && ObjHelper.GetRTFs.CheckIsTemplateReadOnly(context.IdUser, charCode, NaklOpt.None), false, propDocData);
            }

            // Special filters run last and can overwrite the caption and actions built above, on
            // both the Pct and the general path. For a template that is not a ZRTFTemplateImplData
            // the call returns without changing anything.
            SetSpecialActionIfNeeded(propDocData, docSendStt, status, docOperFilter, ref actionText, ref actionCaption);
            receiveActionText(actionCaption, actionText);
        }

        /// <summary>
        /// Central RTF builder. It first derives the access flags. A switch on docSendStt then sets
        /// menu states, collects action lines in tmpButtonNote and starts the caption in
        /// tmpCaption. Later sections append signer and RI hints, print-request status, the Cancel
        /// action and an approval-set notice. An exception inside the main switch or the archive
        /// and trash block is caught, and the method continues with whatever was collected.
        /// </summary>
        public static void UpdateMenuStatus(Ctx context, DocSendStt docSendStt, DocStatus docStatus, IList<SignInfo> signQueueList,
            RTFDocRoute route, ref string actionCaption, ref string actionText, bool showOpenAction, bool inTrash, Boolean isReadOnlyTmpl, bool disableSendPartner, ZDocumentImplData propDocData)
        {
            // FTmpl must be a ZRTFTemplateImplData, because the result of the as-cast is
            // dereferenced at once. This isSevovv compares CharCode with "SEVOVV". It hides sign
            // links, revision editing, resend, revoke and archive offers further down, and
            // switches accept and discuss to their Sev wordings.
            bool isSevovv = (propDocData.FTmpl as ZRTFTemplateImplData).CharCode == "SEVOVV";
            SEVOVV_PurpType sEVOVV_PurpType;
            // The purpose type is looked up only for "SEVOVV" templates and is Unknown for all
            // others. It later decides whether CreateAnswerSev is offered for SentPacket
            // documents, and whether copying is disabled at the very end.
            if (isSevovv)
                sEVOVV_PurpType = MELVILIAEnvironment.GetObject<ISevOvv>().GetPurpTypeByCardCode(propDocData.FCardCode);
            else
                sEVOVV_PurpType = SEVOVV_PurpType.Unknown;
            // template can be null, and the checks below test for that. The form
            // template?.HasMultiSides != true treats a null template as not multi-sided, so resend
            // and revoke stay possible when no template is found.
            var template = propDocData.GetRTFTemplate(context.IdUser);
            StringBuilder tmpCaption = new StringBuilder();
            StringBuilder tmpButtonNote = new StringBuilder();
            // This queue is always read from the Client side, whatever the route, and feeds the
            // pending-signer list in the Tip region. The signQueueList parameter, which can hold
            // the Donor side, is what GetNextSign uses inside the switch.
            SignInfo[] infoSignList = ObjHelper.GetReps.GetDocSignInfoQueue(propDocData.FCardCode, context.FirmCode, RTFDocumentSignersSide.Client);

            var subsAccount = SubSystems.ZvitClient;
            bool accessEdit;
            bool accessChange;
            bool accessDelete;
            bool otAccess;
            bool accessRta;
            // isDocApproved is true when FLAGS is present and has the bit with value 524288 set.
            // It suppresses the EditRevisionAction offers in the SendedED, SentPacket and outgoing
            // Returned branches.
            bool isDocApproved = !propDocData.FCardData.IsFLAGSNull() && (propDocData.FCardData.FLAGS & 524288) != 0;
            // signNum is used as the position of the next signer. GetNextSign indexes the queue
            // with it, and the Tip loop starts listing pending signers from it. At the end of the
            // queue it makes GetNextSign return NotChecked.
            int signNum = ObjHelper.GetReps.GetSignNum(propDocData.FCardCode);
            // A read-only template clears the edit, change and delete rights together. otAccess is
            // worked out separately below and ignores the template. accessRta also becomes false
            // for a read-only template.
            if (!isReadOnlyTmpl)
            {
                // Demo mode grants the edit right even without the Edition setting.
                accessEdit = (context.DemoMode || SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.Edition));
                if (route == RTFDocRoute.Outcome)
                    accessChange = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.EditionChangeOutDoc);
                else
                    accessChange = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.EditionChangeDoc);

                accessDelete = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.DeleteDocument);
            }
            else
            {
                accessEdit = accessChange = accessDelete = false;
            }

            // otAccess reads the same settings as accessChange but ignores the read-only template.
            // A read-only document can therefore still show the Open line and the revision entry
            // of the outgoing Returned branch, which tests otAccess and not accessEdit.
            if (route == RTFDocRoute.Outcome)
                otAccess = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.EditionChangeOutDoc);
            else
                otAccess = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.EditionChangeDoc);
            // Without the right to open for changes, showOpenAction is forced to false. This drops
            // the Open line when actionText is assembled and lets the read-only-form check further
            // down hide the file menus.
            if (!otAccess)
                showOpenAction = false;

            // accessRta follows the CreateLetter setting and is false for read-only templates. It
            // offers EditAction in the signing states and enables edit and copy for outgoing
            // returned documents when online.
            accessRta = !isReadOnlyTmpl && SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.CreateLetter);

            // disableSendPartner withdraws only the edit right, applied after all the other flags.
            // Change, delete, open and accessRta keep their values.
            if (disableSendPartner)
                accessEdit = false;

            try
            {
                var hrefAdded = false;
                // The caption starts with a DOT marker before any status text. A state with no
                // caption text therefore ends up with just that marker plus any hints added later.
                tmpCaption.Append(DocEditAction.DOT);
                SignInfo nextSign;
                switch (docSendStt)
                {
                    // Unsent documents: btSign and btSend are enabled, while btAccept, btReject,
                    // btEdit and btSendAgain are disabled. The lines offered depend on the edit
                    // and change rights and on whether the template demands a check before
                    // signing.
                    case DocSendStt.NewOut:
                    case DocSendStt.NewIn:
                        nextSign = GetNextSign(docSendStt, signQueueList, signNum);
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_2", "RtfOp_7", "btDiscuss", "RtfOp_5", "btAccept", "RtfOp_6", "btEdit", "btReject", "btSendAgain");
                        RTFDocMenusShared.EnableMenu(context, "copy", "RtfOp_1", "RtfOp_3", "RtfOp_4", "btSign", "btSend");
                        // needsCheck is computed only when the change right is present and a
                        // template exists. It is true for bank-document charcodes, templates with
                        // a check script, and templates with signer-checker fields when a checker
                        // object exists. It is also true for incoming documents whose template has
                        // partner signer-checker fields.
                        bool needsCheck = false;
                        bool approveAdded = false;
                        if (accessChange)
                        {
                            if (propDocData != null)
                            {
                                var signerChecker = CtxDetached.GetMainOrgInstance(context).RTFSignerChecker;
                                if (template != null)
                                {
                                    needsCheck = NaklFunction.IsBankDoc(template.Charcode)
                                        || template.HasCheckScript
                                        || (signerChecker != null && template.SignChekerFields.Count > 0)
                                        || (route == RTFDocRoute.Income && template.PartnerSignChekerFields.Count > 0);
                                }
                            }
                            // A check requirement puts DocCheck first and holds back signing until
                            // the status allows it, as the two blocks below show.
                            if (needsCheck)
                            {
                                tmpButtonNote.Append(DocEditAction.DOT);
                                tmpButtonNote.Append(DocEditAction.DocCheck);
                                tmpButtonNote.Append(DocEditAction.BR);
                            }
                        }
                        if (accessEdit)
                        {
                            // First block: ForSign, or Approve for a ControllerIncToSign signer,
                            // appears when no check is needed or the status is Errorneous or
                            // Occorded. Worked example with needsCheck true: status New shows only
                            // DocCheck; Errorneous adds ForSign; Occorded adds ForSign here and
                            // Sign plus Send in the second block.
                            if (!needsCheck || docStatus == DocStatus.Errorneous || docStatus == DocStatus.Occorded)
                            {
                                if (nextSign.SignState == DocSignState.ControllerIncToSign)
                                {
                                    // approveAdded keeps Approve from being listed twice. Both
                                    // blocks would add it for a ControllerIncToSign signer;
                                    // whenever the second block runs the first has run too, so the
                                    // second one skips it.
                                    if (!approveAdded)
                                    {
                                        tmpButtonNote.Append(DocEditAction.DOT);
                                        tmpButtonNote.Append(DocResource.ApproveAction);
                                        tmpButtonNote.Append(DocEditAction.BR);
                                    }
                                    approveAdded = true;
                                }
                                else
                                {
                                    tmpButtonNote.Append(DocEditAction.DOT);
                                    tmpButtonNote.Append(DocResource.ForSignAction);
                                    tmpButtonNote.Append(DocEditAction.BR);
                                }

                                // hrefAdded keeps the sign-link line to a single occurrence across
                                // all branches and blocks in one call. The link also needs
                                // SignHRefEnabled, a template and a template that is not "SEVOVV".
                                // A ControllerIncToSign signer gets the response-link wording
                                // instead.
                                if (context.SignHRefEnabled && !hrefAdded && template != null && !isSevovv)
                                {
                                    hrefAdded = true;
                                    tmpButtonNote.Append(DocEditAction.DOT);
                                    if (nextSign.SignState == DocSignState.ControllerIncToSign)
                                    {
                                        tmpButtonNote.Append(DocResource.RespHrefAction);
                                    }
                                    else
                                    {
                                        tmpButtonNote.Append(DocResource.SignHrefAction);
                                    }
                                    tmpButtonNote.Append(DocEditAction.BR);
                                }
                            }

                            // Second block: Sign and Send need either no check requirement or the
                            // checked status Occorded. An Errorneous document can be prepared for
                            // signing here but is offered neither signing nor sending.
                            if (!needsCheck || docStatus == DocStatus.Occorded)
                            {
                                if (nextSign.SignState == DocSignState.ControllerIncToSign)
                                {
                                    if (!approveAdded)
                                    {
                                        tmpButtonNote.Append(DocEditAction.DOT);
                                        tmpButtonNote.Append(DocResource.ApproveAction);
                                        tmpButtonNote.Append(DocEditAction.BR);
                                    }
                                    approveAdded = true;
                                }
                                else
                                {
                                    tmpButtonNote.Append(DocEditAction.DOT);
                                    tmpButtonNote.Append(DocResource.SignAction);
                                    tmpButtonNote.Append(DocEditAction.BR);
                                }

                                if (context.SignHRefEnabled && !hrefAdded && template != null && !isSevovv && nextSign.SignState != DocSignState.ControllerIncToSign)
                                {
                                    hrefAdded = true;
                                    tmpButtonNote.Append(DocEditAction.DOT);
                                    tmpButtonNote.Append(DocResource.SignHrefAction);
                                    tmpButtonNote.Append(DocEditAction.BR);
                                }
                                tmpButtonNote.Append(DocEditAction.DOT);
                                tmpButtonNote.Append(DocResource.SendAction);
                                tmpButtonNote.Append(DocEditAction.BR);
                            }
                        }
                        // The caption for unsent documents comes from docStatus. New and Reading
                        // share one title, and any status not listed leaves only the leading DOT
                        // marker.
                        switch (docStatus)
                        {
                            case DocStatus.New:
                            case DocStatus.Reading:
                                tmpCaption.Append(DocResource.TitleNew);
                                break;
                            case DocStatus.Imported:
                                tmpCaption.Append(DocResource.TitleImported);
                                break;
                            case DocStatus.Occorded:
                                tmpCaption.Append(DocResource.TitleChecked);
                                break;
                            case DocStatus.Errorneous:
                                tmpCaption.Append(DocEditAction.TitleError);
                                break;
                        }
                        break;
                    // Documents waiting for a signature, or in a signing round, or in a
                    // declined-edit state. btEdit and the sign and send buttons are enabled here
                    // before the checks below may disable some of them again.
                    case DocSendStt.ForBuhSign:
                    case DocSendStt.NadForDirSign:
                    case DocSendStt.PosForStampSign:
                    case DocSendStt.SendIsNotSigned:
                    case DocSendStt.ForManagerSign:
                    case DocSendStt.ExtraPoz:
                    case DocSendStt.ExtraPoznanie:
                    case DocSendStt.ExtraAn:
                    case DocSendStt.ExtraPos:
                    case DocSendStt.ExtraANN:
                    case DocSendStt.SentRepsToSignPrnQuery:
                    case DocSendStt.SendIsNotPoss:
                    case DocSendStt.EditDeclineMakeSign:
                    case DocSendStt.EditDeclineAllSign:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_6", "RtfOp_5", "btAccept", "btReject", "RtfOp_7", "btDiscuss", "btSendAgain");
                        RTFDocMenusShared.EnableMenu(context, "edit", "copy", "RtfOp_2", "RtfOp_3", "RtfOp_4", "btSign", "btSend", "btEdit");

                        // The next signer is found from signNum. For SendIsNotSigned with a
                        // non-empty queue, GetNextSign returns the first queue entry instead,
                        // whatever signNum says.
                        nextSign = GetNextSign(docSendStt, signQueueList, signNum);

                        // Sign or respond is offered when there is a real next signer, a non-empty
                        // queue and the edit right. Reader and ControllerIncToSign signers get the
                        // response wording and links. In every other case the sign menus RtfOp_3
                        // and btSign are disabled instead.
                        if (nextSign.SignState != DocSignState.NotChecked && signQueueList != null && signQueueList.Count > 0
                            && accessEdit)
                        {
                            tmpButtonNote.Append(DocEditAction.DOT);
                            if (nextSign.SignState == DocSignState.Reader || nextSign.SignState == DocSignState.ControllerIncToSign)
                            {
                                tmpButtonNote.Append(DocResource.RespAction);
                            }
                            else
                            {
                                tmpButtonNote.Append(DocResource.SignAction);
                            }
                            tmpButtonNote.Append(DocEditAction.BR);

                            if (context.SignHRefEnabled && !hrefAdded && !isSevovv)
                            {
                                hrefAdded = true;
                                tmpButtonNote.Append(DocEditAction.DOT);
                                if (nextSign.SignState == DocSignState.Reader || nextSign.SignState == DocSignState.ControllerIncToSign)
                                {
                                    tmpButtonNote.Append(DocResource.RespHrefAction);
                                }
                                else
                                {
                                    tmpButtonNote.Append(DocResource.SignHrefAction);
                                }
                                tmpButtonNote.Append(DocEditAction.BR);
                            }
                        }
                        else
                        {
                            RTFDocMenusShared.DisableMenu(context, "RtfOp_3", "btSign");
                        }

                        // In OneDatabase interop mode, a template whose Charcode is "16" has
                        // btSign, btSend and btEdit disabled. This call comes after the enable
                        // calls above, so it wins.
                        if (ObjHelper.GetGlobalConfig.InteropMode == PrgInteropMode.OneDatabase && template != null && template.Charcode == "16")
                        {
                            RTFDocMenusShared.DisableMenu(context, "btSign", "btSend", "btEdit");
                        }

                        // SentRepsToSignPrnQuery adds its own sign or respond line without testing
                        // accessEdit, and its link without testing "SEVOVV". The shared hrefAdded
                        // flag still stops a second link when one was added above.
                        if (docSendStt == DocSendStt.SentRepsToSignPrnQuery)
                        {
                            tmpButtonNote.Append(DocEditAction.DOT);
                            if (nextSign.SignState == DocSignState.Reader || nextSign.SignState == DocSignState.ControllerIncToSign)
                            {
                                tmpButtonNote.Append(DocResource.RespAction);
                            }
                            else
                            {
                                tmpButtonNote.Append(DocResource.SignAction);
                            }
                            tmpButtonNote.Append(DocEditAction.BR);

                            if (context.SignHRefEnabled && !hrefAdded)
                            {
                                hrefAdded = true;
                                tmpButtonNote.Append(DocEditAction.DOT);
                                if (nextSign.SignState == DocSignState.Reader || nextSign.SignState == DocSignState.ControllerIncToSign)
                                {
                                    tmpButtonNote.Append(DocResource.RespHrefAction);
                                }
                                else
                                {
                                    tmpButtonNote.Append(DocResource.SignHrefAction);
                                }
                                tmpButtonNote.Append(DocEditAction.BR);
                            }
                        }

                        // Send is listed for this group whenever the edit right is present,
                        // independent of who signs next.
                        if (accessEdit)
                        {
                            tmpButtonNote.Append(DocEditAction.DOT);
                            tmpButtonNote.Append(DocResource.SendAction);
                            tmpButtonNote.Append(DocEditAction.BR);
                        }
                        // EditAction needs the CreateLetter right and a false result from
                        // SetToBeSignedByReference for this card. The call is made only when
                        // accessRta is true, because && stops evaluation early.
                        if (accessRta && !ObjHelper.GetReps.SetToBeSignedByReference(propDocData.FCardCode))
                        {
                            tmpButtonNote.Append(DocEditAction.DOT);
                            tmpButtonNote.Append(DocResource.EditAction);
                            tmpButtonNote.Append(DocEditAction.BR);
                        }

                        // Caption: the print-query state has its own text; otherwise the next
                        // signer's role picks it. A NotChecked result shows TitleSigned when the
                        // queue is non-empty and adds nothing when there is no queue.
                        if (docSendStt == DocSendStt.SentRepsToSignPrnQuery)
                        {
                            tmpCaption.Append(ZvitSharedResource.SignDocImported);
                        }
                        else
                        {
                            switch (nextSign.SignState)
                            {
                                case DocSignState.Employee:
                                    tmpCaption.Append(DocResource.TitleForEmplSign);
                                    break;
                                case DocSignState.Buh:
                                    tmpCaption.Append(DocResource.TitleForBuhSign);
                                    break;
                                case DocSignState.Director:
                                    tmpCaption.Append(DocResource.TitleForDirSign);
                                    break;
                                case DocSignState.Other:
                                    tmpCaption.Append(DocResource.TitleForAnybodyNotStampSign);
                                    break;
                                case DocSignState.Stamp:
                                    tmpCaption.Append(DocResource.TitleForStampSign);
                                    break;
                                case DocSignState.Reader:
                                case DocSignState.ControllerIncToSign:
                                    tmpCaption.Append(DocResource.TitleForResponse);
                                    break;
                                case DocSignState.NotChecked:
                                    if (signQueueList != null && signQueueList.Count != 0)
                                    {
                                        tmpCaption.Append(DocResource.TitleSigned);
                                    }
                                    break;
                            }
                        }
                        break;
                    // Approval was declined; the fixed caption is appended at the end of this
                    // branch. Outgoing documents get EditAction without any access check. Incoming
                    // ones may get EditRevisionAction and DiscussAction, depending on
                    // configuration, template and rights.
                    case DocSendStt.SendedED:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_6", "RtfOp_5", "btAccept", "btReject", "RtfOp_7", "btDiscuss", "btSendAgain");
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_2", "RtfOp_3", "RtfOp_4", "btSign", "btSend");
                        RTFDocMenusShared.EnableMenu(context, "edit", "copy", "btEdit");

                        if (route == RTFDocRoute.Outcome)
                        {
                            tmpButtonNote.Append(DocEditAction.DOT);
                            tmpButtonNote.Append(DocResource.EditAction);
                            tmpButtonNote.Append(DocEditAction.BR);
                        }
                        else
                        {
                            // Incoming revision editing needs a non-offline program and a template
                            // that neither forbids edition nor has several sides; that alone
                            // enables edit and copy. The EditRevisionAction line additionally
                            // needs the open and edit rights, an unapproved document and a
                            // non-"SEVOVV" template.
                            if (ObjHelper.GetGlobalConfig.PrgSubType != GlobalCfgPrgSubType.enOffline && template != null && !template.HasForbidEdition && !template.HasMultiSides)
                            {
                                RTFDocMenusShared.EnableMenu(context, "edit", "copy");
                                if (otAccess && accessEdit && !isDocApproved && !isSevovv)
                                {
                                    tmpButtonNote.Append(DocEditAction.DOT);
                                    tmpButtonNote.Append(DocResource.EditRevisionAction);
                                    tmpButtonNote.Append(DocEditAction.BR);
                                }
                            }
                            // DiscussAction needs the ManRefuseIncDoc right, plus either the edit
                            // right or demo mode.
                            if (accessEdit || context.DemoMode)
                            {
                                if (SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.ManRefuseIncDoc))
                                {
                                    tmpButtonNote.Append(DocEditAction.DOT);
                                    tmpButtonNote.Append(DocResource.DiscussAction);
                                    tmpButtonNote.Append(DocEditAction.BR);
                                }
                            }
                        }

                        tmpCaption.Append("Візування відхилено");
                        break;
                    // Sent and delivery states: the listed sign, send, accept, reject, edit and
                    // resend menus are disabled and copy is enabled. CheckRpl is offered when
                    // IsAccessReceiveAll allows it.
                    case DocSendStt.Sended:
                    case DocSendStt.Delivered:
                    case DocSendStt.Readed:
                    case DocSendStt.Modificated:
                    case DocSendStt.RejectedByGov:
                    case DocSendStt.DeliveredByPost:
                    case DocSendStt.SendOutDpa:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", 
                            "btSign", "btSend", "RtfOp_5", "btAccept", "btReject", "RtfOp_6", "RtfOp_7", "btDiscuss", 
                            "btEdit", "btSendAgain");
                        RTFDocMenusShared.EnableMenu(context, "copy");

                        if (SubSystemAccessShared.IsAccessReceiveAll(context))
                        {
                            tmpButtonNote.Append(DocEditAction.DOT);
                            tmpButtonNote.Append(DocEditAction.CheckRpl);
                            tmpButtonNote.Append(DocEditAction.BR);
                        }

                        switch (docSendStt)
                        {
                            case DocSendStt.Delivered:
                            case DocSendStt.Readed:
                            case DocSendStt.Modificated:
                            case DocSendStt.DeliveredByPost:
                                tmpCaption.Append(DocResource.TitleDelivered);
                                // Resend, meaning btSendAgain plus DocSendSent, needs a template
                                // that is neither "SEVOVV", read-only nor multi-sided, plus the
                                // edit right. A null template counts as not multi-sided here.
                                if (!isSevovv && !isReadOnlyTmpl && template?.HasMultiSides != true && accessEdit)
                                {
                                    RTFDocMenusShared.EnableMenu(context, "btSendAgain");

                                    tmpButtonNote.Append(DocEditAction.DOT);
                                    tmpButtonNote.Append(DocEditAction.DocSendSent);
                                    tmpButtonNote.Append(DocEditAction.BR);
                                }
                                break;
                            case DocSendStt.RejectedByGov:
                                tmpCaption.Append(DocResource.TitleReturned);
                                break;
                            case DocSendStt.Sended:
                            case DocSendStt.SendOutDpa:
                                tmpCaption.Append(DocResource.TitleSent);
                                // For Sended and SendOutDpa the DocSendUrl line is added without
                                // the edit right, while the resend line inside still needs it.
                                // Both are withheld for "SEVOVV" or read-only templates.
                                if (!isSevovv && !isReadOnlyTmpl)
                                {
                                    if (template?.HasMultiSides != true && accessEdit)
                                    {
                                        RTFDocMenusShared.EnableMenu(context, "btSendAgain");

                                        tmpButtonNote.Append(DocEditAction.DOT);
                                        tmpButtonNote.Append(DocEditAction.DocSendSent);
                                        tmpButtonNote.Append(DocEditAction.BR);
                                    }
                                    tmpButtonNote.Append(DocEditAction.DOT);
                                    tmpButtonNote.Append(DocEditAction.DocSendUrl);
                                    tmpButtonNote.Append(DocEditAction.BR);
                                }
                                break;
                        }

                        // Outgoing documents in this group can be revoked through LnkRevoke,
                        // unless the template is multi-sided, "SEVOVV" or read-only. A null
                        // template does not block it.
                        if (route == RTFDocRoute.Outcome)
                        {
                            if (template?.HasMultiSides != true && !isSevovv && !isReadOnlyTmpl)
                            {
                                tmpButtonNote.Append(DocEditAction.DOT);
                                tmpButtonNote.Append(RTFDocRes.LnkRevoke);
                                tmpButtonNote.Append(DocEditAction.BR);
                            }
                        }
                        break;
                    // Accepted: copy and RtfOp_6 are enabled. The Cancel action for this state is
                    // added later, after the print-request section, where MenuUpdateDisabled is
                    // handled.
                    case DocSendStt.Accepted:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", 
                            "btSign", "btSend", "RtfOp_5", "btAccept", "btReject", "RtfOp_7", "btDiscuss", 
                            "btEdit", "btSendAgain");
                        RTFDocMenusShared.EnableMenu(context, "copy", "RtfOp_6");
                        tmpCaption.Append(DocResource.TitleAccepted);
                        break;
                    // SentPacket: a document received for acceptance. The accept, reject and
                    // discuss menus are enabled only with the edit right. The accept text further
                    // down can also appear in demo mode without that right.
                    case DocSendStt.SentPacket:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", 
                            "btSign", "btSend", "RtfOp_6", "btEdit", "btSendAgain");

                        if (accessEdit)
                        {
                            RTFDocMenusShared.EnableMenu(context, "RtfOp_5", "btAccept", "btReject", "RtfOp_7", "btDiscuss"); 
                        }

                        if (ObjHelper.GetGlobalConfig.PrgSubType != GlobalCfgPrgSubType.enOffline && template != null && !template.HasForbidEdition && !template.HasMultiSides)
                        {
                            RTFDocMenusShared.EnableMenu(context, "edit", "copy");
                            if (otAccess && accessEdit && !isDocApproved && !isSevovv)
                            {
                                tmpButtonNote.Append(DocEditAction.DOT);
                                tmpButtonNote.Append(DocResource.EditRevisionAction);
                                tmpButtonNote.Append(DocEditAction.BR);
                            }
                        }
                        // nextSign is computed only inside this check. With ManRefuseIncDoc,
                        // ApproveIncoming comes first for a Reader or ControllerIncToSign signer,
                        // followed by accept. Incoming documents also get discuss and, for
                        // "SEVOVV" purposes below NaklRegisterCodeAnswer, CreateAnswerSev. The
                        // link follows the usual hrefAdded rule.
                        if (accessEdit || context.DemoMode)
                        {
                            nextSign = GetNextSign(docSendStt, signQueueList, signNum);
                            if (SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.ManRefuseIncDoc))
                            {
                                if (nextSign.SignState == DocSignState.Reader || nextSign.SignState == DocSignState.ControllerIncToSign)
                                {
                                    tmpButtonNote.Append(DocEditAction.DOT);
                                    tmpButtonNote.Append(DocResource.ApproveIncoming);
                                    tmpButtonNote.Append(DocEditAction.BR);
                                }
                                tmpButtonNote.Append(DocEditAction.DOT);
                                if (isSevovv)
                                {
                                    tmpButtonNote.Append(DocResource.AcceptActionSev);
                                }
                                else
                                {
                                    tmpButtonNote.Append(DocResource.AcceptAction);
                                }
                                tmpButtonNote.Append(DocEditAction.BR);
                                if (route == RTFDocRoute.Income)
                                {
                                    tmpButtonNote.Append(DocEditAction.DOT);
                                    if (isSevovv)
                                    {
                                        tmpButtonNote.Append(DocResource.DiscussActionSev);
                                    }
                                    else
                                        tmpButtonNote.Append(DocResource.DiscussAction);
                                    tmpButtonNote.Append(DocEditAction.BR);
                                    // The comparison uses the enum's numeric values. Purposes with
                                    // a lower value than NaklRegisterCodeAnswer get the answer
                                    // action, and the same boundary disables copying at the end of
                                    // the method.
                                    if (isSevovv && sEVOVV_PurpType < SEVOVV_PurpType.NaklRegisterCodeAnswer)
                                    {
                                        tmpButtonNote.Append(DocEditAction.DOT);
                                        tmpButtonNote.Append(DocResource.CreateAnswerSev);
                                        tmpButtonNote.Append(DocEditAction.BR);
                                    }
                                }
                            }
                            if (context.SignHRefEnabled && !hrefAdded && template != null && !isSevovv)
                            {
                                hrefAdded = true;
                                tmpButtonNote.Append(DocEditAction.DOT);
                                if (nextSign.SignState == DocSignState.ControllerIncToSign)
                                {
                                    tmpButtonNote.Append(DocResource.RespHrefAction);
                                }
                                else
                                {
                                    tmpButtonNote.Append(DocResource.SignHrefAction);
                                }
                                tmpButtonNote.Append(DocEditAction.BR);
                            }
                        }
                        tmpCaption.Append(DocResource.TitleReceived);
                        break;
                    // Returned: incoming documents also lose copy and get only the rejected
                    // caption. Outgoing ones do not disable copy. When online they enable edit and
                    // copy with accessRta, and may get EditRevisionAction when open-capable,
                    // unapproved, single-sided and not "SEVOVV".
                    case DocSendStt.Returned:
                        if (route == RTFDocRoute.Income)
                        {
                            RTFDocMenusShared.DisableMenu(context, "copy", "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", "RtfOp_5", "RtfOp_6", "RtfOp_7", "btEdit", "btAccept", "btReject", "btSend", "btSign", "btSendAgain");
                            tmpCaption.Append(DocResource.TitleRejected);
                        }
                        else
                        {
                            RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4",
                                "RtfOp_5", "RtfOp_6", "RtfOp_7", "btEdit", "btAccept",
                                "btReject", "btSend", "btSign", "btSendAgain");

                            if (ObjHelper.GetGlobalConfig.PrgSubType != GlobalCfgPrgSubType.enOffline)
                            {
                                if (accessRta)
                                {
                                    RTFDocMenusShared.EnableMenu(context, "edit", "copy");
                                }

                                if (otAccess && !isDocApproved && template != null && !template.HasMultiSides && !isSevovv)
                                {
                                    tmpButtonNote.Append(DocEditAction.DOT);
                                    tmpButtonNote.Append(DocResource.EditRevisionAction);
                                    tmpButtonNote.Append(DocEditAction.BR);
                                }
                            }
                            tmpCaption.Append(DocResource.TitleReturned);
                        }
                        break;
                    // Remaining states: CanceledByAgreement also disables copy, while Canceled and
                    // RepealRequest enable it. Any other state is captioned as archived, with copy
                    // enabled.
                    default:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", 
                            "btSign", "btSend", "RtfOp_5", "btAccept", "btReject", "RtfOp_6", "RtfOp_7", "btDiscuss", 
                            "btEdit", "btSendAgain");

                        if (docSendStt == DocSendStt.CanceledByAgreement)
                        {
                            tmpCaption.Append(DocResource.DocRevoked);
                            RTFDocMenusShared.DisableMenu(context, "copy");
                        }
                        else if (docSendStt == DocSendStt.Canceled)
                        {
                            tmpCaption.Append(DocResource.TitleCanceled);
                            RTFDocMenusShared.EnableMenu(context, "copy");
                        }
                        else if (docSendStt == DocSendStt.RepealRequest)
                        {
                            tmpCaption.Append(DocResource.TitleTryCancel);
                            RTFDocMenusShared.EnableMenu(context, "copy");
                        }
                        else
                        {
                            tmpCaption.Append(DocResource.TitleArchive);
                            RTFDocMenusShared.EnableMenu(context, "copy");
                        }

                        break;
                }

                // MoveDocToArchive needs a writable template, isGlobalFB from IStartupConnect, the
                // ArchiveDocument right, a non-"SEVOVV" template, document data and a positive
                // CheckCanArchiveDoc for the card. The checks are joined with &&, so the
                // repository call runs last.
                if (!isReadOnlyTmpl
                    && MELVILIAEnvironment.GetObject<IStartupConnect>().isGlobalFB
                    && SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.ArchiveDocument)
                    && !isSevovv
                    && propDocData != null
                    && ObjHelper.GetRTFs.CheckCanArchiveDoc(propDocData.FCardCode))
                {
                    tmpButtonNote.Append(DocEditAction.DOT);
                    tmpButtonNote.Append(DocEditAction.MoveDocToArchive);
                    tmpButtonNote.Append(DocEditAction.BR);
                }

                // A document in the trash discards every action collected so far and gets the
                // restore action in their place. Otherwise MoveToTrash is added when the delete
                // right is present. Sections after this try block, such as the print-request
                // actions, can still append lines.
                if (inTrash)
                {
                    tmpButtonNote.Length = 0;
                    tmpButtonNote.Append(DocEditAction.DOT);
                    tmpButtonNote.Append(DocResource.RestoreFromTrashAction);
                    tmpButtonNote.Append(DocEditAction.BR);
                }
                else if (accessDelete)
                {
                    tmpButtonNote.Append(DocEditAction.DOT);
                    tmpButtonNote.Append(DocResource.MoveToTrashAction);
                    tmpButtonNote.Append(DocEditAction.BR);
                }
            }
            catch
            {
            }

            #region Tip
            // Tip region: appends signer and RI hints to the caption. The template is hard-cast
            // and RDCARD[0] is read, so this section needs a ZRTFTemplateImplData with at least
            // one card row. PNAME, or an empty string when null, fills the partner messages below.
            if (propDocData != null)
            {
                ZRTFTemplateImplData tmpl = (ZRTFTemplateImplData)propDocData.FTmpl;
                string primarySide = tmpl.TmplDS.RDCARD[0].IsPNAMENull() ? string.Empty : tmpl.TmplDS.RDCARD[0].PNAME;
                IDFDocParams idf = MELVILIAEnvironment.GetObject<IDFDocParams>();
                RIStatus riStatus = RIStatus.No;
                object obj;

                // When NEXTSIGNSTT is stored and maps to one of the signing states here, it
                // decides the RI status. A missing, null or unmapped value leaves RIStatus.No,
                // which the next step replaces with IDFDocParams.GetDocRiStatus.
                var cardFields = ObjHelper.GetRTFs.GetRDCardFieldsData(propDocData.FCardCode, "NEXTSIGNSTT");
                if (cardFields.TryGetValue("NEXTSIGNSTT", out obj) && obj != null && obj != DBNull.Value)
                {
                    switch ((DocSendStt)Convert.ToInt64(obj))
                    {
                        case DocSendStt.ForBuhSign:
                            riStatus = RIStatus.NotSigBuh;
                            break;
                        case DocSendStt.NadForDirSign:
                            riStatus = RIStatus.NotSigDir;
                            break;
                        case DocSendStt.ForManagerSign:
                            riStatus = RIStatus.NotSigEmolyee;
                            break;
                        case DocSendStt.PosForStampSign:
                            riStatus = RIStatus.NotSigStamp;
                            break;
                        case DocSendStt.EditDeclineAllSign:
                            riStatus = RIStatus.WaitBuhAndStamp;
                            break;
                    }
                }

                if (riStatus == RIStatus.No)
                {
                    riStatus = idf.GetDocRiStatus(propDocData.FCardCode);
                }

                StringBuilder people = new StringBuilder();
                if (infoSignList != null)
                {
                    StringBuilder peopleArray = new StringBuilder();
                    // Pending signers are listed from signNum onward, with a negative signNum
                    // clamped to 0. Worked example: three queue entries and signNum 1 list entries
                    // 1 and 2, joined by ", ". An entry without a Name shows the role word from
                    // SignerName. NewDocExchangeRules adds the GetStatePfx prefix before each
                    // entry.
                    for (int i = Math.Max(signNum, 0); i < infoSignList.Length; ++i)
                    {
                        if (people.Length > 0)
                            people.Append(", ");

                        if (ObjHelper.GetGlobalConfig.NewDocExchangeRules)
                            people.Append(SignInfo.GetStatePfx(infoSignList[i].SignState));

                        if (String.IsNullOrEmpty(infoSignList[i].Name))
                        {
                            people.Append(SignerName(infoSignList[i].SignState));

                            // In offline mode, a nameless ControllerIncToSign entry also gathers
                            // person names. Each non-empty code in Signers is looked up with
                            // GetPersonByINNAndIDORG for the firm, and the first row's NAME is
                            // added to peopleArray. SendedED and Returned documents skip this
                            // lookup.
                            if (ObjHelper.GetGlobalConfig.PrgSubType == GlobalCfgPrgSubType.enOffline && infoSignList[i].SignState == DocSignState.ControllerIncToSign)
                            {
                                if (infoSignList[i].Signers != null && infoSignList[i].Signers.Length != 0 &&
                                    docSendStt != DocSendStt.SendedED && docSendStt != DocSendStt.Returned)
                                {
                                    for (int j = 0; j < infoSignList[i].Signers.Length; j++)
                                    {
                                        var codeOrg = infoSignList[i].Signers[j];
                                        if (!string.IsNullOrEmpty(codeOrg))
                                        {
                                            PersonDS.PHYSPERSONSDataTable dataTable = ObjHelper.GetPersons.GetPersonByINNAndIDORG(context.FirmCode, codeOrg);
                                            if (dataTable.Count > 0)
                                            {
                                                PersonDS.PHYSPERSONSRow row = dataTable[0];
                                                if (!row.IsNAMENull())
                                                {
                                                    if (peopleArray.Length > 0)
                                                        peopleArray.Append(", ");
                                                    peopleArray.Append(row.NAME);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                            people.Append(infoSignList[i].Name);
                    }

                    // The gathered approver names form their own DocNeedApprove line, separate
                    // from the people list used by the RI messages below.
                    if (peopleArray.Length > 0)
                    {
                        tmpCaption.Append(DocEditAction.BR);
                        tmpCaption.Append(DocFlowRes.DocNeedApprove + ": " + peopleArray.ToString() + ". ");
                    }
                }

                // For FormCode 0, a not-signed RI status becomes NotSend when signNum equals the
                // queue length and is non-zero. Worked example: with two client signers and
                // signNum 2, the sign position has reached the end of the queue, so the caption
                // asks to send rather than to sign.
                if (propDocData.FormCode == 0)
                {
                    if (riStatus == RIStatus.NotSigBuh || riStatus == RIStatus.NotSigDir || riStatus == RIStatus.NotSigEmolyee || riStatus == RIStatus.NotSigHED)
                    {
                        if (infoSignList != null && signNum == infoSignList.Length && signNum != 0)
                            riStatus = RIStatus.NotSend;
                    }
                }

                // NewOut and NA documents use the OUTDocNotSisnedByPre wording, and later states
                // use OUTDocNotSignedBy. Both are filled with the pending-signer list built above.
                if (riStatus == RIStatus.NotSigBuh || riStatus == RIStatus.NotSigDir || riStatus == RIStatus.NotSigEmolyee || riStatus == RIStatus.NotSigHED)
                {
                    tmpCaption.Append(DocEditAction.BR);
                    if (docSendStt == DocSendStt.NewOut || docSendStt == DocSendStt.NA)
                        tmpCaption.Append(String.Format(DocFlowRes.OUTDocNotSisnedByPre, people.ToString()));
                    else
                        tmpCaption.Append(String.Format(DocFlowRes.OUTDocNotSignedBy, people.ToString()));
                }
                else if (riStatus == RIStatus.NotSigStamp)
                {
                    tmpCaption.Append(DocEditAction.BR);
                    tmpCaption.Append(DocFlowRes.OUTDocNotSignedByStamp);
                }
                else if (riStatus == RIStatus.NotSend)
                {
                    // NotSend lists the role of every queue entry, not just the pending ones, and
                    // does not use signNum. An empty list gives DocMustBeSendPartner instead.
                    tmpCaption.Append(DocEditAction.BR);
                    StringBuilder arrayToSign = new StringBuilder();
                    if (infoSignList != null)
                    {
                        for (int i = 0; i < infoSignList.Length; ++i)
                        {
                            if (arrayToSign.Length > 0)
                                arrayToSign.Append(", ");

                            arrayToSign.Append(SignerName(infoSignList[i].SignState));
                        }
                    }
                    if (arrayToSign.Length == 0)
                    {
                        tmpCaption.Append(DocFlowRes.DocMustBeSendPartner);
                    }
                    else
                    {
                        tmpCaption.Append(String.Format(DocFlowRes.DOCNotSent, arrayToSign.ToString()));
                    }
                }
                else if (riStatus == RIStatus.Delivered)
                {
                    tmpCaption.Append(DocEditAction.BR);
                    tmpCaption.Append(String.Format(DocFlowRes.OUTDelivered, primarySide));
                }
                else if (riStatus == RIStatus.NotDelivered)
                {
                    tmpCaption.Append(DocEditAction.BR);
                    tmpCaption.Append(DocFlowRes.OUTNotDelivered);
                }
                else if (riStatus == RIStatus.PartnerCertAbs)
                {
                    tmpCaption.Append(DocEditAction.BR);
                    tmpCaption.Append(String.Format(DocFlowRes.OUTPartnerCertAbs, primarySide));
                }
                else if (riStatus == RIStatus.PartnerCertOutdated)
                {
                    tmpCaption.Append(DocEditAction.BR);
                    tmpCaption.Append(String.Format(DocFlowRes.OUTPartnerCertOutd, primarySide));
                }
                else if (riStatus == RIStatus.PartnerLicAbs)
                {
                    tmpCaption.Append(DocEditAction.BR);
                    tmpCaption.Append(String.Format(DocFlowRes.OUTPartnerLicAbs, primarySide));
                }
                else if (riStatus == RIStatus.PartnerLicOutdated)
                {
                    tmpCaption.Append(DocEditAction.BR);
                    tmpCaption.Append(String.Format(DocFlowRes.OUTPartnerLicOutdated, primarySide));
                }
                else if (riStatus == RIStatus.DFDenied)
                {
                    tmpCaption.Append(DocEditAction.BR);
                    tmpCaption.Append(String.Format(DocFlowRes.OUTDFDenied, primarySide));
                }
            }

            #endregion

            #region Запит на друк документа
            // Print-request status for accepted incoming documents that have a DOC_OUTID. The
            // status is also written back into propDocData.FDocPrnQryStt. A document with no
            // request yet, meaning status Unknown, is offered PQSendQuery. Otherwise the status
            // title is shown and a follow-up query is offered as decided below.
            if (route == RTFDocRoute.Income && propDocData.FCardData != null && docSendStt == DocSendStt.Accepted && !propDocData.FCardData.IsDOC_OUTIDNull())
            {
                PrnQryStt status = ObjHelper.GetRTFs.GetDocPrnStt(propDocData.FCardCode);
                DateTime? changeTime = ObjHelper.GetRTFs.GetPQStatusChangeTime(propDocData.FCardCode);
                propDocData.FDocPrnQryStt = (int)status;
                if (status != PrnQryStt.Unknown)
                {
                    tmpCaption.Append(DocEditAction.BR);
                    tmpCaption.Append(RTFDocRes.PQStatusCapt);
                    tmpCaption.Append(DocEditAction.BR);

                    switch (status)
                    {
                        case PrnQryStt.Sent:
                            tmpCaption.Append(RTFDocRes.PQSttSent2);
                            break;
                        case PrnQryStt.Delivered:
                            tmpCaption.Append(RTFDocRes.PQSttDelivered2);
                            break;
                        case PrnQryStt.InProcess:
                            tmpCaption.Append(RTFDocRes.PQSttInproc2);
                            break;
                        case PrnQryStt.Waiting:
                            if (changeTime != null)
                                tmpCaption.Append(string.Format(RTFDocRes.PQSttWaitingForDoc2, changeTime.Value.AddDays(14).ToString("dd.MM.yyyy")));
                            break;
                    }

                    // Waiting documents show the change time plus 14 days and get PQSendQueryAgain
                    // once that day has arrived, or when the change time is unknown; before that
                    // only a BR is appended. Worked example: a change on day D shows D+14; on D+13
                    // nothing is offered, on D+14 the re-query appears.
                    if (status != PrnQryStt.Waiting)
                    {
                        tmpButtonNote.Append(DocEditAction.DOT);
                        tmpButtonNote.Append(ZvitSharedResource.PQSendStatusQuery);
                    }
                    else if (changeTime == null || changeTime.Value.AddDays(14) <= DateTime.Today)
                    {
                        tmpButtonNote.Append(DocEditAction.DOT);
                        tmpButtonNote.Append(ZvitSharedResource.PQSendQueryAgain);
                    }
                    tmpButtonNote.Append(DocEditAction.BR);
                }
                else
                {
                    tmpButtonNote.Append(DocEditAction.DOT);
                    tmpButtonNote.Append(ZvitSharedResource.PQSendQuery);
                    tmpButtonNote.Append(DocEditAction.BR);
                }
            }

            // When the Open line is not shown and the form is read-only for this user, the listed
            // save, export, print, send and delete menus are hidden. CHARCODE is read again from
            // the first card row for this test.
            if (!showOpenAction && propDocData != null && AccessChecksHelper.IsFormReadOnly(((ZRTFTemplateImplData)propDocData.FTmpl).TmplDS.RDCARD[0]["CHARCODE"].ToString(), (int)context.IdUser, false))
            {
                RTFDocMenusShared.HideMenu(context, "save", "save_crypt_doc", "copy", "exportPDF", "exportAll", "export", "print", "print_doc", "sendDPA", "NaklOp_5", "del", "copy");
            }

            // Documents cancelled by agreement have their export and print menus both hidden and
            // disabled.
            if (docSendStt == DocSendStt.CanceledByAgreement)
            {
                RTFDocMenusShared.HideMenu(context, "export", "exportAll", "save_crypt_doc", "print", "print_doc", "exportPDF");
                RTFDocMenusShared.DisableMenu(context, "export", "exportAll", "save_crypt_doc", "print", "print_doc", "exportPDF");
            }

            if (docSendStt == DocSendStt.NewIncToSign)
            {
                tmpCaption.Append(DocEditAction.BR);
                tmpCaption.Append("Отримано документ для ознайомлення");
                tmpCaption.Append(DocEditAction.BR);
            }

            #endregion

            // MenuUpdateDisabled is cleared around the Cancel and copy menu calls and then
            // restored to the caller's value. These calls therefore run with the flag off however
            // the caller set it.
            bool temp = context.MenuUpdateDisabled;
            context.MenuUpdateDisabled = false;

            // isInternalDoc compares the document's SDocType code with 10138. Such documents get
            // no Cancel action and have copy disabled below.
            bool isInternalDoc = (int)ObjHelper.GetRtfDoc.GetSDocType(propDocData.FCardCode) == 10138;

            // Cancel is shown and enabled for accepted documents that are neither in the trash nor
            // internal, unless the template is "SEVOVV". For an accepted "SEVOVV" document neither
            // branch touches the Cancel menu. In every other case Cancel is hidden and disabled.
            if (docSendStt == DocSendStt.Accepted && !inTrash && !isInternalDoc)
            {
                if (!isSevovv)
                {
                    tmpButtonNote.Append(DocEditAction.DOT);
                    tmpButtonNote.Append(DocResource.CancelAction);
                    tmpButtonNote.Append(DocEditAction.BR);
                    RTFDocMenusShared.ShowMenu(context, "Cancel");
                    RTFDocMenusShared.EnableMenu(context, "Cancel");
                }
            }
            else
            {
                RTFDocMenusShared.HideMenu(context, "Cancel");
                RTFDocMenusShared.DisableMenu(context, "Cancel");
            }

            if (isInternalDoc)
            {
                RTFDocMenusShared.DisableMenu(context, "copy");
            }

            context.MenuUpdateDisabled = temp;

            // The Open line is put first only when Open is allowed and the document is not in the
            // trash. Otherwise the action text is just the collected lines.
            if (showOpenAction && !inTrash && otAccess)
            {
                StringBuilder tmp = new StringBuilder();
                tmp.Append(DocEditAction.DOT);
                tmp.Append(DocResource.OpenAction);
                tmp.Append(DocEditAction.BR);
                actionText = tmp.ToString() + tmpButtonNote.ToString();
            }
            else
                actionText = tmpButtonNote.ToString();
            // Incoming documents whose Donor queue comes back flagged as reject and non-empty get
            // a notice listing the configured roles, joined with "-" and named through
            // EnumLocalization. This applies only when propDocData.FDocSendStt is neither Accepted
            // nor Returned; that field is tested, not the docSendStt parameter.
            if (route == RTFDocRoute.Income && propDocData != null)
            {
                bool reject = false;
                SignInfo[] signArr = ObjHelper.GetReps.GetDocSignInfoQueue(propDocData.FCardCode, context.FirmCode, RTFDocumentSignersSide.Donor, out reject);
                if (reject && signArr != null && signArr.Length != 0 && propDocData.FDocSendStt != DocSendStt.Accepted && propDocData.FDocSendStt != DocSendStt.Returned)
                {
                    Dictionary<Enum, string> dictionary = EnumLocalization.ToDictonary(typeof(DocSignState));
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < signArr.Length; i++)
                    {
                        if (i > 0)
                            sb.Append("-");
                        sb.Append(dictionary[signArr[i].SignState]);
                    }
                    tmpCaption.Append(DocEditAction.BR);
                    tmpCaption.AppendLine("Автор шаблону первинного документа налаштував погодження даного документа наступним комплектом підписів:");
                    tmpCaption.AppendLine(sb.ToString() + ".");
                    tmpCaption.Append("Перед погодженням документа переконайтесь, що сертифікати необхідного типу присутні в програмі.");
                }
            }

            // The caption is final here. The steps after this change only actionText and menus.
            actionCaption = tmpCaption.ToString();
            
            // An empty action list becomes NDLimited, so the action area shows that text rather
            // than nothing.
            if (actionText.Length == 0)
                actionText = DocEditAction.NDLimited;

            if (propDocData != null && propDocData.FTmpl != null)
            {
                ZRTFTemplateImplData tmplData = propDocData.FTmpl as ZRTFTemplateImplData;
                // Blocked template codes override everything assembled above, including the Open
                // and Cancel lines.
                if (tmplData != null && RTFCharcodeWithBlockedActions.Contains(tmplData.CharCode))
                {
                    RTFDocMenusShared.DisableMenu(context, "btSend", "sendPrimary");
                    actionText = DocEditAction.NDLimited;
                }
            }

            // "SEVOVV" documents whose purpose is NaklRegisterCodeAnswer or higher have copying
            // disabled.
            if (isSevovv && sEVOVV_PurpType >= SEVOVV_PurpType.NaklRegisterCodeAnswer)
            {
                RTFDocMenusShared.DisableMenu(context, "copy");
            }
        }

        /// <summary>
        /// Maps the not-signed RIStatus values to the role words used in signer messages. Any other
        /// status returns an empty string.
        /// </summary>
        public static string SignerNameExt(RIStatus riStatus)
        {
            if (riStatus == RIStatus.NotSigBuh)
            {
                return "бухгалтера";
            }
            if (riStatus == RIStatus.NotSigDir)
            {
                return "директора";
            }
            if (riStatus == RIStatus.NotSigStamp)
            {
                return "печаткою піприємства";
            }
            if (riStatus == RIStatus.NotSigHED)
            {
                return "відповідальної особи";
            }
            if (riStatus == RIStatus.NotSigEmolyee)
            {
                return "співробітника";
            }
            return string.Empty;
        }

        /// <summary>
        /// Maps the four role-specific signing states to role words. Every other state returns an
        /// empty string.
        /// </summary>
        public static string SignerName(DocSendStt stt)
        {
            if (stt == DocSendStt.ForBuhSign)
            {
                return "бухгалтера";
            }
            if (stt == DocSendStt.NadForDirSign)
            {
                return "директора";
            }
            if (stt == DocSendStt.ForManagerSign)
            {
                return "співробітника";
            }
            if (stt == DocSendStt.PosForStampSign)
            {
                return "печаткою підприємства";
            }
            return string.Empty;
        }

        /// <summary>
        /// Role word for a sign-queue entry, used in comma-joined signer lists. Other and Reader
        /// share one wording. Roles without a mapping, such as NotChecked or ControllerIncToSign,
        /// return an empty string.
        /// </summary>
        public static string SignerName(DocSignState stt)
        {
            if (stt == DocSignState.Director)
            {
                return "директора";
            }
            if (stt == DocSignState.Buh)
            {
                return "бухгалтера";
            }
            if (stt == DocSignState.Stamp)
            {
                return "печаткою підприємства";
            }
            if (stt == DocSignState.Other || stt == DocSignState.Reader)
            {
                return "відповідальною особою";
            }
            if (stt == DocSignState.Employee)
            {
                return "співробітника";
            }
            return string.Empty;
        }

        /// <summary>
        /// Low-level Pct menu setter. It switches menus for one RtfDocStatus and writes the
        /// collected action lines to actionText, leaving actionCaption untouched. A status without
        /// a case yields an empty actionText; an exception inside the switch is caught and leaves
        /// the lines added so far. Despite its name, tmpCaption holds action lines, not caption
        /// text.
        /// </summary>
        public static void UpdatePctMenuStatus(Ctx context, RtfDocStatus docStatus, RTFDocRoute route,
            ref string actionCaption, ref string actionText, bool showOpenAction)
        {
            StringBuilder tmpCaption = new StringBuilder();
            ZvitInterface.SubSystems subsAccount = SubSystems.ZvitClient;
            // Edit depends on the EditionChange setting and send on Edition. Unlike
            // UpdateMenuStatus, no read-only template, demo mode or module check changes these two
            // rights.
            bool accessEdit = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.EditionChange);
            bool accessSend = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.Edition);
            try
            {
                switch (docStatus)
                {
                    // Extra_Rift only switches menus and yields an empty action list.
                    case RtfDocStatus.Extra_Rift:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", "btSign", "btSend", "RtfOp_6", "RtfOp_7", "btDiscuss");
                        RTFDocMenusShared.EnableMenu(context, "copy", "RtfOp_5", "btAccept");
                        break;

                    // Extra lists the sign-preparation and sign lines, plus send when the send
                    // right exists. Outgoing documents also get the accept line, and the accept
                    // menus are re-enabled after the disable call above.
                    case RtfDocStatus.Extra:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_2", "RtfOp_7", "btDiscuss", "RtfOp_5", "btAccept", "RtfOp_6");
                        RTFDocMenusShared.EnableMenu(context, "copy", "RtfOp_1", "RtfOp_3", "RtfOp_4", "btSign", "btSend");
                        tmpCaption.Append(DocEditAction.DOT);
                        tmpCaption.Append(DocResource.ForSignPctAction);
                        tmpCaption.Append(DocEditAction.BR);
                        tmpCaption.Append(DocEditAction.DOT);
                        tmpCaption.Append(DocResource.SignPctAction);
                        tmpCaption.Append(DocEditAction.BR);
                        if (accessSend)
                        {
                            tmpCaption.Append(DocEditAction.DOT);
                            tmpCaption.Append(DocResource.SendPctAction);
                            tmpCaption.Append(DocEditAction.BR);
                        }

                        if (route == RTFDocRoute.Outcome)
                        {
                            tmpCaption.Append(DocEditAction.DOT);
                            tmpCaption.Append(DocResource.AcceptAction);
                            tmpCaption.Append(DocEditAction.BR);
                            RTFDocMenusShared.EnableMenu(context, "RtfOp_5", "btAccept");
                        }
                        break;
                    case RtfDocStatus.Extra_Bookmarks:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_6", "RtfOp_7", "btDiscuss", "RtfOp_5", "btAccept");
                        RTFDocMenusShared.EnableMenu(context, "edit", "copy", "RtfOp_2", "RtfOp_3", "RtfOp_4", "btSign", "btSend");
                        // The Edit line appears only when the caller shows no Open line and the
                        // user has the change right.
                        if (!showOpenAction && accessEdit)
                        {
                            tmpCaption.Append(DocEditAction.DOT);
                            tmpCaption.Append(DocResource.EditAction);
                            tmpCaption.Append(DocEditAction.BR);
                        }

                        tmpCaption.Append(DocEditAction.DOT);
                        tmpCaption.Append(DocResource.SignAction);
                        tmpCaption.Append(DocEditAction.BR);

                        if (context.SignHRefEnabled)
                        {
                            tmpCaption.Append(DocEditAction.DOT);
                            tmpCaption.Append(DocResource.SignHrefAction);
                            tmpCaption.Append(DocEditAction.BR);
                        }

                        if (accessSend)
                        {
                            tmpCaption.Append(DocEditAction.DOT);
                            tmpCaption.Append(DocResource.SendAction);
                            tmpCaption.Append(DocEditAction.BR);
                        }
                        break;
                    case RtfDocStatus.Extra_Sent:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", "btSign", "btSend", "RtfOp_5", "btAccept", "RtfOp_6", "RtfOp_7", "btDiscuss");
                        RTFDocMenusShared.EnableMenu(context, "copy");
                        if (SubSystemAccessShared.IsAccessReceiveAll(context))
                        {
                            tmpCaption.Append(DocEditAction.DOT);
                            tmpCaption.Append(DocEditAction.CheckRpl);
                            tmpCaption.Append(DocEditAction.BR);
                        }
                        break;
                    // Extra_InProgress offers the executed, revoked and terminated lines and
                    // enables RtfOp_6.
                    case RtfDocStatus.Extra_InProgress:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", "btSign", "btSend", "RtfOp_5", "btAccept", "RtfOp_7", "btDiscuss");
                        RTFDocMenusShared.EnableMenu(context, "copy", "RtfOp_6");
                        tmpCaption.Append(DocEditAction.DOT);
                        tmpCaption.Append(DocResource.ExecutedPctAction);
                        tmpCaption.Append(DocEditAction.BR);
                        tmpCaption.Append(DocEditAction.DOT);
                        tmpCaption.Append(DocResource.RevokedPctAction);
                        tmpCaption.Append(DocEditAction.BR);
                        tmpCaption.Append(DocEditAction.DOT);
                        tmpCaption.Append(DocResource.TerminatedPctAction);
                        tmpCaption.Append(DocEditAction.BR);
                        break;

                    // Closed, cancelled and refused documents share one archive line and the same
                    // menu state.
                    case RtfDocStatus.Extra_Closed:
                    case RtfDocStatus.Extra_Cancelled:
                    case RtfDocStatus.Extra_Refused:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", "btSign", "btSend", "RtfOp_5", "btAccept", "RtfOp_7", "btDiscuss");
                        RTFDocMenusShared.EnableMenu(context, "copy", "RtfOp_6");
                        tmpCaption.Append(DocEditAction.DOT);
                        tmpCaption.Append(DocResource.ArchivePctAction);
                        tmpCaption.Append(DocEditAction.BR);
                        break;

                    case RtfDocStatus.Extra_Archive:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", "btSign", "btSend", "RtfOp_5", "btAccept", "RtfOp_6", "RtfOp_7", "btDiscuss");
                        RTFDocMenusShared.EnableMenu(context, "copy");
                        break;

                    // Extra_Pattern offers revision editing with the change right, accept on every
                    // route and discuss for incoming documents. The menus are set after the text
                    // is built.
                    case RtfDocStatus.Extra_Pattern:
                        if (accessEdit)
                        {
                            tmpCaption.Append(DocEditAction.DOT);
                            tmpCaption.Append(DocResource.EditRevisionPctAction);
                            tmpCaption.Append(DocEditAction.BR);
                        }

                        tmpCaption.Append(DocEditAction.DOT);
                        tmpCaption.Append(DocResource.AcceptPctAction);
                        tmpCaption.Append(DocEditAction.BR);

                        if (route == RTFDocRoute.Income)
                        {
                            tmpCaption.Append(DocEditAction.DOT);
                            tmpCaption.Append(DocResource.DiscussPctAction);
                            tmpCaption.Append(DocEditAction.BR);
                        }

                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", "btSign", "btSend", "RtfOp_6", "RtfOp_7", "btDiscuss");
                        RTFDocMenusShared.EnableMenu(context, "edit", "copy", "RtfOp_5", "btAccept");
                        break;
                }
            }
            catch
            {
            }

            actionText = tmpCaption.ToString();
        }

        /// <summary>
        /// Pct builder for documents whose template has PARTCODE 1. It maps docSendStt to an
        /// RtfDocStatus and lets the first overload set menus and actionText, or handles the
        /// signing states and Returned itself, then writes a fixed caption. docStatus only matters
        /// for NewOut. The Open line is placed in front of whatever actionText holds.
        /// </summary>
        public static void UpdatePctMenuStatus(Ctx context, DocSendStt docSendStt, DocStatus docStatus, IList<SignInfo> signQueueList,
            RTFDocRoute route, ref string actionCaption, ref string actionText, bool showOpenAction, bool inTrash)
        {
            ZvitInterface.SubSystems subsAccount = SubSystems.ZvitClient;
            bool accessEdit = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.EditionChange);
            bool accessSend = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.Edition);

            StringBuilder tmpCaption = new StringBuilder();
            try
            {
                // The caption starts with a DOT marker before the state text.
                tmpCaption.Append(DocEditAction.DOT);
                switch (docSendStt)
                {
                    case DocSendStt.NewOut:
                        UpdatePctMenuStatus(context, RtfDocStatus.Extra, route, ref actionCaption,
                            ref actionText, showOpenAction);
                        switch (docStatus)
                        {
                            case DocStatus.New:
                            case DocStatus.Reading:
                                tmpCaption.Append("Проект договора знаходиться на стадії підготовки");
                                break;
                            case DocStatus.Occorded:
                                tmpCaption.Append("Документ договору не містить помилок");
                                break;
                            case DocStatus.Errorneous:
                                tmpCaption.Append("Документ договору містить помилки");
                                break;
                            case DocStatus.Imported:
                                tmpCaption.Append("Документ договору імпортований");
                                break;
                        }
                        break;
                    case DocSendStt.ForBuhSign:
                    case DocSendStt.NadForDirSign:
                    case DocSendStt.PosForStampSign:
                    case DocSendStt.SendIsNotSigned:
                    case DocSendStt.ForManagerSign:
                        RTFDocMenusShared.DisableMenu(context, "RtfOp_1", "RtfOp_6", "RtfOp_7", "btDiscuss");
                        RTFDocMenusShared.EnableMenu(context,
                            "edit", "copy", "RtfOp_2", "RtfOp_3", "RtfOp_4", "btSign", "btSend",
                            "RtfOp_5", "btAccept");

                        StringBuilder tmp = new StringBuilder();
                        // With a null signNum, GetNextSign finds the entry after the one matching
                        // the current role. Worked example: queue [Buh, Director] with ForBuhSign
                        // gives Director, so the director caption is chosen. NadForDirSign finds
                        // no successor and gives NotChecked, which leads to the all-signed caption
                        // and, for outgoing documents, AcceptPctAction1.
                        DocSignState nextState = GetNextSign(docSendStt, signQueueList, null).SignState;

                        if (!showOpenAction && accessEdit)
                        {
                            tmp.Append(DocEditAction.DOT);
                            tmp.Append(DocResource.EditPctAction);
                            tmp.Append(DocEditAction.BR);
                        }

                        if (nextState != DocSignState.NotChecked && signQueueList != null && signQueueList.Count > 0)
                        {
                            tmp.Append(DocEditAction.DOT);
                            tmp.Append(DocResource.SignPctAction);
                            tmp.Append(DocEditAction.BR);
                        }

                        if (accessSend)
                        {
                            tmp.Append(DocEditAction.DOT);
                            tmp.Append(DocResource.SendPctAction);
                            tmp.Append(DocEditAction.BR);
                        }

                        // When no signer is left (NotChecked) in a non-empty queue, outgoing
                        // documents get AcceptPctAction1.
                        if (nextState == DocSignState.NotChecked && signQueueList != null &&
                            signQueueList.Count > 0 && route == RTFDocRoute.Outcome)
                        {
                            tmp.Append(DocEditAction.DOT);
                            tmp.Append(DocResource.AcceptPctAction1);
                            tmp.Append(DocEditAction.BR);
                        }

                        // These states assign actionText here without calling the first overload,
                        // so the menu calls above are the only ones made for them.
                        actionText = tmp.ToString();

                        switch (nextState)
                        {
                            case DocSignState.NotChecked:
                                if (signQueueList != null && signQueueList.Count != 0)
                                {
                                    tmpCaption.Append(
                                        "Документ договору узгоджено і підписано усіма необхідними підписами");
                                }
                                break;
                            case DocSignState.Director:
                                tmpCaption.Append("Договір знаходиться на узгодженні у директора");
                                break;
                            case DocSignState.Buh:
                                tmpCaption.Append("Договір знаходиться на узгодженні у бухгалтера");
                                break;
                            case DocSignState.Stamp:
                                tmpCaption.Append("Договір потрібно підписати ЕП печатки підприємства");
                                break;
                            case DocSignState.Employee:
                                tmpCaption.Append("Договір знаходиться на узгодженні у співробітника");
                                break;
                        }

                        break;
                    case DocSendStt.Sended:
                    case DocSendStt.Delivered:
                    case DocSendStt.Readed:
                    case DocSendStt.Modificated:
                    case DocSendStt.RejectedByGov:
                    case DocSendStt.DeliveredByPost:
                    case DocSendStt.SendOutDpa:
                        UpdatePctMenuStatus(context, RtfDocStatus.Extra_Sent, route, ref actionCaption,
                            ref actionText, showOpenAction);
                        switch (docSendStt)
                        {
                            case DocSendStt.Sended:
                            case DocSendStt.SendOutDpa:
                                tmpCaption.Append("Договір відправлено на погодження контрагенту");
                                break;
                            case DocSendStt.Delivered:
                            case DocSendStt.Readed:
                            case DocSendStt.Modificated:
                            case DocSendStt.DeliveredByPost:
                                tmpCaption.Append("Договір погоджується контрагентом");
                                break;
                            case DocSendStt.RejectedByGov:
                                tmpCaption.Append("Контрагент відмовив у прийомі договору");
                                break;
                        }

                        break;
                    case DocSendStt.SentPacket:
                        UpdatePctMenuStatus(context, RtfDocStatus.Extra_Pattern, route, ref actionCaption,
                            ref actionText, showOpenAction);
                        tmpCaption.Append("Договір отримано від контрагента на узгодження");
                        break;
                    case DocSendStt.Returned:
                        if (route == RTFDocRoute.Income)
                        {
                            RTFDocMenusShared.DisableMenu(context, "copy", "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", "RtfOp_5", "RtfOp_6", "RtfOp_7");
                            // copy is disabled and then re-enabled, so it ends up enabled while
                            // the other listed items stay disabled. actionText is not assigned in
                            // this branch, so the caller's value is kept.
                            RTFDocMenusShared.EnableMenu(context, "copy");

                            tmpCaption.Append("Договір не погоджено");
                        }
                        else
                        {
                            RTFDocMenusShared.DisableMenu(context,
                                "RtfOp_1", "RtfOp_2", "RtfOp_3", "RtfOp_4", "RtfOp_5", "RtfOp_6", "RtfOp_7");
                            RTFDocMenusShared.EnableMenu(context, "edit", "copy");
                            // Outgoing returned documents get only the revision line as their
                            // actions.
                            actionText = DocEditAction.DOT + DocResource.EditRevisionPctAction + DocEditAction.BR;

                            tmpCaption.Append("Контрагент не згодний з договором");
                        }
                        break;
                    case DocSendStt.Accepted:
                        UpdatePctMenuStatus(context, RtfDocStatus.Extra_InProgress, route, ref actionCaption,
                            ref actionText, showOpenAction);
                        tmpCaption.Append("Документ договору знаходиться на стадії виконання");
                        break;
                    case DocSendStt.DocExecuted:
                        UpdatePctMenuStatus(context, RtfDocStatus.Extra_Closed, route, ref actionCaption,
                            ref actionText, showOpenAction);
                        tmpCaption.Append("Договір виконано");
                        break;
                    case DocSendStt.Annulled:
                        UpdatePctMenuStatus(context, RtfDocStatus.Extra_Cancelled, route, ref actionCaption,
                            ref actionText, showOpenAction);
                        tmpCaption.Append("Договір анульовано");
                        break;
                    case DocSendStt.Deprecated:
                        UpdatePctMenuStatus(context, RtfDocStatus.Extra_Refused, route, ref actionCaption,
                            ref actionText, showOpenAction);
                        tmpCaption.Append("Договір розірвано");
                        break;
                    default:
                        UpdatePctMenuStatus(context, RtfDocStatus.Extra_Archive, route, ref actionCaption,
                            ref actionText, showOpenAction);
                        tmpCaption.Append("Договір знаходиться в архіві");
                        break;
                }

                // The caption is assigned inside the try. An exception earlier in the block leaves
                // the caller's caption as it was.
                actionCaption = tmpCaption.ToString();

                if (showOpenAction)
                {
                    StringBuilder openAction = new StringBuilder();
                    openAction.Append(DocEditAction.DOT);
                    openAction.Append(DocResource.OpenPctAction);
                    openAction.Append(DocEditAction.BR);
                    // The Open line goes in front of the action lines through Insert at position
                    // 0.
                    actionText = actionText.Insert(0, openAction.ToString());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Picks the signer who should act next. A null or empty queue gives a NotChecked
        /// placeholder, and SendIsNotSigned gives the first entry. With signNum, the entry at that
        /// index is returned: a negative index gives the first entry, and an index at or past the
        /// end gives NotChecked. Worked example: queue [Buh, Director] with signNum 1 returns
        /// Director, with 2 NotChecked, with -1 Buh.
        /// </summary>
        public static SignInfo GetNextSign(DocSendStt sendStt, IList<SignInfo> signQueueList, int? signNum)
        {
            if (signQueueList == null || signQueueList.Count == 0)
            {
                return new SignInfo(DocSignState.NotChecked);
            }
            if (sendStt == DocSendStt.SendIsNotSigned)
            {
                return signQueueList[0];
            }

            if (signNum != null)
            {
                if (signNum.Value >= signQueueList.Count)
                {
                    return new SignInfo(DocSignState.NotChecked);
                }

                if (signNum.Value < 0)
                {
                    return signQueueList[0];
                }
                else
                    return signQueueList[signNum.Value];
            }

            // Without signNum, the sending state is turned into the role that is signing now. Any
            // other state keeps NotChecked, which then matches only queue entries that are
            // NotChecked themselves.
            DocSignState signState = DocSignState.NotChecked;
            if (sendStt == DocSendStt.NadForDirSign)
            {
                signState = DocSignState.Director;
            }
            if (sendStt == DocSendStt.ForBuhSign)
            {
                signState = DocSignState.Buh;
            }
            if (sendStt == DocSendStt.PosForStampSign)
            {
                signState = DocSignState.Stamp;
            }
            if (sendStt == DocSendStt.ForManagerSign)
            {
                signState = DocSignState.Employee;
            }

            for (int i = 0; i < signQueueList.Count; ++i)
            {
                SignInfo info = signQueueList[i];
                // && binds tighter than ||, so an Other entry matches when the current role is
                // Buh, Director or Employee, but not Stamp. The first match that has a successor
                // decides, and a match in the last slot is passed over. Worked example: [Other,
                // Stamp] with ForManagerSign returns Stamp; [Buh, Buh, Stamp] with ForBuhSign
                // returns the second Buh.
                if (info.SignState == signState || info.SignState == DocSignState.Other && (signState == DocSignState.Buh || signState == DocSignState.Director || signState == DocSignState.Employee))
                {
                    if (i + 1 < signQueueList.Count)
                    {
                        return signQueueList[i + 1];
                    }
                }
            }

            return new SignInfo(DocSignState.NotChecked);
        }

        /// <summary>
        /// Despite the IfNeeded name, it overwrites both outputs unconditionally. The caption
        /// becomes the archive label, a BR and the archive identifier for the card, and the actions
        /// become NDLimited.
        /// </summary>
        public static void SetArchivesActionIfNeeded(long docCode, ref string actionText, ref string actionCaption)
        {
            actionCaption = DocEditAction.DocArchived + DocEditAction.BR + ObjHelper.GetRDHistory.GetARCH_IDENTForDocument(docCode);
            actionText = DocEditAction.NDLimited;
        }

        /// <summary>
        /// Applies special handling in order. Non-RTF templates return at once; then the caller's
        /// filter runs, then each default filter. The first one to return true stops the rest, so
        /// earlier filters take precedence over later ones.
        /// </summary>
        public static void SetSpecialActionIfNeeded(ZDocumentImplData docData, DocSendStt sendStt, DocStatus docStatus, IRTFDocOperFilter docOperFilter, ref string actionText, ref string actionCaption)
        {
            if (!(docData.FTmpl is ZRTFTemplateImplData))
                return;

            if (docOperFilter != null)
                if (docOperFilter.SetSpecialActionIfNeeded(docData, sendStt, docStatus, ref actionText, ref actionCaption))
                    return;

            foreach (IRTFDocOperFilter newHandler in DEF_OP_FILTERS)
            {
                if (newHandler.SetSpecialActionIfNeeded(docData, sendStt, docStatus, ref actionText, ref actionCaption))
                    return;
            }
        }

        /// <summary>
        /// Nakl builder. It creates both builders and returns them empty in OneDatabase mode or
        /// when card data is missing. Otherwise it works out the delete right, delegates to the In
        /// or Out builder by route, and appends extraction, trash, save-signed, run-script and
        /// fallback lines. Its last step blanks the actions for documents created by another
        /// organisation.
        /// </summary>
        public static void FillNaklTabAction(Ctx context, ZDocumentImplData propDocData, RTFDocRoute route, bool ERPAvailable,
            bool forOpenedDoc, out StringBuilder labelSrc, out StringBuilder labelState)
        {
            IGlobalConfig cfg = ObjHelper.GetGlobalConfig;
            labelSrc = new StringBuilder();
            labelState = new StringBuilder();

            if (cfg.InteropMode == PrgInteropMode.OneDatabase)
            {
                return;
            }

            SubSystems subsAccount = NaklFunction.GetSubSystem(propDocData.FormCode);
            // The delete right is withdrawn when the form is a PN, D2, ExpProvision PN or
            // ExpProvision Dod2 form and that kind is marked read-only for the user, together with
            // the IsJur or IsFiz flag.
            bool accessDelete = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.DeleteDocument);
            int extractionCount = 0;
            if (accessDelete)
            {
                bool isPnForm = NaklFunction.IsPNForm(propDocData.FormCode);
                bool isD2Form = NaklFunction.IsD2Form(propDocData.FormCode);
                bool isExpProvisionPNForm = NaklFunction.IsExpProvisionPNForm(propDocData.FormCode);
                bool isExpProvisionDod2Form = NaklFunction.IsExpProvisionDod2Form(propDocData.FormCode);
                var option = NaklOpt.None;
                if (NaklFunction.IsNaklJurForm(propDocData.FormCode))
                {
                    option |= NaklOpt.IsJur;
                }
                else
                {
                    option |= NaklOpt.IsFiz;
                }

                if (
                    (
                        isPnForm && ObjHelper.GetRTFs.CheckIsTemplateReadOnly(context.IdUser, null, option | NaklOpt.PnReadOnly)
                    )
                    ||
                    (
                        isD2Form && ObjHelper.GetRTFs.CheckIsTemplateReadOnly(context.IdUser, null, option | NaklOpt.Dod2ReadOnly)
                    )
                    ||
                    (
                        isExpProvisionPNForm && ObjHelper.GetRTFs.CheckIsTemplateReadOnly(context.IdUser, null, option | NaklOpt.ExpProvisionPnReadOnly)
                    )
                    ||
                    (
                        isExpProvisionDod2Form && ObjHelper.GetRTFs.CheckIsTemplateReadOnly(context.IdUser, null, option | NaklOpt.ExpProvisionDod2ReadOnly)
                    )
                   )
                {
                    accessDelete = false;
                }
            }

            // A missing card leaves both builders empty, so FillTabActionNakl passes two empty
            // strings to the callback and the delete right computed above goes unused.
            if (propDocData.FCardData == null)
            {
                return;
            }

            bool deleted = (!propDocData.FCardData.IsINTRASHNull() && propDocData.FCardData.INTRASH >= 1);
            if (route == RTFDocRoute.Outcome)
            {
                FillNaklTabActionOut(context, propDocData, route, ERPAvailable, forOpenedDoc, labelSrc, labelState);
            }
            else
            {
                FillNaklTabActionIn(context, propDocData, route, ERPAvailable, forOpenedDoc, labelSrc, labelState);
            }

            // An extraction link is added when GetURExtraction returns a positive value. A BR goes
            // in first unless the actions already end with one, so the new line does not run into
            // the previous text.
            if (ObjHelper.GetReps.GetURExtraction(propDocData.FCardCode, propDocData.FormCode, NaklFunction.IsCoveringForm(propDocData.FormCode), out extractionCount) > 0)
            {
                if (!labelSrc.ToString().EndsWith(DocEditAction.BR))
                {
                    labelSrc.Append(DocEditAction.BR);
                }
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(NaklResource.OpenERPNExtraction);
            }

            // Trash actions are offered only when merged-document editing is allowed and the
            // document was created by the current firm. For a deleted document the builder is
            // replaced, so restore becomes the only action at this point, though later lines may
            // still follow.
            if (cfg.MergedDocumentsEditAllow && propDocData.InitIdOrg == context.FirmCode)
            {
                if (deleted && accessDelete)
                {
                    labelSrc = new StringBuilder();
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(DocResource.RestoreFromTrashAction);
                }
                else if (accessDelete)
                {
                    if (labelSrc.Length > 0 && !labelSrc.ToString().EndsWith(DocEditAction.BR))
                    {
                        labelSrc.Append(DocEditAction.BR);
                    }
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(DocResource.MoveToTrashAction);
                }
            }

            // Save-signed-to-government offer, requiring the SaveSignedDoc right and no demo mode.
            // && binds tighter than ||, so D2 forms qualify on any route, while excise updates and
            // fuel or alcohol excise invoices qualify only when outgoing. The sign configuration
            // is chosen by the same split.
            bool otAccess = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.SaveSignedDoc);

            var isD2 = NaklFunction.IsD2Form(propDocData.FormCode);
            var isExUpd = NaklFunction.IsExciseUpdate(propDocData.FormCode);
            var isFuelOrAlco = NaklFunction.IsFuelExciseInvoice(propDocData.FormCode) || NaklFunction.IsAlcoExciseInvoice(propDocData.FormCode);

            if (otAccess && !context.DemoMode)
            {
                if (isD2 || (isExUpd || isFuelOrAlco) && route == RTFDocRoute.Outcome)
                {
                    SignInfo[] signInfo = ObjHelper.SignSettings.GetSignInfoList(propDocData.InitIdOrg, isD2 ? ZFormPartSubSys.NaklD2SignConfig : (isFuelOrAlco ? ZFormPartSubSys.ExciseFuelSignConfig : ZFormPartSubSys.ExciseUpdSignConfig));
                    int signNum = ObjHelper.GetReps.GetSignNum(propDocData.FCardCode);

                    // The line appears when the number of signatures made equals the configured
                    // signer count and is positive, the Gov status is not DPAAccepted, and
                    // processing is OnlyClient or BothSides. Worked example: two configured
                    // signers and signNum 2 qualify; signNum 1 does not.
                    if (signNum > 0 && signInfo.Length == signNum)
                    {
                        NaklProcSpeciality procSpc = ObjHelper.GetNakl.GetProcSpeciality(propDocData.FCardCode);
                        int sendStatus, otherStatus;
                        ObjHelper.GetNakl.GetNaklSendStatuses(propDocData.FCardCode, propDocData.FormCode, out sendStatus, out otherStatus);
                        if (sendStatus != (int)NaklStatus.DPAAccepted)
                        {
                            if (procSpc == NaklProcSpeciality.OnlyClient || procSpc == NaklProcSpeciality.BothSides)
                            {
                                if (!labelSrc.ToString().EndsWith(DocEditAction.BR))
                                {
                                    labelSrc.Append(DocEditAction.BR);
                                }
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActSaveSignedDocGov);
                            }
                        }
                    }
                }
            }

            // Opened documents whose card FORM is an inventory act or a ConsDataInfo form get the
            // RunScript action. The test uses FCardData.FORM rather than FormCode.
            if (forOpenedDoc)
            {
                if (NaklFunction.IsInventoryAct(propDocData.FCardData.FORM) || NaklFunction.IsConsDataInfo(propDocData.FCardData.FORM))
                {
                    if (labelSrc.Length > 0 && !labelSrc.ToString().EndsWith(DocEditAction.BR))
                    {
                        labelSrc.Append(DocEditAction.BR);
                    }

                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(DocEditAction.RunScript);
                    labelSrc.Append(DocEditAction.BR);
                }
            }

            // If nothing is left once "<br/>" markers are removed, NDLimited is appended after the
            // existing content.
            if (labelSrc.ToString().Replace("<br/>", string.Empty).Length == 0)
            {
                labelSrc.Append(DocEditAction.NDLimited);
            }

            // Incoming documents, and NewOut documents when merged editing is off, show only
            // NDLimited if another organisation created them. This discards every action collected
            // above.
            if (route == RTFDocRoute.Income || (propDocData.FDocSendStt == DocSendStt.NewOut && !cfg.MergedDocumentsEditAllow))
            {
                if (propDocData.InitIdOrg != context.FirmCode)
                {
                    labelSrc.Length = 0;
                    labelSrc.Append(DocEditAction.NDLimited);
                }
            }
        }

        /// <summary>
        /// Sender address type stored for the document's card and form. FillNaklTabActionIn uses it
        /// to tell documents from outside the system apart from others.
        /// </summary>
        private static ZvitInterface.MailAddrType GetAddrType(ZDocumentImplData zDoc)
        {
            return ZvitInterface.ObjHelper.GetNakl.GetNaklSender(zDoc.FCardCode, zDoc.FormCode);
        }

        /// <summary>
        /// Incoming Nakl builder. It resolves the exchange code, statuses and rights, and adds the
        /// general open and send actions. A switch on the stored send state then writes state text
        /// to labelState and actions to labelSrc. RI hints, save, archive, operation notes, print
        /// request, risk answer and DPA send follow. Both builders are only appended to, never
        /// reset, here.
        /// </summary>
        public static void FillNaklTabActionIn(Ctx context, ZDocumentImplData propDocData, RTFDocRoute route, bool ERPAvailable,
            bool forOpenedDoc, StringBuilder labelSrc, StringBuilder labelState)
        {
            IReps reps = ObjHelper.GetReps;
            IDFDocs dfDocs = MELVILIAEnvironment.GetObject<IDFDocs>();
            long cardCode = propDocData.FCardCode;
            int sendStt, otherSttes;
            DFXchgCode? xchgCode;
            // If the exchange-code lookup throws, the code is treated as MailSent so the rest of
            // the method still runs.
            try
            {
                xchgCode = dfDocs.GetCurXchgCode(propDocData.InitIdOrg, cardCode, SDoc.NakladnaIn, route);
            }
            catch
            {
                xchgCode = DFXchgCode.MailSent;
            }
            reps.GetDocStatuses(cardCode, out sendStt, out otherSttes);

            bool isExcise = NaklFunction.IsExciseForm(propDocData.FormCode);

            SubSystems subsAccount = NaklFunction.GetSubSystem(propDocData.FormCode);

            bool accessArchive = false;
            bool accessSend = false;
            bool accessEdit = false;
            bool accessSaveCrypt = false;

            // option combines one read-only flag chosen by form kind with IsJur or IsFiz. Any form
            // that is neither ExpProvision nor PN defaults to Dod2ReadOnly. The receive-action
            // gate and the Rejected branch test this flag.
            NaklOpt option = NaklOpt.None;
            if (NaklFunction.IsExpProvisionPNForm(propDocData.FormCode))
            {
                option |= NaklOpt.ExpProvisionPnReadOnly;
            }
            else if (NaklFunction.IsExpProvisionDod2Form(propDocData.FormCode))
            {
                option |= NaklOpt.ExpProvisionDod2ReadOnly;
            }
            else if (NaklFunction.IsPNForm(propDocData.FormCode))
            {
                option |= NaklOpt.PnReadOnly;
            }
            else
            {
                option |= NaklOpt.Dod2ReadOnly;
            }

            if (NaklFunction.IsNaklJurForm(propDocData.FormCode))
            {
                option |= NaklOpt.IsJur;
            }
            else
            {
                option |= NaklOpt.IsFiz;
            }

            // A read-only template leaves the archive, send, edit and save-signed rights false.
            // The portal-edit and refusal rights below are read regardless.
            if (!ObjHelper.GetRTFs.CheckIsTemplateReadOnly(context.IdUser, null, option))
            {
                accessArchive = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.CreateLetter);
                accessSend = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.SendDocument);
                accessEdit = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.Edition);
                accessSaveCrypt = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.SaveSignedDoc);
            }

            bool accessEditPortal = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.EditionChangeDoc);
            // accessEditInitial keeps the edit right from before the module check below, so the
            // receive fallback is not affected by that check.
            bool accessEditInitial = accessEdit;
            bool accessRefuse = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.ManRefuseIncDoc);

            // In online programs, a demo session, or a NaklPnApp or Waybills module that cannot
            // run for the firm, clears the save-signed, edit and send rights for that subsystem.
            if (ObjHelper.GetGlobalConfig.PrgSubType != GlobalCfgPrgSubType.enOffline)
            {
                if (subsAccount == SubSystems.NaklPnApp)
                {
                    IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
                    if (context.DemoMode || !protect.CanRunModule(context.FirmCode, SubSystems.NaklPnApp))
                    {
                        accessSaveCrypt = accessEdit = accessSend = false;
                    }
                }
                else if (subsAccount == SubSystems.Waybills)
                {
                    IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
                    if (context.DemoMode || !protect.CanRunModule(context.FirmCode, SubSystems.Waybills))
                    {
                        accessSaveCrypt = accessEdit = accessSend = false;
                    }
                }
            }

            // OpenZvit is offered for a document that is not locked as a resource, given the
            // portal edit right, and only when the document is not already open.
            if (!ObjHelper.GetBlockedResource.IsResourceBlocking(propDocData.FCardCode) && accessEditPortal && !forOpenedDoc)
            {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(NaklResource.OpenZvit);
                labelSrc.Append(DocEditAction.BR);
            }

            int docGovStsInt = -1, docClntStsInt = -1;
            // A status of -1 becomes the value 100 before the cast, so an absent status is
            // compared with the named NaklStatus values as 100 rather than as -1.
            ObjHelper.GetNakl.GetNaklSendStatuses(cardCode, propDocData.FormCode, out docGovStsInt, out docClntStsInt);
            var docGovStt = (NaklStatus)(docGovStsInt == -1 ? 100 : docGovStsInt);
            var docClntStt = (NaklStatus)(docClntStsInt == -1 ? 100 : docClntStsInt);
            // ActSent2 needs an exchange code other than NA and the send right. The Gov status
            // must be neither NA, DPAReject nor DPAAccepted, and the send state neither Waiting
            // nor RegBroken.
            if (xchgCode.HasValue && xchgCode.Value != DFXchgCode.NA && accessSend
                && docGovStt != NaklStatus.NA && sendStt != (int)DocSendStt.Waiting
                && docGovStt != NaklStatus.DPAReject && docGovStt != NaklStatus.DPAAccepted
                && sendStt != (int)DocSendStt.RegBroken)
            {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(NaklResource.ActSent2);
                labelSrc.Append(DocEditAction.BR);
            }

            NaklProcSpeciality procSpc;
            // An opened document reads its processing speciality from the live visual document;
            // otherwise the stored value is used.
            if (forOpenedDoc)
            {
                procSpc = NaklFunction.GetNaklProcSpec(propDocData.FormCode, propDocData.GetDocumentInstance());
            }
            else
            {
                procSpc = ObjHelper.GetNakl.GetProcSpeciality(propDocData.FCardCode);
            }

            // From here on, an OnlyClient incoming document with no exchange code is handled as
            // WaitSendToDpa, which turns on the DPA send and registration wording below.
            if (procSpc == NaklProcSpeciality.OnlyClient && route == RTFDocRoute.Income && !xchgCode.HasValue)
            {
                xchgCode = DFXchgCode.WaitSendToDpa;
            }

            switch ((DocSendStt)sendStt)
            {
                case DocSendStt.ForBuhSign:
                case DocSendStt.NadForDirSign:
                case DocSendStt.PosForStampSign:
                case DocSendStt.Imported:
                case DocSendStt.SendIsNotSigned:
                case DocSendStt.SentPacket:
                case DocSendStt.ForManagerSign:
                    // ActAcepted is offered once the client side has SIAccepted or SIReject, or
                    // the Gov side has DPAAccepted or DPAReject.
                    if (docClntStt == NaklStatus.SIAccepted || docClntStt == NaklStatus.SIReject || docGovStt == NaklStatus.DPAAccepted || docGovStt == NaklStatus.DPAReject)
                    {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActAcepted);
                        labelSrc.Append(DocEditAction.BR);
                    }

                    if (docGovStt == NaklStatus.DPAAccepted)
                    {
                        if (isExcise)
                        {
                            labelState.Append(NaklResource.ActRegisteredGovExcise);
                        }
                        else
                        {
                            labelState.Append(NaklResource.ActRegisteredGov);
                        }
                        labelState.Append(DocEditAction.BR);
                    }

                    labelState.Append(NaklResource.ActReceived2);
                    // sentToCust is true when the sender type is not OutsideSystem. hasSendJournal
                    // is true when the card journal has at least one row with OPERTYPE 14; the
                    // sort order does not affect that count.
                    bool sentToCust = GetAddrType(propDocData) != MailAddrType.OutsideSystem;
                    bool hasSendJournal = reps.GetMinCardJournal(propDocData.FCardCode).Select(String.Format("OPERTYPE = {0}", 14), "CODE DESC").Length != 0;

                    // With a known speciality and exchange code, the edit or send right unlocks
                    // the sign-and-send lines and the receive actions below. Without either, none
                    // of them is added.
                    if (procSpc != NaklProcSpeciality.NA && xchgCode.HasValue)
                    {
                        if (accessEdit || accessSend)
                        {
                            if (xchgCode.Value == DFXchgCode.WaitSendToDpa)
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActSigned3);
                                labelSrc.Append(DocEditAction.BR);
                            }
                            else if (xchgCode.Value == DFXchgCode.WaitSendToMail && sendStt != (int)DocSendStt.SentPacket)
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActSigned);
                                labelSrc.Append(DocEditAction.BR);
                            }

                            // A break here leaves the whole switch and skips the receive actions.
                            // For states other than SentPacket they are reached only on the Income
                            // route, with a Dod2ReadOnly bit in option and a state in the list.
                            // Worked example: SentPacket skips this test; ForBuhSign continues
                            // only when (option & Dod2ReadOnly) is non-zero.
                            if (sendStt != (int)DocSendStt.SentPacket)
                            {
                                if (route != RTFDocRoute.Income || (option & NaklOpt.Dod2ReadOnly) == 0)
                                {
                                    break;
                                }
                                var signStatuses = new List<DocSendStt>()
                                {
                                    DocSendStt.SendIsNotSigned,
                                    DocSendStt.NadForDirSign,
                                    DocSendStt.ForBuhSign,
                                    DocSendStt.PosForStampSign,
                                    DocSendStt.ForManagerSign,
                                    DocSendStt.NewSale
                                };
                                if (!signStatuses.Contains((DocSendStt)sendStt))
                                {
                                    break;
                                }
                            }

                            // canReceive requires that the document came through the system and
                            // that it is either not waiting for DPA sending or processed on both
                            // sides.
                            bool canReceive = sentToCust && (xchgCode != DFXchgCode.WaitSendToDpa || procSpc == NaklProcSpeciality.BothSides);
                            if (canReceive && hasSendJournal)
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActionReceived);
                                labelSrc.Append(DocEditAction.BR);
                            }

                            if (sentToCust && hasSendJournal)
                            {
                                NaklStatus sendDPAStatus = ObjHelper.GetNakl.GetNaklSendDPAStatus(propDocData.FCardCode, propDocData.FormCode);
                                // && binds tighter than ||, so ActionReceived2 is added unless the
                                // DPA send status is accepted or rejected on a BothSides document.
                                if (sendDPAStatus != NaklStatus.DPAAccepted && sendDPAStatus != NaklStatus.DPAReject || procSpc != NaklProcSpeciality.BothSides)
                                {
                                    labelSrc.Append(DocEditAction.DOT);
                                    labelSrc.Append(NaklResource.ActionReceived2);
                                    labelSrc.Append(DocEditAction.BR);
                                }
                            }
                        }
                    }
                    else if (sentToCust && accessEditInitial && hasSendJournal && accessRefuse)
                    {
                        // Fallback when the speciality is NA or no exchange code is known. The
                        // receive line needs the edit right from before the module check, the send
                        // journal and the refusal right; SentPacket also gets ActionReceived2.
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActionReceived);
                        labelSrc.Append(DocEditAction.BR);
                        if (sendStt == (int)DocSendStt.SentPacket)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActionReceived2);
                            labelSrc.Append(DocEditAction.BR);
                        }
                    }

                    break;
                // NewOut offers ActChecked2 when the user has the edit or the send right.
                case DocSendStt.NewOut:
                    if (accessEdit || accessSend)
                    {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActChecked2);
                        labelSrc.Append(DocEditAction.BR);
                    }

                    break;
                // WithErrors: processing-ended and registration texts appear after DPA acceptance.
                // Otherwise, outside Waybills, the need-to-check text is added. ERPAvailable
                // decides between an ERP action and ActAcepted.
                case DocSendStt.WithErrors:
                    if (docGovStt == NaklStatus.DPAAccepted)
                    {
                        labelState.Append(NaklResource.ActProcessingEnded);
                        labelState.Append(DocEditAction.BR);
                        if (isExcise)
                        {
                            labelState.Append(NaklResource.ActRegisteredGovExcise);
                        }
                        else
                        {
                            labelState.Append(NaklResource.ActRegisteredGov);
                        }

                        labelState.Append(DocEditAction.BR);
                    }

                    labelState.Append(NaklResource.ActionImported2);
                    if (subsAccount != SubSystems.Waybills && docGovStt != NaklStatus.DPAAccepted)
                    {
                        labelState.Append(DocEditAction.BR);
                        if (isExcise)
                        {
                            labelState.Append(NaklResource.ActNeedToCheckWithGovExcise);
                        }
                        else
                        {
                            labelState.Append(NaklResource.ActNeedToCheckWithGov);
                        }
                    }

                    if (ERPAvailable)
                    {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActionImportedCanERP);
                        labelSrc.Append(DocEditAction.BR);
                    }
                    else
                    {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActAcepted);
                        labelSrc.Append(DocEditAction.BR);
                    }

                    break;
                // Returned: registration text when DPA accepted, then the return texts and
                // ActionReturned. Non-PN incoming documents with a known speciality and the send
                // right also get ActSigned3.
                case DocSendStt.Returned:
                    if (docGovStt == NaklStatus.DPAAccepted)
                    {
                        if (isExcise)
                        {
                            labelState.Append(NaklResource.ActRegisteredGovExcise);
                        }
                        else
                        {
                            labelState.AppendLine(NaklResource.ActRegisteredGov);
                        }
                        labelState.Append(DocEditAction.BR);
                    }

                    labelState.Append(NaklResource.ActReturnedPartnerIncoming);
                    labelState.Append(NaklResource.ActReturnedExplanationIncoming);
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.ActionReturned);
                    labelSrc.Append(DocEditAction.BR);
                    if (!NaklFunction.IsPNForm(propDocData.FormCode) && procSpc != NaklProcSpeciality.NA && route == RTFDocRoute.Income)
                    {
                        if (accessSend)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActSigned3);
                            labelSrc.Append(DocEditAction.BR);
                        }
                    }
                    break;
                // DeliveredIn: when FLAGS is null or its bit with value 2048 is clear, the archive
                // texts and action are added. Otherwise only a fixed archived caption appears.
                case DocSendStt.DeliveredIn:
                    if (propDocData.FCardData == null || propDocData.FCardData.IsFLAGSNull() || (propDocData.FCardData.FLAGS & 2048) == 0)
                    {
                        labelState.Append(NaklResource.ActionArchive);
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActionArchive2);
                        labelSrc.Append(DocEditAction.BR);
                    }
                    else
                    {
                        labelState.Append("Документ архівовано");
                    }
                    break;
                case DocSendStt.Sended:
                    // IsSentByMail picks between two fixed channel wordings, which are inserted
                    // into the ActSent1 or ActSent1ToGov text.
                    var senderMethod = IsSentByMail(cardCode) ? "електронною поштою" : "прямим з’єднанням";
                    if (docGovStt == NaklStatus.DPAAccepted)
                    {
                        if (isExcise)
                        {
                            labelState.Append(NaklResource.ActRegisteredGovExcise);
                        }
                        else
                        {
                            labelState.Append(NaklResource.ActRegisteredGov);
                        }
                        labelState.Append(DocEditAction.BR);
                    }

                    if (docClntStt == NaklStatus.SIAccepted)
                    {
                        labelState.Append(NaklResource.ActAcceptedByPartner);
                        labelState.Append(DocEditAction.BR);
                    }
                    if (docGovStt == NaklStatus.DPASent)
                    {
                        labelState.Append(string.Format(NaklResource.ActSent1ToGov, senderMethod));
                    }
                    else
                    {
                        labelState.Append(string.Format(NaklResource.ActSent1, senderMethod));
                    }

                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.ActSent);
                    labelSrc.Append(DocEditAction.BR);
                    break;
                case DocSendStt.Delivered:
                case DocSendStt.Readed:
                case DocSendStt.Modificated:
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.ActDelivered);
                    labelSrc.Append(DocEditAction.BR);
                    // ActDelivered2 needs an exchange code and a document whose in-memory state is
                    // not EDReject.
                    if (xchgCode.HasValue && propDocData.FDocSendStt != DocSendStt.EDReject)
                    {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActDelivered2);
                        labelSrc.Append(DocEditAction.BR);
                    }
                    break;
                case DocSendStt.Rejected:
                    labelState.Append(NaklResource.ActAcepted1);
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.ActionReturned);
                    labelSrc.Append(DocEditAction.BR);
                    // Rejected: with WaitSendToDpa and the edit right, ActSigned is skipped only
                    // when the partner has accepted and option holds every Dod2ReadOnly bit.
                    // MailSent or WaitSendToMail with the edit right offer it as well.
                    if (xchgCode.HasValue && xchgCode.Value == DFXchgCode.WaitSendToDpa && accessEdit)
                    {
                        if (docClntStt != NaklStatus.SIAccepted || (option & NaklOpt.Dod2ReadOnly) != NaklOpt.Dod2ReadOnly)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActSigned);
                            labelSrc.Append(DocEditAction.BR);
                        }
                    }
                    else if (xchgCode.HasValue && (xchgCode.Value == DFXchgCode.MailSent || xchgCode.Value == DFXchgCode.WaitSendToMail) && accessEdit)
                    {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActSigned);
                        labelSrc.Append(DocEditAction.BR);
                    }
                    break;
                case DocSendStt.RejectedByGov:
                    if (docGovStt == NaklStatus.DPAReject)
                    {
                        labelState.Append(NaklResource.ActRejectedByGov);
                    }
                    if (docClntStt == NaklStatus.SIAccepted)
                    {
                        labelState.Append(NaklResource.ActAcceptedByPartner);
                    }
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.ActAcepted);
                    labelSrc.Append(DocEditAction.BR);
                    // RejectedByGov: ActSigned is added for WaitSendToDpa when the edit right is
                    // present, and for MailSent or WaitSendToMail without an edit test.
                    if (xchgCode.HasValue && xchgCode.Value == DFXchgCode.WaitSendToDpa && accessEdit)
                    {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActSigned);
                        labelSrc.Append(DocEditAction.BR);
                    }
                    else if (xchgCode == DFXchgCode.MailSent || xchgCode == DFXchgCode.WaitSendToMail)
                    {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActSigned);
                        labelSrc.Append(DocEditAction.BR);
                    }
                    break;
                case DocSendStt.Duplicate:
                    labelState.Append("Документ являється дублікатом вихідного документа. \r\n                    Створений копіюванням в реєстрі виданих та отриманих податкових накладних");
                    break;
                case DocSendStt.DuplicatePrimary:
                    labelState.Append("Документ є дублікатом вихідного документа.");
                    labelState.Append(DocEditAction.BR);
                    labelState.Append("Створений копіюванням в реєстрі первинних документів.");
                    break;
            }

            // Documents waiting to be mailed that are already Sended or Delivered can be sent to
            // the partner again, given the edit right.
            if (xchgCode == DFXchgCode.WaitSendToMail)
            {
                if (sendStt == (int)DocSendStt.Sended || sendStt == (int)DocSendStt.Delivered)
                {
                    if (accessEdit)
                    {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActSendPartnerAgain);
                        labelSrc.Append(DocEditAction.BR);
                    }
                }
            }

            if (propDocData != null)
            {
                // The main-table row for the card supplies partner name, sender, form and
                // processing type. The list must hold at least one item, because items[0] is read
                // directly.
                List<NaklMainTableItem> items = ObjHelper.GetNakl.GetMainTableDataList(new List<long>() { propDocData.FCardCode });
                string partner = items[0].PartnerName;
                IDFDocParams idf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IDFDocParams)) as IDFDocParams;
                RIStatus riStatus = idf.GetDocRiStatus(propDocData.FCardCode);
                DocStatus docStatus = propDocData.FStatus;

                // The RI status adds at most one hint. The first matching status in the chain
                // wins, and the final branch handles the remaining statuses only when an exchange
                // code other than NA is known.
                if (riStatus == RIStatus.Returned)
                {
                    labelState.Append(DocEditAction.BR);
                    labelState.Append(String.Format(DocFlowRes.INRet, partner));
                }
                else if (riStatus == RIStatus.Undefined)
                {
                    labelState.Append(DocEditAction.BR);
                    labelState.Append(DocFlowRes.INAccNN);
                }
                else if (riStatus == RIStatus.Received)
                {
                    // Documents from outside the system get a text chosen by PN form or
                    // non-OnlyClient processing. Others get the received text, in its registration
                    // wording when the exchange code is WaitSendToDpa.
                    if (items[0].Sender == MailAddrType.OutsideSystem)
                    {
                        labelState.Append(DocEditAction.BR);
                        if (NaklFunction.IsPNForm(items[0].FormCode) || items[0].ProcType != NaklProcSpeciality.OnlyClient)
                        {
                            labelState.Append(NaklResource.CptPNDocFromOtherSystem);
                        }
                        else
                        {
                            labelState.Append(NaklResource.CptAdd2DocFromOtherSystem);
                        }
                    }
                    else
                    {
                        labelState.Append(DocEditAction.BR);
                        if (xchgCode == DFXchgCode.WaitSendToDpa)
                        {
                            if (isExcise)
                            {
                                labelState.Append(DocFlowRes.InReceivedForRegExcise);
                            }
                            else
                            {
                                labelState.Append(DocFlowRes.InReceivedForReg);
                            }
                        }
                        else
                        {
                            labelState.Append(DocFlowRes.INReceived);
                        }
                    }
                }
                else if (riStatus == RIStatus.PartnerCertAbs)
                {
                    labelState.Append(DocEditAction.BR);
                    labelState.Append(String.Format(DocFlowRes.OUTPartnerCertAbs, partner));
                }
                else if (riStatus == RIStatus.PartnerCertOutdated)
                {
                    labelState.Append(DocEditAction.BR);
                    labelState.Append(String.Format(DocFlowRes.OUTPartnerCertOutd, partner));
                }
                else if (riStatus == RIStatus.PartnerLicAbs)
                {
                    labelState.Append(DocEditAction.BR);
                    labelState.Append(String.Format(DocFlowRes.OUTPartnerLicAbs, partner));
                }
                else if (riStatus == RIStatus.PartnerLicOutdated)
                {
                    labelState.Append(DocEditAction.BR);
                    labelState.Append(String.Format(DocFlowRes.OUTPartnerLicOutdated, partner));
                }
                else if (riStatus == RIStatus.DFDenied)
                {
                    labelState.Append(DocEditAction.BR);
                    labelState.Append(String.Format(DocFlowRes.OUTDFDenied, partner));
                }
                else if (riStatus == RIStatus.NotDeliveredDPA)
                {
                    labelState.Append(DocEditAction.BR);
                    // NotDeliveredDPA always adds a BR, but the message only when the in-memory
                    // state is neither Delivered nor Sended.
                    if (propDocData.FDocSendStt != DocSendStt.Delivered && propDocData.FDocSendStt != DocSendStt.Sended)
                    {
                        labelState.Append(String.Format(DocFlowRes.NotAcceptedByDPA, partner));
                    }
                }
                else if (riStatus == RIStatus.NotAcceptedDPA)
                {
                    labelState.Append(DocEditAction.BR);
                    if (isExcise)
                    {
                        labelState.Append(DocFlowRes.OUTNotAcceptedDPAExcise);
                    }
                    else
                    {
                        labelState.Append(DocFlowRes.OUTNotAcceptedDPA);
                    }
                    // SingleBR separates the not-accepted message from the resend instruction. The
                    // instruction uses the ToGovAndPartner wording when the client status is
                    // SIAccepted.
                    labelState.Append(DocEditAction.SingleBR);
                    if (docClntStt == NaklStatus.SIAccepted)
                    {
                        labelState.Append(DocFlowRes.OUTSendDocumentAgainToGovAndPartner);
                    }
                    else
                    {
                        labelState.Append(DocFlowRes.OUTSendDocumentAgainToGov);
                    }
                }
                else if (xchgCode.HasValue && xchgCode.Value != DFXchgCode.NA)
                {
                    // The signer list comes from the organisation's PN or D2 sign configuration,
                    // and signNum from GetDocSendSttAndSignNum marks where the pending signers
                    // start. Worked example: three configured signers and signNum 1 give the role
                    // words of entries 1 and 2, joined by ", ".
                    SignInfo[] signInfo;
                    if (NaklFunction.IsPNForm(propDocData.FormCode))
                    {
                        signInfo = ObjHelper.SignSettings.GetSignInfoList(propDocData.InitIdOrg, ZFormPartSubSys.NaklPnSignConfig);
                    }
                    else
                    {
                        signInfo = ObjHelper.SignSettings.GetSignInfoList(propDocData.InitIdOrg, ZFormPartSubSys.NaklD2SignConfig);
                    }

                    int signSendStt, signNum;
                    ObjHelper.GetReps.GetDocSendSttAndSignNum(propDocData.FCardCode, out signSendStt, out signNum);
                    StringBuilder strSigners = new StringBuilder();
                    for (int i = 0; i < signInfo.Length; i++)
                    {
                        if (signNum <= i)
                        {
                            if (strSigners.Length > 0)
                            {
                                strSigners.Append(", ");
                            }
                            strSigners.Append(SignerName(signInfo[i].SignState));
                        }
                    }

                    if (riStatus == RIStatus.NotSigBuh || riStatus == RIStatus.NotSigDir || riStatus == RIStatus.NotSigEmolyee || riStatus == RIStatus.NotSigHED)
                    {
                        // A document not yet sent, meaning state NewOut or -1, picks its wording
                        // by document status. Later send states use the ready-for-signing wording.
                        if (signSendStt == (int)DocSendStt.NewOut || signSendStt == -1)
                        {
                            if (docStatus == DocStatus.Imported)
                            {
                                labelState.Append(String.Format(DocFlowRes.OUTDocNotSignedByPreImported, "документ", strSigners.ToString()));
                            }
                            else if (docStatus == DocStatus.Errorneous)
                            {
                                labelState.Append(DocFlowRes.OUTDocNotSignedByPreErrorneoous);
                            }
                            else if (docStatus == DocStatus.Occorded)
                            {
                                labelState.Append(String.Format(DocFlowRes.OUTDocNotSignedByReady, "документ", strSigners.ToString()));
                            }
                            else
                            {
                                labelState.Append(String.Format(DocFlowRes.OUTDocNotSisnedByPre, strSigners.ToString()));
                            }
                        }
                        else
                        {
                            labelState.Append(String.Format(DocFlowRes.OUTDocNotSignedByReady, "документ", strSigners.ToString()));
                        }
                    }
                    else if (riStatus == RIStatus.NotSigStamp)
                    {
                        labelState.Append(DocFlowRes.OUTDocNotSignedByStamp);
                    }
                    else if (riStatus == RIStatus.NotSend)
                    {
                        StringBuilder arrayToSign = new StringBuilder();
                        for (int i = 0; i < signInfo.Length; ++i)
                        {
                            if (arrayToSign.Length > 0)
                                arrayToSign.Append(", ");

                            arrayToSign.Append(SignerName(signInfo[i].SignState));
                        }

                        if (arrayToSign.Length == 0)
                        {
                            labelState.Append(DocFlowRes.DocMustBeSendPartner);
                        }
                        else
                        {
                            labelState.Append(String.Format(DocFlowRes.DOCNotSent, arrayToSign.ToString()));
                        }
                    }
                    else if (riStatus == RIStatus.NotSentToCustomer)
                    {
                        StringBuilder arrayToSign = new StringBuilder();
                        for (int i = 0; i < signInfo.Length; ++i)
                        {
                            if (arrayToSign.Length > 0)
                                arrayToSign.Append(", ");

                            arrayToSign.Append(SignerName(signInfo[i].SignState));
                        }

                        // NotSentToCustomer: with no configured roles the generic send text is
                        // used. With no Gov status and the partner at SIAccepted, the text asks to
                        // send to the government instead of using the generic DPA wording.
                        if (arrayToSign.Length == 0)
                        {
                            labelState.Append(DocFlowRes.DocMustBeSendPartner);
                        }
                        else if (docGovStt == NaklStatus.NA && docClntStt == NaklStatus.SIAccepted)
                        {
                            if (isExcise)
                            {
                                labelState.Append(NaklResource.ActNeedSendToGovExcise);
                            }
                            else
                            {
                                labelState.Append(NaklResource.ActNeedSendToGov);
                            }
                        }
                        else
                        {
                            labelState.Append(String.Format(DocFlowRes.OUTDocNotSentDPA, arrayToSign.ToString()));
                        }
                    }
                    else if (riStatus == RIStatus.Delivered)
                    {
                        if (docGovStt == NaklStatus.DPAAccepted)
                        {
                            if (isExcise)
                            {
                                labelState.Append(NaklResource.ActRegisteredGovExcise);
                            }
                            else
                            {
                                labelState.AppendLine(NaklResource.ActRegisteredGov);
                            }
                            labelState.Append(DocEditAction.BR);
                        }
                        labelState.Append(DocFlowRes.OUTDeliveredNew);
                    }
                }
            }

            // Save-signed is offered for OnlyClient documents that DPA has not accepted, given the
            // save right.
            if (procSpc == NaklProcSpeciality.OnlyClient && accessSaveCrypt && docGovStt != NaklStatus.DPAAccepted)
            {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.SaveCryptDoc);
                labelSrc.Append(DocEditAction.BR);
            }

            // Archiving incoming documents needs the CreateLetter and ArchiveDocument rights and a
            // template writable for the card's CHARCODE. The form must be neither excise nor
            // Waybills, and isGlobalFB and CheckCanArchiveDoc must both be true.
            if (accessArchive && SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.ArchiveDocument)
                && !ObjHelper.GetRTFs.CheckIsTemplateReadOnly(context.IdUser, propDocData.FTmpl.FTmplData.CHARCODE, option)
                && !isExcise
                && subsAccount != SubSystems.Waybills
                && MELVILIAEnvironment.GetObject<IStartupConnect>().isGlobalFB
                && ObjHelper.GetRTFs.CheckCanArchiveDoc(propDocData.FCardCode))
            {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.MoveDocToArchive);
                labelSrc.Append(DocEditAction.BR);
            }

            // Operation notes stored with the SentPacket state are parsed by CheckParseOperNotes,
            // which may rewrite goOperStates; its two other outputs are discarded. Whatever text
            // remains is appended to the state.
            string goOperStates = reps.GetCardOperNotes(propDocData.FCardCode, DocSendStt.SentPacket);
            if (!string.IsNullOrEmpty(goOperStates))
            {
                string dummy1 = null, dummy2 = null;
                DocPropsHelperCom.CheckParseOperNotes(goOperStates, ref dummy1, ref dummy2, ref goOperStates);

                if (!string.IsNullOrEmpty(goOperStates))
                {
                    labelState.Append(DocEditAction.BR);
                    labelState.Append(goOperStates);
                }
            }

            #region Запит на друк документа
            // Same print-request logic as in UpdateMenuStatus, but here it applies to incoming
            // documents in the WithErrors state and writes to labelState and labelSrc.
            if (route == RTFDocRoute.Income && propDocData.FCardData != null && sendStt == (int)DocSendStt.WithErrors && !propDocData.FCardData.IsDOC_OUTIDNull())
            {
                PrnQryStt status = ObjHelper.GetRTFs.GetDocPrnStt(propDocData.FCardCode);
                DateTime? changeTime = ObjHelper.GetRTFs.GetPQStatusChangeTime(propDocData.FCardCode);
                propDocData.FDocPrnQryStt = (int)status;
                if (status != PrnQryStt.Unknown)
                {
                    labelState.Append(DocEditAction.BR);
                    labelState.Append(RTFDocRes.PQStatusCapt);
                    labelState.Append(DocEditAction.BR);

                    switch (status)
                    {
                        case PrnQryStt.Sent:
                            labelState.Append(RTFDocRes.PQSttSent2);
                            break;
                        case PrnQryStt.Delivered:
                            labelState.Append(RTFDocRes.PQSttDelivered2);
                            break;
                        case PrnQryStt.InProcess:
                            labelState.Append(RTFDocRes.PQSttInproc2);
                            break;
                        case PrnQryStt.Waiting:
                            if (changeTime != null)
                                labelState.Append(string.Format(RTFDocRes.PQSttWaitingForDoc2, changeTime.Value.AddDays(14).ToString("dd.MM.yyyy")));
                            break;
                    }

                    if (status != PrnQryStt.Waiting)
                    {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(ZvitSharedResource.PQSendStatusQuery);
                    }
                    else if (changeTime == null || changeTime.Value.AddDays(14) <= DateTime.Today)
                    {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(ZvitSharedResource.PQSendQueryAgain);
                    }
                    labelSrc.Append(DocEditAction.BR);
                }
                else
                {
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(ZvitSharedResource.PQSendQuery);
                    labelSrc.Append(DocEditAction.BR);
                }
            }
            #endregion

            // A risk answer linked to the document, found by SeekRiskAnswerByNakl for the firm,
            // gets an action formatted with its card code.
            var cardCodeKvt = ObjHelper.GetNakl.SeekRiskAnswerByNakl(cardCode, context.FirmCode);
            if (cardCodeKvt > 0)
            {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(string.Format(DocEditAction.OpenGnauRiskAnswer, Convert.ToInt64(cardCodeKvt)));
                labelSrc.Append(DocEditAction.BR);
            }

            // Fuel excise invoices for which CanSendDPAIncomingExciseInvoice returns true get the
            // unarchive-and-send action.
            if (NaklFunction.IsFuelExciseInvoice(propDocData.FormCode) && ObjHelper.GetNakl.CanSendDPAIncomingExciseInvoice(propDocData.FCardCode))
            {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(NaklResource.ActUnarchiveSendDpa);
                labelSrc.Append(DocEditAction.BR);
            }
        }

        /// <summary>
        /// Adds the state text and the action for the signer at position signNum and returns true
        /// when that position exists. Roles without a case, such as Reader, add nothing but still
        /// return true. Worked example: queue [Buh, Director] with signNum 1 adds the director
        /// texts; signNum 2 returns false with nothing added.
        /// </summary>
        public static bool CreateSignOption(SignInfo[] signQueue, StringBuilder labelState, StringBuilder labelSrc, ZDocumentImplData docData, DocSendStt sendStt)
        {
            int signNum = ObjHelper.GetReps.GetSignNum(docData.FCardCode);
            // With a null or empty queue, the listed signing states get the generic ActForVOSign
            // texts, and other states return false at once. The range check below then returns
            // false for such a queue as well, so the lines stay appended while the caller sees
            // false.
            if (signQueue == null || signQueue.Length == 0)
            {
                if (sendStt == DocSendStt.ForBuhSign || sendStt == DocSendStt.NadForDirSign || sendStt == DocSendStt.SendIsNotSigned
                    || sendStt == DocSendStt.ForManagerSign || sendStt == DocSendStt.NewCorrErrAct)
                {
                    labelState.Append(NaklResource.ActForVOSign1);
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.ActForVOSign);
                    labelSrc.Append(DocEditAction.BR);
                }
                else
                {
                    return false;
                }
            }

            if (signQueue == null || signNum < 0 || signNum >= signQueue.Length)
            {
                return false;
            }

            switch (signQueue[signNum].SignState)
            {
                case DocSignState.Other:
                    labelState.Append(NaklResource.ActForVOSign1);
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.ActForVOSign);
                    labelSrc.Append(DocEditAction.BR);
                    break;
                case DocSignState.Employee:
                    labelState.Append(NaklResource.ActForEmployeeSign1);
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.ActForEmployeeSign);
                    labelSrc.Append(DocEditAction.BR);
                    break;
                case DocSignState.Buh:
                    labelState.Append(NaklResource.ActForBuhSign1);
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.ActForBuhSign);
                    labelSrc.Append(DocEditAction.BR);
                    break;
                case DocSignState.Director:
                    labelState.Append(NaklResource.ActForDirSign1);
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.ActForDirSign);
                    labelSrc.Append(DocEditAction.BR);
                    break;
                case DocSignState.Stamp:
                    labelState.Append(NaklResource.ActForStampSign1);
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.ActForStampSign);
                    labelSrc.Append(DocEditAction.BR);
                    break;
            }

            return true;
        }

        /// <summary>
        /// Looks at the first journal row with OPERTYPE 4, in the order Select returns. It counts
        /// as mail when EXCHANGEWAY is present and converts to 3. No such row, or a null
        /// EXCHANGEWAY, gives false.
        /// </summary>
        private static bool IsSentByMail(long cardCode)
        {
            bool retVal = false;
            var journalTable = ObjHelper.GetReps.GetMinCardJournal(cardCode);
            var journalMailRows = journalTable.Select(string.Format("OPERTYPE = {0}", 4));
            if (journalMailRows.Length != 0 && !journalMailRows[0].IsNull("EXCHANGEWAY"))
                retVal = Convert.ToInt32(journalMailRows[0]["EXCHANGEWAY"].ToString()) == 3;
            return retVal;
        }

        /// <summary>
        /// Outgoing Nakl builder. The RI text is built first and parked in tag, then labelState is
        /// cleared. Next, either a history summary (no exchange code) or a switch on the stored
        /// send state adds state and action lines. The common save, archive and risk-answer actions
        /// follow, and tag is appended last after a BR.
        /// </summary>
        public static void FillNaklTabActionOut(Ctx context, ZDocumentImplData propDocData, RTFDocRoute route, bool ERPAvailable,
            bool forOpenedDoc, StringBuilder labelSrc, StringBuilder labelState)
        {
            IGlobalConfig cfg = ObjHelper.GetGlobalConfig;
            IReps reps = ObjHelper.GetReps;
            IDFDocs dfDocs = MELVILIAEnvironment.GetObject<IDFDocs>();

            long cardCode = propDocData.FCardCode;
            // Here isD2 also covers excise updates. It gates the LnkRevoke action for MinusDod2
            // documents in the Sended and Delivered cases.
            bool isD2 = NaklFunction.IsD2Form(propDocData.FormCode) || NaklFunction.IsExciseUpdate(propDocData.FormCode);
            bool isExcise = NaklFunction.IsExciseForm(propDocData.FormCode);
            // option takes one form flag from the first matching kind in this chain, or none if no
            // kind matches, plus IsJur or IsFiz. isReadOnlyErpn checks that combination for the
            // user.
            NaklOpt option = NaklOpt.None;
            if (NaklFunction.IsExpProvisionPNForm(propDocData.FormCode))
            {
                option |= NaklOpt.ExpProvisionPnReadOnly;
            }
            else if (NaklFunction.IsExpProvisionDod2Form(propDocData.FormCode))
            {
                option |= NaklOpt.ExpProvisionDod2ReadOnly;
            }
            else if (NaklFunction.IsPNForm(propDocData.FormCode))
            {
                option |= NaklOpt.PnReadOnly;
            }
            else if (NaklFunction.IsD2Form(propDocData.FormCode))
            {
                option |= NaklOpt.Dod2ReadOnly;
            }
            else if (NaklFunction.IsExciseInvoice(propDocData.FormCode))
            {
                option |= NaklOpt.ExciseInvoiceForm;
            }
            else if (NaklFunction.IsExciseUpdate(propDocData.FormCode))
            {
                option |= NaklOpt.ExciseUpdateForm;
            }
            else if (NaklFunction.IsInventoryAct(propDocData.FormCode))
            {
                option |= NaklOpt.AktInvForm;
            }
            else if (NaklFunction.IsRefillRequest(propDocData.FormCode))
            {
                option |= NaklOpt.RefillRequestForm;
            }

            if (NaklFunction.IsNaklJurForm(propDocData.FormCode))
            {
                option |= NaklOpt.IsJur;
            }
            else
            {
                option |= NaklOpt.IsFiz;
            }
            bool isReadOnlyErpn = ObjHelper.GetRTFs.CheckIsTemplateReadOnly(context.IdUser, null, option);
            NaklProcSpeciality procSpc = NaklProcSpeciality.NA;

            // The partner value from GetIPN is compared with NonVATIpn when choosing partner
            // hints.
            string strOtherAddress = ObjHelper.GetNakl.GetIPN(propDocData.FCardCode, propDocData.FormCode);

            // If reading the processing speciality throws, procSpc stays NA and the
            // speciality-based conditions below behave accordingly.
            try
            {
                if (forOpenedDoc)
                {
                    VisualDocument doc = propDocData.GetDocumentInstance();
                    procSpc = NaklFunction.GetNaklProcSpec(propDocData.FormCode, doc);
                }
                else
                {
                    procSpc = ObjHelper.GetNakl.GetProcSpeciality(propDocData.FCardCode);
                }
            }
            catch
            {
            }

            // The sign configuration is picked by the card's IDORG and the form part for this
            // FormCode.
            SignInfo[] signInfo = ObjHelper.SignSettings.GetSignInfoList(propDocData.FCardData.IDORG, SignSettHelper.GetFormPartByFormCode(propDocData.FormCode));

            SubSystems subsAccount = NaklFunction.GetSubSystem(propDocData.FormCode);

            int docGovStsInt, docClntStsInt;
            ObjHelper.GetNakl.GetNaklSendStatuses(cardCode, propDocData.FormCode, out docGovStsInt, out docClntStsInt);
            // Statuses are cast as returned, so -1 stays -1 here. Several tests below compare the
            // raw docGovStsInt and docClntStsInt values.
            var docGovStt = (NaklStatus)docGovStsInt;
            var docClntStt = (NaklStatus)docClntStsInt;

            bool accessEditOut = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.Edition);

            // The exchange code is read for the Outcome route. Whether it has a value decides
            // between the history summary and the state switch below.
            var xchgCode = dfDocs.GetCurXchgCode(propDocData.InitIdOrg, propDocData.FCardCode, SDoc.NakladnaIn, RTFDocRoute.Outcome);

            // confAllowEdit lets users of another organisation check and archive only when merged
            // editing is allowed.
            bool confAllowEdit = cfg.MergedDocumentsEditAllow || propDocData.InitIdOrg == context.FirmCode;
            // docSendStt starts from the in-memory state. In the branch with an exchange code it
            // is replaced by the stored one.
            int docSendStt = (int)propDocData.FDocSendStt;

            if (propDocData != null)
            {
                DocStatus status = propDocData.FStatus;

                // RegBroken adds its text and then still runs the chain below, reaching the RI
                // branch. DocError and CanceledByAgreement get a single text instead.
                if (propDocData.FDocSendStt == DocSendStt.RegBroken)
                {
                    labelState.Append(DocFlowRes.RegBreak);
                }

                if (propDocData.FDocSendStt == DocSendStt.DocError)
                {
                    labelState.Append(DocFlowRes.RegCancel);
                }
                else if (propDocData.FDocSendStt == DocSendStt.CanceledByAgreement)
                {
                    labelState.Append(ZvitSharedResource.DocIsBlocked);
                }
                else
                {
                    string Name = ObjHelper.GetNakl.GetNaklPartnerName(cardCode);
                    RIStatus riStatus = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IDFDocParams)) as IDFDocParams).GetDocRiStatus(propDocData.FCardCode);
                    int signSendStt, ourStamp;
                    ObjHelper.GetReps.GetDocSendSttAndSignNum(propDocData.FCardCode, out signSendStt, out ourStamp);
                    StringBuilder strSigners = new StringBuilder();
                    // strSigners lists roles from index ourStamp onward. Worked example: three
                    // configured signers and ourStamp 2 list only the third role; ourStamp 3 or
                    // more lists none.
                    for (int i = 0; i < signInfo.Length; i++)
                    {
                        if (ourStamp <= i)
                        {
                            if (strSigners.Length > 0)
                            {
                                strSigners.Append(", ");
                            }
                            strSigners.Append(SignerName(signInfo[i].SignState));
                        }
                    }

                    // The not-signed text appears for a not-signed RI status or any pending
                    // signer, but only while the Gov status is NA.
                    if ((riStatus == RIStatus.NotSigBuh || riStatus == RIStatus.NotSigDir || riStatus == RIStatus.NotSigEmolyee || riStatus == RIStatus.NotSigHED || strSigners.Length > 0)
                        && docGovStt == NaklStatus.NA)
                    {
                        if (signSendStt == (int)DocSendStt.NewOut || signSendStt == -1)
                        {
                            if (status == DocStatus.Imported)
                            {
                                labelState.Append(String.Format(DocFlowRes.OUTDocNotSignedByPreImported, "документ", strSigners.ToString()));
                            }
                            else if (status == DocStatus.Errorneous)
                            {
                                labelState.Append(DocFlowRes.OUTDocNotSignedByPreErrorneoous);
                            }
                            else if (status == DocStatus.Occorded)
                            {
                                labelState.Append(String.Format(DocFlowRes.OUTDocNotSignedByReady, "документ", strSigners.ToString()));
                            }
                            else
                            {
                                labelState.Append(String.Format(DocFlowRes.OUTDocNotSisnedByPre, strSigners.ToString()));
                            }
                        }
                        else
                        {
                            labelState.Append(string.Format(DocFlowRes.OUTDocNotSignedByReady, "документ", strSigners.ToString()));
                        }
                    }
                    else if (riStatus == RIStatus.NotSigStamp)
                    {
                        labelState.Append(DocFlowRes.OUTDocNotSignedByStamp);
                    }
                    else if (riStatus == RIStatus.NotSend)
                    {
                        StringBuilder arrayToSign = new StringBuilder();
                        for (int i = 0; i < signInfo.Length; ++i)
                        {
                            if (arrayToSign.Length > 0)
                                arrayToSign.Append(", ");

                            arrayToSign.Append(SignerName(signInfo[i].SignState));
                        }

                        if (arrayToSign.Length == 0)
                        {
                            labelState.Append(DocFlowRes.DocMustBeSendPartner);
                        }
                        else
                        {
                            // Partner hints are skipped when the partner already has the document
                            // or processing is OnlyGov. DPA-registered documents are asked to go
                            // to the partner, and OnlyClient ones to go for registration. Others
                            // get a suggestion unless the partner value is in NonVATIpn.
                            if (!partnerSentStatuses.Contains(docClntStt) && procSpc != NaklProcSpeciality.OnlyGov)
                            {
                                if (docGovStt == NaklStatus.DPAAccepted)
                                {
                                    labelState.Append(NaklResource.ActNeedSentToPartnerRegistered);
                                }
                                else if (procSpc == NaklProcSpeciality.OnlyClient)
                                {
                                    labelState.Append(NaklResource.ActNeedSentToPartnerForRegister);
                                }
                                else if (!NonVATIpn.Contains(strOtherAddress))
                                {
                                    labelState.Append(NaklResource.ActSuggestionToSendToPartner);
                                }
                            }
                            // A reminder to send to the government follows, unless DPA already has
                            // the document or processing is OnlyClient.
                            if (!DpaSentStatuses.Contains(docGovStt) && procSpc != NaklProcSpeciality.OnlyClient)
                            {
                                if (isExcise)
                                {
                                    labelState.Append(NaklResource.ActNeedSendToGovExcise);
                                }
                                else
                                {
                                    labelState.Append(NaklResource.ActNeedSendToGov);
                                }
                            }
                        }
                    }
                    else if (riStatus == RIStatus.NotSentToCustomer)
                    {
                        StringBuilder arrayToSign = new StringBuilder();
                        for (int i = 0; i < signInfo.Length; ++i)
                        {
                            if (arrayToSign.Length > 0)
                                arrayToSign.Append(", ");

                            arrayToSign.Append(SignerName(signInfo[i].SignState));
                        }

                        if (arrayToSign.Length == 0)
                        {
                            labelState.Append(DocFlowRes.DocMustBeSendPartner);
                        }
                        else
                        {
                            if (!partnerSentStatuses.Contains(docClntStt) && !NonVATIpn.Contains(strOtherAddress) && procSpc != NaklProcSpeciality.OnlyGov)
                            {
                                labelState.Append(NaklResource.ActSuggestionToSendToPartner);
                            }
                            if (!DpaSentStatuses.Contains(docGovStt) && procSpc != NaklProcSpeciality.OnlyClient)
                            {
                                if (isExcise)
                                {
                                    labelState.Append(NaklResource.ActNeedSendToGovExcise);
                                }
                                else
                                {
                                    labelState.Append(NaklResource.ActNeedSendToGov);
                                }
                            }
                        }
                    }
                    else if (riStatus == RIStatus.NotAcceptedDPA)
                    {
                        if (isExcise)
                        {
                            labelState.Append(DocFlowRes.OUTNotAcceptedDPAExcise);
                        }
                        else if (subsAccount == SubSystems.Waybills)
                        {
                            labelState.Append(DocFlowRes.OUTNotAcceptedDPAWaybill);
                        }
                        else
                        {
                            labelState.Append(DocFlowRes.OUTNotAcceptedDPA);
                        }
                        labelState.Append(DocEditAction.SingleBR);
                        if (docClntStt == NaklStatus.SIAccepted)
                        {
                            labelState.Append(DocFlowRes.OUTSendDocumentAgainToGovAndPartner);
                        }
                        else
                        {
                            labelState.Append(DocFlowRes.OUTSendDocumentAgainToGov);
                        }
                    }
                    else if (riStatus == RIStatus.Delivered)
                    {
                        if (docGovStt == NaklStatus.DPAAccepted)
                        {
                            if (isExcise)
                            {
                                labelState.Append(NaklResource.ActRegisteredGovExcise);
                            }
                            else
                            {
                                labelState.AppendLine(NaklResource.ActRegisteredGov);
                            }
                            labelState.Append(DocEditAction.BR);
                        }
                        labelState.Append(DocFlowRes.OUTDeliveredNew);
                    }
                    else if (riStatus != RIStatus.NotDelivered && riStatus != RIStatus.NotDeliveredPartner)
                    {
                        // Statuses other than NotDelivered and NotDeliveredPartner land here. A
                        // Waiting document shows the receipt-wait text when none of the statuses
                        // tested first matched.
                        if (riStatus == RIStatus.NotDeliveredDPA)
                        {
                            if (isExcise)
                            {
                                labelState.Append(String.Format(DocFlowRes.OUTNotDeliveredDPAExcise));
                            }
                            else
                            {
                                labelState.Append(String.Format(DocFlowRes.OUTNotDeliveredDPA));
                            }
                        }
                        else if (riStatus == RIStatus.PartnerCertAbs)
                        {
                            labelState.Append(String.Format(DocFlowRes.OUTPartnerCertAbs, Name));
                        }
                        else if (riStatus == RIStatus.PartnerCertOutdated)
                        {
                            labelState.Append(String.Format(DocFlowRes.OUTPartnerCertOutd, Name));
                        }
                        else if (riStatus == RIStatus.PartnerLicAbs)
                        {
                            labelState.Append(String.Format(DocFlowRes.OUTPartnerLicAbs, Name));
                        }
                        else if (riStatus == RIStatus.PartnerLicOutdated)
                        {
                            labelState.Append(String.Format(DocFlowRes.OUTPartnerLicOutdated, Name));
                        }
                        else if (riStatus == RIStatus.DFDenied)
                        {
                            labelState.Append(String.Format(DocFlowRes.OUTDFDenied, Name));
                        }
                        else if (propDocData.FDocSendStt == DocSendStt.Waiting)
                        {
                            labelState.Append(DocEdit.CaptWaitingForKvt2);
                        }
                    }
                }
            }

            // The RI text moves to tag and labelState is cleared, so the state texts built below
            // come first and tag is appended at the end.
            string tag = labelState.ToString();
            labelState.Length = 0;

            // Save-signed needs the save right and a writable ERPN template.
            bool accessSaveCrypt = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.SaveSignedDoc) && !isReadOnlyErpn;
            bool canSignAddAnybody = true;

            // No exchange code: the state text summarises client and DPA history from
            // GetNaklDocProps. Both values become 100 when the props are missing.
            if (!xchgCode.HasValue)
            {
                ZvitInterface.NaklInfo2 docData = ZvitInterface.ObjHelper.GetNakl.GetNaklDocProps(propDocData.FCardCode, propDocData.FormCode);
                int partnerStatus = docData == null ? 100 : docData.SendDPA;

                NaklStatus clientStatus = (NaklStatus)(docData == null ? 100 : docData.SendPerson);

                ZvitInterface.IgnoreRouteType ignoreRouteType;
                // An opened, editable document reads the ignore-route value from field N21 for PN
                // forms and N23 for all others. Otherwise the stored IgnoreRoute is used, or No
                // when there are no props.
                if (forOpenedDoc && !propDocData.ReadOnly)
                {
                    VisualDocument visualDoc = propDocData.GetDocumentInstance();
                    if (NaklFunction.IsPNForm(propDocData.FormCode))
                    {
                        ignoreRouteType = (ZvitInterface.IgnoreRouteType)visualDoc.GetLongValue("N21");
                    }
                    else
                    {
                        ignoreRouteType = (ZvitInterface.IgnoreRouteType)visualDoc.GetLongValue("N23");
                    }
                }
                else
                {
                    ignoreRouteType = docData != null ? docData.IgnoreRoute : ZvitInterface.IgnoreRouteType.No;
                }

                StringBuilder label = new StringBuilder();
                label.Append(NaklResource.ActProcessingEnded);
                label.Append(DocEditAction.BR);
                if (clientStatus == NaklStatus.SendPartner)
                {
                    label.Append("Документ відправлявся контрагенту");
                    label.Append(DocEditAction.BR);
                }
                if (clientStatus == NaklStatus.DeliveredPartner)
                {
                    label.Append("Документ був доставлений контрагенту");
                    label.Append(DocEditAction.BR);
                }
                if (clientStatus == NaklStatus.SIAccepted)
                {
                    label.Append("Документ був затверджений контрагентом");
                    label.Append(DocEditAction.BR);
                }
                if (clientStatus == NaklStatus.SIReject)
                {
                    label.Append("Документ був відхилений контрагентом");
                    label.Append(DocEditAction.BR);
                }
                // The SendDPA value is compared with the literal codes 9, 10, 12 and 11, each of
                // which adds its own line. Any other value adds nothing.
                if (partnerStatus == 9)
                {
                    label.Append("Документ відправлявся в ДПС");
                    label.Append(DocEditAction.BR);
                }
                if (partnerStatus == 10)
                {
                    label.Append("Документ був доставлений в ДПС");
                    label.Append(DocEditAction.BR);
                }
                if (partnerStatus == 12)
                {
                    if (isExcise)
                    {
                        label.Append(NaklResource.ActRegisteredGovExcise);
                    }
                    else
                    {
                        label.Append(NaklResource.ActRegisteredGov);
                    }
                    label.Append(DocEditAction.BR);
                }
                if (partnerStatus == 11)
                {
                    label.Append("Документ був відхилений в ДПС");
                    label.Append(DocEditAction.BR);
                }

                // ActAcepted is offered once the client side reached SIAccepted or SIReject, or
                // the Gov side reached DPAAccepted or DPAReject; the raw integers are compared.
                if (docClntStsInt == (int)NaklStatus.SIAccepted || docClntStsInt == (int)NaklStatus.SIReject || docGovStsInt == (int)NaklStatus.DPAAccepted || docGovStsInt == (int)NaklStatus.DPAReject)
                {
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.ActAcepted);
                    labelSrc.Append(DocEditAction.BR);
                }

                if (ignoreRouteType != ZvitInterface.IgnoreRouteType.GovAndPartner)
                {
                    if (docClntStsInt != 6 || docClntStsInt != 12 || docGovStsInt != 12 || docGovStsInt != 11)
                    {
                        // Send-to-partner is offered when the client status is NA and DPA has
                        // accepted or rejected, given the Edition right and a writable template.
                        // Send-to-DPA is offered when the Gov status is NA and the partner has
                        // accepted or rejected, unless processing is OnlyClient.
                        if (clientStatus == NaklStatus.NA && (docGovStsInt == (int)NaklStatus.DPAAccepted || docGovStsInt == (int)NaklStatus.DPAReject))
                        {
                            if (SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.Edition) && !isReadOnlyErpn)
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActSendPartner);
                                labelSrc.Append(DocEditAction.BR);
                            }
                        }
                        else if (docGovStsInt == (int)NaklStatus.NA && (docClntStsInt == (int)NaklStatus.SIAccepted || docClntStsInt == (int)NaklStatus.SIReject))
                        {
                            if (procSpc != NaklProcSpeciality.OnlyClient && SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.SendDocument) && !isReadOnlyErpn)
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActUnarchiveSendDpa);
                                labelSrc.Append(DocEditAction.BR);
                            }
                        }
                    }
                }

                // OpenZvit is offered here without the accessOpen test that several cases below
                // apply.
                if (!forOpenedDoc)
                {
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.OpenZvit);
                    labelSrc.Append(DocEditAction.BR);
                }
                labelState.Append(DocEditAction.BR);
                labelState.Append(label.ToString());
            }
            else
            {
                int otherStatus;
                reps.GetDocStatuses(cardCode, out docSendStt, out otherStatus);

                // A WithErrors document with no error entries is treated as Occorded for the
                // NewOut switch.
                if (propDocData.FDocState == DocState.WithErrors)
                {
                    if (propDocData.ErrorInfo == null || propDocData.ErrorInfo.Count == 0)
                    {
                        otherStatus = (int)DocStatus.Occorded;
                    }
                }

                bool accessCheck, canSend, canSignSend, accessSendDoc, canCheck;
                bool moduleBlocked = false;
                // moduleBlocked covers demo mode and NaklPnApp or Waybills modules that cannot
                // run. For excise requests, a blocked state is re-evaluated from the
                // ExciseRequests module alone, so that module can unblock even a demo session.
                if (ObjHelper.GetGlobalConfig.PrgSubType != GlobalCfgPrgSubType.enOffline)
                {
                    IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
                    moduleBlocked = context.DemoMode
                        || (subsAccount == SubSystems.NaklPnApp && !protect.CanRunModule(context.FirmCode, SubSystems.NaklPnApp))
                        || (subsAccount == SubSystems.Waybills && !protect.CanRunModule(context.FirmCode, SubSystems.Waybills));
                    if (NaklFunction.IsExciseRequest(propDocData.FormCode) && moduleBlocked)
                    {
                        moduleBlocked = !protect.CanRunModule(context.FirmCode, SubSystems.ExciseRequests);
                    }
                }

                // canSignSend also needs accessEditOut and a speciality other than OnlyGov.
                // canCheck mirrors accessCheck, which needs confAllowEdit and the CreateLetter
                // right.
                if (!isReadOnlyErpn)
                {
                    accessCheck = confAllowEdit && SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.CreateLetter);
                    accessSendDoc = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.SendDocument);
                    canSend = !moduleBlocked && accessSendDoc;
                    canSignSend = !moduleBlocked && accessEditOut && procSpc != NaklProcSpeciality.OnlyGov;
                    canCheck = accessCheck;
                }
                else
                {
                    // A read-only ERPN template turns off the edit, send, check, sign-send and
                    // save rights. accessOpen is read separately afterwards.
                    bool ln = false;
                    accessEditOut = ln;
                    accessSendDoc = ln;
                    canCheck = ln;
                    accessSaveCrypt = ln;
                    canSignSend = ln;
                    canSend = ln;
                    accessCheck = ln;
                }

                bool accessOpen = SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.EditionChangeOutDoc);
                bool allSignsMade = false;
                // For Extra* states, the DOCSIGN row is loaded into propDocData.FDocSignData once
                // if it is missing. IsAllSignMake then decides whether signing is complete.
                if (docSendStt == (int)DocSendStt.ExtraAn || docSendStt == (int)DocSendStt.ExtraPos || docSendStt == (int)DocSendStt.ExtraPoz
                    || docSendStt == (int)DocSendStt.ExtraPoznanie || docSendStt == (int)DocSendStt.ExtraANN)
                {
                    if (propDocData.FDocSignData == null)
                    {
                        RepDS.DOCSIGNDataTable signData = reps.GetDocumentSigningData(propDocData.FCardCode, null);
                        if (signData != null && signData.Count > 0)
                        {
                            propDocData.FDocSignData = signData[0];
                        }
                    }
                    allSignsMade = DocSignHelper.IsAllSignMake(propDocData.InitIdOrg, propDocData.FDocSignData, ZFormPartSubSys.NaklSignConfig);
                }

                bool canSignAdd = true;
                // canSignAdd relies on the numeric order of NaklStatus. A client status from
                // SendPartner to SIAccepted, or a Gov status from DPASent to DPAAccepted, both
                // inclusive, withholds the later ActSigned2 offers.
                if (docClntStt >= NaklStatus.SendPartner && docClntStt <= NaklStatus.SIAccepted || docGovStt >= NaklStatus.DPASent && docGovStt <= NaklStatus.DPAAccepted)
                {
                    canSignAdd = false;
                }

                // Same ActSent2 gate as for incoming documents, but based on canSend, which also
                // reflects the module check.
                if (canSend && docGovStsInt != (int)NaklStatus.NA && docSendStt != (int)DocSendStt.Waiting && docGovStsInt != (int)NaklStatus.DPAReject
                    && docGovStsInt != (int)NaklStatus.DPAAccepted && docSendStt != (int)DocSendStt.RegBroken)
                {
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(NaklResource.ActSent2);
                    labelSrc.Append(DocEditAction.BR);
                }

                string senderMethod;
                switch ((DocSendStt)docSendStt)
                {
                    // NewOut: the check status in otherStatus selects the state text and the
                    // actions.
                    case DocSendStt.NewOut:
                        switch ((DocStatus)otherStatus)
                        {
                            case DocStatus.New:
                            case DocStatus.Reading:
                                labelState.Append(NaklResource.ActNew1);
                                if (!forOpenedDoc && accessOpen)
                                {
                                    labelSrc.Append(DocEditAction.DOT);
                                    labelSrc.Append(NaklResource.OpenZvit);
                                    labelSrc.Append(DocEditAction.BR);
                                }
                                if (canCheck)
                                {
                                    labelSrc.Append(DocEditAction.DOT);
                                    labelSrc.Append(NaklResource.ActChecked2);
                                    labelSrc.Append(DocEditAction.BR);
                                }
                                break;
                            case DocStatus.Imported:
                                labelState.Append(NaklResource.ActImported1);
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActImported);
                                labelSrc.Append(DocEditAction.BR);
                                if (!forOpenedDoc && accessOpen)
                                {
                                    labelSrc.Append(DocEditAction.DOT);
                                    labelSrc.Append(NaklResource.OpenZvit);
                                    labelSrc.Append(DocEditAction.BR);
                                }
                                if (canSignSend || canSend)
                                {
                                    labelSrc.Append(DocEditAction.DOT);
                                    labelSrc.Append(DocEditAction.ErrorForSign);
                                    labelSrc.Append(DocEditAction.BR);
                                }
                                break;
                            case DocStatus.Occorded:
                                labelState.Append(NaklResource.ActChecked1);
                                if (!forOpenedDoc && accessOpen)
                                {
                                    labelSrc.Append(DocEditAction.DOT);
                                    labelSrc.Append(NaklResource.OpenZvit);
                                    labelSrc.Append(DocEditAction.BR);
                                }
                                if (canCheck)
                                {
                                    labelSrc.Append(DocEditAction.DOT);
                                    labelSrc.Append(NaklResource.ActChecked2);
                                    labelSrc.Append(DocEditAction.BR);
                                }
                                if (accessEditOut || accessSendDoc)
                                {
                                    labelSrc.Append(DocEditAction.DOT);
                                    labelSrc.Append(NaklResource.ActChecked);
                                    labelSrc.Append(DocEditAction.BR);
                                }
                                if (context.SendRepsToMain)
                                {
                                    labelSrc.Append(DocEditAction.DOT);
                                    labelSrc.Append(DocEditAction.SendToPdr);
                                    labelSrc.Append(DocEditAction.BR);
                                }
                                break;
                            case DocStatus.Errorneous:
                                labelState.Append(NaklResource.ActError1);
                                if (canCheck)
                                {
                                    labelSrc.Append(DocEditAction.DOT);
                                    labelSrc.Append(NaklResource.ActError);
                                    labelSrc.Append(DocEditAction.BR);
                                }
                                if (!forOpenedDoc)
                                {
                                    labelSrc.Append(DocEditAction.DOT);
                                    labelSrc.Append(NaklResource.OpenZvit);
                                    labelSrc.Append(DocEditAction.BR);
                                }
                                // Errorneous puts an extra BR before SendToPdr.
                                if (context.SendRepsToMain)
                                {
                                    labelSrc.Append(DocEditAction.BR);
                                    labelSrc.Append(DocEditAction.DOT);
                                    labelSrc.Append(DocEditAction.SendToPdr);
                                    labelSrc.Append(DocEditAction.BR);
                                }
                                break;
                        }
                        break;
                    // SendIsNotSigned adds sign options when the user has the edit or send right.
                    // The return value of CreateSignOption is not used here.
                    case DocSendStt.SendIsNotSigned:
                        if (accessOpen && !forOpenedDoc)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.OpenZvit);
                            labelSrc.Append(DocEditAction.BR);
                        }

                        if (accessEditOut || accessSendDoc)
                        {
                            CreateSignOption(signInfo, labelState, labelSrc, propDocData, (DocSendStt)docSendStt);
                        }

                        if (canCheck && !ObjHelper.GetNakl.HasSignAddAnybodyAction(cardCode))
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActSigned2);
                            labelSrc.Append(DocEditAction.BR);
                        }

                        if (context.SendRepsToMain)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(DocEditAction.SendToPdr);
                            labelSrc.Append(DocEditAction.BR);
                        }
                        break;

                    case DocSendStt.ForBuhSign:
                    case DocSendStt.NadForDirSign:
                    case DocSendStt.ForManagerSign:
                        if (accessOpen && !forOpenedDoc)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.OpenZvit);
                            labelSrc.Append(DocEditAction.BR);
                        }

                        // When CreateSignOption returns false, the status-based texts and send
                        // actions take over.
                        if (!CreateSignOption(signInfo, labelState, labelSrc, propDocData, (DocSendStt)docSendStt))
                        {
                            if (docClntStsInt == (int)NaklStatus.SIAccepted || docClntStsInt == (int)NaklStatus.SIReject
                                || docGovStsInt == (int)NaklStatus.DPAAccepted || docGovStsInt == (int)NaklStatus.DPAReject)
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActAcepted);
                                labelSrc.Append(DocEditAction.BR);
                            }

                            if (docClntStt == NaklStatus.SIAccepted || docGovStt == NaklStatus.DPAAccepted)
                            {
                                if (docGovStt == NaklStatus.DPAAccepted)
                                {
                                    labelState.Append(NaklResource.ActProcessingEnded);
                                    labelState.Append(DocEditAction.BR);
                                    if (isExcise)
                                    {
                                        labelState.Append(NaklResource.ActRegisteredGovExcise);
                                    }
                                    else
                                    {
                                        labelState.Append(NaklResource.ActRegisteredGov);
                                    }
                                    labelState.Append(DocEditAction.BR);
                                }

                                if (docClntStt == NaklStatus.SIAccepted)
                                {
                                    labelState.Append(NaklResource.ActAcceptedByPartner);
                                }
                            }
                            else
                            {
                                labelState.Append(NaklResource.ActSigned1);
                            }

                            if (procSpc != NaklProcSpeciality.OnlyClient && docGovStsInt == (int)NaklStatus.NA && canSend)
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActSigned3);
                                labelSrc.Append(DocEditAction.BR);
                            }

                            if (canSignSend && procSpc != NaklProcSpeciality.OnlyGov)
                            {
                                // && binds tighter than ||. ActSigned is offered when there is no
                                // client status (-1) and processing is not NoExchange, or when DPA
                                // has accepted or rejected.
                                if (docClntStsInt == -1 && procSpc != NaklProcSpeciality.NoExchange || (docGovStsInt == (int)NaklStatus.DPAAccepted || docGovStsInt == (int)NaklStatus.DPAReject))
                                {
                                    labelSrc.Append(DocEditAction.DOT);
                                    labelSrc.Append(NaklResource.ActSigned);
                                    labelSrc.Append(DocEditAction.BR);
                                }
                            }
                        }

                        if (canCheck && canSignAdd && !ObjHelper.GetNakl.HasSignAddAnybodyAction(cardCode))
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActSigned2);
                            labelSrc.Append(DocEditAction.BR);
                        }

                        if (context.SendRepsToMain)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(DocEditAction.SendToPdr);
                            labelSrc.Append(DocEditAction.BR);
                        }
                        break;

                    case DocSendStt.PosForStampSign:
                    case DocSendStt.Imported:
                        if (accessOpen && !forOpenedDoc)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.OpenZvit);
                            labelSrc.Append(DocEditAction.BR);
                        }

                        if (docClntStsInt == (int)NaklStatus.SIAccepted || docClntStsInt == (int)NaklStatus.SIReject
                            || docGovStsInt == (int)NaklStatus.DPAAccepted || docGovStsInt == (int)NaklStatus.DPAReject)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActAcepted);
                            labelSrc.Append(DocEditAction.BR);
                        }

                        if (docClntStt == NaklStatus.SIAccepted || docGovStt == NaklStatus.DPAAccepted)
                        {
                            if (docGovStt == NaklStatus.DPAAccepted)
                            {
                                labelState.Append(NaklResource.ActProcessingEnded);
                                labelState.Append(DocEditAction.BR);
                                if (isExcise)
                                {
                                    labelState.Append(NaklResource.ActRegisteredGovExcise);
                                }
                                else
                                {
                                    labelState.Append(NaklResource.ActRegisteredGov);
                                }
                                labelState.Append(DocEditAction.BR);
                            }

                            if (docClntStt == NaklStatus.SIAccepted)
                            {
                                labelState.Append(NaklResource.ActAcceptedByPartner);
                                // Waybills that the partner accepted but DPA has not accepted get
                                // the need-to-send-to-government line.
                                if (docGovStt != NaklStatus.DPAAccepted && subsAccount == SubSystems.Waybills)
                                {
                                    labelState.Append(DocEditAction.BR);
                                    labelState.Append(NaklResource.ActNeedSendToGovWaybill);
                                }
                            }
                        }
                        else
                        {
                            labelState.Append(NaklResource.ActSigned1);
                        }

                        if (procSpc != NaklProcSpeciality.OnlyClient && docGovStsInt == (int)NaklStatus.NA && canSend)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActSigned3);
                            labelSrc.Append(DocEditAction.BR);
                        }

                        if (canSignSend && procSpc != NaklProcSpeciality.OnlyGov)
                        {
                            if (docClntStsInt == -1 && procSpc != NaklProcSpeciality.NoExchange || (docGovStsInt == (int)NaklStatus.DPAAccepted || docGovStsInt == (int)NaklStatus.DPAReject))
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActSigned);
                                labelSrc.Append(DocEditAction.BR);
                            }
                        }

                        if (context.SendRepsToMain)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(DocEditAction.SendToPdr);
                            labelSrc.Append(DocEditAction.BR);
                        }

                        if (context.RcvRepsFromChild)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(DocEditAction.SendToChild);
                            labelSrc.Append(DocEditAction.BR);
                        }

                        // ActSigned2 needs no DPA acceptance, the check right, canSignAdd and no
                        // existing SignAddAnybody action.
                        if (docGovStt != NaklStatus.DPAAccepted && canCheck && canSignAdd && !ObjHelper.GetNakl.HasSignAddAnybodyAction(cardCode))
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActSigned2);
                            labelSrc.Append(DocEditAction.BR);
                        }
                        break;

                    case DocSendStt.EDReject:
                        if (accessOpen && !forOpenedDoc)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.OpenZvit);
                            labelSrc.Append(DocEditAction.BR);
                        }
                        labelState.Append("Документ не може бути відправлено");
                        if (canCheck)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActSigned2);
                            labelSrc.Append(DocEditAction.BR);
                        }
                        break;

                    case DocSendStt.Sended:
                    case DocSendStt.SendOutDpa:
                        if (docClntStt == NaklStatus.SendPartner || docClntStt == NaklStatus.DeliveredPartner)
                        {
                            long baseCardCode = ObjHelper.GetNakl.GetCorrespDod1(propDocData.FCardCode);
                            // ActSent3 is offered while the client status is SendPartner or
                            // DeliveredPartner and the corresponding base document exists
                            // (GetCorrespDod1 > -1) and is neither Sended nor DeliveredByPost.
                            if (baseCardCode > -1 && ObjHelper.GetReps.GetDocSTT(baseCardCode) != DocSendStt.Sended && ObjHelper.GetReps.GetDocSTT(baseCardCode) != DocSendStt.DeliveredByPost)
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActSent3);
                                labelSrc.Append(DocEditAction.BR);
                            }
                        }

                        senderMethod = IsSentByMail(cardCode) ? "електронною поштою" : "прямим з’єднанням";
                        if (docGovStt == NaklStatus.DPAAccepted)
                        {
                            if (isExcise)
                            {
                                labelState.Append(NaklResource.ActRegisteredGovExcise);
                            }
                            else
                            {
                                labelState.Append(NaklResource.ActRegisteredGov);
                            }
                            labelState.Append(DocEditAction.BR);
                        }

                        if (docClntStt == NaklStatus.SIAccepted)
                        {
                            labelState.Append(NaklResource.ActAcceptedByPartner);
                            labelState.Append(DocEditAction.BR);
                        }

                        if (docGovStt == NaklStatus.DPASent)
                        {
                            labelState.Append(string.Format(NaklResource.ActSent1ToGov, senderMethod));
                        }
                        else
                        {
                            labelState.Append(string.Format(NaklResource.ActSent1, senderMethod));
                        }

                        if (SubSystemAccessShared.IsAccessReceiveAll(context))
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActSent);
                            labelSrc.Append(DocEditAction.BR);
                        }

                        if (canSend && procSpc != NaklProcSpeciality.OnlyClient && docGovStsInt == (int)NaklStatus.NA)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActSigned3);
                            labelSrc.Append(DocEditAction.BR);
                        }

                        // D2 and excise-update documents with MinusDod2 get the revoke link.
                        if (isD2 && ObjHelper.GetNakl.GetNaklDocProps(propDocData.FCardCode, propDocData.FormCode).MinusDod2)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(RTFDocRes.LnkRevoke);
                            labelSrc.Append(DocEditAction.BR);
                        }
                        break;

                    case DocSendStt.Delivered:
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActDelivered);
                        labelSrc.Append(DocEditAction.BR);
                        if (procSpc != NaklProcSpeciality.OnlyClient && docGovStsInt == (int)NaklStatus.NA)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActSigned3);
                            labelSrc.Append(DocEditAction.BR);
                        }
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActDelivered2);
                        labelSrc.Append(DocEditAction.BR);

                        if (isD2 && ObjHelper.GetNakl.GetNaklDocProps(propDocData.FCardCode, propDocData.FormCode).MinusDod2)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(RTFDocRes.LnkRevoke);
                            labelSrc.Append(DocEditAction.BR);
                        }
                        break;

                    case DocSendStt.Readed:
                        labelState.Append(DocEditAction.TitleHasKvt1);
                        labelState.Append(DocEditAction.BR);
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.ReadKvt2);
                        labelSrc.Append(DocEditAction.BR);
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.CheckMail);
                        labelSrc.Append(DocEditAction.BR);
                        break;

                    case DocSendStt.WithErrors:
                        labelState.Append(NaklResource.ActAcepted1);
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActAcepted);
                        labelSrc.Append(DocEditAction.BR);
                        if (canSend)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActSigned3);
                            labelSrc.Append(DocEditAction.BR);
                        }
                        break;

                    case DocSendStt.Returned:
                        if (docGovStt == NaklStatus.DPAAccepted)
                        {
                            if (isExcise)
                            {
                                labelState.Append(NaklResource.ActRegisteredGovExcise);
                            }
                            else
                            {
                                labelState.AppendLine(NaklResource.ActRegisteredGov);
                            }
                            labelState.Append(DocEditAction.BR);
                        }

                        labelState.Append(NaklResource.ActReturnedPartner);
                        if (docGovStt == NaklStatus.DPAAccepted)
                        {
                            labelState.AppendLine(NaklResource.ActReturnedPartnerWithRegGov);
                        }
                        else
                        {
                            labelState.AppendLine(NaklResource.ActReturnedPartnerWithoutRegGov);
                        }
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActionReturned);
                        labelSrc.Append(DocEditAction.BR);
                        // Adding PartnerLicAbsentAction after a partner rejection also clears
                        // canSignAddAnybody, which withholds the later ActSignAddAnybody offer.
                        if (docClntStsInt == (int)NaklStatus.SIReject && canSend)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(DocEditAction.PartnerLicAbsentAction);
                            labelSrc.Append(DocEditAction.BR);
                            canSignAddAnybody = false;
                        }

                        // With no Gov status, the check right offers a new version and re-send
                        // preparation, and canSend offers the DPA send.
                        if (docGovStsInt == (int)NaklStatus.NA)
                        {
                            if (canCheck)
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(DocEditAction.CreateNewVerNakl);
                                labelSrc.Append(DocEditAction.BR);
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActSetNaklEditForReSend);
                                labelSrc.Append(DocEditAction.BR);
                            }
                            if (canSend)
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActSigned3);
                                labelSrc.Append(DocEditAction.BR);
                            }
                        }
                        break;

                    case DocSendStt.Rejected:
                        labelState.Append(NaklResource.ActAcepted1);
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActionReturned);
                        labelSrc.Append(DocEditAction.BR);

                        // In this case docSendStt equals Rejected, so the range tests depend on
                        // where Rejected sits in DocSendStt. A missing client status (-1) is
                        // enough on its own. Only then does canSignSend offer ActSigned.
                        if (docClntStsInt == -1 || docSendStt < (int)DocSendStt.Sended || docSendStt == (int)DocSendStt.ForManagerSign
                            || docSendStt >= (int)DocSendStt.ExtraPoz && docSendStt <= (int)DocSendStt.ExtraANN)
                        {
                            if (canSignSend)
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActSigned);
                                labelSrc.Append(DocEditAction.BR);
                            }
                        }
                        break;

                    case DocSendStt.RejectedByGov:
                        if (docGovStt == NaklStatus.DPAReject)
                        {
                            labelState.Append(NaklResource.ActRejectedByGov);
                        }
                        if (docClntStt == NaklStatus.SIAccepted)
                        {
                            labelState.Append(NaklResource.ActAcceptedByPartner);
                        }
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(NaklResource.ActAcepted);
                        labelSrc.Append(DocEditAction.BR);
                        // DPA-rejected documents with canSignSend, outside OnlyClient processing,
                        // get PartnerLicAbsentAction and clear canSignAddAnybody. In Zvit,
                        // ActSigned3 is also added.
                        if (docGovStsInt == (int)NaklStatus.DPAReject && canSignSend && procSpc != NaklProcSpeciality.OnlyClient)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(DocEditAction.PartnerLicAbsentAction);
                            labelSrc.Append(DocEditAction.BR);
                            canSignAddAnybody = false;
                        }
                        if (context.InZvit)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActSigned3);
                            labelSrc.Append(DocEditAction.BR);
                        }
                        break;

                    case DocSendStt.ExtraPoz:
                    case DocSendStt.ExtraPoznanie:
                    case DocSendStt.ExtraAn:
                    case DocSendStt.ExtraPos:
                    case DocSendStt.ExtraANN:
                        // Extra* states with canSignSend or canSend get the PartnerLicAbsent texts
                        // and clear canSignAddAnybody. Completed signing then offers the DPA send
                        // and ActSigned, while incomplete signing offers Sign.
                        if (canSignSend || canSend)
                        {
                            labelState.Append(DocEditAction.PartnerLicAbsent);
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(DocEditAction.PartnerLicAbsentAction);
                            labelSrc.Append(DocEditAction.BR);
                            canSignAddAnybody = false;
                        }
                        if (accessOpen && !forOpenedDoc)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.OpenZvit);
                            labelSrc.Append(DocEditAction.BR);
                        }

                        if (allSignsMade)
                        {
                            if (canSend && docGovStsInt == (int)NaklStatus.NA)
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActSigned3);
                                labelSrc.Append(DocEditAction.BR);
                            }
                            if (canSignSend)
                            {
                                labelSrc.Append(DocEditAction.DOT);
                                labelSrc.Append(NaklResource.ActSigned);
                                labelSrc.Append(DocEditAction.BR);
                            }
                        }
                        else
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(DocEditAction.Sign);
                            labelSrc.Append(DocEditAction.BR);
                        }
                        break;

                    // SentRepsToSign adds partner acceptance when present, the sent-to-government
                    // text and a fixed closing line.
                    case DocSendStt.SentRepsToSign:
                        if (docClntStsInt == (int)NaklStatus.SIAccepted)
                        {
                            labelState.Append(NaklResource.ActAcceptedByPartner);
                            labelState.Append(DocEditAction.BR);
                        }
                        senderMethod = IsSentByMail(cardCode) ? "електронною поштою" : "прямим з’єднанням";
                        labelState.Append(string.Format(NaklResource.ActSent1ToGov, senderMethod));
                        labelState.Append(DocEditAction.BR);
                        labelState.Append("Подбайте про отримання погодження Постового.");
                        break;
                }

                // Resend to partner needs accessEditOut, a raw client status from 3 to 6
                // inclusive, and a send state at or above Sended other than ForManagerSign and
                // RejectedByGov. The Gov status must be NA, DPAAccepted or DPAReject, and
                // OnlyClient documents are excluded once DPA has accepted or rejected.
                if (accessEditOut && docClntStsInt >= 3 && docClntStsInt <= 6 && docSendStt >= (int)DocSendStt.Sended
                    && docSendStt != (int)DocSendStt.ForManagerSign && docSendStt != (int)DocSendStt.RejectedByGov)
                {
                    if (docGovStsInt == (int)NaklStatus.NA || docGovStsInt == (int)NaklStatus.DPAAccepted || docGovStsInt == (int)NaklStatus.DPAReject)
                    {
                        if (procSpc != NaklProcSpeciality.OnlyClient || docGovStsInt != (int)NaklStatus.DPAAccepted && docGovStsInt != (int)NaklStatus.DPAReject)
                        {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(NaklResource.ActSendPartnerAgain);
                            labelSrc.Append(DocEditAction.BR);
                        }
                    }
                }
            }

            // ActSignAddAnybody is offered for DPA-rejected PN or D2 forms that have that action
            // available, unless a PartnerLicAbsentAction line was added above.
            if ((NaklFunction.IsPNForm(propDocData.FormCode) || NaklFunction.IsD2Form(propDocData.FormCode)) && docGovStsInt == (int)NaklStatus.DPAReject
                && canSignAddAnybody && ObjHelper.GetNakl.HasSignAddAnybodyAction(cardCode))
            {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(NaklResource.ActSignAddAnybody);
                labelSrc.Append(DocEditAction.BR);
            }

            // Save-signed is withheld for DPA-accepted documents, and for DPA-rejected ones that
            // the partner already accepted or rejected.
            if (accessSaveCrypt && docGovStsInt != (int)NaklStatus.DPAAccepted)
            {
                if (docGovStsInt != (int)NaklStatus.DPAReject || docClntStsInt != (int)NaklStatus.SIAccepted && docClntStsInt != (int)NaklStatus.SIReject)
                {
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(DocEditAction.SaveCryptDoc);
                    labelSrc.Append(DocEditAction.BR);
                }
            }

            // Archiving outgoing documents needs confAllowEdit, a writable template and the
            // ArchiveDocument right. The form must be neither excise nor Waybills, and
            // CheckCanArchiveDoc and isGlobalFB must both be true.
            if (confAllowEdit && !isReadOnlyErpn && SubSystemAccessShared.IsAccess(context, subsAccount, SettingsType.ArchiveDocument) && !isExcise
                && subsAccount != SubSystems.Waybills
                && ObjHelper.GetRTFs.CheckCanArchiveDoc(propDocData.FCardCode)
                && MELVILIAEnvironment.GetObject<IStartupConnect>().isGlobalFB)
            {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.MoveDocToArchive);
                labelSrc.Append(DocEditAction.BR);
            }

            // tag, holding the RI text, is appended after a BR, below the state text built above.
            if (!string.IsNullOrEmpty(tag))
            {
                labelState.Append(DocEditAction.BR);
                labelState.Append(tag);
            }

            // Same risk-answer link as for incoming documents, added after every other action
            // line.
            var cardCodeKvt = ObjHelper.GetNakl.SeekRiskAnswerByNakl(cardCode, context.FirmCode);
            if (cardCodeKvt > 0)
            {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(string.Format(DocEditAction.OpenGnauRiskAnswer, Convert.ToInt64(cardCodeKvt)));
                labelSrc.Append(DocEditAction.BR);
            }
        }
    }
}
