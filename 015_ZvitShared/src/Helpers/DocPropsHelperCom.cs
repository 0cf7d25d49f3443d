using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.MessageParsingData;
using ZvitInterface.UniCrypt;
using ZvitShared.MessageParsing;

namespace ZvitShared.Helpers
{
    /// <summary>
    /// The texts of a document's journal that the props tab, the receipts' view and the mail protocol show alike
    /// (how a message went or came, what a receipt says). The client's DocPropsHelper builds on it.
    /// </summary>
    public class DocPropsHelperCom
    {
        /// <summary>
        /// The way a message of the journal went or came, in words; the address kind is named after it when the
        /// message did not go straight to its addressee.
        /// </summary>
        /// <summary>
        /// Whether a journal operation gets a tab of its own among a document's properties: every operation but the
        /// document's own "not sent" state (thin evidence: no file lists the kinds; the callers keep only the
        /// operations that came with a file).
        /// </summary>
        public static bool IsPropsOper(DocSendStt operType)
        {
            return operType != DocSendStt.NotSend && operType != DocSendStt.None;
        }

        /// <summary>The same for an e-waybill's operations (no file shows a kind of theirs that differs).</summary>
        public static bool IsPropsETtnOper(DocSendStt operType)
        {
            return IsPropsOper(operType);
        }

        public static string GetExchangeMsgWayStr(ExchangeMsgWay way, MailAddrType addrType, bool isReceive)
        {
            string text;
            switch (way)
            {
                case ExchangeMsgWay.emwInternet:
                    text = "Інтернет";
                    break;
                case ExchangeMsgWay.emwPostamt:
                    text = "поштамт";
                    break;
                case ExchangeMsgWay.WayEMail:
                case ExchangeMsgWay.Mail:
                    text = "електронна пошта";
                    break;
                case ExchangeMsgWay.Direct:
                    text = "напряму";
                    break;
                case ExchangeMsgWay.Local:
                    text = "локально";
                    break;
                default:
                    text = way.ToString();
                    break;
            }
            if (addrType != MailAddrType.DirectWay && addrType != MailAddrType.Direct)
                text += " (" + addrType + ")";
            return text;
        }

