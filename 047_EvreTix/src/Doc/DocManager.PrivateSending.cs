/*
 * Sends signed report documents and records the outcome on each document. One path maps the
 * per-signature results of a batch send back onto document protocol states and copies a sent
 * parent's operation to its child documents. Another lets the user pick a receiver from the
 * address book, and a third signs, registers and sends documents to one private receiver, checking
 * that receiver's encryption certificate first when the address asks for encryption. The PDR paths
 * prepare native signed data and send it to a PDR address; the single-document variant restores
 * the previous status afterwards. Every DocSigner.BeginCryptoTrans and main-window LockRefreshView
 * is paired with EndCryptoTrans and UnlockRefreshView on each exit path.
 */
using System;
using System.Text;
using MELVILIA.Config;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.Mail;
using ZvitInterface.UniCrypt;
using ZvitData;
using ZvitShared;
using ZvitShared.Mechanics;
using Mechanics = ZvitShared.Mechanics;
using static ZvitShared.Mechanics.Mailer;

using MELVILIA.Document;

using ZvitClientInterface;

using EvreTix.Mail;

namespace EvreTix.Doc
{
    public static partial class DocManager
    {
        /// <summary>
        /// Works in two passes. The first collects the signature codes of top-level documents so
        /// that the second can find a child's parent result whatever the order of the list. Results
        /// in rsList are keyed by signature CODE, not by card code.
        /// </summary>
        private static void SendListPostProcess(List<ZDocumentImplData> doc_data_list, SendResultList rsList)
        {
            // Maps the card code of a document without a parent to its signature CODE; if a card
            // code appears twice, the later entry overwrites the earlier.
            Dictionary<long, long> docSignCodes = new Dictionary<long, long>();

            foreach (ZDocumentImplData doc_data in doc_data_list)
            {
                // Only top-level documents that carry signature data can later serve as a parent
                // for a child lookup.
                if (doc_data.FCardData.IsIDPARENTNull() && doc_data.FDocSignData != null)
                    docSignCodes[doc_data.FCardCode] = (long)doc_data.FDocSignData.CODE;
            }

            foreach (ZDocumentImplData doc_data in doc_data_list)
            {
                if (doc_data.FDocSignData != null)
                {
                    // Rereads the status from the repository because the send may have changed it.
                    // Enum.Parse also accepts a numeric string that matches no named member and
                    // yields that raw value.
                    int NewDocSendStt = RepManagerObject.GetDocSendStt(doc_data.FCardCode);
                    doc_data.FDocSendStt = (DocSendStt)Enum.Parse(typeof(DocSendStt), NewDocSendStt.ToString());

                    long signCode = (long)doc_data.FDocSignData.CODE;
                    // A signed document whose signature code has no result keeps its previous
                    // ProtSendState but still has its status saved below.
                    if (rsList.ContainsKey(signCode))
                    {
                        // A successful send counts as recorded with an operation only when the
                        // reread status is Send or SendWithTicket.
                        if (rsList[signCode] == SendResult.Sended)
                        {
                            if ((doc_data.FDocSendStt == DocSendStt.Send) ||
                                (doc_data.FDocSendStt == DocSendStt.SendWithTicket))
                                doc_data.ProtSendState = ProtSendState.SendedWithOper;
                            else
                                doc_data.ProtSendState = ProtSendState.SendedWithoutOper;
                        }
                        else if ((rsList[signCode] == SendResult.SendError) ||
                            (rsList[signCode] == SendResult.NoCertificate))
                            doc_data.ProtSendState = ProtSendState.NotSended;
                        else
                            doc_data.ProtSendState = ProtSendState.SendedWithoutOper;
                    }

                    // Writes back the status that was just read, so the stored value matches the
                    // one now held on doc_data.
                    RepManagerObject.SaveDocSTT(doc_data.FCardCode, (int)doc_data.FDocSendStt);

                    // Создать операцию отправки для дочернего документа формы.
                    if (doc_data.FTmpl.FormPart == 7 || doc_data.FTmpl.FormPart == 52 || doc_data.FTmpl.FormPart == 64 ||
                        doc_data.FTmpl.FormPart == 66 || doc_data.FTmpl.FormPart == 67 || doc_data.FTmpl.FormPart == 49)
                    {
                        if (!doc_data.FCardData.IsIDPARENTNull())
                        {
                            long parentDocSignCode;
                            // Both lookups must succeed: the parent must be in the same list, be
                            // top-level, have signature data and have a result. Otherwise only a
                            // warning is logged and the state from above remains.
                            if (docSignCodes.TryGetValue(doc_data.FCardData.IDPARENT, out parentDocSignCode) &&
                                rsList.TryGetValue(parentDocSignCode, out SendResult sendResultForParent))
                            {
                                if (sendResultForParent == SendResult.Sended)
                                {
                                    // Copies the parent's last operation onto the child with
                                    // status Send, so the child shows as sent without a send of
                                    // its own.
                                    RepManagerObject.CopyLastDocOper(doc_data.FCardData.IDPARENT, doc_data.FCardCode, DocSendStt.Send, false);
                                    doc_data.ProtSendState = ProtSendState.SendedWithOper;
                                }
                                else if (sendResultForParent == SendResult.NoFile)
                                {
                                    doc_data.ProtSendState = ProtSendState.SendedWithoutOper;
                                }
                                else
                                {
                                    doc_data.ProtSendState = ProtSendState.NotSended;
                                }
                            }
                            else
                            {
                                Logger.LogWarning("DocManager.SendListPostProcess", $"Couldn't create operation for the child document with code {doc_data.FCardCode} after the parent document {doc_data.FCardData.IDPARENT} has been sent");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends a single document by its signature CODE to the auxiliary address, passing the form
        /// part as text, so FDocSignData must be set. It then rereads and resaves the status the
        /// same way as the batch post-process.
        /// </summary>
        private static void SendDocument(ZDocumentImplData FDocData)
        {
            ZvitClientInterface.Utils.GetMailer().Send((long)FDocData.FDocSignData.CODE, null, MailAddrType.Auxilliary, FDocData.FTmpl.FormPart.ToString(), null);

            int NewDocSendStt = RepManagerObject.GetDocSendStt(FDocData.FCardCode);
            FDocData.FDocSendStt = (DocSendStt)Enum.Parse(typeof(DocSendStt), NewDocSendStt.ToString());

            RepManagerObject.SaveDocSTT(FDocData.FCardCode, (int)FDocData.FDocSendStt);
        }

		/// <summary>
		/// Shows the address-selection dialog and returns false when it is cancelled or the
		/// record's type cannot be parsed. With onlyPrivate only Private addresses are offered;
		/// otherwise Auxilliary and Private addresses are offered.
		/// </summary>
		public static bool SelectReceiver(int part, int formPrtGrp, bool onlyPrivate, out MailAddrType addType, out string edrpou, out long id)
		{
			// Defaults that the out parameters keep on every false return, except that edrpou
			// stays null and id stays 0.
			addType = MailAddrType.Auxilliary;
			id = 0;
			edrpou = null;

			MailAddrBookDS.ADDRBOOKRow rec;
			if (onlyPrivate)
				rec = FormSelAddr.ShowSelAddr(new MailAddrType[1] { MailAddrType.Private }, part, false, formPrtGrp); // Заборонено - тільки для конкретних отримувачів (виключаємо актуальні адреси)
			else
				rec = FormSelAddr.ShowSelAddr(new MailAddrType[2] { MailAddrType.Auxilliary, MailAddrType.Private }, part, false, formPrtGrp);
			if (rec == null)
				return false;

            try
            {
                // RCVTYPE goes through its text form; any parse exception returns false with
                // addType still Auxilliary.
                addType = (MailAddrType)Enum.Parse(typeof(MailAddrType), rec.RCVTYPE.ToString());
            }
            catch
            {
                return false;
            }

            // edrpou receives the certificate serial of the record when it is present.
            if (rec.IsCERTSERIALNull() == false)
				edrpou = rec.CERTSERIAL;
            id = (long)rec.CODE;
			return true;
		}
        // Відправка звітів конкретному отримувачу
        public static bool PrivateSendDocuments(long id, List<ZDocumentImplData> docs, SubSystems subSys)
        {
            // Passed by ref into GetDocumentSigningData on each iteration and used as the stored
            // sign file below.
            byte[] NativeData = null;
            // Collects the saved signing row of every document; these rows later drive the pack
            // signing and the recipient list.
            RepDS.DOCSIGNDataTable _docsToSaveInSigningReestr = new RepDS.DOCSIGNDataTable();
            
            IZMail _Mail = MELVILIAEnvironment.GetObject<IZMail>();
            IReps _Rep = MELVILIAEnvironment.GetObject<IReps>();
            MailAddrBookDS.ADDRBOOKDataTable _addr = _Mail.GetAddrByCode(id);
            // _rec is null only when the address lookup itself returns null.
            MailAddrBookDS.ADDRBOOKRow _rec = (_addr != null) ? _addr[0] : null;

            // Encryption is used only when the address row exists and USECRYPT is set and
            // non-zero; otherwise the certificate checks are skipped and the documents go through
            // SendMailDirect.
            bool isCrypted = (_rec != null) && !_rec.IsUSECRYPTNull() && _rec.USECRYPT != 0;
            string sid = null;

            if (isCrypted)
            {
                //Проверяем срок действия подписи сертификата.
                CertDS.CERTIFRow _cert = Mechanics.Mailer.GetSertByAddr(MailAddrType.Private, _rec, out string unused_only_crypted, ZFormPartSubSys.invalid);
                // Each certificate check that fails returns false before any document is exported,
                // signed or registered.
                if (_cert == null)
                    return false;

                byte[] certData = _cert.CERTDATA;
                if ((certData == null) || (certData.Length == 0))
                    return false;

                // проверяем срок действия
                if (!CertChkDateEnd(certData))
                    return false;

                // проверяем валидность подписи
                if (!CertVerify(certData))
                    return false;
            }

            // The receiver's certificate serial becomes RcvId for the encrypted send.
            if ((_rec != null) && !_rec.IsCERTSERIALNull())
                sid = _rec.CERTSERIAL;
            else
                sid = null;

            //Для каждого документа из спмска делаем проверку и подписываем если нужно.
            for (int i = 0; i < docs.Count; i++)
            {
                // A new empty table per document; it is replaced by the existing signing data when
                // the document was signed before.
                RepDS.DOCSIGNDataTable _signDataTable = new RepDS.DOCSIGNDataTable();
                //Получаем информацию про документ, если он ранее подписывался и не менялся, получаем информацию про подпись и подписанный файл
                string fileName = string.Empty;
                byte[] dataForSign = null;
                using (RepDS.DOCSIGNDataTable ds = ObjHelper.GetReps.GetDocumentSigningData(docs[i].FCardCode, null, ref NativeData))
                {
                    // Existing signing data means its file name is kept and its row is updated
                    // below instead of a new row being added.
                    if (ds != null && ds.Rows.Count > 0)
                    {
                        fileName = ds[0].FILENAME;
                        _signDataTable = ds;
                    }
                    else //Если не было подписи, то выпоняем экспорт.
                    {

                        //Проверяем надо ли получать Xml без кодов классификаторов (для временного хранения можно использовать  CLASSREPLACE)-нужно для сверки ОВ и Приложений реформированной формы
                        ZvitInterface.WRITE_YOUR_ID useCodeVal = WRITE_YOUR_ID.all;
                        // Codes only for the own classifier values are used only outside Zvit and
                        // when the form part is 0.
                        if (!ZvitClientInterface.Client.Globals.InZvit && ZvitInterface.ObjHelper.GetReps.GetFormPart(docs[i].FormCode) == 0)
                        {
                            useCodeVal = WRITE_YOUR_ID.self;
                        }
                        //закрываем и сразу перечитываем данные, чтобы точно использовать посленее состояние Zform (так проверяются ОВ6 и Прил6 - чтобы состояние Zform точно соответствовало состоянию в ZVFORM)
                        long theCode = docs[i].FCardCode;
                        // Closing and reopening replaces docs[i] in the caller's list, so every
                        // later step uses the reopened instance.
                        ZvitInterface.ObjHelper.GetReps.CloseDocument(theCode);
                        docs[i] = ZvitInterface.ObjHelper.GetReps.OpenDocument(theCode, true);
                        List<ZDocExpItem> lds = ZvitInterface.ObjHelper.GetReps.ExportToXmlEx(docs[i].FCardCode, useCodeVal);
                        if (lds != null && lds.Count > 0)
                        {
                            foreach (ZDocExpItem d in lds)
                            {
                                // Only the export item of this card is taken; if none matches,
                                // NativeData and fileName are left as they were.
                                if (d.CardCode == theCode)
                                {
                                    NativeData = d.FileBody;
                                    fileName = d.FileName;
                                    break;
                                }
                            }
                        }
                    }
                }

                //Подписываем, если данные есть.

                string note = string.Empty;
                bool fromNative;
                // Stored native data is asked for only for read-only documents with a non-zero
                // status.
                if (docs[i].FDocSendStt > 0 && docs[i].ReadOnly == true)
                {
                    dataForSign = _Rep.GetNativeDataForSign(docs[i].FCardCode, out note);
                }
                // Fallback export with classifiers; its result is saved as native signed data.
                // fromNative is false even when the export returns null.
                if (dataForSign == null)
                {
                    ZvitInterface.ZDocExpItem _doc = _Rep.ExportToXmlV3WithClassif(docs[i].FCardCode, false, true);
                    if (_doc != null)
                    {
                        dataForSign = _doc.FileBody;
                        note = _doc.FileName;
                        ZvitInterface.ObjHelper.GetReps.SaveNativeSignedData(docs[i].FCardCode, dataForSign, note);
                    }
                    fromNative = false;
                }
                else
                    fromNative = true;

                // A document with no data aborts the whole method with false; documents handled
                // earlier are already registered and closed.
                if (dataForSign == null)
                    return false;

                int SignNum = 0;
                int? signType;
                DocSendStt docStatus;
                // Cases: encrypted with native data keeps the current status as both state and
                // sign type and reuses SIGNNUM; encrypted with fresh data uses
                // AcceptAndSendWithoutCrypt and sign type null, stored as 0. Unencrypted uses sign
                // type 3.
                if (isCrypted)
                {
                    if (fromNative)
                    {
                        signType = (int)docs[i].FDocSendStt;
                        docStatus = docs[i].FDocSendStt;
                        if (docs[i].FDocSignData != null)
                            SignNum = docs[i].FDocSignData.IsSIGNNUMNull() ? 0 : docs[i].FDocSignData.SIGNNUM;
                    }
                    else
                    {
                        docStatus = DocSendStt.AcceptAndSendWithoutCrypt;
                        signType = null;
                    }
                }
                else
                {
                    // Example: an unencrypted, freshly exported document with status 0 gets
                    // SignNum 32767, STATE AcceptAndSendWithoutCrypt and SIGNTYPE 3.
                    if (fromNative && docs[i].FDocSignData != null)
                        SignNum = docs[i].FDocSignData.IsSIGNNUMNull() ? 0 : docs[i].FDocSignData.SIGNNUM;
                    else
                        SignNum = short.MaxValue;

                    docStatus = docs[i].FDocSendStt == 0 ? DocSendStt.AcceptAndSendWithoutCrypt : docs[i].FDocSendStt;
                    signType = 3;
                }

                // When neither the signing registry nor the export supplied a file, the data
                // prepared for signing becomes the stored sign file under its own name.
                if (NativeData == null)
                {
                    NativeData = dataForSign;
                    fileName = note;
                }

                //Проверяем, была ли подпись на данный момент.
                if (_signDataTable.Count == 0)
                {
                    // A new row uses -1 as its code. The table returned by SaveDocInSigningReestr
                    // replaces the local one, and its CODE is what later goes into the recipient
                    // list.
                    _signDataTable.AddDOCSIGNRow(-1, docs[i].FCardCode, (byte)docStatus, fileName,
                        NativeData, signType ?? 0, null, SignNum, 0, 0, null);
                }
                else
                {
                    // An existing row keeps its FILENAME; only state, sign type, sign number and
                    // file change.
                    _signDataTable[0].STATE = (byte)docStatus;
                    _signDataTable[0].SIGNTYPE = signType ?? 0;
                    _signDataTable[0].SIGNNUM = SignNum;
                    _signDataTable[0].SIGNFILE = NativeData;
                }
                //Сохраняем информацию о подписи на сервере.
                _signDataTable = _Rep.SaveDocInSigningReestr(_signDataTable);
                _Rep.CloseDocument(docs[i].FCardCode);
                // AcceptChanges after Merge leaves the accumulated rows unchanged, so only their
                // values are carried forward.
                _docsToSaveInSigningReestr.Merge(_signDataTable);
                _docsToSaveInSigningReestr.AcceptChanges();
            }

            // The transaction and view lock opened here are released in the finally, including on
            // the early return after a failed pack signing.
            Guid? CryptoTransId = DocSigner.BeginCryptoTrans(true);
            if (Client.Globals.MainWindow != null)
                Client.Globals.MainWindow.LockRefreshView();

            bool success = true;
            try
            {
                //Если были ОВ, то подписываем пак
                if (isCrypted)
                    if (!DocSigner.MakePackDocsSign(_docsToSaveInSigningReestr, default(ZFormPartSubSys), subSys, CryptoTransId))
                    {
                        // On pack-signing failure, documents of form part 29 lose their
                        // signing-registry entry and go back to WaitSign before false is returned.
                        for (int i = 0; i < docs.Count; i++)
                        {
                            if (docs[i].FTmpl.FormPart == 29)
                            {
                                RepManagerObject.DeleteFromDocSigningReestr(null, docs[i].FCardCode);
                                RepManagerObject.SaveDocSTT(docs[i].FCardCode, (byte)DocSendStt.WaitSign);
                            }
                        }
                        return false;
                    }

                //Отправляем ОВ и пак подписаный Приложением 7
                SendRecipientList sendDocs = new SendRecipientList();
                // Each registered signing row becomes one recipient addressed to the chosen
                // address id.
                foreach (RepDS.DOCSIGNRow _rec2 in _docsToSaveInSigningReestr)
                    sendDocs.Add(new SendRecipient((long)_rec2.CODE, id));
                
                Mailer _mailer = new Mailer(Client.Globals.Ctx);
                Dictionary<long, Mailer.SendResult> result;
                // Encrypted sends go through Send with the certificate serial as RcvId;
                // unencrypted ones go through SendMailDirect by address id.
                if (isCrypted)
                    result = _mailer.Send(new SendParams(sendDocs, MailAddrType.Private) { RcvId = sid });
                else
                    result = _mailer.SendMailDirect(sendDocs, MailAddrType.Private, id);

                foreach (KeyValuePair<long, Mailer.SendResult> sendResult in result)
                {
                    // SendError or NoFile clears success but the loop goes on. Other results set
                    // status Send on the card whose signing row CODE matches the result key.
                    if (sendResult.Value == SendResult.SendError || sendResult.Value == SendResult.NoFile)
                    {
                        success = false;
                    }
                    else
                    {
                        foreach (RepDS.DOCSIGNRow _rec2 in _docsToSaveInSigningReestr)
                        {
                            if (_rec2.CODE == sendResult.Key)
                            {
                                RepManagerObject.SaveDocSTT(_rec2.CARDCODE, (byte)DocSendStt.Send);
                                break;
                            }
                        }
                    }
                }

                // Runs after every completed send, whatever the results: documents of form part 29
                // are always taken out of the registry and reset to WaitSign.
                for (int i = 0; i < docs.Count; i++)
                {
                    if (docs[i].FTmpl.FormPart == 29)
                    {
                        RepManagerObject.DeleteFromDocSigningReestr(null, docs[i].FCardCode);
                        RepManagerObject.SaveDocSTT(docs[i].FCardCode, (byte)DocSendStt.WaitSign);
                    }
                }
            }
            finally
            {
                // The view is refreshed only after the lock is released and only when every result
                // succeeded.
                DocSigner.EndCryptoTrans(CryptoTransId);
                if (Client.Globals.MainWindow != null)
                    Client.Globals.MainWindow.UnlockRefreshView();
            }
            // После действий с crypto - переоткроем окно
            if (success && Client.Globals.MainWindow != null)
                Client.Globals.MainWindow.RefreshView(true);

            return success;
        }

        /// <summary>
        /// Opens each card without data and attaches its signing row with unpacked native data. It
        /// then delegates to the list overload and closes the documents that are not blocked.
        /// </summary>
        public static bool SendDocumentsToPdr(long id, List<long> card_code_list, MailHeader.KvtDocType kvtDocType, bool enableMessages, SubSystems subSys)
        {
            List<ZDocumentImplData> docs = new List<ZDocumentImplData>();
            bool success = false;
            // Shared across iterations through the ref parameter of GetDocumentSigningData.
            byte[] Native = null;
            foreach (long code in card_code_list)
            {
                var _code = code;
                try
                {
                    try
                    {
                        ZDocumentImplData doc = RepManagerObject.OpenDocumentWithoutData(Convert.ToInt64(_code), false);

                        RepDS.DOCSIGNDataTable _signDataTable = RepManagerObject.GetDocumentSigningData(doc.FCardCode, null, ref Native);
                        if (_signDataTable.Count > 0)
                        {
                            // только что получили из базы - это по любому нативка! даже mupak не делали
                            // для совместимости, распакуем
                            byte[] nat;
                            // If unpacking fails, Native stays as read and is stored as is.
                            if (Native != null && ZipPacker.UnpackXmlLZMA(Native, out nat))
                                Native = nat;

                            _signDataTable[0].SIGNFILE = Native;
                            // AcceptChanges keeps the replaced SIGNFILE from counting as a pending
                            // row change.
                            _signDataTable[0].AcceptChanges();
                            doc.FDocSignData = _signDataTable[0];
                        }
                        // The document is added before preprocessing, so it is still sent when
                        // PreProccessSingularOpDocuments throws DocOperationException.
                        docs.Add(doc);

                        PreProccessSingularOpDocuments(doc);
                    }
                    catch (Exception e)
                    {
                        // Rethrowing the base exception lets a wrapped DocOperationException reach
                        // the message box below; any other exception leaves the method.
                        throw e.GetBaseException();
                    }
                }
                catch (DocOperationException e)
                {
                    MsgBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // When no card could be opened, nothing is sent and false is returned.
            if (docs.Count > 0)
            {
                success = SendDocumentsToPdr(id, docs, kvtDocType, enableMessages, subSys);

                foreach (ZDocumentImplData doc in docs)
                {
                    // Blocked documents are left open.
                    if (!doc.IsBlocked)
                        RepManagerObject.CloseDocument(doc.FCardCode);
                }
            }
            return success;
        }
        // Список документів для відправки в ПДР
		public static bool SendDocumentsToPdr(long id, List<ZDocumentImplData> docs, MailHeader.KvtDocType kvtDocType, bool enableMessages, SubSystems subSys)
		{
			// Prepares native signed data for each signed document, then sends the whole batch to
			// the PDR address and marks each accepted card as Send.
			IZMail ObjMail = MELVILIAEnvironment.GetObject<IZMail>();
			IReps ObjReps = MELVILIAEnvironment.GetObject<IReps>();
			var _addr = ObjMail.GetAddrByCode(id);
			MailAddrBookDS.ADDRBOOKRow _rec = (_addr != null) ? _addr[0] : null;
			SendToPdrParams docsForSend = new SendToPdrParams();
            // This crypto transaction and view lock are opened before the main try block, so the
            // early return on failed preparation releases them by hand.
            Guid? CryptoTransId = DocSigner.BeginCryptoTrans(true);
            if (Client.Globals.MainWindow != null)
                Client.Globals.MainWindow.LockRefreshView();
            try
            {

            #region Проверяем подписаны ли отправляюмые документы
            // Documents without a signature or with status AcceptAndSendWithoutCrypt are checked.
            // For other non-zero statuses the registry is asked first; then the user is prompted
            // for each document still unsigned.
            bool needSignDoc = false;
            foreach (var doc in docs)
            {
                if (doc.FDocSignData == null || doc.FDocSendStt == DocSendStt.AcceptAndSendWithoutCrypt)
                {
                    if (doc.FDocSendStt != 0 && doc.FDocSendStt != DocSendStt.AcceptAndSendWithoutCrypt)
                    {
                        RepDS.DOCSIGNDataTable signedDoc = ObjReps.GetDocumentSigningData(doc.FCardCode, null);
                        if (signedDoc.Count > 0)
                            doc.FDocSignData = signedDoc[0];
                    }

                    if (doc.FDocSignData == null)
                    {
                        if (MsgBox.Show(
                                string.Format("Звіт {0} - не містить жодного підпису.\r\n  Бажаєте підписати?", doc.FDocumentName),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Если нажали Да, то выходим из цикла, делаем подписание и повторной проверкой не заморачиваемся
                            needSignDoc = true;
                            // The first Yes signs the whole list. If every prompt is declined, the
                            // unsigned documents are skipped by the check in the preparation loop.
                            break;
                        }
                    }
                }
            }
            if (needSignDoc)
                SignDocumentList(docs, false, false, null, subSys);
            #endregion

            #region Подготавливаем документы для отправки

            foreach (var doc in docs)
            {
                if (doc.FDocSignData != null)
                {
                    // The signing row is reloaded by its CODE when it has no file or its sign
                    // number differs from the current one.
                    if (doc.FDocSignData.IsSIGNFILENull() || doc.FDocSignData.SIGNNUM != ObjHelper.GetReps.GetSignNum(doc.FCardCode))
                    {
                        RepDS.DOCSIGNDataTable signedDoc = RepManagerObject.GetDocumentSigningData(null, (long)doc.FDocSignData.CODE);
                        if (signedDoc.Count > 0)
                            doc.FDocSignData = signedDoc[0];
                    }
                    // The file name is built from DOCID plus ".XML", for example DOCID 123 gives
                    // "123.XML".
                    string fileName = doc.FCardData.DOCID + ".XML";

                    StringBuilder _msg = new StringBuilder();
                    _msg.AppendLine("#" + fileName);
                    _msg.AppendLine("#" + doc.FDocSendStt.ToString());
                    _msg.AppendLine("#FromCode=" + doc.FormCode.ToString());
                    _msg.AppendLine("#STATE=" + doc.FDocSignData.STATE.ToString());
                    Logger.LogDebug("DocManager.SendDocumentsToPdr", _msg.ToString());

					// A null result from any document aborts before anything is sent. Receivers
					// already set for earlier documents remain.
					byte[] NativeData = PrepareNativeSignedDoc(doc, fileName, subSys, false);
					if (NativeData == null)
					{
						DocSigner.EndCryptoTrans(CryptoTransId);
						if (Client.Globals.MainWindow != null)
							Client.Globals.MainWindow.UnlockRefreshView();
						return false;
					}

					SendToPdrParam param = new SendToPdrParam();
					param.Id = doc.FCardCode;
					param.FileName = fileName;
					param.Data = NativeData;
					param.DocType = kvtDocType;

					docsForSend.Add(param);
					// The receiver is recorded as Pdr with the address's RCVPARENT when that value
					// is present.
					if (_addr != null && !_rec.IsRCVPARENTNull())
						ObjReps.SetDocReceiver(doc.FCardCode, MailAddrType.Pdr, _rec.RCVPARENT);
				}
			}
			#endregion
            }
            catch
            {
                // On an exception during preparation, both resources are released here and the
                // exception is rethrown; otherwise the finally below releases them, so each path
                // releases them once.
                DocSigner.EndCryptoTrans(CryptoTransId);
                if (Client.Globals.MainWindow != null)
                    Client.Globals.MainWindow.UnlockRefreshView();
                throw;
            }

            bool success = true;
			try
			{
				#region Подготавливаем параметри.
				// The department name is set only when the department row exists and NAME is not
				// null.
				IOrg org = MELVILIAEnvironment.GetObject<IOrg>();				// Объект организаций
				IRefBook refbook = MELVILIAEnvironment.GetObject<IRefBook>();	// Объект справочников
				MainOrgParams _params = org.GetMainOrgParams(Client.Globals.CurrentFirm);	// Основные параметры для организации
				if (_params != null)
				{
					// проверка наличия дополнительных параметров и параметров подразделения
					DataTable depDT = refbook.GetDictionaryRowHBDEPART(Client.Globals.CurrentFirm, _params.DeptPdr);
					if (depDT != null && depDT.Rows.Count != 0 && !depDT.Rows[0].IsNull("NAME"))
						docsForSend.DeptPdrName = depDT.Rows[0]["NAME"].ToString();

					docsForSend.DeptPdr = _params.DeptPdr;						// ПДР подразделения
					docsForSend.DeptRepsDRFO = _params.XchgCert;
				}

				#endregion

				// Отправка документов в ПДР.
				if (docsForSend.Count > 0)
				{
					// Result keys are used as card codes, matching param.Id, which carries
					// FCardCode.
					foreach (KeyValuePair<long, Mailer.SendResult> sendResult in ZvitClientInterface.Utils.GetMailer().SendMailToPdr(docsForSend, MailAddrType.Pdr, id, enableMessages))
					{
						if (sendResult.Value == SendResult.SendError || sendResult.Value == SendResult.NoFile)
							success = false;
						else
							RepManagerObject.SaveDocSTT(sendResult.Key, (byte)DocSendStt.Send);
					}
				}
			}
			finally
			{
                DocSigner.EndCryptoTrans(CryptoTransId);
                if (Client.Globals.MainWindow != null)
                    Client.Globals.MainWindow.UnlockRefreshView();
			}
			// Unlike the private send, the view is refreshed here whatever the result.
			if (Client.Globals.MainWindow != null)
				Client.Globals.MainWindow.RefreshView(true);

			return success;
		}

		// записать документ подписанный КЕП предыдущей версии формы в адрес ПДР
		// владелец документа уже найден, он явно указан!
		public static bool SendDocumentWithKvtToPdr(long cardCode, bool enableMessages, SubSystems subSys)
		{
			// Sends one document to the main organisation's mail address. It returns true only
			// when the card exists, that address is set and present, and the send succeeded; any
			// exception is swallowed and gives false.
			bool result = false;
			IReps reps = MELVILIAEnvironment.GetObject<IReps>();

			// Получение подписанного xml-документа  
            RepDS.CARDDataTable _card = reps.GetCardData(cardCode, false);
            // A null or empty card table returns false without opening anything.
            if (_card != null && _card.Count > 0)
            {
			    try
                {
                    // если нет доступа к PDR
                    if (Client.Globals.MainOrgMailAddr != 0)
                    {
                        // если нет доступа к адресу ПДР - выходим
                        if (!CheckMainOrgMailAddr())
						    return false;

					    // загрузка документа указанного в операции
					    ZDocumentImplData doc = reps.OpenDocument(_card[0].CODE, true);
					    try
					    {
                            if (doc != null)
                            {
                                // MainOrgMailAddr serves as the address id, and the document type
                                // passed below combines two DocType flags.
                                long mailCode = Client.Globals.MainOrgMailAddr;
                                // The status is captured before sending so it can be restored
                                // afterwards whatever the outcome, because a successful send sets
                                // status Send.
                                DocSendStt docStatus = doc.FDocSendStt;

                                // result becomes true only when the send succeeded.
                                bool sent = SendDocumentsToPdr(mailCode, new List<ZDocumentImplData>() { doc }, (MailHeader.KvtDocType)(DocType.EDocAddon | DocType.AquitanceEDoc), enableMessages, subSys);
                                //Возвращаемся к прежнему статусу документа (чтобы снова можно было подписать за еще соом клиентом)
                                reps.SaveDocSTT(cardCode, (int)docStatus);
                                if (sent)
                                {
                                    // перевести документ в состояние ОЖИДАЕТ КВИТАНЦИЮ
                                    reps.SaveDocFlowSTT(_card[0].CODE, (byte)DocumentfNbStt.WaitRIF);
                                    // Set only after the flow status has been changed to WaitRIF.
                                    result = true;
                                }
                            }
					    }
					    finally
					    {
						    // Closes the card even when OpenDocument returned null.
						    reps.CloseDocument(_card[0].CODE);
					    }
                    }
			    }
			    catch
			    {
				    // ну облом, не получилось, что уж тут сделаешь
			    }
			}   // запись найдена

			return result;
		}


		/// <summary>
		/// Shows a warning and returns false when the main organisation's mail address code has no
		/// address-book record.
		/// </summary>
		public static bool CheckMainOrgMailAddr()
		{
			var _mailAddr = MELVILIAEnvironment.GetObject<IZMail>().GetAddrByCode(Client.Globals.MainOrgMailAddr);
			if (_mailAddr != null && _mailAddr.Count > 0)
				return true;

			MsgBox.Show(ZvitInterface.Doc.DocEdit.MainOrgAddrAbsent, MessageBoxIcon.Warning);
			return false;
		}

    }
}
