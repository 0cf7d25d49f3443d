using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitShared.Resource;

namespace EvreTix.RTFDoc
{
    // The registers' and views' exchange operations on primary documents that no other piece of PDRstUtils holds:
    // the partners' answers, the paper copy's request, the SEVOVV channel, 1C and the appendices' export.
    public static partial class PDRstUtils
    {
        /// <summary>
        /// Rejects the partners' documents, each with its reason (by position; the last one serves the rest): the
        /// answer of rejection (Signed_GotOriginal) through RtfRpl, for documents whose send state is one of the
        /// numbers listed (comma-separated; all when none); each result in the protocol. The text returned counts
        /// what went and names what failed. showProtocol: the protocol is shown too.
        /// </summary>
        public static string SendRejectedWithReason(DocInfoList docInfoList, List<string> reasons, bool showProtocol, bool hideMsgBoxes,
            SendProto proto, string allowedSendStates)
        {
            if (proto == null)
                proto = new SendProto();
            var allowed = new List<int>();
            foreach (string item in (allowedSendStates ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                allowed.Add(int.Parse(item.Trim()));
            int sent = 0, failed = 0;
            var rpl = new RtfRpl(Client.Globals.Ctx);
            for (int i = 0; i < docInfoList.Count; i++)
            {
                DocInfo info = docInfoList[i];
                string reason = reasons == null || reasons.Count == 0 ? string.Empty : reasons[Math.Min(i, reasons.Count - 1)];
                if (allowed.Count > 0 && !allowed.Contains(info.SendStt))
                {
                    proto.Add(new SendMessageProtoItem(info.CardCode) { Failed = true, Message = "Документ у цьому стані не може бути відхилений" });
                    failed++;
                    continue;
                }
                Dictionary<long, Mailer.SendResult> results;
                if (rpl.SendRTFRpl(new List<long> { info.CardCode }, DocSendStt.Signed_GotOriginal, reason, true, proto, out results, hideMsgBoxes))
                    sent++;
                else
                    failed++;
            }
            if (showProtocol)
                BuildAndShowProtocol(proto);
            var sb = new StringBuilder();
            sb.AppendLine(string.Format("Відхилено документів: {0}, з помилкою: {1}", sent, failed));
            foreach (SendMessageProtoItem item in proto)
                if (item.Failed)
                    sb.AppendLine(string.Format("({0}) {1}", item.CardCode, item.Message));
            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// The request of a paper copy of an accepted incoming document (isNakl: a tax invoice): with no request or
        /// a waiting one, the request is made (its state Sent, kept by the server with its time); else the state of
        /// the request made is told to the user.
        /// </summary>
        public static void SendPrintDocQuery(long cardCode, bool isNakl, PrnQryStt status)
        {
            if (status == PrnQryStt.Unknown || status == PrnQryStt.Waiting)
            {
                ObjHelper.GetRTFs.SaveDocPrnStt(cardCode, PrnQryStt.Sent);
                MsgBox.Show(ZvitSharedResource.PQSendQuery + ": " + RTFDocRes.PQSttSent2, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string text;
            switch (status)
            {
                case PrnQryStt.Delivered:
                    text = RTFDocRes.PQSttDelivered2;
                    break;
                case PrnQryStt.InProcess:
                    text = RTFDocRes.PQSttInproc2;
                    break;
                default:
                    text = RTFDocRes.PQSttSent2;
                    break;
            }
            MsgBox.Show(RTFDocRes.PQStatusCapt + " " + text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Sends the signed SEVOVV documents through the electronic interaction's channel (ISevOvv.SendMsg, the
        /// document itself), under the firm's SEVOVV settings as the view's acceptance asks them; what stops it goes
        /// into errors.
        /// </summary>
        public static void SendSevOvv(List<long> cardCodes, out StringBuilder errors)
        {
            errors = new StringBuilder();
            OrgSEVOVVPrm settings = ObjHelper.GetOrg.GetOrgSEVOVVPrm(Client.Globals.CurrentFirm);
            if (settings == null || settings.EnablePrm != 1)
            {
                errors.Append("Для авторизації у системі електронної взаємодії виконайте налаштування розділу \"Параметри системи - Налаштування СЕВ ОВВ\" та повторіть спробу");
                return;
            }
            try
            {
                ObjHelper.SevOvv.SendMsg(cardCodes, SevOvvMsgType.Document, Client.Globals.UserID, Client.Globals.CurrentFirm, settings,
                    Client.Globals.CurrentFirmEDRPOU);
            }
            catch (Exception ex)
            {
                errors.Append(ex.Message);
            }
        }

        /// <summary>
        /// Passes each document to the 1C accounting program the client runs in (the main window's Interop1C); with
        /// no 1C linked the user is told so. True when at least one document went.
        /// </summary>
        public static bool send_to_1C_Execute(DocInfoList docInfoList)
        {
            var interop = Client.Globals.MainWindow.Interop1C;
            if (interop == null || !interop.Available)
            {
                MsgBox.Show(ZvitInterface.Doc.DocEdit.CannotExportDocTo1C, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            var failed = new StringBuilder();
            int sent = 0;
            foreach (DocInfo info in docInfoList)
                if (!interop.ExportDocument(info.CardCode, (SDoc)info.SDocType))
                    failed.AppendLine(string.IsNullOrEmpty(info.DocName) ? info.CardCode.ToString() : info.DocName + " " + info.DocNum);
                else
                    sent++;
            if (failed.Length > 0)
                MsgBox.Show(ZvitInterface.Doc.DocEdit.CannotExportDocTo1C + Environment.NewLine + failed, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return sent > 0;
        }

        /// <summary>The register's refresh of the documents' system fields: nothing, as the newer register's own handler (UCPDRst2).</summary>
        public static void refresh_sysfld_Execute(DocInfoList docInfoList)
        {
        }

        /// <summary>The register's check of the VAT: nothing, as the newer register's own handler (UCPDRst2).</summary>
        public static void check_NDS_Execute(DocInfoList docInfoList)
        {
        }

        /// <summary>
        /// An appendix of the document handed to the user: opened (as PDAppendixHelper opens one), or, with save,
        /// written with its signature beside it into the folder given, else one the user picks; openFolder shows the
        /// folder after, quiet leaves out the message of success.
        /// </summary>
        public static void ExportAppendix(bool isArchivedDoc, RtfAppendixe data, IEnumerable<RtfAppendixe> archivedAppendixes, bool save = false,
            bool openFolder = false, bool quiet = false, string savePath = null)
        {
            if (data == null)
                return;
            if (!save)
            {
                PDAppendixHelper.OpenAppendix(data, isArchivedDoc, archivedAppendixes);
                return;
            }
            if (string.IsNullOrEmpty(savePath))
            {
                using (var dialog = new FolderBrowserDialog())
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                    savePath = dialog.SelectedPath;
                }
            }
            if (!PDAppendixHelper.SaveAppendix(savePath, data))
                return;
            if (!quiet)
                MsgBox.Show("Вкладення збережено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (openFolder && Directory.Exists(savePath))
                System.Diagnostics.Process.Start(savePath);
        }

        /// <summary>
        /// The receipts of the documents written into one RTF file the user names: for each document its number and
        /// date, then each receipt's title and text as the receipts' description gives them (KvtDescriptionBuilder).
        /// </summary>
        public static void exportKVTToRTF(List<ExpDocInfo> docs)
        {
            if (docs == null || docs.Count == 0)
                return;
            string fileName;
            using (var dialog = new SaveFileDialog { Filter = "RTF (*.rtf)|*.rtf", FileName = "Квитанції.rtf" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                fileName = dialog.FileName;
            }
            using (var description = new RichTextBox())
            using (var result = new RichTextBox())
            {
                var builder = new KvtDescriptionBuilder(description);
                foreach (ExpDocInfo doc in docs)
                {
                    AppendRtfText(result, string.Format("Документ № {0} від {1:dd.MM.yyyy}", doc.DocNum, doc.DocDate) + Environment.NewLine);
                    foreach (KeyValuePair<string, string> kvt in builder.GetDescriptions(doc.CardCode))
                    {
                        AppendRtfText(result, kvt.Value + Environment.NewLine);
                        if (kvt.Key != null && kvt.Key.StartsWith(@"{\rtf"))
                        {
                            result.Select(result.TextLength, 0);
                            result.SelectedRtf = kvt.Key;
                        }
                        else
                            AppendRtfText(result, kvt.Key + Environment.NewLine);
                    }
                    AppendRtfText(result, Environment.NewLine);
                }
                result.SaveFile(fileName, RichTextBoxStreamType.RichText);
            }
        }

        private static void AppendRtfText(RichTextBox box, string text)
        {
            box.Select(box.TextLength, 0);
            box.SelectedText = text;
        }

        /// <summary>
        /// The template's metadata, its XML schema (RDTEMPLATE.RTFXSD, or made from the template when it has none),
        /// written as CHARCODE.xsd into the folder given, else one the user picks.
        /// </summary>
        public static void exportMetadata(string charCode, string guid, string folder)
        {
            ZvitData.RTFTmplDS.RDTEMPLATEDataTable templates = ObjHelper.GetRTFs.GetRTFTemplate(charCode, Client.Globals.CurrentFirm, guid);
            if (templates == null || templates.Count == 0)
                return;
            byte[] schema = templates[0].IsRTFXSDNull() ? null : templates[0].RTFXSD;
            if (schema == null || schema.Length == 0)
            {
                ZRTFTemplateImplData template = ObjHelper.GetRTFTmpl.OpenRTFTemplate(charCode, Client.Globals.CurrentFirm, guid, Client.Globals.UserID, null);
                if (template == null)
                    return;
                schema = Encoding.UTF8.GetBytes(new RTFXSDSchemaGenerator(template, null).GenerateSchema());
            }
            if (string.IsNullOrEmpty(folder))
            {
                using (var dialog = new FolderBrowserDialog())
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                    folder = dialog.SelectedPath;
                }
            }
            File.WriteAllBytes(Path.Combine(folder, charCode + ".xsd"), schema);
            MsgBox.Show("Метадані шаблону збережено: " + Path.Combine(folder, charCode + ".xsd"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The documents exported to the accounting program, as the newer register's own ExportERP does it: each by
        /// its type, a document on the tax office's route then given the send state 13 and the exchange state WAIT;
        /// one message at the end (all went, or an error).
        /// </summary>
        public static void exportERP_Execute(DocInfoList docInfoList)
        {
            if (docInfoList == null || docInfoList.Count == 0 || !ExportERP.Available)
                return;
            if (!ERPHelper.CheckISPROAddins())
                return;
            bool result = true;
            object wait = null;
            try
            {
                wait = Client.Globals.MainWindow.ShowWait(NaklResource.ExpWait);
                Application.DoEvents();
                ExportERP.Start();
                foreach (DocInfo info in docInfoList)
                {
                    bool exported = ExportERP.ExportDoc(info.SDocType, info.CardCode) == 0;
                    if (exported && info.Route == (int)RTFDocRoute.DPA)
                    {
                        ObjHelper.GetReps.SaveDocSTT(info.CardCode, 13);
                        ObjHelper.GetReps.SaveExchangeStatus(ExchangeStatus.WAIT, info.CardCode);
                    }
                    result &= exported;
                }
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(wait);
                ExportERP.End();
            }
            MsgBox.Show(result ? NaklResource.ExportOk : NaklResource.ExpErr, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
