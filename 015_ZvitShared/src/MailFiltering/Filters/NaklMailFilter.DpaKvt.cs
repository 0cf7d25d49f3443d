/*
 * Records the outcome of a reply sent for a partner document and delivers acknowledgement receipts
 * (kvt) for received documents. ProcessSendPartnerAcrossSDOResult adds entries to the send
 * protocol and journals the signed document with its mail header in front. It then updates the
 * card statuses and clears stored signed receipts and unfinished replies. SendDPAKvtAcrossPostamt
 * and SendDPAKvtAcrossSDO first read the recipient EDRPOU and department from per-card document
 * info, and return without sending when that info is absent. When the transport carries an
 * isolated message they queue a response on it; otherwise the postamt path signs, encrypts and
 * submits the receipt itself, and the SDO path hands a send block to Mailer.
 */
namespace ZvitShared.MailFiltering.Filters
{
    using MELVILIA.Config;
    using MELVILIA.Sink.Client;
    using IsolatedProcessing;
    using QRCoder;
    using System;
    using System.Security.Principal;
    using ZvitInterface;
    using ZvitInterface.DocFlowPostamtSupport;
    using ZvitInterface.Mail;
    using ZvitInterface.RTFDoc;
    using ZvitInterface.UniCrypt;
    using ZvitShared.Helpers;
    using ZvitShared.Mechanics;

    public partial class NaklMailFilter : IMailProcessor
    {
        /// <summary>
        /// Failed sends add a failed protocol item and stop there, unless the reply is automatic.
        /// Automatic replies switch the way to DppFault and are still journaled. Successful sends
        /// add an OK item only for the Direct and Mail ways. Both mailHeader and docSignData must
        /// be non-null, because their lengths are read unconditionally.
        /// </summary>
        public static void ProcessSendPartnerAcrossSDOResult(ZvitShared.Helpers.Ctx ctx, SendProto sendProto, ZvitShared.Mechanics.Mailer.SendResult sendResult, bool buildRplProto, bool disableJournal, bool isAutoRpl, ExchangeMsgWay msgWay, long cardCode, MailHeader mailHeader, byte[] docSignData, DocSendStt sendStt, bool imported, string edrpou, string dept, string fileName, string errorMessage, string sysMessage, IMailReceivePrt prt, bool duplicate, string clientIp = null)
        {
            if (sendResult == ZvitShared.Mechanics.Mailer.SendResult.SendErr || sendResult == ZvitShared.Mechanics.Mailer.SendResult.SendNo || sendResult == ZvitShared.Mechanics.Mailer.SendResult.SendErrOldVersion)
            {
                // The old-version failure also deletes the stored signed receipt and every
                // reply-sign journal operation, and resets the receipt status to null.
                if (sendResult == ZvitShared.Mechanics.Mailer.SendResult.SendErrOldVersion)
                {
                    ObjHelper.GetNakl.DeleteOldSignedKvt(fileName);
                    ObjHelper.GetReps.DeleteFromCardJournalAllRplSignOpers(cardCode);
                    ObjHelper.GetReps.SaveDocKvtStt(cardCode, null);
                }

                if (buildRplProto)
                {
                    sendProto.Add(new SendMessageProtoItem(cardCode)
                                      {
                                          Message = errorMessage, Failed = true
                                      });
                }

                if (!isAutoRpl)
                {
                    return;
                }
                
                msgWay = ExchangeMsgWay.DppFault;
            }
            else if (buildRplProto)
            {
                if (msgWay == ExchangeMsgWay.Direct)
                {
                    sendProto.Add(new SendMessageProtoItem(cardCode)
                                      {
                                          Message = ZvitShared.Resource.RTFDocRes.RTFRplResOKDirect
                                      });
                }
                else if (msgWay == ExchangeMsgWay.Mail)
                {
                    sendProto.Add(
                        new SendMessageProtoItem(cardCode)
                            {
                                Message = ZvitShared.Resource.RTFDocRes.RTFRplResOKMail
                            });
                }
            }

            IReps repsIntf = ObjHelper.GetReps;
            // The journal payload is the header block followed by the signed body. For example, a
            // 40-byte header and a 1000-byte body give a 1040-byte array with the body starting at
            // offset 40.
            byte[] headers = mailHeader.GetBlock();
            byte[] body = docSignData;
            byte[] docSignDataWithHdr = new byte[body.Length + headers.Length];
            headers.CopyTo(docSignDataWithHdr, 0);
            body.CopyTo(docSignDataWithHdr, headers.Length);

            // With journaling disabled, nothing is written to the card. Only a printout entry is
            // added, and only when a printout and a system message are both given.
            if (!disableJournal)
            {
                // The returned operation id is reused below for the partner department update and
                // for removing the unread-message mark.
                long operId = repsIntf.AddCardJournalOperWithSendStt(
                    cardCode,
                    fileName,
                    OperFileType.Doc,
                    sendStt,
                    string.Empty,
                    docSignDataWithHdr,
                    null,
                    2,
                    edrpou,
                    null,
                    ctx.UserLogin,
                    msgWay,
                    null,
                    null,
                    clientIp);

                if (!string.IsNullOrEmpty(dept))
                {
                    ObjHelper.GetReps.UpdateCardJrnOperPartnerData(operId, dept, edrpou);
                }
                
                // The send status becomes the document status. An imported document also gets its
                // receipt status set to Imported.
                repsIntf.SaveDocSTT(cardCode, (int)sendStt);

                if (imported)
                {
                    repsIntf.SaveDocKvtStt(cardCode, DocSendStt.Imported);
                }

                repsIntf.RemoveUnreadedMsgs(ctx.FirmCode, ctx.IdUser, 1, operId); // Чтоб не показывал на рабочем столе.
                if (!disableJournal)
                {
                    ObjHelper.GetReps.DFSetRouteEnded(cardCode);
                }
            }
            else if (prt != null && !string.IsNullOrEmpty(sysMessage))
            {
                // The caption depends on whether the document was a duplicate.
                prt.AddText(duplicate ? "Результат обробки дубліката документа" : "Відправка відповіді за документом", sysMessage); 
            }

            // Runs on every path that reaches this point, so on the old-version path the signed
            // receipt is deleted a second time.
            if (!string.IsNullOrEmpty(fileName))
            {
                ObjHelper.GetNakl.DeleteOldSignedKvt(fileName);
            }

            // Unfinished replies for the card are cleared last, after journaling and status
            // updates.
            ObjHelper.GetRTFs.ClearUncompletedReplies(cardCode);
        }

