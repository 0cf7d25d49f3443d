/*
 * Prints a batch of tax-invoice and waybill documents and, for cards given only by code, loads
 * them first and closes them afterwards. The list-based PrintDocumentList builds per-card field
 * actions for the primary (D1) and purchase (D2) variants and prepares each document's fields with
 * them. Waybills are expanded into numbered copies, and an extra D2 clone is inserted when both
 * variants are requested. The list is changed in place, so callers that pass their own list see
 * the clones afterwards. The card-code overload opens each card from the archive or the live
 * store, checks the module licence and hands the list to the printing overload. The remaining
 * overloads only fill in defaults.
 */
using System;
using System.Collections.Generic;

using MELVILIA.Document;


using System.Data;

using ZvitInterface;
using ZvitData;
using ZvitInterface.ExeCryptor;

using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using ZvitShared.Mechanics;
using ZvitShared.Helpers;

namespace EvreTix.Doc
{
    public static partial class DocManager
    {
        /// <summary>
        /// Prepares the documents and prints them through DocPrint. A waybill becomes up to four
        /// numbered copies. An invoice form is split into D1 and D2 variants by field actions keyed
        /// by FCardCode. The variant split runs only when at least one document in the list is a
        /// covering form. Otherwise the list goes to DocPrint unchanged, with pai as given. Returns
        /// whatever DocPrint.PrintDocumentList reports.
        /// </summary>
        public static bool PrintDocumentList(List<ZDocumentImplData> doc_data_list, PrintDocAddInfo pai, SubSystems subSystem, bool canDisposeDocs, int[] NCopies = null)
        {
            bool flag = false;

            // Maps each card code to its field actions for the D1 variant. It is filled in the
            // preparation loop and read back by key in the same iteration.
            Dictionary<long, Dictionary<string, ZvitShared.Mechanics.PropertyInfoPrintAction>> d1PrintActions;
            d1PrintActions = new Dictionary<long, Dictionary<string, ZvitShared.Mechanics.PropertyInfoPrintAction>>();

            // Maps each card code to its field actions for the D2 variant, keyed the same way as
            // the D1 map.
            Dictionary<long, Dictionary<string, ZvitShared.Mechanics.PropertyInfoPrintAction>> d2PrintActions;
            d2PrintActions = new Dictionary<long, Dictionary<string, ZvitShared.Mechanics.PropertyInfoPrintAction>>();

            // Passed to every PrepareNaklDocForPrint call and then to DocPrint, so each prepared
            // document shares this one map with the printer.
            Dictionary<MELVILIA.Document.VisualDocument, Dictionary<string, object>> originalFieldValues;
            originalFieldValues = new Dictionary<MELVILIA.Document.VisualDocument, Dictionary<string, object>>();

            // Holds only the waybill copies that were given a positive count in NCopies. Copies
            // that were left unspecified get no entry.
            Dictionary<MELVILIA.Document.VisualDocument, int> copiesForDocs;
            copiesForDocs = new Dictionary<MELVILIA.Document.VisualDocument, int>();
          
            // When this stays false, the whole preparation block is skipped. Nothing is cloned and
            // pai reaches DocPrint untouched.
            bool forceD1WithD2 = false;

            //Определим перед печатью, список док-тов содержит временный тоавро -трансфортую накладную
            //и если так, то сбросим флаг автоматической печати обоих вариантов в одном вызове документа
            foreach (ZDocumentImplData doc_data in doc_data_list)
            {
                // A card whose FORM is null is not tested for a covering form.
                if (!doc_data.FCardData.IsFORMNull())
                {
                    if (ZvitInterface.NaklFunction.IsCoveringForm(doc_data.FormCode))
                    {
                        forceD1WithD2 = true;
                        break;
                    }
                }
            }

            // Records which variants were requested, as taken from pai before the D1 and D2 bits
            // are cleared.
            ZvitClientInterface.PrintNaklDocType pactD1 = 0;
            bool isExistD2 = false;
            // isExistD2 ends up true only when pai is non-zero and carries neither the D1 bit nor
            // the D2 bit. For example, pai equal to 0 passes this test but is reset to false just
            // below.
            if (((int)pai & (int)PrintDocAddInfo.PrintPrimaryDocument_D1) != (int)PrintDocAddInfo.PrintPrimaryDocument_D1 &&
                ((int)pai & (int)PrintDocAddInfo.PrintPurchaseDocument_D2) != (int)PrintDocAddInfo.PrintPurchaseDocument_D2)
            {
                isExistD2 = true;
            }

            if (isExistD2 && pai == 0)
            {
                isExistD2 = false;
            }
           
            // pactD1 takes over the D1 and D2 requests from pai. Clearing them from pai means
            // DocPrint receives only the other flags, and the variants are produced by the
            // prepared documents themselves.
            if (forceD1WithD2)
            {                
                if (((int)pai & (int)PrintDocAddInfo.PrintPrimaryDocument_D1) == (int)PrintDocAddInfo.PrintPrimaryDocument_D1)
                {
                    pactD1 = pactD1 | ZvitClientInterface.PrintNaklDocType.PrintForm_d1;
                }

                if (((int)pai & (int)PrintDocAddInfo.PrintPurchaseDocument_D2) == (int)PrintDocAddInfo.PrintPurchaseDocument_D2)
                {
                    pactD1 = pactD1 | ZvitClientInterface.PrintNaklDocType.PrintForm_d2;
                }

                //Сброс , т.к. обе формы  (и Приходная и расходная) печатаются за 2 вызова
                pai = pai & (~(PrintDocAddInfo.PrintPrimaryDocument_D1 | PrintDocAddInfo.PrintPurchaseDocument_D2));

                // The list is changed while this loop runs. Every insert is followed by i++, so a
                // freshly inserted clone is never processed again as a new entry.
                for (int i = 0; i < doc_data_list.Count; i++)
                {
                    //--------------------- Несколько экземпляров печати накладной

                    if (ZvitInterface.NaklFunction.IsWaybill(doc_data_list[i].FormCode))
                    {
                        // The first printed copy replaces the original entry at i, and later
                        // copies are inserted after it. When the loop ends, i points at the last
                        // clone, and that clone is the one the invoice checks below look at.
                        bool first = true;
                        for (int c1 = 1; c1 <= 4; c1++)
                        {
                            // A value of -1 means no count was supplied. Such a copy is still
                            // printed but gets no entry in copiesForDocs. For example, NCopies =
                            // {2,0,1} gives copy 1 (count 2), skips copy 2, gives copy 3 (count
                            // 1), and gives copy 4 with no count because the array is too short.
                            int c_count = -1;
                            if (NCopies != null && NCopies.Length >= c1)
                            {
                                c_count = NCopies[c1 - 1];
                            }
                            
                            if (c_count != 0) //Если эта копия печатается
                            {
                                // Each copy is a deep clone, so its COPY_ID and NAME_DOC values do
                                // not leak into the other copies or into the caller's object.
                                ZDocumentImplData clone_doc = ZvitInterface.Utl.Var_Dump.DeepClone<ZDocumentImplData>(doc_data_list[i]);

                                if (first)
                                {
                                    doc_data_list[i] = clone_doc;
                                    first = false;
                                }
                                else
                                {
                                    i++;
                                    doc_data_list.Insert(i, clone_doc); //Добовляем дубликат
                                }

                                //Устанавливаем номер экземпляра
                                MELVILIA.Document.VisualDocument vdoc = clone_doc.GetDocumentInstance();
                                // Scripts are turned off before SetValue, so writing COPY_ID and
                                // NAME_DOC does not trigger document scripts.
                                vdoc.Script.isScriptAllow = false;
                                vdoc.SetValue("COPY_ID", c1);
                                //Установка названия документа
                                DateTime? val = vdoc.GetDateValue("N1");
                                // The title is built from N2 and the date in N1. When N1 holds no
                                // value, "-" is used in place of the date, and the copy number
                                // comes last.
                                vdoc.SetValue("NAME_DOC", string.Format("до 1 - ТН №{0} від {1} р. Прим. {2}", vdoc.GetStringValue("N2"), val.HasValue? val.Value.ToString("dd.MM.yyyy"):"-", c1));

                                if (c_count > 0) //Дополнительное (кроме 1 экземпляра) кол-во копий
                                {
                                    copiesForDocs.Add(clone_doc.GetDocumentInstance(), c_count);
                                }
                            }
                        }
                    }

                    if (ZvitInterface.NaklFunction.IsNaklForm(doc_data_list[i].FormCode))
                    {
                        MELVILIA.Document.VisualDocument vdoc = doc_data_list[i].GetDocumentInstance();

                        // The D2 branch and the other invoice branch differ only in their field
                        // names and in their threshold form codes.
                        if (ZvitInterface.NaklFunction.IsD2Form(doc_data_list[i].FormCode))
                        {
                            // For these form codes, a positive N14 makes continue skip the action
                            // maps and field preparation for this card. The document itself stays
                            // in the list that goes on to DocPrint.
                            if (doc_data_list[i].FormCode == 10716 || doc_data_list[i].FormCode == 10727
                                || doc_data_list[i].FormCode == 11310 || doc_data_list[i].FormCode == 11329
                                || doc_data_list[i].FormCode == 11519 || doc_data_list[i].FormCode == 11531)
                            {
                                MELVILIA.Document.MetaInfo.PropertyInfo pi = vdoc.GetPropertyInfoByName("N14");
                                if (pi != null)
                                {
                                    object value = vdoc.GetValue(pi);
                                    if (value != null && value != DBNull.Value && Convert.ToInt32(value) > 0)
                                    {
                                        //Пропускаем печать
                                        continue;
                                    }
                                }
                            }

                            // In the D1 variant, K1 is left as it is and K2 is cleared.
                            Dictionary<string, PropertyInfoPrintAction> dict1;
                            dict1 = new Dictionary<string, PropertyInfoPrintAction>();

                            PropertyInfoPrintAction pip1;
                            pip1 = new PropertyInfoPrintAction();
                            pip1.PropertyInfoAction = FieldDocAction.DoNothing;

                            dict1.Add("K1", pip1);

                            pip1 = new PropertyInfoPrintAction();
                            pip1.PropertyInfoAction = FieldDocAction.Cear;
                            dict1.Add("K2", pip1);

                            // Dictionary.Add throws if the same FCardCode reaches this point
                            // twice, for example when the input list contains the same card twice.
                            d1PrintActions.Add(doc_data_list[i].FCardCode, dict1);

                            // The D2 variant is the mirror of D1: K2 is kept and K1 is cleared.
                            Dictionary<string, PropertyInfoPrintAction> dict2;
                            dict2 = new Dictionary<string, PropertyInfoPrintAction>();

                            PropertyInfoPrintAction pip2;
                            pip2 = new PropertyInfoPrintAction();
                            pip2.PropertyInfoAction = FieldDocAction.DoNothing;
                            dict2.Add("K2", pip2);

                            pip2 = new PropertyInfoPrintAction();
                            pip2.PropertyInfoAction = FieldDocAction.Cear;
                            dict2.Add("K1", pip2);

                            // Form codes below 10716 have N17 and N18 cleared in the D2 variant as
                            // well.
                            if (doc_data_list[i].FormCode < 10716)
                            {

                                pip2 = new PropertyInfoPrintAction();
                                pip2.PropertyInfoAction = FieldDocAction.Cear;
                                dict2.Add("N17", pip2);

                                pip2 = new PropertyInfoPrintAction();
                                pip2.PropertyInfoAction = FieldDocAction.Cear;
                                dict2.Add("N18", pip2);
                            }

                            d2PrintActions.Add(doc_data_list[i].FCardCode, dict2);
                        }
                        else
                        {
                            // Same skip rule as above, here applied when N19 is positive for these
                            // form codes.
                            if (doc_data_list[i].FormCode == 10714 || doc_data_list[i].FormCode == 10725
                                || doc_data_list[i].FormCode == 11306 || doc_data_list[i].FormCode == 11518
                                || doc_data_list[i].FormCode == 11327 || doc_data_list[i].FormCode == 11530)
                            {
                                MELVILIA.Document.MetaInfo.PropertyInfo pi = vdoc.GetPropertyInfoByName("N19");
                                if (pi != null)
                                {
                                    object value = vdoc.GetValue(pi);
                                    if (value != null && value != DBNull.Value && Convert.ToInt32(value) > 0)
                                    {
                                        //Пропускаем печать
                                        continue;
                                    }
                                }
                            }

                            // In the D1 variant of these forms, N1 is kept and N2 is cleared.
                            Dictionary<string, PropertyInfoPrintAction> dict1;
                            dict1 = new Dictionary<string, PropertyInfoPrintAction>();

                            PropertyInfoPrintAction pip1;
                            pip1 = new PropertyInfoPrintAction();
                            pip1.PropertyInfoAction = FieldDocAction.DoNothing;

                            dict1.Add("N1", pip1);

                            pip1 = new PropertyInfoPrintAction();
                            pip1.PropertyInfoAction = FieldDocAction.Cear;
                            dict1.Add("N2", pip1);

                            // Add throws on a duplicate card code here as well.
                            d1PrintActions.Add(doc_data_list[i].FCardCode, dict1);

                            // In the D2 variant, N2 is kept and N1 is cleared.
                            Dictionary<string, PropertyInfoPrintAction> dict2;
                            dict2 = new Dictionary<string, PropertyInfoPrintAction>();

                            PropertyInfoPrintAction pip2;
                            pip2 = new PropertyInfoPrintAction();
                            pip2.PropertyInfoAction = FieldDocAction.DoNothing;
                            dict2.Add("N2", pip2);

                            pip2 = new PropertyInfoPrintAction();
                            pip2.PropertyInfoAction = FieldDocAction.Cear;
                            dict2.Add("N1", pip2);

                            // Forms coded below 10714 also have N13 and N14 cleared in the D2
                            // variant.
                            if (doc_data_list[i].FormCode < 10714)
                            {
                                pip2 = new PropertyInfoPrintAction();
                                pip2.PropertyInfoAction = FieldDocAction.Cear;
                                dict2.Add("N13", pip2);

                                pip2 = new PropertyInfoPrintAction();
                                pip2.PropertyInfoAction = FieldDocAction.Cear;
                                dict2.Add("N14", pip2);
                            }

                            d2PrintActions.Add(doc_data_list[i].FCardCode, dict2);
                        }

                        // The document in the list is prepared as D1 whenever D1 was requested. It
                        // is prepared as D2 only when D2 alone was requested.
                        if ((pactD1 & ZvitClientInterface.PrintNaklDocType.PrintForm_d1) == ZvitClientInterface.PrintNaklDocType.PrintForm_d1)
                        {
                            DocPrint.PrepareNaklDocForPrint(d1PrintActions[doc_data_list[i].FCardCode], vdoc, originalFieldValues);
                        }
                        else if ((pactD1 & ZvitClientInterface.PrintNaklDocType.PrintForm_d2) == ZvitClientInterface.PrintNaklDocType.PrintForm_d2)
                        {
                            DocPrint.PrepareNaklDocForPrint(d2PrintActions[doc_data_list[i].FCardCode], vdoc, originalFieldValues);
                        }

                        // When both variants are requested, a second document is needed so that
                        // each variant can be printed from its own instance.
                        if ((pactD1 & ZvitClientInterface.PrintNaklDocType.PrintForm_d1) == ZvitClientInterface.PrintNaklDocType.PrintForm_d1 &&
                            (pactD1 & ZvitClientInterface.PrintNaklDocType.PrintForm_d2) == ZvitClientInterface.PrintNaklDocType.PrintForm_d2)
                        {
                            // The clone is taken after the D1 preparation, so it starts from the
                            // fields as they stand after that call.
                            ZDocumentImplData docd1d2 = ZvitInterface.Utl.Var_Dump.DeepClone<ZDocumentImplData>(doc_data_list[i]);

                            if (docd1d2 != null)
                            {
                                docd1d2.GetDocumentInstance().Script.isScriptAllow = false;

                                MELVILIA.Document.VisualDocument vdocd1d2 = docd1d2.GetDocumentInstance();

                                // Each D1 action's Value is written into the clone before the D2
                                // actions are applied to it.
                                foreach (KeyValuePair<string, PropertyInfoPrintAction> item in d1PrintActions[doc_data_list[i].FCardCode])
                                {
                                    vdocd1d2.SetValue(item.Key, item.Value.Value);
                                }

                                DocPrint.PrepareNaklDocForPrint(d2PrintActions[doc_data_list[i].FCardCode], vdocd1d2, originalFieldValues);

                                // The D2 clone goes right after its D1 document, and i moves onto
                                // it so that the loop does not prepare it again.
                                i++;
                                doc_data_list.Insert(i, docd1d2);
                            }
                        }
                    }
                }
            }

            // Only the first document decides the form part for the whole batch. An empty list
            // throws here.
            int docPart = ZvitInterface.ObjHelper.GetReps.GetFormPart(doc_data_list[0].FormCode);
            SubSystems subSystemCalc = subSystem;

            if (docPart == 58)
            {
                subSystemCalc = (SubSystems)167936; // Обслуживание ПРРО
            }

            // DocPrint is disposed as soon as printing returns, even when printing throws.
            using (DocPrint prnt = new DocPrint(pai))
            {
                flag = prnt.PrintDocumentList(doc_data_list, subSystemCalc, isExistD2, canDisposeDocs, originalFieldValues, copiesForDocs);
            }
            return flag;
        }

