/*
 * Signs primary documents and sends them to counterparties. Both public entry points start from
 * card codes. They read each card's document data and drop cards whose data carries an error. Each
 * card then gets a signing-registry row through SetDocumentsToSigningReestr, and the rows are
 * merged into one DOCSIGN table. That table is signed by a single Signer inside a crypto
 * transaction that the context opens and closes. SendDocumentList then packs each signed row into
 * an EDI container, sends it through Mailer, and passes each outcome to ProcessSendResult.
 * ProcessSendResult writes card journal operations and the SendProto items that every method
 * returns to its caller.
 */
using MELVILIA.Config;
using System;
using System.Text;
using System.Collections.Generic;
using MessageBox = ZvitShared.GUIDispatchers.MsgBox;
using System.Windows.Forms;
using System.Data;
using System.IO;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;
using ZvitInterface.Mail;
using ZvitInterface.Utl;
using ZvitShared.EDI;
using ZvitData;
using static ZvitData.DocJournalDS;
using ZvitShared.Helpers;
using ZvitShared.GUIDispatchers;
using System.Runtime.Remoting.Messaging;
using MELVILIA.Document;
using MELVILIA.Transport;
using ZvitShared.DocumentEngine;
using Converter = ZvitShared.DocumentEngine.Converter;
using static ZvitData.RTFTmplDS;
using ZvitShared.Resource;
using static ZvitData.RepDS;

namespace ZvitShared.Mechanics
{
    public partial class RtfDocManagerShared
    {
        /// <summary>
        /// Context set once by the constructor. It supplies the firm code, user id and login, the
        /// crypto transaction bracket, reference book updaters, message texts and the optional
        /// collection of blocks ready for encryption.
        /// </summary>
        ZvitShared.Helpers.Ctx _Ctx;

        public RtfDocManagerShared(ZvitShared.Helpers.Ctx context)
        {
            _Ctx = context;
        }

        /// <summary>
        /// Signs the listed cards without sending them and returns the signer's protocol items. The
        /// number of finished signatures goes out through signsDone. A card whose rj entry is
        /// ToExportOnly still gets its registry row, but it is left out of signing. A null rj signs
        /// every valid card.
        /// </summary>
        public SendProto SignDocumentList(List<long> cardCodeList, out int signsDone, Dictionary<long, EndDocAction> rj = null, bool canQueryCert = false, SignerChecker rtfChecker = null, Guid? cryptTrans = null,
            ISwitchableSendProgress progressController = null)
        {
            // Set before any early return, so each exit path leaves a defined count of zero unless
            // signing actually ran.
            signsDone = 0;
            var gCfg = ObjHelper.GetGlobalConfig;
            
            SendProto proto = new SendProto();
            // A null or empty list returns an empty protocol without reading any document data.
            if (cardCodeList == null || cardCodeList.Count == 0)
                return proto;

            var primaryDocInfoList = ObjHelper.GetRTFs.ReadRTFDocData(cardCodeList, _Ctx.IdUser);

            //видалення з отриманого списку документів з помилковим каталогом.
            var invalidDocInfos = new PrimaryDocInfoList();
            // Removes cards in place and steps the index back, so the element that shifts into
            // slot i is checked too. For example, with errors at indexes 1 and 2, removing 1 moves
            // the old 2 to 1, and i-- followed by i++ revisits index 1.
            for (int i = 0; i < primaryDocInfoList.Count; i++)
            {
                var primaryDocInfo = primaryDocInfoList[i];
                if (primaryDocInfo.ErrorText != null)
                {
                    Logger.LogError("RtfDocManager.SignDocumentList", primaryDocInfo.ErrorText);
                    primaryDocInfoList.RemoveAt(i);
                    i--;
                }
            }

            DOCSIGNDataTable docSignTable = new DOCSIGNDataTable();
            var docSignTableToCardCodes = new Dictionary<long, PrimaryDocInfo>();

            var encryptionCertsByEdrpou = new Dictionary<string, string>();

            foreach (PrimaryDocInfo primaryDocInfo in primaryDocInfoList)
            {
                // Called for every remaining card, including ToExportOnly ones. With override and
                // new-file-name both false, an existing DOCSIGN row is reused as it is.
                SetDocumentsToSigningReestr(primaryDocInfo, false, false);
                EndDocAction endAction;
                if (rj == null || !rj.TryGetValue(primaryDocInfo.Code, out endAction) || endAction != EndDocAction.ToExportOnly)
                {
                    // One card without a sign table ends the whole call here, before the crypto
                    // transaction starts. The protocol is returned as it stands and signsDone
                    // stays zero.
                    if (primaryDocInfo.DocSignTable == null)
                    {
                        Logger.LogDebug("RtfDocManager.SignDocumentList", "DocSignTable == null");
                        return proto;
                    }
                    // Keyed by the CODE of the card's first DOCSIGN row. Dictionary.Add throws if
                    // two cards yield the same code. Merge gathers all rows into one table so that
                    // one MakeAllSigns call covers the batch.
                    docSignTableToCardCodes.Add((long)primaryDocInfo.DocSignTable[0].CODE, primaryDocInfo);
                    docSignTable.Merge(primaryDocInfo.DocSignTable);
                }
            }

            // The wait text switches between the plural and singular word for document depending
            // on whether more than one card remains.
            if (primaryDocInfoList.Count > 0 && progressController != null)
                progressController.SafeShowWait("Триває підписання " + (primaryDocInfoList.Count > 1 ? "документів" : "документа"));
            // BeginCryptoTrans sits inside the try, so EndCryptoTrans runs after it whether
            // signing succeeds, fails or throws.
            try
            {
                _Ctx.BeginCryptoTrans();
                if (docSignTable.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    var signer = new Signer(_Ctx, ZFormPartSubSys.ESubSystem_none, sb, true, false, rtfChecker);
                    // Background mode is the inverse of canQueryCert. Passing canQueryCert = true
                    // is what lets the signer run in non-background mode.
                    signer.IsBackground = !canQueryCert;
                    signer.CryptTrans = cryptTrans;
                    // The boolean result is not used here; success is reported only through
                    // DoneSignList.
                    signer.MakeAllSigns(docSignTable, (SubSystems)462849, RTFDocumentSignersSide.Unknown);
                    signsDone = signer.DoneSignList.Count;
                    // The null-conditional makes a null SendProto compare as false, so nothing is
                    // added.
                    if (signer.SendProto?.Count > 0)
                    {
                        proto.AddRange(signer.SendProto);
                    }
                }
            }
            finally
            {
                _Ctx.EndCryptoTrans();
            }

            return proto;
        }

