/*
 * Moves reporting documents between the archive, the signing register and the outgoing mail
 * channels for the current firm held in Client.Globals. Request documents are built by
 * RepManagerObject and placed in the signing register as DOCSIGN rows. Those rows are then handed
 * to SendMain, which signs and sends them to the main organisation address, or to SendGov, which
 * signs and mails them to a data address through the mailer. Signing and sending run inside a
 * DocSigner crypto transaction that must be ended after use. Failed sends remove their rows from
 * the register, and successful sends are recorded through ObjHelper.GetGovQry. The file also
 * re-imports archived documents, checks counterparty VAT registration in batches, and imports
 * receipts from a folder the user chooses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using EvreTix.Doc.DocProps;
using EvreTix.Mail;
using ZvitInterface;
using ZvitInterface.Archive;
using ZvitInterface.Doc;
using ZvitInterface.Mail;
using MELVILIA.Config;
using static ZvitData.RepDS;
using Mechanics = ZvitShared.Mechanics;

namespace EvreTix.Doc
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>
    /// Клас, що містить методи обробки документів Звітності - відправки, прийому, підписання...
    /// </summary>
    public static partial class DocManager
    {
        /// <summary>
        /// Завантаження і імпорт документа звітності з архіву
        /// </summary>
        /// <param name="archivedlist">Список кодів документів у архіві</param>
        /// <returns>Повертає список Кодів доуменетів які успішно завантажено і внесено в базу даних</returns>
        public static List<long> LoadDocumentsFromArchive(List<long> archivedlist)
        {
            // Uses default period values: a monthly period starting on the first day of the
            // current month, with no form arguments, so each copied document is filed under that
            // month.
            EPeriodType perType = EPeriodType.Month;
            DateTime perDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            return LoadDocumentsFromArchive(archivedlist, perType, perDate, null);
        }

        /// <summary>
        /// Завантаження і імпорт документа звітності з архіву
        /// </summary>
        /// <param name="archivedlist">Список кодів документів у архіві</param>
        /// <param name="perType">Тип періоду документу</param>
        /// <param name="perDate">Дата періоду документу</param>
        /// <returns>Повертає список Кодів доуменетів які успішно завантажено і внесено в базу даних</returns>
        public static List<long> LoadDocumentsFromArchive(List<long> archivedlist, EPeriodType perType, DateTime perDate, DocPropsActionEventArgs eventArgs = null)
        {
            List<long> retCodes = new List<long>();

            // An empty input list returns an empty list at once, and neither the archive nor the
            // history service is contacted.
            if (archivedlist.Count == 0)
            {
                return retCodes;
            }

            bool isFromArchive = false;
            foreach (long cardCode in archivedlist)
            {
                IRDHistory rdHist = MELVILIAEnvironment.GetObject<IRDHistory>();
                string docID;
                IArchive archive = MELVILIAEnvironment.GetObject<IArchive>();

                docID = rdHist.GetDOCIDFromCode(cardCode);
                // GetPathforDoc reports through the ref flag whether the card is held in an
                // archive. A card is processed only when that flag is set and a path comes back;
                // any other card is skipped without a message and adds nothing to the result.
                string path = archive.GetPathforDoc(cardCode, ref isFromArchive);
                if (isFromArchive && !string.IsNullOrEmpty(path))
                {
                    // The archive connection path is set before ExportDocument so the export reads
                    // from the archive that holds this card. The returned Guid is then passed to
                    // ImportDocumentFromArchive.
                    archive.pathConn = path;
                    Guid guid = archive.ExportDocument(docID);

                    // Each imported item refers to a temporary imported card, pImpFilesCardCode.
                    // That card is copied into the current firm and then deleted.
                    var impItemsList = ImportDocumentFromArchive(docID, guid);

                    foreach (ZDocImpItem impItem in impItemsList)
                    {
                        long ImpCode = Convert.ToInt64(impItem.pImpFilesCardCode);

                        // When form arguments are given, the period date is taken from the form
                        // for every item. A DocDate on the 17th of a month becomes the 1st of that
                        // month; with no DocDate, the item's own period date is used.
                        if (eventArgs != null)
                        {   // значення з форми закриває вставляються завжди
                            if (eventArgs.DocDate != null)
                            {
                                perDate = new DateTime(eventArgs.DocDate.Value.Year, eventArgs.DocDate.Value.Month, 1);
                            }
                            else
                            {
                                perDate = impItem.pImpFilesPerDate;
                            }
                        }

                        ZvitInterface.ZDocumentImplData _tXTDocument = null;

                        try
                        {
                            try
                            {
                                // Copies the imported card into the current firm under the current
                                // user, using the chosen period date and period type. The copy
                                // receives its own card code, which is what the method returns.
                                _tXTDocument = RepManagerObject.CopyDocument(new ZvitInterface.ZDocumentImplData() { FCardCode = ImpCode }, Client.Globals.CurrentFirm, perDate, perType, (int)Client.Globals.UserID);
                            }
                            catch (ZDocExpXmlNBU2GNAUException exception)
                            {
                                // An export-format exception shows its message and skips only this
                                // item. The finally block still runs, but the copy is null, so
                                // nothing is closed.
                                MsgBox.Show(exception.Message, MessageBoxIcon.Error);
                                continue;
                            }

                            if (_tXTDocument != null)
                            {
                                // One copied code is added only once, even when several items
                                // produce the same card code.
                                if (!retCodes.Contains(_tXTDocument.FCardCode))
                                {
                                    retCodes.Add(_tXTDocument.FCardCode);
                                }
                                // The temporary imported card is deleted only after a copy exists,
                                // so a failed copy leaves the imported card in place.
                                RepManagerObject.DeleteDocument(ImpCode);
                            }
                        }
                        finally
                        {
                            if (_tXTDocument != null)
                            {
                                // The copy is closed whenever it was created, including when the
                                // delete above throws.
                                RepManagerObject.CloseDocument(_tXTDocument.FCardCode);
                            }
                        }
                    }
                }
            }

            return retCodes;
        }

        /// <summary>
        /// Відправка документа у ДПА
        /// </summary>
        /// <param name="doc_sign_table"></param>
        /// <param name="subSys"></param>
        /// <returns></returns>
        public static bool SendMain(DOCSIGNDataTable doc_sign_table, SubSystems subSys)
        {
            // These defaults stay in effect when the configured main address is used.
            // SelectReceiver overwrites them only on the dialog path.
            MailAddrType addrType = MailAddrType.Main;
            string SndCode = null;
            long RcvMainAddr = 0;
            bool result = false;
            // Найти в списке адресов адрес ДПА
            if (Client.Globals.SendRepsToMain && Client.Globals.MainOrgMailAddr != 0)
            {
                // A configured main address is used only when both the setting and a non-zero
                // address are present, and only after CheckMainOrgMailAddr accepts it. If the
                // check fails, the method returns false before anything is signed.
                if (!CheckMainOrgMailAddr())
                {
                    return false;
                }
                RcvMainAddr = Client.Globals.MainOrgMailAddr;
            }
            else
            {
                // Otherwise the user picks the receiver, and cancelling returns false. Only the
                // chosen address is used below; the address type and sender code are not.
                if (!SelectReceiver(-1, 0, true, out addrType, out SndCode, out RcvMainAddr))
                {
                    return false;
                }
            }

            List<long> docsCards = new List<long>();
            // Card codes are collected in table order to form the list of documents to send.
            foreach (DOCSIGNRow dr in doc_sign_table)
            {
                docsCards.Add(Convert.ToInt64(dr.CARDCODE));
            }

            // An empty table skips signing, opens no transaction and returns false.
            if (docsCards.Count > 0)
            {
                // The transaction opened here covers both signing and sending. It is always ended
                // in finally, even when either step throws.
                Guid? transId = DocSigner.BeginCryptoTrans(true);
                try
                {
                    // The pack is signed as outgoing under a fixed subsystem value, regardless of
                    // subSys. If signing fails, nothing is sent and the method returns false.
                    if (DocSigner.MakePackDocsSign(doc_sign_table, ZFormPartSubSys.Outgoing, out _, null, SubSystems.ZvitGraphsGui, transId))
                    {
                        // result becomes true as soon as SendDocumentsToPdr returns without
                        // throwing. The two KvtDocType flags are combined and sent with every
                        // document.
                        DocManager.SendDocumentsToPdr(RcvMainAddr, docsCards, MailHeader.KvtDocType.ProhibField | MailHeader.KvtDocType.IntelNotAllowPrint, true, subSys);
                        result = true;
                    }
                }
                finally
                {
                    DocSigner.EndCryptoTrans(transId);
                }
            }

            return result;
        }


        /// <summary>
        /// Відправка документу до ГНАУ за процедурою
        /// </summary>
        /// <param name="subSys"></param>
        /// <param name="doc_sign_table"></param>
        /// <param name="isBackGround"></param>
        /// <param name="govAddrId"></param>
        /// <returns></returns>
        public static bool SendGov(SubSystems subSys, DOCSIGNDataTable doc_sign_table, bool isBackGround = false, long? govAddrId = null, bool forcedHideMsgBoxResultOk = false, Guid? transId = null)
        {
            bool result = false;

            // A transaction supplied by the caller is reused and left open. Otherwise one is
            // opened here, and only that one is ended in finally (see the check on transId near
            // the end).
            Guid? transIdInternal = transId ?? DocSigner.BeginCryptoTrans(true);
            try
            {
                // If signing fails, the method skips all address handling, runs the finally block
                // and returns false.
                if (DocSigner.MakePackDocsSign(doc_sign_table, ZFormPartSubSys.Outgoing, out bool hasDeferredSendFilenameList, null, subSys, transIdInternal))
                {
                    try
                    {
                        int fReprAddr = 0;

                        // The address is resolved in order: the explicit argument first, then the
                        // saved GovAddrId when saving is enabled and it is non-zero, then the
                        // address dialog.
                        if (!govAddrId.HasValue && IsSaveGovAddrId && GovAddrId != 0)
                        {
                            govAddrId = GovAddrId;
                        }

                        if (!govAddrId.HasValue)
                        {
                            // The user's choice from the dialog is saved only when IsSaveGovAddrId
                            // is on, so later calls can skip the dialog.
                            DataRow addrRow = FormSelAddr.ShowSelAddr(MailAddrType.Data, fReprAddr, false);
                            if (addrRow != null)
                            {
                                govAddrId = Convert.ToInt64(addrRow["Code"]);
                                if (IsSaveGovAddrId)
                                {
                                    GovAddrId = govAddrId.Value;
                                }
                            }
                        }

                        if (govAddrId.HasValue)
                        {
                            // Each signing row becomes its own recipient entry, paired with the
                            // same resolved address.
                            Mechanics.Mailer.SendRecipientList recipientList = new Mechanics.Mailer.SendRecipientList();
                            foreach (DOCSIGNRow Dr in doc_sign_table)
                            {
                                recipientList.Add(new Mechanics.Mailer.SendRecipient((long)Dr.CODE, govAddrId.Value));
                            }

                            // The form code of the first row's card picks the mailer. It falls
                            // back to 0 for an empty table.
                            long formCode = doc_sign_table.Count > 0 ? ObjHelper.GetReps.GetFormCodeByCardCode(doc_sign_table[0].CARDCODE) : 0;

                            // The receiver id is set to the string "0", and the recipient list
                            // carries the actual addresses.
                            Mechanics.SendParams args = new Mechanics.SendParams(recipientList, MailAddrType.Data) { RcvId = (0).ToString() };

                            // Under command-line interop the message-box flags keep their
                            // defaults. Otherwise a background call hides all boxes, and
                            // forcedHideMsgBoxResultOk hides only the final result box.
                            if (Client.Globals.InteropMode != PrgInteropMode.Commandline)
                            {
                                args.HideMsgBoxes = isBackGround;
                                args.HideResultSendMsgBox = isBackGround || forcedHideMsgBoxResultOk;
                            }

                            // The send counts as successful when at least one recipient reports
                            // SendResult.Normal, even if other recipients fail.
                            result = Utils.GetMailerForMainOrg(formCode).Send(args).ContainsValue(Mechanics.Mailer.SendResult.Normal);
                        }
                        else
                        {
                            // Document Sending is cancelled.
                            result = false;
                            // When no address was chosen, the lock on the first row's document is
                            // released if that document is marked blocked. This lets the document
                            // be edited again.
                            if (doc_sign_table != null && doc_sign_table.Count > 0
                                && ObjHelper.GetReps.GetRstDocPropInfo(Convert.ToInt32(doc_sign_table[0].CARDCODE), (int)Client.Globals.UserID).IsBlocked)
                            {
                                MELVILIAEnvironment.GetObject<IBlockResource>()
                                    .ReleaseResource(ObjHelper.GetBlockedResource.GetDocResourceID(Convert.ToInt32(doc_sign_table[0].CARDCODE)));
                            }
                        }

                        return result;
                    }
                    catch (Exception e)
                    {
                        // Any exception from address resolution or sending is logged. The same
                        // lock on the first document is released, and false is returned.
                        Logger.LogException("DocManager.SendGov", e);
                        if (doc_sign_table != null && doc_sign_table.Count > 0
                            && ObjHelper.GetReps.GetRstDocPropInfo(Convert.ToInt32(doc_sign_table[0].CARDCODE), (int)Client.Globals.UserID).IsBlocked)
                        {
                            MELVILIAEnvironment.GetObject<IBlockResource>()
                                .ReleaseResource(ObjHelper.GetBlockedResource.GetDocResourceID(Convert.ToInt32(doc_sign_table[0].CARDCODE)));
                        }
                        return result = false;
                    }
                }
            }
            finally
            {
                // Only a transaction this method opened itself is ended here. A transaction passed
                // in by the caller stays open for the caller to end.
                if (!transId.HasValue)
                {
                    DocSigner.EndCryptoTrans(transIdInternal);
                }
            }

            return result;
        }

        /// <summary>
        /// Запит на накладну.
        /// </summary>
        /// <param name="CardCode"></param>
        /// <param name="codes">Якщо codes = null, то накладні робляться по накладній StNaklCode.</param>
        /// <param name="isSelectedOnly"></param>
        public static bool CheckNaklInDPA(long cardCode, List<long> codes, bool isSelectedOnly, bool isOutgoing, SubSystems subSys)
        {
            // Builds the invoice requests for the card. isSelectedOnly is passed negated to the
            // builder, so false asks for all invoices. Each result item holds a card code, request
            // data and a file name.
            List<ExpItemInfo> retInfo = RepManagerObject.GetRequestNaklRegInDPA(cardCode, codes, Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, Client.Globals.UserID, Client.Globals.InteropMode == PrgInteropMode.Commandline, !isSelectedOnly, isOutgoing);
            if (retInfo.Count > 0)
            {
                DOCSIGNDataTable dt = new DOCSIGNDataTable();
                for (int i = 0; i < retInfo.Count; i++)
                {
                    // Every request is placed in the signing register, and the returned rows are
                    // merged into one table so they are signed and sent together.
                    DOCSIGNDataTable inneridt = RepManagerObject.SetDocumentToSigningReestr(retInfo[i].CardCode, retInfo[i].Data, retInfo[i].FileName);

                    dt.Merge(inneridt);
                }
                if (dt.Rows.Count > 0)
                {
                    // send_err holds the send result and is true when sending succeeded.
                    // send_not_main stays true unless the user picks the main recipient.
                    bool send_err = false;
                    bool send_not_main = true;
                    try
                    {
                        if (Client.Globals.SendRepsToMain)
                        {
                            bool send_to_ngau;
                            // Cancelling the receiver-type dialog returns false before any of the
                            // steps below run.
                            if (!FormSelectRcvType.ShowDlg(null, true, out send_to_ngau))
                            {
                                return false;
                            }
                            if (send_to_ngau)
                            {
                                send_not_main = false;
                                // The main recipient route goes through SendMain and clears
                                // send_not_main, so the register cleanup and AfterSendQry below
                                // are skipped.
                                send_err = SendMain(dt, subSys);
                            }
                            else
                            {
                                send_err = SendGov(subSys, dt);
                            }
                        }
                        else
                        {
                            // When reports are not sent to the main organisation, the government
                            // route is used without asking.
                            send_err = SendGov(subSys, dt);
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception is logged and leaves send_err false. On the non-main route
                        // this leads to the register rows being deleted below.
                        Logger.LogException("DocManager.CheckNaklInDPA", e);
                    }

                    // After a failed non-main send, every merged row is removed from the signing
                    // register.
                    if (!send_err & send_not_main)
                    {
                        foreach (DOCSIGNRow dr in dt)
                        {
                            ObjHelper.GetReps.DeleteFromDocSigningReestr(dr.CODE);
                        }
                    }

                    // или таб1 отправлен в ГНАУ, или Отправка документа в ДПА.
                    if (send_err)
                    {
                        // After any successful send, the card's tab1 state is set to
                        // KvtStates.NakRequest.
                        ObjHelper.GetNakl.UpdateTab1ZAGSTT(cardCode, (int)KvtStates.NakRequest);
                    }

                    // Queries are recorded when the send succeeded or the non-main route was used.
                    // The first case in the check below happens only on a successful non-main
                    // send, which then gets its AfterSendQry call.
                    if (send_err | send_not_main)
                    {
                        long FormCode = ObjHelper.GetGovQry.GetCurrentFormCodeForType((short)ZNaklTypes.Income, Client.Globals.IsCurrFirmJur);
                        for (int i = 0; i < retInfo.Count; i++)
                        {
                            // Items with a non-positive card code get no InsertQry, but they can
                            // still reach AfterSendQry.
                            if (retInfo[i].CardCode > 0)
                            {
                                ObjHelper.GetGovQry.InsertQry((int)Client.Globals.CurrentFirm, ZFormPart.Third, DateTime.Now, DateTime.Now, null, null, retInfo[i].CardCode, null, FormCode);
                            }

                            if (send_not_main && send_err)
                            {
                                ObjHelper.GetGovQry.AfterSendQry(Client.Globals.CurrentFirm, retInfo[i].CardCode, FormCode, retInfo[i].FileName);
                            }
                        }
                    }
                }

                // Returns true whenever requests were built, whatever the outcome of the send.
                return true;
            }

            // No requests were built: an information box is shown and false is returned.
            MsgBox.Show(Properties.Resources.SendReqNaklErr, MessageBoxButtons.OK, MessageBoxIcon.Information);

            return false;
        }

        /// <summary>
        /// Запит на накладну.
        /// </summary>
        /// <param name="CardCode">Если CardCode = 0, то накладные сроятся по всем накладным.</param>
        /// <param name="DateFrom"></param>
        /// <param name="DateTo"></param>
        public static bool CheckNaklInDPA(long CardCode, DateTime DateFrom, DateTime DateTo)
        {
            long docJ1300101Code = 0;
            string fileName = string.Empty;
            byte[] requestBuffList;

            (requestBuffList, fileName, docJ1300101Code) = RepManagerObject.GetRequestNaklRegInDPAByPeriod(DateFrom, DateTo, Client.Globals.CurrentFirm, 
                Client.Globals.IsCurrFirmJur, Client.Globals.InteropMode == PrgInteropMode.Commandline, ref fileName, ref docJ1300101Code);

            // All three values come back from the builder as a tuple. The request is used only
            // when it has a non-empty buffer and a non-empty file name.
            if (requestBuffList != null && requestBuffList.Length > 0 && !string.IsNullOrEmpty(fileName))
            {
                // The request becomes a register row, and the first row stands for the whole
                // request.
                DOCSIGNDataTable docSignDataTable = RepManagerObject.SetDocumentToSigningReestr(docJ1300101Code, requestBuffList, fileName);
                DOCSIGNRow doc_sign_row = null;
                if (docSignDataTable.Count > 0)
                {
                    doc_sign_row = docSignDataTable[0];
                }

                if (doc_sign_row != null)
                {
                    // This period request always goes through SendGov, without the main-recipient
                    // choice.
                    if (!SendGov(SubSystems.ZvitReportGUI, docSignDataTable))
                    {
                        // On a failed send, the register row is deleted.
                        ObjHelper.GetReps.DeleteFromDocSigningReestr(doc_sign_row.CODE);
                    }
                    else
                    {
                        StringBuilder Session = new StringBuilder(fileName);
                        // On success, the file name is rewritten by ReplaceRequestAnswerCharcode
                        // with the Request marker and stored with the card. After that, the
                        // per-card registration data is cleared.
                        Session = ObjHelper.GetGovQry.ReplaceRequestAnswerCharcode(Session, (long)ZRequestAnswer.Request, 0);
                        ObjHelper.GetGovQry.SaveFJ1400101ByPeriod(Client.Globals.CurrentFirm, CardCode, Session.ToString());
                        Session.Length = 0;
                        Session = null;
                        ObjHelper.GetGovQry.ClearFJ1400101_REGByCardCode(CardCode);
                    }
                }

                // Returns true when a request was built, even if sending failed.
                return true;
            }

            MsgBox.Show(Properties.Resources.SendReqNaklErr, MessageBoxButtons.OK, MessageBoxIcon.Information);

            return false;
        }


        /// <summary>
        /// Запит на накладну по багатьом документом
        /// </summary>
        /// <param name="cardCodes"></param>
        /// <param name="queryDocuments">показувати "Накладні" тільки по документах</param>
        /// <returns></returns>
        public static bool CheckNaklInDPA(List<long> cardCodes, bool queryDocuments, SubSystems subSys)
        {
            bool isOk = true;

            // Splits the card list into index ranges of at most MaxQueryCodesCount codes each.
            // With 250 codes and a limit of 100, the ranges are 0–99, 100–199 and 200–249.
            int[,] qArr = GetIndexRangeArray(cardCodes.Count, MaxQueryCodesCount);

            int lth = qArr.GetLength(0);
            // A single range is sent directly, without the shared transactions. This path is also
            // taken when the list is no longer than the limit.
            if (lth == 1)
            {
                isOk = CheckNaklInDPA_portion(cardCodes, queryDocuments, subSys);
            }
            else
            {
                // When there are several ranges, one crypto transaction and one mail-recipient
                // transaction are shared by every portion. Both are ended in finally. An empty
                // list gives zero ranges, which also leads here, sends nothing and returns true.
                DocSigner.BeginCryptoTrans(false);
                BeginMailRecipientTrans();

                try
                {
                    {
                        for (int i = 0; i < lth; i++)
                        {
                            // The range ends are inclusive, so a range from 100 to 199 copies 100
                            // codes.
                            int bound = qArr[i, 1] - qArr[i, 0] + 1;
                            long[] cardCodesArr = new long[bound];
                            cardCodes.CopyTo(qArr[i, 0], cardCodesArr, 0, bound);
                            List<long> cardCodesLst = new List<long>(cardCodesArr);

                            // Every portion except the last hides its success box, so the result
                            // is shown only once, at the end.
                            bool forcedHideMsgBoxResultOk = (i < (lth - 1)); // нет смысла показывать результат отправки, так как только что нажимали Запрос выбраных
                            isOk = CheckNaklInDPA_portion(cardCodesLst, queryDocuments, subSys, forcedHideMsgBoxResultOk);

                            // The first failing portion stops the loop, and its false result is
                            // returned.
                            if (!isOk)
                            {
                                break;
                            }
                        }
                    }
                    return isOk;
                }
                catch (Exception e)
                {
                    // An exception from any portion is logged and turns the result into false.
                    // Both transactions are still ended.
                    Logger.LogException("DocManager.CheckNaklInDPA", e);
                    isOk = false;
                    return isOk;
                }
                finally
                {
                    EndMailRecipientTrans();
                    DocSigner.EndCryptoTrans();
                }
            }

            return isOk;
        }

        /// <summary>
        /// Returns a two-column array with the inclusive start and end index of each range. For 7
        /// items in ranges of 3, the result is [0,2], [3,5], [6,6].
        /// </summary>
        private static int[,] GetIndexRangeArray(int idxCount, int rangeLenght)
        {
            // A zero or negative count gives an empty array, so callers see zero ranges.
            if (idxCount <= 0)
            {
                return new int[0, 0];
            }

            // A range length that is zero or less, or larger than the count, is treated as one
            // range covering all items.
            if (rangeLenght > idxCount || rangeLenght <= 0)
            {
                rangeLenght = idxCount;
            }

            // The number of full ranges and the leftover count decide the row count. With 7 and 3
            // that is 2 full ranges plus 1 leftover, so 3 rows.
            int idxRangeCount = idxCount / rangeLenght;
            int modIdxRange = idxCount % rangeLenght; // остаток

            int lth = idxRangeCount;
            if (modIdxRange > 0)
            {
                lth++; // + остаток
            }

            int[,] idxRangeArr = new int[lth, 2];

            for (int rangeIdx = 0; rangeIdx < idxRangeCount; rangeIdx++)
            {
                idxRangeArr[rangeIdx, 0] = rangeIdx * rangeLenght;    // начало диапазона, включительно
                idxRangeArr[rangeIdx, 1] = ((rangeIdx + 1) * rangeLenght) - 1; // конец диапазона
            }

            // остаток
            if (modIdxRange > 0)
            {
                // The leftover range starts right after the last full range and holds exactly the
                // leftover count. With 7 and 3 it is [6,6].
                idxRangeArr[idxRangeCount, 0] = idxRangeCount * rangeLenght;  // начало диапазона
                idxRangeArr[idxRangeCount, 1] = idxRangeArr[idxRangeCount, 0] + modIdxRange - 1; // конец диапазона
            }

            return idxRangeArr;
        }

        private static bool CheckNaklInDPA_portion(List<long> cardCodes, bool queryDocuments, SubSystems subSys, bool forcedHideMsgBoxResultOk = false)
        {
            long docJ1300101Code = 0;
            string fileName = string.Empty;
            byte[] requestBuffList;

            // A wait indicator is shown while the request is built and is hidden in finally, even
            // when the builder throws.
            object wait = Client.Globals.MainWindow.ShowWait(ZvitShared.Resource.MailResource.WaitMakeMsgBlock);
            try
            {
                (requestBuffList, fileName, docJ1300101Code) = 
                    RepManagerObject.GetRequestNaklRegInDPAByDoc(cardCodes, Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, Client.Globals.UserID, Client.Globals.InteropMode == PrgInteropMode.Commandline, queryDocuments, ref fileName, ref docJ1300101Code);
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(wait);
            }


            // The built request is sent through the shared signing-register path.
            // forcedHideMsgBoxResultOk is passed through so batched calls can hide intermediate
            // result boxes.
            return SendCheckInDPA(requestBuffList, docJ1300101Code, fileName, subSys, forcedHideMsgBoxResultOk);
        }


        /// <summary>
        /// Запит в ДПС по відмінностям
        /// </summary>
        /// <param name="cardCodes">документи для запиту</param>
        /// <param name="queryDocuments">показувати "Накладні" тільки по документах</param>
        /// <returns></returns>
        public static bool CheckRiskAnswInDPA(List<long> cardCodes, bool queryDocuments, SubSystems subSys)
        {
            long docJ1300101Code = 0;
            string fileName = string.Empty;
            byte[] requestBuffList;

            (requestBuffList, fileName, docJ1300101Code) = 
                RepManagerObject.GetRequestNaklRegInDPAByRiskAnsw(cardCodes, Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, Client.Globals.UserID, Client.Globals.InteropMode == PrgInteropMode.Commandline, queryDocuments, ref fileName, ref docJ1300101Code);

            // Builds a risk-answer request for the cards and sends it through the shared path. A
            // confirmation box appears only after a successful send.
            var isOk = SendCheckInDPA(requestBuffList, docJ1300101Code, fileName, subSys);

            if (isOk)
            {
                MsgBox.Show(ZvitInterface.Doc.DocEditAction.QryGnauRiskAnswerLinkedDocSent, MessageBoxIcon.Information);
            }

            return isOk;
        }

        /// <summary>
        /// Запит в ДПС по перерахованих карт-чеках
        /// </summary>
        /// <param name="cardCodes">документи для запиту</param>
        /// <param name="queryDocuments">показувати "Накладні" тільки по документах</param>
        /// <returns></returns>
        public static bool CheckRegSuspKvtInDPA(List<long> cardCodes, bool queryDocuments, SubSystems subSys)
        {
            long docJ1300101Code = 0;
            string fileName = string.Empty;
            byte[] requestBuffList;

            (requestBuffList, fileName, docJ1300101Code) = 
                RepManagerObject.GetRequestNaklRegInDPABySuspKvt(cardCodes, Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, Client.Globals.UserID, Client.Globals.InteropMode == PrgInteropMode.Commandline, queryDocuments, ref fileName, ref docJ1300101Code);

            // Same flow as the risk-answer request, but the request is built from the listed
            // suspended receipts.
            var isOk = SendCheckInDPA(requestBuffList, docJ1300101Code, fileName, subSys);

            if (isOk)
            {
                MsgBox.Show(ZvitInterface.Doc.DocEditAction.QryGnauRiskAnswerLinkedDocSent, MessageBoxIcon.Information);
            }

            return isOk;
        }

        /// <summary>
        /// Registers one built request, sends it to the main or government recipient, and records
        /// it. Returns true only when the send succeeded. An empty buffer or a missing file name
        /// skips everything and shows a message that repeated requests are limited because matching
        /// requests already exist.
        /// </summary>
        private static bool SendCheckInDPA(byte[] requestBuffList, long docJ1300101Code, string fileName, SubSystems subSys, bool forcedHideMsgBoxResultOk = false)
        {
            bool result = false;

            if (requestBuffList != null && requestBuffList.Length > 0 && !string.IsNullOrEmpty(fileName))
            {
                DOCSIGNDataTable docSignDataTable = RepManagerObject.SetDocumentToSigningReestr(docJ1300101Code, requestBuffList, fileName);
                DOCSIGNRow docSignRow = null;
                if (docSignDataTable.Count > 0)
                {
                    docSignRow = docSignDataTable[0];
                }

                if (docSignRow != null)
                {
                    bool send_not_main = true;

                    // The recipient choice is offered only when reports go to the main
                    // organisation. Otherwise the government route is used directly.
                    if (Client.Globals.SendRepsToMain)
                    {
                        // Cancelling the dialog returns false and leaves the register row in
                        // place.
                        if (!FormSelectRcvType.ShowDlg(null, true, out bool isMainRecipient))
                        {
                            return false;
                        }

                        if (isMainRecipient)
                        {
                            send_not_main = false;
                            // "Отправить в ДПА" 
                            result = SendMain(docSignDataTable, subSys);
                        }
                        else
                        {
                            // "Отправить в ГНАУ по процедуре обмена" 
                            result = SendGov(subSys, docSignDataTable, forcedHideMsgBoxResultOk: forcedHideMsgBoxResultOk);
                        }
                    }
                    else
                    {
                        // "Отправить в ГНАУ по процедуре обмена" 
                        result = SendGov(subSys, docSignDataTable, forcedHideMsgBoxResultOk: forcedHideMsgBoxResultOk);
                    }

                    // A failed non-main send removes the register row. A failed main send keeps
                    // it.
                    if (!result && send_not_main)
                    {
                        ObjHelper.GetReps.DeleteFromDocSigningReestr(docSignRow.CODE);
                    }

                    // Queries are recorded when the send succeeded or the non-main route was used.
                    // A request card code of 0 or less skips InsertQry.
                    if (result | send_not_main)
                    {
                        long FormCode = ObjHelper.GetGovQry.GetCurrentFormCodeForType((short)ZNaklTypes.Income, Client.Globals.IsCurrFirmJur);
                        if (docJ1300101Code > 0)
                        {
                            ObjHelper.GetGovQry.InsertQry((int)Client.Globals.CurrentFirm, ZFormPart.Third, DateTime.Now, DateTime.Now, null, null, docJ1300101Code, null, FormCode);
                        }

                        // AfterSendQry runs only after a successful send on the government route,
                        // using the request's card code and file name.
                        if (send_not_main && result)
                        {
                            ObjHelper.GetGovQry.AfterSendQry(Client.Globals.CurrentFirm, docJ1300101Code, FormCode, fileName);
                        }
                    }
                }
            }
            else
            {
                // сообщение, что уже существуют запросы
                MsgBox.Show("У зв’язку з тим, що за вказаними Вами даними вже існують запити, кількість повторних запитів обмежено", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return result;
        }

        /// <summary>
        /// Метод перевірки даних по підтвердженню НДС
        /// </summary>
        /// <param name="accountNDSList"></param>
        /// <param name="lstAll"></param>
        /// <param name="hideMsg"></param>
        /// <returns></returns>
        public static List<AccountNDSItem> CheckAccountByNDSAccessoryCommon(AccountNDSItemList accountNDSList, ref List<AccountNDSItem> lstAll, bool hideMsg = false, bool useDynamicBalancing = false, bool canSendQLS = true)
        {
            // Registration checks run only when the list reports NeedRequest. Otherwise the input
            // accounts are returned unchanged.
            if (accountNDSList.NeedRequest)//Запускаем запросы
            {
                bool hide_msg = hideMsg;
                //Просим разрешения на запуск запросов
                if (!hide_msg)
                {
                    // Unless hideMsg is set, the user is asked first, and answering Yes sets the
                    // local flag that allows the checks. Answering No returns the input accounts.
                    if (MsgBox.Show(Properties.Resources.CheckAccountsNDSQuest, Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.Yes)
                    {
                        hide_msg = true;
                    }
                }
                if (hide_msg)
                {
                    // Dynamic balancing removes the configured limit by using int.MaxValue. A
                    // configured count of zero or less skips the checks and returns the input
                    // accounts.
                    int reqcount = useDynamicBalancing ? int.MaxValue : ObjHelper.GetGlobalConfig.GetContragentRequestCount();
                    if (reqcount > 0)
                    {
                        // The per-user row limit sets the batch size. A value of -2 shows an
                        // access error for the VAT payer register, and any other value of zero or
                        // less returns the input accounts without checks.
                        int regSendMaxRows = ObjHelper.GetReps.GetRegsMaxRowsReq(Client.Globals.UserID);
                        if (regSendMaxRows > 0)
                        {
                            List<AccountNDSItem> NewList = new List<AccountNDSItem>();
                            // Accounts are sent in slices of regSendMaxRows starting at index i.
                            // With 250 accounts and a limit of 100, the slices start at 0, 100 and
                            // 200. The results of all slices are appended in order.
                            for (int i = 0; i < accountNDSList.AccountList.Count; i += regSendMaxRows)
                            {
                                RegisterContragent rc = new RegisterContragent(new AccountNDSItemList(accountNDSList, i, regSendMaxRows), regSendMaxRows);
                                // The registration routine gets NeedDoAppEvents enabled only when
                                // the method was not asked to hide messages.
                                rc.NeedDoAppEvents = !hideMsg;
                                NewList.AddRange(rc.Registers(ref lstAll));

                            }
                            return NewList;
                        }
                        else if (regSendMaxRows < 0 && Math.Abs(regSendMaxRows) == 2)
                        {
                            // This error is shown for a row limit of exactly -2. The accounts are
                            // then returned unchecked.
                            MsgBox.Show("Помилка отримання доступу до реєстру платників ПДВ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return accountNDSList.AccountList;
                        }
                    }
                    return accountNDSList.AccountList;
                }
                else//В запросе отказано
                {
                    return accountNDSList.AccountList;
                }
            }
            else//Не было необходимости в запросе
            {
                return accountNDSList.AccountList;
            }
        }

        public static List<AccountNDSItem> CheckAccountsByNDSAccessory(long cardCode, out List<AccountNDSItem> lstAll)
        {
            // lstAll starts empty and is filled by reference, first by the account loader and then
            // by the check routine.
            lstAll = new List<AccountNDSItem>();
            try
            {
                try
                {
                    // Loads the card's accounts for the current firm and runs the common check
                    // with the question shown, without dynamic balancing.
                    return CheckAccountByNDSAccessoryCommon(RepManagerObject.GetAccountsByNDSAccessory(cardCode, Client.Globals.CurrentFirm, ref lstAll),
                        ref lstAll, false, false);
                }
                catch (System.Exception ex)
                {
                    // Rethrowing the innermost exception lets the handler below match a
                    // DocOperationException even when it arrives wrapped in other exceptions.
                    throw ex.GetBaseException();
                }
            }
            catch (ZvitInterface.DocOperationException exOperError)
            {
                // Each of the four known operation error codes gets its own error box. Any other
                // code falls through silently, and any exception that is not a
                // DocOperationException propagates to the caller.
                switch (exOperError.OperErrorCode)
                {
                    case (int)ZvitInterface.DocOperationException.ExceptionOperationErr.CheckAccountNDSHT_AVIP:
                        MessageBox.Show(Properties.Resources.CheckAccountsNDSError1, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)ZvitInterface.DocOperationException.ExceptionOperationErr.CheckAccountNDSHT_NotAssetOst:
                        MessageBox.Show(Properties.Resources.CheckAccountsNDSError2, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)ZvitInterface.DocOperationException.ExceptionOperationErr.CheckAccountNDSHT_WorkShopNull:
                        MessageBox.Show(Properties.Resources.CheckAccountsNDSError3, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)ZvitInterface.DocOperationException.ExceptionOperationErr.CheckAccountNDSHT_DocNotFinancial:
                        MessageBox.Show(Properties.Resources.CheckAccountsNDSError4, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }

            // Null is returned only after a DocOperationException was handled, so callers can tell
            // a failed check from an empty result.
            return null;
        }

        public static void ImportKvt(bool forCertReq)
        {
            string impKvtDir = string.Empty;
            // The last import folder is read from the DocManager user settings. It is used only if
            // that folder still exists; otherwise the personal documents folder is offered.
            Dictionary<string, string> config = UserConfig.GetConfig(typeof(DocManager).Name);
            if (config.ContainsKey(SETK_IMPORTKVTDIR) && System.IO.Directory.Exists(config[SETK_IMPORTKVTDIR]))
            {
                impKvtDir = config[SETK_IMPORTKVTDIR];
            }
            else
            {
                impKvtDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            try
            {
                using (FolderBrowserDialog fld_dlg = new FolderBrowserDialog())
                {
                // The dialog starts at the remembered or default folder.
                if (!string.IsNullOrEmpty(impKvtDir))
                {
                    fld_dlg.SelectedPath = impKvtDir;
                }
                if (fld_dlg.ShowDialog() == DialogResult.OK)
                {
                    impKvtDir = fld_dlg.SelectedPath;
                    // The chosen folder is stored under SETK_IMPORTKVTDIR, adding the key or
                    // replacing its value, and saved before the import begins.
                    if (!config.ContainsKey(SETK_IMPORTKVTDIR))
                    {
                        config.Add(SETK_IMPORTKVTDIR, impKvtDir);
                    }
                    else
                    {
                        config[SETK_IMPORTKVTDIR] = impKvtDir;
                    }
                    UserConfig.SaveConfig(typeof(DocManager).Name, config);
                }
                else
                {
                    // Cancelling the folder dialog ends the import without reading any files.
                    return;
                }
                }

                // Receipts are read from the chosen folder with no certificate table and no key
                // info. forCertReq is passed through.
                Receive(impKvtDir, (ZvitData.CertDS.CERTIFDataTable)null, (DocSigner.CertSKeyInfo)null, forCertReq);
            }
            catch (System.UnauthorizedAccessException)
            {
                // Missing access rights to the folder are shown as an error box instead of
                // propagating.
                MsgBox.Show(ZvitInterface.GalsaRix.FileAccessDenied, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Обработка Персональных данных
        /// </summary>
        public static void ProcessPersData()
        {
            try
            {
                // Any exception from personal-data processing is turned into a message box and
                // never reaches the caller.
                PersonalData.ProcPersData pd = new PersonalData.ProcPersData();
                pd.ProcessPersData();
            }
            catch (Exception e)
            {
                // The exception message "BUF_UNI_CRYPT" gets a warning that the file is already
                // encrypted and another file should be chosen. Every other message is shown as an
                // error.
                if (e.Message == "BUF_UNI_CRYPT")
                {
                    ZvitClientInterface.MsgBox.Show("Цей файл вже зашифровано. Будь ласка оберіть інший файл.", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    ZvitClientInterface.MsgBox.Show(e.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public static void Receive(string impKvtDir)
        {
            // Receives from the folder without a certificate table or key info and not as a
            // certificate request, the same as a plain receipt import.
            Receive(impKvtDir, (ZvitData.CertDS.CERTIFDataTable)null, (DocSigner.CertSKeyInfo)null, false);
        }
        
    }
}
