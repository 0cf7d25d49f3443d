/*
 * Prepares and sends documents for signing, decrypts incoming crypto packets, opens documents for
 * viewing, rewrites status fields from parent flags, and decides from license data whether a form
 * runs in demo mode. The demo checks gate sending: SignAndSendNNRequest asks the form-code
 * overload of IsSubSysDemoMode for each card and skips cards that come back as demo. Signing and
 * decryption both run between DocSigner.BeginCryptoTrans and EndCryptoTrans, with the closing call
 * in a finally block. Shared static state includes the cached demo-mode result, cleared by
 * ResetSubSysDemoMode, and the recipient flag and id that BeginMailRecipientTrans and
 * EndMailRecipientTrans set and reset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MELVILIA.Document;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Mail;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.UniCrypt;
using UniCrypt = ZvitInterface.UniCrypt;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitShared.Resource;

namespace EvreTix.Doc
{
    /// <summary>
    ///     Достпу и сохранению отчетов
    /// </summary>
    public static partial class DocManager
    {
        private static int MaxQueryCodesCount = 1000;
        /// <summary>
        /// The position of each group matters: SetParentFlags marks the group whose index is one
        /// less than the computed status number and clears all other groups.
        /// </summary>
        private static string[][] STATUS_FIELDS = new string[][] {
            new string[] {"FIRSTS", "HZ", "N1S"}, 
            new string[] {"HZN", "N2S"}, 
            new string[] {"HZU", "HU", "HNU", "HNDU", "N3S", "NFIRSTS"} };

        #region Синхронизация открытых документов   

        /// <summary>
        ///     Подписание и отправка накладных
        /// </summary>
        /// <param name="cardCodes"></param>
        /// <param name="subSys"></param>
        /// <param name="isBackground"></param>
        /// <param name="addrBookId"></param>
        /// <param name="transId"></param>
        /// <returns></returns>
        /// <remarks>
        ///     isBackground и ShowOnlyException = WarnMessage
        /// </remarks>
        public static bool SignAndSendNNRequest(List<Int64> cardCodes, SubSystems subSys, bool isBackground = false, Int64? addrBookId = null, Guid? transId = null)
        {
            // result stays false unless a send call runs and returns true, and it is returned as
            // is after the crypto bracket closes.
            bool result = false;
            // Collects one signing-registry row per card that passes the checks; only these rows
            // are sent and, if sending throws, removed from the registry.
            RepDS.DOCSIGNDataTable itemsToSign = new RepDS.DOCSIGNDataTable();
            // Only guards the license warning so it appears once per call, however many cards are
            // skipped.
            bool IsDemoMode = false;

            ZvitInterface.IReps Reps = ObjHelper.GetReps;
            // Stays true only while every card so far was skipped by the demo check; the final
            // message uses it to tell a fully skipped set from one where nothing could be
            // prepared.
            bool isRequest = true;
            foreach (long cardCode in cardCodes)
            {
                long FormCode = RepManagerObject.GetFormCodeByCardCode(cardCode);
                long IDFormPart = RepManagerObject.GetFormPart(FormCode);
                // In demo mode a card still goes through when its current and chain statuses are
                // exactly 12 and 4; any other pair skips it.
                if (DocManager.IsSubSysDemoMode(Client.Globals.CurrentFirm, FormCode))
                {
                    int CurrStatus;
                    int ChainStatus;
                    Reps.GetDocStatuses(cardCode, out CurrStatus, out ChainStatus);
                    if (CurrStatus != 12 || ChainStatus != 4)
                    {
                        // The warning is shown on the first skipped card only, and never in
                        // background runs; later skipped cards go straight to continue.
                        if (!IsDemoMode)
                        {
                            if (!isBackground)
                                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            IsDemoMode = true;
                        }
                        continue;
                    }
                }
                isRequest = false;
                string FName = string.Empty;
                // An existing signing-registry row for the card is reused; only when none exists
                // is the document exported and registered.
                RepDS.DOCSIGNDataTable EText = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData(cardCode, null);
                if (EText == null || EText.Rows.Count == 0)
                {
                    // Only the first exported item is used. A null or empty export ends the whole
                    // call with false at once, before any send, so cards already queued in
                    // itemsToSign are not sent.
                    List<ZDocExpItem> ExpDocs = DocOperations.ExportToXml(cardCode);
                    if (ExpDocs == null || ExpDocs.Count == 0 || ExpDocs[0] == null)
                    {
                        return false;
                    }
                    byte[] File = ExpDocs[0].FileBody;
                    FName = ExpDocs[0].FileName;
                    // An empty body or a missing file name leaves this card out without a message,
                    // and the loop goes on with the next card.
                    if (File != null && File.Length > 0 && !string.IsNullOrEmpty(FName))
                    {
                        // Registering the exported file returns the new registry row, which is
                        // queued only if at least one row came back.
                        EText = ZvitInterface.ObjHelper.GetReps.SetDocumentToSigningReestr(cardCode, File, FName, 0);
                        if (EText != null && EText.Rows.Count > 0)
                        {
                            itemsToSign.ImportRow(EText[0]);
                        }
                    }
                }
                else
                {
                    itemsToSign.ImportRow(EText[0]);
                }
            }
            // Nothing is signed or sent unless at least one card was queued.
            if (itemsToSign.Count > 0)
            {
                // Cleared only on the collect-XML path, which skips the after-send processing
                // below.
                bool isNeedBlockUpdateStatus = true;
                try
                {
                    // Opens the crypto bracket; the finally block closes it on every exit,
                    // including the early return when the user cancels the receive-type dialog.
                    DocSigner.BeginCryptoTrans();
                    try
                    {
                        // With SendRepsToMain set, an interactive call asks how to send;
                        // background calls skip the dialog, bCollectXML stays false and they go
                        // through SendGov.
                        if (ZvitClientInterface.Client.Globals.SendRepsToMain)
                        {
                            bool bCollectXML = false;
                            if (!isBackground && !FormSelectRcvType.ShowDlg(null, out bCollectXML))
                            {
                                return false;
                            }
                            if (bCollectXML)
                            {
                                isNeedBlockUpdateStatus = false;
                                result = SendMain(itemsToSign, subSys);
                            }
                            else
                            {
                                result = SendGov(subSys, itemsToSign, isBackground, addrBookId, false, transId);
                            }
                        }
                        else
                        {
                            result = SendGov(subSys, itemsToSign, isBackground, addrBookId, false, transId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // If sending throws, every queued registry row is deleted, so the next
                        // attempt starts from a fresh export, and a new exception with the same
                        // message and inner exception is thrown.
                        foreach (RepDS.DOCSIGNRow item in itemsToSign)
                        {
                            ZvitInterface.ObjHelper.GetReps.DeleteFromDocSigningReestr(item.CODE);
                        }
                        throw new Exception(ex.Message, ex.InnerException);
                    }
                    // Non-short-circuit & on two bools: the after-send steps run only after a
                    // successful send that did not take the collect-XML path.
                    if ((result & isNeedBlockUpdateStatus))
                    {
                        foreach (RepDS.DOCSIGNRow item in itemsToSign)
                        {
                            // Rows without a card code, or whose card has no form property row,
                            // are skipped.
                            if (!item.IsCARDCODENull())
                            {
                                TmplDS.FormPropertyDataTable FormPropertyDT = ZvitInterface.ObjHelper.GetReps.GetFormPropertyByCardCode(item.CARDCODE);
                                if (FormPropertyDT.Rows.Count > 0)
                                {
                                    ZvitInterface.ObjHelper.GetGovQry.AfterSendQry(Client.Globals.CurrentFirm, item.CARDCODE, FormPropertyDT[0].FORM, item.FILENAME);
                                    // загружаем в КВИП код заявки и дату приема
                                    ZvitInterface.IGovQry gq = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IGovQry>();
                                    // Only in Kvip interop mode and only for forms of the Kvt
                                    // request type.
                                    if ((Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Kvip)
                                        && ZvitInterface.NaklFunction.isRequestGovQry(ZvitInterface.GovQryType.Kvt, FormPropertyDT[0].FORM))
                                    {
                                        gq.FillFOR1CFJ1310101(item.CARDCODE);
                                    }
                                }
                            }
                        }
                    }
                }

                finally
                {
                    DocSigner.EndCryptoTrans();
                }
            }
            else
            {
                // Reached when no card was queued. The message appears only in an interactive call
                // where at least one card got past the demo check; a fully skipped set already got
                // the license warning.
                if (!isRequest && !isBackground)
                {
                    MsgBox.Show(Properties.Resources.SendReqNaklErr, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            return result;
        }
        
        /// <summary>
        ///     Расшифровка пакета
        /// </summary>
        /// <param name="bufType"></param>
        /// <param name="inBytes"></param>
        /// <param name="outBytes"></param>
        /// <param name="isCertCryptBlock"></param>
        /// <param name="canceledByUser"></param>
        /// <param name="specialMsg"></param>
        /// <returns></returns>
        public static bool GetOpenCryptBuf(UniCrypt.VALRERELBuffType bufType, byte[] inBytes, out byte[] outBytes, bool isCertCryptBlock, out bool canceledByUser, out string specialMsg)
        {
            // Filled by UCL_Cert_GetStructB for each stamp certificate checked and reused across
            // the loop, so it holds the last parsed certificate.
            UACertInfo item = null;
            // Receives the decrypted bytes; if decryption leaves it null the call returns false.
            byte[] out_cert = null;
            bool result = false;
            canceledByUser = false;
            specialMsg = string.Empty;
            outBytes = null;
            // Every exit below, early returns included, closes the crypto bracket in the finally
            // block.
            DocSigner.BeginCryptoTrans();
            try
            {
                // если у нас сертификат отправителя
                byte[] cer = null;
                // For a block carrying the sender's certificate, GetCryptCert splits it off into
                // cer and leaves the rest in inBytes; the buffer type is then detected again for
                // the remaining bytes. BufMailCert input never takes this path.
                if ((bufType != UniCrypt.VALRERELBuffType.BufMailCert) && isCertCryptBlock)
                {
                    if ((UniCrypt.UniCryptWrapper.GetCryptCert(ref inBytes, ref cer) != 0)
                        || (cer == null))
                        return false;
                    bufType = UniCrypt.UniCryptWrapper.Buffer_GetType(inBytes);
                }

                CertDS.CERTIFRow certRow = null;
                ICert icert = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ICert>();
                List<UACertInfo> certin;
                List<byte[]> recipients;
                List<UACertInfo> certout;
                int r;
                byte[] PublicKey = null;

                // Signed wrappers are stripped first so GetCryptInfo sees the encrypted payload,
                // and the buffer type is detected again for the inner bytes.
                if (bufType == UniCrypt.VALRERELBuffType.BufEnvelope ||
                    bufType == UniCrypt.VALRERELBuffType.BufSMIME ||
                    bufType == UniCrypt.VALRERELBuffType.BufXmlSign)
                {
                    byte[] out_data = null;
                    string oid = string.Empty;
                    // удаление цифровой подписи из конверта 
                    r = UnwrapUtils.SkipSign(inBytes, ref out_data, ref oid, ref PublicKey);
                    if (r != 0)
                        return false;
                    inBytes = out_data;
                    bufType = UniCrypt.UniCryptWrapper.Buffer_GetType(inBytes);
                }
                // Lists the recipient certificates of the encrypted payload; a nonzero code skips
                // everything below and the call returns false with no message.
                r = UniCrypt.UniCryptWrapper.GetCryptInfo(inBytes, out certout);
                DocSigner.CertSKeyInfo ckey = null;
                if (r == 0)
                {
                    // берем из бд наши сертификаты со штампом
                    CertDS.CERTIFDataTable certifDT = new CertDS.CERTIFDataTable();
                    DocSignState state = DocSignState.DEFAULT;
                    // certin gets the recipient certificates the certificate service recognises;
                    // only those whose trimmed EDRPOU equals the current firm's are looked up as
                    // stamp certificates and merged into certifDT.
                    icert.GetCertByCryptInfo(certout, out recipients, out certin);
                    if (r == 0)
                    {
                        bool firmEdrpouCertNotFound = true;
                        foreach (var itCrt in certin)
                        {
                            if (itCrt.EDRPOU.Trim() == Client.Globals.CurrentFirmEDRPOU)
                            {
                                firmEdrpouCertNotFound = false;
                                CertDS.CERTIFDataTable dt = icert.GetCertBySerial(itCrt.Serial, CertAppointment.Stamp);
                                certifDT.Merge(dt);
                            }
                        }
                        // Example: certin holds two certificates, both of other firms, so
                        // specialMsg is set and false returned without a dialog. An empty certin
                        // falls through to the no-stamp-keys error instead.
                        if (certin.Count > 0 && firmEdrpouCertNotFound)
                        {
                            specialMsg = MailResource.WrongCertEDRPOU;
                            return false;
                        }
                    }
                    if (certifDT == null || certifDT.Count == 0)
                    {
                        MsgBox.Show(MailResource.ErrNoStampKeys, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    CertDS.CERTIFDataTable certRows = new CertDS.CERTIFDataTable();
                    // Missing certificate bodies are loaded by row code. Each stamp certificate
                    // whose parsed serial matches a recipient is copied into certRows, and its
                    // type sets the sign state; a type outside the listed values gives DEFAULT.
                    foreach (CertDS.CERTIFRow itemCrt in certifDT)
                    {
                        if (itemCrt.IsCERTDATANull())
                        {
                            itemCrt.CERTDATA = icert.GetCertData(itemCrt.CODE);
                        }
                        if (!itemCrt.IsCERTDATANull() && (UniCrypt.UniCryptWrapper.UCL_Cert_GetStructB(itemCrt.CERTDATA, ref item) == 0))
                        {
                            foreach (UACertInfo certItem in certin)
                            {
                                if (item.SerialVALREREL == certItem.SerialVALREREL)
                                {
                                    certRows.ImportRow(itemCrt);
                                    switch (item.Type)
                                    {
                                        case ((int)ZvitInterface.CertType.Unknown):
                                        case ((int)ZvitInterface.CertType.Person):
                                        case ((int)ZvitInterface.CertType.Organ_Person):
                                        case ((int)ZvitInterface.CertType.Organ):
                                        case ((int)ZvitInterface.CertType.Station):
                                        case ((int)ZvitInterface.CertType.Link):
                                            state = (DocSignState)item.Type;
                                            break;
                                        default:
                                            state = DocSignState.DEFAULT;
                                            break;
                                    }
                                    // The first matching certificate with a key found by
                                    // GetCertKeyInfoBySerial is used. break leaves only the inner
                                    // loop, so later matching rows are still imported and state
                                    // ends as the type of the last match.
                                    if (ckey == null)
                                    {
                                        ckey = DocSigner.GetCertKeyInfoBySerial(certItem.Serial);
                                        if (ckey != null) break;
                                    }
                                }
                            }
                        }
                    }
                    if (certRows == null || certRows.Count == 0)
                        return false;
                    // With no key found automatically, the user picks a certificate from the
                    // matching rows; cancelling sets canceledByUser and returns false.
                    if (ckey == null)
                    {
                        // списк сертификатов
                        using (FormSelectCert fsc = new FormSelectCert(state, certRows))
                        {
                            if (fsc.ShowDialog(Client.Globals.MainWindow.Win32Window) == DialogResult.OK)
                            {
                                ckey = fsc.CertSKeyInfo;
                                ckey.SignState = state;
                            }
                            else
                            {
                                canceledByUser = true;
                                return false;
                            }
                        }
                    }
                    if (ckey != null)
                    {
                        // The chosen key's serial must match a row that has certificate data,
                        // otherwise the call fails.
                        certRow = Mailer.GetSertBySerial(certRows, ckey.CertSerial);
                        byte[] out_cert_public_key = null;
                        byte[] cert = null;
                        if (certRow != null && !certRow.IsCERTDATANull())
                            cert = certRow.CERTDATA;
                        else
                            return false;
                        // Mail-certificate buffers go through CadesDecrypt; other types use
                        // CryptDecrypt with the sender certificate split off earlier or, when
                        // there was none, our own certificate.
                        if (bufType == UniCrypt.VALRERELBuffType.BufMailCert)
                            UniCrypt.UniCryptWrapper.CadesDecrypt(Client.Globals.UserID,
                                inBytes,
                                ref out_cert,
                                ref out_cert_public_key,
                                ckey.SKeyBuffer,
                                ckey.CertSk.Token,
                                ckey.SKeyPwd,
                                cert);
                        else
                            UniCrypt.UniCryptWrapper.CryptDecrypt(Client.Globals.UserID,
                                inBytes,
                                ref out_cert,
                                cert,
                                ckey.SKeyBuffer,
                                ckey.CertSk.Token,
                                ckey.SKeyPwd,
                                cer ?? cert);
                        if (out_cert == null)
                            return false;
                        outBytes = out_cert;
                        result = true;
                        // result is already true here. A BufZip93 result is unpacked; when
                        // unpacking yields null, the decrypted bytes are returned as they are.
                        bufType = UniCrypt.UniCryptWrapper.Buffer_GetType(outBytes);
                        if (bufType == UniCrypt.VALRERELBuffType.BufZip93)
                        {
                            byte[] unpackOut = null;
                            ZipPacker.UnpackXmlLZMA(outBytes, out unpackOut);
                            if (unpackOut != null)
                            {
                                outBytes = unpackOut;
                            }
                        }
                    }
                }
            }
            finally
            {
                DocSigner.EndCryptoTrans();
            }
            return result;
        }

        /// <summary>
        /// Открывает документ по его Ext-коду
        /// </summary>
        /// <param name="ExDocID">Ext-код документа в формате GUID</param>
        public static void ShowDocument(string ExDocID)
        {
            // Looks up the card code for the external id and hands it on; ShowDocumentByCode opens
            // nothing for codes of zero or less.
            ZvitInterface.IReps reps = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;
            long cardCode = reps.GetCodebyExDocID(ExDocID);
            DocManager.ShowDocumentByCode(cardCode);
        }

        /// <summary>
        /// Отображение формы документа по его коду.
        /// </summary>
        /// <param name="cardCode">Код карточки документа</param>
        public static void ShowDocumentByCode(long cardCode)
        {
            // загружаем документ и определяем его форму
            ZvitInterface.IReps reps = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;
            // Card codes of zero or less open nothing.
            if (cardCode <= 0)
                return;
            long formCode = reps.GetFormCodeByCardCode(cardCode);
            bool isNaklOrRtf = ZvitInterface.NaklFunction.IsNaklForm(formCode);

            // Ordinary report forms open in the GalsaRixEng viewer; forms that IsNaklForm accepts,
            // and cards with no form code, open in the RTF document view, with isNaklOrRtf passed
            // on.
            if (formCode > 0 && !isNaklOrRtf)
            {
                galsarix.GalsaRixEng.OpenDocViewDirect(cardCode, formCode, -1, 0, null);
            }
            else
            {
                RTFDoc.PDRstUtils.OpenDocView(cardCode, isNaklOrRtf, false, ZvitClientInterface.Client.Globals.CurrentFirmResolved, false, true);
            }
        }

        /// <summary>
        /// Установка значений полей отчета на основании значения общих полей отчета
        /// </summary>
        /// <param name="parentFlags">Значение общего поля отчета</param>
        /// <param name="cardCode">Код карточки документа</param>
        public static void SetParentFlags(int parentFlags, long cardCode)
        {
            // Outside Zvit mode nothing is opened, changed or saved.
            if (!ZvitClientInterface.Client.Globals.InZvit)
            {
                return;
            }
            // Открываем документ 
            ZvitInterface.ZDocumentImplData doc = RepManagerObject.OpenDocument(cardCode, true);
            // Кладем значение общего поля отчета в новое значение общего поля отчета
            doc.NewFlags = parentFlags;
            // Кладем значение общего поля отчета в старое значение общего поля отчета
            doc.FCardData.FLAGS = parentFlags;
            // Получение экземпляра документа
            VisualDocument vdoc = doc.GetDocumentInstance();
            // Получение информации о шаблоне по его значению
            ZvitInterface.IZTPDocument edoc = RepManagerObject.GetZTPDocument(doc.FTmpl.FTmplData.CHARCODE);
            if (edoc != null)
            {
                // Flags are tested in the order FIRST, HZ, N1, N4, so the first set bit wins.
                // Example: flags with both USD_HZ and USD_N1 give 2, not 3.
                int newStatus = 0;
                if ((parentFlags & (int)CardDataFlags.USD_FIRST) != 0)
                {
                    newStatus = 1;
                }
                else if ((parentFlags & (int)CardDataFlags.USD_HZ) != 0)
                {
                    newStatus = 2;
                }
                else if ((parentFlags & (int)CardDataFlags.USD_N1) != 0)
                {
                    newStatus = 3;
                }
                else if ((parentFlags & (int)CardDataFlags.USD_N4) != 0)
                {
                    newStatus = 4;
                }
                // Maps field codes (keys) to property names (values) for the BODY NUM section;
                // each property is looked up by name to find its code.
                Dictionary<string, string> colList = edoc.GetSectionFieldsDictionary("BODY NUM");
                // Перебираем все поля основной части документа
                for (int i = 0; i < vdoc.Properties.Length; i++)
                {
                    MELVILIA.Document.MetaInfo.PropertyInfo p = vdoc.Properties[i];
                    // A property with no entry keeps an empty code, matches no status field and is
                    // left unchanged.
                    string code = string.Empty;
                    foreach (KeyValuePair<string, string> kvp in colList)
                    {
                        if (kvp.Value == p.Name)
                        {
                            code = kvp.Key;
                            break;
                        }
                    }

                    for (int newStatusIndex = 0; newStatusIndex < STATUS_FIELDS.Length; newStatusIndex++)
                    {
                        // A group gets "X" only when its index is one less than newStatus, so
                        // FIRST marks group 0, HZ marks group 1 and N1 marks group 2. N4 gives 4
                        // and no flag gives 0, which match no group, so every status field is
                        // cleared. Example: flags carrying only USD_HZ give newStatus 2, so HZN
                        // and N2S get "X" and the rest get an empty value.
                        object val = newStatus - 1 == newStatusIndex ? "X" : string.Empty;
                        // Each code appears in one group at most, so a property gets one SetValue
                        // at most.
                        foreach (string s in STATUS_FIELDS[newStatusIndex])
                        {
                            if (s == code)
                            {
                                // Checkbox properties take 1 for "X" and 0 for empty; other
                                // properties, and those with no checkbox flag, get the string.
                                if (val.ToString().Length > 0)
                                {
                                    if (p.IsCheckBoxType.HasValue)
                                    {
                                        if (p.IsCheckBoxType.Value)
                                            val = 1;
                                    }
                                }
                                if (val.ToString().Length == 0)
                                {
                                    if (p.IsCheckBoxType.HasValue)
                                    {
                                        if (p.IsCheckBoxType.Value)
                                            val = 0;
                                    }
                                }
                                vdoc.SetValue(p, val);
                                break;
                            }
                        }
                    }
                }
            }
            // Вычисляем формулы документа
            vdoc.Script.RunFunction("MODIFY");
            // The name is rebuilt from the template name after the formulas run and before the
            // save.
            doc.FDocumentName = vdoc.GetTranslatedName(doc.FTmpl.FTmplData.NAME);
            // Сохраняем информацию о документе
            RepManagerObject.Save(doc, false);
            // Освобождаем ресурсы класса
            doc.Dispose();
        }
        #endregion
        #region Свойства для проверки режима запуска подсистемы

        /// <summary>
        /// Проверка режима запуска подсистемы
        /// </summary>
        /// <param name="isNaklOrRtfDoc"></param>
        /// <param name="idOrg"></param>        
        /// <returns></returns>
        public static bool IsSubSysDemoMode(long idOrg, bool isNaklOrRtfDoc)
        {
            // The global demo flag forces demo mode for every document, waybill and RTF ones
            // included.
            if (ZvitClientInterface.Client.Globals.DemoMode)
            {
                return true;
            }


            // Подсистема не запускается для:
            // - накладных
            // - презентационных документов

            if (!isNaklOrRtfDoc)
            {
                //Проведем проверку режима запуска подсистемы, если она не проводилась ранее
                if (!_IsSusSysDemoModeChecked)
                {
                    // Double-checked lock: the outer test skips locking once the result is cached,
                    // and the inner one stops two threads from computing it twice. The cache
                    // ignores idOrg on later calls, so another organization gets the first result
                    // until ResetSubSysDemoMode clears it.
                    lock (typeof(DocManager))
                    {
                        if (!_IsSusSysDemoModeChecked)
                        {
                            // Defaults to not demo; an organization with no key, or license info
                            // with no prices, keeps that value.
                            _IsSubSysDemoModeEnabled = false;

                            IProtect protect = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
                            IOrg orgs = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IOrg>();

                            //Получим список лицензий, действующих в информационной системе 
                            //для текущей организации пользователя
                            OrgDS org = orgs.GetOrgByCode(idOrg);

                            if (org != null && org.ORG.Count > 0 && !org.ORG[0].IsKEYNull() && !string.IsNullOrEmpty(org.ORG[0].KEY))
                            {
                                LicInfo licInfoEntity;
                                protect.GetLicenseInfo(org.ORG[0].IsKEYNull() ? null : org.ORG[0].KEY, Client.Globals.InteropMode == PrgInteropMode.VReps, out licInfoEntity);

                                //Получим кол-во оплаченных цен
                                int countPaidNums = 0;
                                //Проверим, есть ли в перечне оплаченных цен демо-версия 
                                //"Офис Консолидация ГНАУ" или "Офис+ Консол.ГНАУ"
                                bool isOfficeConsDemo = false;

                                // Demo mode holds when a 19 or 219 price entry exists and every
                                // other entry has an expiry before today. Example: entries 19, 5
                                // (expired) and 7 (expired) give a count of 2, equal to 3 - 1, so
                                // true; if 7 is still valid the count is 1 and the result stays
                                // false.
                                if (licInfoEntity != null && licInfoEntity.Prices != null)
                                {
                                    foreach (LicInfo.PriceItem price in licInfoEntity.Prices)
                                    {
                                        if (price.Num == 19
                                            ||
                                            price.Num == 219)
                                        {
                                            isOfficeConsDemo = true;
                                        }
                                        else
                                        if (price.Expiry < System.DateTime.Today)
                                        {
                                            countPaidNums += 1;
                                        }
                                    }
                                    if (countPaidNums == (licInfoEntity.Prices.Count - 1)
                                        &&
                                        isOfficeConsDemo)
                                    {
                                        _IsSubSysDemoModeEnabled = true;
                                    }
                                }
                            }
                            // Set even when no license was found, so the lookup runs once until
                            // the next reset.
                            _IsSusSysDemoModeChecked = true;
                        }
                    }
                }
                return _IsSubSysDemoModeEnabled;
            }
            // Waybill and RTF documents are never in demo mode unless the global flag is set.
            return false;
        }


        /// <summary>
        /// Проверка режима запуска подсистемы для форм отчетов и предварительных данных
        /// </summary>
        /// <param name="formCode">Код формы</param>
        /// <returns></returns>
        public static bool IsSubSysDemoMode(long idOrg, long formCode)
        {
            IProtect protect = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();

            string charCode = ZvitInterface.ObjHelper.GetReps.GetCHARCODEByFormCode(formCode);
            ZFormPart IDFormPart = (ZFormPart)ZvitInterface.ObjHelper.GetReps.GetFormPart(formCode);

            // Free forms are never in demo mode; this test runs before the global DemoMode flag.
            if (protect.IsFreeForm(charCode))
            {
                return false;
            }

            // Starts as demo; only an exempt form kind or an unexpired license module for the
            // chosen subsystem clears it.
            bool isDemoMode = true;

            if (Client.Globals.DemoMode)
            {
                return true;
            }

            // In VReps mode the answer comes straight from CanRunModule: form code 0 checks
            // VPrNakl, free-part forms VPrFree, all others SUBSYS_OFFICE.
            if (Client.Globals.InteropMode == PrgInteropMode.VReps)
            {
                if (formCode == 0)
                {
                    return !protect.CanRunModule(idOrg, SubSystems.VPrNakl);
                }
                else if (IDFormPart == ZFormPart.PART_FREE_ZVIT)
                {
                    return !protect.CanRunModule(idOrg, SubSystems.VPrFree);
                }
                return !protect.CanRunModule(idOrg, SubSystems.SUBSYS_OFFICE);
            }
            else
            {
                // Подсистема не запускается для:
                // - накладных
                // - запросов
                // - приложений
                // - отчетов в формате XBRL
                // - отчетов, сформированных в формате HMTL

                if (formCode == 0
                    || NaklFunction.IsNaklForm(formCode)
                    || NaklFunction.isRequestGovQry(GovQryType.Kvt, formCode)
                    || NaklFunction.isRequestGovQry(GovQryType.WithAddFile, formCode)
                    || NaklFunction.isRequestGovQry(GovQryType.XBRL, formCode)
                    || NaklFunction.IsExciseRequest(formCode)
                    || NaklFunction.IsIFRS(formCode))
                {
                    // These form kinds, and form code 0, never run in demo mode here.
                    isDemoMode = false;
                }
                else
                {
                    // The first matching test picks the subsystem whose license is checked; forms
                    // matching none stay SUBSYS_OFFICE. Example: a free-part form that none of the
                    // earlier tests match is checked against VPrFree.
                    SubSystems subsysType = SubSystems.SUBSYS_OFFICE;
                    if (charCode.StartsWith("MOZ066"))
                    {
                        subsysType = SubSystems.MOZ066;
                    }
                    else if (ContibutionFunc.IsContributionForm(formCode))
                    {
                        subsysType = SubSystems.NBU2GNAUEX;
                    }
                    else if (NaklFunction.IsDPI20(formCode))
                    {
                        subsysType = SubSystems.NBU2GNAU21;
                    }
                    else if (NaklFunction.IsNBU2GNAUBankInc(formCode))
                    {
                        subsysType = SubSystems.NBU2GNAUBanking;
                    }
                    else if (NaklFunction.IsExciseForm(formCode))
                    {
                        subsysType = SubSystems.EXCISE;
                    }
                    else if (NaklFunction.IsExciseLicenseFuelRequestForm(formCode))
                    {
                        subsysType = SubSystems.EXSITE_LICENSE_FUEL_REQUEST_FORM;
                    }
                    else if (NaklFunction.IsExicseLicenseForm(formCode))
                    {
                        subsysType = SubSystems.EXCISE_LICENCE_FORM;
                    }
                    else if (NaklFunction.IsWaybill(formCode))
                    {
                        subsysType = SubSystems.WAYBILLS;
                    }
                    else if (IDFormPart == ZFormPart.PART_FREE_ZVIT)
                    {
                        subsysType = SubSystems.VPrFree;
                    }
                    else if (formCode == 18878)
                    {
                        subsysType = SubSystems.ECONOMIC_ENTITY_DECLARATION;
                    }
                    IOrg orgs = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IOrg>();

                    //Получим список лицензий, действующих в информационной системе 
                    //для текущей организации пользователя
                    OrgDS org = orgs.GetOrgByCode(idOrg);

                    // With no organization key or no license info, the result stays demo.
                    if (org != null && org.ORG.Count > 0 && !org.ORG[0].IsKEYNull() && !string.IsNullOrEmpty(org.ORG[0].KEY))
                    {
                        LicInfo licInfoEntity;
                        DateTime dtCorrectDate = DateTime.Today;
                        protect.GetLicenseInfo(org.ORG[0].IsKEYNull() ? null : org.ORG[0].KEY, Client.Globals.InteropMode == PrgInteropMode.VReps, out licInfoEntity);
                        if (licInfoEntity != null && licInfoEntity.Modules != null)
                        {
                            // Only the first module for the chosen subsystem counts: an expiry
                            // before today keeps demo mode, anything else turns it off. Example: a
                            // WAYBILLS module expiring today still counts as valid.
                            foreach (LicInfo.ModuleItem module in licInfoEntity.Modules)
                            {
                                if (module.SubSystem == subsysType)
                                {
                                    if (module.Expiry < dtCorrectDate)
                                    {
                                        break;
                                    }
                                    isDemoMode = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return isDemoMode;
        }

        /// <summary>
        /// Сброс режима запуска подсистемы
        /// </summary>
        public static void ResetSubSysDemoMode()
        {
            // Clears the cache used by the bool overload so its next call reads the license again;
            // the form-code overload keeps no cache.
            _IsSubSysDemoModeEnabled = _IsSusSysDemoModeChecked = false;
        }

		#endregion
		#region Экспорт документов

		/// <summary>
		/// Carries the cards, export item, file name and flags of a native export, with fields for
		/// failed cards and a caught exception.
		/// </summary>
		private class NativeExportParams
        {
            public List<Int64> CardCodes;
            public ZvitInterface.ZDocExpItem ExpItem;
            public List<long> FailedCards = null;
            public string FName;
            public bool WithKvt;
            public bool isRNN;
            public Exception exc = null;
        }

        /// <summary>
        /// Writes the registry copy of a card's document into a folder the user picks, under its
        /// government file name when one is set, and remembers the folder for the next call.
        /// </summary>
        public static void SaveSignedDocGov(long cardCode)
        {
            string dirPath;
            
            byte[] eText = null;
            // определяем отправлялся уже файл или нет (возможна дувойная отправка при 
            // одновременном закрытии + печать)
            RepDS.DOCSIGNDataTable utdDt = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData(cardCode, null, ref eText);
            // No registry row means there is nothing to save, so the call ends without a dialog or
            // message.
            if (utdDt.Count < 1)
            {
                return;
            }
            
            byte[] packOut_docBody = null;
            Dictionary<string, string> userCfg = UserConfig.GetConfig(typeof(DocManager).Name);
            // The last export folder is offered only while it still exists, otherwise the user's
            // Personal folder. Cancelling ends the call before anything is written or stored.
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // задаем указанный пользователем путь или путь по умолчанию - Personal
                if (userCfg.ContainsKey(SETK_EXPORTDIR) && Directory.Exists(userCfg[SETK_EXPORTDIR]))
                {
                    fbd.SelectedPath = userCfg[SETK_EXPORTDIR];
                }
                else
                {
                    fbd.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                }
                if (fbd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                dirPath = fbd.SelectedPath;
            }
            string docFileName = utdDt[0].FILENAME;
            // GOVFILENM wins over FILENAME when present and non-empty.
            if (!utdDt[0].IsGOVFILENMNull() && utdDt[0].GOVFILENM.Length > 0)
            {
                docFileName = utdDt[0].GOVFILENM;
            }

            // eText is replaced only when LZMA unpacking succeeds; otherwise the stored bytes are
            // written as they are.
            if (eText != null
                && ZipPacker.UnpackXmlLZMA(eText, out packOut_docBody))
            {
                // if zipped, unzip
                eText = packOut_docBody;
            }

            // The returned text is shown to the user after the chosen folder is written to the
            // config, whatever the save outcome.
            String msg = SaveCryptedDocToFileSystem(Path.Combine(dirPath, docFileName), eText);
            if (!userCfg.ContainsKey(SETK_EXPORTDIR))
            {
                userCfg.Add(SETK_EXPORTDIR, dirPath);
            }
            else
            {
                userCfg[SETK_EXPORTDIR] = dirPath;
            }
            UserConfig.SaveConfig(typeof(DocManager).Name, userCfg);
            MsgBox.Show(msg);
        }
        #endregion Export Documents
        #region Import Documents

        #region Impgort Classes
        /// <summary>
        /// Информация о подготавливаемом документе
        /// </summary>
        class ImportThreadParams
        {
            public string FileName;
            public byte[] FileBody;
            public bool UpdateSysField;
            public bool CheckForDuplicate;
            public ZvitInterface.ZDocNaklImpInfo NaklImpInfo;
            public bool IsUniXml;
            public bool IsRTFXMLViaXSD;
            public ZvitInterface.IReps RepsIntf;
            public ZvitInterface.DocMoveType MoveType;
            public bool IsBakground;
            public bool RecalcNN;
            public bool notreal;
            public ZvitInterface.TypeImpDup typeImpDup;
            public bool SetNaklInERPN;
            public Guid FileStreamID;
            public DocOperationException OperationException;
            public List<ZvitInterface.ZDocImpItem> ImpItem;
            public Int64 IDOrg;
            public List<string> ImportedDocs;
            public long IDParent;

            public Guid? ProgressId;

            public byte[] SignedDocBody;
        }
        #endregion Impgort Classes
        #region Import Sort Comparer
        /// <summary>
        /// Компоратор для сортировки массива информации об импортируемых отчетах
        /// </summary>
        class DocIDParentComparer : IComparer<ZvitInterface.ZDocumentImplData>
        {
            #region IComparer<ZDocumentImplData> Members
            /// <summary>
            /// Сравнение кодов.
            /// ZDocumentImplData.IsPacketParent можно использовать, посколкьу в данном случае этот признак является идентификактором заглавного документа
            /// </summary>
            /// <param name="doc1"></param>
            /// <param name="doc2"></param>
            /// <returns></returns>
            public int Compare(ZDocumentImplData doc1, ZDocumentImplData doc2)
            {
                // Packet parents sort after all other documents, and two parents or two
                // non-parents compare equal. Example: [parent A, child B] sorts to [B, A]. The
                // last branch is reached only when neither is a parent and compares false with
                // false, giving 0.
                if (doc1.IsPacketParent && doc2.IsPacketParent)
                {
                    return 0;
                }
                else if (doc1.IsPacketParent && !doc2.IsPacketParent)
                {
                    return 1;
                }
                else if (!doc1.IsPacketParent && doc2.IsPacketParent)
                {
                    return -1;
                }
                else
                {
                    return doc1.IsPacketParent.CompareTo(doc2.IsPacketParent);
                }
            }
            #endregion
        }
        #endregion Import Sort Comparer
        #endregion Import Documents

        #region Сохранение документов


        /// <summary>
        /// Begin and End bracket a stretch where IsSaveGovAddrId is true; End also sets GovAddrId
        /// back to 0, so each bracket starts from 0.
        /// </summary>
        private static void BeginMailRecipientTrans()
        {
            IsSaveGovAddrId = true;
        }

        private static void EndMailRecipientTrans()
        {
            IsSaveGovAddrId = false;
            GovAddrId = 0;
        }


        private static long GovAddrId = 0;


        private static bool IsSaveGovAddrId = false;


        #endregion

        #region открытие документов на просмотр
       /// <summary>
       /// Opens a card read-only in a topmost window that does not block the caller.
       /// </summary>
       public static void show_window(long cardCode)
        {
            ZvitInterface.ZDocumentImplData doc;
            IUCDocEdit docEdit = null;
            ZvitClientInterface.FormZBase formZBase = new ZvitClientInterface.FormZBase();
            bool hystoryFlag = false;
            bool createNew;
            // Cards that IsCardHistory reports as history open from the archive, others open
            // without taking a lock; hystoryFlag passes the choice to the RTF view.
            if (ZvitInterface.ObjHelper.GetRDHistory.IsCardHistory(cardCode, out createNew))
            {
                doc = ZvitInterface.ObjHelper.GetReps.OpenDocumentFromArchive(cardCode);
                hystoryFlag = true;
            }
            else
            {
                doc = ZvitInterface.ObjHelper.GetReps.OpenDocumentWithoutBlocking(cardCode);
            }
            // Scripts are switched off so viewing runs no document formulas.
            doc.GetDocumentInstance().Script.isScriptAllow = false;

            // Cards with a form code get the form editor in view mode; others get the RTF
            // presentation view over a read-only, blocked copy prepared for saving.
            if (doc.FormCode > 0)
            {
                docEdit = new UCDocEdit2(doc, 0, false, null, null, SubSystems.SUBSYS_OFFICE, DocOpenMode.View)
                {
                    Parent = formZBase,
                    Dock = System.Windows.Forms.DockStyle.Fill
                };
                docEdit.ReadOnly = true;
            }
            else
            {
                var newFrm = doc.GetPreparedForSaveCopy();
                newFrm.ReadOnly = true;
                newFrm.IsBlocked = true;
                var rtfView = new RTFDoc.RTFView.UCDoc(cardCode, ZvitInterface.RTFDoc.RTFDocPart.Presentation, newFrm, null, null, true, hystoryFlag)
                {
                    CurrNavControl = { DocumentReadonly = true },
                    Parent = formZBase,
                    Dock = System.Windows.Forms.DockStyle.Fill
                };
                rtfView.HidePanelOper();
                rtfView.SetShowOnly();

            }
            formZBase.Text = doc.FDocumentName;
            formZBase.TopMost = true;
            formZBase.StartPosition = FormStartPosition.CenterScreen;
            // Sized to the full working-area height and half the width of the screen that holds
            // the main form.
            var screen = Screen.FromControl(ZvitClientInterface.Client.Globals.MainForm);
            formZBase.Height = screen.WorkingArea.Height;
            formZBase.Width = screen.WorkingArea.Width / 2;
            // Show returns at once, so the window stays open after the method ends and the main
            // view is refreshed straight away.
            formZBase.Show();
            if (docEdit != null)
            {
                docEdit.SetFocus();
            }
            ZvitClientInterface.Client.Globals.MainWindow.RefreshView(true);
        }

        #endregion
    }
}