        /// <summary>
        /// Delivers a receipt through postamt, either by queuing it on the isolated message or by
        /// signing, encrypting and submitting it here. Any crypto failure or missing service
        /// certificate is logged and ends the call without sending.
        /// </summary>
        public void SendDPAKvtAcrossPostamt(IMailAnswTransport mailAnswTransport, string docId, long cardCode, byte[] kvtDocBody, int kvtNum, bool pretendAsGNAU)
        {
            IGlobalConfig config = ObjHelper.GetGlobalConfig;

            DocPostamtRcvInfo postamtDocInfo = this._NaklIntf.GetPostamtDocInfo(cardCode);
            // Without postamt info for the card, nothing is sent and nothing is logged.
            if (postamtDocInfo == null)
            {
                return;
            }

            IDocFlowPostamt docFlowPostamtIntf = MELVILIAEnvironment.GetObject<IDocFlowPostamt>();

            int deptNum = 0;
            // Leading zeros are trimmed before parsing, so "007" gives 7. An empty, all-zero or
            // non-numeric department leaves deptNum at 0, since "000" trims to an empty string
            // that fails to parse.
            if (!string.IsNullOrEmpty(postamtDocInfo.Dept))
            {
                int.TryParse(postamtDocInfo.Dept.TrimStart('0'), out deptNum);
            }

            // On the isolated path the unsigned body is handed over with SignWithEncipherCert set,
            // so the two signatures and the encryption below are skipped. The header carries the
            // raw department string, not the parsed number.
            if (mailAnswTransport.IsolatedMessage != null)
            {
                MailHeader headers = new MailHeader();
                headers.Add(MailHeader.HeaderKeys.MELVILIADocId, docId);

                // ЕГРПОУ получателя
                headers.Add(MailHeader.HeaderKeys.ReceiverEDRPOU, postamtDocInfo.Edrpou);

                // Номер отдела получателя
                headers.Add(MailHeader.HeaderKeys.ReceiverDivision, postamtDocInfo.Dept);

                if (pretendAsGNAU)
                {
                    headers.Add(MailHeader.HeaderKeys.NeedMakeGNAUNotify, "1");
                }

                mailAnswTransport.IsolatedMessage.AddResponse(
                    new IsolatedProcessing.Response
                        {
                            ReceiverType = RcvMethod.Postamt, Message = kvtDocBody, Header = headers, SignWithEncipherCert = true, PostamtTask = kvtNum
                        });
                return;
            }

            byte[] sign;
            // The first signature is made with the organization encipher key and certificate over
            // the receipt body.
            CryptErrors cryptRes = (CryptErrors)
                                   UniCryptWrapper.MakeSign(kvtDocBody, out sign, mailAnswTransport.OrgEncipherCertSk.Sk, mailAnswTransport.OrgEncipherCertSk.Token, mailAnswTransport.OrgEncipherCertSk.Cert, mailAnswTransport.OrgEncipherCertSk.Pwd, config.InteropMode);
            if (cryptRes != CryptErrors.CRYPT_OK)
            {
                Logger.LogError(className + "SendSendDPAKvtAcrossPostamt", "CryptRes = " + cryptRes);
                return;
            }

            kvtDocBody = sign;

            // The second signature wraps the output of the first, so the body ends up signed twice
            // with the same key.
            cryptRes = (CryptErrors)
                                   UniCryptWrapper.MakeSign(kvtDocBody, out sign, mailAnswTransport.OrgEncipherCertSk.Sk, mailAnswTransport.OrgEncipherCertSk.Token, mailAnswTransport.OrgEncipherCertSk.Cert, mailAnswTransport.OrgEncipherCertSk.Pwd, config.InteropMode);
            if (cryptRes != CryptErrors.CRYPT_OK)
            {
                Logger.LogError(className + "SendSendDPAKvtAcrossPostamt", "CryptRes = " + cryptRes);
                return;
            }

            kvtDocBody = sign;

            // The service certificate is loaded for the current user. Without it the receipt
            // cannot be encrypted, so the call stops.
            byte[] servCert = docFlowPostamtIntf.LoadCertificate(this._Ctx.IdUser);
            if (servCert == null)
            {
                Logger.LogError(className + "SendSendDPAKvtAcrossPostamt", "CryptRes = " + cryptRes + " servCert is null");
                return;
            }

            // Encrypts the double-signed body to the service certificate, using the organization
            // certificate and key as sender. The result is written through the ref sign buffer.
            cryptRes = (CryptErrors)
                       UniCryptWrapper.CryptEncrypt(
                           this._Ctx.IdUser,
                           kvtDocBody,
                           ref sign,
                           servCert,
                           mailAnswTransport.OrgEncipherCertSk.Cert,
                           mailAnswTransport.OrgEncipherCertSk.Sk,
                           mailAnswTransport.OrgEncipherCertSk.Token,
                           mailAnswTransport.OrgEncipherCertSk.Pwd);

            if (cryptRes != CryptErrors.CRYPT_OK)
            {
                Logger.LogError(className + "SendSendDPAKvtAcrossPostamt", "CryptRes = " + cryptRes);
                return;
            }

            kvtDocBody = sign;
            DocumentInData[] post = new DocumentInData[1];
            
            // docId fills both the document id and the original document id, and the task is the
            // receipt number.
            DocumentInData post1 = new DocumentInData
                                       {
                                           docId = docId, 
                                           document = kvtDocBody, 
                                           originalDocId = docId, 
                                           task = kvtNum,
                                           EDRPOU = postamtDocInfo.Edrpou,
                                           dept = deptNum
                                       };
            
            post[0] = post1;

            // Submitted as an ACKKVT document on behalf of the current firm's EDRPOU and
            // department.
            docFlowPostamtIntf.Send(post, this._Ctx.FirmEDRPOU, this._Ctx.FirmDept, this._Ctx.IdUser, DocumentType.ACKKVT);
        }