        /// <summary>
        /// Documents are not disposable by the printer in this overload.
        /// </summary>
        public static bool PrintDocumentList(List<ZDocumentImplData> doc_data_list, SubSystems subSystem)
        {
            return PrintDocumentList(doc_data_list, subSystem, false);
        }

        /// <summary>
        /// Uses NoPrint as the extra-info flags and no per-copy counts.
        /// </summary>
        public static bool PrintDocumentList(List<ZDocumentImplData> doc_data_list, SubSystems subSystem, bool canDisposeDocs)
        {
            return PrintDocumentList(doc_data_list, PrintDocAddInfo.NoPrint, subSystem, canDisposeDocs, null);
        }

        /// <summary>
        /// Requests the primary D1 variant by default.
        /// </summary>
        public static bool PrintDocumentList(List<long> card_code_list, SubSystems subSystem)
        {
            return PrintDocumentList(card_code_list, PrintDocAddInfo.PrintPrimaryDocument_D1, subSystem);
        }

        /// <summary>
        /// Keeps scripts enabled, lets each card's history decide whether it is opened from the
        /// archive, and leaves copy counts at their defaults.
        /// </summary>
        public static bool PrintDocumentList(List<long> card_code_list, PrintDocAddInfo pai, SubSystems subSystem)
        {
            return PrintDocumentList(card_code_list, pai, subSystem, false, null, null);
        }

