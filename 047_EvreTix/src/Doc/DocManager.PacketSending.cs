/*
 * Decides which documents of a multi-form reporting packet may be sent, and then sends a list of
 * stored documents. LoadDocPacketsIfNeeded groups the caller's opened documents by reporting
 * period. It compares each group's form complects with the repository rows for that period,
 * dropping incomplete complects and opening complect members that are missing from the list. It
 * then removes documents with balance errors, documents that depend on failed forms, and duplicate
 * complects, building a user message and raising isBreak when sending must stop. GetFirstPacketDoc
 * and CheckIsInterStandarts support it; the latter reopens a packed document and reads one field
 * to tell which accounting standard it follows. SendDocumentList opens each card code, attaches
 * its signing data, hands the loaded list to the list-taking SendDocumentList overload, then
 * closes the documents and releases their resources in a finally block. SendDocument sorts
 * documents into recipient lists and passes them to the mailer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Nakl;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.ExeCryptor;
using ZvitInterface.UniCrypt;
using ZvitShared.Client;
using ZvitShared.Mechanics;
using ZvitShared.Resource;
using static ZvitShared.Mechanics.Mailer;

namespace EvreTix.Doc
{
    using Utils = ZvitClientInterface.Utils;

    public static partial class DocManager
    {
        /// <summary>
        /// Доделать формирование документов для пакета ЭПК.
        /// </summary>
        /// <param name="doc_data_list">Первоначальный список документов</param>
        public static string LoadDocPacketsIfNeeded(List<ZDocumentImplData> doc_data_list, ref bool isBreak)
        {
            // The returned text collects every reason a document was dropped or a check failed; it
            // is empty when nothing needs reporting. isBreak is only ever set to true here, never
            // reset, so the caller's initial value survives when no blocking condition is met.
            // Apart from the early returns, any non-empty message gets a trailing period at the
            // end.
            string ret_msg = string.Empty;
            // В списке есть документы, которые входят в справку.
            if (DocPerList.HasPakedDoc(doc_data_list))
            {
                // The first packed document in list order alone decides the consolidation status,
                // the cash-flow early exit and whether the standard question is asked for the
                // whole packet.
                ZDocumentImplData doc_data = GetFirstPacketDoc(doc_data_list);
                // A non-zero status means consolidated; the flag later chooses which CONSOLED
                // filter is applied to the repository rows of each complect form.
                bool isConsolid = ObjHelper.GetReps.GetDocConsStatus(doc_data.FCardCode) != 0;
                // When the first packed document's form is a cash-flow packet form, the method
                // returns an empty message at once, and the list is neither filtered nor extended.
                if (ObjHelper.GetReps.CheckIsDPAPacketForm(doc_data.FormCode, PacketFormType.CashFlow))
                {
                    // Звіт про рух грошових коштiв (за прямим методом) (0100308)
                    // и (или) (код версии 2.5 0100352)
                    // Звіт про рух грошових коштiв (за прямим методом) (0103352)
                    // не обрабатываем
                    return ret_msg;
                }
                // Passed to CreateDocListByPer and CmplFormList and compared with
                // CheckIsInterStandarts results; it becomes true only when the dialog below is
                // answered No, otherwise it stays false without any question.
                bool isSendPSBO = false;
                // The question is asked only for a card with period type value 30 whose form code
                // is one of the listed codes; for any other first document the flag keeps its
                // default.
                if (doc_data.FCardData != null && doc_data.FCardData.PERTYPE == 30)
                {
                    if (doc_data.FormCode == 9800 || doc_data.FormCode == 9256
                        || doc_data.FormCode == 9811 || doc_data.FormCode == 9816 || doc_data.FormCode == 9814
                        || doc_data.FormCode == 8103 || doc_data.FormCode == 10964 || doc_data.FormCode == 9809)
                    {
                        // The year test comes first in the condition, so for periods after the
                        // fixed year the dialog is never shown and isSendPSBO stays false.
                        DateTime perDate = doc_data.FCardData.PERDATE;
                        if (perDate.Year <= 2013 && MsgBox.Show("Відправити пакет фінансової звітності за ПСБО?\r\nІнакше буде здійснена відправка за МСФО.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            isSendPSBO = true;
                    }
                }
                // Сгруппируем список док-ов по отчетным пер-дам.
                List<DocPerList> doc_per_list = DocPerList.CreateDocListByPer(doc_data_list, isSendPSBO);
                // разделяем список документов по отчетным периодам
                // Костыль. Исключаем из списка отправки формы которые не нужно отправлять
                List<ZDocumentImplData> excluded = new List<ZDocumentImplData>();
                // Card codes collected here are opened and appended after the loop. Each code is
                // kept only once, even if two complect rows match the same stored document.
                List<long> excluded_docPss = new List<long>();
                // Each entry is one reporting period's group of the caller's documents; only
                // groups reporting a default packed document are matched against the repository.
                foreach (var item in doc_per_list)
                {
                    if (item.HasDefaultPackedDoc)
                    {
                        // The query covers the group's period and the current firm; the resulting
                        // table is filtered per form code below, so every complect of this period
                        // reads the same snapshot.
                        RepListForSignRstParams repListForSignRstParams = new RepListForSignRstParams();
                        repListForSignRstParams.PerType = item.PerType;
                        repListForSignRstParams.PerDateBeg = item.PerDate;
                        repListForSignRstParams.IDOrg = Client.Globals.CurrentFirm;
                        var repRst2DataTable = RepManagerObject.GetRepRst(repListForSignRstParams, RepListCalCard.Insert, false, Client.Globals.UserID, Client.Globals.EditForm);

                        //
                        // 1. обрабатываем компл-ты и их формы.
                        // 2. если формы нет в списке, то добавляем её
                        // 3. пробегаемся по списку и проверяем наличие каждого документа в списке. Если его нет, то открываем.
                        foreach (TmplDS.FORMCMPLDataTable formCmplTable in item.CmplEnumerator)
                        {
                            // Если в файле присутствуют формы из комплекта (это не совсем так, т.к. комплект мог содержать формы, среди которых была только одна форма), которые не нужно отправлять
                            if (item.ContainsDocument(formCmplTable))
                            {
                                // Stays true while every required form of this complect is found
                                // in the expected standard; the first failure writes the period
                                // header, and later failures append a comma before their own form
                                // line.
                                bool isAllRight = true;
                                // Card codes found in the repository but absent from the group;
                                // they are opened and added to the send list only if the whole
                                // complect turns out complete.
                                List<long> cmplDocs2open = new List<long>();
                                // Documents already in the group that belong to this complect's
                                // forms; they are removed from the send list if the complect turns
                                // out incomplete.
                                List<ZDocumentImplData> compDocs2open = new List<ZDocumentImplData>();
                                // Separates this complect's message text from text written for an
                                // earlier complect or period.
                                if (ret_msg != string.Empty) ret_msg += ".\r\n";
                                // Both flags are declared per complect, so the question about
                                // forms 5 and 6 is asked at most once for each complect that
                                // contains them and only when isSendPSBO is set.
                                bool processJ50ForM5 = false, yesJ50ForM5 = false;
                                // Lets exactly one missing cash-flow row pass silently per
                                // complect. For example, if the complect lists both S0100308 and
                                // S0100352 and neither exists, the first row is skipped and the
                                // second is reported.
                                bool allowProcessPUB136 = true;
                                #region
                                foreach (TmplDS.FORMCMPLRow formCmplRow in formCmplTable)
                                {
                                    // ISNULL maps a null CONSOLED to 0, so rows without the column
                                    // value count as non-consolidated. For form code 12 on a
                                    // non-consolidated firm the filter becomes "FORM=12  AND
                                    // ISNULL(CONSOLED, 0) = 0".
                                    string cons = string.Empty;
                                    if (isConsolid)
                                        cons = " AND ISNULL(CONSOLED, 0) <> 0";
                                    else
                                        cons = " AND ISNULL(CONSOLED, 0) = 0";

                                    DataRow[] drf = repRst2DataTable.Select(string.Format("FORM={0} {1}", formCmplRow.FORMCODE, cons));
                                    // No matching repository row means this complect form does not
                                    // exist for the period.
                                    if (drf == null || drf.Length == 0)
                                    {
                                        // The four codes checked here are optional: when they are
                                        // missing, the row is skipped without a message and the
                                        // complect stays complete.
                                        if (formCmplRow.CHARCODE == "S0106003")
                                        {
                                            continue;
                                        }
                                        if (formCmplRow.CHARCODE == "S0106004")
                                        {
                                            continue;
                                        }
                                        if (formCmplRow.CHARCODE == "S0105005")
                                        {
                                            continue;
                                        }
                                        if (formCmplRow.CHARCODE == "S0105006")
                                        {
                                            continue;
                                        }
                                        if (allowProcessPUB136)
                                        {
                                            if (formCmplRow.CHARCODE == "S0100308" || formCmplRow.CHARCODE == "S0100352" || formCmplRow.CHARCODE == "S0103352")
                                            {
                                                allowProcessPUB136 = false;
                                                continue;
                                            }
                                        }
                                        // Only the first failure in a complect writes the header
                                        // line naming the period; later ones just add a separator.
                                        if (isAllRight)
                                        {
                                            ret_msg += string.Format(DocEdit.NotFoundPacketDoc, PeriodInfo.GetPeriodAnsiName(item.PerDate, item.PerType, true));
                                            ret_msg += "\n";
                                        }
                                        else
                                        {
                                            ret_msg += ", \n";
                                        }
                                        ret_msg += formCmplRow.CHARCODE
                                            + " " + (formCmplRow.IsNAMENull() ? "" : formCmplRow.NAME);
                                        // For these two codes the message also names S0100308 as
                                        // an acceptable substitute form.
                                        if (formCmplRow.CHARCODE == "S0100352" || formCmplRow.CHARCODE == "S0103352")
                                        {
                                            ret_msg += "\nабо \n" + "S0100308"
                                                + " Ф3. Звiт про рух грошових коштiв (за прямим методом)";
                                        }

                                        // Once false, the complect's documents go to the removal
                                        // list instead of its missing codes going to the open
                                        // list.
                                        isAllRight = false;
                                    }
                                    else
                                    {
                                        // Every repository row of the form is examined, so a form
                                        // stored more than once contributes several card codes.
                                        foreach (DataRow dr in drf)
                                        {
                                            long dr_code = System.Convert.ToInt64(dr["CODE"]);
                                            // The optional forms skip the standard check. Under
                                            // isSendPSBO the user decides once whether to include
                                            // them; without isSendPSBO they are always taken.
                                            if (formCmplRow.CHARCODE == "S0106003" || formCmplRow.CHARCODE == "S0106004" || formCmplRow.CHARCODE == "S0105005" || formCmplRow.CHARCODE == "S0105006")
                                            {
                                                if (isSendPSBO && processJ50ForM5 == false)
                                                {
                                                    // Cancel abandons the whole method immediately:
                                                    // nothing collected so far is removed or opened, and
                                                    // the message built up to this point is returned
                                                    // without its trailing period.
                                                    DialogResult dji = MsgBox.Show("Відправити комплект за МСФО включно з\r\n формами 5 та 6 (за їх наяіності)?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                                    if (dji == DialogResult.Yes)
                                                        yesJ50ForM5 = true;
                                                    else if (dji == DialogResult.Cancel)
                                                    {
                                                        isBreak = true;
                                                        return ret_msg;
                                                    }

                                                    processJ50ForM5 = true;
                                                }

                                                // A declined optional row never reaches the open
                                                // list, but the complect still counts as complete.
                                                if (isSendPSBO && !yesJ50ForM5)
                                                    continue;
                                            }
                                            else
                                            {
                                                // проверим соответствие стандарта открываемого документа
                                                // и "нужного" стандарта (isSendPSBO)
                                                using (ZDocumentImplData tempDoc = ObjHelper.GetReps.OpenDocument(dr_code, true))
                                                {
                                                    // A null result, for a non-packed document or an
                                                    // empty flag field, is treated as a match; only a
                                                    // definite standard differing from isSendPSBO marks
                                                    // the complect incomplete.
                                                    var tempIsISFRS = DocManager.CheckIsInterStandarts(new List<ZDocumentImplData>() { tempDoc });
                                                    if (tempIsISFRS.HasValue && isSendPSBO != tempIsISFRS.Value)
                                                    {
                                                        if (isAllRight)
                                                        {
                                                            ret_msg += string.Format(DocEdit.NotFoundPacketDoc, PeriodInfo.GetPeriodAnsiName(item.PerDate, item.PerType, true));
                                                            ret_msg += "\n";
                                                        }
                                                        else
                                                        {
                                                            ret_msg += ", \n";
                                                        }
                                                        ret_msg += formCmplRow.CHARCODE
                                                            + " " + (formCmplRow.IsNAMENull() ? "" : formCmplRow.NAME);
                                                        isAllRight = false;
                                                    }
                                                }
                                            }


                                            // Only codes not already present in the group are
                                            // queued, so documents the caller passed in are not
                                            // opened a second time. A row that failed the standard
                                            // check is still queued here, but the queue is
                                            // discarded because isAllRight is false.
                                            if (!item.ContainsDocument(dr_code))
                                            {
                                                cmplDocs2open.Add(dr_code);
                                            }
                                        }
                                    }
                                    // Если в файле присутствуют формы из комплекта, которые не нужно отправлять 
                                    // или есть документы нужных форм в нужном стандарте
                                    // Добавляем все документы нужных форм!!!
                                    foreach (ZDocumentImplData doc in item)
                                    {
                                        // Every group document of this form is collected whether
                                        // or not repository rows were found, so an incomplete
                                        // complect drops all of its forms present in the list.
                                        if (doc.FCardData.FORM == formCmplRow.FORMCODE)
                                        {
                                            compDocs2open.Add(doc);
                                        }
                                    }
                                }
                                #endregion
                                #region
                                // Except removes codes already collected from earlier complects
                                // and also duplicates within this complect, keeping each code only
                                // once in the open list.
                                if (isAllRight)
                                {
                                    excluded_docPss.AddRange(cmplDocs2open.Except(excluded_docPss).ToList());
                                }
                                else
                                {
                                    excluded.AddRange(compDocs2open);
                                }
                                #endregion
                            }
                        }
                    }
                }

                //
                //  удаляем документы, которые не нужно отправлять
                //
                foreach (ZDocumentImplData doc in excluded)
                {
                    // Blocked documents are left open and only removed from the list; unblocked
                    // ones are closed before removal.
                    if (!doc.IsBlocked)
                    {
                        RepManagerObject.CloseDocument(doc.FCardCode);
                    }
                    doc_data_list.Remove(doc);
                }
                //
                // Добавляем недостающие документы, документы пакета #SO-980.
                //
                foreach (long cmpl_code in excluded_docPss)
                {
                    // Opened without data and appended at the end of the list, so the newly opened
                    // documents also pass through the error, duplicate and emailable checks below.
                    ZDocumentImplData doc = RepManagerObject.OpenDocumentWithoutData(cmpl_code, true);
                    doc_data_list.Add(doc);
                }


                // Проверка документов пакета на ошибки баланса
                foreach (ZDocumentImplData doc_impl_data in doc_data_list)
                {
                    // A new builder is made for every document, so each failing document produces
                    // its own message line and the loop reports every failure rather than stopping
                    // at the first.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    switch (doc_impl_data.FCardData.CHARCODE)
                    {
                        case "S0100111":
                        case "S0100112":
                        case "S0100211":
                        case "S0100212":
                        case "S0100110":
                        case "S0100209":
                        case "S0105005":
                        case "S0105006":
                        case "S1901110":
                        case "S1911108":
                            // A listed form in Error status always stops sending, whatever its
                            // template's AllowSendWithError says.
                            if (doc_impl_data.FStatus == DocStatus.Error)
                            {
                                if (sb.Length > 0)
                                    sb.Append(Environment.NewLine);
                                sb.Append(doc_impl_data.FCardData.CHARCODE);
                            }
                        break;
                    }
                    if (sb.Length > 0)
                    {
                        if (!string.IsNullOrEmpty(ret_msg)) ret_msg += ".\r\n";
                        ret_msg += string.Format(GalsaRix.BalErrBeg, sb.ToString());
                        isBreak = true;
                    }
                }

                //
                // Проверка документов пакета на формы с ошибками
                //
                bool errorsWithErrors = false;
                // Проверяем есть ли документы формы с ошибками
                foreach (ZDocumentImplData doc_impl_data in doc_data_list)
                {
                    switch (doc_impl_data.FCardData.CHARCODE)
                    {
                        case "S0100108":
                        case "S0100205":
                        case "S0105004":
                        case "S0100109":
                        case "S0100110":
                        case "S0100111":
                        case "S0100112":
                        case "S0100206":
                        case "S0100207":
                        case "S1901110":
                        case "S1911108":
                            if (!doc_impl_data.FTmpl.AllowSendWithError && doc_impl_data.FStatus == DocStatus.Error)
                            {
                                errorsWithErrors = true;
                                break;
                            }
                            break;
                    }
                    if (errorsWithErrors)
                        break;
                }
                // When set, every document with one of the dependent codes below is removed,
                // whether or not that document itself has an error; no message is added for these
                // removals.
                if (errorsWithErrors)
                {
                    //Удалить формы с ошибками
                    List<ZDocumentImplData> docsWithErrors = new List<ZDocumentImplData>();
                    // Теперь удаляем зависимые от них.
                    foreach (ZDocumentImplData doc_impl_data_d in doc_data_list)
                    {
                        switch (doc_impl_data_d.FCardData.CHARCODE)
                        {
                            case "S0100108":
                            case "S0100205":
                            case "S0105004":
                            case "S0100305":
                            case "S0104003":
                            case "S0106003":
                            case "S0106004":
                            case "S0100206":
                            case "S0100207":
                                docsWithErrors.Add(doc_impl_data_d);
                                break;
                        }
                    }
                    foreach (ZDocumentImplData doc in docsWithErrors)
                    {
                        if (!doc.IsBlocked)
                        {
                            RepManagerObject.CloseDocument(doc.FCardCode);
                        }
                        doc_data_list.Remove(doc);
                    }
                }
                else
                {
                    // Все формы с ошибками будут отправлены как ошибочные
                    foreach (ZDocumentImplData doc_impl_data_d in doc_data_list)
                    {
                        // With no blocking error, the dependent forms are allowed to go out even
                        // in Error status, so SendDocument will not skip them for that reason.
                        switch (doc_impl_data_d.FCardData.CHARCODE)
                        {
                            case "S0100305":
                            case "S0104003":
                            case "S0106003":
                            case "S0106004":
                                doc_impl_data_d.FTmpl.AllowSendWithError = true;
                                break;
                        }
                    }
                }

                //
                // Проверка наличия дублирующих документов
                //
                Dictionary<DocCntDuplKey, int> duplDocCntList = new Dictionary<DocCntDuplKey, int>();
                // Only New or Signed documents are counted. The key combines the form code, the
                // period and the standard flag, so the same form in two different standards is not
                // treated as a duplicate.
                foreach (ZDocumentImplData doc in doc_data_list)
                {
                    if (doc.FDocSendStt == DocSendStt.New || doc.FDocSendStt == DocSendStt.Signed)
                    {
                        DocCntDuplKey tmpKey = new DocCntDuplKey();
                        tmpKey.CharCode = doc.FCardData.CHARCODE;
                        tmpKey.PerType = (EPeriodType)doc.FCardData.PERTYPE;
                        tmpKey.PerDate = doc.FCardData.PERDATE;
                        // CheckIsInterStandarts reopens the document to read its flag and returns
                        // null for documents that are not packed.
                        tmpKey.isInterStandarts = DocManager.CheckIsInterStandarts(new List<ZDocumentImplData>() { doc });
                        int intValue;
                        if (!duplDocCntList.TryGetValue(tmpKey, out intValue))
                        {
                            duplDocCntList.Add(tmpKey, 1);
                        }
                        else
                        {
                            duplDocCntList[tmpKey] = intValue + 1;
                        }
                    }
                }
                List<long> duplDocList = new List<long>();
                foreach (KeyValuePair<DocCntDuplKey, int> sii in duplDocCntList)
                {
                    // A key counted twice or more removes the whole complect containing that form
                    // for the period, not just the repeated document. For example, two Signed
                    // S0100111 documents for one quarter queue every document of their complect
                    // for that quarter.
                    if (sii.Value >= 2)
                    {
                        foreach (DocPerList docPerList in doc_per_list)
                        {
                            if (docPerList.PerType == sii.Key.PerType
                                && docPerList.PerDate == sii.Key.PerDate)
                            {
                                //
                                // находим документы, которые удаляются
                                //
                                CmplFormList docCmplList = new CmplFormList(sii.Key.PerType, sii.Key.PerDate, isSendPSBO);
                                string[] dmplDocList = docCmplList.GetCmplByCharCode(sii.Key.CharCode);
                                foreach (ZDocumentImplData doc in doc_data_list)
                                {
                                    // Matching needs the complect code list, the same period type
                                    // and the same period date; the IndexOf test keeps each card
                                    // code queued once even if several keys lead to it.
                                    if (Array.IndexOf(dmplDocList, doc.FCardData.CHARCODE) >= 0
                                        && doc.FCardData.PERTYPE == (int)sii.Key.PerType
                                        && doc.FCardData.PERDATE == sii.Key.PerDate
                                        && duplDocList.IndexOf(doc.FCardCode) < 0)
                                    {
                                        duplDocList.Add(doc.FCardCode);
                                    }
                                }
                            }
                        }
                    }
                }
                // The duplicate report is one header, then one line per removed document, then a
                // closing text.
                if (duplDocList.Count > 0)
                {
                    if (!string.IsNullOrEmpty(ret_msg)) ret_msg += ".\r\n";
                    ret_msg += GalsaRix.BalDuplBeg;
                }

                //
                // удаляем документы, которые не нужно отправлять
                //
                foreach (long fid in duplDocList)
                {
                    // Linear search by card code; a code whose document is no longer in the list
                    // is skipped silently.
                    ZDocumentImplData duplDoc = null;
                    foreach (ZDocumentImplData doc in doc_data_list)
                    {
                        if (doc.FCardCode == fid)
                        {
                            duplDoc = doc;
                            break;
                        }
                    }
                    if (duplDoc != null)
                    {
                        ret_msg += "\r\n";
                        ret_msg += duplDoc.FCardData.CHARCODE
                            + " " + PeriodInfo.GetPeriodAnsiName(duplDoc.FCardData.PERDATE, (EPeriodType)duplDoc.FCardData.PERTYPE);
                        if (!duplDoc.IsBlocked)
                        {
                            RepManagerObject.CloseDocument(duplDoc.FCardCode);
                        }
                        doc_data_list.Remove(duplDoc);
                    }
                }
                if (duplDocList.Count > 0)
                {
                    if (!string.IsNullOrEmpty(ret_msg)) ret_msg += "\r\n";
                    ret_msg += GalsaRix.BalDuplEnd;
                }

                // 
                // 433. Предупреждение при попытке отправить стат. отчет не подлежащий отправке через сервис ZALSARIA.Звітність. Пункт 92
                //

                if (String.IsNullOrEmpty(ret_msg))
                {
                    // Runs only when no earlier check produced a message. The first document whose
                    // template has EMAILABLE equal to 0 replaces the empty message with a single
                    // notice and stops sending.
                    foreach (ZDocumentImplData send_doc in doc_data_list)
                    {
                        if (send_doc.FTmpl.FTmplData.EMAILABLE == 0)
                        {
                            ret_msg = GalsaRix.NoEmailablePacket;
                            isBreak = true;
                            break;
                        }
                    }
                }
            }
            // Also applies when the packet branch was skipped entirely; an empty message stays
            // empty.
            if (!string.IsNullOrEmpty(ret_msg))
            {
                ret_msg += ".\r\n";
            }
            return ret_msg;

        }

        /// <summary>
        /// Returns the first document in list order that counts as packed, or null when none does.
        /// </summary>
        internal static ZDocumentImplData GetFirstPacketDoc(List<ZDocumentImplData> doc_list)
        {
            foreach (ZDocumentImplData doc_data in doc_list)
            {
                if (DocPerList.IsPackedDoc(doc_data))
                {
                    return doc_data;
                }
            }
            return null;
        }

        /// <summary>
        /// Only the first packed document of the list is examined, because the loop breaks right
        /// after it. It is reopened by card code and disposed. For four form codes one field is
        /// read: the value 1 gives true and any other number gives false. A missing field, a null
        /// or DBNull value, or any other form code gives null. For example, S0100110 with N5 equal
        /// to 0 returns false.
        /// </summary>
        internal static bool? CheckIsInterStandarts(List<ZDocumentImplData> doc_list)
        {
            bool? ret = null;
            foreach (ZDocumentImplData doc_dt in doc_list)
            {
                if (DocPerList.IsPackedDoc(doc_dt))
                {
                    using (ZDocumentImplData docData = ObjHelper.GetReps.OpenDocument(doc_dt.FCardCode, true))
                    {
                        // Without a visual instance, no field can be read and the result stays
                        // null.
                        VisualDocument visDoc = docData.GetDocumentInstance();
                        if (visDoc != null)
                        {
                            switch (doc_dt.FCardData.CHARCODE)
                            {
                                case "S0105005":
                                case "S0105006":
                                case "S0104006": // 061. Сводная справка прочего СП
                                    break;
                                case "S0100110":
                                    PropertyInfo piN5 = visDoc.GetPropertyInfoByName("N5");
                                    if (piN5 == null) break;
                                    object obN5 = visDoc.GetValue(piN5);
                                    if (obN5 == null || obN5 == System.DBNull.Value) break;
                                    if (Convert.ToInt32(obN5) == 1)
                                        ret = true;
                                    else
                                        ret = false;
                                    break;
                                case "S0100209":
                                    PropertyInfo piN4 = visDoc.GetPropertyInfoByName("N4");
                                    if (piN4 == null) break;
                                    object obN4 = visDoc.GetValue(piN4);
                                    if (obN4 == null || obN4 == System.DBNull.Value) break;
                                    if (Convert.ToInt32(obN4) == 1)
                                        ret = true;
                                    else
                                        ret = false;
                                    break;
                                case "S0100306":
                                    PropertyInfo piN3 = visDoc.GetPropertyInfoByName("N3");
                                    if (piN3 == null) break;
                                    object obN3 = visDoc.GetValue(piN3);
                                    if (obN3 == null || obN3 == System.DBNull.Value) break;
                                    if (Convert.ToInt32(obN3) == 1)
                                        ret = true;
                                    else
                                        ret = false;
                                    break;
                                case "S0104004":
                                    PropertyInfo piN2 = visDoc.GetPropertyInfoByName("N2");
                                    if (piN2 == null) break;
                                    object obN2 = visDoc.GetValue(piN2);
                                    if (obN2 == null || obN2 == System.DBNull.Value) break;

                                    if (Convert.ToInt32(obN2) == 1)
                                        ret = true;
                                    else
                                        ret = false;
                                    break;
                            }
                        }
                    }
                    // Leaves the loop after the first packed document whether or not a value was
                    // found, so later documents in the list never decide the result.
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Calls the full overload as if the call did not come from the RNN module, so the
        /// open-module check below applies.
        /// </summary>
        public static void SendDocumentList(List<long> card_code_list, SubSystems subSystem)
        {
            SendDocumentList(card_code_list, false, subSystem);
        }


        /// <summary>
        /// The index advances only after a document loads fully or after a DocOperationException is
        /// shown. Any other exception leaves the loop after per-document cleanup, and the finally
        /// block still releases everything loaded so far.
        /// </summary>
        public static void SendDocumentList(List<long> card_code_list, bool isFromRNNModule, SubSystems subSystem)
        {
            List<ZDocumentImplData> doc_data_lst = new List<ZDocumentImplData>();
            int i = 0;
            // Declared once outside the loop and passed by ref to every GetDocumentSigningData
            // call.
            byte[] docSignBlob = null;
            try
            {
                while (i < card_code_list.Count)
                {
                    try
                    {
                        ZDocumentImplData doc_data = null;
                        try
                        {
                            doc_data = RepManagerObject.OpenDocumentWithoutData(System.Convert.ToInt64(card_code_list[i]), false);

                            // Registers the document's resource for lifetime tracking; it is
                            // released either in the catch for a failed document or in the finally
                            // for loaded ones.
                            if (doc_data.DocResourceID != Guid.Empty)
                            {
                                ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource(doc_data.DocResourceID);
                            }

                            // For RNN forms sent from outside their module while that module's tab
                            // is open, the user is warned, the tab is activated, this card is
                            // closed and the whole method returns. Documents already loaded are
                            // released by the finally block but are never sent.
                            if (NaklFunction.IsRNNForm(doc_data.FormCode))
                            {
                                if (!isFromRNNModule)
                                {
                                    bool NaklModuleIsOpen = false;
                                    UserControl userControlNakl = null;
                                    foreach (UserControl userControl in Client.Globals.MainWindow.TabUserControls)
                                    {
                                        if (userControl is UCDocNaklRstMain5 || userControl is UCDocNaklRstMain)
                                        {
                                            NaklModuleIsOpen = true;
                                            userControlNakl = userControl;
                                            break;
                                        }
                                    }

                                    if (NaklModuleIsOpen)
                                    {
                                        MsgBox.Show(NaklResource.SendRNNFromOtherModule, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        if (userControlNakl != null)
                                        {
                                            Client.Globals.MainWindow.ActivateControl(userControlNakl);
                                        }
                                        ObjHelper.GetReps.CloseDocument(card_code_list[i]);
                                        return;
                                    }
                                }
                                // A quarterly RNN document needs confirmation; No closes it and
                                // returns in the same way, so the remaining codes are not
                                // processed.
                                if (doc_data.FCardData.PERTYPE == (int)EPeriodType.Quarter)
                                {
                                    if (MsgBox.Show(NaklResource.RNNKvWarning + Environment.NewLine + "Відправити?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                                    {
                                        ObjHelper.GetReps.CloseDocument(card_code_list[i]);
                                        return;
                                    }
                                }
                            }

                            // For lazy forms the signing row carries no blob; SendDocument fetches
                            // the blob later when SIGNFILE is null for the MFU form part.
                            if (ExportSignFormHelper.IsLazySigningDataLoadForm(doc_data.FormCode))
                            {
                                // Данные подписания загружаются без самого подписанного файла.
                                RepDS.DOCSIGNDataTable signingDataDT = RepManagerObject.GetDocumentSigningDataWithoutBlob(doc_data.FCardCode);

                                if (signingDataDT.Count > 0)
                                {
                                    doc_data.FDocSignData = signingDataDT[0];
                                }
                            }
                            else
                            {
                                // если необходимо отправлять сразу после подписания, то пока доступа подписанного документа нет,
                                // придется записать этот файл в FDocSignData
                                RepDS.DOCSIGNDataTable signingDataDT = RepManagerObject.GetDocumentSigningData(doc_data.FCardCode, null, ref docSignBlob);
                                // The blob is unpacked when it is LZMA-packed XML, otherwise it is
                                // used as it is. AcceptChanges keeps the assigned blob from
                                // marking the row as modified.
                                if (signingDataDT.Count > 0)
                                {
                                    byte[] unpackCls;
                                    if (docSignBlob != null && ZipPacker.UnpackXmlLZMA(docSignBlob, out unpackCls))
                                    {
                                        docSignBlob = unpackCls;
                                    }
                                    signingDataDT[0].SIGNFILE = docSignBlob;
                                    signingDataDT[0].AcceptChanges();
                                    doc_data.FDocSignData = signingDataDT[0];
                                }
                            }

                            // The document is added before preprocessing, so if
                            // PreProccessSingularOpDocuments throws, the catch leaves it to the
                            // finally block instead of closing it there.
                            doc_data_lst.Add(doc_data);

                            DocManager.PreProccessSingularOpDocuments(doc_data);
                            i++;
                        }
                        catch (Exception exc)
                        {
                            // Cleans up only a document that was opened but not yet added; blocked
                            // ones go through CheckBlockingAndCloseDocument instead of a plain
                            // close and release.
                            if (doc_data != null && !doc_data_lst.Contains(doc_data))
                            {
                                if (!doc_data.IsBlocked)
                                {
                                    RepManagerObject.CloseDocument(doc_data.FCardCode);
                                    ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(doc_data.DocResourceID);
                                }
                                else
                                    RepManagerObject.CheckBlockingAndCloseDocument(doc_data.FCardCode);
                            }
                            // The innermost exception is rethrown. When that is a
                            // DocOperationException, the outer handler shows it and moves on to
                            // the next code; other types escape the method.
                            throw exc.GetBaseException();
                        }
                    }
                    catch (DocOperationException docExc)
                    {
                        MsgBox.Show(docExc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        i++;
                    }
                }

                // After sending, unblocked documents are closed here, and their tracked resources
                // are released in the finally block.
                if (doc_data_lst.Count > 0)
                {
                    SendDocumentList(doc_data_lst, subSystem);

                    foreach (ZDocumentImplData doc_impl_data in doc_data_lst)
                    {
                        if (!doc_impl_data.IsBlocked)
                        {
                            RepManagerObject.CloseDocument(doc_impl_data.FCardCode);
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit, including the early RNN returns. Unblocked documents release
                // their tracked resource; blocked ones are checked and closed by the repository
                // call.
                foreach (ZDocumentImplData doc_impl_data in doc_data_lst)
                {
                    if (!doc_impl_data.IsBlocked)
                        ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(doc_impl_data.DocResourceID);
                    else
                        RepManagerObject.CheckBlockingAndCloseDocument(doc_impl_data.FCardCode);
                }
            }
        }

        #region signs
        /// <summary>
        /// Sorting by card code builds a new list, so the caller's list keeps its order while
        /// documents are processed and sent in ascending code order. Each document either gets a
        /// ProtSendState or joins one of two recipient lists.
        /// </summary>
        private static void SendDocument(List<ZDocumentImplData> doc_data_list, int form_part, long? rcvId,
                                        bool hideMessageBoxes, bool hideResultSendMsgBox = false)
        {
            doc_data_list = doc_data_list.OrderBy(x => x.FCardCode).ToList();

            #region Отправка

            string mess = null;
            SendRecipientList sendRecipientList = new SendRecipientList();
            SendRecipientList sendRecipientListNakl = new SendRecipientList();
            foreach (ZDocumentImplData doc_data in doc_data_list)
            {
                // Documents of this form are marked Done without being sent.
                if (ZvitInterface.NaklFunction.IsGovCertRegJ13910(doc_data.FormCode))
                {
                    doc_data.ProtSendState = ProtSendState.Done;
                    continue;
                }
                // A document in Error status is marked Error and skipped unless its template
                // allows sending with errors, as LoadDocPacketsIfNeeded sets for the dependent
                // forms.
                if (!doc_data.FTmpl.AllowSendWithError && doc_data.FStatus == DocStatus.Error)
                {
                    doc_data.ProtSendState = ProtSendState.Error;
                    continue;
                }
                DialogResult dr = DialogResult.Yes;
                // Documents already ReadyToSign or Sended are marked Done without sending again.
                switch (doc_data.FDocSendStt)
                {
                    case DocSendStt.ReadyToSign:
                    case DocSendStt.Sended:
                        doc_data.ProtSendState = ProtSendState.Done;
                        continue;
                }
                // Only ForSend or InPass documents outside the MFU form part ask for confirmation;
                // every other state proceeds as if Yes were answered, and No marks the document
                // Done.
                if ((doc_data.FDocSendStt == DocSendStt.ForSend || doc_data.FDocSendStt == DocSendStt.InPass)
                    && doc_data.FTmpl.FormPart != (int)ZFormPart.MFU)
                    dr = MsgBox.Show(string.Format(DocEdit.SendResMessWithName, doc_data.FCardData.CHARCODE + " - "
                                                                                     + doc_data.FCardData.FORMNAME),
                                 Client.Globals.PrgName,
                                 MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // A document without signing data is neither sent nor given a new
                    // ProtSendState.
                    if (doc_data.FDocSignData != null)
                    {
                        SendRecipient sendRecipient;
                        // MFU form part documents are sent one by one through NBUStat rather than
                        // the mailer. A failed license or demo-mode check returns from the whole
                        // method, so documents already queued for the mailer are not sent either.
                        if (doc_data.FTmpl.FormPart == (int)ZFormPart.MFU)
                        {
                            IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
                            if (Client.Globals.DemoMode || !protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.NSBU))
                            {
                                if (Client.Globals.InteropMode == PrgInteropMode.ExtApp)
                                {
                                    MsgBox.Show("Потрібно придбати ліцензію на доступ до сервісу ZALSARIA Звітність до НБУ. Зверніться, будь ласка, до свого обслуговуючого партнера", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxIcon.Error);
                                }
                                return;
                            }

                            // Fills in the blob that lazy loading left empty before the document
                            // is handed to NBUStat.
                            if (doc_data.FDocSignData.IsSIGNFILENull())
                            {
                                doc_data.FDocSignData.SIGNFILE = ObjHelper.GetReps.GetDocumentSigningBlob(doc_data.FCardCode, null);
                            }

                            // On failure, any message returned through mess is shown unless
                            // message boxes are hidden.
                            if (ObjHelper.NBUStat.Send(doc_data.FDocSignData.SIGNFILE, doc_data.FDocSignData.FILENAME,
                                doc_data.FTmpl.FTmplData.CHARCODE, doc_data.FCardCode,
                                Client.Globals.CurrentFirm, Client.Globals.UserID, ref mess))
                            {
                                doc_data.ProtSendState = ProtSendState.NSBUSent;
                            }
                            else
                            {
                                doc_data.ProtSendState = ProtSendState.NSBUError;
                                if (!string.IsNullOrEmpty(mess) && !hideMessageBoxes)
                                {
                                    MsgBox.Show(mess);
                                }
                            }
                        }
                        else
                        {
                            // An explicit receiver id wins; otherwise the current firm's EDRPOU is
                            // used as the recipient.
                            if (rcvId.HasValue)
                            {
                                sendRecipient = new SendRecipient(doc_data.FDocSignData.CODE, rcvId.Value);
                            }
                            else
                            {
                                sendRecipient = new SendRecipient(doc_data.FDocSignData.CODE, Client.Globals.CurrentFirmEDRPOU);
                            }
                            // Nakl forms go to their own list, which is sent with SoEnabled.
                            // Documents of the listed form parts are queued only when they have no
                            // parent id, so child documents of those parts are not sent.
                            if (NaklFunction.IsNaklForm(doc_data.FormCode))
                            {
                                sendRecipientListNakl.Add(sendRecipient);
                            }
                            else if ((doc_data.FTmpl.FormPart != (int)ZFormPart.EKRPO_SendNakl
                                     && doc_data.FTmpl.FormPart != (int)ZFormPart.CashRegisterSendCheck
                                     && doc_data.FTmpl.FormPart != (int)ZFormPart.EKPO
                                     && doc_data.FTmpl.FormPart != (int)ZFormPart.FZ
                                     && doc_data.FTmpl.FormPart != (int)ZFormPart.CashRegisterSendReport
                                     && doc_data.FTmpl.FormPart != (int)ZFormPart.CashRegisterSendAgentFiscSrvs)
                                        || doc_data.FCardData.IsIDPARENTNull())
                            {
                                sendRecipientList.Add(sendRecipient);
                            }
                        }
                    }
                }
                else
                    doc_data.ProtSendState = ProtSendState.Done;
            }
            #endregion

            // Converts the numeric form part to its enum name for RcvId; Enum.Parse accepts a
            // numeric string even when no member has that value, and the result then prints as the
            // number.
            string rcvId1 = ((ZFormPart)Enum.Parse(typeof(ZFormPart), form_part.ToString())).ToString();

            // Each mailer call is followed by post-processing over the full document list with
            // that call's results; the result box is always hidden for both calls.
            if (sendRecipientListNakl.Count > 0)
            {
                SendResultList sendResultList = Utils.GetMailer().Send(new SendParams(sendRecipientListNakl, MailAddrType.SO)
                {
                    RcvId = rcvId1,
                    SoEnabled = true,
                    HideMsgBoxes = hideMessageBoxes,
                    HideResultSendMsgBox = true
                });

                DocManager.SendListPostProcess(doc_data_list, sendResultList);
            }

            if (sendRecipientList.Count > 0)
            {
                SendResultList sendResultList = Utils.GetMailer().Send(new SendParams(sendRecipientList, MailAddrType.SO)
                {
                    RcvId = rcvId1,
                    HideMsgBoxes = hideMessageBoxes,
                    HideResultSendMsgBox = true
                });

                DocManager.SendListPostProcess(doc_data_list, sendResultList);
            }
        }

        #endregion
    }
}