        /// <summary>
        /// Delivers a receipt over SDO as a send block carrying the ACK_KVT_SDO header. The block
        /// is either queued on the isolated message for the bank-system receiver or sent directly
        /// through Mailer.
        /// </summary>
        public void SendDPAKvtAcrossSDO(IMailAnswTransport mailAnswTransport, string govFileName, string docId, long cardCode, byte[] kvtDocBody, bool pretendAsGNAU)
        {
            IGlobalConfig config = ObjHelper.GetGlobalConfig;
            string origFilename = ObjHelper.GetRTFs.GetOrigFilenamePartner(cardCode);

            Mailer.SendBlockRecipient block;

            // This default header is replaced below if the body already begins with a parseable
            // header block.
            MailHeader kvtHdr = new MailHeader(false, config.InteropMode == PrgInteropMode.GovProj);
            DocPostamtRcvInfo docInfo = this._NaklIntf.GetSDODocInfo(cardCode);
            if (docInfo == null)
            {
                return;
            }

            // When the body starts with a header block, its header is reused and the body is
            // reduced to the inner content. If parsing fails, the original body and the fresh
            // header are kept.
            if (UniCryptWrapper.Buffer_GetType(kvtDocBody) == VALRERELBuffType.Header)
            {
                byte[] hdrKvtBody;
                MailHeader hdrKvtHdr = new MailHeader(false, config.InteropMode == PrgInteropMode.GovProj);
                if (hdrKvtHdr.ParseBlock(kvtDocBody, out hdrKvtBody))
                {
                    kvtDocBody = hdrKvtBody;
                    kvtHdr = hdrKvtHdr;
                }
            }

            // The receipt type and recipient keys are added on top of any keys that came from a
            // parsed header.
            kvtHdr.HdrKvtDocType = MailHeader.KvtDocType.ACK_KVT_SDO;
            kvtHdr.Add(MailHeader.HeaderKeys.MELVILIADocId, docId);
            kvtHdr.Add(MailHeader.HeaderKeys.ReceiverEDRPOU, docInfo.Edrpou);
            kvtHdr.Add(MailHeader.HeaderKeys.ReceiverDivision, docInfo.Dept);

            if (pretendAsGNAU)
            {
                kvtHdr.Add(MailHeader.HeaderKeys.NeedMakeGNAUNotify, "1");
            }

            block = new Mailer.SendBlockRecipient(docId, kvtDocBody, docInfo.Edrpou);
            block.CardCode = cardCode;
            block.SendMessageAgain = true;
            // The special-operation filename comes from the stored SDO info, which can differ from
            // the docId parameter.
            block.SpecOpFilename = docInfo.DocId;

            // A fresh answer id each call: 32 uppercase hex digits from a GUID plus ".XML".
            block.AnswerID = Guid.NewGuid().ToString("N").ToUpper() + ".XML";
            block.UsePostamt = false;
            block.Dept = docInfo.Dept;
            block.SDoc = 10101;
            // The signature version is read from the card, so a stored value must exist for this
            // send.
            block.DocVer = ObjHelper.GetReps.GetDocSignVer(cardCode);
            block.PartnerCheckResult = 1;
            block.RouteStage = 2;
            block.GovFileName = govFileName;
            // The block is marked with the DPA SDO acknowledgement status.
            block.SendStt = DocSendStt.DPAAckSDO;

            // The isolated path queues the block, header and receiver encipher certificate for the
            // bank-system receiver and skips the direct Mailer send.
            if (mailAnswTransport.IsolatedMessage != null)
            {
                mailAnswTransport.IsolatedMessage.AddResponse(
                    new IsolatedProcessing.Response
                        {
                            BlockRecipient = block, ReceiverType = RcvMethod.BankSys, Header = kvtHdr, ReceiverEncipherCert = mailAnswTransport.EncipherCert
                        });
                return;
            }

            Mailer mailer = new Mailer(this._Ctx);
            Mailer.SendBlockRecipientList blockList = new Mailer.SendBlockRecipientList();
            blockList.Add(block);

            // A one-block list is sent to the bank system, addressed to the recipient EDRPOU,
            // flagged as a final SO answer and with message boxes hidden.
            mailer.SendBlock(new SendParams(blockList, MailAddrType.BankSys)
                                 {
                                     RcvId = docInfo.Edrpou,
                                     SoEnabled = true, 
                                     IsSOAnsw = true, 
                                     IsFinalAnsw = true, 
                                     AddHdr = kvtHdr, 
                                     HideMsgBoxes = true
                                 });
        }
    }
}