        /// <summary>
        /// Opens each card code into a document and prints the ones that opened. Unless
        /// isarchivedDocs is true, it then closes the documents it opened. Returns false when a
        /// card needs an unlicensed module or when nothing could be opened.
        /// </summary>
        public static bool PrintDocumentList(List<long> card_code_list, PrintDocAddInfo pai, SubSystems subSystem, bool disableScript, bool? isarchivedDocs, int[] NCopies)
        {
            List<ZDocumentImplData> docList;
            docList = new List<ZDocumentImplData>();

            bool res = false;

            // The licence provider is fetched once and reused for every card.
            IProtect online_modulues = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>();

            foreach (long cardCode in card_code_list)
            {
                double curId = cardCode;
                try
                {
                    ZDocumentImplData doc_data;
                     bool archive;
                    
                    try
                    {
                        // When isarchivedDocs is null, IsCardHistory decides per card. When it is
                        // set, its value decides for every card.
                        if(!isarchivedDocs.HasValue ?  ZvitInterface.ObjHelper.GetRDHistory.IsCardHistory((long)Convert.ToInt64(curId), out archive) : isarchivedDocs.Value)
                        {
                            doc_data = RepManagerObject.OpenDocumentFromArchive(Convert.ToInt64(curId));
                        }
                        else
                        {
                            doc_data = RepManagerObject.OpenDocument(Convert.ToInt64(curId), disableScript);
                        }

                        // The document is added before the licence check, so it is already in
                        // docList if the method returns early.
                        docList.Add(doc_data);
                        
                        // A card of form part 58 is refused outside demo mode unless the current
                        // firm may run that module. The message is shown and the whole batch stops
                        // with false.
                        if(!ZvitClientInterface.Client.Globals.DemoMode &&  doc_data.FTmpl.FormPart == 58 && !online_modulues.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, (SubSystems)167936) )
                        {
                            ZvitClientInterface.MsgBox.Show(ZvitClientInterface.LicenseMessage.GetWarnMessage(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);                            
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rethrowing the base exception lets a wrapped DocOperationException reach
                        // the handler below.
                        throw ex.GetBaseException();
                    }
                }
                catch (DocOperationException ex)
                {
                    // A card that fails with DocOperationException is reported and skipped, and
                    // the loop goes on. Any other exception leaves this method.
                    ZvitClientInterface.MsgBox.Show(ex.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                }
            }

            if (docList.Count > 0)
            {
                // docList is the same list object that the printing overload changes in place, so
                // it may come back holding waybill copies and D2 clones.
                res = PrintDocumentList(docList, pai, subSystem, false, NCopies);
                // When isarchivedDocs is true, nothing is closed. When it is null or false, the
                // loop below closes documents.
                if (isarchivedDocs.GetValueOrDefault()) return res;

                foreach (ZDocumentImplData curDoc in docList)
                {
                    // Closing is done by card code for every entry, including the inserted clones.
                    // Blocked documents are left open.
                    if (!curDoc.IsBlocked) RepManagerObject.CloseDocument(curDoc.FCardCode);
                }
                
            }
            return res;
        }

        
    }
}
