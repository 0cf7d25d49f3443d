/*
 * Static helpers for RTF-based documents, operations and the primary documents linked to them,
 * used by the client user interface. Changed document properties are copied into operation rows.
 * Documents are saved after their script runs, with a status, user, date and checksum stamped on
 * the way. New or existing primary documents are linked to an operation through selection forms,
 * with field values copied in either direction through the "oplfieldsl" name mapping. Each link
 * row is added to the operation's RDCARDLINKS table, then the operation is saved and that table is
 * reloaded from the store. Other helpers fill child operations from a main operation and a
 * contract, build info records, read codes and names, look up form codes, check demo-mode and
 * access rules, and move the UI to a contract clause.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitInterface.Utl;
using ZvitData;
using System.Windows.Forms;
using ZvitShared.Resource;
using ZvitClientInterface;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using MELVILIA.Config;
using TXTextControl;
using System.IO.Compression;
using static ZvitInterface.ObjHelper;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.Script.VB;
using EvreTix.Utl;
using ZvitShared.Helpers;
using Infragistics.Win;
using DevExpress.Spreadsheet;
using Infragistics.Win.AppStyling;
using System.Diagnostics;
using Process = System.Diagnostics.Process;
using EvreTix.RTFDoc;
using System.Xml.Linq;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// Stateless apart from the demo-print list and the current-period field used by
    /// GetNewFormCodeForNaklAccCurrPer; every member is static.
    /// </summary>
    public class RTFDocMain
    {
        private static IMainWindow MainWnd = Client.Globals.MainWindow;

        internal const string LINK_RES_PATH_NAME = "PctLinkRes";

        /// <summary>
        /// Char codes that IsPrintPDocs accepts; List.Contains makes the match exact and
        /// case-sensitive.
        /// </summary>
        private static List<string> ToPrintInDemoMode = new List<string> { 
            "PD000122", "PD010123", "PD010124", "PD010125", "PD010126"
        };

        /// <summary>
        /// Copies selected document properties into the operation row. Property names are
        /// upper-cased before matching, so "docsum" and "DOCSUM" both land in OPSUM. Several
        /// columns take a different name from their property: DESC goes to DESCRIPTION, DOCSUM to
        /// OPSUM, SIDE_EDRPOU_K to PEDRPOU and INRVALTP to PERINTERVALTYPE. A null property value
        /// is stored as DBNull.
        /// </summary>
        public static void PostChangedDataToOpRow(ZDocumentImplData opDocData, RTFTmplDS.RDOPERSRow opRow)
        {
            ZvitInterface.ZDocumentImplData tmpDocImplData = opDocData;
            MELVILIA.Document.VisualDocument doc;
            doc = tmpDocImplData.GetDocumentInstance();

            // Сбросить данные полей
            opRow["NAME"] = DBNull.Value;
            opRow["DESCRIPTION"] = DBNull.Value;
            opRow["DATEBEG"] = DBNull.Value;
            opRow["DATEEND"] = DBNull.Value;
            opRow["PERINTERVALTYPE"] = DBNull.Value;
            opRow["OPSUM"] = DBNull.Value;
            opRow["PEDRPOU"] = DBNull.Value;
            // Because of the reset above, a property the document lacks leaves its column DBNull
            // rather than a stale value. PNAME, INRVALDAY and DATEDAY are not reset, so they keep
            // their previous value when the property is absent. If two properties differ only in
            // case, the later one wins.
            foreach (MELVILIA.Document.MetaInfo.PropertyInfo propInfo in doc.Properties)
            {
                switch (propInfo.Name.ToUpper())
                {
                    case "NAME":
                        opRow["NAME"] = doc.GetValue(propInfo) ?? DBNull.Value;

                        break;
                    case "DESC":
                        opRow["DESCRIPTION"] = doc.GetValue(propInfo) ?? DBNull.Value;
                        break;
                    case "DATEBEG":
                        opRow["DATEBEG"] = doc.GetValue(propInfo) ?? DBNull.Value;
                        break;
                    case "DATEEND":
                        opRow["DATEEND"] = doc.GetValue(propInfo) ?? DBNull.Value;
                        break;
                    case "DOCSUM":
                        opRow["OPSUM"] = doc.GetValue(propInfo) ?? DBNull.Value;
                        break;
                    case "SIDE_EDRPOU_K":
                        opRow["PEDRPOU"] = doc.GetValue(propInfo) ?? DBNull.Value;
                        break;
                    case "SIDE_CD_K":
                        // PNAME is the only target column checked for existence before it is
                        // written.
                        if (opRow.Table.Columns.Contains("PNAME"))
                            opRow["PNAME"] = doc.GetValue(propInfo) ?? DBNull.Value;
                        break;
                    case "INRVALTP":
                        opRow["PERINTERVALTYPE"] = doc.GetValue(propInfo) ?? DBNull.Value;
                        break;
                    case "INRVAL_DAY":
                        opRow["INRVALDAY"] = doc.GetValue(propInfo) ?? DBNull.Value;
                        break;

                    case "DATE_DAY":
                        opRow["DATEDAY"] = doc.GetValue(propInfo) ?? DBNull.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Order matters: DS-data mode is switched off, the document script saves, pending
        /// card-link changes are accepted, flags and status are taken, the modifying user and the
        /// name are stamped, DOCDATE is defaulted, the checksum is computed, and then a prepared
        /// copy is persisted. The checksum comes after the DOCDATE default, so the date is covered
        /// by it.
        /// </summary>
        public static void SaveDocument(ZvitInterface.ZDocumentImplData docDataToSave)
        {
            MELVILIA.Document.VisualDocument doc = docDataToSave.GetDocumentInstance();
            // Switched off before the script save, so the script works on the document itself
            // rather than on DS data.
            docDataToSave.IsDSDataMode = false;

            doc.Script.SaveDocument();
            // Only RTF templates carry RDCARDLINKS. AcceptChanges marks rows added by the link
            // methods as unchanged once the save has begun.
            if (docDataToSave.FTmpl is ZvitInterface.RTFDoc.ZRTFTemplateImplData)
                ((ZvitInterface.RTFDoc.ZRTFTemplateImplData)docDataToSave.FTmpl).TmplDS.RDCARDLINKS.AcceptChanges();
            // Convert.ToInt32 returns 0 when the attribute is null.
            docDataToSave.NewFlags = Convert.ToInt32(doc.GetAttribute("doc_flags"));
            // A document that was being sent or had been received becomes Registered again when it
            // is saved locally; other statuses are kept.
            if (docDataToSave.FStatus == DocStatus.Sending || docDataToSave.FStatus == DocStatus.Received)
                docDataToSave.FStatus = DocStatus.Registered;
            docDataToSave.FCardData.MODUSER = (int)Client.Globals.UserID;
            // The link methods read FDocumentName after this call, so it comes from the card's
            // FORMNAME.
            docDataToSave.FDocumentName = docDataToSave.FCardData["FORMNAME"].ToString();
            MELVILIA.Document.MetaInfo.PropertyInfo doc_docData = doc.GetPropertyInfoByName("DOCDATE");
            // A date is set only when the property exists and is empty, so an existing date is
            // never overwritten.
            if (doc_docData != null && doc.GetValue(doc_docData) == null)
                doc.SetValue(doc_docData, DateTime.Now);

            long contSum = CRC32VD.ComputeDocumentCheckSum(doc);
            docDataToSave.FCtrlSum = (decimal?)contSum;

            // The prepared copy is persisted, not docDataToSave itself; the false argument is
            // passed through unchanged.
            GetReps.Save(docDataToSave.GetPreparedForSaveCopy(), false);
        }

        /// <summary>
        /// SaveDocument always sets FCtrlSum, so a null checksum together with Registered status
        /// marks a document that has not yet been saved here.
        /// </summary>
        public static bool IsNewDocument(ZvitInterface.ZDocumentImplData docImplData)
        {
            return docImplData.FCtrlSum is null && docImplData.FStatus == DocStatus.Registered;
        }

        /// <summary>
        /// Создание привязанных документов и их связывание с операцией
        /// </summary>
        /// <param name="opDocData"></param>
        /// <param name="refRowList"></param>
        /// <returns></returns>
        public static bool LinkNewPrimaryDocToOperation(ZDocumentImplData opDocData, RTFTmplDS.RDTMPLOPDOCTYPESREFRow[] refRowList)
        {
            // True once the form returns a non-empty selection, even if no document could be
            // created; the operation is then still saved and its links reloaded.
            bool isLinkApply = false;

            // An empty array returns false without showing the selection form.
            if (refRowList.Length == 0)
                return isLinkApply;

            if (refRowList.Length != 0)
            {
                // Первый созданный документ открывается на редактирование
                long hCardOpenForEdit = 0;


                List<DataRow> selectedRowList;

                // A false result, such as a cancelled form, or a null or empty selection returns
                // false and saves nothing.
                if (FormSelectSDocForOp.RunForm(refRowList, out selectedRowList))
                    if (selectedRowList != null)
                    {
                        if (selectedRowList.Count > 0)
                        {
                            // This is the operation's own link table, so rows added in the loop
                            // are persisted by the SaveDocument call after the loop. The
                            // operation's template is expected to be an RTF template here.
                            RTFTmplDS.RDCARDLINKSDataTable tmpOperLinksLite = (opDocData.FTmpl as ZRTFTemplateImplData).TmplDS.RDCARDLINKS;

                            foreach (DataRow selRow in selectedRowList)
                            {
                                long newDocCode = 0;
                                DocResLinkType linkType;

                                // Two row kinds are handled. An RDTEMPLATERow creates an RTF
                                // document linked as File, and a FormPropertyRow creates a form
                                // document linked as TmplLink. Any other row is skipped by the
                                // continue below.
                                RTFDocDS.RDTEMPLATERow selectedTmplRow = selRow as RTFDocDS.RDTEMPLATERow;
                                if (selectedTmplRow != null)
                                {
                                    RTFDocCrtParam rtfDocCrtParam = new RTFDocCrtParam();

                                    // A null ISUSER counts as a non-user template.
                                    rtfDocCrtParam.IsUserTmpl = !selectedTmplRow.IsISUSERNull() && selectedTmplRow.ISUSER;
                                    rtfDocCrtParam.CharCode = selectedTmplRow.CHARCODE;
                                    if (!selectedTmplRow.IsGUIDNull())
                                        rtfDocCrtParam.Guid = selectedTmplRow.GUID;
                                    rtfDocCrtParam.IDOrg = Client.Globals.CurrentFirm;
                                    rtfDocCrtParam.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                                    rtfDocCrtParam.CrtUserId = Client.Globals.UserID;
                                    rtfDocCrtParam._RtfDocPart = (ZvitInterface.RTFDoc.RTFDocPart)selectedTmplRow.PARTCODE;
                                    // The new document is created for the current firm and user;
                                    // the returned code is checked below.
                                    newDocCode = ZvitInterface.ObjHelper.GetRtfDoc.CreateRTFDocument(rtfDocCrtParam, true);
                                    linkType = DocResLinkType.File;
                                }
                                else
                                {       // Формат .doc
                                    TmplDS.FormPropertyRow DOCFormPropRow = selRow as TmplDS.FormPropertyRow;
                                    if (DOCFormPropRow != null)
                                    {
                                        DocCrtParam param = new DocCrtParam();
                                        param.FormCode = DOCFormPropRow.FORM;
                                        // Example: when today is the 17th, AddDays(1 - 17) moves
                                        // back 16 days to the 1st, and the period is a month.
                                        param.PerDate = DateTime.Now.Date.AddDays(1 - DateTime.Now.Date.Day); // первое число текущего месяца
                                        param.PerType = EPeriodType.Month;
                                        param.IDOrg = Client.Globals.CurrentFirm;
                                        param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                                        param.CrtUserId = Client.Globals.UserID;
                                        newDocCode = ZvitInterface.ObjHelper.GetReps.CreateDocument(param);
                                        linkType = DocResLinkType.TmplLink;

                                    }
                                    else { continue; }


                                }
                                // A code of 0 or less adds no link and is never chosen for
                                // editing.
                                if (newDocCode > 0)
                                {
                                    // The opened document is disposed once its fields are copied,
                                    // it is saved and its link row is added.
                                    using (ZvitInterface.ZDocumentImplData newDocData = ZvitInterface.ObjHelper.GetReps.OpenDocument(newDocCode, false))
                                    {
                                        // It is saved before the link row is added so that
                                        // FDocumentName and CRTDATE hold their saved values when
                                        // the row copies them.
                                        LoadPrimaryDocDataFromOpDoc(opDocData, newDocData);
                                        SaveDocument(newDocData);
                                        // The operation's card is the source of the link and the
                                        // new document's card the target; link type, user and
                                        // creation date are recorded, with an empty string and
                                        // null in the remaining columns.
                                        tmpOperLinksLite.AddRDCARDLINKSRow(
                                            opDocData.FCardCode,
                                            newDocData.FDocumentName,
                                            (short)linkType,
                                            (int)Client.Globals.UserID,
                                            newDocData.FCardData.CRTDATE,
                                            string.Empty,
                                            null,
                                            newDocData.FCardCode
                                        );
                                    }
                                    // Only the first document created successfully is kept for
                                    // opening in the editor.
                                    if (hCardOpenForEdit == 0)
                                        hCardOpenForEdit = newDocCode;
                                }

                            }

                            // After the loop the operation is saved so the new link rows persist.
                            // Its links are then fetched again by DOCID and replace the local
                            // table through Clear and Merge, so the table mirrors the store. DOCID
                            // must be a GUID string for new Guid to accept it.
                            RTFTmplDS.RDCARDLINKSDataTable tableToMerge;
                            // Сохранить операцию с обновлёнными связями
                            SaveDocument(opDocData);
                            // Связи для операции refresh
                            tableToMerge = ZvitInterface.ObjHelper.GetRtfDoc.GetDocCardLinks(new Guid(opDocData.FCardData.DOCID));
                           
                            (opDocData.FTmpl as ZRTFTemplateImplData).TmplDS.RDCARDLINKS.Clear();
                            (opDocData.FTmpl as ZRTFTemplateImplData).TmplDS.RDCARDLINKS.Merge(tableToMerge);
                            isLinkApply = true;

                            // The editor opens only after the links are saved, showing the first
                            // created document in primary-document mode.
                            if (hCardOpenForEdit > 0)
                            {
                                UCDoc.Run(new UCDocRunParams() { CardCode=hCardOpenForEdit, RtfPartMode = ZvitInterface.RTFDoc.RTFDocPart.RDP_PRIMARYDOC });
                            }
                        }
                    }
            }

            return isLinkApply;
        }

        /// <summary>
        /// Связывание существующих документов с операцией
        /// </summary>
        /// <param name="opDocData"></param>
        /// <param name="refRowList"></param>
        /// <returns></returns>
        public static bool LinkExistingPrimaryDocToOperation(ZDocumentImplData opDocData, RTFTmplDS.RDTMPLOPDOCTYPESREFRow[] refRowList)
        {

            // True if at least one selected document was linked.
            bool linkApplied = false;
            // Primary-document codes allowed in the selection form, taken from the template rows;
            // rows with a null SDOCCODE are skipped.
            List<int> sDocCodeList = new List<int>();

            // Получить список кодов первичных документов в шаблоне
            foreach (RTFTmplDS.RDTMPLOPDOCTYPESREFRow refRow in refRowList)
                if (!refRow.IsSDOCCODENull())
                    sDocCodeList.Add(refRow.SDOCCODE);

            // Отобразить форму отбора и получить выбранные документы
            List<long> selDocCodeList = null;

            // Declared once, outside the loop, and passed by ref to the existing-link check for
            // each selected document.
            bool exitsLink = false;
            bool fromOldOp = false;
            // On a false result nothing is linked and false is returned; selDocCodeList is filled
            // by the form.
            if (FormSelectPDRstRows.ShowSelectRowForm(sDocCodeList, RstRunType.ProcPDocLink, ref selDocCodeList))
            {
                foreach (long selDocCode in selDocCodeList)
                {
                    ZvitInterface.ObjHelper.GetRtfDoc.CheckDocForExistingLinks(selDocCode, ref exitsLink, ref fromOldOp);

                    RTFTmplDS.RDCARDLINKSDataTable tmpOperLinksLite = (opDocData.FTmpl as ZRTFTemplateImplData).TmplDS.RDCARDLINKS;
                    // Linking goes ahead when the check found neither flag, or when the operation
                    // has no link row whose DSTCODE is this document. Example: exitsLink true,
                    // fromOldOp false and no such row goes ahead with a warning. Both flags false
                    // goes ahead even if this operation already links the document.
                    if ((!(exitsLink || fromOldOp))
                        || (tmpOperLinksLite.Select(string.Format("DSTCODE = {0}", selDocCode)).Length == 0))
                    {
                        // Each raised flag shows its own warning. The second is shown only if the
                        // first was confirmed, and a cancel skips this document.
                        DialogResult dr = DialogResult.OK;
                        if (exitsLink)
                            dr = MsgBox.Show(DocResource.LinkDocWarning1, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (fromOldOp && dr == DialogResult.OK)
                            dr = MsgBox.Show(DocResource.LinkDocWarning2, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                        if (dr == DialogResult.OK)
                        {
                            // The primary document is opened only to read from and is disposed
                            // after the link row is added.
                            using (ZvitInterface.ZDocumentImplData docData= ZvitInterface.ObjHelper.GetReps.OpenDocument(selDocCode, false))
                            {
                                // The opposite direction to the new-document path: the operation
                                // takes its values from the primary document.
                                LoadOpDocFromPrimaryDocData(docData, opDocData);

                                // A positive FormCode marks a form-based document (TmplLink);
                                // otherwise it is linked as File.
                                DocResLinkType cardLinkType = docData.FormCode > 0 ? DocResLinkType.TmplLink : DocResLinkType.File;
                                // This path records the current time as the link date, whereas the
                                // new-document path uses the document's CRTDATE.
                                tmpOperLinksLite.AddRDCARDLINKSRow(opDocData.FCardCode
                                    , docData.FDocumentName
                                    , (short)cardLinkType
                                    , (int)Client.Globals.UserID
                                    , DateTime.Now
                                    , string.Empty
                                    , null
                                    , docData.FCardCode
                                );
                            }
                            // Сохранить операцию с обновлёнными связями
                            SaveDocument(opDocData);
                            // Save and reload run once per linked document, so selecting three
                            // documents saves the operation three times.
                            RTFTmplDS.RDCARDLINKSDataTable tableToMerge;

                            // Связи для операции refresh
                            tableToMerge = ZvitInterface.ObjHelper.GetRtfDoc.GetDocCardLinks(new Guid(opDocData.FCardData.DOCID));
                           
                            (opDocData.FTmpl as ZRTFTemplateImplData).TmplDS.RDCARDLINKS.Clear();
                            (opDocData.FTmpl as ZRTFTemplateImplData).TmplDS.RDCARDLINKS.Merge(tableToMerge);

                            linkApplied = true;
                        }
                    }
                }
            }

            return linkApplied;
        }

        /// <summary>
        /// Copies values from the operation into a primary document, walking the operation's class
        /// properties except DOCSUM. Each property names its targets in the extended property
        /// "oplfieldsl" as a semicolon list, or else by its own name. Example: "A;B" writes the
        /// same operation value into both A and B; "A;;B" also gives two names because empty
        /// entries are dropped.
        /// </summary>
        public static void LoadPrimaryDocDataFromOpDoc(ZDocumentImplData opDocData, ZDocumentImplData dstDocData)
        {
            // DOCSUM is left out, so the primary document's sum is not overwritten from the
            // operation.
            List<string> exceptionList = new List<string>() { "DOCSUM" };

            MELVILIA.Document.VisualDocument opDoc = opDocData.GetDocumentInstance();
            MELVILIA.Document.VisualDocument dstDoc = dstDocData.GetDocumentInstance();

            foreach (MELVILIA.Document.MetaInfo.PropertyInfo ppi in opDoc.Class.Properties)
                if (!exceptionList.Contains(ppi.Name))
                {
                    // Если свойство является таблицей
                    if (ppi.Type == MELVILIA.Document.MetaInfo.TypeProperty.Table)
                    {
                        // Only tables that exist in the target are copied; the whole target table
                        // is rebuilt from the operation's rows.
                        if (dstDoc.GetTable(ppi.Name) != null)
                        {
                            IDocumentTable opDocTable = opDoc.GetTable(ppi.Name);
                            IDocumentTable dstDocTable = dstDoc.GetTable(ppi.Name);

                            // Cleared first so repeated copies do not accumulate rows; an empty
                            // operation table leaves the target empty.
                            dstDocTable.Clear();

                            for (int rowIndx = 0; rowIndx < opDocTable.GetRowCount(); rowIndx++)
                            {
                                // Получить строку из таблицы
                                IDocumentRow opRow = opDocTable.GetRow(rowIndx);
                                // NewRow returns the new row's index, which GetRow turns into the
                                // row to fill.
                                IDocumentRow dstRow = dstDocTable.GetRow(dstDocTable.NewRow());

                                foreach (MELVILIA.Document.MetaInfo.PropertyInfo ppToInfo in ppi.PropertyTable)
                                {
                                    string opDocName = ppToInfo.Name;

                                    MELVILIA.Document.MetaInfo.PropertyXInfo xOpDocInfo = ppToInfo as MELVILIA.Document.MetaInfo.PropertyXInfo;
                                    // The mapping is read from the operation's column, so it names
                                    // columns of the target table.
                                    if (xOpDocInfo.ExtendedProperties.Contains("oplfieldsl"))
                                    {
                                        opDocName = xOpDocInfo.ExtendedProperties["oplfieldsl"].ToString();
                                    }

                                    foreach (string opDocTablePName in opDocName.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                                    {
                                        // Each target is tried on its own; an exception is
                                        // swallowed so the remaining names and columns are still
                                        // copied.
                                        try
                                        {
                                            // A target column missing from the primary table is
                                            // skipped.
                                            if (dstDocTable.GetPropertyByName(opDocTablePName) != null)
                                            {
                                                dstRow.SetValue(opDocTablePName, opRow.GetValue(ppToInfo));
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                    }
                    // Если свойство строковое
                    else
                    {
                        // Scalar properties follow the same mapping, written to document-level
                        // properties of the target.
                        string opDocName = ppi.Name;

                        MELVILIA.Document.MetaInfo.PropertyXInfo xOpDocInfo = ppi as MELVILIA.Document.MetaInfo.PropertyXInfo;
                        if (xOpDocInfo.ExtendedProperties.Contains("oplfieldsl"))
                        {
                            opDocName = xOpDocInfo.ExtendedProperties["oplfieldsl"].ToString();
                        }

                        foreach (string opDocPName in opDocName.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            try
                            {
                                // A target property missing from the primary document is skipped.
                                if (dstDoc.GetPropertyInfoByName(opDocPName) != null)
                                {
                                    dstDoc.SetValue(opDocPName, opDoc.GetValue(ppi));
                                }
                            }
                            catch { }
                        }
                    }
                }
        }

        /// <summary>
        /// Reverse of LoadPrimaryDocDataFromOpDoc. It walks the operation's properties, and the
        /// operation-side "oplfieldsl" list names source properties in the primary document. Every
        /// listed name that exists is applied in turn, so the last one wins. Example: "A;B" with
        /// both present gives the operation B's value.
        /// </summary>
        public static void LoadOpDocFromPrimaryDocData(ZDocumentImplData primaryDocData, ZDocumentImplData dstOpData)
        {
            // The operation's own DOCSUM is never taken from the primary document.
            List<string> exceptionList = new List<string>() { "DOCSUM" };

            VisualDocument dstOpDoc = dstOpData.GetDocumentInstance();
            VisualDocument primaryDoc = primaryDocData.GetDocumentInstance();

            foreach (MELVILIA.Document.MetaInfo.PropertyInfo ppi in dstOpDoc.Class.Properties)
                if (!exceptionList.Contains(ppi.Name))
                {
                    // Если свойство является таблицей
                    if (ppi.Type == MELVILIA.Document.MetaInfo.TypeProperty.Table)
                    {
                        // Both the operation's table and the primary table with the same name
                        // must exist.
                        if (dstOpDoc.GetTable(ppi.Name) != null && primaryDoc.GetTable(ppi.Name) != null)
                        {
                            // The operation table is cleared even when the primary table has no
                            // rows, which leaves it empty.
                            IDocumentTable dstOpDocTable = dstOpDoc.GetTable(ppi.Name);
                            IDocumentTable primaryDocTable = primaryDoc.GetTable(ppi.Name);

                            dstOpDocTable.Clear();

                            // One operation row is appended for each primary row, in the same
                            // order.
                            for (int rowIndx = 0; rowIndx < primaryDocTable.GetRowCount(); rowIndx++)
                            {
                                // Получить строку из таблицы
                                IDocumentRow pRow = primaryDocTable.GetRow(rowIndx);
                                IDocumentRow dstOpRow = dstOpDocTable.GetRow(dstOpDocTable.NewRow());

                                foreach (MELVILIA.Document.MetaInfo.PropertyInfo ppToInfo in ppi.PropertyTable)
                                {
                                    string opDocName = ppToInfo.Name;

                                    MELVILIA.Document.MetaInfo.PropertyXInfo xOpDocInfo = ppToInfo as MELVILIA.Document.MetaInfo.PropertyXInfo;
                                    // The mapping comes from the operation's column and names
                                    // columns in the primary table.
                                    if (xOpDocInfo.ExtendedProperties.Contains("oplfieldsl"))
                                    {
                                        opDocName = xOpDocInfo.ExtendedProperties["oplfieldsl"].ToString();
                                    }

                                    foreach (string primDocTablePName in opDocName.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                                    {
                                        try
                                        {
                                            // A source column missing from the primary table is
                                            // skipped; a failing copy is swallowed.
                                            if (primaryDocTable.GetPropertyByName(primDocTablePName) != null)
                                            {
                                                // The value is written by the operation column's own
                                                // property info, whatever source name supplied it.
                                                dstOpRow.SetValue(ppToInfo, pRow.GetValue(primDocTablePName));
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                    }
                    // Если свойство строковое
                    else
                    {
                        string opDocName = ppi.Name;

                        MELVILIA.Document.MetaInfo.PropertyXInfo xOpDocInfo = ppi as MELVILIA.Document.MetaInfo.PropertyXInfo;
                        if (xOpDocInfo.ExtendedProperties.Contains("oplfieldsl"))
                        {
                            opDocName = xOpDocInfo.ExtendedProperties["oplfieldsl"].ToString();
                        }

                        foreach (string docPName in opDocName.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            try
                            {
                                // A source property missing from the primary document is skipped.
                                if (primaryDoc.GetPropertyInfoByName(docPName) != null)
                                {
                                    dstOpDoc.SetValue(ppi, primaryDoc.GetValue(docPName));
                                }
                            }
                            catch { }
                        }
                    }
                }
        }

        /// <summary>
        /// Заполнить поля операционного документа из ДОГ-а
        /// </summary>
        /// <param name="dogRtfDoc"></param>
        /// <param name="opRtfDoc"></param>
        public static void FillOpDocFromDog(VisualDocument dogRtfDoc, VisualDocument opRtfDoc)
        {
            // Заполнить данные ОП из исходного ДОГ-а
            if (opRtfDoc.GetPropertyInfoByName("SIDE_EDRPOU_K") != null)
                opRtfDoc.SetValue("SIDE_EDRPOU_K", dogRtfDoc.GetValue("SIDE_EDRPOU_K"));
            // The nine SIDE_*_K properties are copied one by one under the same name. Each is
            // written only if the operation document has it, and the value read from the contract
            // is passed on unchanged, null included.
            if (opRtfDoc.GetPropertyInfoByName("SIDE_CD_K") != null)
                opRtfDoc.SetValue("SIDE_CD_K", dogRtfDoc.GetValue("SIDE_CD_K"));
            if (opRtfDoc.GetPropertyInfoByName("SIDE_CDADR_K") != null)
                opRtfDoc.SetValue("SIDE_CDADR_K", dogRtfDoc.GetValue("SIDE_CDADR_K"));
            if (opRtfDoc.GetPropertyInfoByName("SIDE_BANK_K") != null)
                opRtfDoc.SetValue("SIDE_BANK_K", dogRtfDoc.GetValue("SIDE_BANK_K"));
            if (opRtfDoc.GetPropertyInfoByName("SIDE_MFO_K") != null)
                opRtfDoc.SetValue("SIDE_MFO_K", dogRtfDoc.GetValue("SIDE_MFO_K"));
            if (opRtfDoc.GetPropertyInfoByName("SIDE_CDSHR_K") != null)
                opRtfDoc.SetValue("SIDE_CDSHR_K", dogRtfDoc.GetValue("SIDE_CDSHR_K"));
            if (opRtfDoc.GetPropertyInfoByName("SIDE_TEL_K") != null)
                opRtfDoc.SetValue("SIDE_TEL_K", dogRtfDoc.GetValue("SIDE_TEL_K"));
            if (opRtfDoc.GetPropertyInfoByName("SIDE_EMAILORG_K") != null)
                opRtfDoc.SetValue("SIDE_EMAILORG_K", dogRtfDoc.GetValue("SIDE_EMAILORG_K"));
            if (opRtfDoc.GetPropertyInfoByName("SIDE_LC_K") != null)
                opRtfDoc.SetValue("SIDE_LC_K", dogRtfDoc.GetValue("SIDE_LC_K"));
        }

        /// <summary>
        /// Fills a child operation from the main operation and the contract document by the child
        /// template's char code. "OP2" and "OP3" are handled, and any other code changes nothing.
        /// Both handled cases divide the main DOCSUM by the count that GetDogIntervalCount returns
        /// for the contract period and the child's interval type.
        /// </summary>
        public static void LoadMainOpDocToChildOpDoc(ZDocumentImplData mainOpDocData, ZDocumentImplData childOpDocData, VisualDocument dogVDoc)
        {
            VisualDocument mainOpDoc = mainOpDocData.GetDocumentInstance();
            VisualDocument childOpDoc = childOpDocData.GetDocumentInstance();

            // The direct cast requires the child's template to be an RTF template.
            string childOpTmplCharCode = ((ZRTFTemplateImplData)childOpDocData.FTmpl).CharCode;

            // Restored in the finally block, so an exception cannot leave the child's script
            // disabled.
            bool tmpOpAllowScript = childOpDoc.Script.isScriptAllow;
            try
            {
                // The values below are written without the child document's script running.
                childOpDoc.Script.isScriptAllow = false;

                switch (childOpTmplCharCode)
                {
                    // OP2 sets SUM1 to the per-interval share and copies DOCSUM. Example: DOCSUM
                    // 1200 over a count of 12 gives SUM1 100 and DOCSUM 1200.
                    case "OP2":
                        {
                            if (mainOpDoc.GetPropertyInfoByName("DOCSUM") != null)
                            {
                                //  Получить базовый интервал из ДОГ-а 
                                object opIntervalTypeVal = childOpDoc.GetValue("INRVALTP");
                                // Missing contract dates fall back to default(DateTime), and a
                                // null interval type to 0.
                                int baseInterval = mainOpDoc.Script.ZDocumentObj.GetDogIntervalCount(
                                    dogVDoc.GetDateValue("DATEBEG") != null ? dogVDoc.GetDateValue("DATEBEG").Value : new DateTime(),
                                    dogVDoc.GetDateValue("DATEEND") != null ? dogVDoc.GetDateValue("DATEEND").Value : new DateTime(),
                                   opIntervalTypeVal == null ? 0 : Convert.ToInt32(opIntervalTypeVal));

                                object docValue = mainOpDoc.GetValue("DOCSUM");
                                double docSum;
                                // DOCSUM is parsed from its string form with double.TryParse in
                                // the current culture; if it cannot be parsed, neither SUM1 nor
                                // DOCSUM is set.
                                if (double.TryParse(docValue != null ? docValue.ToString() : string.Empty, out docSum))
                                {
                                    if (childOpDoc.GetPropertyInfoByName("SUM1") != null)
                                        childOpDoc.SetValue("SUM1", docSum / baseInterval);
                                    if (childOpDoc.GetPropertyInfoByName("DOCSUM") != null)
                                        childOpDoc.SetValue("DOCSUM", docSum);
                                }
                            }
                        }
                        break;
                    // OP3 writes the per-interval share into the single distribution row of TAB1
                    // and copies DOCSUM.
                    case "OP3":
                        {

                            if (mainOpDoc.GetPropertyInfoByName("DOCSUM") != null)
                            {

                                // Для вторичных ДОГ-ов заполнить распределение 
                                IDocumentTable distrTable = childOpDoc.GetTable("TAB1");

                                // Only a table with no rows or one row is filled; with two or more
                                // rows the distribution is left as it is.
                                if (distrTable != null && distrTable.GetRowCount() < 2)
                                {
                                    // An empty table gets a new row; otherwise the existing first
                                    // row is reused.
                                    IDocumentRow distrRow = distrTable.GetRowCount() == 0 ? distrTable.GetRow(distrTable.NewRow()) : distrTable.GetRow(0);

                                    object val3Obj = distrRow.GetValue("TAB1_A6");
                                    object val4Obj = distrRow.GetValue("TAB1_A7");
                                    double val4, val3;
                                    // TAB1_A6 and TAB1_A7 must parse as numbers, with null read as
                                    // "0", although both are then overwritten. Example: DOCSUM
                                    // 6000 over 12 gives 500 in A5, A6 and A7, with A3 set to 1
                                    // and PERC to 100.
                                    if (double.TryParse(val3Obj == null ? "0" : val3Obj.ToString(), out val3))
                                    {
                                        if (double.TryParse(val4Obj == null ? "0" : val4Obj.ToString(), out val4))
                                        {
                                            // Получить базовый интервал из ДОГ-а 
                                            object opIntervalTypeVal = childOpDoc.GetValue("INRVALTP");
                                            int baseInterval = mainOpDoc.Script.ZDocumentObj.GetDogIntervalCount(
                                                dogVDoc.GetDateValue("DATEBEG") != null ? dogVDoc.GetDateValue("DATEBEG").Value : new DateTime(),
                                                dogVDoc.GetDateValue("DATEEND") != null ? dogVDoc.GetDateValue("DATEEND").Value : new DateTime(),
                                               opIntervalTypeVal == null ? 0 : Convert.ToInt32(opIntervalTypeVal));

                                            object docValue = mainOpDoc.GetValue("DOCSUM");
                                            double docSum;
                                            if (double.TryParse(docValue != null ? docValue.ToString() : string.Empty, out docSum))
                                            {
                                                distrRow.SetValue("TAB1_A3", 1); // количество аппаратов
                                                childOpDoc.SetValue("PERC", 100);
                                                double sumPerAPP = docSum / baseInterval;
                                                distrRow.SetValue("TAB1_A5", sumPerAPP); // ежемесячная абонентская плата, грн.
                                                distrRow.SetValue("TAB1_A6", sumPerAPP); // сумма, грн.
                                                distrRow.SetValue("TAB1_A7", sumPerAPP);
                                            }
                                        }
                                    }

                                }

                                // DOCSUM is copied as a raw value whenever both documents have it,
                                // even when parsing failed or the table was skipped.
                                if (childOpDoc.GetPropertyInfoByName("DOCSUM") != null)
                                    childOpDoc.SetValue("DOCSUM", mainOpDoc.GetValue("DOCSUM"));

                            }
                        }
                        break;
                }
            }
            finally
            {
                childOpDoc.Script.isScriptAllow = tmpOpAllowScript;
            }
        }

        /// <summary>
        /// The caption depends on the action: execute, revoke and delete each have their own
        /// caption, and any other state gets an empty one. The entered text is returned only on OK
        /// with at least one character; a cancel and an empty entry both return an empty string.
        /// </summary>
        public static string GetInputCommentText(string docName, DocSendStt stt)
        {
            string fromName = string.Empty;

            if (stt == DocSendStt.EditExecAction)
                fromName = DocResource.SetExecutedCommentCaption;
            else if (stt == DocSendStt.EditRevokeAction)
                fromName = DocResource.SetRevokedCommentCaption;
            else if (stt == DocSendStt.EditDeleteAction)
                fromName = DocResource.SetTerminatedCommentCaption;

            FormInput frmInput = FormInput.Run(docName, fromName, null);
            if (frmInput.DialogResult == DialogResult.OK && frmInput.GetText.Length > 0)
            {
                return frmInput.GetText;
            }

            return string.Empty;
        }

        /// <summary>
        /// Three states: null when the template is not an RTF template, and otherwise whether its
        /// part is RDP_CONTRACT.
        /// </summary>
        public static bool? IsDog(ZDocumentImplData docData)
        {
            if (docData.FTmpl is ZRTFTemplateImplData)
                return ((ZRTFTemplateImplData)docData.FTmpl).RTFPart == RTFDocPart.RDP_CONTRACT;

            return null;
        }

        /// <summary>
        /// Builds the info record from three sources. Partner details come from GetRcvPartnerRek,
        /// card fields from the template's first RDCARD row, and notification data from the
        /// document itself; the portal code is a separate lookup by card code. Nullable card
        /// columns are guarded, with NUM and CHARCODE defaulting to empty strings and the others
        /// left at the record's defaults.
        /// </summary>
        public static PrimaryDocInfo FillDocInfo(ZDocumentImplData docData)
        {
            PrimaryDocInfo pdi = new PrimaryDocInfo();

            string pEDRPOU;
            string pName;
            string pDept;

            RTFDocMailFilterHelper.GetRcvPartnerRek(docData, out pEDRPOU, out pName, out pDept);


            // Requires an RTF template with at least one card row.
            RTFTmplDS.RDCARDRow DOCCardRow = ((ZRTFTemplateImplData)docData.FTmpl).TmplDS.RDCARD[0];
            RTFDocRoute rtfRoute = (RTFDocRoute)DOCCardRow.ROUTE;

            pdi.RtfRoute = rtfRoute;
            pdi.Code = docData.FCardCode;
            pdi.Edrpou = pEDRPOU;
            pdi.Dept = pDept;
            pdi.DocPtnName = pName;
            pdi.SDoc = DOCCardRow.SDOCTYPE;
            pdi.SendStt = docData.FDocSendStt;
            pdi.DocId = docData.FCardData.DOCID;

            if (!DOCCardRow.IsOUTIDNull())
                pdi.OutId = DOCCardRow.OUTID;
            if (!DOCCardRow.IsGUIDNull())
                pdi.GUID = DOCCardRow.GUID;

            if (!DOCCardRow.IsOWNEREDRPOUNull())
                pdi.OWNEREDRPOU = DOCCardRow.OWNEREDRPOU;
            if (DOCCardRow.IsNUMNull())
                pdi.DocNum = string.Empty;
            else
                pdi.DocNum = DOCCardRow.NUM;
            if (!DOCCardRow.IsDOCDATENull())
                pdi.DocDate = DOCCardRow.DOCDATE;
            pdi.DocName = docData.FDocumentName;
            if (DOCCardRow.IsCHARCODENull())
                pdi.CharCode = string.Empty;
            else
                pdi.CharCode = DOCCardRow.CHARCODE;
            if (!docData.FCardData.IsGRPIDNull())
                pdi.GrpId = docData.FCardData.GRPID;

            MELVILIA.Document.VisualDocument doc = docData.GetDocumentInstance();
            // Any non-zero EXPRESS_NOTIF counts as express notification.
            pdi.ExpressNotif = doc.GetLongValue("EXPRESS_NOTIF") != 0;
            pdi.ContactEmail = doc.GetStringValue("CONTACT");

            pdi.PortalCode = ZvitInterface.ObjHelper.GetReps.GetPortalCode(pdi.Code);

            if (!DOCCardRow.IsSIDESIGNNull())
                pdi.SideSign = DOCCardRow.SIDESIGN;

            return pdi;
        }

        /// <summary>
        /// Reads SPR1_CODENDS. Any exception, such as a non-RTF instance or a null value, gives an
        /// empty string.
        /// </summary>
        public static string GetCERTCodeByItem(ZDocumentImplData targetItem)
        {
            try
            {
                return (targetItem.GetDocumentInstance() as RTFDocument).GetValue("SPR1_CODENDS").ToString();
            }
            catch
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Same pattern as GetCERTCodeByItem, reading SPR1_INDTAXNUM.
        /// </summary>
        public static string GetIPNCodeByItem(ZDocumentImplData targetItem)
        {
            try
            {
                return (targetItem.GetDocumentInstance() as RTFDocument).GetValue("SPR1_INDTAXNUM").ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The department comes from one of two places by route. FlowingAutoProc documents take the
        /// first journal row with a non-blank PDEPT, returned untrimmed; other documents read
        /// SIDE_DEPT_K, with null mapped to empty. Any exception gives an empty string.
        /// </summary>
        public static string GetDeptCodeByItem(ZDocumentImplData targetItem)
        {
            try
            {
                if (GetRTFs.GetDocRouteByCardCode(targetItem.FCardCode) == RTFDocRoute.FlowingAutoProc)
                {
                    foreach (DocJournalDS.CARDJOURNALOPERRow hRow in ZvitInterface.ObjHelper.GetReps.GetCardJournalWithoutDataLite(targetItem.FCardCode))
                        if (!hRow.IsPDEPTNull() && hRow.PDEPT.Trim() != string.Empty)
                            return hRow.PDEPT;
                    return string.Empty;
                }
                else
                    return (targetItem.GetDocumentInstance() as RTFDocument).GetStringValue("SIDE_DEPT_K") ?? string.Empty;
            }
            catch
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Uses the first day of the current month. Example: on the 20th, AddDays(1 - 20) moves
        /// back 19 days to the 1st.
        /// </summary>
        public static int GetNewFormCodeForNakl(bool isDod2)
        {
            DateTime curDate = DateTime.Today;
            return GetNewFormCodeForNakl(curDate.AddDays(1 - DateTime.Today.Day), isDod2);
        }

        /// <summary>
        /// Same first-of-month date as GetNewFormCodeForNakl, passed to the Nakl22 lookup.
        /// </summary>
        public static int GetNewFormCodeForNakl22(bool isDod2)
        {
            DateTime curDate = DateTime.Today;
            return GetNewFormCodeForNakl22(curDate.AddDays(1 - DateTime.Today.Day), isDod2);
        }

        /// <summary>
        /// Static and shared by every caller; it holds a value other than MinValue only while
        /// GetNewFormCodeForNaklAccCurrPer runs.
        /// </summary>
        private static DateTime _CurrPerDate = DateTime.MinValue;
        /// <summary>
        /// Sets the shared current-period date, runs the ordinary lookup, then resets the field to
        /// MinValue.
        /// </summary>
        public static int GetNewFormCodeForNaklAccCurrPer(DateTime perDate, bool isDod2, DateTime currPerDate)
        {
            _CurrPerDate = currPerDate;
            int result = GetNewFormCodeForNakl(perDate, isDod2);
            _CurrPerDate = DateTime.MinValue;

            return result;
        }
        /// <summary>
        /// The form depends on the period date, the isDod2 flag and whether the current firm is a
        /// legal entity; the returned code is narrowed to int.
        /// </summary>
        public static int GetNewFormCodeForNakl(DateTime perDate, bool isDod2)
        {
            return (int)ZvitInterface.ObjHelper.GetNakl.GetActualNaklForm(perDate, isDod2, Client.Globals.IsCurrFirmJur).Code;
        }

        public static int GetNewFormCodeForNakl22(DateTime perDate, bool isDod2)
        {
            return (int)ZvitInterface.ObjHelper.GetNakl.GetActualNakl22Form(perDate, isDod2, Client.Globals.IsCurrFirmJur).Code;
        }

        /// <summary>
        /// Обновление системных полей
        /// </summary>
        /// <param name="docData"></param>
        public static void RefreshSysFields(ZDocumentImplData docData, bool calcDocument)
        {
            VisualDocument vDoc = docData.GetDocumentInstance();
            // Stays false and is never used when the document has no script.
            bool tmpAllowScript = false;
            try
            {
                if (vDoc.Script != null)
                {
                    // Сохранить признак разрешения выполнения скрипта
                    tmpAllowScript = vDoc.Script.isScriptAllow;
                    // Запретить выполнение скрипта
                    vDoc.Script.isScriptAllow = false;
                }

                // System fields for the card are fetched as a DataSet and written into the
                // document at index 0 while its script is disabled.
                DataSet sysFieldsDataSet = GetReps.GetSysFields(docData.FCardCode);

                VisualDocDSConverter c = new VisualDocDSConverter(vDoc);
                c.SetDS(0, sysFieldsDataSet);
            }
            finally
            {
                if (vDoc.Script != null)
                {
                    // Установить предыдущее состояние признака выполнения скрипта
                    vDoc.Script.isScriptAllow = tmpAllowScript;
                }
            }

            // The optional recalculation runs after the script flag is restored, so the script
            // applies to the new system field values.
            if (calcDocument)
                vDoc.Script.CalculateDocument();
        }

        /// <summary>
        /// Признак, что действие можно выполнить в демо-режиме
        /// </summary>
        /// <param name="NavDocData"></param>
        /// <param name="demoAction"></param>
        /// <returns></returns>
        internal static bool CanProcInDemoMode(ZDocumentImplData NavDocData, DemoExecAction demoAction)
        {
            // Only the demo print action qualifies, and only for char codes accepted by
            // CanPrintDocs.
            return demoAction == DemoExecAction.DemoDocPrint
                && CanPrintDocs((NavDocData.FTmpl as ZRTFTemplateImplData).CharCode);
        }

        /// <summary>
        /// Признак что это один из бланков ацск/скп для любого проекта
        /// </summary>
        /// <param name="charCode"></param>
        /// <returns></returns>
        internal static bool IsACSKDocs(string charCode)
        {
            // Exact, case-sensitive comparison with six fixed codes.
            return charCode == "104"
                || charCode == "15"
                || charCode == "16"
                || charCode == "106"
                || charCode == "Reg_15"
                || charCode == "Reg_16"
                ;
        }

        /// <summary>
        /// Документы, которые можно распечатать в демо-режиме
        /// </summary>
        /// <param name="charcode"></param>
        /// <returns></returns>
        internal static bool IsPrintPDocs(string charcode)
        {
            return ToPrintInDemoMode.Contains(charcode);
        }

        internal static bool CanPrintDocs(string charcode)
        {
            // A code qualifies if either list accepts it.
            return IsACSKDocs(charcode) ||
                  IsPrintPDocs(charcode);
        }

        /// <summary>
        /// Moves the current view to a contract clause. It returns early if the item, its template
        /// or its clause key is missing, and otherwise acts according to the view mode.
        /// </summary>
        internal static void SelectClauseItem(RTFDsgn.ViewKind curViewMode, TXTextControl.TextControl txTC,
            RTFView.UCMOrientedBase ucMOOriented, RTFDsgn.DogItemData dogItemData)
        {
            if (dogItemData == null || dogItemData.TmplImplData == null || string.IsNullOrEmpty(dogItemData.ClauseKey))
                return;
            // Oriented view: the first group whose clause matches the key, ignoring case, is
            // expanded and every other group collapsed; if no group matches, all are expanded.
            // Layout is suspended during the change and resumed in the finally block.
            if (curViewMode == RTFDsgn.ViewKind.MOriented && ucMOOriented != null)
            {
                try
                {
                    ucMOOriented.SuspendLayout();
                    List<UltraExpandableGroupBox> groups = ucMOOriented.GetGroups();
                    UltraExpandableGroupBox current = null;
                    foreach (UltraExpandableGroupBox g in groups)
                    {
                        RTFView.UCMOrientedBase.ItemData itemData = g.Tag as RTFView.UCMOrientedBase.ItemData;
                        if (itemData != null && !string.IsNullOrEmpty(itemData.Clause) && string.Compare(itemData.Clause, dogItemData.ClauseKey, true) == 0)
                        {
                            current = g;
                            break;
                        }
                    }
                    if (current != null)
                    {
                        foreach (UltraExpandableGroupBox g in groups)
                            g.Expanded = g == current;
                    }
                    else
                    {
                        foreach (UltraExpandableGroupBox g in groups)
                            g.Expanded = true;
                    }
                }
                finally { ucMOOriented.ResumeLayout(); }
            }
            // Preview modes: the first document target whose name matches the key, ignoring case,
            // is scrolled to. The target lands 200 units below the top of the view. Example: a
            // target top of 1500 sets the vertical scroll position to 1300, keeping the horizontal
            // one.
            if (curViewMode == RTFDsgn.ViewKind.EditPreview || curViewMode == RTFDsgn.ViewKind.Preview)
            {
                if (txTC != null)
                    foreach(TXTextControl.DocumentTarget i in txTC.DocumentTargets)
                    {
                        if (string.Compare(i.TargetName, dogItemData.ClauseKey, true) == 0)
                        {
                            int y = i.Bounds.Top;
                            txTC.ScrollLocation = new System.Drawing.Point(txTC.ScrollLocation.X, y-200);
                            break;
                        }
                    }
            }
        }

        /// <summary>
        /// Appends one item per clause in the template schema: the text is the clause value with
        /// three leading spaces, and the key and tag carry the clause key. Nothing is added for a
        /// null or empty schema, and existing items are not cleared.
        /// </summary>
        public static void LoadRtfDocClauses(ZRTFTemplateImplData tmplImplData, UltraListView ulView)
        {
            RTFDocument rd = tmplImplData.RtfDocTmpl;
            if (rd.RtfClauseShema == null || rd.RtfClauseShema.Count == 0)
                return;
            foreach (KeyValuePair<string, string> kvp in rd.RtfClauseShema)
            {
                UltraListViewItem li = new UltraListViewItem("   " + kvp.Value, new object[0]);
                li.Tag = new RTFDsgn.DogItemData(kvp.Key, tmplImplData);
                li.Key = kvp.Key;
                ulView.Items.Add(li);
            }
        }

        /// <summary>
        /// Access rules: null settings allow access, IsAvailable false denies it, and no matching
        /// settings allow it. Otherwise the banned map (role id to banned subsystem ids) is
        /// compared with the settings whose role is not banned from their subsystem.
        /// </summary>
        public static bool IsAccessible(ZvitInterface.Adm.SubSystemSettingsCollection accessSett, ZvitInterface.Adm.SettingsType settType)
        {
            bool result = true;
            if (accessSett is null)
                return result;

            if (accessSett.IsAvailable != null && !accessSett.IsAvailable.Value)
                return false;

            var settings = accessSett.GetSubSystemSettingsByParams(settType);
            if (settings == null || settings.Count == 0)
                return result;

            // Only the first setting's subsystem id is used in the comparison below.
            long subSystemId = settings.First().SubSystemId;

            Dictionary<long, List<long>> banned = ZvitInterface.ObjHelper.GetManageRolesData.GetBannedSubSystems(Client.Globals.UserID, Client.Globals.CurrentFirm);

            List<ZvitInterface.Adm.SubSystemSettings> setts = new List<ZvitInterface.Adm.SubSystemSettings>();
            foreach (ZvitInterface.Adm.SubSystemSettings sett in settings)
            {
                List<long> subSysList;
                if (!banned.TryGetValue(sett.RoleId, out subSysList) || !subSysList.Contains(sett.SubSystemId))
                    setts.Add(sett);
            }

            // Example: banned {1:[5], 2:[7], 3:[]} with subsystem 5 counts roles 2 and 3, giving
            // 2. Settings for role 1 on 5 (banned) and role 4 on 5 (not in the map) leave 1. Since
            // 2 > 1, access is allowed.
            result = banned.Where(x => !x.Value.Contains(subSystemId)).Count() > setts.Count();
            return result;
        }

        /// <summary>
        /// A document with that fixed name keeps it. Archived documents build their name from NUM
        /// and DOCDATE, and all others are looked up by card code.
        /// </summary>
        public static string GetDocName(ZvitInterface.ZDocumentImplData docData)
        {
            if (docData.FDocumentName == "Ліцензія")
                return docData.FDocumentName;
            if (docData.IsArchivedDoc)
            {
                // Archived documents must have an AbstractDocumentRow instance, or the cast
                // throws.
                MELVILIA.Document.Data.AbstractDocumentRow doc = (MELVILIA.Document.Data.AbstractDocumentRow)docData.GetDocumentInstance();
                string number = doc.GetStringValue("NUM");
                DateTime? date = doc.GetDateValue("DOCDATE");
                // Gives the name, "№", the number, "від" and the date as dd.MM.yyyy; a null date
                // leaves the date slot empty.
                return string.Format("{0} №{1} від {2:dd.MM.yyyy}", docData.FDocumentName, number, date);
            }
            else
            {
                return GetRTFs.GetDocName(docData.FCardCode);
            }
        }
    }
}
