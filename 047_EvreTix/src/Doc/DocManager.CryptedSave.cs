/*
 * Writes a set of documents, chosen by card code, to a user-picked folder as signed message blocks
 * that can also be encrypted, or hands them to the government save path. SaveCryptedDoc opens the
 * documents and always disposes them. SaveCryptedDocPrivate groups them by sender, picks a
 * receiver and applies the license checks for each group. Then either SaveCryptedDocGov takes the
 * group, or each document is prepared, given a MailHeader, wrapped by MailMsgBlock and written
 * through SaveCryptedDocToFileSystem. CertChkDateEnd and CertVerify gate the receiver certificate
 * before encryption. AddNativeSigns and AddNativeKvt append LZMA-packed, Base64 payloads under the
 * /ZVIT/ORG/CARD node of an XML document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.Mail;
using ZvitInterface.UniCrypt;
using ZvitShared.Client;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitShared.MessageParsing;
using ZvitShared.Resource;

namespace EvreTix.Doc;

public static partial class DocManager
{
    /// <summary>
    /// Saves the signed and encrypted files of the documents of the cards for sending (as SaveCryptedDocPrivate
    /// does for the opened documents); the files made are handed back by card code.
    /// </summary>
    public static void SaveCryptedDoc(List<long> cardCodes, ref Dictionary<long, string> FullPathFileNameByCardCode, SubSystems subSys, SignerChecker signerChecker = null)
    {
        // The list is created before the try so that the finally block disposes every document
        // opened so far, even when a later OpenDocument call throws.
        List<ZDocumentImplData> docDatas = [];
        try
        {
            foreach (long cardCode in cardCodes)
                docDatas.Add(RepManagerObject.OpenDocument(cardCode, true));
            // The dictionary is passed on by ref; both the file export below and SaveCryptedDocGov
            // receive the same instance and add to it.
            SaveCryptedDocPrivate(docDatas, ref FullPathFileNameByCardCode, signerChecker, subSys);
        }
        finally
        {
            // Runs whether the save finished, returned early after a cancel or threw.
            foreach (ZDocumentImplData docData in docDatas)
                docData.Dispose();
        }
    }

    /// <summary>As SaveCryptedDoc above, for callers that do not need the files' names.</summary>
    public static void SaveCryptedDoc(List<long> cardCodes, SubSystems subSys, SignerChecker signerChecker = null)
    {
        // A throwaway dictionary for the ref parameter; the collected paths are dropped when the
        // call returns.
        Dictionary<long, string> fullPathFileNameByCardCode = [];
        SaveCryptedDoc(cardCodes, ref fullPathFileNameByCardCode, subSys, signerChecker);
    }

    /// <summary>
    /// Works through the sender groups in turn. Any cancel or failed check returns from the whole
    /// method, so later groups are skipped, and files already written and dictionary entries
    /// already added are kept.
    /// </summary>
    private static void SaveCryptedDocPrivate(List<ZDocumentImplData> docDatas, ref Dictionary<long, string> FullPathFileNameByCardCode, SignerChecker signerChecker, SubSystems subSys)
    {
        // Filled by SelectReceiver for each group and reused by the later steps of that group;
        // Mailer.GetSertByAddr may overwrite netAddr.
        MailAddrType mailAddrType;
        string netAddr;
        long addrCode;
        // Set only once a folder has been chosen; the finally block hides it when it is not null.
        object? wait = null;

        IZMail zmExp = MELVILIAEnvironment.GetObject<IZMail>(); // постачальник даних для праці з акт адресівніками

        MailAddrBookDS.ADDRBOOKDataTable? addrDt;
        MailAddrBookDS.ADDRBOOKRow? addrRow;

        // Key is the template's FormPart, and each list keeps the input order; for example,
        // documents with FormPart 5, 5 and 7 become {5: [a, b], 7: [c]}.
        Dictionary<int, List<ZDocumentImplData>> SLP2Data = [];

        // 1. Сортуємо документи по відсланнику, та відкидаємо ті, що не можна відправити
        foreach (ZDocumentImplData docData in docDatas)
        {
            int slp_id = docData.FTmpl.FormPart;
            // Documents refused here are dropped silently, with no message.
            if (CanOperateDPS(docData, subSys))
            {
                if (SLP2Data.ContainsKey(slp_id))
                    SLP2Data[slp_id].Add(docData);
                else
                    SLP2Data.Add(slp_id, [docData]);
            }
        }

        // When every document was refused, nothing is shown or saved.
        if (SLP2Data.Count > 0)
        {
            foreach (KeyValuePair<int, List<ZDocumentImplData>> SLP2DataKV in SLP2Data)
            {
                // The scan stops at the first document that sets a flag. A D2 or excise-update
                // form sets needRout2Reg only when its route is ROUTE_2REG and it is added to
                // registering by the buyer. Any other form whose template has EMAILABLE 0 sets
                // needGov.
                bool needGov = false;
                bool needRout2Reg = false;
                foreach (ZDocumentImplData docDataOne in SLP2DataKV.Value)
                {
                    if (NaklFunction.IsD2Form(docDataOne.FormCode) || NaklFunction.IsExciseUpdate(docDataOne.FormCode))
                    {
                        needRout2Reg = ObjHelper.GetRTFs.GetDocRoute(docDataOne.FCardCode) == ZvitInterface.RTFDoc.RTFDocRoute.ROUTE_2REG &&
                            ObjHelper.GetNakl.IsAdd2RegisteringByBuyer(docDataOne.FCardCode);
                        if (needRout2Reg)
                            break;
                    }
                    else if (docDataOne.FTmpl.FTmplData.EMAILABLE == 0)
                    {
                        needGov = true;
                        break;
                    }
                }
                // Either condition asks SelectReceiver for a government receiver.
                needGov |= needRout2Reg;

                // Uses the group key and the first document's FormPrtGrp; a false result ends the
                // whole method, not just this group.
                if (!SelectReceiver(SLP2DataKV.Key, SLP2DataKV.Value[0].FTmpl.FormPrtGrp, needGov, out mailAddrType, out netAddr, out addrCode)) // обираємо отримувача
                    return;

                IProtect prot = MELVILIAEnvironment.GetObject<IProtect>(); // об'єкт роботи з захистом

                // License filtering happens only in Normal interop mode; in other modes every
                // document of the group stays.
                if (Client.Globals.InteropMode == PrgInteropMode.Normal) // чи є право на формату
                {
                    bool canSndGov = prot.CanRunModule(Client.Globals.CurrentFirm, SubSystems.ZvitFormat);
                    bool canSndOrg = prot.CanRunModule(Client.Globals.CurrentFirm, SubSystems.ZvitFormatBase);
                    bool warnNokMessage = false;
                    // Invoices are removed when the module needed for this receiver kind is
                    // missing: ZvitFormat for a Government receiver, ZvitFormatBase for any other
                    // kind. The warning is shown at most once per group.
                    for (int i = SLP2DataKV.Value.Count - 1; i >= 0; i--) // ідем зворотьою петлею бо в циклі видаляється документ
                        if (NaklFunction.IsNaklForm(SLP2DataKV.Value[i].FormCode)) // накладна 
                            if ((!canSndGov && mailAddrType == MailAddrType.Government) || (!canSndOrg && mailAddrType != MailAddrType.Government))
                            {
                                if (!warnNokMessage)
                                {
                                    MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    warnNokMessage = true;
                                }
                                SLP2DataKV.Value.RemoveAt(i);
                            }
                }
                if (SLP2DataKV.Value.Count != 0)  // якщо після видалення все ще лишились звіти які можна відправляти 
                {
                    // Only the first row of the lookup is used; a null table leaves addrRow null,
                    // and that later turns encryption off and the certificate serial to null.
                    addrDt = zmExp.GetAddrByCode(addrCode); // адреса адресіта
                    addrRow = addrDt == null ? null : addrDt[0];

                    bool exportAsFormOnly = false;
                    // For a non-government receiver, closing the dialog without OK ends the whole
                    // method; choosing ExportToFile sends the group down the government path as
                    // well.
                    if (mailAddrType != MailAddrType.Government) // запитаємо, може користувач хоче просто експорт форми
                    {
                        using FormExportParams fe = FormExportParams.CreateTypeExportOnlyForm();
                        if (fe.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                            return;
                        exportAsFormOnly = fe.ExportKind == ZDocExportKind.ExportToFile;
                    }
                    if (mailAddrType == MailAddrType.Government || exportAsFormOnly) // гос звіти або експорт 
                    {
                        // The protection check runs only outside Lite mode, with the GovReports
                        // module allowed and no demo mode for the first document's organisation
                        // and form. Then, if CanProcess returns Ok, a single non-free form blocks
                        // the whole send.
                        if (Client.Globals.InteropMode != PrgInteropMode.Lite && prot.CanRunModule(Client.Globals.CurrentFirm, SubSystems.GovReports) &&
                            !IsSubSysDemoMode(SLP2DataKV.Value[0].FCardData.IDORG, SLP2DataKV.Value[0].FormCode))
                        {
                            if (prot.CanProcess(Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization) == KeyChkResult.Ok) // мітка захисту
                                foreach (ZDocumentImplData docData in SLP2DataKV.Value)
                                    if (!prot.IsFreeForm(docData.FTmpl.FTmplData.CHARCODE))
                                    {
                                        MsgBox.Show(Resources.LockSendToGov, MessageBoxIcon.Hand);
                                        return;
                                    }
                        }

                        // The government path receives the filtered group, the receiver row and
                        // the same output dictionary.
                        SaveCryptedDocGov(SLP2DataKV.Value, addrRow, ref FullPathFileNameByCardCode, signerChecker, subSys);
                    }
                    else // для експорту в файл
                    {
                        // Encryption needs an address row whose USECRYPT is present and non-zero.
                        bool useCrypt = addrRow != null && !addrRow.IsUSECRYPTNull() && addrRow.USECRYPT != 0;
                        string? certSerial;
                        // This serial goes into the header's CERTSERIAL key whether or not the
                        // block is encrypted.
                        if (addrRow != null && !addrRow.IsCERTSERIALNull())
                            certSerial = addrRow.CERTSERIAL;
                        else
                            certSerial = null;
                        byte[]? CertBufferV = null;
                        bool isMULTICrypt = false;
                        // These empty defaults stay in place when no encryption is done.
                        CertDS.CERTIFDataTable certAreaReest = new();
                        List<byte[]> certReestr = [];

                        if (useCrypt)
                        {
                            // Looks up the receiver's certificate and may replace netAddr. A
                            // missing certificate, empty data, an expired certificate or a failed
                            // validity check each end the method; the two checks show their own
                            // messages.
                            CertDS.CERTIFRow certRow = Mailer.GetSertByAddr(mailAddrType, addrRow, out netAddr, unchecked((ZFormPartSubSys)(-1)));
                            if (certRow == null)
                                return;

                            CertBufferV = certRow.CERTDATA;
                            if (CertBufferV == null || CertBufferV.Length == 0)
                                return;
                            if (!CertChkDateEnd(CertBufferV))
                                return;
                            if (!CertVerify(CertBufferV))
                                return;

                            // Gets the registry of encryption certificates for the address's
                            // serial; more than one row switches each block to the multi-recipient
                            // form.
                            certAreaReest = ObjHelper.GetCert.GetCertReestr(addrRow.CERTSERIAL, addrRow.CERTSERIAL,
                                2, true, CertAppointment.Encrypting);

                            if (certAreaReest.Count > 1)
                                isMULTICrypt = true;
                        }

                        // Despite its name, this collects the result message of every saved file,
                        // successes included, for the protocol shown at the end.
                        StringBuilder errors = new();
                        // The crypto transaction opens before the try, so the finally block always
                        // ends it, including after the early returns inside the document loop.
                        DocSigner.BeginCryptoTrans(false);
                        try
                        {
                            using FolderBrowserDialog fb = new();
                            // Starts from the last export folder saved under SETK_EXPORTDIR if it
                            // still exists, otherwise from the user's Personal folder.
                            Dictionary<string, string> confSett = UserConfig.GetConfig(nameof(DocManager));
                            if (confSett.ContainsKey(SETK_EXPORTDIR) && Directory.Exists(confSett[SETK_EXPORTDIR]))
                                fb.SelectedPath = confSett[SETK_EXPORTDIR];
                            else
                                fb.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                            // On cancel, nothing is written, the folder setting is not saved and
                            // no protocol is shown.
                            if (fb.ShowDialog() == DialogResult.OK)
                            {
                                wait = Client.Globals.MainWindow.ShowWait("Зачекайте, триває збереження файлів.");
                                foreach (ZDocumentImplData docData in SLP2DataKV.Value)
                                {
                                    // A new GUID in "N" format gives 32 uppercase hex digits, plus
                                    // ".XML". For example, 3F2504E04F8941D39A0C0305E82C3301.XML.
                                    // The same name is the header's FILECODE.
                                    string FileName = Guid.NewGuid().ToString("N").ToUpper() + ".XML";
                                    byte[]? encripted = null;
                                    // A new header for each document, built from the group's
                                    // FormPart and the Lite flag.
                                    MailHeader HeaderNeat = new((ZFormPart)SLP2DataKV.Key, Client.Globals.InteropMode == PrgInteropMode.Lite);

                                    // If preparing the signed document fails, the method ends;
                                    // files already saved in this folder stay, but the folder is
                                    // not remembered.
                                    byte[]? decripted = PrepareNativeSignedDoc(docData, FileName, subSys, true);
                                    if (decripted == null)
                                        return;
                                    HeaderNeat.Add(MailHeader.HeaderKeys.FILECODE, FileName); // Код отправляемого файла
                                    HeaderNeat.Add(MailHeader.HeaderKeys.ORGEDRPOU, Client.Globals.CurrentFirmEDRPOU); // ЕГРПОУ
                                    HeaderNeat.Add(MailHeader.HeaderKeys.FILENAME, Client.Globals.CurrentFirmEDRPOU); // Имя файла
                                    HeaderNeat.Add(MailHeader.HeaderKeys.ORGNAME, Client.Globals.CurrentFirmName); // Имя организации
                                    HeaderNeat.Add(MailHeader.HeaderKeys.CERTSERIAL, certSerial); // Серийный номер сертификата шифрования (если шифровали) или подписи
                                    // Local time as 14 digits, from year down to seconds.
                                    HeaderNeat.Add(MailHeader.HeaderKeys.CREATEDATETIME, DateTime.Now.ToString("yyyyMMddHHmmss")); // Дата/Время формирования блока
                                    // A LOTUSCDOCUMENTID key is removed if present, so exported
                                    // headers never carry it.
                                    if (HeaderNeat.ContainsKey(MailHeader.GetHeaderKeyName(MailHeader.HeaderKeys.LOTUSCDOCUMENTID)))
                                        HeaderNeat.Remove(MailHeader.GetHeaderKeyName(MailHeader.HeaderKeys.LOTUSCDOCUMENTID));

                                    if (useCrypt) // если необходимо шифровать - шифруем
                                    {
                                        // The organisation's stamp certificates are fetched again
                                        // for each document; when there are none, an error is
                                        // shown and the method ends.
                                        CertDS.CERTIFDataTable CertAreaSK = MailerCommons.GetOrgCertBySignLevelForEncipher(Client.Globals.Ctx, DocSignState.Stamp, true);
                                        if (CertAreaSK == null || CertAreaSK.Rows.Count == 0)
                                        {
                                            MsgBox.Show(MailResource.ErrNoStampKeys, Client.Globals.PrgName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            return;
                                        }

                                        // A saved stamp key is used if there is one; otherwise the
                                        // user picks one from CertAreaSK, and a cancel leaves it
                                        // null and ends the method.
                                        DocSigner.CertSKeyInfo? skeyMine = DocSigner.GetCertKeyInfoBySignInfo(DocSignState.Stamp); //выбирает ключ для штампа
                                        if (skeyMine == null) // если нет имени владельца, значит это первый запуск и нужно взять штамп/подпись директора из списка сертификатов
                                        {
                                            // иначе вылезаем окошко выбора с сертификатом по умолчанию (договор allparam)
                                            using FormSelectCert fsCert = new(new SignInfo(DocSignState.Stamp), CertAreaSK); // UC_SIGN_TP_LSIGN UC_SIGN_TP_LSTAMP

                                            if (fsCert.ShowDialog() == DialogResult.OK)
                                                skeyMine = fsCert.CertSKeyInfo;
                                        }
                                        if (skeyMine == null)
                                            return;

                                        // Finds the sender's own certificate in the stamp area by
                                        // the chosen key's serial.
                                        CertDS.CERTIFRow? certMine = Mailer.GetSertBySerial(CertAreaSK, skeyMine.CertSerial);

                                        if (isMULTICrypt) // передаем реестр сертификатов (DT) для шифрования
                                        {
                                            // The list is cleared for each document so registry
                                            // certificates from the previous iteration are not
                                            // added twice.
                                            certReestr.Clear();
                                            foreach (CertDS.CERTIFRow certRReestr in certAreaReest)
                                                if (!certRReestr.IsCERTDATANull())
                                                    certReestr.Add(certRReestr.CERTDATA);
                                            // The trailing flag is set only when FormCode is 0. In
                                            // multi mode every registry certificate is a recipient
                                            // once.
                                            encripted = MailMsgBlock.MakeMULTIBlock(Client.Globals.UserID, HeaderNeat, decripted, certReestr, certMine.CERTDATA,
                                                skeyMine.SKeyBuffer, skeyMine.CertSk.Token, skeyMine.SKeyPwd, true, docData.FormCode == 0);
                                        }
                                        else // одиночный сертификат (область для получения отправителя - только свой сертификат)
                                            encripted = MailMsgBlock.MakeBlock(Client.Globals.UserID, HeaderNeat, decripted, CertBufferV, certMine.CERTDATA,
                                                skeyMine.SKeyBuffer, skeyMine.CertSk.Token, skeyMine.SKeyPwd, true, true, docData.FormCode == 0);
                                    }
                                    else if (!useCrypt) //если не надо шифрование - просто упаковываем сообщение
                                        encripted = MailMsgBlock.MakeBlock(Client.Globals.UserID, HeaderNeat, decripted, null, null, null, null, null, false, true, false);

                                    // A null block, from either branch, ends the method before
                                    // anything is written for this document.
                                    if (encripted == null)
                                        return;
                                    string fileNameWithPath = Path.Combine(fb.SelectedPath, FileName);
                                    // Returns a message instead of throwing on write errors, so
                                    // the loop goes on to the next document.
                                    string saveRes = SaveCryptedDocToFileSystem(fileNameWithPath, encripted);

                                    // The path is recorded even if the write failed, because
                                    // saveRes is not inspected. Dictionary.Add throws when the
                                    // card code is already present.
                                    FullPathFileNameByCardCode.Add(docData.FCardCode, fileNameWithPath);

                                    // The first entry gets no separator; later ones get
                                    // Environment.NewLine on top of AppendLine's own newline,
                                    // leaving a blank line between entries.
                                    if (errors.Length > 0)
                                        _ = errors.Append(Environment.NewLine);
                                    _ = errors.AppendLine(saveRes);
                                }

                                // The folder is remembered only after every document of the group
                                // went through without an early return.
                                if (!confSett.ContainsKey(SETK_EXPORTDIR))
                                    confSett.Add(SETK_EXPORTDIR, fb.SelectedPath);
                                else
                                    confSett[SETK_EXPORTDIR] = fb.SelectedPath;
                                UserConfig.SaveConfig(nameof(DocManager), confSett);
                            }
                        }
                        finally // close wait indicator, close crypto transaction
                        {
                            if (wait != null)
                                Client.Globals.MainWindow.HideWait(wait);
                            DocSigner.EndCryptoTrans();
                        }

                        // The protocol is shown once per exported group whenever at least one file
                        // was processed, because each save adds a non-empty message; its title
                        // carries the current date and time.
                        if (errors.Length > 0)
                            _ = ZvitClientInterface.FormTextPrm.CallFormTextPrm(DateTime.Today.Year, errors.ToString(),
                                ZvitInterface.Doc.DocEdit.SaveCryptedDoc,
                                $"SaveCryprDocProtocol[{DateTime.Now:dd.MM.yyyy HH-mm}]");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Проверка даты окончания сертификата
    /// </summary>
    /// <param name="Certif">буфер сертификата</param>
    /// <returns>Признак - срок действия сертификата не закончился = true</returns>
    public static bool CertChkDateEnd(byte[] Certif) =>
        CertChkDateEnd(Certif, true, DateTime.Now);

    /// <summary>
    /// Refuses only forms for which NaklFunction.IsGovCertRegJ13910 is true; every other form
    /// passes.
    /// </summary>
    public static bool CanOperateDPS(ZDocumentImplData docData, SubSystems subSys)
    {
        if (NaklFunction.IsGovCertRegJ13910(docData.FormCode))
            return false;
        return true;
    }

    /// <summary>
    /// Delegates to IDDSubSys.Check with the document's organisation, the subsystem and whether the
    /// mode is Lite.
    /// </summary>
    private static bool IDDCheck(ZDocumentImplData docData, SubSystems subSys) =>
        ZvitInterface.Utl.IDDSubSys.Check(docData.FCardData.IDORG, subSys, Client.Globals.InteropMode == PrgInteropMode.Lite);

    /// <summary>
    /// Проверка даты окончания сертификата
    /// </summary>
    /// <param name="Certif">буфер сертификата</param>
    /// <param name="ShowMessage">Признак - показывать сообщение об неудачном окончании проверке</param>
    /// <param name="dateEnd">Дата проверки</param>
    /// <returns>Признак - срок действия сертификата не закончился = true</returns>
    public static bool CertChkDateEnd(byte[] Certif, bool ShowMessage, DateTime dateEnd)
    {
        // The certificate counts as expired only when UCL_Cert_GetStructB returns 0 and the end
        // date is strictly earlier than dateEnd. A buffer that cannot be parsed therefore returns
        // true, and an end date equal to dateEnd passes.
        UACertInfo sertInfo = new();

        if (UniCryptWrapper.UCL_Cert_GetStructB(Certif, ref sertInfo) == 0 &&
            sertInfo.GetDateEnd < dateEnd)
        {
            if (ShowMessage)
            {
                // The message names the holder as "DRFO, Name" and adds the serial and the begin
                // and end dates as dd.MM.yyyy.
                string nameRow = sertInfo.DRFO + ", " + sertInfo.Name;
                MsgBox.Show(string.Format(Resources.CertVerifyError, nameRow, sertInfo.SN, sertInfo.GetDateBeg.ToString("dd.MM.yyyy"),
                    sertInfo.GetDateEnd.ToString("dd.MM.yyyy")) + " Термін дії сертифіката закінчився.",
                    Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return false;
        }

        return true;
    }

    /// <summary>
    /// Проверка сертфиката на подлинность
    /// </summary>
    /// <param name="Certif">Данные сертфиката</param>
    /// <returns>Признак - проверка прошла успешно = true</returns>
    public static bool CertVerify(byte[] Certif) =>
        CertVerify(Certif, true);

    /// <summary>
    /// Same as the full overload, with the report thrown away.
    /// </summary>
    public static bool CertVerify(byte[] Certif, bool ShowMessage) =>
        CertVerify(Certif, ShowMessage, out _);

    public static bool CertVerify(byte[] CertifBuff, bool ShowMessage, out string ErorrReport)
    {
        ErorrReport = string.Empty;
        StringBuilder report = new();
        // Checks against the global sign-check parameters at the current time; the text report is
        // returned through ErorrReport even when the check passes.
        int nRes = DocSignStatusProc.CheckCertValid(CertifBuff, Client.Globals.SignCheckParams, DateTime.Now, Client.Globals.UserID, report);
        ErorrReport = report.ToString();

        // Only these two result codes count as failure; any other code returns true.
        if (nRes == 15 || nRes == 101)
        {
            if (ShowMessage)
                MsgBox.Show(ErorrReport, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Appends up to two children to the CARD node: DOCSIGNNATIVE for the native data and DOCSIGN
    /// for the stored sign file. Each holds LZMA-packed, Base64 content with filename and sendstt
    /// attributes, and nothing is added when CARD is missing.
    /// </summary>
    private static void AddNativeSigns(XmlDocument outDoc, ZDocumentImplData docData, string nativeFName, string govFName, IReps repsIntf)
    {
        XmlNode? card = outDoc.SelectSingleNode("/ZVIT/ORG/CARD");
        if (card == null)
            return;

        DocSendStt outSendStt;
        // For a sent, accepted or registered document, the status written is the sign data's
        // STATE, or SEND_ERROR when there is no sign file; any other status is written as it is.
        switch (docData.FDocSendStt)
        {
            case DocSendStt.SEND_OK:
            case DocSendStt.ACCEPT_OK:
            case DocSendStt.REG_OK:
                outSendStt = docData.FDocSignData.SIGNFILE == null ? DocSendStt.SEND_ERROR : (DocSendStt)docData.FDocSignData.STATE;
                break;
            default:
                outSendStt = docData.FDocSendStt;
                break;
        }

        // The second output of GetNativeDataForSign is ignored; null data means no DOCSIGNNATIVE
        // element.
        byte[] nativeData = repsIntf.GetNativeDataForSign(docData.FCardCode, out _);
        if (nativeData != null)
        {
            XmlElement nativeEl;
            XmlText nativeText;
            XmlAttribute attr;
            byte[] ZippedText;
            ZipPacker.PackXmlLZMA(nativeData, out ZippedText);
            nativeEl = outDoc.CreateElement("DOCSIGNNATIVE");

            nativeText = outDoc.CreateTextNode(Convert.ToBase64String(ZippedText));
            ZippedText = null;
            attr = outDoc.CreateAttribute("filename");
            attr.Value = nativeFName;
            _ = nativeEl.Attributes.Append(attr);

            attr = outDoc.CreateAttribute("sendstt");
            // The enum is written by its name, not by its number.
            attr.Value = outSendStt.ToString();
            _ = nativeEl.Attributes.Append(attr);

            _ = nativeEl.AppendChild(nativeText);
            _ = card.AppendChild(nativeEl);
        }

        // DOCSIGN is added only when the sign data holds a SIGNFILE; it uses the same status as
        // DOCSIGNNATIVE.
        if (!docData.FDocSignData.IsSIGNFILENull())
        {
            byte[] ZippedText;
            ZipPacker.PackXmlLZMA(docData.FDocSignData.SIGNFILE, out ZippedText);
            XmlElement GovSignEl;
            XmlText GovSignText;
            XmlAttribute attr;
            GovSignEl = outDoc.CreateElement("DOCSIGN");

            GovSignText = outDoc.CreateTextNode(Convert.ToBase64String(ZippedText));
            ZippedText = null;
            attr = outDoc.CreateAttribute("filename");
            attr.Value = govFName;
            _ = GovSignEl.Attributes.Append(attr);

            attr = outDoc.CreateAttribute("sendstt");
            attr.Value = outSendStt.ToString();
            _ = GovSignEl.Attributes.Append(attr);

            _ = GovSignEl.AppendChild(GovSignText);
            _ = card.AppendChild(GovSignEl);
        }
    }

    /// <summary>
    /// Writes a KVTLIST under CARD with one KVT element for each qualifying journal row of the
    /// card; nothing happens when CARD is missing.
    /// </summary>
    private static void AddNativeKvt(XmlDocument outDoc, ZDocumentImplData docData, string nativeFName, string govFName, IReps repsIntf)
    {
        XmlNode? card = outDoc.SelectSingleNode("/ZVIT/ORG/CARD");
        if (card == null)
            return;

        XmlElement el;
        XmlText data;
        XmlAttribute attr;

        ZvitData.DocJournalDS DocJour = repsIntf.GetDocFileJournal(docData.FCardCode, true);

        // The list is appended before filtering, so a card with no qualifying rows still gets an
        // empty KVTLIST.
        el = outDoc.CreateElement("KVTLIST");
        _ = card.AppendChild(el);

        // Rows with a null RCVTYPE or OPERTYPE are skipped.
        foreach (ZvitData.DocJournalDS.CARDJOURNALOPERRow row in DocJour.CARDJOURNALOPER)
        {
            // квитанции подписи не выводим 02.08.2018
            if (!row.IsRCVTYPENull() && row.RCVTYPE == 1 && // обратные и не квитанции обработки подписи
                !row.IsOPERTYPENull() && row.OPERTYPE != (decimal)DocSendStt.SEND_OK && row.OPERTYPE != (decimal)DocSendStt.REG_OK)
            {
                XmlElement cElement;
                cElement = outDoc.CreateElement("KVT");
                byte[]? journalData = null;
                // Every non-null column except DATAFILE becomes an attribute named after the
                // column. DateTime values use literal dots and colons, day.month.year
                // hours:minutes:seconds, and other values use the invariant culture, so the output
                // does not depend on the user's locale.
                foreach (DataColumn col in DocJour.CARDJOURNALOPER.Columns)
                    if (!row.IsNull(col.ColumnName))
                    {
                        if (col.ColumnName == "DATAFILE")
                            journalData = row.DATAFILE;
                        else
                        {
                            attr = outDoc.CreateAttribute(col.ColumnName);
                            if (col.DataType == typeof(DateTime))
                                attr.Value = ((DateTime)row[col.ColumnName]).ToString(@"dd\.MM\.yyyy HH\:mm\:ss");
                            else
                                attr.Value = Convert.ToString(row[col.ColumnName], CultureInfo.InvariantCulture);
                            _ = cElement.Attributes.Append(attr);
                        }
                    }
                // The DATAFILE bytes, when present, become the packed Base64 text of the KVT
                // element.
                if (journalData != null)
                {
                    ZipPacker.PackXmlLZMA(journalData, out byte[] ZippedText);
                    data = outDoc.CreateTextNode(Convert.ToBase64String(ZippedText));
                    ZippedText = null;
                    _ = cElement.AppendChild(data);
                }
                _ = el.AppendChild(cElement);
            }
        }
    }

    /// <summary>
    /// Replaces any existing file at the path and returns a message in every case: the success text
    /// and the full path on a new line, or SaveFileErrorMsg with the file name and the reason.
    /// Access denied uses GalsaRix.FileAccessDenied as the reason, and any other exception uses its
    /// message.
    /// </summary>
    private static string SaveCryptedDocToFileSystem(string FullPathFileName, byte[] cryptBuf)
    {
        string fileName = string.Empty;
        try
        {
            // Set first so the error messages can name the file; if this call itself throws, the
            // name stays empty.
            fileName = Path.GetFileName(FullPathFileName);
            if (File.Exists(FullPathFileName))
                File.Delete(FullPathFileName);
            File.WriteAllBytes(FullPathFileName, cryptBuf);

            return ZvitInterface.Doc.DocEdit.SaveFileMess + "\r\n" + FullPathFileName;
        }
        catch (UnauthorizedAccessException)
        {
            return string.Format(ZvitInterface.Doc.DocEdit.SaveFileErrorMsg, fileName, GalsaRix.FileAccessDenied);
        }
        catch (Exception exc)
        {
            return string.Format(ZvitInterface.Doc.DocEdit.SaveFileErrorMsg, fileName, exc.Message);
        }
    }
}
