/*
 * Sends the document card shown in this control to its counterparty and records the result. Send
 * first handles the two reply statuses through RtfRpl and returns. Otherwise it runs access,
 * licence, cancellation, route and partner checks, then signs the card's signing rows and builds
 * one mail recipient per row. It sends them in one mail block and writes the outcome to the card
 * journal. Nearly every exit refreshes the card journal, images and operation events so that the
 * tab shows the new state, and a wait indicator is shown from the point where the slow work starts
 * until the method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZvitInterface.UniCrypt;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using TXTextControl;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using ZvitInterface.Adm;
using DocSigner = EvreTix.Doc.DocSigner;
using ZvitInterface.Doc;
using ZvitInterface.ExeCryptor;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitShared;
using ZvitShared.Client;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using static ZvitShared.Mechanics.Mailer;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    ///     Вывод любых документов + нав.панель
    /// </summary>
    public partial class UCDoc : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ITabUserClose, ITabPropsDocEditAdapter, ITabUserPopUp
    {



        #region формирование и отправка документа

        /// <summary>
        /// Returns true only when the document, or its reply, has been handed over without error.
        /// nav supplies the card and its data, docSendStt selects the kind of send, unprocessable
        /// sends without a receiver id or department, and cryptTrans and stopAfterApprove are
        /// passed to the reply and signing calls. Every check that fails shows a message and
        /// returns false before any mail is sent.
        /// </summary>
        private bool Send(RTFDocNav nav, DocSendStt docSendStt, bool unprocessable, Guid? cryptTrans, bool stopAfterApprove)
        {
            // Filled by the cancellation check through ref; it is not read after that.
            long tmplCodeEx = 0;

            // These five locals are filled in one call after a successful send and are used only
            // to build the log activity text.
            string periodFormName = String.Empty;
            string docTypeName = String.Empty;
            string fileName = String.Empty;
            DateTime periodDate = DateTime.MinValue;
            EPeriodType periodType = 0;

            IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
            KeyChkResult saveRez;
            
            // Kept in a local because the cancellation check and the three status updates after a
            // successful send all use it.
            IRTFs rtfs = ObjHelper.GetRtfDoc;

            // Replies take a separate path that skips the access check and the key check below and
            // leaves the whole send to RtfRpl.
            if (docSendStt == DocSendStt.SRepTransferred || docSendStt == DocSendStt.SRepDeferred)
            {
                // Under the 1C mode, a reply needs the ZALSARIA module on top of the usual
                // licence. Without it the reply stops before anything is sent.
                if (IsProg1C && !protect.CanRunModule(Globals.CurrentFirm, SubSystems.ZALSARIA))
                {
                    MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                SendProto proto = new SendProto();
                Dictionary<long, SendResult> mailer;

                // The card code comes from _CurrNav rather than from nav. The result protocol is
                // collected in proto so that it can be shown on success or on failure.
                if (new RtfRpl(Globals.Ctx).SendRTFRpl(new List<long>() { _CurrNav.CardCode }, docSendStt, null,
                    true, proto, out mailer, false, false, false, false, cryptTrans, stopAfterApprove))
                {
                    _PropsTabViewer.UpdateCardJournal();
                    
                    if (SDocType == SDocTypes.Cancellation)
                    {
                        //Встановити для початкового документа статус НЕ_АНУЛЬОВАНИЙ_ ДОЧІРНІЙ_
                        rtfs.SetInitialDocStatusFromCancelationDoc(nav.NavDocData, docSendStt,
                            Globals.CurrentFirm, Globals.UserLogin);
                    }

                    // The protocol is shown after a successful reply only when it has entries and
                    // the program runs in Opposite interop mode.
                    if (proto.Count > 0 && Globals.InteropMode == PrgInteropMode.Opposite)
                    {
                        PDRstUtils.BuildAndShowProtocol(proto, false, true);
                    }
                    return true;
                }
                // On failure, only the message of the first failed entry is shown as an error. Any
                // entries that did succeed are still shown as a protocol of their own.
                if (proto.Where(p => p.Failed).Count() > 0)
                {
                    MsgBox.Show(proto.Where(p => p.Failed).First().Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (proto.Where(p => (!p.Failed)).Count() > 0)
                {
                    SendProto proto2send = new SendProto();
                    proto2send.AddRange(proto.Where(p => (!p.Failed)));
                    PDRstUtils.BuildAndShowProtocol(proto2send, false, true);
                }
                return false;
            }

            // The second argument is passed as true. A user without access to the send settings
            // type stops here with false.
            if (!IsUserAccessible(SettingsType.FormRTFDocSend, true)) return false;

            // In demo mode a reply skips the key check and counts as Ok. Every other case asks the
            // protection object.
            if (!(Globals.DemoMode && (docSendStt == DocSendStt.SRepTransferred || docSendStt == DocSendStt.SRepDeferred)))
            {
                saveRez = protect.CanProcess(Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);
            }
            else
            {
                saveRez = KeyChkResult.Ok;
            }

            // The 1C mode needs the ZALSARIA module even when the key check passed. A missing
            // module is turned into Invalid so that it is handled in the same branch as a failed
            // key check.
            if (saveRez == KeyChkResult.Ok && IsProg1C && !protect.CanRunModule(Globals.CurrentFirm, SubSystems.ZALSARIA))
            {
                saveRez = KeyChkResult.Invalid;
            }
            // A failed key check is tolerated only outside the 1C mode and only when the licence
            // check for sending a partner document passes for this card. In every other case it
            // stops the send, and a ComplInvalid result gets its own message.
            if (saveRez != KeyChkResult.Ok)
            {
                if (!DocFlowSubSys.CheckLicenceForSendPartnerDoc(nav.CardCode) || IsProg1C)
                {
                    MsgBox.Show(saveRez == KeyChkResult.ComplInvalid ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // A cancellation document can only be sent when the document it cancels is found.
            if(SDocType == SDocTypes.Cancellation && !rtfs.CheckExisistsInitialDocForCancelationDoc(nav.NavDocData, Globals.CurrentFirm, ref tmplCodeEx))
            {
                MsgBox.Show("Не знайдено документа який анулюється", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Stays null until the wait indicator is shown, so the finally block hides it only
            // when it was really opened.
            object showWait = null;


            try
            {
                // The print form editor writes its content back to the document data first, so
                // that the document info and the container built later contain the current edits.
                if (nav.DicDocNavControl[RTFDocNavEnum.PrintForm] is TxTextControlAdapter)
                {
                    (nav.DicDocNavControl[RTFDocNavEnum.PrintForm] as TxTextControlAdapter)?.StoreData();
                }

                var docInfo = RTFDocMain.FillDocInfo(ParentNavControl.NavDocData);

                // Under the 1C mode the signing side is 2 when the first signature goes to the
                // partner and 1 otherwise. SendForSigning forces 2, so in that mode SendForSigning
                // always ends with side 2.
                if (IsProg1C)
                {
                    docInfo.SideSign = IsFirstSignatureToPartner() ? 2 : 1;
                    if (docInfo.SideSign == 1 && docSendStt == DocSendStt.SendForSigning)
                    {
                        docInfo.SideSign = 2;
                    }
                }

                bool onlyHref = false;
                if (docSendStt != DocSendStt.SRepTransferred)
                {
                    // Every side of the route must be filled. On failure the send status,
                    // operation events and images are refreshed before returning, so the toolbar
                    // does not keep a half-started state.
                    if (DocRouteSide.AnySideIsEmpty(MainNav.NavDocData.GetDocumentInstance()))
                    {
                        MsgBox.Show("Заповніть, будь ласка, маршрут документа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        RefreshDocSendStt();
                        CreateOpEventByAction(ParentNavControl);
                        UpdateImages();
                        return false;
                    }

                    // Cards with the SEVOVV char code skip the partner lookup and are only checked
                    // for their required fields. Every other card needs a partner that can receive
                    // the exchange.
                    if (_CurrNav.CharCode != "SEVOVV")
                    {
                        var partnerInfo = new PartnerInfo();
                        partnerInfo.GetInfoFromRTFDoc(ParentNavControl.NavDocData, partnerInfo);
                        if (!RTFDocMailFilterHelper.CheckPartnerExist(Globals.Ctx, docInfo, partnerInfo,
                                routeSides: null, skipPartnerStateCheck: true))
                        {
                            // The product name in the prompt depends on the mode: ZALSARIA under
                            // 1C and MiveNo otherwise.
                            string flag = IsProg1C ? "ZALSARIA" : "MiveNo";
                            string message = partnerInfo.FriendOrFoeVerifFailed
                                                 ? $"'{partnerInfo[PartnerField.NAME]}' не використовує ЕДО {flag}. Відправити посилання на документ?"
                                                 : $"Неможливо завантажити сертифікат для контрагента ({partnerInfo.EDRPOU}) '{partnerInfo[PartnerField.NAME]}'. Відправити посилання на документ?";
                            // Because && binds tighter than ||, a resolved partner whose
                            // SendDocUrl flag is set is switched to link-only without a prompt.
                            // The question is asked only when that flag is off and the certificate
                            // state is Unavailable. A null resolved partner always stops the send.
                            if (partnerInfo.ResolvedPartner != null &&
                                (partnerInfo.ResolvedPartner.SendDocUrl ||
                                 partnerInfo.CertState == PartnerCertState.Unavailable &&
                                 MsgBox.Show(message, MessageBoxButtons.YesNo) == DialogResult.Yes))
                            {
                                onlyHref = true;
                            }

                            if (onlyHref == false)
                            {
                                RefreshDocSendStt();
                                CreateOpEventByAction(ParentNavControl);
                                UpdateImages();
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // This exit returns without refreshing the status or the images, unlike
                        // the route and partner exits above.
                        if (!PDRstUtils.CheckSevOvvReqFields(_CurrNav.NavDocData))
                        {
                            return false;
                        }
                    }
                    
                }
                

                // Row 0 of the template's RDCARD table is the card record. The recipient fields
                // and the signing side below are all read from it.
                ZRTFTemplateImplData docData = (ZRTFTemplateImplData) nav.NavDocData.FTmpl;
                int fileCount = docData.TmplDS.RDCARD[0].ROUTE;

                // From here on, every return passes through the finally block, which hides this
                // wait indicator.
                showWait = Globals.MainWindow.ShowWait(DocEdit.SendWaiting);

                // Reply statuses that reach this point are sent with the short overload of
                // SendRTFRpl, which uses the card code from nav. Only the first protocol message
                // is shown on failure.
                if (docSendStt == DocSendStt.SRepTransferred || docSendStt == DocSendStt.SRepRTFTransferred ||
                    docSendStt == DocSendStt.SRepDeferred)
                {
                    SendProto proto = new SendProto();
                    bool resultSend = new RtfRpl(Globals.Ctx).SendRTFRpl(new List<long>() { nav.NavDocData.FCardCode },
                        docSendStt, "Повідомлення", proto, cryptTrans, stopAfterApprove);
                    if (!resultSend && proto.Count > 0)
                    {
                        MsgBox.Show(proto[0].Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (IsProg1C)
                    {
                        UpdateCardJournal();
                    }
                    _PropsTabViewer.UpdateCardJournal();
                    UpdateImages();
                    CreateOpEventByAction(ParentNavControl);

                    // The initial document's status is changed only after a successful reply.
                    if (resultSend && SDocType == SDocTypes.Cancellation)
                    {
                        //Встановити для початкового документа статус НЕ_АНУЛЬОВАНИЙ_ ДОЧІРНІЙ_
                        rtfs.SetInitialDocStatusFromCancelationDoc(nav.NavDocData, docSendStt,
                            Globals.CurrentFirm, Globals.UserLogin);
                    }
                    return resultSend;
                }
                

                // A bank document form saves its data before the signing set is built.
                if (CurrNavControl.DicDocNavControl.TryGetValue(RTFDocNavEnum.EForm, out IRTFDocNavVisualControl eform))
                {
                    if (eform is UCBankDocAdapter)
                    {
                        ((UCBankDocAdapter)_CurrNav.DicDocNavControl[RTFDocNavEnum.EForm]).Save();
                    }
                }

                // For SendForSigning the rows are added for signing and the local signing step
                // below is skipped, so rez stays true in that case.
                bool addForSing = docSendStt == DocSendStt.SendForSigning;

                // A null set means nothing can be signed, and the send stops without a message
                // from this method.
                RepDS.DOCSIGNDataTable dst = ToSigningReestr(ParentNavControl, false, addForSing);
                if (dst == null)
                {
                    return false;
                }

                StringBuilder signError = new StringBuilder();

                bool rez = true;

                if (docSendStt != DocSendStt.SendForSigning)
                {
                    // The adaptive packer signs every row in dst. Errors are collected in
                    // signError and processing is enabled unless unprocessable is set.
                    rez = DocSigner.MakePackDocsSignAdaptive(dst, ZFormPartSubSys.RepsVisualDocSign, RTFSignerChecker,
                        _SubSystem, false, true, signError, !unprocessable, true, cryptTrans);
                }

                

                // When signing fails, the journal and appendix views are refreshed before the
                // collected signing errors are shown.
                if (!rez)
                {
                    if (IsProg1C)
                    {
                        UpdateCardJournal();
                    }
                    _PropsTabViewer.UpdateCardJournal();
                    _PropsTabViewer.UpdateAppendixData();
                    CreateOpEventByAction(ParentNavControl);
                    if (signError.Length > 0)
                    {
                        MsgBox.Show(signError.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                

                // SEVOVV cards are delivered by PDRstUtils.SendSevOvv, not by the mailer. A
                // non-empty error text turns the result into false after the views have been
                // refreshed.
                if (_CurrNav.CharCode == "SEVOVV")
                {
                    StringBuilder errmsg;
                    
                    PDRstUtils.SendSevOvv(new List<long>() { _CurrNav.CardCode }, out errmsg);
                    
                    _PropsTabViewer.UpdateCardJournal();
                    _PropsTabViewer.UpdateAppendixData();
                    UpdateImages();
                    CreateOpEventByAction(ParentNavControl);
                    if (errmsg.Length > 0)
                    {
                        MsgBox.Show(errmsg.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    return true;
                }
                

                // The receiver defaults to the EDRPOU from the document info. In a single-sided
                // template where that value equals the current firm's own EDRPOU, the receiver is
                // read from the SIDE_EDRPOU_K field instead. For example, when both are 12345678,
                // the counterparty's code comes from that field.
                string receiveId = string.Empty;
                if (!string.IsNullOrEmpty(docInfo.Edrpou))
                {
                    receiveId = docInfo.Edrpou;
                }
                if (!rtfTemplate.HasMultiSides && receiveId == Globals.CurrentFirmEDRPOU)
                {
                    receiveId = ((AbstractDocumentRow)nav.NavDocData.GetDocumentInstance()).GetValue("SIDE_EDRPOU_K").ToString();
                }

                // One recipient is built for each signing row. Each gets its own EDI container
                // built from document info that is filled again from nav, while its metadata is
                // copied from the same RDCARD row 0.
                SendBlockRecipientList recipientList = new SendBlockRecipientList();
                foreach (RepDS.DOCSIGNRow dr in dst)
                {
                    // The signing side is worked out the same way as for docInfo above, so the
                    // container carries the same side.
                    var docInfoForRecep = RTFDocMain.FillDocInfo(nav.NavDocData);

                    if (IsProg1C)
                    {
                        docInfoForRecep.SideSign = IsFirstSignatureToPartner() ? 2 : 1;
                        if (docInfoForRecep.SideSign == 1 && docSendStt == DocSendStt.SendForSigning)
                        {
                            docInfoForRecep.SideSign = 2;
                        }
                    }

                    byte[] data = RtfRstManager.Shared.CreateEDIContainerWithDocument(docInfoForRecep, false);

                    // An unprocessable send passes a null receiver id, and it also leaves Dept
                    // unset further down.
                    SendBlockRecipient recep = new SendBlockRecipient(dr.FILENAME, data, unprocessable ? null : receiveId);
                    long docVer = ObjHelper.GetReps.GetDocSignVer(dr.CARDCODE);
                    // A version of -1 means the signing record has none, and the recipient keeps
                    // its default.
                    if (docVer > -1)
                    {
                        recep.DocVer = docVer;
                    }
                    // The message is marked to be sent again for unprocessable sends, or when the
                    // partner's original file name is known, but only if the card has no operation
                    // with code 16 yet.
                    if (unprocessable || !string.IsNullOrEmpty(ObjHelper.GetRTFs.GetOrigFilenamePartner(dr.CARDCODE)))
                    {
                        if(!ObjHelper.GetReps.CheckDocHasOperation(dr.CARDCODE, 16))
                            recep.SendMessageAgain = true;
                    }
                    recep.CardCode = dr.CARDCODE;
                    if(!unprocessable)
                    recep.Dept = docInfo.Dept;
                    recep.SDoc = docData.TmplDS.RDCARD[0].IsSDOCTYPENull() ? (short)0 : docData.TmplDS.RDCARD[0].SDOCTYPE;
                    recep.CharCode = docData.TmplDS.RDCARD[0].CHARCODE;
                    recep.GUID = docData.TmplDS.RDCARD[0].IsGUIDNull() ? null : docData.TmplDS.RDCARD[0].GUID;
                    recep.OWNEREDRPOU = docData.TmplDS.RDCARD[0].IsOWNEREDRPOUNull() ? null : docData.TmplDS.RDCARD[0].OWNEREDRPOU;
                    recep.DocDate = !docData.TmplDS.RDCARD[0].IsDOCDATENull() ? (DateTime?) docData.TmplDS.RDCARD[0].DOCDATE : null;
                    recep.DocNum = docData.TmplDS.RDCARD[0].IsNUMNull() ? null : docData.TmplDS.RDCARD[0].NUM;
                    recep.DocName = _CurrNav.NavDocData.FDocumentName;
                    VisualDocument docInstance = nav.NavDocData.GetDocumentInstance();
                    recep.ExpressNotif = docInstance.GetLongValue("EXPRESS_NOTIF") != 0;
                    recep.ContactEmail = docInstance.GetStringValue("CONTACT_EMAIL");
                    recep.OnlyHref = onlyHref;
                    recep.Multisided = rtfTemplate.HasMultiSides;
                    // A null route position is sent as -1.
                    recep.CurrentPosition = docData.TmplDS.RDCARD[0].IsROUTEPOSITIONNull()
                                                ? -1
                                                : docData.TmplDS.RDCARD[0].ROUTEPOSITION;

                    recep.DocSendContacts = SpecOpWebDocContact.FormContactsFromDocument(docInstance);
                    // Contacts come from the document first. In link-only mode with no contacts,
                    // the partner's stored contacts are used next, and if that list is still empty
                    // the user picks recipients in a dialog.
                    if (recep.DocSendContacts.Count < 1 & onlyHref)
                    {
                        List<SpecOpWebDocContact> contacts =
                            ZvitInterface.ObjHelper.GetPartner.GetPartnerContacts(Globals.CurrentFirm, recep.EDRPOU, recep.Dept, true);
                        if (contacts?.Count > 0)
                        {
                            recep.DocSendContacts = contacts;
                        }

                        if (recep.DocSendContacts.Count < 1)
                        {
                            long partnerCode = ObjHelper.GetPartner.GetPartnerCodeByEDRPOU(recep.EDRPOU, recep.Dept,
                                Globals.CurrentFirm);
                            using (FormSelectRefRecepientsNew form = new FormSelectRefRecepientsNew(partnerCode,
                                recep.DocName, recep.DocNum, recep.DocDate.HasValue ? recep.DocDate.GetValueOrDefault().ToString("dd.MM.yyyy") : null))
                            {
                                var dlgRez = form.ShowDialog(Globals.MainWindow.Win32Window);
                                // Cancelling the dialog, or confirming it with no recipients,
                                // aborts the whole send before the mail block is built.
                                if (dlgRez != DialogResult.OK)
                                {
                                    return false;
                                }

                                if (form.Recipients == null || form.Recipients.Count == 0)
                                {
                                    return false;
                                }

                                recep.DocSendContacts = form.Recipients;
                            }
                        }
                    }
                    
                    recipientList.Add(recep);
                }

                // The signing side for the mail header comes from the card and defaults to 1 when
                // it is null. Under 1C it is worked out again and written back to the card row.
                int sideSign = 1;
                if (!docData.TmplDS.RDCARD[0].IsSIDESIGNNull())
                {
                    sideSign = docData.TmplDS.RDCARD[0].SIDESIGN;
                }

                if (IsProg1C)
                {
                    sideSign = IsFirstSignatureToPartner() ? 2 : 1;
                    if (sideSign == 1 && docSendStt == DocSendStt.SendForSigning)
                    {
                        sideSign = 2;
                    }
                    docData.TmplDS.RDCARD[0].SIDESIGN = sideSign;
                }
                MailHeader hdr = new MailHeader(false, Globals.InteropMode == PrgInteropMode.Opposite, sideSign);
                if (docSendStt == DocSendStt.SRepTransferred)
                {
                    hdr.HdrKvtDocType = MailHeader.KvtDocType.RepTransfered;
                }
                else if(docSendStt == DocSendStt.SRepRTFTransferred || docSendStt == DocSendStt.SRepDeferred)
                {
                    hdr.HdrKvtDocType = MailHeader.KvtDocType.RepDeferred;
                    hdr.Add(MailHeader.HeaderKeys.KvDsSendCnt, "Документ відхилено");
                }
                else
                {
                    hdr.HdrKvtDocType = MailHeader.KvtDocType.Sended;

                    // For some card status values the document counts as modified after sending
                    // when it already has the matching operation: code 185 for SendForSigning and
                    // code 4 otherwise.
                    int stt = (int)ObjHelper.GetReps.GetDocSTT(nav.CardCode);
                    if (stt < 4 || stt == 12 || stt == 31 || stt == 17)
                    {
                        int oper = docSendStt == DocSendStt.SendForSigning ? 185 : 4;
                        if (ObjHelper.GetReps.CheckDocHasOperation(nav.CardCode, oper))
                        {
                            hdr.HdrKvtDocType = MailHeader.KvtDocType.ModifiedAfterSent;
                        }
                    }
                    string sendCaption = "Відправлено документ";
                    // Both signing statuses add SendStt 2 to the header, and each gets its own
                    // caption.
                    if (docSendStt == DocSendStt.SendForSigning || docSendStt == DocSendStt.SendForSigningFinal)
                    {
                        sendCaption = docSendStt == DocSendStt.SendForSigning ? "Відправлений на перший підпис контрагенту" : "Отриманий на перший підпис";
                        hdr.Add(MailHeader.HeaderKeys.SendStt, 2);
                    }
                    hdr.Add(MailHeader.HeaderKeys.KvDsSendCnt, sendCaption);
                    if (!docData.TmplDS.RDCARD[0].IsSDOCTYPENull())
                    {
                        hdr.Add(MailHeader.HeaderKeys.SendDocType, docData.TmplDS.RDCARD[0].SDOCTYPE.ToString());
                    }
                }

                SendBlockResultList rezBlock = null;

                try
                {
                    // The crypto thread state is set up just for SendBlock and released in
                    // finally, so an exception from the mailer still ends it.
                    UniCryptWrapper.Crypt_ThrdInit();
                    rezBlock = ZvitClientInterface.Utils.GetMailer().SendBlock(
                        new SendParams(recipientList, MailAddrType.ED) { RcvId = docInfo.Edrpou, SoEnabled = true, AddHdr = hdr, HideMsgBoxes = false, UseCadesCrypt = true });
                }
                finally
                {
                    UniCryptWrapper.Crypt_ThrdTerm();
                }

                // Any of these four results marks the block as failed. Only the first recipient's
                // error message is looked at.
                if (rezBlock.ContainsValue(SendResult.ErrorSend) || rezBlock.ContainsValue(SendResult.Error) ||
                    rezBlock.ContainsValue(SendResult.SendCondInterrupted) || rezBlock.ContainsValue(SendResult.LimForDemIsOver))
                {
                    if (!string.IsNullOrEmpty(recipientList[0].ErrorMessage))
                    {
                        // The free-exchange limit message opens the banner outside Opposite mode,
                        // and confirming it calls CreatePD010125WithBusiness instead of showing an
                        // error.
                        if (recipientList[0].ErrorMessage.Contains("Використаний ліміт безкоштовного обміну документами в цьому місяці.")
                            && Globals.InteropMode != PrgInteropMode.Opposite)
                        {
                            using (FreeDocBanner fBanner = new FreeDocBanner(-1))
                            {
                                if (fBanner.ShowDialog() == DialogResult.OK)
                                {
                                    PDRstUtils.CreatePD010125WithBusiness();
                                }
                            }                            
                        }else if (!rezBlock.ContainsValue(SendResult.SendCondInterrupted) &&
                            !recipientList[0].ErrorMessage.Contains("Пряме з'єднання недоступне"))
                        {
                            MsgBox.Show(recipientList[0].ErrorMessage, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // A failed mailing refreshes the views and operation events and returns false.
                    // The cancellation status and the journal operations below are skipped.
                    if (IsProg1C)
                    {
                        UpdateCardJournal();
                    }
                    _PropsTabViewer.UpdateCardJournal();
                    _PropsTabViewer.UpdateAppendixData();
                    UpdateImages();
                    ParentNavControl.RefreshOpEvents();
                    return false;
                }
                


                //здесь добавим в журнал операций
                if (SDocType == SDocTypes.Cancellation)
                {
                    //Встановити для початкового документа статус НЕ_АНУЛЬОВАНИЙ_ ДОЧІРНІЙ_
                    rtfs.SetInitialDocStatusFromCancelationDoc(nav.NavDocData, docSendStt,
                        Globals.CurrentFirm, Globals.UserLogin);
                }
                

                // After a successful mailing, the short card info is loaded to build the text for
                // the exchange log event.
                ObjHelper.GetRTFs.GetRtfDocShortInfo(nav.CardCode, ref fileName, ref docTypeName,
                                                     ref periodDate, ref periodType,
                                                     ref periodFormName);

                string periodAnsiName = PeriodInfo.GetPeriodAnsiName(periodDate, periodType, true);

                string fnLabel = (periodFormName == "MULTIDOC" || periodFormName == "NDT_MLT1" ||
                                  periodFormName == "NP_CRM2" || periodFormName == "WinCoC" || periodFormName == "2SIDEDOC")
                                     ? fileName
                                     : docTypeName;

                string activity = periodAnsiName + " " + periodFormName + " " + fnLabel;
                Globals.CurrentEvent(LogEnum.BeforeGetInfoExch, activity);

                // Journal operations are written only for the first recipient, using the signature
                // of the first signing row. When that row holds no signature file, the signing
                // blob is loaded by the row's code.
                if (recipientList.Count > 0)
                {
                    SendBlockRecipient recipient = recipientList[0];

                    byte[] sign = dst[0].IsSIGNFILENull()
                                      ? ObjHelper.GetReps.GetDocumentSigningBlob(null, dst[0].CODE)
                                      : dst[0].SIGNFILE;

                    StringBuilder note = new StringBuilder();

                    // The note is filled only when the mailer returned a document URL and the
                    // recipient has contacts. It then lists the link and every contact email.
                    if (!string.IsNullOrEmpty(recipient.DocUrl) && recipient.DocSendContacts != null &&
                        recipient.DocSendContacts.Count > 0)
                    {
                        if (recipient.OnlyHref)
                        {
                            note.AppendLine("Документ відправлено у вигляді посилання: " + recipient.DocUrl);
                        }
                        else
                        {
                            note.AppendLine("Додатково відправлено посилання на документ: " + recipient.DocUrl);
                        }

                        note.AppendLine("на наступні контактні адреси контрагента:");
                        foreach (var cnt in recipient.DocSendContacts)
                        {
                            note.AppendLine(cnt.EMail);
                        }
                    }
                    

                    long operId;
                    // Unprocessable sends are logged as CreatedForSending without a send status.
                    // SendForSigning keeps its own status. Every other send is logged as
                    // SRepOnlyHrefSent in link-only mode and as CreatedForSending otherwise.
                    if (unprocessable)
                    {
                        operId = ObjHelper.GetReps.AddCardJournalOper(recipient.CardCode, recipient.FileName,
                                                                      OperFileType.Main,
                                                                      DocSendStt.CreatedForSending, note.ToString(),
                                                                      sign, null, 2, recipient.EDRPOU, null,
                                                                      Globals.UserLogin, recipient.MsgWay);
                    }
                    else
                    {
                        if (docSendStt == DocSendStt.SendForSigning)
                        {
                            operId = ObjHelper.GetReps.AddCardJournalOperWithSendStt(recipient.CardCode,
                                                                                     recipient.FileName,
                                                                                     OperFileType.Main, docSendStt,
                                                                                     note.ToString(), sign, null, 2,
                                                                                     recipient.EDRPOU, null,
                                                                                     Globals.UserLogin, recipient.MsgWay);
                        }
                        else
                        {
                            operId = ObjHelper.GetReps.AddCardJournalOperWithSendStt(recipient.CardCode,
                                                                                     recipient.FileName,
                                                                                     OperFileType.Main,
                                                                                     onlyHref
                                                                                         ? DocSendStt.
                                                                                               SRepOnlyHrefSent
                                                                                         : DocSendStt.
                                                                                               CreatedForSending,
                                                                                     note.ToString(), sign, null, 2,
                                                                                     recipient.EDRPOU, null,
                                                                                     Globals.UserLogin, recipient.MsgWay);
                        }
                    }
                    // When a link was sent in addition to the document, it gets its own HrefSent
                    // operation with the same note and no signature blob.
                    if (!onlyHref && !string.IsNullOrEmpty(note.ToString()))
                    {
                        ObjHelper.GetReps.AddCardJournalOperWithSendStt(recipient.CardCode, recipient.FileName,
                                                                        OperFileType.Main, DocSendStt.HrefSent,
                                                                        note.ToString(), null, null, 2,
                                                                        recipient.EDRPOU, null,
                                                                        Globals.UserLogin, recipient.MsgWay);
                    }
                    // Partner department and EDRPOU are attached only to the main operation, and
                    // only when a department is set.
                    if (!string.IsNullOrEmpty(recipient.Dept))
                    {
                        ObjHelper.GetReps.UpdateCardJrnOperPartnerData(operId, recipient.Dept, recipient.EDRPOU);
                    }
                    if (!string.IsNullOrEmpty(recipientList[0].WarnMessage))
                    {
                        int n;
                        // A warning that parses as a number is passed to the free-document banner,
                        // outside Opposite mode. Without a warning, the plain success message is
                        // shown.
                        if (int.TryParse(recipientList[0].WarnMessage, out n) && Globals.InteropMode != PrgInteropMode.Opposite)
                        {
                            using (FreeDocBanner fBanner = new FreeDocBanner(n))
                            {
                                if (fBanner.ShowDialog() == DialogResult.OK)
                                {
                                    PDRstUtils.CreatePD010125WithBusiness();
                                }
                            }
                        }
                    }
                    else
                    {
                        MsgBox.Show(
                            "Повідомлення відправлено" +
                            (!string.IsNullOrEmpty(recipientList[0].WarnMessage)
                                 ? Environment.NewLine + "Попередження: " + recipientList[0].WarnMessage
                                 : null), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                // The views are refreshed after success as well, so that the journal shows the
                // operations just added.
                if (IsProg1C)
                {
                    UpdateCardJournal();
                }
                _PropsTabViewer.UpdateCardJournal();
                _PropsTabViewer.UpdateAppendixData();
                UpdateImages();
                CreateOpEventByAction(ParentNavControl);
                
                //обновляем таблицу для показа стоп-статуса для банковского документа
                if (CurrNavControl.DicDocNavControl.TryGetValue(RTFDocNavEnum.EForm, out IRTFDocNavVisualControl iform))
                {
                    // A bank document form reloads so that it shows its new stop status.
                    if (iform is UCBankDocAdapter)
                    {
                        ((UCBankDocAdapter)iform).ReloadDocument();
                    }
                }
            }
            finally
            {
                // showWait stays null for returns made before the indicator was opened, so only a
                // real indicator is hidden.
                if (showWait != null)
                    Globals.MainWindow.HideWait(showWait);
            }

            return true;
        }



        #endregion


    }
}
