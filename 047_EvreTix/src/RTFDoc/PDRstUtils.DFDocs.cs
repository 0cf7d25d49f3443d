using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitClientInterface;
using EvreTix.Doc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using ZvitShared.Mechanics;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The operations the document flow register (ZvitDocFlowGUI's UCDFDocsRst) and the SEV OVV register call beside those
    /// the other registers share.
    /// </summary>
    public static partial class PDRstUtils
    {
        /// <summary>The autocalculation switch of the tax invoices made on a document (no form of its own yet).</summary>
        public static bool IsAutocalcEnabled()
        {
            return IsAutocalcEnabled(null, false);
        }

        /// <summary>
        /// Exports the chosen documents to files as the other registers do (DocManager's export of their cards, with its
        /// licence check and its choice of folder); the documents the server knows no card of are left out.
        /// </summary>
        public static void Export(SubSystems subSystem, DocInfoList docInfoList)
        {
            if (docInfoList == null || docInfoList.Count == 0)
                return;
            List<DataRow> cards = new List<DataRow>();
            foreach (DocInfo info in docInfoList)
            {
                ZvitData.RepDS.CARDDataTable data = ObjHelper.GetReps.GetCardData(info.CardCode, false);
                if (data != null && data.Count > 0)
                    cards.Add(data[0]);
            }
            if (cards.Count > 0)
                DocManager.ExportDocumentList(cards, subSystem, true, null);
        }

        /// <summary>add_Execute that gives the new card's code (0 when none was made) through cardCode.</summary>
        public static void add_ExecuteEx(out long cardCode, RTFDocPart rtfPart, SubSystemSettingsCollection accessSettings, int? idGrp,
            SubSystems subSystem)
        {
            cardCode = add_Execute(rtfPart, accessSettings, idGrp, subSystem);
        }

        /// <summary>
        /// ExportDocProtocol into the folder given, without asking (the register saves many protocols at once so); a
        /// null folder asks where, as ExportDocProtocol does.
        /// </summary>
        public static void ExportDocProtocol(long protocolID, string docName, string outFolder)
        {
            if (outFolder == null)
            {
                ExportDocProtocol(protocolID, docName);
                return;
            }
            List<PDFExport.TransferPDFFile> files = DevExpressControlAdapter.ExportToPDF(protocolID);
            if (files == null || files.Count == 0)
            {
                MsgBox.Show("Протокол не створено", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string name = (string.IsNullOrEmpty(docName) ? protocolID.ToString() : docName) + ".pdf";
            File.WriteAllBytes(Path.Combine(outFolder, Path.GetFileName(name)), files[0].Data);
        }

        /// <summary>
        /// Recalculates the chosen documents by their forms' scripts, as the document editor's recalc does, and saves them;
        /// the documents in the recycle bin or the archive and those sent already (read-only) are left as they are. The
        /// documents that could not be recalculated are named at the end.
        /// </summary>
        public static void recalc_doc_Execute(DocInfoList docInfoList)
        {
            if (docInfoList == null || docInfoList.Count == 0)
                return;
            List<string> failed = new List<string>();
            foreach (DocInfo info in docInfoList)
            {
                if (info.CardCode <= 0 || info.InTrash || info.IsArchivedDoc || info.CanResendPartner || info.CanResendDPA)
                    continue;
                try
                {
                    ZDocumentImplData docData = ObjHelper.GetReps.OpenDocument(info.CardCode, false);
                    try
                    {
                        MELVILIA.Document.VisualDocument document = docData.GetDocumentInstance();
                        if (document == null || document.Script == null)
                            continue;
                        document.Script.OpenDocument();
                        document.Script.CalculateDocument();
                        ObjHelper.GetReps.Save(docData, false);
                    }
                    finally
                    {
                        docData.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    failed.Add((string.IsNullOrEmpty(info.DocName) ? info.CardCode.ToString() : info.DocName + " " + info.DocNum) + ": " + ex.Message);
                }
            }
            if (failed.Count > 0)
                MsgBox.Show("Не вдалося перерахувати:" + Environment.NewLine + string.Join(Environment.NewLine, failed), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// A new version of each chosen tax invoice (SDoc 10100) or its appendix 2 (10101) in the form in force for its
        /// period: a new document of that form whose fields and tables' rows take the old one's values by name, saved
        /// beside the old one. The documents already in that form, and those that could not be made, are named at the end.
        /// </summary>
        public static void UpgradeNaklDocForm(DocInfoList docInfoList)
        {
            if (docInfoList == null || docInfoList.Count == 0)
                return;
            List<string> notMade = new List<string>();
            foreach (DocInfo info in docInfoList)
            {
                string docName = string.IsNullOrEmpty(info.DocName) ? info.CardCode.ToString() : info.DocName + " " + info.DocNum;
                try
                {
                    ZDocumentImplData oldData = ObjHelper.GetReps.OpenDocument(info.CardCode, false);
                    try
                    {
                        DateTime perDate = (DateTime)oldData.FCardData.PERDATE;
                        int formCode = RTFView.RTFDocMain.GetNewFormCodeForNakl(perDate, info.SDocType == 10101);
                        if (formCode <= 0 || formCode == oldData.FormCode)
                        {
                            notMade.Add(docName + ": форма документа остання для його періоду");
                            continue;
                        }
                        long newCode = ObjHelper.GetReps.CreateDocument(new DocCrtParam
                        {
                            FormCode = formCode,
                            PerDate = perDate,
                            PerType = EPeriodType.Month,
                            IDOrg = Client.Globals.CurrentFirm,
                            OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                            CrtUserId = Client.Globals.UserID,
                        });
                        if (newCode <= 0)
                        {
                            notMade.Add(docName + ": документ не створено");
                            continue;
                        }
                        ZDocumentImplData newData = ObjHelper.GetReps.OpenDocument(newCode, false);
                        try
                        {
                            CopyByName(oldData.GetDocumentInstance(), newData.GetDocumentInstance());
                            ObjHelper.GetReps.Save(newData, false);
                        }
                        finally
                        {
                            newData.Dispose();
                        }
                    }
                    finally
                    {
                        oldData.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    notMade.Add(docName + ": " + ex.Message);
                }
            }
            if (notMade.Count > 0)
                MsgBox.Show("Нову версію не створено:" + Environment.NewLine + string.Join(Environment.NewLine, notMade), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        // The fields, and the tables' rows, the new document has under the old one's names take the old one's values.
        private static void CopyByName(MELVILIA.Document.VisualDocument from, MELVILIA.Document.VisualDocument to)
        {
            foreach (var property in from.Properties)
            {
                if (property.Type == MELVILIA.Document.MetaInfo.TypeProperty.Table)
                {
                    var oldTable = from.GetTable(property.Name);
                    var newTable = to.GetTable(property.Name);
                    if (oldTable == null || newTable == null)
                        continue;
                    for (int j = 0; j < oldTable.GetRowCount(); ++j)
                    {
                        var oldRow = oldTable.GetRow(j);
                        if (oldRow == null)
                            continue;
                        var newRow = newTable.GetRow(j == 0 ? 0 : newTable.NewRow());
                        foreach (var column in property.PropertyTable)
                        {
                            var targetProperty = newTable.GetPropertyByName(column.Name);
                            if (targetProperty != null)
                                newRow.SetValue(targetProperty, oldRow.GetValue(column));
                        }
                    }
                    continue;
                }
                var copyProperty = to.GetPropertyInfoByName(property.Name);
                if (copyProperty != null)
                    to.SetValue(copyProperty, from.GetValue(property));
            }
        }

        /// <summary>The template of the partner's notification letter (the registers check it with CheckIsTemplateReadOnly).</summary>
        private const string NotificationLetterTmpl = "CltMail";

        /// <summary>
        /// A new notification letter to a partner: a primary document of the letter's template made for the current firm,
        /// opened in its view; its card code, 0 when none was made.
        /// </summary>
        public static long CreateNotificationLetter()
        {
            RTFDocCrtParam param = new RTFDocCrtParam
            {
                CharCode = NotificationLetterTmpl,
                IDOrg = Client.Globals.CurrentFirm,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                CrtUserId = Client.Globals.UserID,
                PerDate = DateTime.Today,
                GenGUID = true,
            };
            long cardCode = ObjHelper.GetRTFs.CreateRTFDocument(param, true);
            if (cardCode > 0)
                OpenDocView(cardCode, false, true, NotificationLetterTmpl, Client.Globals.CurrentFirmResolved, false, true);
            return cardCode;
        }

        /// <summary>The name a buyer who pays no VAT has in a tax invoice (N3), by the buyer's tax number (N4) for such buyers.</summary>
        public const string NotTaxPayerName = "Неплатник", NotTaxPayerIpn = "100000000000";

        /// <summary>
        /// The chosen tax invoices (and their appendixes 2) not sent, whose buyer's tax number (N4) is the one of a buyer who
        /// pays no VAT, get that buyer's name (N3) "Неплатник" and are saved; true when any was changed.
        /// </summary>
        public static bool SetNotTaxPayerName(DocInfoList docInfoList)
        {
            bool changed = false;
            foreach (DocInfo info in docInfoList ?? new DocInfoList())
            {
                if (info.SendStt != 0 || info.IsArchivedDoc || info.InTrash || (info.SDocType != 10100 && info.SDocType != 10101))
                    continue;
                ZDocumentImplData data = ObjHelper.GetReps.OpenDocument(info.CardCode, false);
                try
                {
                    MELVILIA.Document.VisualDocument doc = data.GetDocumentInstance();
                    if (doc == null || Convert.ToString(doc.GetValue("N4")) != NotTaxPayerIpn || Convert.ToString(doc.GetValue("N3")) == NotTaxPayerName)
                        continue;
                    doc.SetValue("N3", NotTaxPayerName);
                    ObjHelper.GetReps.Save(data, false);
                    changed = true;
                }
                finally
                {
                    data.Dispose();
                }
            }
            return changed;
        }

        /// <summary>The partners' DBF packets of primary documents: no file gives their layout, so the import is refused; nothing imported.</summary>
        public static bool ImportDBF()
        {
            Refuse("Імпорт DBF-пакетів контрагентів");
            return false;
        }

        /// <summary>
        /// An outgoing tax invoice on the chosen incoming one, and one consolidated from them (their menu items run behind the
        /// refusing licence check of DocFlowRst_BorgNakl): no file gives how the invoice is filled, so none is made (code 0).
        /// </summary>
        public static void addproutnakloninnakl_Execute(DocInfoList docInfoList, out long newCardCode)
        {
            newCardCode = 0;
        }

        public static void addproutconsolednakl_Execute(DocInfoList docInfoList, out long newCardCode)
        {
            newCardCode = 0;
        }

        /// <summary>A message to the tax office's SMKOR on the chosen invoices: no file gives its form, so it is refused; no card made (0).</summary>
        public static long addsmkormsg_Execute(DocInfoList docInfoList)
        {
            Refuse("Повідомлення СМКОР");
            return 0;
        }

        /// <summary>A copy of an outgoing document as an incoming one: no call of the server changes a copy's route, so it is refused; no card made (0).</summary>
        public static long CopyOutgoingToIncoming(DocInfoList docInfoList)
        {
            Refuse("Копіювання вихідного документа у вхідні");
            return 0;
        }

        private static void Refuse(string operation)
        {
            MsgBox.Show(operation + ": операція недоступна в цій версії програми", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
