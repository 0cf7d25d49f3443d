using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EvreTix.Doc;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using ZvitShared.Mechanics;

namespace EvreTix.RTFDoc
{
    // The V2 registers' operations on the chosen documents that no other piece of PDRstUtils holds: the print and the
    // PDF export of the list, the block of a document for the length of an action, the group's answers to the
    // partners and the export of a document's protocol.
    public static partial class PDRstUtils
    {
        private static readonly Dictionary<long, Guid> _ActionBlocks = new Dictionary<long, Guid>();

        /// <summary>
        /// Prints the chosen documents (their printed forms, as the form editor prints a list) when the register's
        /// rights let the user print.
        /// </summary>
        public static void Print(RTFDocPart rtfPart, DocInfoList docInfoList, SubSystemSettingsCollection accessSettings, SubSystems subSystem)
        {
            if (docInfoList == null || docInfoList.Count == 0 || !IsUserAccessible(SettingsType.Print, accessSettings, true))
                return;
            List<long> cards = new List<long>();
            foreach (DocInfo info in docInfoList)
                cards.Add(info.CardCode);
            DocManager.PrintDocumentList(cards, subSystem);
        }

        /// <summary>
        /// Exports the chosen documents to PDF files (each with its appendices) in the folder the user picks; the
        /// documents that could not be exported are named at the end.
        /// </summary>
        public static void ExportToPdf(DocInfoList docInfoList, SubSystems subSystem)
        {
            if (docInfoList == null || docInfoList.Count == 0)
                return;
            string folder;
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                folder = dlg.SelectedPath;
            }
            List<string> failed = new List<string>();
            foreach (DocInfo info in docInfoList)
            {
                try
                {
                    List<PDFExport.TransferPDFFile> files = DevExpressControlAdapter.ExportToPDF(info.CardCode);
                    if (files == null || files.Count == 0)
                        throw new InvalidOperationException("PDF не створено");
                    for (int i = 0; i < files.Count; i++)
                    {
                        string name = string.IsNullOrEmpty(files[i].FileName) ? info.CardCode + (i == 0 ? string.Empty : "_" + i) + ".pdf" : files[i].FileName;
                        File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(name)), files[i].Data);
                    }
                }
                catch (Exception ex)
                {
                    failed.Add((string.IsNullOrEmpty(info.DocName) ? info.CardCode.ToString() : info.DocName + " " + info.DocNum) + ": " + ex.Message);
                }
            }
            if (failed.Count > 0)
                MsgBox.Show("Не вдалося експортувати в PDF:" + Environment.NewLine + string.Join(Environment.NewLine, failed), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Holds the document's resource for the length of an action (blocked true), so that nobody else opens it
        /// meanwhile, and lets it go after (blocked false).
        /// </summary>
        public static void SetDocBlocked(long cardCode, string actionName, bool blocked)
        {
            lock (_ActionBlocks)
            {
                Guid resourceId;
                if (blocked)
                {
                    if (!_ActionBlocks.ContainsKey(cardCode))
                        _ActionBlocks.Add(cardCode, ObjHelper.GetBlockedResource.GetDocResourceID(cardCode));
                }
                else if (_ActionBlocks.TryGetValue(cardCode, out resourceId))
                {
                    _ActionBlocks.Remove(cardCode);
                    ObjHelper.GetBlockedResource.ReleaseResource(resourceId);
                }
            }
        }

        /// <summary>
        /// Answers the partners for the chosen documents at once: accept sends each the answer of approval, else the
        /// reason of the rejection is asked once and each gets the rejection; the protocol of those that failed is
        /// shown. True when at least one answer went.
        /// </summary>
        public static bool SendRplGrp(DocInfoList docInfoList, bool accept)
        {
            if (docInfoList == null || docInfoList.Count == 0)
                return false;
            List<long> cards = new List<long>();
            foreach (DocInfo info in docInfoList)
                if (info != null && info.CardCode > 0)
                    cards.Add(info.CardCode);
            if (cards.Count == 0)
                return false;
            string reason = string.Empty;
            if (!accept)
            {
                reason = Client.Globals.Ctx.QueryComment(docInfoList[0].DocName, "Причина відхилення", true, docInfoList[0].PartnerEDRPOU);
                if (reason == null)
                    return false;
            }
            SendProto proto = new SendProto();
            bool sent = new RtfRpl(Client.Globals.Ctx).SendRTFRpl(cards, accept ? DocSendStt.stApprove : DocSendStt.Signed_GotOriginal, reason, proto, null, false);
            BuildAndShowProtocol(proto, true);
            return sent;
        }

        /// <summary>
        /// Saves the protocol document (made by the server's CreateDocProtocol) as a PDF file where the user picks,
        /// named after the document.
        /// </summary>
        public static void ExportDocProtocol(long protocolID, string docName)
        {
            List<PDFExport.TransferPDFFile> files = DevExpressControlAdapter.ExportToPDF(protocolID);
            if (files == null || files.Count == 0)
            {
                MsgBox.Show("Протокол не створено", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "PDF (*.pdf)|*.pdf";
                dlg.FileName = (string.IsNullOrEmpty(docName) ? protocolID.ToString() : docName) + ".pdf";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                File.WriteAllBytes(dlg.FileName, files[0].Data);
            }
        }

        /// <summary>
        /// Copies the documents as copy_Execute does; a copy that holds no form document (a primary document of an RTF
        /// template) is opened in its own view by the caller, so its card goes out apart (the last such) and not in
        /// the list. silent: run off the window's thread, so the list of the blocked documents is not shown.
        /// </summary>
        public static List<ZDocumentImplData> copy_Execute(RTFDocPart rtfPart, DocInfoList docInfoList, SubSystemSettingsCollection accessSettings,
            bool silent, out long rtfCardCode)
        {
            rtfCardCode = -1;
            if (docInfoList == null || docInfoList.Count == 0 || !IsUserAccessible(SettingsType.PrimaryDocsCreate, accessSettings, !silent))
                return null;
            List<ZDocumentImplData> copies = new List<ZDocumentImplData>();
            List<BlockedDocInfo> blocked = null;
            foreach (DocInfo info in docInfoList)
            {
                if (CheckForBlocking(info.CardCode, info.DocNum, info.DocName, "Копіювання", ref blocked, false))
                    continue;
                ZDocumentImplData copy = ObjHelper.GetReps.CopyDocument(info.CardCode, Client.Globals.CurrentFirm);
                if (copy == null)
                    continue;
                if (copy.FTmpl is ZRTFTemplateImplData)
                    rtfCardCode = copy.FCardCode;
                else
                    copies.Add(copy);
            }
            if (!silent && blocked != null && blocked.Count > 0)
                ShowBlockingListMsg("Копіювання", blocked);
            return copies.Count > 0 ? copies : null;
        }
    }
}
