using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvreTix.Doc;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared.Mechanics;

namespace EvreTix.RTFDoc
{
    /// <summary>The operations the document flow register UCDFDocsRstNew asks of its documents.</summary>
    public static partial class PDRstUtils
    {
        /// <summary>Opens a document for viewing in the current firm (a cancellation the register has just made).</summary>
        public static IUCDocEdit OpenDocView(long docId)
        {
            return OpenDocView(docId, false, false, Globals.CurrentFirmResolved);
        }

        /// <summary>Signs the documents as one packet in the document flow; those already signed in full are left.</summary>
        public static bool SignDocuments(DocInfoList docs, SwitchableSendProgress progress)
        {
            return DocManager.SignDocumentList(docs.Select(d => d.CardCode).ToList(), true, SubSystems.DocFlow);
        }

        /// <summary>Signs the documents again, the signed ones too, and refreshes the register.</summary>
        public static void ReSign(DocInfoList docs, Action refresh)
        {
            DocManager.SignDocumentList(docs.Select(d => d.CardCode).ToList(), false, SubSystems.DocFlow);
            refresh();
        }

        /// <summary>
        /// Approves the documents: each is signed in the crypto session the caller holds; those that could not be go
        /// into the protocol.
        /// </summary>
        public static void ApproveDocuments(List<long> cardCodes, ref SendProto proto, Guid? cryptoTrans)
        {
            foreach (long cardCode in cardCodes)
            {
                ZDocumentImplData doc = ObjHelper.GetReps.OpenDocumentWithoutData(cardCode, true);
                try
                {
                    if (!DocManager.SignDocumentList(new List<ZDocumentImplData> { doc }, false, true, cryptoTrans, SubSystems.DocFlow))
                        proto.Add(new SendMessageProtoItem(cardCode) { Failed = true, DocName = doc.FDocumentName, Message = "Документ не затверджено" });
                }
                finally
                {
                    ObjHelper.GetReps.CloseDocument(cardCode);
                }
            }
        }

        /// <summary>
        /// Exports the documents into the folder and the formats FormExportSigned asks: PDF (each with its appendices,
        /// as ExportToPdf) and the documents' own files (their export); then refreshes the register.
        /// </summary>
        public static void ExportSigned(DocInfoList docs, Action refresh, GalsaRixTypes rstType)
        {
            using (FormExportSigned form = new FormExportSigned())
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                if (form.TypePdf)
                    ExportPdfs(docs.Select(d => d.CardCode), form.Path);
                if (form.TypeXml)
                    DocManager.ExportDocumentList(docs.Select(d => (DataRow)ObjHelper.GetReps.GetCardData(d.CardCode, false)[0]).ToList(),
                        SubSystems.DocFlow, true, form.Path);
            }
            refresh();
        }

        /// <summary>The Excel import of primary documents (the one the program has, ImportExcelElsatec); the register is refreshed after.</summary>
        public static bool ImportPrimaryFromExcel()
        {
            ImportExcelElsatec.Run();
            return true;
        }

        /// <summary>
        /// The documents to PDF in the folder the user picks (notations, tags and history have no layout of theirs in
        /// any file, so each document's own PDF with its appendices); the number of documents exported.
        /// </summary>
        public static int exportDocsWithNotationstagsHistogy(DocInfoList docs)
        {
            string folder = AskFolder();
            return folder == null ? 0 : ExportPdfs(docs.Select(d => d.CardCode), folder);
        }

        /// <summary>
        /// The linked documents' structures to PDF: for each main document (a root of the linked documents), the PDFs of
        /// all documents of its structure into a folder of its own (named by its card) in the folder the user picks; the
        /// number of structures exported.
        /// </summary>
        public static int exportStructuredDocsPDF(List<long> rootCodes)
        {
            string folder = AskFolder();
            if (folder == null)
                return 0;
            int exported = 0;
            foreach (long root in rootCodes)
            {
                var linked = ObjHelper.GetRTFs.GetLinkedDocsRst(new List<long> { root }, Globals.MainAndChildOrgCodes, 15000, 0, true);
                string dir = Directory.CreateDirectory(Path.Combine(folder, root.ToString())).FullName;
                if (ExportPdfs(linked.Select(r => r.CODE), dir) > 0)
                    exported++;
            }
            return exported;
        }

        private static string AskFolder()
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedPath : null;
        }

        // Each document's PDF files into the folder; those that failed are named at the end. The number written.
        private static int ExportPdfs(IEnumerable<long> cardCodes, string folder)
        {
            int exported = 0;
            List<string> failed = new List<string>();
            foreach (long cardCode in cardCodes)
            {
                try
                {
                    List<PDFExport.TransferPDFFile> files = DevExpressControlAdapter.ExportToPDF(cardCode);
                    for (int i = 0; i < files.Count; i++)
                    {
                        string name = string.IsNullOrEmpty(files[i].FileName) ? cardCode + (i == 0 ? string.Empty : "_" + i) + ".pdf" : files[i].FileName;
                        File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(name)), files[i].Data);
                    }
                    if (files.Count > 0)
                        exported++;
                }
                catch (Exception ex)
                {
                    failed.Add(cardCode + ": " + ex.Message);
                }
            }
            if (failed.Count > 0)
                MsgBox.Show("Не вдалося експортувати в PDF:" + Environment.NewLine + string.Join(Environment.NewLine, failed), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return exported;
        }
    }
}