        /// <summary>
        /// Shorthand for a background send in protocol mode with the licence check flag on. Because
        /// isBackground is true, the CanProcess check below is skipped, and only the interop module
        /// check can still apply.
        /// </summary>
        public SendProto SendDocumentList(List<long> cardCodeList)
        {
            return SendDocumentList(cardCodeList, true, true, null, false, false, null, null, true);
        }

        /// <summary>
        /// Checks licences, loads and filters the cards, checks counterparties, signs the batch,
        /// sends each signed row and records the results. Every stage can end the call early with
        /// the protocol collected so far. Message boxes appear only in the interactive cases named
        /// below.
        /// </summary>
        public SendProto SendDocumentList(List<long> cardCodeList, bool isBackground, bool useProtoMode = false, List<PartnerInfo> pList = null, bool unprocessable = false, bool canQueryCert = false, ISwitchableSendProgress sendProgress = null, 
            Dictionary<long, EndDocAction> rj = null, bool checkLicense = true, SignerChecker rtfChecker = null, Guid? cryptTrans = null)
        {
            var gCfg = ObjHelper.GetGlobalConfig;
            
            SendProto proto = new SendProto();
            if (cardCodeList == null || cardCodeList.Count == 0)
                return proto;

            KeyChkResult kcres = KeyChkResult.Ok;
            var protect = MELVILIAEnvironment.GetObject<IProtect>();
            // The non-short-circuit & gives the same result as && here. CanProcess runs only for
            // interactive sends that ask for a licence check.
            if (!isBackground & checkLicense)
            {
                kcres = protect.CanProcess(_Ctx.FirmCode, Client.ResourceLifeTimeManager.IsNetRealization);
            }

            
            // In InteropASVPFZ mode the interop data module must be licensed, even for background
            // sends.
            if (kcres == KeyChkResult.Ok && gCfg.InteropMode == ZvitInterface.PrgInteropMode.InteropASVPFZ && !protect.CanRunModule(_Ctx.FirmCode,
                ZvitInterface.SubSystems.SubSystem_DocInteropData
                ))
                kcres = KeyChkResult.LicModuleMissing;

            // The error box is shown regardless of isBackground. The text is the fixed resource
            // for KeyMissingOrDamaged3 and the context's warning message for any other failure.
            if (kcres != KeyChkResult.Ok)
            {
                MessageBox.Show(kcres == KeyChkResult.KeyMissingOrDamaged3 ? ZvitSharedResource.CmplInvalid : _Ctx.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return proto;
            }

            if (useProtoMode && sendProgress != null)
                sendProgress.SafeShowWait(NaklResource.DocPreparing);

            var primaryDocInfoList = ObjHelper.GetRTFs.ReadRTFDocData(cardCodeList, _Ctx.IdUser);

            PrimaryDocInfoList invalidDocInfos = new PrimaryDocInfoList();

            //видалення з отриманого списку документів з помилковим каталогом.
            for (int i = 0; i < primaryDocInfoList.Count; i++)
            {
                var primaryDocInfo = primaryDocInfoList[i];
                if (primaryDocInfo.ErrorText != null)
                {
                    if (!isBackground)
                    {
                        MessageBox.Show(primaryDocInfo.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    Logger.LogError("RtfDocManager.SendDocumentList", primaryDocInfo.ErrorText);
                    primaryDocInfoList.RemoveAt(i);
                    i--;
                }
            }

            var rep = ObjHelper.GetReps;

            // trueCard starts as the same list object. It is replaced only when the counterparty
            // check below runs, so with unprocessable set, or with the check disabled, every valid
            // card goes on to signing.
            PrimaryDocInfoList trueCard = primaryDocInfoList;

            if (!unprocessable)
            {
                // The counterparty check runs when the config flag asks for it, in the NewDecl
                // subtype, or for any background send.
                if (ObjHelper.GetGlobalConfig.CheckPartnerBeforeSendPrimaryDoc 
				|| gCfg.PrgSubType==ZvitInterface.GlobalCfgPrgSubType.NewDecl || isBackground)
                {
                    trueCard = new PrimaryDocInfoList();
                    foreach (PrimaryDocInfo docInfo in primaryDocInfoList)
                    {
                        // Cards addressed to a counterparty with an empty EDRPOU cannot be sent
                        // and are collected here.
                        if (string.IsNullOrEmpty(docInfo.Edrpou))
                        {
                            invalidDocInfos.Add(docInfo);
                        }
                    }

                    if (invalidDocInfos.Count > 0)
                    {
                        const string text = "Наступні документи призначені контрагентам у яких\r\n" +
                                  "не вказано ЄДРПОУ.\r\n" +
                                  "Відправка цих документів неможлива.";
                        
                        // Background and NewDecl runs report each such card as a failed protocol
                        // item; interactive runs show one form instead. In both cases these cards
                        // are excluded from trueCard below.
                        if (isBackground || gCfg.PrgSubType == GlobalCfgPrgSubType.NewDecl)
                        {
                            foreach (var primaryDocInfo in invalidDocInfos)
                            {
                                proto.Add(new SendMessageProtoItem(primaryDocInfo.Code) { Message = "не вказано ЄДРПОУ.", Failed = true});
                            }
                        }
                        else
                        {
                            // The list holds each card's char code, so the form names the
                            // documents that cannot be sent.
                            var charsCodes = invalidDocInfos.ConvertAll((primaryDocInfo) =>
                            {
                                return primaryDocInfo.CharCode;
                            });

                            _Ctx.ShowFormAbsentIPN(charsCodes, text);
                        }
                    }

                    var pList1 = new List<PartnerInfo>();

                    // Cards not listed as invalid are marked Checked and kept. Because && binds
                    // tighter than ||, partner info is gathered only when rj is null, has no entry
                    // for the card, or holds an action that is neither ToExportOnly nor
                    // WithStatus.
                    foreach (var item in primaryDocInfoList)
                    {
                        if (!invalidDocInfos.CheckByCardCode(item))
                        {
                            item.CheckPartnerResult = PartnerCheckDocResult.Checked;
                            trueCard.Add(item);

                            EndDocAction endAction;
                            if (rj == null || !rj.TryGetValue(item.Code, out endAction) || endAction != EndDocAction.ToExportOnly && endAction != EndDocAction.WithStatus)
                            {
                                var partnerInfo = item.GetPartnerInfo();
                                pList1.Add(partnerInfo);
                            }
                        }
                    }

                    // A reference book update runs only when at least one partner was gathered.
                    // Background sends use the automatic updater, and interactive sends use the
                    // one the context provides.
                    if (pList1.Count > 0)
                    {
                        RefBookUpdater bookUpdater;

                        if (isBackground)
                            bookUpdater = new RefBookUpdaterAutoProc(_Ctx);
                        else
                            bookUpdater = _Ctx.GetRefBookUpdater();

                        bookUpdater.ProtocolMode = useProtoMode;

                        bookUpdater.PartnersInfo = pList1;
                        bookUpdater.Update();
                        // The caller's list, when given, receives the same partner infos that were
                        // sent to the updater.
                        if (pList != null)
                            pList.AddRange(pList1);

                        // A card is dropped only when both the partner check and the send URL
                        // check fail. It gets a failed protocol item and is removed with the same
                        // index step-back as above.
                        for (var i = 0; i < trueCard.Count; i++)
                        {
                            if (!bookUpdater.CheckDocPartner(trueCard[i].Code) && !bookUpdater.CheckSendDocUrl(trueCard[i]))
                            {
                                proto.Add(new SendMessageProtoItem(trueCard[i].Code) { Message = "Не можливо завантажити сертифікат для контрагента", Failed = true });
                                trueCard.RemoveAt(i);
                                i--;
                            }
                        }

                        // The updater's own protocol is added except for background sends without
                        // protocol mode.
                        if (!isBackground || useProtoMode)
                            proto.AddRange(bookUpdater.Proto);
                    }
                }
            }

            DOCSIGNDataTable docSignTable = new DOCSIGNDataTable();
            var docSignTableToCardCodes = new Dictionary<long, PrimaryDocInfo>();

            var encryptionCertsByEdrpou = new Dictionary<string, string>();
            
            // Registry preparation is the same as in SignDocumentList, but it runs over the
            // counterparty-checked cards only.
            foreach (PrimaryDocInfo primaryDocInfo in trueCard)
            {
                SetDocumentsToSigningReestr(primaryDocInfo, false, false);
                EndDocAction endAction;
                if (rj == null || !rj.TryGetValue(primaryDocInfo.Code, out endAction) || endAction != EndDocAction.ToExportOnly)
                {
                    if (primaryDocInfo.DocSignTable == null)
                    {
                        Logger.LogDebug("RtfDocManager.SendDocumentList", "DocSignTable == null");
                        return proto;
                    }
                    docSignTableToCardCodes.Add((long)primaryDocInfo.DocSignTable[0].CODE, primaryDocInfo);
                    docSignTable.Merge(primaryDocInfo.DocSignTable);
                }
            }

            if (useProtoMode && primaryDocInfoList.Count > 0 && sendProgress != null)
                sendProgress.SafeShowWait("Триває підписання " + (primaryDocInfoList.Count > 1 ? "документів" : "документа"));
            
            // Assigned in both branches of the if below, which the compiler requires before
            // signResult is read after the finally.
            bool signResult;
            try
            {
                _Ctx.BeginCryptoTrans();
                if (docSignTable.Count > 0)
                {
                    StringBuilder sign_error = new StringBuilder();
                    // The unprocessable flag is passed on to the signer as well as used later for
                    // the send.
                    var signer = new Signer(_Ctx, ZFormPartSubSys.ESubSystem_none, sign_error, true, unprocessable, rtfChecker);
                    signer.IsBackground = !canQueryCert;
                    signer.CryptTrans = cryptTrans;
                    signResult = signer.MakeAllSigns(docSignTable, (SubSystems)462849, RTFDocumentSignersSide.Unknown);
                    if (signer.SendProto?.Count > 0)
                    {
                        proto.AddRange(signer.SendProto);
                    }
                    
                    
                    // Signing error text is reported only when signing returned false and the
                    // signer wrote something. The protocol item uses card code 0 because the text
                    // is not tied to one card.
                    if (!signResult && sign_error.Length > 0)
                    {
                        if (isBackground || gCfg.PrgSubType==GlobalCfgPrgSubType.NewDecl)
                        {
                            proto.Add(new SendMessageProtoItem(0) { Failed = true, Message = sign_error.ToString().Trim() });
                        }
                        else
                        {
                            MessageBox.Show(sign_error.ToString().Trim(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // An empty sign table, for example when every card is ToExportOnly, counts as
                    // failed signing, so the method returns before any sending.
                    signResult = false;
                }
            }
            finally
            {
                _Ctx.EndCryptoTrans();
            }

            if (!signResult)
                return proto;


            // One header is shared by every send in this call and requests a reading-confirmation
            // receipt.
            MailHeader hdr = new MailHeader(false, gCfg.InteropMode == PrgInteropMode.InteropASVPFZ);
            hdr.HdrKvtDocType = MailHeader.KvtDocType.KVT_READING_CONFIRMATION;
            Mailer.SendBlockResultList brslt = null;
            Mailer.SendBlockRecipientList r_list = new Mailer.SendBlockRecipientList();
            var gRtfs = ObjHelper.GetRTFs;
            var mailer = new Mailer(_Ctx);

            
            
            // Caches templates by GUID, or by char code when the GUID is empty, so each distinct
            // key is fetched from the helper once per call.
            Dictionary<string, RTFTemplate> uniqueConTemplates = new Dictionary<string, RTFTemplate>();

            // Only rows with a null HREFWASSEND whose CODE maps to a card are sent. Each recipient
            // is sent on its own through a one-element list, while r_list keeps all of them for
            // the result pass below.
            foreach (DOCSIGNRow row in docSignTable)
            {
                if (row.IsHREFWASSENDNull() && docSignTableToCardCodes.TryGetValue((long)row.CODE, out PrimaryDocInfo primaryDocInfo))
                {
                    // The unprocessable flag becomes the container's ENDPROCESS header.
                    byte[] buf = CreateEDIContainerWithDocument(primaryDocInfo, unprocessable);
                    // Unprocessable sends give the recipient no EDRPOU.
                    var recipient = new Mailer.SendBlockRecipient(row.FILENAME, buf, unprocessable ? null : primaryDocInfo.Edrpou);
                    recipient.CharCode = primaryDocInfo.CharCode;
                    recipient.GUID = primaryDocInfo.GUID;
                    recipient.OWNEREDRPOU = primaryDocInfo.OWNEREDRPOU;
                    recipient.CardCode = primaryDocInfo.Code;

                    r_list.Add(recipient);
                    Mailer.SendBlockRecipientList SingleListRecipients = new Mailer.SendBlockRecipientList() { recipient };
                    recipient.OptDocSignId = (long)row.CODE;
                    recipient.SDoc = primaryDocInfo.SDoc;
                    if (!unprocessable)
                    {
                        recipient.Dept = primaryDocInfo.Dept;
                    }
                    // A special-operation file name, a 32-character uppercase hex GUID plus
                    // ".XML", together with the resend flag, is set only for unprocessable sends
                    // or partners with an original file name. It is also set only when the card's
                    // journal lacks the operation code checked here.
                    if (unprocessable ||
                        !string.IsNullOrEmpty(gRtfs.GetOrigFilenamePartner(row.CARDCODE)))
                    {

                        if (!rep.CheckDocHasOperation(row.CARDCODE, 16))
                        {
                            recipient.SpecOpFilename = Guid.NewGuid().ToString("N").ToUpper() + ".XML";
                            recipient.SendMessageAgain = true;
                        }
                    }

                    // A version of -1 means none is stored, and the recipient keeps its default.
                    long docVer = rep.GetDocSignVer(primaryDocInfo.Code);
                    if (docVer > -1)
                        recipient.DocVer = docVer;

                    RTFTemplate uniqueTmpl;

                    // For double-sided documents, Dept is replaced by the first non-blank PDEPT
                    // found across the journals of the card's version documents. The outer break
                    // stops the search at that first hit.
                    if (primaryDocInfo.RtfRoute == RTFDocRoute.DoublesidedDoc)
                    {
                        bool isFound = false;
                        foreach (ZvitData.RTFDocDS.RDCARDRow ver_row in ObjHelper.GetRtfDoc.GetVersionDocs(row.CARDCODE))
                        {
                            foreach (CARDJOURNALOPERRow journalRow in ObjHelper.GetReps.GetCardJournalWithoutDataLite(ver_row.CARDCODE))
                            {
                                if (!journalRow.IsPDEPTNull() && journalRow.PDEPT.Trim() != String.Empty)
                                {
                                    isFound = true;
                                    recipient.Dept = journalRow.PDEPT;
                                    break;
                                }
                            }
                            if (isFound) break;
                        }
                    }

                    recipient.PortalCode = rep.GetPortalCode(primaryDocInfo.Code);
                    recipient.DocDate = primaryDocInfo.DocDate;
                    recipient.DocName  = primaryDocInfo.DocName;
                    recipient.DocNum = primaryDocInfo.DocNum;
                    recipient.ExpressNotif = primaryDocInfo.ExpressNotif;
                    recipient.ContactEmail = primaryDocInfo.ContactEmail;
                    recipient.OnlyHref = primaryDocInfo.OnlyHref;
                    recipient.PartnerCheckResult = (int)primaryDocInfo.CheckPartnerResult;

                    // Same key rule as the template cache: the GUID when present, otherwise the
                    // char code.
                    var uniqueConCode = string.IsNullOrEmpty(recipient.GUID) ? recipient.CharCode : recipient.GUID;

                    if (!uniqueConTemplates.ContainsKey(uniqueConCode))
                    {
                        if (string.IsNullOrEmpty(recipient.GUID))
                        {
                            uniqueTmpl = RTFDocMailFilterHelper.GetTemplateByCode(recipient.CardCode);
                        }
                        else
                        {
                            uniqueTmpl = RTFDocMailFilterHelper.GetTemplalte(recipient.GUID, recipient.CardCode, _Ctx.IdUser);
                        }

                        uniqueConTemplates.Add(uniqueConCode, uniqueTmpl);
                    }
                    else
                    {
                        uniqueTmpl = uniqueConTemplates[uniqueConCode];
                    }

                    recipient.Multisided = uniqueTmpl.HasMultiSides;
                    recipient.CurrentPosition = primaryDocInfo.CurrentPosition;

                    // The opened document is disposed by the using block once its contacts have
                    // been read.
                    if (primaryDocInfo.HasInternalData)
                        using (var doc = rep.OpenDocument(recipient.CardCode, false))
                        {
                            recipient.DocSendContacts = SpecOpWebDocContact.FormContactsFromDocument(doc.GetDocumentInstance());
                        }

                    // For multi-sided resends, EDRPOU and Dept come from the reply side at
                    // CurrentPosition, and only when that index is in range. For example, position
                    // 1 with three sides takes the second side, while position 1 with one side
                    // keeps the values already set.
                    if (recipient.Multisided && recipient.SendMessageAgain)
                    {
                        var rpl = new RtfRpl(_Ctx);
                        List<PartnerInfo> prtnrs = new List<PartnerInfo>(); ;
                        bool notFoundMainDept;
                        var replys = rpl.GetReplies(DocSendStt.DeliveryIsNoticed, new List<long>() { recipient.CardCode }, 
                            prtnrs, null, null, true, true, out notFoundMainDept);

                        if (recipient.CurrentPosition > -1 && replys?.Count > 0 && replys[0].Sides?.Count > recipient.CurrentPosition)
                        {
                            recipient.EDRPOU = replys[0].Sides[recipient.CurrentPosition].SideEDRPOU;
                            recipient.Dept = replys[0].Sides[recipient.CurrentPosition].SideDept;
                        }
                    }

                    // HideMsgBoxes follows isBackground, so background sends suppress the mailer's
                    // dialogs.
                    var recipientRes = mailer.SendBlock(new SendParams(SingleListRecipients, MailAddrType.MAIL_ADDR_4) { SoEnabled = true, AddHdr = hdr, HideMsgBoxes = isBackground, UseCadesCrypt = true });
                    // Clears the block after sending so that the recipient kept in r_list no
                    // longer holds the container bytes.
                    recipient.Block = null;

                    // The first result dictionary is used as it is. Later ones are copied in by
                    // key, and a repeated key overwrites the earlier value.
                    if (brslt == null)
                    {
                        brslt = recipientRes;
                    }
                    else if (recipientRes != null)
                    {
                        foreach (var item in recipientRes)
                        {
                            brslt[item.Key] = item.Value;
                        }

                    }
                }
            }

            // Returns when nothing was queued for sending or no send produced a result.
            if (r_list.Count == 0 || brslt == null)
                return proto;

            List<SendMessageResult> sendResList = new List<SendMessageResult>();
            // Second pass: each sent row is matched to its result by FILENAME and to its recipient
            // by a linear search of r_list. When no recipient matches, the message way defaults to
            // EMW_UIFZ_ALLOWED and the recipient-derived fields are passed as null.
            foreach (DOCSIGNRow row in docSignTable)
            {
                PrimaryDocInfo primaryDocInfo;
                // brslt is not null here: the method returns above when no SendBlock call gave a
                // result.
                if (row.IsHREFWASSENDNull() && brslt.TryGetValue(row.FILENAME, out Mailer.SendResult recipientSendResult))
                {
                    
                    Mailer.SendBlockRecipient rcp = null;
                    ExchangeMsgWay msgWay = ExchangeMsgWay.EMW_UIFZ_ALLOWED;
                    foreach (var item in r_list)
                    {
                        if (item.FileName == row.FILENAME)
                        {
                            rcp = item;
                            msgWay = rcp.MsgWay;
                            break;
                        }
                    }

                    docSignTableToCardCodes.TryGetValue((long)row.CODE, out primaryDocInfo);

                    // When the context collects blocks ready for encryption, a matching block gets
                    // the data needed to finish the send later. Journal processing for that row is
                    // then skipped by the continue.
                    var readyForCryptDoc = _Ctx.CollectReadyForCryptBlocks ? _Ctx.ReadyForCryptDocs.FindByFileName(row.FILENAME, MailAddrType.MAIL_ADDR_4) : null;

                    if (readyForCryptDoc != null)
                    {
                        readyForCryptDoc.CardCode = row.CARDCODE;
                        readyForCryptDoc.ContinuationProps.ErrorMessage = rcp?.ErrorMessage;
                        readyForCryptDoc.ContinuationProps.WarnMessage = rcp?.WarnMessage;
                        readyForCryptDoc.ContinuationProps.FileName = row["FILENAME"].ToString();
                        readyForCryptDoc.ContinuationProps.ReceiverEdrpou = primaryDocInfo.Edrpou;
                        readyForCryptDoc.ContinuationProps.ReceiverDept = primaryDocInfo.Dept;
                        readyForCryptDoc.ContinuationProps.DocSignCode = (long)row.CODE;
                        readyForCryptDoc.ContinuationProps.MsgWay = msgWay;
                        readyForCryptDoc.ContinuationProps.Unprocessable = unprocessable;
                        readyForCryptDoc.ContinuationProps.Type = ZvitShared.Helpers.ContinualtionType.SendRtfDoc;
                        continue;
                    }

                    // A missing-encryption-certificate result is skipped here, so it produces
                    // neither a journal entry nor a protocol item in this pass.
                    if (recipientSendResult != Mailer.SendResult.SendNoCiferCert)
                    {
                        string edrpou = null;
                        string dept = null;
                        // For multi-sided resends, the side EDRPOU and Dept chosen above replace
                        // the card's own values in the journal.
                        if (rcp != null && rcp.SendMessageAgain && rcp.Multisided)
                        {
                            edrpou = rcp.EDRPOU;
                            dept = rcp.Dept;
                        }
                        ProcessSendResult(recipientSendResult, row.CARDCODE, proto, rcp != null ? rcp.ErrorMessage : null,
                            rcp != null ? rcp.WarnMessage : null, row["FILENAME"].ToString(), 
                            edrpou == null ? primaryDocInfo.Edrpou : edrpou,
                            dept == null ? primaryDocInfo.Dept : dept,
                            (long)row.CODE, msgWay, unprocessable, null,
                            rcp != null ? rcp.DocUrl : null, rcp != null ? rcp.DocSendContacts : null, rcp != null ? rcp.OnlyHref : false);
                    }
                }
            }

            // Summary boxes appear only for interactive sends outside protocol mode. Any SendErr
            // result shows the error box. Otherwise the success box appears when at least one
            // result is one of the four OK kinds.
            if (brslt.ContainsValue(Mailer.SendResult.SendErr))
            {
                if (!isBackground && !useProtoMode)
                {
                    MessageBox.Show("Помилка! Під час відправки документів виникла помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (!isBackground && !useProtoMode)
                {
                    if (brslt.ContainsValue(Mailer.SendResult.SendOk) ||
                        brslt.ContainsValue(Mailer.SendResult.SendOKMail) ||
                        brslt.ContainsValue(Mailer.SendResult.SendOKPostamt) ||
                        brslt.ContainsValue(Mailer.SendResult.SendOKSODirect))
                        MessageBox.Show("Документи відправлені успішно.", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                }
            }


            return proto;
        }

        /// <summary>
        /// Records one send outcome. Failures become journal error operations and failed protocol
        /// items. Successes become journal send operations, an event log entry and a success
        /// protocol item, or, for link-only sends, contact lists appended to the card's existing
        /// items.
        /// </summary>
        public void ProcessSendResult(Mailer.SendResult sendResult, long cardCode, SendProto proto,
            string errorMessage, string warnMessage, string fileName, string edrpou, string dept, long docSignCode,
            ExchangeMsgWay msgWay, bool unprocessable, string clientIp, string docUrl, List<SpecOpWebDocContact> docSendContacts, bool onlyHref)
        {
            
            IReps rep = ObjHelper.GetReps;
           
            // A missing encryption certificate yields only a failed protocol item and writes
            // nothing to the journal.
            if (sendResult == Mailer.SendResult.SendNoCiferCert)
            {
                proto.Add(new SendMessageProtoItem(cardCode) { Message = "Не знайдено сертифікат шифрування", Failed = true, MsgWay = msgWay });
                return;
            }

            // Requires a non-zero result together with a non-empty error message. A journal error
            // entry is written unless the result is SendNo, and the failed protocol item is added
            // in both cases. A result that is neither SendErr nor SendNo can pass this block and
            // the success block below, which gives two protocol items.
            if (sendResult != 0 && string.IsNullOrEmpty(errorMessage) == false)
            {
                if (sendResult != Mailer.SendResult.SendNo)
                {
                    const int domCode = 2;
                    // The error text is stored as bytes encoded with code page 1251.
                    var lotus866 = Encoding.GetEncoding(1251);
                    long jRow = rep.AddCardJournalOper(cardCode, fileName, OperFileType.OperIn, DocSendStt.Err,
                    null, lotus866.GetBytes(errorMessage), null, domCode, edrpou, null, _Ctx.UserLogin, msgWay, null, null, clientIp);
                    // The partner department is updated only when one is given, and it is written
                    // together with the EDRPOU.
                    if (!string.IsNullOrEmpty(dept))
                    {
                        ObjHelper.GetReps.UpdateCardJrnOperPartnerData(jRow, dept, edrpou);
                    }
                }
                proto.Add(new SendMessageProtoItem(cardCode) { Message = errorMessage, Failed = true, MsgWay = msgWay });
            }
            
            // Every result other than SendErr and SendNo counts as a success, and the protocol's
            // AtLeastOneSucc flag is set.
            if (sendResult != Mailer.SendResult.SendErr && sendResult != Mailer.SendResult.SendNo)
            {
                proto.AtLeastOneSucc = true;
                const int domCode = 2;
                IRTFs gRtfs = ObjHelper.GetRtfDoc;
                RTFDocType rtfDocType = gRtfs.GetSDocType(cardCode);
                
                // Sending a cancelling document moves the status of the document it cancels,
                // except in the NewDecl subtype.
                if (rtfDocType == RTFDocType.RTFDocCancelingDoc && ObjHelper.GetGlobalConfig.PrgSubType!=GlobalCfgPrgSubType.NewDecl)
                    gRtfs.SetInitialDocStatusFromCancelationDoc(cardCode, DocSendStt.Arch,
                        _Ctx.FirmCode, _Ctx.UserLogin, null, null);

                SendMessageProtoItem res;

                // Unprocessable sends use the plain journal call, while others use the variant
                // that also stores the send status. In both cases the status is BROSent for
                // link-only sends and Arch otherwise, and the stored blob is the signing blob of
                // this DOCSIGN row.
                if (unprocessable)
                {
                    long jRow = rep.AddCardJournalOper(cardCode, fileName, OperFileType.OperIn, onlyHref == true ? DocSendStt.BROSent : DocSendStt.Arch,
                    RTFDocMailFilterHelper.GetLinkNotes(docUrl, onlyHref, docSendContacts), rep.GetDocumentSigningBlob(null, docSignCode), null, domCode, edrpou, null, _Ctx.UserLogin, msgWay, null, null, clientIp);
                    if (!string.IsNullOrEmpty(dept))
                    {

                        ObjHelper.GetReps.UpdateCardJrnOperPartnerData(jRow, dept, edrpou);
                    }
                }
                else
                {
                    string linkNotes = RTFDocMailFilterHelper.GetLinkNotes(docUrl, onlyHref, docSendContacts);

                    long jRow = rep.AddCardJournalOperWithSendStt(cardCode, fileName, OperFileType.OperIn, (onlyHref == true ? DocSendStt.BROSent : DocSendStt.Arch),
                    linkNotes, rep.GetDocumentSigningBlob(null, docSignCode), null, domCode, edrpou, null, _Ctx.UserLogin, msgWay, null, null, clientIp);
                    // When links exist and the send was not link-only, a second entry with status
                    // MainDocByLinkSent records that the main document went out by link.
                    if (!onlyHref && !string.IsNullOrEmpty(linkNotes) )
                    {
                        ObjHelper.GetReps.AddCardJournalOperWithSendStt(cardCode, fileName, OperFileType.OperIn, DocSendStt.MainDocByLinkSent, linkNotes, null, null, domCode, edrpou,
                             null, _Ctx.UserLogin, msgWay);
                    }
                    if (!string.IsNullOrEmpty(dept))
                    {
                        ObjHelper.GetReps.UpdateCardJrnOperPartnerData(jRow, dept, edrpou);
                    }
                }
                res = new SendMessageProtoItem(cardCode, true) { MsgWay = msgWay, Message = "Відправлено контрагенту успішно", WarnMessage = warnMessage };
                // The event text uses the full document name for MULTIDOC and the short name for
                // any other char code.
                if (res.Charcode == "MULTIDOC")
                    ObjHelper.GetJournalEvents.CurrentEvent(LogEnum.EDocSend, PeriodInfo.GetPeriodAnsiName(res.PerStart, res.PerType, true) + " " + res.Charcode + " " + res.DocName, _Ctx.IdUser, Environment.MachineName, _Ctx.FirmCode);
                else
                    ObjHelper.GetJournalEvents.CurrentEvent(LogEnum.EDocSend, PeriodInfo.GetPeriodAnsiName(res.PerStart, res.PerType, true) + " " + res.Charcode + " " + res.ShortDocName, _Ctx.IdUser, Environment.MachineName, _Ctx.FirmCode);

                // For link-only sends, res itself is not added. Existing protocol items for the
                // same card are marked not failed and get the contact e-mails appended. Only an
                // empty protocol gets a new item, so a non-empty protocol without an item for this
                // card gains nothing.
                if (onlyHref == true)
                {
                    if (proto.Count > 0)
                    {
                        foreach (var protoItem in proto)
                        {
                            if (protoItem.CardCode == res.CardCode)
                            {
                                protoItem.Failed = false;
                                StringBuilder sb = new StringBuilder();
                                sb.AppendLine();
                                sb.AppendLine("Посилання на документ було відправлено на наступні контактні адреси контрагента:");
                                foreach (var contact in docSendContacts)
                                {
                                    sb.AppendLine(contact.EMail);
                                }
                                protoItem.Message += sb.ToString();
                            }
                        }
                    }
                    else
                    {
                        var protoNew = new SendMessageProtoItem(cardCode, true) { MsgWay = msgWay, WarnMessage = warnMessage };
                        protoNew.Failed = false;
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine();
                        sb.AppendLine("посилання на документ було відправлено на наступні контактні адреси контрагента:");
                        foreach (var contact in docSendContacts)
                        {
                            sb.AppendLine(contact.EMail);
                        }
                        protoNew.Message +=  sb.ToString();
                        proto.Add(protoNew);
                        
                    }
                }
                else
                {
                    proto.Add(res);
                }
                
            }
        }

        /// <summary>
        /// Reads the stored signing blob by card code and builds the container from it.
        /// </summary>
        public byte[] CreateEDIContainerWithDocument(PrimaryDocInfo rDocInfo, bool endProcessFlag)
        {
            byte[] signedBuf = ObjHelper.GetReps.GetDocumentSigningBlob(rDocInfo.Code, null);
            return CreateEDIContainerWithDocument(rDocInfo, endProcessFlag, signedBuf);
        }

        /// <summary>
        /// Builds the EDI message for one card. The root XML item carries the signed document and
        /// its ids. Each signature image row becomes a child DOC_SIGN_IMAGE item, and appendices
        /// are added according to their kind. The result is returned as one byte block.
        /// </summary>
        public byte[] CreateEDIContainerWithDocument(PrimaryDocInfo rDocInfo, bool endProcessFlag, byte[] docSignData)
        {
            IRTFs gRTFs = ObjHelper.GetRTFs;
            var appendixRepository = MELVILIAEnvironment.GetObject<IAppendixRD>();

            RDIMAGEDataTable rtmpl = gRTFs.GetDocImages(rDocInfo.Code);

            EDIMessage.MsgItem rootItem = new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_XML);
            rootItem.HeaderItems = new Dictionary<string, string>();
            // ENDPROCESS is written only when the flag is set. DOCID and OUTID are added every
            // time, and GRPID only when it is not null.
            if (endProcessFlag)
                rootItem.HeaderItems.Add("ENDPROCESS", "1");
            rootItem.HeaderItems.Add("DOCID", rDocInfo.DocId);
            rootItem.HeaderItems.Add("OUTID", rDocInfo.OutId);
            if (rDocInfo.GrpId != null)
                rootItem.HeaderItems.Add("GRPID", rDocInfo.GrpId);
            rootItem.Body = docSignData;
            EDIMessage msg = new EDIMessage(rootItem);

            foreach (RDIMAGERow i in rtmpl)
            {
                EDIMessage.MsgItem imgItem = new EDIMessage.MsgItem(EDIMessage.MsgItemType.DOC_SIGN_IMAGE);
                imgItem.HeaderItems = new Dictionary<string, string>();
                imgItem.Body = i.IMGDATA;
                // Optional signer headers are added only for columns that are not null, so an
                // image row can carry only SIGNSTATE.
                imgItem.HeaderItems.Add("SIGNSTATE", i.SIGNSTATE.ToString());
                if (!i.IsSIGNERNAMENull())
                    imgItem.HeaderItems.Add("SIGNERNAME", i.SIGNERNAME);
                if (!i.IsDRFONull()) 
                    imgItem.HeaderItems.Add("DRFO", i.DRFO);
                if (!i.IsSIGNERPOSNAMENull())
                    imgItem.HeaderItems.Add("SIGNERPOSNAME", i.SIGNERPOSNAME);
                if (!i.IsSIDENull())
                    imgItem.HeaderItems.Add("SIDE", i.SIDE.ToString());
                // ParentID links each image to the root item before it is added to the message.
                imgItem.ParentID = rootItem.ID;
                msg.AddItem(imgItem);
            }

            // Requests appendix data and signed data but not unsigned signature data.
            var getAppendixParam = new GetAppendixParam(rDocInfo.Code);
            getAppendixParam.WithData = true;
            getAppendixParam.WithSignData = true;
            getAppendixParam.WithUnsignedSignData = false;

            var appendiies = appendixRepository.GetAppendixesForDoc(getAppendixParam);

            foreach (var appendix in appendiies)
            {
                if (appendix.FileName != null)
                {
                    // Signed PDF appendices are nested inside the root item as DOC_IMAGE, and PDFs
                    // without a signature are not packed. Any other file becomes a DOC_ATTACHMENT,
                    // using signed data when CAdES was used and a signature exists, and the raw
                    // data otherwise.
                    if (appendix.IsPDF)
                    {
                        if (appendix.Sign != null)
                        {
                            EDIMessage.MsgItem appendixItem = new EDIMessage.MsgItem(EDIMessage.MsgItemType.DOC_IMAGE);
                            appendixItem.HeaderItems = new Dictionary<string, string>();
                            appendixItem.HeaderItems["FILENAME"] = appendix.FileName;
                            appendixItem.Body = appendix.Sign.DataWithSign;
                            rootItem.AddNested(appendixItem);
                        }
                    }
                    else
                    {
                        EDIMessage.MsgItem appendixItem = new EDIMessage.MsgItem(EDIMessage.MsgItemType.DOC_ATTACHMENT);
                        if (appendix.CadesUsed && appendix.Sign != null)
                            appendixItem.Body = appendix.Sign.DataWithSign;
                        else
                            appendixItem.Body = appendix.Data;

                        // An attachment whose chosen body is null is left out of the message.
                        if (appendixItem.Body != null)
                        {
                            appendixItem.HeaderItems = new Dictionary<string, string>();
                            appendixItem.HeaderItems.Add("FILENAME", appendix.FileName);
                            appendixItem.HeaderItems.Add("CADES", appendix.CadesUsed ? "1" : "0");
                            // BATCH is written only for positive batch numbers, and APTYPE, as the
                            // enum's numeric value, only for types above Origin.
                            if (appendix.Batch > 0)
                                appendixItem.HeaderItems["BATCH"] = appendix.Batch.ToString();
                            if (appendix.AppendixType > AppendixTypes.Origin)
                                appendixItem.HeaderItems["APTYPE"] = ((int)appendix.AppendixType).ToString();

                            appendixItem.ParentID = rootItem.ID;
                            msg.AddItem(appendixItem);
                        }
                    }

                    
                    // Drops the appendix's data references once it has been processed. Appendices
                    // without a file name are not touched.
                    appendix.Sign = null;
                    appendix.Data = null;
                }
            }

            return msg.ToBlock();
        }

        /// <summary>
        /// Opens the card's document with template reuse allowed and prepares its registry row
        /// through the data overload. On success the resulting DOCSIGN table is stored on docInfo;
        /// the document is disposed either way.
        /// </summary>
        public bool SetDocumentsToSigningReestr(PrimaryDocInfo docInfo, bool @override, bool setNewFileName)
        {
            DocAttributes docAttrs = new DocAttributes() { { "tmpl-using", TmplReUsingSession.TrySessionAndCreateIfNeed.ToString() } };
            using (var docData = ObjHelper.GetReps.OpenDocument(docInfo.Code, false, docAttrs))
            {
                if (SetDocumentsToSigningReestr(docData, @override, setNewFileName))
                {
                    // The as-cast leaves DocSignTable null when the row's table is not a
                    // DOCSIGNDataTable, and the callers then stop at their null check.
                    docInfo.DocSignTable = docData.FDocSignData.Table as DOCSIGNDataTable;
                    return true;
                }
            }
            return false;
        }

        public bool SetDocumentsToSigningReestr(ZDocumentImplData docData, bool @override, bool setNewFileName)
        {
            // Uses the context's firm code as the organisation id.
            return SetDocumentsToSigningReestr(_Ctx.FirmCode, docData, @override, setNewFileName);
        }

        /// <summary>
        /// Makes sure a document has a DOCSIGN row and attaches it to docData. Override deletes the
        /// card's sign rows and reply-sign journal operations and builds new ones. Without override
        /// an existing row is reused, optionally under a new file name. When no row exists, the
        /// registry is created under a new GUID file name, and a PDF copy of the document is stored
        /// as a CAdES primary appendix.
        /// </summary>
        public static bool SetDocumentsToSigningReestr(long idOrg, ZDocumentImplData docData, bool @override, bool setNewFileName)
        {
            // A document that needs resending is always rebuilt from scratch, whatever the caller
            // passed.
            if (docData.FDocSendStt == DocSendStt.NeedResending)
                @override = true;

            if (@override)
            {
                ObjHelper.GetReps.DeleteDocSign(null, docData.FCardCode);
                ObjHelper.GetReps.DeleteFromCardJournalAllRplSignOpers(docData.FCardCode);
            }
            IReps rep = ObjHelper.GetReps;
            int cjoCount = 0;
            // With override the existing rows are not read, so the else branch below always
            // creates the registry.
            var dt = @override ? null : rep.GetDocumentSigningDataWithoutBlob(docData.FCardCode);
            List<ExpItemInfo> itemsInfo = null;
            bool printStamp = false;
            List<ExportZDocXMLValidationException> validationExeption = null;
            XMLServerExportStreams exportStreams = default(XMLServerExportStreams);
            if (dt != null && dt.Count > 0)
            {
                if (setNewFileName)
                {
                    // The new name is a hyphenated uppercase GUID plus ".XML", and AcceptChanges
                    // keeps the row from staying marked as modified.
                    dt[0].FILENAME = Guid.NewGuid().ToString("D").ToUpper() + ".XML";
                    dt.AcceptChanges();
                }
            }
            else
            {
                // An empty table that was read is disposed before the ref call below may replace
                // it.
                if (dt != null)
                {
                    dt.Dispose();
                }
                DocAttributes docAttrs = new DocAttributes() { { "tmpl-using", TmplReUsingSession.TrySessionAndCreateIfNeed.ToString() } };

                string rFileName = Guid.NewGuid().ToString("D").ToUpper() + ".XML";
                // dt is passed by ref, so this call can supply the table that the final block
                // attaches.
                rep.SetDocumentToSigningReestrEx(docData.FCardCode, rFileName, @override, ref itemsInfo, ref dt, ref printStamp, ref validationExeption,
                    false, ref exportStreams, docAttrs);
                // The next send status and the PDF appendix are set only when the export produced
                // data for its first item.
                if (itemsInfo != null && itemsInfo.Count > 0 && itemsInfo[0].Data != null)
                {
                    byte[] xml = itemsInfo[0].Data;
                    var signInfoQueue = ObjHelper.GetReps.GetDocSignInfoQueue(docData.FCardCode, idOrg, RTFDocumentSignersSide.Unknown);
                    // The next send status is taken from the sign state of the first queue entry.
                    if (signInfoQueue != null && signInfoQueue.Length > 0)
                    {
                        ObjHelper.GetRTFs.SaveNextSendStt(docData.FCardCode, RDUtils.GetSendSttForSignState(signInfoQueue[0].SignState));
                    }

                    var av = MELVILIAEnvironment.GetObject<IAppendixRD>();

                    // The PDF shares the base name of the XML, so "X.XML" gives "X.PDF".
                    var appendix = new RtfAppendixe
                    {
                        CadesUsed = true,
                        CardCode = docData.FCardCode,
                        IdOrg = idOrg,
                        IsPDF = true,
                        FileName = Path.GetFileNameWithoutExtension(rFileName) + ".PDF",
                        Data = Converter.ConvertToPDF(docData),
                    };

                    av.AddFile(idOrg, appendix, FileStatuses.Primary);
                }
            }
            // The first row's SIGNFILE is cleared and the change accepted before the row becomes
            // the document's sign data.
            if (dt != null && dt.Count > 0)
            {
                dt[0].SetSIGNFILENull();
                dt.AcceptChanges();
                docData.FDocSignData = dt[0];
            }
            return cjoCount == 0;
        }

        /// <summary>
        /// Inserts text before a trailing period, or appends it when there is none. For example,
        /// "Done." with " (1)" gives "Done (1).", and "Done" gives "Done (1)".
        /// </summary>
        static string InsertMessageToResStr(string resStr, string insertingString)
        {
            if (resStr.EndsWith("."))
                return resStr.Insert(resStr.Length - 1, insertingString);
            return resStr + insertingString;

        }
    }
}