        /// <summary>
        /// What a receipt in XML says, one "name: value" line for each element that holds text; an empty
        /// string when the text is not XML. The form code and the operation pick nothing yet: every receipt
        /// is read the same way.
        /// </summary>
        public static string GetDocKVTInfo(long formCode, string xmlText, DocSendStt operType)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xmlText);
            }
            catch (XmlException)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            foreach (XmlNode node in doc.SelectNodes("//*[not(*)]"))
            {
                if (!String.IsNullOrWhiteSpace(node.InnerText))
                    sb.AppendLine(node.Name + ": " + node.InnerText.Trim());
            }
            return sb.ToString().TrimEnd();
        }

        private static ZvitData.DocJournalDS.CARDSENDSTTDataTable _SendSttNames;

        /// <summary>The operation's name in the book of send states; the state's own name when the book has none.</summary>
        public static string GetOperName(DocSendStt opType)
        {
            return FindSendSttName(opType) ?? opType.ToString();
        }

        /// <summary>
        /// The document's state in words as the props tab shows it (DocPropsHelper.GetStateName): the send state's name in
        /// the book of send states (thin evidence: the firm, the status, the flags and the subsystem change no text that a
        /// file shows).
        /// </summary>
        public static string GetStateName(long firm, DocSendStt sendStt, DocStatus docStatus, bool sendRepsToMain, ZFormPartSubSys subsys, int p6)
        {
            return GetOperName(sendStt);
        }

        private static string FindSendSttName(DocSendStt opType)
        {
            if (_SendSttNames == null)
                _SendSttNames = ObjHelper.GetReps.GetCardSttNames();
            foreach (ZvitData.DocJournalDS.CARDSENDSTTRow row in _SendSttNames)
            {
                if (row.CODE == (long)opType && !row.IsNAMENull() && row.NAME.Length > 0)
                    return row.NAME;
            }
            return null;
        }

        /// <summary>
        /// The parts of a journal operation's notes, one a line: the time the message went, its text and the remark
        /// that goes with it (the props tab shows them as "Час відправки", "Текст" and "Увага!"). A part the notes do
        /// not hold leaves its argument as it was.
        /// </summary>
        public static void CheckParseOperNotes(string notes, ref string sentTime, ref string text, ref string remark)
        {
            if (string.IsNullOrEmpty(notes))
                return;
            string[] parts = notes.Replace("\r", string.Empty).Split('\n');
            if (parts.Length > 0 && parts[0].Length > 0) sentTime = parts[0];
            if (parts.Length > 1 && parts[1].Length > 0) text = parts[1];
            if (parts.Length > 2 && parts[2].Length > 0) remark = parts[2];
        }
            /// <summary>
        /// The state, the caption and the actions of a document, as the props tab, the journal and the opened
        /// document show them. The actions are links `&lt;a href="DocActions name"&gt;caption&lt;/a&gt;`, one a line
        /// (DocEditAction.DOT before, DocEditAction.BR after), the names those views parse with Enum.Parse; the
        /// returned text is the actions (the opened editor builds its menu from it). An action is offered when the
        /// document's operations (enableOp), its state and the user's rights on the subsystem allow it; one that
        /// the caller's list of disabled menu items names (by the action's name, in any case) is left out. In the
        /// demo mode nothing is sent.
        /// </summary>
        public static string SetDefaultActionLabels(long firm, long cardCode, long formCode, DocSendStt sendStt, DocStatus docStatus, EnableOperations enableOp,
            bool fromClosedDoc, bool hasAdditionalScripts, bool isFSSMainForm, bool allowSendWithError, bool emailable, bool inTrash, long idRepCode,
            int moveType, bool isDocument, bool forOpenedDoc, out string docStateName, out string actionsCaption, out string actionNames, SubSystems subsystem,
            long userId, bool demoMode, bool sendRepsToMain, bool rcvRepsFromChild, bool sendKvtToMain,
            Func<SubSystems, SettingsType, bool, bool> isAccess, Func<SubSystems, bool> isSubSystemAccess, List<string> disabledMenuItemList)
        {
            docStateName = GetStateName(firm, sendStt, docStatus, sendRepsToMain, ZFormPartSubSys.StandartForType, 0);
            actionsCaption = DocEditAction.DOT + docStateName;
            StringBuilder actions = new StringBuilder();
            if (!isSubSystemAccess(subsystem))
            {
                actionNames = string.Empty;
                return actionNames;
            }
            if (inTrash)
            {
                actionsCaption += DocEditAction.BR + DocEditAction.DOT + "Документ знаходиться в кошику";
                if (!forOpenedDoc && idRepCode < (long)DbDocInRepState.SeqMax2 && isAccess(subsystem, SettingsType.RestoreFromTrash, false))
                    AddAction(actions, DocActions.RestoreTrash, "Відновити з кошика", disabledMenuItemList);
                actionNames = actions.ToString();
                return actionNames;
            }
            bool isNew = IsNewStt(sendStt);
            bool forSign = IsForSignStt(sendStt);
            bool editable = isNew && !fromClosedDoc && (enableOp & EnableOperations.RestrictEdit) == 0;
            bool checkedOk = docStatus == DocStatus.Checked || docStatus == DocStatus.OK || allowSendWithError;
            if (!forOpenedDoc)
            {
                if (editable && isAccess(subsystem, SettingsType.Edit, false))
                    AddAction(actions, DocActions.Edit, "Редагувати документ", disabledMenuItemList);
                else
                    AddAction(actions, DocActions.View, "Переглянути документ", disabledMenuItemList);
            }
            if (editable)
                AddAction(actions, DocActions.Check, "Перевірити документ", disabledMenuItemList);
            if ((editable || forSign) && checkedOk && isAccess(subsystem, SettingsType.AllowForSign, false))
                AddAction(actions, DocActions.Sign, "Підписати документ", disabledMenuItemList);
            if (sendStt == DocSendStt.Signed || (fromClosedDoc && (isNew || forSign)))
            {
                if (!demoMode && isAccess(subsystem, SettingsType.Send, false))
                {
                    AddAction(actions, DocActions.Send, "Відправити документ", disabledMenuItemList);
                    if (sendRepsToMain && !forOpenedDoc)
                        AddAction(actions, DocActions.SendCorp, "Відправити до головної організації", disabledMenuItemList);
                }
                AddAction(actions, DocActions.CancelSign, "Зняти підписи", disabledMenuItemList);
            }
            else if (!isNew && !forSign)
            {
                if (!forOpenedDoc)
                    AddAction(actions, DocActions.KvtAll, "Переглянути квитанції", disabledMenuItemList);
                if (sendKvtToMain && !demoMode)
                    AddAction(actions, DocActions.SendToCorpKvt, "Відправити квитанції до головної організації", disabledMenuItemList);
            }
            if (hasAdditionalScripts)
                AddAction(actions, DocActions.RunScript, "Виконати додаткові дії", disabledMenuItemList);
            if (!forOpenedDoc)
            {
                if ((enableOp & EnableOperations.RestrictEdit) == 0)
                    AddAction(actions, DocActions.Copy, "Копіювати документ", disabledMenuItemList);
                if ((enableOp & EnableOperations.RestrictDelete) == 0 && idRepCode < (long)DbDocInRepState.SeqMax2
                    && isAccess(subsystem, SettingsType.DelDocument, false))
                    AddAction(actions, DocActions.MoveTrash, "Перемістити до кошика", disabledMenuItemList);
            }
            actionNames = actions.ToString();
            return actionNames;
        }

        private static void AddAction(StringBuilder actions, DocActions action, string caption, List<string> disabledMenuItemList)
        {
            if (disabledMenuItemList != null && disabledMenuItemList.Exists(x => string.Equals(x, action.ToString(), StringComparison.OrdinalIgnoreCase)))
                return;
            actions.Append(DocEditAction.DOT).Append("<a href=\"").Append(action).Append("\">").Append(caption).Append("</a>").Append(DocEditAction.BR);
        }

        /// <summary>A document not yet signed nor sent.</summary>
        private static bool IsNewStt(DocSendStt sendStt)
        {
            return sendStt == DocSendStt.None || sendStt == DocSendStt.NotSend || sendStt == DocSendStt.NewOut || sendStt == DocSendStt.Undefined;
        }

        /// <summary>A document waiting for one of its signers.</summary>
        private static bool IsForSignStt(DocSendStt sendStt)
        {
            return sendStt == DocSendStt.WaitToSign || sendStt == DocSendStt.SendIsNotSigned || sendStt == DocSendStt.ForManagerSign
                || sendStt == DocSendStt.ForBuhSign || sendStt == DocSendStt.NadForDirSign || sendStt == DocSendStt.PosForStampSign;
        }

        /// <summary>
        /// A document's properties, one caption and value a line, handed to addItem: the form, the period, the
        /// state, the number, the pages, the user and the first and the last operation of the journal.
        /// </summary>
        public static void FillPropsListView(long firm, EPeriodType perType, DateTime perDate, FormInfo formInfo, string umName, int pageCount,
            RepDS.CARDRow cardRow, DocJournalDS.CARDJOURNALOPERDataTable operTable, bool sendRepsToMain, Action<string, string, PropItemInfo> addItem, ZFormPartSubSys subsys)
        {
            if (formInfo != null)
                AddProp(addItem, "Форма:", formInfo.Name, formInfo.CharCode);
            if (perType != EPeriodType.None && perDate != DateTime.MinValue)
                AddProp(addItem, "Період:", GetPeriodText(perType, perDate), null);
            if (cardRow != null)
            {
                AddProp(addItem, "Стан:", GetStateName(firm, (DocSendStt)cardRow.SENDSTT, (DocStatus)cardRow.STATUS, sendRepsToMain, subsys, 0), null);
                if (!cardRow.IsDOCNUMNull() && cardRow.DOCNUM.Length > 0)
                    AddProp(addItem, "Номер:", cardRow.DOCNUM, null);
                if (!cardRow.IsNOTATIONNull() && cardRow.NOTATION.Length > 0)
                    AddProp(addItem, "Примітка:", cardRow.NOTATION, null);
            }
            if (pageCount > 0)
                AddProp(addItem, "Сторінок:", pageCount.ToString(), null);
            if (!String.IsNullOrEmpty(umName))
                AddProp(addItem, "Користувач:", umName, null);
            if (operTable != null && operTable.Count > 0)
            {
                DocJournalDS.CARDJOURNALOPERRow first = null, last = null;
                foreach (DocJournalDS.CARDJOURNALOPERRow row in operTable)
                {
                    if (row.RowState == System.Data.DataRowState.Deleted || row.IsOPERDATENull())
                        continue;
                    if (first == null || row.OPERDATE < first.OPERDATE) first = row;
                    if (last == null || row.OPERDATE >= last.OPERDATE) last = row;
                }
                if (first != null)
                    AddProp(addItem, "Перша операція:", first.OPERDATE.ToString("dd.MM.yyyy HH:mm"), first.IsOPERTYPENull() ? null : GetOperName((DocSendStt)first.OPERTYPE));
                if (last != null && last != first)
                    AddProp(addItem, "Остання операція:", last.OPERDATE.ToString("dd.MM.yyyy HH:mm"), last.IsOPERTYPENull() ? null : GetOperName((DocSendStt)last.OPERTYPE));
            }
        }

        private static void AddProp(Action<string, string, PropItemInfo> addItem, string caption, string value, string comment)
        {
            PropItemInfo info = new PropItemInfo(value ?? string.Empty);
            info.Comment = comment ?? string.Empty;
            addItem(caption, info.Value, info);
        }

        /// <summary>The period in words: a month as its number and year, a quarter, a half-year, nine months, a year, else the date.</summary>
        public static string GetPeriodText(EPeriodType perType, DateTime perDate)
        {
            switch (perType)
            {
                case EPeriodType.Month:
                    return perDate.ToString("MM.yyyy");
                case EPeriodType.Quarter:
                    return ((perDate.Month - 1) / 3 + 1) + " квартал " + perDate.Year;
                case EPeriodType.HalfYear:
                    return "півріччя " + perDate.Year;
                case EPeriodType.NineMonths:
                    return "9 місяців " + perDate.Year;
                case EPeriodType.Year:
                    return perDate.Year + " рік";
                default:
                    return perDate.ToString("dd.MM.yyyy");
            }
        }

        /// <summary>
        /// An operation of the journal in words, each part handed to addPara (caption, text, the caption's font
        /// growth, the row): the way it went, the sender, the date (when no signature holds a time stamp), the
        /// signers with their check and time stamps, the file, the notes and the text (a receipt's XML read by
        /// CheckParseKvt, else by parseMFU426). The operation's data is read from the server when the row holds
        /// none; an enciphered one goes through decrypt (which gives the row with its data deciphered, or null).
        /// An RTF text goes to setRtf whole; a text that onProto performs goes to addText as onProto leaves it.
        /// </summary>
        public static void FillOper(long firm, string dept, long userId, string edrpou, bool financierMode, long cardCode, ZDocumentImplData zvitDoc,
            DocJournalDS.CARDJOURNALOPERRow operRow, ProtoTabData tabData, SignCheckParams signCheckParams, OnProtoDelegate onProto,
            Action<string, string, float, DocJournalDS.CARDJOURNALOPERRow> addPara, Action<string> addText, Action<string> setRtf,
            Func<DocJournalDS.CARDJOURNALOPERRow, List<UACertInfo>, byte[], DocJournalDS.CARDJOURNALOPERRow> decrypt, Func<string, string> parseMFU426)
        {
            if (operRow == null)
                return;
            DocSendStt operType = operRow.IsOPERTYPENull() ? DocSendStt.Undefined : (DocSendStt)operRow.OPERTYPE;
            if (operRow.IsDATAFILENull() && operRow.CODE > 0)
            {
                byte[] data = ObjHelper.GetReps.GetCardJournalData(operRow.CODE);
                if (data != null && data.Length > 0)
                    operRow.DATAFILE = data;
            }
            OpInfo opInfo = null;
            if (!operRow.IsDATAFILENull())
            {
                try
                {
                    DocOpParser.ParseOpBlock(operRow.DATAFILE, financierMode, signCheckParams, userId, ref opInfo);
                }
                catch (RequireDecryptionException e)
                {
                    DocJournalDS.CARDJOURNALOPERRow decRow = (e.CryptInfo != null && decrypt != null) ? decrypt(operRow, e.CryptInfo, operRow.DATAFILE) : null;
                    if (decRow == null || decRow.IsDATAFILENull())
                    {
                        addPara("Увага!", "Квитанцію зашифровано", 0.1f, operRow);
                        return;
                    }
                    opInfo = null;
                    DocOpParser.ParseOpBlock(decRow.DATAFILE, financierMode, signCheckParams, userId, ref opInfo);
                }
            }
            if (opInfo != null && opInfo.Text != null && opInfo.Text.StartsWith(@"{\rtf1"))
            {
                setRtf(opInfo.Text);
                return;
            }
            if (opInfo != null && onProto != null)
            {
                ProtoEventArgs e = new ProtoEventArgs();
                e.ProtoText = opInfo.Text;
                e.SendStt = operType;
                onProto(zvitDoc, e);
                if (e.Performed)
                {
                    addText(e.ProtoText ?? string.Empty);
                    return;
                }
            }
            if (!operRow.IsEXCHANGEWAYNull() && (ExchangeMsgWay)operRow.EXCHANGEWAY != ExchangeMsgWay.NotDef)
            {
                MailAddrType addrType = operRow.IsRCVTYPENull() ? MailAddrType.DirectWay : (MailAddrType)operRow.RCVTYPE;
                addPara("Спосіб передачі:", GetExchangeMsgWayStr((ExchangeMsgWay)operRow.EXCHANGEWAY, addrType, false), 0f, operRow);
            }
            if (!operRow.IsPEDRPOUNull() && operRow.PEDRPOU.Length > 0)
            {
                string pdept = operRow.IsPDEPTNull() ? string.Empty : operRow.PDEPT;
                addPara("Відправник:", "ЄДРПОУ: " + operRow.PEDRPOU + (pdept.Length == 0 ? string.Empty : ", Код філії: " + pdept), 0f, operRow);
            }
            bool timeMarksExist = opInfo != null && opInfo.TimeStamps.Exists(t => t != DateTime.MinValue);
            if (!timeMarksExist && !operRow.IsOPERDATENull())
                addPara("Дата:", operRow.OPERDATE.ToString("dd.MM.yyyy HH:mm"), 0f, operRow);
            if (opInfo != null && opInfo.Signers.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < opInfo.Signers.Count; i++)
                {
                    OpSigner signer = opInfo.Signers[i];
                    if (sb.Length > 0)
                        sb.Append("\r\n");
                    sb.Append(signer.Title + " " + signer.DRFO + " " + signer.Name);
                    if (signer.Verif == VerificationOfSignatures.VerifiedPositively)
                        sb.Append(" Підпис вірний.");
                    else if (signer.Verif == VerificationOfSignatures.VerifFalse)
                        sb.Append(" Підпис неправильний.");
                    if (i < opInfo.TimeStamps.Count && opInfo.TimeStamps[i] != DateTime.MinValue)
                        sb.Append("\r\nПозначка часу: ").Append(opInfo.TimeStamps[i].ToString("dd.MM.yyyy HH:mm"));
                }
                addPara("Підписи:", sb.ToString(), 0f, operRow);
            }
            if (!operRow.IsFILENAMENull() && operRow.FILENAME.Length > 0)
                addPara("Ім'я файла:", operRow.FILENAME, 0f, operRow);
            if (!operRow.IsNOTESNull() && operRow.NOTES.Length > 0)
            {
                string sentTime = null, text = null, remark = null;
                CheckParseOperNotes(operRow.NOTES, ref sentTime, ref text, ref remark);
                if (sentTime != null) addPara("Час відправки:", sentTime, 0f, operRow);
                if (text != null) addPara("Текст:", text, 0f, operRow);
                if (remark != null) addPara("Увага!", remark, 0.1f, operRow);
            }
            if (opInfo != null && !String.IsNullOrEmpty(opInfo.Text))
            {
                string kvtText;
                if (!opInfo.Text.TrimStart().StartsWith("<"))
                    addPara("Текст:", opInfo.Text, 0f, operRow);
                else if (CheckParseKvt(zvitDoc == null ? 0 : zvitDoc.FormCode, opInfo.Text, out kvtText, operRow))
                    addPara("Текст:", kvtText, 0f, operRow);
                else if (parseMFU426 != null)
                {
                    try
                    {
                        addPara("Текст:", parseMFU426(opInfo.Text), 0f, operRow);
                    }
                    catch (XmlException)
                    {
                        addPara("Текст:", opInfo.Text, 0f, operRow);
                    }
                }
            }
        }

        /// <summary>
        /// Whether an operation's text is a receipt in XML that reads as text (GetDocKVTInfo under the row's
        /// operation); the text back in result.
        /// </summary>
        public static bool CheckParseKvt(long form, string operText, out string result, DocJournalDS.CARDJOURNALOPERRow operRow)
        {
            result = null;
            if (String.IsNullOrEmpty(operText) || !operText.TrimStart().StartsWith("<"))
                return false;
            DocSendStt operType = (operRow == null || operRow.IsOPERTYPENull()) ? DocSendStt.Undefined : (DocSendStt)operRow.OPERTYPE;
            result = GetDocKVTInfo(form, operText, operType);
            return !String.IsNullOrEmpty(result);
        }

        /// <summary>
        /// The receipt that an operation carries, as "Квитанція:" and its text, handed to addPara with the row;
        /// nothing when its text does not read as a receipt.
        /// </summary>
        public static void ShowKvtDoc(DocJournalDS.CARDJOURNALOPERRow operRow, OpInfo opInfo, long formCode, Action<string, string, float, DocJournalDS.CARDJOURNALOPERRow> addPara)
        {
            string result;
            if (opInfo != null && CheckParseKvt(formCode, opInfo.Text, out result, operRow))
                addPara("Квитанція:", result, 0f, operRow);
        }

        /// <summary>The link of the receipt's text that asks for the firm's additional information.</summary>
        public const string AddInfoLink = "addinfo:";

        public static bool IsAddInfoLink(string linkText)
        {
            return linkText != null && linkText.StartsWith(AddInfoLink, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The page where the firm (its EDRPOU) gives the state body the additional information a receipt asks for:
        /// the taxpayer's electronic cabinet (thin evidence: only the name and the firm's code).
        /// </summary>
        public static void OpenAddInfoLink(string edrpou)
        {
            System.Diagnostics.Process.Start("https://cabinet.tax.gov.ua/");
        }
    }
}
