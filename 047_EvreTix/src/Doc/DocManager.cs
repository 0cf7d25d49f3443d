/*
 * Sends a batch of report documents and then shows the user a protocol of the ones that were not
 * sent. SendDocumentList picks a route from the firm's multisend flag. The government route sorts
 * documents by form part and passes each run of one part to SendDocumentListGovPart, which checks
 * dates, signs, checks the license and calls SendDocument. The private route also checks the
 * license per document. It splits runs by part, subsystem and group, and sends each run through
 * SendDocumentListPrivatePart to either the government path or a private transfer. Both routes
 * record outcomes in each document's ProtSendState, which SendDocumentList reads afterwards to
 * build the protocol and to restore journal states for failed signings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitData;
using MELVILIA.Config;
using ZvitInterface.ExeCryptor;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Infragistics.Win;
using ZvitShared;
using ZvitShared.Client;
using MELVILIA.VbScript;
using System.Data.SqlClient;
using EvreTix.Mail;

namespace EvreTix.Doc
{
    public static partial class DocManager
    {
        public const string SETK_USER_CARDCODE = "user-cardcode-auto-calc";
        public const string SETK_U_C_PAGESONPRINT = "u-c-pages-on-print";
        public const long MAX_RNN_ROWS_COUNT_BY_PORTION = 20000;
        public const int MAX_LENGTH_FILENAME = 50;
        const string SETK_EXPORTDIR = "exportdir";
        const string SETK_IMPORTKVTDIR = "importkvtdir";

        internal const long MAIN_STAT_PACK_FORM_CODE = 5815;

        public const int BEGINNING_CRYPT_BUFFER_SIZE = 1048576;
        public const int BUFFER_BASED_IMPORT_SIZE_LIMIT = 3145728;

        private static bool _IsSusSysDemoModeChecked;
        private static bool _IsSubSysDemoModeEnabled;

        /// <summary>
        /// Asks ObjHelper for the repository on every read; the property keeps no copy of its own.
        /// </summary>
        private static IReps RepManagerObject
        {
            get
            {
                return ObjHelper.GetReps;
            }
        }

        /// <summary>
        /// Nothing is returned: failures reach the user only through message boxes raised along the
        /// chosen route and through the protocol window built at the end.
        /// </summary>
        public static void SendDocumentList(List<ZDocumentImplData> doc_data_list, SubSystems subSystem)
        {
            // A null or empty list returns at once, with no message box, no log event and no
            // journal change.
            if (doc_data_list == null || doc_data_list.Count == 0)
            {
                return;
            }

            // Both routes work on the same document objects, so any ProtSendState they set is what
            // the grouping below reads.
            if (Globals.IsCurrFirmMultisend)
            {
                SendDocumentListPrivate(doc_data_list, subSystem, true);
            }
            else
            {
                SendDocumentListGov(doc_data_list, subSystem, true);
            }

            // Only these five states have entries. The append below reads the existing entry
            // first, and the later loop indexes every enum value except Sent. So every non-Sent
            // ProtSendState must be one of these keys, or KeyNotFoundException is raised.
            System.Collections.Generic.Dictionary<ProtSendState, string> protStateGroups = new Dictionary<ProtSendState, string>();
            protStateGroups.Add(ProtSendState.NotSigned, string.Empty);
            protStateGroups.Add(ProtSendState.NotAllNeedSigned, string.Empty);
            protStateGroups.Add(ProtSendState.SigningFaild, string.Empty);
            protStateGroups.Add(ProtSendState.NeedTemplateUpdate, string.Empty);
            protStateGroups.Add(ProtSendState.NeedServicesRepair, string.Empty);

            // Dictionary.Add throws on a repeated key, so two signing-failed documents with the
            // same card code in one list would stop this method here.
            Dictionary<long, DocSendStt> cardStates = new Dictionary<long, DocSendStt>();

            foreach (ZDocumentImplData doc_data in doc_data_list)
            {
                if (doc_data.ProtSendState != ProtSendState.Sent)
                {
                    if (doc_data.ProtSendState == ProtSendState.SigningFaild)
                    {
                        cardStates.Add(doc_data.FCardCode, doc_data.FDocSendStt);
                    }
                    // Each unsent document adds a line such as "   [CHARCODE] - DocumentName" to
                    // its state's group, so one state collects all of its documents under one
                    // heading.
                    protStateGroups[doc_data.ProtSendState] += $"   [{doc_data.FCardData.CHARCODE}] - {doc_data.FDocumentName} \r\n";

                    // A log event with the period name, template code and document name is written
                    // for each unsent document, not once per batch.
                    Globals.CurrentEvent(LogEnum.SendDoc, PeriodInfo.GetPeriodAnsiName(doc_data.FCardData.PERDATE,
                        (EPeriodType)doc_data.FCardData.PERTYPE, true) + " " + doc_data.FTmpl.FTmplData.CHARCODE + " " + doc_data.FDocumentName);
                }
            }

            string message = string.Empty;
            bool isPrinted = false;
            // Enum.GetValues returns values in ascending order, so protocol sections appear in
            // that order, each headed by its resource text.
            foreach (ProtSendState state in Enum.GetValues(typeof(ProtSendState)))
            {
                if (state != ProtSendState.Sent && !string.IsNullOrEmpty(protStateGroups[state]))
                {
                    if (
                        (state == ProtSendState.SigningFaild
                        || state == ProtSendState.NeedTemplateUpdate
                        || state == ProtSendState.NotAllNeedSigned
                        || state == ProtSendState.NeedServicesRepair)
                        && (string.IsNullOrEmpty(message) || isPrinted))
                    {
                        if (isPrinted)
                        {
                            isPrinted = false;
                        }
                    }
                    // A blank line separates a new section from the text already collected.
                    if (!string.IsNullOrEmpty(message))
                    {
                        message += "\r\n";
                    }

                    switch (state)
                    {
                        // NotSigned appends its heading and its list itself and then continues to
                        // the next state. This skips the shared append after the switch, so its
                        // list is not written twice.
                        case ProtSendState.NotSigned:
                            message += ZvitInterface.Doc.DocEdit.ProtSendStateMess2 + "\r\n";
                            message += protStateGroups[state];
                            isPrinted = true;
                            continue;

                        case ProtSendState.NotAllNeedSigned:
                            message += ZvitInterface.Doc.DocEdit.ProtSendStateMess4 + "\r\n";
                            break;

                        case ProtSendState.SigningFaild:
                            message += ZvitInterface.Doc.DocEdit.ProtSendStateMess3 + "\r\n";
                            break;

                        case ProtSendState.NeedTemplateUpdate:
                            message += ZvitInterface.Doc.DocEdit.ProtSendStateMess5 + "\r\n";
                            break;

                        case ProtSendState.NeedServicesRepair:
                            message += ZvitInterface.Doc.DocEdit.ProtSendStateMess6 + "\r\n";
                            break;
                    }
                    message += protStateGroups[state];
                }
            }

            // For each card whose signing failed, the send state is recalculated from the card
            // journal and saved, so the card does not keep a state from the failed attempt.
            foreach (long cardCode in cardStates.Keys)
            {
                DocSendStt cardState = cardStates[cardCode];
                DocJournalDS.CARDJOURNALOPERDataTable tmpCJ = ObjHelper.GetReps.GetCardJournalWithoutDataLite(cardCode);
                if (tmpCJ != null && tmpCJ.Rows.Count > 0)
                {
                    long maxCode = 0;
                    foreach (DocJournalDS.CARDJOURNALOPERRow row in tmpCJ)
                    {
                        // The row with the largest CODE is chosen, skipping rows whose OPERTYPE is
                        // null or 4. For example, rows (3, type 2), (5, type 4) and (4, type 1)
                        // give type 1. If no row qualifies, the document's own FDocSendStt is
                        // kept.
                        if (row.CODE > maxCode && !row.IsOPERTYPENull() && row.OPERTYPE != 4)
                        {
                            maxCode = row.CODE;
                            cardState = (DocSendStt)(int)row.OPERTYPE;
                        }
                    }
                }
                long editableCardCode = cardCode;
                long parentCode = ObjHelper.GetReps.GetIDParentByCardCode(cardCode);
                // When the card has a parent, the state is saved on the parent card instead.
                if (parentCode > 0)
                {
                    editableCardCode = parentCode;
                }
                ObjHelper.GetReps.SaveDocSTT(editableCardCode, (int)cardState);
            }

            if (!string.IsNullOrEmpty(message))
            {
                // The protocol window opens only when some document was not sent. Its name carries
                // the current time as dd.MM.yyyy HH-mm.
                FormTextPrm.CallFormTextPrm(DateTime.Now.Year, message, ZvitInterface.Doc.DocEdit.ProtSendCaption, $"SendProtocol[{DateTime.Now.ToString("dd.MM.yyyy HH-mm")}]");
            }
        }

        /// <summary>
        /// Subtracting form parts orders documents by ascending FormPart.
        /// </summary>
        private static int DocPartComparer(ZDocumentImplData a, ZDocumentImplData b)
        {
            return (a.FTmpl.FormPart - b.FTmpl.FormPart);
        }

        public static bool SendDocumentListGov(List<ZDocumentImplData> doc_data_list, SubSystems subSystem, bool hideResultSendMsgBox)
        {
            bool documentsOpened = false;

            // If documents are reported open, sending stops and any message is shown as an error.
            // Otherwise any message is only a warning and sending goes on.
            string mess_to_user = LoadDocPacketsIfNeeded(doc_data_list, ref documentsOpened);

            if (documentsOpened)
            {
                if (!string.IsNullOrEmpty(mess_to_user))
                {
                    MsgBox.Show(mess_to_user, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return false;
            }
            else
            {
                if (!string.IsNullOrEmpty(mess_to_user))
                {
                    MsgBox.Show(mess_to_user, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // The list is checked again after loading. An empty list counts as success.
            if (doc_data_list.Count == 0)
            {
                return true;
            }

            // A sorted copy is used, so the caller's list keeps its order. Array.Sort is not
            // stable, so documents of equal part may change relative order.
            ZDocumentImplData[] docsArray = doc_data_list.ToArray();
            Array.Sort(docsArray, DocPartComparer);

            List<ZDocumentImplData> tempList = new List<ZDocumentImplData>();
            int currPart = docsArray[0].FTmpl.FormPart;

            // Consecutive documents of one part form a run. For example, parts [3, 1, 1] sort to
            // [1, 1, 3] and are sent as [1, 1] then [3]. A failed run stops the loop, so later
            // runs are not sent while earlier runs stay sent.
            foreach (ZDocumentImplData doc in docsArray)
            {
                if (doc.FTmpl.FormPart != currPart)
                {
                    if (tempList.Count > 0)
                    {
                        // Each run is sent with no receiver id, with message boxes shown and with
                        // the license check on.
                        if (!SendDocumentListGovPart(tempList, null, false, true, subSystem, false))
                        {
                            return false;
                        }
                    }
                    tempList.Clear();
                    currPart = doc.FTmpl.FormPart;
                }
                tempList.Add(doc);
            }
            if (tempList.Count > 0)
            {
                return SendDocumentListGovPart(tempList, null, false, true, subSystem, false);
            }

            return true;
        }

        /// <summary>
        /// Returns false at the first blocking step: date rule, signer conflict, signing or
        /// license. It returns true once the whole run has been handed to SendDocument.
        /// </summary>
        public static bool SendDocumentListGovPart(List<ZDocumentImplData> doc_data_list, long? rcvId, bool hideMessageBoxes, bool checkLisence, SubSystems subSystem, bool hideResultSendMsgBox = false)
        {
            foreach (var doc in doc_data_list)
            {
                // Any RNN form dated after NaklFunction.Date01122014 rejects the whole run before
                // anything is signed.
                if (NaklFunction.IsRNNForm(doc.FormCode) && doc.FCardData.PERDATE > NaklFunction.Date01122014)
                {
                    if (!hideResultSendMsgBox)
                    {
                        MsgBox.Show(ZvitShared.Resource.NaklResource.StopSendRNNbyDate, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return false;
                }
            }

            MELVILIAEnvironment.GetObject<IReps>();

            // Collects card codes of documents with the ExistMistakes status. These may skip the
            // license check when the subsystem is in demo mode.
            List<long> protEmptyList = new List<long>();
            foreach (var item in doc_data_list)
            {
                if (item.FStatus == DocStatus.ExistMistakes)
                {
                    protEmptyList.Add(item.FCardCode);
                }
            }

            foreach (var doc in doc_data_list)
            {
                // A signer configured for packet signing and the current firm is built per
                // document. If any document's check reports true, the whole run is abandoned.
                DocSigner signer = new DocSigner(doc.SubSystemType, subSystem);
                {
                    signer.usePacketSign = true;
                    signer.orgCode = Globals.CurrentFirm;
                }

                if (signer.CheckSignCmplIsForOtherAdd(true))
                {
                    return false;
                }
            }

            // Signing covers the whole run before any license check, so a license failure below
            // can leave documents signed but unsent.
            if (!SignDocumentList(doc_data_list, true, false, null, subSystem))
            {
                return false;
            }

            KeyChkResult checkLicense = KeyChkResult.Ok;
            IProtect ext = MELVILIAEnvironment.GetObject<IProtect>();
            foreach (ZDocumentImplData doc in doc_data_list)
            {
                // Documents for which IsFssDodFormNoSend is true skip both the license check and
                // the signature completeness check.
                if (!IsFssDodFormNoSend(doc))
                {
                    // && binds tighter than ||. The check is waived either when checkLisence is
                    // false, or when the document has mistakes and the subsystem is in demo mode.
                    if (!checkLisence || protEmptyList.Contains(doc.FCardCode) && IsSubSysDemoMode(doc.FCardData.IDORG, doc.FormCode))
                    {
                        checkLicense = KeyChkResult.Ok;
                    }
                    else if (subSystem == SubSystems.SubSystem_StatPack)
                    {
                        checkLicense = KeyChkResult.Ok;
                    }
                    else
                    {
                        int tmpFormPart = ObjHelper.GetReps.GetFormPart(doc.FormCode);

                        SubSystems tmpSubSys = subSystem;
                        // Form part 58 is checked against the GUC subsystem instead of the
                        // caller's.
                        if (tmpFormPart == 58) //for 58 - GUC
                        {
                            tmpSubSys = SubSystems.SubSystem_GUC;
                        }
                        checkLicense = ext.CanProcessDocDate(Globals.CurrentFirm, doc.FTmpl.FTmplData.CHARCODE, doc.FCardData.PERDATE, doc.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, tmpSubSys, Globals.InteropMode == PrgInteropMode.Network);
                    }

                    // The first failing document ends the loop, and checkLicense keeps that result
                    // for the message below.
                    if (checkLicense != KeyChkResult.Ok)
                    {
                        break;
                    }

                    // A document missing required signatures is marked, but it is still sent with
                    // the rest.
                    if (!DocSigner.IsAllSignMake(doc.FDocSignData, doc.SubSystemType, subSystem))
                    {
                        doc.ProtSendState = ProtSendState.NotAllNeedSigned;
                    }
                }
            }

            if (checkLicense != KeyChkResult.Ok)
            {
                if (!hideMessageBoxes)
                {
                    // CmplInvalid has its own text; every other failure shows the general license
                    // warning.
                    MsgBox.Show(checkLicense == KeyChkResult.CmplInvalid ? Properties.Resources.CmplInvalid :
                        LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                return false;
            }

            // The part of the first document stands for the whole run, which holds because callers
            // pass runs of a single part.
            SendDocument(doc_data_list, doc_data_list[0].FTmpl.FormPart, rcvId, hideMessageBoxes, false);
            return true;
        }

        private static void SendDocumentListPrivate(List<ZDocumentImplData> doc_data_list, SubSystems subSystem, bool hideResultSendMsgBox)
        {
            bool documentsOpened = false;

            string mess_to_user = LoadDocPacketsIfNeeded(doc_data_list, ref documentsOpened);

            if (documentsOpened)
            {
                if (!string.IsNullOrEmpty(mess_to_user))
                {
                    MsgBox.Show(mess_to_user, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                
                return;
            }
            else
            {
                if (!string.IsNullOrEmpty(mess_to_user))
                {
                    MsgBox.Show(mess_to_user, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (doc_data_list.Count == 0)
            {
                return;
            }

            // The current run is defined by part and subsystem, taken from the first sorted
            // document.
            ZDocumentImplData[] docsArray = doc_data_list.ToArray();
            Array.Sort(docsArray, DocPartComparer);

            List<ZDocumentImplData> tempList = new List<ZDocumentImplData>();
            int currPart = docsArray[0].FTmpl.FormPart;
            ZFormPartSubSys currSS = docsArray[0].FTmpl.SubSystemType;
            KeyChkResult checkLicense = KeyChkResult.Ok;
            IProtect ext = MELVILIAEnvironment.GetObject<IProtect>();

            foreach (ZDocumentImplData doc in docsArray)
            {
                // Certificate-register forms matched here are marked NeedServicesRepair and left
                // out of every run, so they appear only in the protocol.
                if (NaklFunction.IsGovCertRegJ13910(doc.FormCode))
                {
                    doc.ProtSendState = ProtSendState.NeedServicesRepair;
                    continue;
                }

                // The license is waived for a document with mistakes in demo mode when it is a
                // Nakl form or its send state is PrivSendMsg_RO_DodFindDP.
                if (doc.FStatus == DocStatus.ExistMistakes && IsSubSysDemoMode(doc.FCardData.IDORG, doc.FormCode)
                    && (NaklFunction.IsNaklForm(doc.FormCode) || doc.FDocSendStt == DocSendStt.PrivSendMsg_RO_DodFindDP))
                {
                    checkLicense = KeyChkResult.Ok;
                }
                else if (subSystem == SubSystems.SubSystem_StatPack)
                {
                    checkLicense = KeyChkResult.Ok;
                }
                else
                {
                    var tmpFormPart = ObjHelper.GetReps.GetFormPart(doc.FormCode);
                    SubSystems tmpSubSys = subSystem;
                    if (tmpFormPart == 58) //for 58 - GUC
                    {
                        tmpSubSys = SubSystems.SubSystem_GUC;
                    }
                    checkLicense = ext.CanProcessDocDate(Globals.CurrentFirm, doc.FTmpl.FTmplData.CHARCODE, doc.FCardData.PERDATE, doc.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, tmpSubSys, Globals.InteropMode == PrgInteropMode.Network);

                    // In network mode, a non-GUC document also needs the DSO module, and its
                    // absence is reported as KeyCheckNotFound.
                    if (checkLicense == KeyChkResult.Ok && Globals.InteropMode == PrgInteropMode.Network && tmpSubSys != SubSystems.SubSystem_GUC)
                    {
                        if (!ext.CanRunModule(Globals.CurrentFirm, SubSystems.SubSystem_DSO))
                        {
                            checkLicense = KeyChkResult.KeyCheckNotFound;
                        }
                    }
                }

                // A license failure stops the loop. Runs already sent stay sent, and the run being
                // built is dropped.
                if (checkLicense != KeyChkResult.Ok)
                {
                    break;
                }

                // A group-30 document arriving while the run is part 1 always starts a new run.
                bool isNewPart = (doc.FTmpl.FormPrtGrp == 30 && currPart == 1);

                // A new run starts when the part changes, when the subsystem differs and the run's
                // subsystem is not Common, or when the group-30 rule applies. For example, a
                // StatPack document joins a Common run of the same part, but a Common document
                // after a StatPack run starts a new one.
                if (doc.FTmpl.FormPart != currPart || currSS != doc.FTmpl.SubSystemType && currSS != ZFormPartSubSys.SubSystem_Common || isNewPart)
                {
                    if (tempList.Count > 0)
                    {
                        // A failed run ends the whole send with no further message.
                        if (!SendDocumentListPrivatePart(tempList, subSystem))
                        {
                            return;
                        }
                    }
                    tempList.Clear();
                    currPart = doc.FTmpl.FormPart;
                    currSS = doc.FTmpl.SubSystemType;
                }

                tempList.Add(doc);
            }

            if (checkLicense != KeyChkResult.Ok)
            {
                MsgBox.Show(checkLicense == KeyChkResult.CmplInvalid ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                
                return;
            }

            if (tempList.Count > 0)
            {
                // The result of the last run is not used, because this method returns nothing.
                SendDocumentListPrivatePart(tempList, subSystem);
            }

            return;
        }

        private static bool SendDocumentListPrivatePart(List<ZDocumentImplData> doc_data_list, SubSystems subSystem)
        {
            MailAddrType addrType;
            string currInfo;
            long idaddr;

            // StatPack runs skip receiver selection and take a GUC address chosen in a dialog.
            // Cancelling it returns false.
            if (doc_data_list[0].SubSystemType == ZFormPartSubSys.SubSystem_StatPack)
            {
                var newCurrAddr = FormSelAddr.ShowSelAddr(MailAddrType.Address_GUC);
                if (newCurrAddr == null)
                {
                    return false;
                }
                idaddr = (long)newCurrAddr.CODE;
                addrType = MailAddrType.Address_GUC;
            }
            else
            {
                // The last argument tells SelectReceiver whether the template is marked not
                // emailable. A government receiver with empty info is treated as a cancelled
                // choice.
                if (!SelectReceiver(doc_data_list[0].FTmpl.FormPart, doc_data_list[0].FTmpl.FormPrtGrp,
                    doc_data_list[0].FTmpl.FTmplData.EMAILABLE == 0, out addrType, out currInfo, out idaddr)
                    || addrType == MailAddrType.Address_GOV && string.IsNullOrEmpty(currInfo)
                   )
                {
                    return false;
                }
            }

            if (addrType == MailAddrType.Address_GOV)
            {
                // Outside network mode, a license limited to private transfer outside demo mode
                // lets only free forms go to the government. The first other form stops the run.
                if (Globals.InteropMode != PrgInteropMode.Network)
                {
                    IProtect ext = MELVILIAEnvironment.GetObject<IProtect>();
                    if (ext.CanRunModule(Globals.CurrentFirm, SubSystems.SubSystem_PrivateTransferOnly) && !IsSubSysDemoMode(doc_data_list[0].FCardData.IDORG, doc_data_list[0].FormCode))
                    {
                        foreach (var doc in doc_data_list)
                        {
                            if (!ext.IsFreeForm(doc.FTmpl.FTmplData.CHARCODE))
                            {
                                MsgBox.Show(Properties.Resources.LockSendToGov);
                                return false;
                            }
                        }
                    }
                }

                foreach (var doc in doc_data_list)
                {
                    // A SIGNNUM of 32767 is reset, with SIGNTYPE, to 0 before the government send.
                    if (doc.FDocSignData != null && !doc.FDocSignData.IsSIGNNUMNull() && doc.FDocSignData.SIGNNUM == 32767)
                    {
                        doc.FDocSignData.SIGNNUM = 0;
                        doc.FDocSignData.SIGNTYPE = 0;
                    }
                }

                // The chosen address id becomes the receiver id of the government send.
                return SendDocumentListGovPart(doc_data_list, idaddr, false, true, subSystem);
            }

            else if (!PrivateSendDocuments(idaddr, doc_data_list, SubSystems.SubSystem_PrivateTransfer))
            {
                // A failed private transfer marks every document in the run SigningFaild.
                // SendDocumentList then lists them and restores their journal states.
                for (int i = 0; i < doc_data_list.Count; i++)
                {
                    doc_data_list[i].ProtSendState = ProtSendState.SigningFaild;
                }
                return false;
            }

            return true;
        }
    }
}
