/*
 * Processes incoming mail messages that carry an XML report file addressed to this firm, or a
 * rejection message, and answers the sender with receipt messages. ProcessMessage first skips
 * inter-server requests and receipt types, then handles the two rejection types by updating the
 * journal and document states. Otherwise it parses /ZVIT/TRANSPORT/VERSION and every /ZVIT/ORG
 * node: it checks the corporate licence, resolves or creates the organisation through
 * CheckCreateOrg, and imports each CARD through LoadDocument. It then sends first and second
 * receipts through the SendKvt helpers and may start PDF export. Init must run before BeginProcess
 * or ProcessMessage, because both read the context it stores; the corporate flag it computes
 * steers org matching, move types and receipt states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Data;
using MELVILIA.Config;
using ZvitInterface.Mail;
using ZvitInterface;
using System.Windows.Forms;
using ZvitInterface.Utl;
using ZvitData;
using MELVILIA.Document;

namespace ZvitShared.MailFiltering.Filters
{
    /// <summary>
    /// Обробка кореспондентського повідомлення з файлом документу
    /// </summary>
    public class CorpMailFilter : IMailProcessor
    {
        #region " Fields "

        /// <summary>
        /// Once true, LoadLicSubSystems skips the enabled-module lookup; only the program sub-type
        /// branch sets it, so the lookup runs again on each Init otherwise.
        /// </summary>
        private bool licInfoLoaded = false;
        /// <summary>
        /// Corporate mode: enables the per-org licence check, lets CheckCreateOrg accept other
        /// firms, selects the journal move type and lets receipts change the document send state.
        /// Only the sub-type branch sets it back to false.
        /// </summary>
        private bool isCorp = false;
        /// <summary>
        /// Cache for the idKey property: _idOrg is the firm whose key was resolved, and _idKey is
        /// that key id, with 0 meaning no key is resolved.
        /// </summary>
        private long _idOrg = 0;
        private uint _idKey = 0;

        /// <summary>
        /// Stored by Init; null before it, which BeginProcess turns into an
        /// InvalidOperationException.
        /// </summary>
        private Helpers.Ctx _Ctx;
        /// <summary>
        /// Settings read here decide organisation auto-creation and updating, duplicate handling
        /// and when the second receipt is sent.
        /// </summary>
        private CorpParams _CorpParams;

        //код типу звіту "Разом"
        private const long TotalRepCode = 1;

        #endregion

        /// <summary>
        /// Takes the corporate parameters from the environment service, or a default-constructed
        /// set when that service is not registered.
        /// </summary>
        public CorpMailFilter()
        {
            var corpParams = MELVILIAEnvironment.GetObject<ICorpParams>();
            if (corpParams != null)
                _CorpParams = corpParams.Params;
            else
                _CorpParams = new CorpParams();
        }

        /// <summary>
        /// Must be called before processing, because every later step dereferences _Ctx and relies
        /// on the corporate flag computed here.
        /// </summary>
        public void Init(Helpers.Ctx context)
        {
            _Ctx = context;

            LoadLicSubSystems();
        }

        /// <summary>
        /// Nothing is stored: this processor does not use the list of other processors.
        /// </summary>
        public void SetListMailProcessor(List<IMailProcessor> ListMailProcessor)
        {
        }

        /// <summary>
        /// Получение Id корпоративной лицензии
        /// </summary>
        private uint idKey
        {
            // Resolves lazily and caches per firm. For example, after a key is found for firm 10,
            // a switch to firm 11 makes the check below true again and repeats the lookup.
            get
            {
                // A failed lookup leaves _idKey at 0 without updating _idOrg, so the next read
                // retries.
                if (_idKey == 0 || _idOrg != _Ctx.FirmCode)
                {
                    //если ключ уже найден для этой конторы, ничего не делаем
                    IOrg org = MELVILIAEnvironment.GetObject<IOrg>();

                    var config = ObjHelper.GetGlobalConfig;

                    // The first value of the firm's KEY field is the licence key; a null array, a
                    // null first item or DBNull all give no key.
                    object[] keyObj = org.GetOrgFieldsByCode(_Ctx.FirmCode, "\"KEY\"");
                    string keyCode = (keyObj != null && keyObj[0] != null && keyObj[0] != DBNull.Value ? keyObj[0].ToString() : null);
                    if (!string.IsNullOrEmpty(keyCode))
                    {
                        ExeCryptor.LicInfo licInfo;
                        // The licence query takes the firm's EDRPOU, department, key, the
                        // new-interop flag and the network flag; only on success are both cache
                        // fields updated together.
                        if (MELVILIAEnvironment.GetObject<ExeCryptor.IProtect>().GetLicenseParams(_Ctx.FirmEDRPOU, _Ctx.FirmDept,
                            keyCode, config.InteropMode == PrgInteropMode.New, _Ctx.IsNet, out licInfo))
                        {
                            _idOrg = _Ctx.FirmCode;
                            _idKey = licInfo.EKeyID;
                        }
                        else
                            _idKey = 0;
                    }
                    else
                        _idKey = 0;
                }

                // 0 means no usable corporate key, and the per-org licence check in ProcessMessage
                // then fails for every org.
                return _idKey;
            }
        }

        /// <summary>
        /// Загрузка информации о лицензируемых подсистемах из лицензии
        /// </summary>
        private void LoadLicSubSystems()
        {
            // For this program sub-type, corporate mode is always off and the licence is marked
            // loaded both here and in the shared context.
            if (MELVILIAEnvironment.GetObject<IGlobalConfig>().PrgSubType == GlobalCfgPrgSubType.Zms)
            {
                isCorp = false;
                licInfoLoaded = true;
                _Ctx.LicInfoLoaded = true;
                return;
            }

            if (!licInfoLoaded)
            {
                // The firm counts as corporate when either of the two module ids is enabled;
                // otherwise isCorp keeps whatever value it already had.
                List<int> enabledModules = MELVILIAEnvironment.GetObject<ExeCryptor.IProtect>().GetEnabledModules(_Ctx.FirmCode);
                if (enabledModules.Contains(53264) || enabledModules.Contains(53312))
                    isCorp = true;

                // Only the context flag is set on this path; the instance flag stays false.
                _Ctx.LicInfoLoaded = true;
            }
        }

        //сброс инфы о подсистемах в ссылке на проект
        public static void ResetLicInfo(Helpers.Ctx lx)
        {
            // Clears only the context flag; the fields of existing filter instances are left
            // unchanged.
            lx.LicInfoLoaded = false;
        }

        /// <summary>
        /// Unused entry point of the interface; the parameters are ignored.
        /// </summary>
        public void RunModule(object param1, object param2, object param3, object param4, object param5)
        {
            //not used
        }

        /// <summary>
        /// Always -1: no sub-system is reported.
        /// </summary>
        public int GetSubSystem()
        {
            //not used
            return -1;
        }

        /// <summary>
        /// Only guards that Init ran; no per-batch state is prepared.
        /// </summary>
        public void BeginProcess(IMailReceivePrt mailProto)
        {
            if (_Ctx == null)
                throw new InvalidOperationException("Init() method has not been called!");
        }

        public void EndProcess(IMailReceivePrt mailProto)
        { }

        /// <summary>
        /// Return values: -1 when the message is not one this code takes (wrong type, not XML, no
        /// version or org node, no successful card); 0 when it was handled, including when only a
        /// failure receipt went out; 2 or -2 when a card names a parent document that does not
        /// exist yet.
        /// </summary>
        public long ProcessMessage(ZMailFile mf, string dataFileName, ExchangeMsgWay exchangeMsgWay, ZvitInterface.Mail.MailHeader header, 
            byte[] body, byte[] docBody, IMailReceivePrt mailProto, IMailAnswTransport mailAnswTransport, ZvitShared.EDI.EDIMessage EDIMessage)
        {
            //если это заявка на межсерверный обмен, пропускаем 
            var govTypes = ObjHelper.GetGovQry.GetReqtypes();
            // A missing ReqType header defaults to "0"; a non-numeric value makes Convert.ToInt32
            // throw out of this method.
            if (govTypes.Contains(Convert.ToInt32(header.GetValue(MailHeader.HeaderKeys.ReqType, "0"))))
                return -1;

            //співставляемый файл - отчет в xml-формате
            var xmlDoc = new XmlDocument();       //будем проверять стардартный тег xml

            string ks_str;
            MailHeader.KvtDocType kvtDocType = MailHeader.KvtDocType.Unknown;
            int version;
            // Read once here, because both rejection branches and the import path store it as the
            // document's last SDO version.
            long? sdoDocVer = header.SdoDocVer;

            ks_str = header.GetValue(MailHeader.HeaderKeys.DocType, string.Empty);
            if (!string.IsNullOrEmpty(ks_str))
            {
                // Enum.Parse accepts a member name or a number; any text it rejects leaves the
                // type Unknown, which falls through to the XML path.
                try { kvtDocType = (MailHeader.KvtDocType)Enum.Parse(typeof(MailHeader.KvtDocType), ks_str); }
                catch { }
            }

            // Receipts, queries and answers are never imported as documents here.
            switch (kvtDocType)
            {
                case MailHeader.KvtDocType.AnswErrFormat: //квитанция на ошибочно упакованный файл
                case MailHeader.KvtDocType.KS_1_1:
                case MailHeader.KvtDocType.KS_1_2:
                case MailHeader.KvtDocType.KS_2_4:
                case MailHeader.KvtDocType.KS_2_5:
                case MailHeader.KvtDocType.KS_2_6:
                case MailHeader.KvtDocType.KS_3_1:
                case MailHeader.KvtDocType.KS_3_2:
                case MailHeader.KvtDocType.KS_3_3:
                case MailHeader.KvtDocType.KS_3_4:
                case MailHeader.KvtDocType.KS_3_5:
                case MailHeader.KvtDocType.QryDocument:
                case MailHeader.KvtDocType.AnswDocument:
                case MailHeader.KvtDocType.AnswCompany:
                    return -1;
            }

            // A rejection from the counterpart: the document is found by the message id in the
            // operations journal, its states are reset, and an acknowledgement is sent back.
            if (kvtDocType == MailHeader.KvtDocType.ReplReject)
            {
                var govQry = MELVILIAEnvironment.GetObject<IReps>();
                ZvitData.DocJournalDS.CARDJOURNALOPERDataTable allDatas = govQry.GetJournalOperByName(header.GetValue(MailHeader.HeaderKeys.MessageID), null, 0);
                long idParent = -1;
                // The first row with a positive card code wins. With no rows idParent stays -1;
                // with rows but none positive it ends as the last row's non-positive code.
                if (allDatas != null)
                    foreach (DocJournalDS.CARDJOURNALOPERRow rw in allDatas)
                    {
                        idParent = rw.CARDCODE;
                        if (idParent > 0)
                            break;
                    }

                // The raw message body is kept in the journal under the rejection state, with the
                // file group id from the header.
                govQry.AddCardJournalOperWithSendStt(idParent, header.GetValue(MailHeader.HeaderKeys.MessageID), OperFileType.TransportMessage,
                        DocSendStt.RReplReject, string.Empty, body, null, 6,
                        header.GetValue(MailHeader.HeaderKeys.FileIDGroup), null, _Ctx.UserLogin);

                // Resets the document and flow states to their defaults, clears the receiver and
                // removes the card from the signing register, in that order.
                govQry.SaveDocSTT(idParent, DefSTT.DefStt);
                govQry.SaveDocFlowSTT(idParent, DefSTT.defSkrStt);
                govQry.SetDocReceiver(idParent, null, null);
                govQry.DeleteFromDocSigningReestr(null, idParent);

                if (sdoDocVer.HasValue)
                    govQry.SetSdoLastVer(idParent, sdoDocVer.Value);

                // The reply header swaps every sender/recipient pair of the incoming header and
                // puts this firm in as sender, so the answer goes back along the same route.
                string recipient = header.GetValue(MailHeader.HeaderKeys.Sender);
                // "N" format gives 32 hex digits with no dashes, so the receipt file name is
                // unique per answer.
                string fileName = Guid.NewGuid().ToString("N") + ".KVT";
                MailHeader newHeader = new MailHeader(false, false)
                {
                      {MailHeader.HeaderKeys.MessageID, header.GetValue(MailHeader.HeaderKeys.MessageID)}
                    , {MailHeader.HeaderKeys.SenderEdrpou, _Ctx.FirmEDRPOU}
                    , {MailHeader.HeaderKeys.SenderTin, _Ctx.FirmEDRPOU}
                    , {MailHeader.HeaderKeys.FileExtOrg, _Ctx.FirmName}
                    , {MailHeader.HeaderKeys.DocDate, DateTime.Now.ToShortDateString()}
                    , {MailHeader.HeaderKeys.Sender, header.GetValue(MailHeader.HeaderKeys.Recipient)}
                    , {MailHeader.HeaderKeys.GovTypeId, header.GetValue(MailHeader.HeaderKeys.RecipGovTypeId)}
                    , {MailHeader.HeaderKeys.RecipTin, header.GetValue(MailHeader.HeaderKeys.SenderTin)}
                    , {MailHeader.HeaderKeys.RecipOrg, header.GetValue(MailHeader.HeaderKeys.FileExtOrg)}
                    , {MailHeader.HeaderKeys.Recipient, header.GetValue(MailHeader.HeaderKeys.Sender)}
                    , {MailHeader.HeaderKeys.RecipGovTypeId, header.GetValue(MailHeader.HeaderKeys.GovTypeId)}
                };
                // Marked as an answer to a rejection, so the counterpart handles it in the
                // ReplToReject branch below.
                newHeader.HdrKvtDocType = MailHeader.KvtDocType.ReplToReject;

                string kvtBody = "Квитанцію про відхилення доставлено успішно";
                // The message is the header block followed by the 1251-encoded text. For example,
                // a 200-byte header and a 45-byte text give 245 bytes with the text starting at
                // index 200.
                byte[] bodyDOS866 = Encoding.GetEncoding(1251).GetBytes(kvtBody);
                byte[] msgBlock = null;
                msgBlock = newHeader.GetBlock();
                int l = msgBlock.Length;
                Array.Resize(ref msgBlock, bodyDOS866.Length + l);
                bodyDOS866.CopyTo(msgBlock, l);
                // Unlike SendKvt, this answer goes by direct address and is never encrypted.
                mailAnswTransport.SendAnswKvt(recipient, fileName, msgBlock, MailAddrType.Direct, false, idParent);
                // The protocol entry decodes docBody as code page 1251 text.
                mailProto.AddText("Отримано квитанцію відхилено.", Encoding.GetEncoding(1251).GetString(docBody));
                return 0;

            }

            // The counterpart's acknowledgement of a rejection sent from here: it is recorded only
            // while the document is still in the outgoing-rejection state.
            if (kvtDocType == MailHeader.KvtDocType.ReplToReject)
            {
                var govQry = MELVILIAEnvironment.GetObject<IReps>();
                // Same lookup as in the rejection branch, with the extra filter argument 14 passed
                // as it stands.
                ZvitData.DocJournalDS.CARDJOURNALOPERDataTable allDatas = govQry.GetJournalOperByName(header.GetValue(MailHeader.HeaderKeys.MessageID), 
                                                                            14, 0);
                long idParent = -1;
                if (allDatas != null)
                    foreach (DocJournalDS.CARDJOURNALOPERRow rw in allDatas)
                    {
                        idParent = rw.CARDCODE;
                        if (idParent > 0)
                            break;
                    }

                // A document in any other send state gets no journal entry and no protocol text,
                // but the method still returns 0.
                if (govQry.GetDocSendStt(idParent) == (int)DocSendStt.ORepReject)
                {
                    govQry.AddCardJournalOperWithSendStt(idParent, header.GetValue(MailHeader.HeaderKeys.MessageID), OperFileType.TransportMessage,
                        DocSendStt.RReplRejectAnsw, string.Empty, body, null, 6,
                        header.GetValue(MailHeader.HeaderKeys.FileIDGroup), null, _Ctx.UserLogin);

                    govQry.SaveDocSTT(idParent, (long)DocSendStt.EReplRejectAnsw);
                    mailProto.AddText("Отримано квитанція на квитанцію відхилено.", Encoding.GetEncoding(1251).GetString(docBody));
                }

                // The SDO version is stored even when the state check above failed.
                if(sdoDocVer.HasValue)
                    govQry.SetSdoLastVer(idParent, sdoDocVer.Value);

                return 0;
            }
            
            // Only the first five bytes are compared, case-insensitively, as UTF-8 text; anything
            // else before the declaration, including a byte order mark, gives -1.
            if (docBody.Length < 5)
                return -1;
            if (string.Compare(Encoding.UTF8.GetString(docBody, 0, 5), "<?xml", true) != 0)
                return -1;

            try
            {
                // Any parse failure is treated as "not this filter's message" rather than as an
                // error receipt.
                xmlDoc = XmlUtils.Load(docBody);
            }
            catch
            {
                return -1;
            }

            XmlNode versionNode;
            // Files without the transport version node are not the report format handled here.
            versionNode = xmlDoc.SelectSingleNode("/ZVIT/TRANSPORT/VERSION");
            if (versionNode == null)
                return -1;

            //получение версии
            string verStr = string.Empty;
            version = 0;
            // The version is the first run of digits in the node text; for example "5.2" gives 5.
            // No digits, or a node with no child (the NullReferenceException is swallowed), leaves
            // 0.
            try
            {
                verStr = versionNode.FirstChild.Value;
                var mt = System.Text.RegularExpressions.Regex.Match(verStr, @"\d+");
                if (mt.Success)
                {
                    version = int.Parse(mt.Value);
                    mt = mt.NextMatch();
                    if (mt.Success)
                        int.Parse(mt.Value);
                }
            }
            catch
            { }

            // Any version below 4, including the 0 from an unreadable node, is answered with a
            // header-only failure receipt and counted as handled.
            if (version < 4)
            {
                SendFailKvt(header,
                    "Відхилено, оскільки файл створений у програмі версії нижче 10.00.190. Оновіть до останньої версії програму та відправте звіт знову.",
                    mailAnswTransport);
                return 0;
            }

            //нода юр. лиц
            XmlNodeList orgNodeList;
            // At least one ORG node is required; all of them are processed in document order.
            orgNodeList = xmlDoc.SelectNodes("/ZVIT/ORG");
            if (orgNodeList == null || orgNodeList.Count == 0)
                return -1;

            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            //для быстрого получени¤ кода типа расхода по имени это сделано тут один раз
            Dictionary<string, int> classifDict = null;
            System.Data.DataTable repCodeTable = null;

            // Stays -1 unless at least one card imports successfully.
            int result = -1;
            foreach (System.Xml.XmlNode node in orgNodeList)
            {
                // In corporate mode, each org's licence must list a corporate key equal to this
                // firm's key id; a single failing org stops the whole message with a failure
                // receipt and return 0.
                if (isCorp)
                {
                    // The org's KEY field selects the cached licence; a missing field becomes an
                    // empty string rather than null.
                    string rnn = GetChildNodeValue(node.SelectSingleNode("FIELDS"), "KEY") ?? string.Empty;
                    ExeCryptor.LicInfo lc = MELVILIAEnvironment.GetObject<ExeCryptor.IProtect>().GetLicInfoCache(rnn);
                    bool hasLic = false;
                    // A zero idKey, an unknown licence or a licence with no key list all leave
                    // hasLic false.
                    if (idKey != 0 && lc != null && lc.CorpKeys != null)
                    {
                        foreach (ExeCryptor.LicInfo.CorpKey ck in lc.CorpKeys)
                        {
                            if (ck.ID == idKey)
                            {
                                hasLic = true;
                                break;
                            }
                        }
                    }

                    if(!hasLic)
                    {
                        SendFailKvt(header, Resource.ZvitSharedResource.ErrCorpInpLic, mailAnswTransport);
                        return 0;
                    }
                }


                string orgProto;
                // In non-corporate mode only this firm's own EDRPOU matches; 0 means the org was
                // not resolved.
                long idOrgFile = CheckCreateOrg(node.SelectSingleNode("FIELDS"), isCorp, out orgProto);

                foreach (System.Xml.XmlNode cardNode in node.SelectNodes("CARD"))
                {
                    // A card flagged with receipts is handled by the generic import of the whole
                    // file, and the method returns 0 right after it, so no later cards or orgs are
                    // processed.
                    string kvt = cardNode.Attributes["CARDWITHKVT"]?.Value;
                    if (kvt != null && kvt != "0")
                    {
                        List<string> lerrs = new List<string>();
                        // The generic import gets the whole file body, not just this card; one
                        // protocol line is written per imported item.
                        foreach (ZDocImpItem item in ObjHelper.GetReps.ImportUNIXMLDoc(dataFileName, docBody, null, idOrgFile, false, true, null,
                            _Ctx.IdUser, DocMoveType.Journal, true, false, lerrs, false, TypeImpDup.AlwaysCreate, 0, _Ctx.FirmCode,
                            false, false, null, null, false, null, null))
                        {
                            //пока не много пишем лог, если документ не заимпортировался то мы не получим даже этот лог и отчет будет лежать нетронутым
                            string docInfo = "Відправник: " + (orgProto ?? string.Empty) + "\r\n" +
                                "Документ: " + (item.pImpFilesFormCharCode ?? string.Empty) + " " + (item.pImpFilesDocName ?? string.Empty);
                            mailProto.AddText("Отримано документ", docInfo);
                        }

                        return 0;
                    }

                    //подсистема обработки
                    ZFormPartSubSys subSys = ZFormPartSubSys.MainOper;

                    bool succeeded;
                    bool hasCheckErrors;
                    string checkDocErrors;
                    bool resendKvt;
                    string resErrInfo = string.Empty;
                    // Starts as the org code from CheckCreateOrg; 0 means the sender's org was not
                    // matched.
                    long importedCardCode = idOrgFile;
                    ZDocImpItem impItem = null;
                    try
                    {
                        ZvitData.TmplDS.FORMDataTable tmplTable;

                        // The form template is found by the card's CHARCODE; with no code,
                        // LoadDocument throws "form not found".
                        string charCode = GetChildNodeValue(cardNode, "FIELDS/CHARCODE");
                        if (!string.IsNullOrEmpty(charCode))
                            tmplTable = reps.GetFormByCHARCODE(charCode);
                        else
                            tmplTable = null;

                        // An unmatched org is retried with foreign orgs allowed only for SIGNCMPL
                        // 5 forms, the same value that selects the Active sub-system in
                        // LoadDocument.
                        if (importedCardCode == 0)
                        {
                            //файл от конторы - надо проверить ket
                            if (tmplTable != null && tmplTable.Count > 0 && !tmplTable[0].IsSIGNCMPLNull() && tmplTable[0].SIGNCMPL == 5)
                            {
                                importedCardCode = CheckCreateOrg(node.SelectSingleNode("FIELDS"), true, out orgProto);
                            }

                            // Still unmatched: break leaves the card loop for this org, sends no
                            // receipt and moves on to the next org.
                            if (importedCardCode == 0)
                            {
                                break;
                            }
                        }

                        bool hasNoParentThenLeave = false;
                        //новый документ, его надо загрузить
                        LoadDocument(importedCardCode, cardNode, xmlDoc.FirstChild.OuterXml, tmplTable, mailAnswTransport,
                            ref classifDict, ref repCodeTable, out impItem, out hasCheckErrors, out checkDocErrors, out resendKvt, ref subSys,
                            out hasNoParentThenLeave);

                        // LoadDocument found a parent id that is not yet in the database; impItem
                        // is null and nothing was created.
                        if (hasNoParentThenLeave)
                        {
                            // DocDate must be yyyyMMddHHmmss; a missing or malformed value throws
                            // and is caught below as a general failure, which sends a header-only
                            // receipt.
                            DateTime s_date = DateTime.ParseExact(header.GetValue(MailHeader.HeaderKeys.DocDate).ToString(), "yyyyMMddHHmmss",
                              System.Globalization.CultureInfo.InvariantCulture);

                            // Today is midnight, so a message dated at noon on day D gives -2 up
                            // to day D+4 and 2 from day D+5 on.
                            if (DateTime.Today >= s_date.AddDays(4))
                            {
                                return 2L;
                            }

                            return -2L;
                        }

                        // From here on, impItem is the item LoadDocument filled; its card code is
                        // the created or reused document.
                        succeeded = true;
                        if (sdoDocVer.HasValue)
                            reps.SetSdoLastVer(impItem.pImpFilesCardCode, sdoDocVer.Value);

                        // When earlier receipts were resent instead, no new journal entry, unread
                        // mark or protocol line is made.
                        if (!resendKvt)
                        {
                            // The returned journal operation code is used below to verify the
                            // signatures stored with this message.
                            long journalOperCode = reps.AddCardJournalOper(impItem.pImpFilesCardCode, header.GetValue(MailHeader.HeaderKeys.MessageID),
                                OperFileType.TransportMessage, DocSendStt.STTWasNo, null, body, 0, (int)MailExDirect.Received,
                                header.GetValue(MailHeader.HeaderKeys.SenderTin), header.GetValue(MailHeader.HeaderKeys.Sender), _Ctx.UserLogin, exchangeMsgWay);

                            string idMess = string.Empty;
                            idMess = header.GetValue(MailHeader.HeaderKeys.GovTypeName, string.Empty);
                            // Marks the operation unread using the incoming GovTypeName as the
                            // message label.
                            reps.MarkDocOpUnreaded(UreadDocType.Unrd1, impItem.pImpFilesCardCode, DocSendStt.STTWasNo, idMess);

                            // DPI03001 forms are journalled but get no protocol line, and further
                            // down no receipts and no PDF export.
                            if (impItem != null && impItem.pImpFilesFormCharCode != "DPI03001")
                            {
                                string docInfo = "Відправник: " + (orgProto ?? string.Empty) + "\r\n" +
                                    "Документ: " + (impItem.pImpFilesFormCharCode ?? string.Empty) + " " + (impItem.pImpFilesDocName ?? string.Empty);

                                // Any other verification result adds no signature line.
                                switch (Helpers.SignHelper.ChekSignJournal(_Ctx, journalOperCode))
                                {
                                    case UniCrypt.VerificationOfSignatures.NoSignatures:
                                        docInfo += "\r\nВідсутні підписи на документі";
                                        break;
                                    case UniCrypt.VerificationOfSignatures.Valid:
                                        docInfo += "\r\nПідписи на документі вірні";
                                        break;
                                    case UniCrypt.VerificationOfSignatures.Invalid:
                                        docInfo += "\r\nПідписи на документі неправильні";
                                        break;
                                    case UniCrypt.VerificationOfSignatures.CannotVerify:
                                        docInfo += "\r\nВідсутня можливість перевірити підписи на документі";
                                        break;
                                }

                                mailProto.AddText("Отримано документ", docInfo);
                            }
                        }

                        // One successful card is enough for the method to return 0, even if later
                        // cards fail.
                        result = 0;
                    }
                    catch (ImportException ex)
                    {
                        succeeded = false;
                        resErrInfo = ex.Message;
                        // The flags are reset so the code below takes the plain failure path with
                        // no check errors and no resend.
                        hasCheckErrors = false;
                        checkDocErrors = null;
                        resendKvt = false;
                    }
                    catch (Exception ex)
                    {
                        succeeded = false;
                        resErrInfo = ex.ToString();
                        hasCheckErrors = false;
                        checkDocErrors = null;
                        resendKvt = false;
                    }

                    // On failure impItem may be null here; then only the header-based failure
                    // receipt is sent and the export below is skipped.
                    if (impItem == null || impItem.pImpFilesFormCharCode != "DPI03001")
                    {
                        // After a resend of earlier receipts, no new receipts are sent, but the
                        // PDF export below still runs.
                        if (!resendKvt)
                        {
                            //ставим результат обработки
                            if (succeeded)
                            {
                                // && binds tighter than ||, so the state changes when (isCorp and
                                // not MainOper) or when Active. For example, isCorp false with
                                // Active gives true, and isCorp true with MainOper gives false.
                                SendSucceessKvt(impItem.pImpFilesCardCode, header, impItem, mailAnswTransport, isCorp && subSys != ZFormPartSubSys.MainOper || subSys == ZFormPartSubSys.Active);

                                // With send-after-check, the second receipt goes out at once and
                                // follows the check result; otherwise the document waits for it.
                                // For a non-corporate import no check runs, hasCheckErrors stays
                                // false and the success receipt is sent.
                                if (_CorpParams.SendKvt2 == CorpSendKvt2.SendAfterCheck)
                                {
                                    if (hasCheckErrors)
                                        SendFailKvt2(impItem.pImpFilesCardCode, header, impItem, checkDocErrors ?? string.Empty, mailAnswTransport, isCorp && subSys != ZFormPartSubSys.MainOper || subSys == ZFormPartSubSys.Active);
                                    else
                                        SendSucceessKvt2(impItem.pImpFilesCardCode, header, impItem, mailAnswTransport, isCorp && subSys != ZFormPartSubSys.MainOper || subSys == ZFormPartSubSys.Active);
                                }
                                else
                                    reps.SaveDocSTT(impItem.pImpFilesCardCode, (int)DocSendStt.WaitKvtAfterCheck);
                            }
                            else if (impItem == null)
                                SendFailKvt(header, resErrInfo, mailAnswTransport);
                            else
                                SendFailKvt(impItem.pImpFilesCardCode, header, impItem, resErrInfo, mailAnswTransport, isCorp && subSys != ZFormPartSubSys.MainOper || subSys == ZFormPartSubSys.Active);
                        }

                        // Export runs only for a non-packet-child document or a child that has a
                        // parent; every exception is logged and flagged on the context, so the
                        // loop goes on with the next card.
                        try
                        {
                            long cardCode = impItem != null ? impItem.pImpFilesCardCode : 0;
                            if (impItem != null && (!reps.CheckIsPacketDocChild(cardCode)
                            || reps.GetIDParentByCardCode(cardCode) > 0L))
                            {
                                var part = PdfExportPart.CorpIncMail;
                                PdfExportChkResult PDFExpChkResult = PdfExportChkResult.NoExportEnabled;
                                // Space and permission are checked only when auto-export is
                                // enabled for incoming corporate mail; otherwise the result stays
                                // NoExportEnabled and nothing happens.
                                if (reps.CheckAutoExportPDFEnabled(_Ctx.FirmCode, part))
                                {
                                    PDFExpChkResult = reps.CanSaveExportedDocuments(_Ctx.FirmCode);
                                }

                                if (PDFExpChkResult == PdfExportChkResult.Yes
                                || PDFExpChkResult == PdfExportChkResult.ForcePrepare)
                                {
                                    // Yes and ForcePrepare both mark the document as in progress,
                                    // but only Yes exports it now.
                                    reps.SetAutoExportPDFFlag(cardCode, PdfExportState.InProgress);

                                    if (PDFExpChkResult != PdfExportChkResult.ForcePrepare)
                                    {
                                        Mechanics.PDFExport pdfExport = new Mechanics.PDFExport(part, _Ctx);
                                        pdfExport.ExportSingleDocument(cardCode, false);
                                    }
                                }
                                else if (PDFExpChkResult == PdfExportChkResult.NoSpace)
                                {
                                    // With no free space, the document is still marked in progress
                                    // and the user is told why.
                                    reps.SetAutoExportPDFFlag(cardCode, PdfExportState.InProgress);
                                    _Ctx.ShowPDFExportStatusMessage(Helpers.PdfExportErrorKind.NoRequiredSpace);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException("CorpMailFilter.ProcessMessage", ex);
                            _Ctx.PdfExportState = PdfExportStatus.Error;
                        }
                    }
                }
            }

            // -1 when no card succeeded, for example when every card failed or every org was
            // skipped.
            return result;
        }

        /// <summary>
        /// Nothing is done after sending for this processor.
        /// </summary>
        public void AfterSendMessage(MailAddrType addrType, MailHeader header, long docSignId, long idOrg)
        {
            //нет обработки
        }

        /// <summary>
        /// Проверка на существование в базе юр.лица и его загрузка в случае необходимости
        /// </summary>
        /// <param name="orgNode">Нода с записью о юр.лице</param>
        /// <param name="allowRepFromOtherOrg">Возможно ли загрузить данные от чужой конторы</param>
        /// <returns>Кодо юр.лица в базе</returns>
        private long CheckCreateOrg(XmlNode orgNode, bool allowRepFromOtherOrg, out string orgProtoName)
        {
            // Set by any changed field; only then is the org record written.
            bool updOrgInfo = false;
            orgProtoName = string.Empty;
            // A missing FIELDS node or an empty EDRPOU always gives 0.
            if (orgNode == null)
                return 0;

            string edrpou = GetChildNodeValue(orgNode, "EDRPOU") ?? string.Empty;
            edrpou = edrpou.Trim();

            if (string.IsNullOrEmpty(edrpou))
                return 0;

            // Only this firm's own EDRPOU is accepted; the department is not compared and the
            // database is not touched.
            if (!allowRepFromOtherOrg)
            {
                if (edrpou != _Ctx.FirmEDRPOU)
                    return 0;

                orgProtoName = _Ctx.FirmName;
                return _Ctx.FirmCode;
            }

            string dept = GetChildNodeValue(orgNode, "DEPT") ?? string.Empty;
            dept = dept.Trim();

            IOrg org = MELVILIAEnvironment.GetObject<IOrg>();
            // The org is looked up by EDRPOU and department together.
            OrgDS oDS = org.GetOrgByED(edrpou, dept);
            long importedCardCode;

            // An unknown org gets a blank row when auto-creation is on; importedCardCode 0 then
            // marks it as new for the checks below.
            if (oDS == null || oDS.ORG.Count == 0)
            {
                if (!_CorpParams.AutoCreateAbsentOrg)
                    return 0;

                if (oDS == null)
                    oDS = new OrgDS();

                importedCardCode = 0;
                oDS.ORG.AddORGRow(oDS.ORG.NewORGRow());
            }
            else
            {
                // A known org keeps its code; the display name prefers SHORTNAME, then NAME, then
                // empty.
                importedCardCode = oDS.ORG[0].CODE;
                orgProtoName = edrpou + " " + dept + " " +
                    (oDS.ORG[0].IsSHORTNAMENull() ? (oDS.ORG[0].IsNAMENull() ? string.Empty : oDS.ORG[0].NAME) : oDS.ORG[0].SHORTNAME);

                // With updating off, the stored record is returned unchanged.
                if (!_CorpParams.UpdateOrgs)
                    return importedCardCode;
            }

            string jur = GetChildNodeValue(orgNode, "JUR") ?? string.Empty;
            jur = jur.Trim();

            string dpacd = GetChildNodeValue(orgNode, "DPACD") ?? string.Empty;
            dpacd = dpacd.Trim();

            string name = GetChildNodeValue(orgNode, "NAME") ?? string.Empty;
            name = name.Trim();

            string shortName = GetChildNodeValue(orgNode, "SHORTNAME") ?? string.Empty;
            shortName = shortName.Trim();

            // KEY and the territorial codes are taken untrimmed, unlike the fields above.
            string key = GetChildNodeValue(orgNode, "KEY") ?? string.Empty;

            string katottg = GetChildNodeValue(orgNode, "KATOTTG") ?? string.Empty;
            string katottgname = GetChildNodeValue(orgNode, "KATOTTGNAME") ?? string.Empty;
            string koatuu = GetChildNodeValue(orgNode, "KOATYY") ?? string.Empty;

            orgProtoName = edrpou + " " + dept + " " + shortName;

            string bufBuhImgText = GetChildNodeValue(orgNode, "IMGBUHSIGN") ?? string.Empty;
            string bufDirImgText = GetChildNodeValue(orgNode, "IMGDIRSIGN") ?? string.Empty;
            string bufStampImgText = GetChildNodeValue(orgNode, "IMGPREDSTAMP") ?? string.Empty;

            try
            {
                // A new org, or any difference in JUR, tax office, name or short name, rewrites
                // all of them. JUR goes through Convert.ToBoolean, which accepts only
                // "True"/"False" text; other text, or a DBNull column on an existing row, throws
                // into the catch below and skips the save.
                if (importedCardCode == 0 ||
                    CmpObjAndString(Convert.ToBoolean(oDS.ORG[0]["JUR"]), jur) != 0 ||
                    CmpObjAndString(oDS.ORG[0]["TAXINSPNUM"], dpacd) != 0 ||
                    CmpObjAndString(oDS.ORG[0]["NAME"], name) != 0 || CmpObjAndString(oDS.ORG[0]["SHORTNAME"], shortName) != 0)
                {
                    oDS.ORG[0].EDRPOU = edrpou;
                    // An empty department is stored as NULL.
                    if (!string.IsNullOrEmpty(dept))
                        oDS.ORG[0].DEPT = dept;
                    else
                        oDS.ORG[0].SetDEPTNull();
                    oDS.ORG[0].JUR = (Convert.ToBoolean(jur) ? 1 : 0);
                    oDS.ORG[0].TAXINSPNUM = dpacd;
                    oDS.ORG[0].NAME = name;
                    oDS.ORG[0].SHORTNAME = shortName;
                    updOrgInfo = true;
                }

                // The key is filled only when the stored one is empty; an existing key is never
                // overwritten.
                if (oDS.ORG[0]["KEY"] == DBNull.Value || string.IsNullOrEmpty(oDS.ORG[0]["KEY"].ToString()))
                {
                    oDS.ORG[0].KEY = key;
                    updOrgInfo = true;
                }

                // Signature and stamp images arrive as Base64 and replace the stored ones only
                // when present; invalid Base64 throws into the catch below.
                if (!string.IsNullOrEmpty(bufBuhImgText))
                {
                    oDS.ORG[0].IMGBUHSIGN = Convert.FromBase64String(bufBuhImgText);
                    updOrgInfo = true;
                }
                if (!string.IsNullOrEmpty(bufDirImgText))
                {
                    oDS.ORG[0].IMGDIRSIGN = Convert.FromBase64String(bufDirImgText);
                    updOrgInfo = true;
                }
                if (!string.IsNullOrEmpty(bufStampImgText))
                {
                    oDS.ORG[0].IMGPREDSTAMP = Convert.FromBase64String(bufStampImgText);
                    updOrgInfo = true;
                }
                // New orgs always take the incoming territorial values, so missing ones are stored
                // as empty strings.
                if (importedCardCode == 0 || CmpObjAndString(oDS.ORG[0]["KATOTTG"], katottg) != 0)
                {
                    oDS.ORG[0].KATOTTG = katottg;
                    updOrgInfo = true;
                }
                if (importedCardCode == 0 || CmpObjAndString(oDS.ORG[0]["KATOTTGNAME"], katottgname) != 0)
                {
                    // An empty incoming name never overwrites the stored one.
                    if (!string.IsNullOrEmpty(katottgname))
                    {
                        oDS.ORG[0].KATOTTGNAME = katottgname;
                        updOrgInfo = true;
                    }
                }
                if (importedCardCode == 0 || CmpObjAndString(oDS.ORG[0]["KOATYY"], koatuu) != 0)
                {
                    oDS.ORG[0].KOATYY = koatuu;
                    updOrgInfo = true;
                }

                // UpdateOrg returns the record code; if it returns 0, the code is looked up again
                // by EDRPOU and department.
                if (updOrgInfo)
                    importedCardCode = org.UpdateOrg(oDS);

                if (importedCardCode == 0)
                    importedCardCode = org.GetOrgCode(edrpou, dept);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }

            return importedCardCode;
        }

        /// <summary>
        /// Загрузка информации о документе из Xml
        /// </summary>
        /// <param name="orgCode">Код юр. лица</param>
        /// <param name="cardNode">Нод с данными о документе</param>
        /// <param name="xmlDecl">Декларация Xml</param>
        /// <param name="tmplTable">Данные о бланке из базы</param>
        /// <param name="classIfList">Полученный по запросу список классификаторов типов расхода 
        /// (ключ - имя, значение - код записи в classifTable)</param>
        /// <param name="repCodeTable">Полученный по запросу список типов отчета</param>
        /// <returns>Данные импортированного документа</returns>
        private void LoadDocument(long orgCode, XmlNode cardNode, string xmlDecl, ZvitData.TmplDS.FORMDataTable tmplTable,
            IMailAnswTransport mailAnswTransport, ref Dictionary<string, int> classIfList, ref DataTable repCodeTable, 
            out ZDocImpItem impItem, out bool hasCheckErrors, out string checkDocErrors, out bool resendKvt, ref ZvitInterface.ZFormPartSubSys subSys, out bool hasNoParentThenLeave)
        {
            DocCrtParam crtParam = new DocCrtParam();
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            // True only when the classifier name, report code number and report code name are all
            // present.
            bool isClassIfDoc = IsClassIfDoc(cardNode);//если данные по класификаторам корректны - true если нет - false

            hasNoParentThenLeave = false;
            // A fresh item is assigned at once; the caller can see it even if this method throws
            // later.
            impItem = new ZDocImpItem();
            checkDocErrors = null;
            hasCheckErrors = false;

            crtParam.IDOrg = orgCode;
            impItem.pImpFilesIdForm = 0;
            // The template supplies the form code; SIGNCMPL 4 selects PoA and 5 selects Active,
            // and other values leave subSys as passed in.
            if (tmplTable != null && tmplTable.Count > 0)
            {
                impItem.pImpFilesFormCharCode = tmplTable[0].CHARCODE;
                impItem.pImpFilesIdForm = tmplTable[0].CODE;

                if (!tmplTable[0].IsSIGNCMPLNull())
                {
                    switch (tmplTable[0].SIGNCMPL)
                    {
                        case 4:
                            subSys = ZFormPartSubSys.PoA;
                            break;
                        case 5:
                            subSys = ZFormPartSubSys.Active;
                            break;
                    }
                }
                
            }

            // A missing template leaves the form id at 0, so the card fails with a "form not
            // found" message carrying the CHARCODE, if any.
            if (impItem.pImpFilesIdForm == (decimal)0)
                throw new ImportException("Не знайдено форму з кодом " + (impItem.pImpFilesFormCharCode ?? string.Empty) + "!");
            crtParam.FormCode = impItem.pImpFilesIdForm;

            DateTime perDate;
            // PERDATE must match dd.MM.yyyy exactly; for example, a value with a time part fails
            // and rejects the card.
            if (!DateTime.TryParseExact(GetChildNodeValue(cardNode, "FIELDS/PERDATE"), "dd\\.MM\\.yyyy", System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out perDate))
                throw new ImportException("Не зазначено дату періода документа!");
            crtParam.PerDate = impItem.pImpFilesPerDate = perDate;

            int val;
            // PERTYPE is required and cast straight to the period enum; FLAGS below is optional.
            if (!int.TryParse(GetChildNodeValue(cardNode, "FIELDS/PERTYPE"), out val))
                throw new ImportException("Не зазначено тип періода документа!");
            impItem.pImpFilesPerType = val;
            crtParam.PerType = (EPeriodType)val;

            if (int.TryParse(GetChildNodeValue(cardNode, "FIELDS/FLAGS"), out val))
            {
                impItem.pImpFlags = val;
                crtParam.Flags = val;
            }
            
            string classifName = GetChildNodeValue(cardNode, "FIELDS/CLASSIFNAME");
            string repCode = GetChildNodeValue(cardNode, "FIELDS/REPCODENUM");
            string repCodeName = GetChildNodeValue(cardNode, "FIELDS/REPCODENAME");

            string nativeDocId = GetChildNodeValue(cardNode, "FIELDS/DOCID");
            string nativeParentId = GetChildNodeValue(cardNode, "FIELDS/GUIDIDPARENT");

            //работа с типами расхода если все на месте, то id типа отчета пойдет в параметрах создания, иначе нет
            long? idClassif;
            long? formIdBasedOfClassif;
            // Classifier data is used only when all three fields are present, which matches
            // IsClassIfDoc.
            if (!string.IsNullOrEmpty(classifName) && !string.IsNullOrEmpty(repCode) && !string.IsNullOrEmpty(repCodeName))
            {
                IReps itmp = MELVILIAEnvironment.GetObject<IReps>();
                idClassif = itmp.GetClassifIdbyName(classifName);
                formIdBasedOfClassif = itmp.GetFormCLASSIF((long)crtParam.FormCode);
                // The form's own classifier must be set and equal the named one; otherwise the
                // card is rejected before anything is created.
                if ((!formIdBasedOfClassif.HasValue) || (!idClassif.HasValue) || formIdBasedOfClassif != idClassif)
                    throw new ImportException("Звіт, має класифікаційний розріз, що відрізняється від встановленого в системі розрізу для цього бланку. Імпорт звіту призведе до помилкового відображення звітних даних. Будь-ласка, сформуйте звіт з правильним класифікаційним розрізом та повторіть імпорт!");
                //добавление словаря типов расхода на основании выбранного образца формы(образец формы - классификатор)
                if (classIfList == null && repCodeTable == null)
                {
                    // Both caches are created and filled only on the first such card of the
                    // message; later cards reuse them through the ref parameters.
                    classIfList = new Dictionary<string, int>();
                    repCodeTable = new DataTable("REPCODE");
                    InitClassIFData(reps, classIfList, repCodeTable);
                }

                // "РАЗОМ", in any case and with surrounding spaces, maps to the fixed total report
                // code 1.
                if (repCode.ToUpper().Trim() == "РАЗОМ")
                {
                    crtParam.RepCodeIden = TotalRepCode;
                }
                else
                {
                    // Uppercased and trimmed to match the keys built by InitClassIFData; an
                    // unknown classifier leaves RepCodeIden unset.
                    classifName = classifName.ToUpper().Trim();

                    if (classIfList.ContainsKey(classifName))
                    {
                        // Quotes are doubled for the DataTable filter syntax; for example, a
                        // repCode of A'B becomes NUM='A''B'.
                        DataRow[] foundRows = repCodeTable.Select(string.Format("IDCLASSIF={0} AND NUM='{1}'", classIfList[classifName], repCode.Replace("'", "''")));
                        if (foundRows.Length != 0)
                        {
                            crtParam.RepCodeIden = Convert.ToInt64(foundRows[0]["CODE"]);
                        }
                        else
                        {
                            // The fallback searches the same number under any classifier, but
                            // keeps a match only when its code is the total code 1. For example,
                            // rows with codes 7 and 1 stop at 1, while rows 7 and 9 lead to a new
                            // row.
                            foundRows = repCodeTable.Select(string.Format("NUM='{0}'", repCode.Replace("'", "''")));
                            bool itmpFound = false;
                            if (foundRows != null)
                            {
                                foreach (DataRow row in foundRows)
                                {
                                    crtParam.RepCodeIden = Convert.ToInt64(row["CODE"]);
                                    if (crtParam.RepCodeIden == TotalRepCode)
                                    {
                                        itmpFound = true;
                                        break;
                                    }
                                }
                            }

                            if (!itmpFound)
                            {
                                // A new report code row is uploaded with a generated CODE, and
                                // that code is read back from the returned table.
                                var itmpTbl = repCodeTable.Clone();
                                DataRow itmpRow = itmpTbl.NewRow();
                                IUpgFromPrev _iw = MELVILIAEnvironment.GetObject<IUpgFromPrev>();
                                itmpRow["IDCLASSIF"] = classIfList[classifName];
                                itmpRow["NAME"] = repCodeName;
                                itmpRow["NUM"] = repCode;
                                itmpTbl.Rows.Add(itmpRow);

                                itmpTbl = _iw.UploadTable(Guid.Empty, ref itmpTbl, "CODE", "GEN_REPCODE_ID");

                                crtParam.RepCodeIden = Convert.ToInt64(itmpTbl.Rows[0]["CODE"]);

                                // Merged into the cache so later cards in the same message find
                                // this code instead of inserting it again.
                                repCodeTable.Merge(itmpTbl);
                            }
                        }
                    }
                }
            }

            INakl nklQry = MELVILIAEnvironment.GetObject<INakl>();
            long naklDbCode;

            // For invoice items, an invoice card already stored for the same period and type is
            // found here and reconciled after the load.
            if (impItem.pNaklImpInfo != null)
                naklDbCode = nklQry.GetCardcodeByPeriodAndNaklType(impItem.pNaklImpInfo.PerDate, (int)impItem.pNaklImpInfo.PerType,
                    (long)impItem.pImpFilesOrgCode, impItem.pNaklImpInfo.RstType, _Ctx.IsFirmJur, false);
            else
                naklDbCode = 0;

            // Any CANDUPLICATE value of 1 or more allows several documents for the same period.
            bool dupAllowed = tmplTable[0].CANDUPLICATE >= 1;
            // -1 means that no existing document has been chosen yet.
            impItem.pImpFilesCardCode = -1;
         
            //ищем аналогичный документ по признаку дубликат, т.к. возможны случаи, когда 
            //документ неодноразово появляется на MailServer по причине дальнейшей отправки
            //и более позднего (7 дней!) получения в ответ кореспондентских квитанций
            if (isClassIfDoc && impItem.pNaklImpInfo == null)
            {
                //#243581
                var itmpMR = isCorp || subSys == ZFormPartSubSys.Active ? DocMoveType.Journal : DocMoveType.MainOperation;
                if (crtParam.IDOrg == _Ctx.FirmCode)
                {
                    itmpMR = DocMoveType.MainOperation;
                }
                List<long> ids = reps.SeekDocumentsRepCode(crtParam.IDOrg, (long)crtParam.FormCode, (int)crtParam.PerType, crtParam.PerDate,
                    (int)crtParam.RepCodeIden, itmpMR);

                if (ids.Count > 0)
                {
                    impItem.pImpFilesCardCode = ids[0];
                    impItem.pExistingCardCode = impItem.pImpFilesCardCode;
                }
            }

            // For corporate non-duplicating forms that got no match above, including when the
            // search was skipped, every matching document is moved to the trash before a new one
            // is made.
            if (impItem.pImpFilesCardCode < (decimal)1 
            && !dupAllowed && impItem.pNaklImpInfo == null
            && isCorp)
            {
                //#276073
                var itm1 = isCorp ? DocMoveType.Journal : DocMoveType.MainOperation;
                //#251625
                if (crtParam.IDOrg == _Ctx.FirmCode)
                {
                    itm1 = DocMoveType.MainOperation;
                }
                List<long> ids = reps.SeekDocumentsRepCode(crtParam.IDOrg, (long)crtParam.FormCode, (int)crtParam.PerType, crtParam.PerDate,
                    (int)crtParam.RepCodeIden, itm1);
                if (ids.Count > 0)
                {
                    foreach (long idDel in ids)
                    {
                        reps.SaveInTrashStatus(_Ctx.IdUser, idDel, true);
                    }
                }
            }

            // The same move type rule as the searches above is applied to the document that will
            // be created.
            crtParam.MoveType = isCorp || subSys == ZFormPartSubSys.Active ? DocMoveType.Journal : DocMoveType.MainOperation;
            //#251625
            if (crtParam.IDOrg == _Ctx.FirmCode)
            {
                crtParam.MoveType = DocMoveType.MainOperation;
            }

            bool hasNewlyCreated = false;
            // With no match, the card is looked up by the file's own DOCID; hasNewlyCreated
            // records that the card code came from this lookup.
            if (impItem.pImpFilesCardCode == -1)//необходимо создать новый документ
            {
                //#248513 set by nativeDocId
                impItem.pImpFilesCardCode = reps.GetCardCodeByDocId(nativeDocId, crtParam.MoveType);
                hasNewlyCreated = true;
            }
            // 0 or -1 means that no document with this DOCID exists, so a new one is created.
            if (impItem.pImpFilesCardCode == -1 || impItem.pImpFilesCardCode == 0) //еще не создавали такого документа, создаем
            {
                //#248513 set by nativeDocId
                if (!string.IsNullOrEmpty(nativeParentId))
                {
                    // The parent must already exist under the same move type; otherwise nothing is
                    // created, impItem becomes null and the caller decides between 2 and -2.
                    crtParam.IDParent = reps.GetCardCodeByDocId(nativeParentId, crtParam.MoveType);
                    if (crtParam.IDParent == 0)
                    {
                        hasNoParentThenLeave = true;
                        resendKvt = false;
                        impItem = null;
                        return;
                    }
                }

                crtParam.DocId = nativeDocId;
                crtParam.CrtUserId = _Ctx.IdUser;
                crtParam.ModUserId = _Ctx.IdUser;
                impItem.pImpFilesCardCode = reps.CreateDocument(crtParam);
                resendKvt = false;
            }
            else if (subSys == ZFormPartSubSys.Active)
            {
                Mechanics.Mailer mailer = new Mechanics.Mailer(_Ctx);


                if (mailAnswTransport.OrgEncipherCertSk != null)
                    mailer.ReSendAllKvt(impItem.pImpFilesCardCode, mailAnswTransport.OrgEncipherCertSk.Cert,
                        mailAnswTransport.OrgEncipherCertSk.Sk, mailAnswTransport.OrgEncipherCertSk.Pwd, mailAnswTransport.EncipherCert);

                resendKvt = true;
            }
            else
            {
                // In duplicate mode, the old document is marked as a corporate duplicate and given
                // a random DOCID, so later DOCID lookups find the new copy, and then a fresh
                // document is created.
                if (_CorpParams.DuplReps == CorpDuplReps.Duplicate)
                {
                    using (var dupDocImpl = reps.OpenDocument(impItem.pImpFilesCardCode, true))
                    {
                        // If the old document cannot be opened, the existing card code is kept and
                        // its data is overwritten below.
                        if (dupDocImpl != null)
                        {
                            dupDocImpl.FDocSendStt = DocSendStt.CorpDupl;
                            dupDocImpl.FCardData.SENDSTT = (int)dupDocImpl.FDocSendStt;
                            dupDocImpl.FCardData.DOCID = Guid.NewGuid().ToString("N");
                            dupDocImpl.SaveDocument(reps);
                            reps.CloseDocument(dupDocImpl.FCardCode);

                            //#248513 set by nativeDocId
                            crtParam.DocId = nativeDocId;

                            crtParam.CrtUserId = _Ctx.IdUser;
                            crtParam.ModUserId = _Ctx.IdUser;
                            impItem.pImpFilesCardCode = reps.CreateDocument(crtParam);
                        }
                    }

                    resendKvt = false;
                }
                else
                {
                    // Otherwise the existing document is reused; one found by DOCID is taken out
                    // of the trash first.
                    if (hasNewlyCreated)
                    {
                        reps.SaveInTrashStatus(_Ctx.IdUser, impItem.pImpFilesCardCode, false);
                    }

                    resendKvt = false;
                }
            }

            //Создали документ, загружаем данные
            ZDocumentImplData doc = reps.OpenDocument(impItem.pImpFilesCardCode, true);
            if (doc == null)
                throw new ImportException("Внутрішня помилка");

            try
            {
                XmlNode ndoc = cardNode.SelectSingleNode("DOCUMENT");
                doc = reps.LoadNativeXml(doc, xmlDecl + ndoc.OuterXml);
                if (doc == null)
                    throw new ImportException("Внутрішня помилка");

                MELVILIA.Document.VisualDocument dvdoc = doc.GetDocumentInstance();

                // Loaded data resets the card to a journal document with no send state; the
                // checksum is computed over the loaded visual document.
                doc.FStatus = DocStatus.JournalDoc;
                doc.FDocSendStt = DocSendStt.STTWasNo;
                doc.FCtrlSum = ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(dvdoc);
                doc.FCardData.CRTDATE = DateTime.Now;
                doc.FCardData.MODDATE = DateTime.Now;
                doc.FCardData.MODUSER = (int)_Ctx.IdUser;
                
                if (impItem.pNaklImpInfo != null)
                {
                    // For invoices, bit 0 of doc_flags is set; for example, "4" becomes 5.
                    int iTmpFlags = Convert.ToInt32(((MELVILIA.Document.Document)dvdoc).GetAttribute("doc_flags"));
                    iTmpFlags |= 0x01;
                    ((MELVILIA.Document.Document)dvdoc).SetAttribute("doc_flags", iTmpFlags.ToString());
                }
                doc.SaveDocument(reps);

                // The document check runs only for corporate non-main imports that are Active or
                // use send-after-check; the error text is one line per error, each ending in CRLF.
                if (isCorp && subSys != ZFormPartSubSys.MainOper)
                {
                    if (subSys == ZFormPartSubSys.Active || _CorpParams.SendKvt2 == CorpSendKvt2.SendAfterCheck)
                    {
                        VisualDocument vdoc = doc.GetDocumentInstance();
                        ((MELVILIA.Document.Document)vdoc).Check();
                        hasCheckErrors = vdoc.ErrorInfoList.Count != 0;
                        StringBuilder sbErrInfo = new StringBuilder();
                        foreach (MELVILIA.Report.Document.ErorrInfo erri in vdoc.ErrorInfoList)
                        {
                            sbErrInfo.Append(erri.ToString());
                            sbErrInfo.Append("\r\n");
                        }
                        checkDocErrors = sbErrInfo.ToString();

                        // Check errors give CorpError and status 3, otherwise CorpPass and status
                        // 2.
                        reps.SaveDocSTT(doc.FCardCode, hasCheckErrors ? (long)DocSendStt.CorpError : (long)DocSendStt.CorpPass);
                        reps.SaveDocStatus(doc.FCardCode, hasCheckErrors ? 3 : 2);
                    }
                }

                impItem.pImpFilesDocName = doc.FDocumentName;
            }
            finally
            {
                // The document is closed by its card code even when loading or checking throws.
                reps.CloseDocument(impItem.pImpFilesCardCode);
            }

            //провяем, созданный ли это документ
            if (impItem.pNaklImpInfo != null)
            {
                // Invoice post-processing: the period is stored first, then an invoice that
                // already exists in the database is reconciled.
                nklQry.SetNaklPer(impItem.pImpFilesCardCode, (long)impItem.pImpFilesOrgCode, impItem.pNaklImpInfo.PerType, impItem.pNaklImpInfo.PerDate);

                // In add-to-existing mode, the table rows are moved to the stored invoice, the
                // newly imported card is deleted and the stored one is reset.
                if (impItem.pNaklImpInfo.ImpRnnType == ImpRNNType.AddToExist && naklDbCode > 0)//накладная была создана при учете документа
                {
                    nklQry.UpdateTAB1AndTAB2CARDCODE(naklDbCode, impItem.pImpFilesCardCode);
                    reps.DeleteDocument(impItem.pImpFilesCardCode);
                    reps.SaveDocSTT(naklDbCode, DefSTT.DefStt);
                    reps.DeleteFromDocSigningReestr(null, naklDbCode);
                }
                else if (naklDbCode > 0)
                {
                    //#255734 START
                    IBlockResource block = MELVILIAEnvironment.GetObject<IBlockResource>();

                    // Otherwise the stored invoice's resource is released before that invoice is
                    // deleted.
                    System.Guid rnnResourceID = block.GetRnnResourceID(naklDbCode);
                    block.ReleaseResource(rnnResourceID);
                    //#255734 END

                    reps.DeleteDocument(naklDbCode);
                }
            }
        }

        /// <summary>
        /// Отсылка квитанции о успешном приеме файла с отчетом
        /// </summary>
        /// <param name="cardCode">Код документа</param>
        /// <param name="header">Заголовок mail-сообщения</param>
        /// <param name="impItem">Информация о документе</param>
        /// <param name="mailAnswTransport">Объект транспортной подсистемы для передачи ответа</param>
        /// <param name="changeSendSTT">Необходимо ли менять SendSTT</param>
        private void SendSucceessKvt(long cardCode, ZvitInterface.Mail.MailHeader header,
            ZvitInterface.ZDocImpItem impItem, IMailAnswTransport mailAnswTransport, bool changeSendSTT)
        {
            // First receipt: delivery confirmation. It is silently skipped when the incoming
            // Sender or MessageID header is empty.
            string qrySender = header.GetValue(MailHeader.HeaderKeys.Sender);
            string name = header.GetValue(MailHeader.HeaderKeys.MessageID);
            StringBuilder sb = new StringBuilder();

            if (string.IsNullOrEmpty(qrySender) || string.IsNullOrEmpty(name))
                return;

            // Text: timestamp, the form code and document name, the file as the incoming message
            // id, then this firm's EDRPOU, department (if any) and name.
            sb.Append(DateTime.Now.ToString("dd.MM.yyyy HH:mm"));
            sb.Append("\r\n");
            sb.Append("Документ: ");
            sb.Append(impItem.pImpFilesFormCharCode);
            sb.Append(" ");
            sb.Append(impItem.pImpFilesDocName);
            sb.Append("\r\n");
            sb.Append("Файл: ");
            sb.Append(name);
            sb.Append("\r\n");

            sb.Append("Доставлено до: ");
            sb.Append(_Ctx.FirmEDRPOU);
            sb.Append(" ");
            if (!string.IsNullOrEmpty(_Ctx.FirmDept))
            {
                sb.Append(_Ctx.FirmDept);
                sb.Append(" ");
            }
            sb.Append(_Ctx.FirmName);
            sb.Append("\r\n");

            // The file name is replaced by a random GUID name only after it has been written into
            // the text.
            name = Guid.NewGuid().ToString("N") + ".KVT";
            // Receipt number 1, not final, result 0.
            SendKvt(cardCode, header, name, 1, 0, 0, sb.ToString(), mailAnswTransport);

            // Moves the document to the first-ticket state only when the caller's rule asks for
            // it.
            if(changeSendSTT)
                MELVILIAEnvironment.GetObject<IReps>().SaveDocSTT(cardCode, (int)DocSendStt.CorpTicket1);
        }

        /// <summary>
        /// Отсылка квитанции об ошибке приема файла с отчетом
        /// </summary>
        /// <param name="cardCode">Код документа</param>
        /// <param name="header">Заголовок mail-сообщения</param>
        /// <param name="impItem">Информация о документе</param>
        /// <param name="errText">Описание ошибки</param>
        /// <param name="mailAnswTransport">Объект транспортной подсистемы для передачи ответа</param>
        /// <param name="changeSendSTT">Необходимо ли менять SendSTT</param>
        private void SendFailKvt(long cardCode, ZvitInterface.Mail.MailHeader header,
            ZvitInterface.ZDocImpItem impItem, string errText, IMailAnswTransport mailAnswTransport, bool changeSendSTT)
        {
            // Failure during import of a known document: skipped when Sender or MessageID is
            // missing, and the text ends with the error description.
            string qrySender = header.GetValue(MailHeader.HeaderKeys.Sender);
            string name = header.GetValue(MailHeader.HeaderKeys.MessageID);
            StringBuilder sb = new StringBuilder();

            if (string.IsNullOrEmpty(qrySender) || string.IsNullOrEmpty(name))
                return;

            sb.Append(DateTime.Now.ToString("dd.MM.yyyy HH:mm"));
            sb.Append("\r\n");
            sb.Append("Документ: ");
            sb.Append(impItem.pImpFilesFormCharCode);
            sb.Append(" ");
            sb.Append(impItem.pImpFilesDocName);
            sb.Append("\r\n");
            sb.Append("Файл: ");
            sb.Append(name);
            sb.Append("\r\n");

            sb.Append("Оброблено у: ");
            sb.Append(_Ctx.FirmEDRPOU);
            sb.Append(" ");
            if (!string.IsNullOrEmpty(_Ctx.FirmDept))
            {
                sb.Append(_Ctx.FirmDept);
                sb.Append(" ");
            }
            sb.Append(_Ctx.FirmName);
            sb.Append("\r\n");

            sb.Append("\r\nПомилка обробки!\r\n");
            sb.Append(errText);
            sb.Append("\r\n");

            name =Guid.NewGuid().ToString("N") + ".KVT";
            // Receipt number 2, final, result 1, so SendKvt labels it as a rejected document.
            SendKvt(cardCode, header, name, 2, 1, 1, sb.ToString(), mailAnswTransport);

            // With the state change requested, the document goes to CorpError.
            if(changeSendSTT)
                MELVILIAEnvironment.GetObject<IReps>().SaveDocSTT(cardCode, (long)DocSendStt.CorpError);
        }

        /// <summary>
        /// Отсылка квитанции об ошибке приема файла, используется в случае возникновения 
        /// ошибки раньше обработки самого файла (к примеру, неверная версия)
        /// </summary>
        /// <param name="header">Заголовок mail-сообщения</param>
        /// <param name="errText">Текст ошибки</param>
        /// <param name="mailAnswTransport">Объект транспортной подсистемы для передачи ответа</param>
        private void SendFailKvt(ZvitInterface.Mail.MailHeader header, string errText,
            IMailAnswTransport mailAnswTransport)
        {
            // Header-only failure for cases without a document, such as an old version, a missing
            // licence or a failure before the import item existed.
            string qrySender = header.GetValue(MailHeader.HeaderKeys.Sender);
            string name = header.GetValue(MailHeader.HeaderKeys.MessageID);
            StringBuilder sb = new StringBuilder();

            if (string.IsNullOrEmpty(qrySender) || string.IsNullOrEmpty(name))
                return;

            sb.Append(DateTime.Now.ToString("dd.MM.yyyy HH:mm"));
            sb.Append("\r\n");
            sb.Append("Файл: ");
            sb.Append(name);
            sb.Append("\r\n");

            sb.Append("Оброблено у: ");
            sb.Append(_Ctx.FirmEDRPOU);
            sb.Append(" ");
            if (!string.IsNullOrEmpty(_Ctx.FirmDept))
            {
                sb.Append(_Ctx.FirmDept);
                sb.Append(" ");
            }
            sb.Append(_Ctx.FirmName);
            sb.Append("\r\n");

            sb.Append("\r\nПомилка обробки!\r\n");
            sb.Append(errText);
            sb.Append("\r\n");

            name = Guid.NewGuid().ToString("N") + ".KVT";
            // Card code -1 stands for "no document"; receipt number 1, final, result 1, so SendKvt
            // labels it as a message.
            SendKvt(-1, header, name, 1, 1, 1, sb.ToString(), mailAnswTransport);
        }

        /// <summary>
        /// Отсылка квитанции об окончательной обработке файла с отчетом и принятии его к учету
        /// </summary>
        /// <param name="cardCode">Код документа</param>
        /// <param name="header">Заголовок mail-сообщения</param>
        /// <param name="impItem">Информация о документе</param>
        /// <param name="mailAnswTransport">Объект транспортной подсистемы для передачи ответа</param>
        /// <param name="changeSendSTT">Необходимо ли менять SendSTT</param>
        private void SendSucceessKvt2(long cardCode, ZvitInterface.Mail.MailHeader header,
            ZvitInterface.ZDocImpItem impItem, IMailAnswTransport mailAnswTransport, bool changeSendSTT)
        {
            // Second receipt: final acceptance after the document check; it is skipped when Sender
            // or MessageID is missing.
            string qrySender = header.GetValue(MailHeader.HeaderKeys.Sender);
            string name = header.GetValue(MailHeader.HeaderKeys.MessageID);
            StringBuilder sb = new StringBuilder();

            if (string.IsNullOrEmpty(qrySender) || string.IsNullOrEmpty(name))
                return;

            sb.Append(DateTime.Now.ToString("dd.MM.yyyy HH:mm"));
            sb.Append("\r\n");
            sb.Append("Документ: ");
            sb.Append(impItem.pImpFilesFormCharCode);
            sb.Append(" ");
            sb.Append(impItem.pImpFilesDocName);
            sb.Append("\r\n");
            sb.Append("Файл: ");
            sb.Append(name);
            sb.Append("\r\n");

            sb.Append("Прийнято\r\n");

            sb.Append(_Ctx.FirmEDRPOU);
            sb.Append(" ");
            if (!string.IsNullOrEmpty(_Ctx.FirmDept))
            {
                sb.Append(_Ctx.FirmDept);
                sb.Append(" ");
            }
            sb.Append(_Ctx.FirmName);
            sb.Append("\r\n");

            name = Guid.NewGuid().ToString("N") + ".KVT";
            // Receipt number 2, final, result 0, labelled as receipt 1 with no rejection.
            SendKvt(cardCode, header, name, 2, 1, 0, sb.ToString(), mailAnswTransport);

            // With the state change requested, the document goes to CorpPass.
            if (changeSendSTT)
                MELVILIAEnvironment.GetObject<IReps>().SaveDocSTT(cardCode, (long)DocSendStt.CorpPass);
        }

        /// <summary>
        /// Отсылка квитанции об ошибке при обработке файла с отчетом
        /// </summary>
        /// <param name="cardCode">Код документа</param>
        /// <param name="header">Заголовок mail-сообщения</param>
        /// <param name="impItem">Информация о документе</param>
        /// <param name="errText">Описание ошибки</param>
        /// <param name="mailAnswTransport">Объект транспортной подсистемы для передачи ответа</param>
        /// <param name="changeSendSTT">Необходимо ли менять SendSTT</param>
        private void SendFailKvt2(long cardCode, ZvitInterface.Mail.MailHeader header,
            ZvitInterface.ZDocImpItem impItem, string errText, IMailAnswTransport mailAnswTransport, bool changeSendSTT)
        {
            // Second receipt after a failed check: the text ends with the list of check errors.
            string qrySender = header.GetValue(MailHeader.HeaderKeys.Sender);
            string name = header.GetValue(MailHeader.HeaderKeys.MessageID);
            StringBuilder sb = new StringBuilder();

            if (string.IsNullOrEmpty(qrySender) || string.IsNullOrEmpty(name))
                return;

            sb.Append(DateTime.Now.ToString("dd.MM.yyyy HH:mm"));
            sb.Append("\r\n");
            sb.Append("Документ: ");
            sb.Append(impItem.pImpFilesFormCharCode);
            sb.Append(" ");
            sb.Append(impItem.pImpFilesDocName);
            sb.Append("\r\n");
            sb.Append("Файл: ");
            sb.Append(name);
            sb.Append("\r\n");

            sb.Append("Відхилено!\r\n");

            sb.Append(_Ctx.FirmEDRPOU);
            sb.Append(" ");
            if (!string.IsNullOrEmpty(_Ctx.FirmDept))
            {
                sb.Append(_Ctx.FirmDept);
                sb.Append(" ");
            }
            sb.Append(_Ctx.FirmName);
            sb.Append("\r\n");

            sb.Append("\r\nПерелік помилок:\r\n");
            sb.Append(errText);
            sb.Append("\r\n");

            name = Guid.NewGuid().ToString("N") + ".KVT";
            // Receipt number 2, final, result 1, labelled as a rejected document.
            SendKvt(cardCode, header, name, 2, 1, 1, sb.ToString(), mailAnswTransport);

            if (changeSendSTT)
                MELVILIAEnvironment.GetObject<IReps>().SaveDocSTT(cardCode, (long)DocSendStt.CorpError);
        }


        /// <summary>
        /// Внутренний метод для отправки квитанции
        /// </summary>
        /// <param name="cardCode">Код документа</param>
        /// <param name="header">Заголовок mail-сообщения</param>
        /// <param name="fileName">Имя файла в квитанции</param>
        /// <param name="kvtNum">№ квитанции</param>
        /// <param name="finKvt">признак последней квитанции</param>
        /// <param name="result">Результат операции</param>
        /// <param name="kvtText">Текст квитанции</param>
        /// <param name="mailAnswTransport">Объект транспортной подсистемы для передачи ответа</param>
        private void SendKvt(long cardCode, ZvitInterface.Mail.MailHeader header, string fileName,
            int kvtNum, int finKvt, int result, string kvtText, IMailAnswTransport mailAnswTransport)
        {
            // Builds, journals and sends one receipt: the header marks it as a ticket, and the
            // sender/recipient pairs of the incoming header are swapped so the answer returns to
            // the sender.
            var gcfg = ObjHelper.GetGlobalConfig;

            string qrySender = header.GetValue(MailHeader.HeaderKeys.Sender);

            MailHeader newHeader = new MailHeader(false, gcfg.InteropMode == PrgInteropMode.New);
            // Invoice forms get receipt type KS_2_4, all others KS_2_5.
            if (NaklFunction.IsNaklForm(ObjHelper.GetReps.GetFormCodeByCardCode(cardCode)))
                newHeader.HdrKvtDocType = MailHeader.KvtDocType.KS_2_4;
            else
               newHeader.HdrKvtDocType = MailHeader.KvtDocType.KS_2_5;

            newHeader.Add(MailHeader.HeaderKeys.MessageID, header.GetValue(MailHeader.HeaderKeys.MessageID));
            newHeader.Add(MailHeader.HeaderKeys.SenderEdrpou, _Ctx.FirmEDRPOU);
            newHeader.Add(MailHeader.HeaderKeys.SenderTin, _Ctx.FirmEDRPOU);
            newHeader.Add(MailHeader.HeaderKeys.FileExtOrg, _Ctx.FirmName);
            newHeader.Add(MailHeader.HeaderKeys.Sender, header.GetValue(MailHeader.HeaderKeys.Recipient));
            newHeader.Add(MailHeader.HeaderKeys.GovTypeId, header.GetValue(MailHeader.HeaderKeys.RecipGovTypeId));
            newHeader.Add(MailHeader.HeaderKeys.RecipTin, header.GetValue(MailHeader.HeaderKeys.SenderTin));
            newHeader.Add(MailHeader.HeaderKeys.RecipOrg, header.GetValue(MailHeader.HeaderKeys.FileExtOrg));
            newHeader.Add(MailHeader.HeaderKeys.Recipient, header.GetValue(MailHeader.HeaderKeys.Sender));
            newHeader.Add(MailHeader.HeaderKeys.RecipGovTypeId, header.GetValue(MailHeader.HeaderKeys.GovTypeId));
            newHeader.Add(MailHeader.HeaderKeys.DocDate, DateTime.Now.ToShortDateString());
            // Receipt number, final flag and result go into the header as decimal text.
            newHeader.Add(MailHeader.HeaderKeys.SdoNum, kvtNum.ToString());
            newHeader.Add(MailHeader.HeaderKeys.FinalReceipt, finKvt.ToString());
            newHeader.Add(MailHeader.HeaderKeys.BITResult, result.ToString());
            newHeader.Add(MailHeader.HeaderKeys.ProgramType, "WIN");
            newHeader.Add(MailHeader.HeaderKeys.SdoType, "TICKET");

            string shTypeKvt;
            // The GovTypeName label follows the numbers: number 1 gives "Повідомлення", otherwise
            // result 0 gives receipt text and any other result gives the rejected text.
            if (kvtNum == 1)
                shTypeKvt = "Повідомлення";
            else if (result == 0)
                shTypeKvt = "Квитанція №1 ";
            else
                shTypeKvt = "Квитанція №1 (Документ відхилено)";
            newHeader.Add(MailHeader.HeaderKeys.GovTypeName, shTypeKvt);

            byte[] msgBlock = newHeader.GetBlock();
            byte[] bodyDOS866 = System.Text.Encoding.GetEncoding(1251).GetBytes(kvtText);
            // Create merge message.
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            // The journal stores the unencrypted header plus text, under CorpTicket1 for receipt 1
            // and RReplReject otherwise.
            byte[] mq = new byte[msgBlock.Length + bodyDOS866.Length];
            msgBlock.CopyTo(mq, 0);
            bodyDOS866.CopyTo(mq, msgBlock.Length);
            reps.AddCardJournalOper(cardCode, header.GetValue(MailHeader.HeaderKeys.MessageID),
                    OperFileType.TransportMessage, (kvtNum == 1 ? DocSendStt.CorpTicket1 : DocSendStt.RReplReject),
                    null, mq, kvtNum, (int)MailExDirect.Received, header.GetValue(MailHeader.HeaderKeys.SenderTin),
                    qrySender, _Ctx.UserLogin);

            string idMess = string.Empty;
            idMess = header.GetValue(MailHeader.HeaderKeys.GovTypeName, string.Empty);
            //установка непрочитанного в журнал операций 
            reps.MarkDocOpUnreaded(UreadDocType.Unrd1, cardCode, kvtNum == 1 ? DocSendStt.CorpTicket1 : DocSendStt.RReplReject, idMess);

            //если есть сертификат головного офиса, то шифрруем квитанцию
            if (mailAnswTransport.OrgEncipherCertSk != null)
            {
                byte[] enc;
                byte[] encipherCert = mailAnswTransport.EncipherCert;
                string QrySender = header.GetValue(MailHeader.HeaderKeys.GovTypeId);
                string QryPath = header.GetValue(MailHeader.HeaderKeys.RecipGovTypeId);

                // The default recipient certificate is replaced by a gate certificate when the
                // incoming GovTypeId starts with ST:9 and RecipGovTypeId starts with ST:n where n
                // is not 9. For example, "ST:9/a" and "ST:3/b" call GetGateCertByGovType(3,
                // "ST:3").
                if (!string.IsNullOrEmpty(QrySender) && !string.IsNullOrEmpty(QryPath))
                {
                    // Only the part before the first '/' is split on ':', and it must give exactly
                    // two parts with ST (any case) and a number.
                    string[] senderParts = QrySender.Split('/');
                    if (senderParts == null || senderParts.Length == 0)
                        senderParts = QrySender.Split(':');
                    else
                        senderParts = senderParts[0].Split(':');

                    int iTempVal;
                    if (senderParts != null && senderParts.Length == 2 && senderParts[0].ToUpper() == "ST" &&
                        int.TryParse(senderParts[1], out iTempVal) && iTempVal == 9)
                    {
                        string[] pathParts = QryPath.Split('/');
                        string gateSender;
                        if (pathParts == null || pathParts.Length == 0)
                        {
                            gateSender = QryPath;
                            pathParts = QryPath.Split(':');
                        }
                        else
                        {
                            gateSender = pathParts[0];
                            pathParts = pathParts[0].Split(':');
                        }

                        if (pathParts != null && pathParts.Length == 2 && pathParts[0].ToUpper() == "ST" &&
                            int.TryParse(pathParts[1], out iTempVal) && iTempVal != 9)
                        {
                            encipherCert = MELVILIAEnvironment.GetObject<IZMail>().GetGateCertByGovType(iTempVal, gateSender);
                        }
                    }
                }

                // A zero return means success; when encryption fails, or no certificate is found,
                // the plain text is sent.
                if (encipherCert != null && ZvitInterface.UniCrypt.UniCryptWrapper.CryptEncrypt(bodyDOS866, out enc, encipherCert,
                            mailAnswTransport.OrgEncipherCertSk.Cert, mailAnswTransport.OrgEncipherCertSk.Sk,
                            mailAnswTransport.OrgEncipherCertSk.Pwd) == 0)
                {
                    bodyDOS866 = enc;
                }
            }

            // The message is rebuilt because the text may now be encrypted; the journal copy above
            // keeps the plain text.
            mq = new byte[msgBlock.Length + bodyDOS866.Length];
            msgBlock.CopyTo(mq, 0);
            bodyDOS866.CopyTo(mq, msgBlock.Length);

            // Receipts go to the incoming Sender through the head-office address type, linked to
            // the card code.
            mailAnswTransport.SendAnswKvt(qrySender, fileName, mq, MailAddrType.HeadOffice, false, cardCode);
        }


        /// <summary>
        /// Returns the firm's first mail server row, or null when there are no rows.
        /// </summary>
        private static MailAddrBookDS.MAILSERVERSRow GetMailSettings(long firmCode)
        {
            MailAddrBookDS.MAILSERVERSDataTable mst = ((IZMail)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail))).GetMailSettings(firmCode);
            if (mst.Rows.Count == 0)
                return null;
            return mst[0];
        }

        /// <summary>
        /// Загрузка информации о классификаторах и типах отчетов в список
        /// </summary>
        /// <param name="reps">Указатель на интерфейс</param>
        /// <param name="classIfList">Список с классификаторами</param>
        /// <param name="repCodeTable">Данные по типам отчетов</param>
        private static void InitClassIFData(IReps reps, Dictionary<string, int> classIfList, DataTable repCodeTable)
        {
            // Both collections are emptied first, so a refill does not mix old and new rows.
            if (classIfList.Count > 0)
                classIfList.Clear();

            if (repCodeTable.Rows.Count > 0)
                repCodeTable.Rows.Clear();

            //(NAME, classifCode)
            foreach (DataRow rw in reps.GetCLASSIFTable().Rows)
            {
                // Classifiers with an empty or null NAME are skipped; names are uppercased and
                // trimmed, and for duplicate names the first code is kept.
                if (rw["NAME"] != DBNull.Value && !string.IsNullOrEmpty(rw["NAME"].ToString()))
                {
                    string name = rw["NAME"].ToString().ToUpper().Trim();
                    int code = Convert.ToInt32(rw["CODE"]);
                    if (!classIfList.ContainsKey(name))
                        classIfList.Add(name, code);

                    // Report codes are merged for every named classifier, duplicates included,
                    // adding key information so later merges and Selects work on one table.
                    repCodeTable.Merge(reps.GetRepCode(code), true, MissingSchemaAction.AddWithKey);
                }
            }
        }

        /// <summary>
        /// Проверка валиден ли отчет (все ли звязано с классификаторами), если нет, классификаторов - false
        /// </summary>
        /// <param name="cardNode">Нод с данными о документе</param>
        /// <returns></returns>
        private static bool IsClassIfDoc(XmlNode cardNode)
        {
            // The same three fields that LoadDocument needs for its classifier branch; all must be
            // non-empty.
            string classifName = GetChildNodeValue(cardNode, "FIELDS/CLASSIFNAME");
            string repCode = GetChildNodeValue(cardNode, "FIELDS/REPCODENUM");
            string repCodeName = GetChildNodeValue(cardNode, "FIELDS/REPCODENAME");
            if (!string.IsNullOrEmpty(classifName) && !string.IsNullOrEmpty(repCode) && !string.IsNullOrEmpty(repCodeName))
                return true;

            return false;
        }

        /// <summary>
        /// Returns only the text of the first child; for example, &lt;A&gt;12&lt;/A&gt; gives "12",
        /// while &lt;A/&gt;, or an element whose first child is an element, gives null.
        /// </summary>
        private static string GetNodeValue(XmlNode node)
        {
            if (node == null || node.FirstChild == null || node.FirstChild.Value == null)
                return null;

            return node.FirstChild.Value;
        }

        /// <summary>
        /// The child name is a relative XPath, such as "FIELDS/CHARCODE"; a null parent gives null.
        /// </summary>
        private static string GetChildNodeValue(XmlNode parent, string childName)
        {
            if (parent == null)
                return null;

            return GetNodeValue(parent.SelectSingleNode(childName));
        }

        /// <summary>
        /// Внутренняя ошибка над операцией загрузки корпоративного документа
        /// содержит описание ошибки
        /// </summary>
        private class ImportException : Exception
        {
            public ImportException(string msg) : base(msg)
            { }
        }

        /// <summary>
        /// Callers only test for zero: null or DBNull equals a null or empty string; any other
        /// value compares its ToString text with the culture-aware, case-sensitive string
        /// CompareTo.
        /// </summary>
        private static int CmpObjAndString(object x, string y)
        {
            if(x == null || x == DBNull.Value)
            {
                if(!string.IsNullOrEmpty(y))
                    return -1;

                return 0;
            }

            return x.ToString().CompareTo(y);
        }

    }
}
