/*
 * Publishes signed documents and sends their web links to counterparties through an online
 * document service, and shows or logs the results to the user. Every public entry point first
 * calls LoadPublishInfo, which opens each card, keeps only FormCode 0 documents and builds a
 * PublishDocInfo with partner, file name and route data. The work then goes to a background task
 * (SendSignHrefAsync, PublishDocumentAsync or GetDocUrlAsync) that calls ISpecOp and maps its
 * integer result to a SendMessageProtoItem or a message. Callers wait on that task on the UI
 * thread by polling Wait(100) and calling Application.DoEvents, so forms stay responsive during
 * network calls. On success the tasks also write a card journal operation, and the signed-link
 * path also stores the returned document version.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;
using ZvitShared;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitShared.Resource;
using ZvitShared.Services;

namespace EvreTix.Doc
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>
    /// Static entry points for publishing documents and sending signing links. The class holds no
    /// mutable state; each call opens its own documents and reads services from MELVILIAEnvironment
    /// or ObjHelper.
    /// </summary>
    public static class OnlinePublishManager
    {
        /// <summary>
        /// Result codes returned by ISpecOp.SendUrl and SendWebDoc that need their own handling.
        /// SendSignHrefAsync treats 0, ResDuplicate and the three ErrOnSndData codes as success,
        /// and every other non-zero code as failure.
        /// </summary>
        private const int ErrNoRcv = -2097151999;
        private const int ErrCardOldVersion = -2097151920;
        private const int ErrAccOnTemp = -2097151925;
        private const int ErrChangedDocOnAccepted = -2097151971;
        private const int ResDuplicate = 65;
        private const int ErrOnSndData1 = -2097151922;
        private const int ErrOnSndData2 = -2097151924;
        private const int ErrOnSndData3 = -2097151923;

        /// <summary>
        /// Builds a signed MULTI block for each card and sends its signing link to the given
        /// recipients, one card at a time. The result holds one item per card that loaded, with
        /// AtLeastOneSucc set when any item did not fail. It returns an empty result, without
        /// sending anything, when the mailer has no receiver certificate or when no card yields a
        /// FormCode 0 document.
        /// </summary>
        public static SendProto SendSignHrefDocuments(long userId, long firmCode, string firmEdrpou, string firmDept,
            List<long> cardCodes, List<SpecOpWebDocContact> recipients, DocSendStt setDocSendStt = DocSendStt.SgndForPtn)
        {
            var result = new SendProto();
            var reps = MELVILIAEnvironment.GetObject<IReps>();
            var specOp = MELVILIAEnvironment.GetObject<ISpecOp>();
            var docHref = new DocHref();

            // The mailer's receiver certificate supplies the key material for the signed id and
            // for the MULTI block built later. With no certificate nothing can be signed, so the
            // method returns before loading any documents.
            var mailer = Utils.GetMailer();
            var ci = mailer.GetMailRcvCertInfo(true);
            var certs = new List<byte[]>();
            if (ci == null)
            {
                return result;
            }
            // The certificate list starts with the user's own receiver certificate and is passed
            // to AddBratavexRcvCert with the user id. The same list is later given to
            // MakeMULTIBlock for every card.
            certs.Add(ci.Cert);
            mailer.AddBratavexRcvCert(userId, certs);

            // The signed id is built once and reused for every card sent in this call.
            var signedId = SpecOpLikeHandler.MakeSignedId(firmEdrpou, firmDept, ci.Cert, ci.Sk, ci.Token, ci.Pwd, specOp);

            List<PublishDocInfo> docInfos;
            List<long> ptnCodes;
            Dictionary<string, List<byte[]>> certMap;
            // Only docInfos is used here; the partner codes and certificate map that
            // LoadPublishInfo also returns are ignored.
            LoadPublishInfo(cardCodes, null, out docInfos, out ptnCodes, out certMap);
            if (docInfos.Count == 0)
            {
                return result;
            }

            // Cards are walked in the caller's order, not in docInfos order, so result items
            // follow cardCodes. A card that did not open, failed the FormCode 0 check or has no
            // matching docInfo is skipped and gets no result item.
            foreach (var cardCode in cardCodes)
            {
                PublishDocInfo docInfo = null;
                foreach (var doc in docInfos)
                {
                    if (doc.CardCode == cardCode)
                    {
                        docInfo = doc;
                        break;
                    }
                }
                if (docInfo == null)
                {
                    continue;
                }
                byte[] data = null;
                string docIdAlias = null;
                DocHrefActions actionInfo = null;
                try
                {
                    // PrepareDocToPublish returns the payload, the alias used as the file name and
                    // the href actions to apply after a successful send.
                    data = docHref.PrepareDocToPublish(userId, cardCode, reps.GetDocSendStt(cardCode), firmCode, firmEdrpou, docInfo.PtnEdrpou,
                        docInfo.PtnDept, out docIdAlias, out actionInfo, false);
                }
                catch (DocHrefSignSettingsException)
                {
                    // A DocHrefSignSettingsException means signing settings are incomplete. The
                    // user may open the company parameters on the signing tab and fix them, and
                    // preparation is then retried once. A second failure is swallowed, and so is a
                    // Cancel, which leaves data null.
                    if (MsgBox.Show(ZvitSharedResource.QueryEditSignCmpl, MessageBoxButtons.OKCancel, MessageBoxIcon.Error)
                        == DialogResult.OK)
                    {
                        FormCompanyParams.RunWithSigningTabOpen(Client.Globals.MainWindow);

                        try
                        {
                            data = docHref.PrepareDocToPublish(userId, cardCode, reps.GetDocSendStt(cardCode), firmCode, firmEdrpou, docInfo.PtnEdrpou,
                                docInfo.PtnDept, out docIdAlias, out actionInfo, false);
                        }
                        catch (DocHrefSignSettingsException)
                        {
                        }
                    }
                }
                // The alias is stored before the null check, so a card that failed preparation
                // ends with a null FileName on its docInfo.
                docInfo.FileName = docIdAlias;
                // A null payload covers both a cancelled settings dialog and a failed retry.
                // Either way the card is recorded as failed with a "cancelled by user" message and
                // the loop moves on.
                if (data == null)
                {
                    result.Add(new SendMessageProtoItem(cardCode) { Failed = true, Message = "Скасовано користувачем" });
                    continue;
                }
                
                var cfg = MELVILIAEnvironment.GetObject<IGlobalConfig>();
                // TypeIChange is 2 when the card meets the first-signature condition and 1
                // otherwise. The interop flag passed to MailHeader follows the global config's
                // InteropMode.
                var isFirst = RTFDocMailFilterHelper.IsFirstSignCondition(cardCode);
                var hd = new MailHeader(false, cfg.InteropMode == PrgInteropMode.Interop, 1);
                hd.Add(MailHeader.HeaderKeys.RcvMsgId, docInfo.FileName);
                hd.Add(MailHeader.HeaderKeys.RcvEdrpou, firmEdrpou);
                hd.Add(MailHeader.HeaderKeys.SndEdrpou, firmEdrpou);
                hd.Add(MailHeader.HeaderKeys.SndDept, firmDept);
                hd.Add(MailHeader.HeaderKeys.TypeIChange, isFirst ? 2 : 1);
                // RoutePosition is set only by FillPartnerForMultisidedDocument for multi-sided
                // templates, so single-sided documents carry no Stage header.
                if (docInfo.RoutePosition.HasValue)
                {
                    hd[MailHeader.GetHeaderKeyName(MailHeader.HeaderKeys.Stage)] = docInfo.RoutePosition.Value.ToString();
                }
                // The send-status code header is added only for Accept (102) or Reject (103); any
                // other requested status leaves it out.
                if (setDocSendStt == DocSendStt.Accept || setDocSendStt == DocSendStt.Reject)
                {
                    hd.Add(MailHeader.HeaderKeys.RtfDocSendSttCode, setDocSendStt == DocSendStt.Accept ? 102 : 103);
                }

                // The prepared payload is replaced by a MULTI block built from the header and the
                // certificate list, and signed with the receiver certificate's key.
                data = MailMsgBlock.MakeMULTIBlock(Client.Globals.UserID, hd, data, certs, ci.Cert, ci.Sk, ci.Token, ci.Pwd, true, true);

                var task = SendSignHrefAsync(firmEdrpou, firmDept, userId, docInfo.FileName, docInfo, signedId, data, recipients, setDocSendStt);
                // Polls the task every 100 ms and pumps the message loop between polls, so the UI
                // thread is not frozen while SendUrl runs.
                while (!task.Wait(100))
                {
                    Application.DoEvents();
                }

                // SendSignHrefAsync already stamps docInfo.CardCode, but the result is set again
                // to the requested card code so the item matches the loop variable.
                task.Result.CardCode = cardCode;
                result.Add(task.Result);

                if (!task.Result.Failed)
                {
                    // After a successful send, the first action that allows signing for the next
                    // signer or for a signer is looked up. Only a DocHrefActionSignDrfoMatrix
                    // action updates the next-signer details, with its Drfo and the current time.
                    var action = actionInfo?.Actions?.FirstOrDefault(a =>
                        a.Action == DocHrefActionType.AllowSigningForNextSigner
                        || a.Action == DocHrefActionType.AllowSigningForSigner);
                    if (action is DocHrefActionSignDrfoMatrix drfoAction)
                    {
                        Signer.UpdateNextSignSttDetails(cardCode, firmCode, drfoAction.Drfo, DateTime.Now);
                    }
                }
            }
            // Recomputed from the collected items: true as soon as one item has Failed false,
            // false for an empty result.
            result.AtLeastOneSucc = false;

            foreach (var r in result)
            {
                if (!r.Failed)
                {
                    result.AtLeastOneSucc = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Collects recipient contacts, from a dialog or from defaultAddress when force is set, and
        /// then delegates to SendSignHrefDocuments. It returns null when the user cancels the
        /// dialog, so callers must check for null before reading the result.
        /// </summary>
        public static SendProto SignHrefDocuments(long userId, long firmCode, string firmEdrpou, string firmDept, List<long> cardCodes,
            (string Comment, string Mail, string Phone) defaultAddress = default, bool force = false, ZvitInterface.DocSendStt setDocSendStt = DocSendStt.SgndForPtn)
        {
            List<SpecOpWebDocContact> recipients = new List<SpecOpWebDocContact>();
            if (!force)
            {
                // The first open form with a created handle is used to decide whether the call
                // came from a worker thread.
                Form uiForm = (Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.IsHandleCreated));
                // When called off the UI thread, the dialog and the whole send run inside Invoke
                // on that form's thread, and the marshalled result is returned. If no form with a
                // handle exists, the dialog is shown on the current thread below.
                if (uiForm != null && (uiForm.InvokeRequired))
                {
                    return (SendProto)uiForm.Invoke(new Func<SendProto>(() =>
                    {
                        using (FormSelectSignHrefRecepients frm = new FormSelectSignHrefRecepients(defaultAddress.Comment, defaultAddress.Mail, defaultAddress.Phone))
                        {
                            if (frm.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                            {
                                return null;
                            }
                            // A contact is added only when a mail address or a phone was entered.
                            // Otherwise the recipient list stays empty and the send still
                            // proceeds. Line breaks in the comment become "<p>", so "a\r\nb" is
                            // sent as "a<p>b".
                            if (!string.IsNullOrEmpty(frm.Mail) || !string.IsNullOrEmpty(frm.Phone))
                            {
                                recipients.Add(new SpecOpWebDocContact
                                {
                                    EMail = frm.Mail,
                                    Phone = frm.Phone,
                                    SenderEmail = frm.SenderEmail,
                                    SenderName = frm.SenderName,
                                    SenderPhone = frm.SenderPhone,
                                    SenderRole = frm.SenderRole,
                                    Comment = frm.Comment.Replace("\r\n", "<p>")
                                });
                            }
                        }
                        return SendSignHrefDocuments(userId, firmCode, firmEdrpou, firmDept, cardCodes, recipients, setDocSendStt);
                    }));
                }
                // Same dialog and contact rules as the marshalled branch, run directly on the
                // calling thread.
                using (FormSelectSignHrefRecepients frm = new FormSelectSignHrefRecepients(defaultAddress.Comment, defaultAddress.Mail, defaultAddress.Phone))
                {
                    if (frm.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                    {
                        return null;
                    }
                    if (!string.IsNullOrEmpty(frm.Mail) || !string.IsNullOrEmpty(frm.Phone))
                    {
                        recipients.Add(new SpecOpWebDocContact
                        {
                            EMail = frm.Mail,
                            Phone = frm.Phone,
                            SenderEmail = frm.SenderEmail,
                            SenderName = frm.SenderName,
                            SenderPhone = frm.SenderPhone,
                            SenderRole = frm.SenderRole,
                            Comment = frm.Comment.Replace("\r\n", "<p>")
                        });
                    }
                }
            }
            else if (!string.IsNullOrEmpty(defaultAddress.Mail) || !string.IsNullOrEmpty(defaultAddress.Phone))
            {
                // In forced mode no dialog appears, and only the default mail and phone are
                // passed, without sender details or comment.
                recipients.Add(new SpecOpWebDocContact { EMail = defaultAddress.Mail, Phone = defaultAddress.Phone });
            }

            return SendSignHrefDocuments(userId, firmCode, firmEdrpou, firmDept, cardCodes, recipients, setDocSendStt);
        }

        /// <summary>
        /// Publishes the listed documents to recipients chosen in a dialog, and shows a protocol of
        /// per-document messages and errors. Successful runs are also written to the event log.
        /// </summary>
        public static void PublishDocuments(List<long> cardCodes)
        {
            var alerts = new StringBuilder();
            List<SpecOpWebDocContact> recipients;

            List<PublishDocInfo> docInfos;
            List<long> ptnCodes;
            Dictionary<string, List<byte[]>> certMap;
            LoadPublishInfo(cardCodes, null, out docInfos, out ptnCodes, out certMap);
            if (docInfos.Count == 0)
            {
                return;
            }

            // When LoadPublishInfo resolved no partner code, the partner is read from the first
            // card's RTF document instead. CheckPartnerExist can stop the whole publish, and a
            // code found by EDRPOU and department replaces the empty list.
            if (ptnCodes.Count == 0)
            {
                var docData = ObjHelper.GetReps.OpenDocument(cardCodes[0], true);
                if (docData != null)
                {
                    try
                    {
                        var ptnInfo = new PartnerInfo();
                        ptnInfo.GetInfoFromRTFDoc(docData, null);
                        if (!RTFDocMailFilterHelper.CheckPartnerExist(Client.Globals.Ctx, RTFDocMain.FillDocInfo(docData), 
                            ptnInfo, null, false, null, true))
                        {
                            return;
                        }
                        var ptnCode = ObjHelper.GetPartner.GetPartnerCodeByEDRPOU(ptnInfo.EDRPOU, ptnInfo.Dept, Client.Globals.CurrentFirm);
                        if (ptnCode > 0)
                        {
                            ptnCodes.Clear();
                            ptnCodes.Add(ptnCode);
                        }
                    }
                    finally
                    {
                        // The opened document is disposed in finally, whether the partner check
                        // returns early or the lookup throws.
                        docData.Dispose();
                    }
                }
            }

            // If the partner still could not be found, the list is empty and nothing is published.
            if (ptnCodes.Count == 0)
            {
                return;
            }
            // The recipient dialog is seeded from the first partner code and the first document's
            // name, number and date, even when several documents are published.
            using (FormSelectRefRecepientsNew frm = new FormSelectRefRecepientsNew(ptnCodes[0], docInfos[0].DocName, docInfos[0].DocNum, 
                docInfos[0].DocDate?.ToString("dd.MM.yyyy")))
            {
                if (frm.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                {
                    return;
                }
                recipients = frm.Recipients;
                // A confirmed dialog with no recipients cancels the publish, the same as pressing
                // Cancel.
                if (recipients == null || recipients.Count == 0)
                {
                    return;
                }
            }

            // The progress range is cardCodes.Count, while the loop advances once per loaded
            // document.
            var wait = Client.Globals.MainWindow.ShowProgress("Відбувається передача документів.\nЗачекайте декілька хвилин ...", 
                cardCodes.Count);
            var success = true;
            try
            {
                var curProgress = 1;
                foreach (var docInfo in docInfos)
                {
                    try
                    {
                        // Each document is published with status Published. Failures are gathered
                        // into alerts, so one bad document does not stop the rest.
                        var task = PublishDocumentAsync(docInfo, recipients, DocSendStt.Published);
                        while (!task.Wait(100))
                        {
                            Application.DoEvents();
                        }

                        alerts.AppendLine(task.Result.Message);
                        if (task.Result.Failed)
                        {
                            success = false;
                        }
                    }
                    catch (Exception e)
                    {
                        alerts.AppendLine("Помилка відправки посилання на документ:");
                        alerts.AppendLine("    " + docInfo.DocName);
                        alerts.AppendLine("    " + "№ " + docInfo.DocNum + " від " + (docInfo.DocDate?.ToString("dd.MM.yyyy") ?? "-"));
                        // Task.Wait wraps task errors in an AggregateException, so the whole inner
                        // chain is walked. The deepest WebException and SocketException found are
                        // the ones kept.
                        Exception ex = e;
                        WebException webEx = ex as WebException;
                        SocketException sockEx = ex as SocketException;
                        while (ex.InnerException != null)
                        {
                            ex = ex.InnerException;
                            if (ex is WebException) { webEx = ex as WebException; }
                            if (ex is SocketException) { sockEx = ex as SocketException; }
                        }

                        // A web timeout or unknown error, or either of the two listed socket
                        // codes, is reported as the direct connection to the platform being
                        // unavailable. Any other error shows the outer exception's message.
                        if (
                            (webEx != null && (webEx.Status == WebExceptionStatus.Timeout || webEx.Status == WebExceptionStatus.UnknownError))
                            || (sockEx != null && (sockEx.NativeErrorCode == 10060 || sockEx.NativeErrorCode == 10061)))
                        {
                            alerts.AppendLine("Пряме з’єднання з платформою ПТАХ не доступне. Перевірте налаштування " +
                                "мережі та повторіть відправку посилання на документ");
                        }
                        else
                        {
                            alerts.AppendLine(e.Message);
                        }

                        success = false;
                    }
                    Client.Globals.MainWindow.UpdateProgress(wait, cardCodes.Count, curProgress++);
                }
            }
            finally
            {
                Client.Globals.MainWindow.HideProgress(wait);
            }

            // Only a run with no failures is logged. The entry starts with the first document's
            // date as a title-cased Ukrainian month and year, then its char code, name and
            // number/date.
            if (success)
            {
                var dt = Convert.ToDateTime(docInfos[0].DocDate);
                var tmpstr = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(dt.ToString("MMMM yyyy", new CultureInfo("uk-UA")));
                tmpstr = tmpstr + "  " + docInfos[0].CharCode + "  " + ObjHelper.GetRTFs.GetDocNameOnly(docInfos[0].CardCode) +
                         "  " + ObjHelper.GetRTFs.GetRDCardNumDate(docInfos[0].CardCode);
                Client.Globals.CurrentEvent(LogEnum.PublDocument, tmpstr);
            }

            if (alerts.Length > 0)
            {
                // The protocol is shown only when there is text. Its name uses the current time
                // with a hyphen in "HH-mm".
                FormTextPrm.CallFormTextPrm(DateTime.Now.Year, alerts.ToString(), "Протокол",
                    $"Publish[{DateTime.Now.ToString("dd.MM.yyyy HH-mm")}]");
            }
        }

        /// <summary>
        /// Lists the web link of every card whose send status is Sgnd or PreparedToPublish, and
        /// shows them in a text form. Nothing is shown when no card passes the filter.
        /// </summary>
        public static void ShowPublishInfo(List<long> cardCodes)
        {
            StringBuilder result = new StringBuilder();

            List<PublishDocInfo> docInfos;
            List<long> ptnCodes;
            Dictionary<string, List<byte[]>> certMap;
            LoadPublishInfo(cardCodes,
                dd => dd.FDocSendStt == DocSendStt.Sgnd || dd.FDocSendStt == DocSendStt.PreparedToPublish
                , out docInfos, out ptnCodes, out certMap);
            if (docInfos.Count == 0)
            {
                return;
            }

            foreach (var docInfo in docInfos)
            {
                result.AppendLine("Посилання на документ:");
                result.AppendLine("    " + docInfo.DocName);
                result.AppendLine("    " + "№ " + docInfo.DocNum + " від " + (docInfo.DocDate?.ToString("dd.MM.yyyy") ?? "-"));
                result.Append("    https://test.docportal.example:8080/document/open/");
                // The link suffix is the file name with dots replaced by underscores, e.g.
                // "AB12.XML" becomes "AB12_XML". A null FileName leaves the suffix empty.
                result.AppendLine(docInfo.FileName?.Replace('.', '_'));
                result.AppendLine(string.Empty);
            }

            FormTextPrm.CallFormTextPrm(DateTime.Now.Year, result.ToString(), "Посилання на документи.", $"Publish[{DateTime.Now.ToString("dd.MM.yyyy HH-mm")}]");
        }

        /// <summary>
        /// For a multi-sided template, sets the route position and points the partner fields at the
        /// next side of the route.
        /// </summary>
        private static void FillPartnerForMultisidedDocument(ZvitInterface.ZDocumentImplData docData, PublishDocInfo targetDoc)
        {
            // The template is expected to be a ZRTFTemplateImplData.
            var data = docData.FTmpl as ZRTFTemplateImplData;
            var templ = data.GetRTFTemplate(Client.Globals.UserID);
            if (templ != null && templ.HasMultiSides)
            {
                // The route sides are read from the visual document instance, in route order.
                var doc = DocRouteSide.FormListFromVisualDocument(docData.GetDocumentInstance());
                // The route position getter can throw; in that case position 0 is used.
                try
                {
                    targetDoc.RoutePosition = data.RoutePosition;
                }
                catch
                {
                    targetDoc.RoutePosition = 0;
                }
                // With three sides, position 0 takes side 1 as partner and position 1 takes side
                // 2. At the last position (2) the partner fields keep the values from the
                // constructor.
                if (targetDoc.RoutePosition.Value > -1)
                {
                    if (targetDoc.RoutePosition.Value != doc.Count - 1)
                    {
                        targetDoc.PtnEdrpou = doc[targetDoc.RoutePosition.Value + 1].SideEDRPOU;
                        targetDoc.PtnDept = doc[targetDoc.RoutePosition.Value + 1].SideDept;
                    }
                }
            }
        }

        /// <summary>
        /// Opens each card and keeps documents that pass docFilter (or all, when it is null) and
        /// have FormCode 0, in cardCodes order. ptnCodes ends with at most one code, from the last
        /// document whose partner resolved to a code above zero. certMap maps partner EDRPOU to
        /// certificate bytes, and the first document with a given EDRPOU wins. Every opened
        /// document is disposed on every path, including when building its info throws.
        /// </summary>
        private static void LoadPublishInfo(List<long> cardCodes, Predicate<ZDocumentImplData> docFilter,
            out List<PublishDocInfo> docInfos, out List<long> ptnCodes,
            out Dictionary<string, List<byte[]>> certMap)
        {
            var cObj = MELVILIAEnvironment.GetObject<IReps>();
            var certObj = ObjHelper.GetCert;
            var ptnObj = MELVILIAEnvironment.GetObject<IPartner>();

            ptnCodes = new List<long>(1);
            docInfos = new List<PublishDocInfo>();
            certMap = new Dictionary<string, List<byte[]>>();

            foreach (var code in cardCodes)
            {
                var docData = cObj.OpenDocument(code);
                if (docData != null)
                {
                    if (docFilter == null || docFilter(docData))
                    {
                        // Only FormCode 0 documents are taken; others are skipped and their
                        // data is disposed.
                        if (docData.FormCode == 0)
                        {
                            try
                            {
                                var docInfo = new PublishDocInfo(docData);
                                FillPartnerForMultisidedDocument(docData, docInfo);
                                // Documents without a partner EDRPOU are still added to docInfos,
                                // but they add no partner code and no certificates.
                                if (!string.IsNullOrEmpty(docInfo.PtnEdrpou))
                                {
                                    var ptnCode = ptnObj.GetPartnerCodeByEDRPOU(docInfo.PtnEdrpou, docInfo.PtnDept, Client.Globals.CurrentFirm);
                                    if (ptnCode > 0)
                                    {
                                        ptnCodes.Clear();
                                        ptnCodes.Add(ptnCode);
                                    }
                                    // The certificate registry is queried by partner EDRPOU only;
                                    // department is not part of the lookup.
                                    var t = certObj.GetCertReestr(null, docInfo.PtnEdrpou, null, true);
                                    if (t != null)
                                    {
                                        var certs = new List<byte[]>();
                                        // Each partner's list starts with whatever
                                        // AddBratavexRcvCert adds for the current user, before the
                                        // registry rows are appended.
                                        Utils.GetMailer().AddBratavexRcvCert(Client.Globals.UserID, certs);
                                        foreach (var row in t)
                                        {
                                            // Rows without inline certificate data are fetched by
                                            // their CODE, and a null fetch is skipped.
                                            if (row.IsCERTDATANull())
                                            {
                                                var cd = certObj.GetCertData(row.CODE);
                                                if (cd != null)
                                                {
                                                    certs.Add(cd);
                                                }
                                            }
                                            else
                                            {
                                                certs.Add(row.CERTDATA);
                                            }
                                        }

                                        // An entry is stored only when the list is not empty and
                                        // the EDRPOU is not already in the map, so duplicates keep
                                        // the first list.
                                        if (certs.Count > 0 && !certMap.ContainsKey(docInfo.PtnEdrpou))
                                        {
                                            certMap.Add(docInfo.PtnEdrpou, certs);
                                        }
                                    }
                                }
                                // The info is added inside the try, so a throw while building it
                                // drops the document but still disposes it.
                                docInfos.Add(docInfo);
                            }
                            finally
                            {
                                docData.Dispose();
                            }
                        }
                        else
                        {
                            docData.Dispose();
                        }
                    }
                    else
                    {
                        docData.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the transport block that SendUrl sends for a signing link, and fills the header
        /// from docInfo. As an answer it uses header type 3 and generates a new ANSWERID; otherwise
        /// it uses type 1.
        /// </summary>
        private static byte[] MakeSoSignHrefBlock(string firmEDRPOU, string firmDept, long idUser, string fileName,
            PublishDocInfo docInfo, bool isAnswer, byte[] data)
        {
            // The last stored service version is sent as VER_DATA only when it is positive. A
            // version of 0 or below leaves the header default.
            var docVer = MELVILIAEnvironment.GetObject<IReps>().GetSdoLastVer(docInfo.CardCode);

            var hd = Mailer.GetDefaultTransHd(firmEDRPOU, firmDept, isAnswer ? 3 : 1);
            hd.FILENAME = fileName;
            hd.RCV_EDRPOU = "********";
            hd.CharCode = docInfo?.CharCode;
            hd.GUID = docInfo?.GUID;
            hd.DocName = docInfo?.DocName;
            hd.DocDate = docInfo?.DocDate?.ToString("dd.MM.yyyy");
            hd.DocNum = docInfo?.DocNum ?? string.Empty;

            if (docVer > 0)
            {
                hd.VER_DATA = docVer;
            }
            if (isAnswer)
            {
                // ANSWERID is a new dash-less upper-case GUID plus ".XML", i.e. 32 hex characters
                // then ".XML". It is also written to docInfo.FileName, so the journal entry made
                // after sending refers to the answer file.
                hd.ANSWERID = Guid.NewGuid().ToString("N").ToUpper() + ".XML";
                if (docInfo != null)
                {
                    docInfo.FileName = hd.ANSWERID;
                }
            }

            byte[] res;
            // The header and payload go to MakeBlock with every other optional argument null; the
            // built block comes back through res.
            SpecOpLikeHandler.MakeBlock(idUser, false, false, hd, null, null, null, null, data, null, out res);
            return res;
        }

        /// <summary>
        /// Sends one signing-link block on a worker task and turns the SendUrl result into a
        /// SendMessageProtoItem. Exceptions are caught and returned as a failed item with their
        /// message, so the task does not fault and callers can read Result directly.
        /// </summary>
        private static Task<SendMessageProtoItem> SendSignHrefAsync(string firmEDRPOU, string firmDept, long idUser, string fileName,
            PublishDocInfo docInfo, byte[] signedId, byte[] data, List<SpecOpWebDocContact> recipients, DocSendStt setDocSendStt)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    var specOp = MELVILIAEnvironment.GetObject<ISpecOp>();
                    var gCfg = MELVILIAEnvironment.GetObject<IGlobalConfig>();

                    // A document whose send status equals 14 is sent as an answer from the start.
                    var isAnswer = docInfo.SendStt == 14;
                    var block = MakeSoSignHrefBlock(firmEDRPOU, firmDept, idUser, fileName, docInfo, isAnswer, data);
                    
                    var res = specOp.SendUrl(idUser, gCfg.SDOAddr, signedId, block, recipients, out var signerName,
                        out var docVer, out var url);
                    // When a non-answer send returns ErrChangedDocOnAccepted, the block is rebuilt
                    // as an answer and sent once more. The second result replaces the first, and
                    // no further retry follows.
                    if (!isAnswer && res == ErrChangedDocOnAccepted)
                    {
                        block = MakeSoSignHrefBlock(firmEDRPOU, firmDept, idUser, fileName, docInfo, true, data);
                        res = specOp.SendUrl(idUser, gCfg.SDOAddr, signedId, block, recipients, out signerName,
                            out docVer, out url);
                    }

                    var result = new SendMessageProtoItem(docInfo.CardCode);
                    if (res == ErrNoRcv)
                    {
                        result.Message = "Відправка посилання на документ не можлива. Скопіюйте документ та повторно надішліть контрагенту";
                        result.Failed = true;
                    }
                    else if (res == ErrCardOldVersion)
                    {
                        result.Message = RTFDocRes.RTFRplResErrOldVer;
                        result.Failed = true;
                    }
                    else if (res == ErrAccOnTemp)
                    {
                        // For ErrAccOnTemp the text that SendUrl returned through signerName
                        // becomes the user message.
                        result.Message = signerName;
                        result.Failed = true;
                    }
                    else if (res != 0 && res != ResDuplicate && res != ErrOnSndData1
                        && res != ErrOnSndData2 && res != ErrOnSndData3)
                    {
                        result.Message = "Помилка публікації: " + res.ToString("X8");
                        result.Failed = true;
                    }
                    else
                    {
                        var tmpstr = new StringBuilder();
                        tmpstr.AppendLine("Посилання на документ");
                        tmpstr.AppendLine("    " + docInfo.DocName);
                        tmpstr.AppendLine("    " + "№ " + docInfo.DocNum + " від " + (docInfo.DocDate?.ToString("dd.MM.yyyy") ?? "-"));
                        tmpstr.AppendLine("    " + url);
                        tmpstr.AppendLine("успішно відправлено на наступні адреси:");
                        foreach (var r in recipients)
                        {
                            tmpstr.AppendLine(r.EMail);
                        }
                        result.Message = tmpstr.ToString();
                        
                        result.Failed = false;
                        // Side effects happen only when SendUrl returned a link. The card journal
                        // gets an operation with the requested send status and partner EDRPOU, the
                        // department is added when known, and the returned version becomes the
                        // card's last service version. Without a link the item still reports
                        // success but nothing is recorded.
                        if (!string.IsNullOrEmpty(url))
                        {
                            tmpstr.Clear();
                            tmpstr.AppendLine("Посилання на документ: " + url);
                            tmpstr.AppendLine("Відправлено на наступні контактні адреси контрагента:");
                            foreach (var r in recipients)
                            {
                                tmpstr.AppendLine(r.EMail);
                            }
                            var oper = ObjHelper.GetReps.AddCardJournalOperWithSendStt(docInfo.CardCode, docInfo.FileName,
                                OperFileType.None, setDocSendStt, tmpstr.ToString(), null, null,
                                2, docInfo.PtnEdrpou, null, Client.Globals.UserLogin, ExchangeMsgWay.BratavexSot);
                            if (!string.IsNullOrEmpty(docInfo.PtnDept))
                            {
                                ObjHelper.GetReps.UpdateCardJrnOperPartnerData(oper, docInfo.PtnDept, docInfo.PtnEdrpou);
                            }

                            ObjHelper.GetReps.SetSdoLastVer(docInfo.CardCode, docVer);
                        }
                    }

                    return result;
                }
                catch (Exception e)
                {
                    return new SendMessageProtoItem(docInfo.CardCode) { Message = e.Message, Failed = true };
                }
            });
        }

        /// <summary>
        /// Sends the existing document's link to recipients with SendWebDoc on a worker task. Only
        /// result 0 counts as success, and on success with a link a journal operation with
        /// docSendStt is added. Unlike SendSignHrefAsync it catches nothing, so errors fault the
        /// task and reach the caller's Wait as an AggregateException.
        /// </summary>
        private static Task<SendMessageProtoItem> PublishDocumentAsync(PublishDocInfo docInfo, List<SpecOpWebDocContact> recipients, 
            DocSendStt docSendStt = DocSendStt.SgndForPtn)
        {
            return Task.Factory.StartNew(() =>
            {
                var result = new SendMessageProtoItem(docInfo.CardCode);
                var res = MELVILIAEnvironment.GetObject<ISpecOp>().SendWebDoc(Client.Globals.UserID, docInfo.FileName,
                    recipients, out var url);
                if (res == ErrNoRcv)
                {
                    result.Message = "Відправка посилання на документ не можлива. Скопіюйте документ та повторно надішліть контрагенту";
                    result.Failed = true;
                }
                else if (res != 0)
                {
                    result.Message = "Помилка публікації: " + res.ToString("X8");
                    result.Failed = true;
                }
                else
                {
                    var tmpstr = new StringBuilder();
                    tmpstr.AppendLine("Посилання на документ");
                    tmpstr.AppendLine("    " + docInfo.DocName);
                    tmpstr.AppendLine("    " + "№ " + docInfo.DocNum + " від " + (docInfo.DocDate?.ToString("dd.MM.yyyy") ?? "-"));
                    tmpstr.AppendLine("    " + url);
                    tmpstr.AppendLine("успішно відправлено на наступні адреси:");
                    foreach (var r in recipients)
                    {
                        tmpstr.AppendLine(r.EMail);
                    }
                    result.Message = tmpstr.ToString();
                    result.Failed = false;
                    // The journal is written only when a link came back; the stored service
                    // version is not updated on this path.
                    if (!string.IsNullOrEmpty(url))
                    {
                        tmpstr.Clear();
                        tmpstr.AppendLine("Посилання на документ: " + url);
                        tmpstr.AppendLine("Відправлено на наступні контактні адреси контрагента:");
                        foreach (var r in recipients)
                        {
                            tmpstr.AppendLine(r.EMail);
                        }
                        var oper = ObjHelper.GetReps.AddCardJournalOperWithSendStt(docInfo.CardCode, docInfo.FileName,
                            OperFileType.None, docSendStt, tmpstr.ToString(), null, null,
                            2, docInfo.PtnEdrpou, null, Client.Globals.UserLogin, ExchangeMsgWay.BratavexSot);
                        if (!string.IsNullOrEmpty(docInfo.PtnDept))
                        {
                            ObjHelper.GetReps.UpdateCardJrnOperPartnerData(oper, docInfo.PtnDept, docInfo.PtnEdrpou);
                        }
                    }
                }

                return result;
            });
        }

        /// <summary>
        /// Fetches the web link of one card and shows it in a link form, or shows an error box.
        /// Only the first loaded document is used, and a card that does not load shows nothing.
        /// </summary>
        public static void GetDocUrl(long cardCode)
        {
            List<PublishDocInfo> docInfos;
            List<long> ptnCodes;
            Dictionary<string, List<byte[]>> certMap;
            LoadPublishInfo(new List<long> { cardCode },null, out docInfos, out ptnCodes, out certMap);
            if (docInfos.Count == 0)
            {
                return;
            }

            // The wait indicator from ShowWait is closed in finally through HideProgress.
            var wait = Client.Globals.MainWindow.ShowWait("Зачекайте, будь ласка...");

            var resultUrl = string.Empty;
            try
            {
                var t = GetDocUrlAsync(docInfos[0]);
                while (!t.Wait(100))
                {
                    Application.DoEvents();
                }
                resultUrl = t.Result;
            }
            catch (Exception e)
            {
                // Here only two fixed levels are checked: a WebException directly inside the
                // AggregateException, and a SocketException one level below it. Only a web Timeout
                // counts, not UnknownError.
                var webEx = e.InnerException as WebException;
                var sockEx = e.InnerException?.InnerException as SocketException;
                if ((webEx != null && webEx.Status == WebExceptionStatus.Timeout)
                    || (sockEx != null && (sockEx.NativeErrorCode == 10060 || sockEx.NativeErrorCode == 10061)))
                {
                    resultUrl = "Пряме з’єднання з платформою ПТАХ не доступне. Перевірте налаштування " +
                        "мережі та повторіть відправку посилання на документ";
                }
                else
                {
                    resultUrl = e.Message;
                }
            }
            finally
            {
                Client.Globals.MainWindow.HideProgress(wait);
            }

            var headerMessage = docInfos[0].DocName + " №" + docInfos[0].DocNum + " від " + (docInfos[0].DocDate?.ToString("dd.MM.yyyy") ?? "-");
            // The outcome is told apart by text: a result starting with "https" is treated as a
            // link. Everything else, including a link with another scheme, is shown as an error.
            if (resultUrl.StartsWith("https"))
            {
                FormDocUrl.Show(headerMessage, resultUrl);
                return;
            }
            MsgBox.Show(resultUrl, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Asks SendWebDoc for the link with no recipients and returns either the link or a user
        /// message in its place.
        /// </summary>
        private static Task<string> GetDocUrlAsync(PublishDocInfo docInfo)
        {
            return Task.Factory.StartNew(() =>
            {
                var res = MELVILIAEnvironment.GetObject<ISpecOp>().SendWebDoc(Client.Globals.UserID, docInfo.FileName,
                    null, out var url);
                // An empty link is reported the same way as ErrNoRcv. It is checked before the
                // generic non-zero test, so a failing code with no link never reaches the hex
                // message.
                if (res == ErrNoRcv || string.IsNullOrEmpty(url))
                {
                    return "Відправка посилання на документ не можлива. Скопіюйте документ та повторно надішліть контрагенту";
                }

                if (res != 0)
                {
                    return "Помилка публікації: " + res.ToString("X8");
                }

                return url;
            });
        }

        /// <summary>
        /// Publishes one card to the given recipients with status SgndForPtn, without any UI.
        /// Results are ignored and exceptions are swallowed, so the caller cannot tell whether
        /// anything was sent.
        /// </summary>
        internal static void PublishDocument(long cardCode, List<SpecOpWebDocContact> recipients)
        {
            List<PublishDocInfo> docInfos;
            List<long> ptnCodes;
            Dictionary<string, List<byte[]>> certMap;
            LoadPublishInfo(new List<long> { cardCode }, null, out docInfos, out ptnCodes, out certMap);
            if (docInfos.Count == 0)
            {
                return;
            }

            foreach (var docInfo in docInfos)
            {
                try
                {
                    var task = PublishDocumentAsync(docInfo, recipients, DocSendStt.SgndForPtn);
                    while (!task.Wait(100))
                    {
                        Application.DoEvents();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Flattened view of one document's data used by the publish and signing paths. FileName,
        /// PtnEdrpou, PtnDept and RoutePosition are rewritten after construction by other methods
        /// of this class.
        /// </summary>
        private class PublishDocInfo
        {
            public long FormCode { get; set; }
            public string CharCode { get; set; }
            public string GUID { get; set; }
            public long CardCode { get; set; }
            public string DocId { get; set; }
            public ZvitInterface.SDoc SDocType { get; set; } = SDoc.Indefinite;
            public int SendStt { get; set; }
            public int? SignNum { get; set; }
            public string DocNum { get; set; }
            public DateTime? DocDate { get; set; }
            public string DocName { get; set; }
            public string PtnEdrpou { get; set; }
            public string PtnDept { get; set; }
            public string FileName { get; set; }
            public RTFDocRoute RtfRoute { get; set; }
            /// <summary>
            /// Stays null unless FillPartnerForMultisidedDocument sets it. When set,
            /// SendSignHrefDocuments sends it as the Stage header.
            /// </summary>
            public int? RoutePosition { get; set; }

            public PublishDocInfo()
            {
            }

            /// <summary>
            /// Copies document data from the RTF document info when FormCode is 0, and from
            /// PDRstUtils otherwise. It then resolves FileName.
            /// </summary>
            public PublishDocInfo(ZDocumentImplData docData)
            {
                FormCode = docData.FormCode;
                if (docData.FormCode == 0)
                {
                    var info = RTFDocMain.FillDocInfo(docData);
                    CharCode = info.CharCode;
                    GUID = info.GUID;
                    CardCode = info.Code;
                    DocId = info.DocId;
                    SendStt = (int)info.SendStt;
                    // SignNum comes from the first sign table row, and is null when the table is
                    // missing, empty or that row has no SIGNNUM.
                    SignNum = info.DocSignTable == null || info.DocSignTable.Count == 0 ? null :
                            (info.DocSignTable[0].IsSIGNNUMNull() ? null : (int?)info.DocSignTable[0].SIGNNUM);
                    DocNum = info.DocNum;
                    DocDate = info.DocDate;
                    DocName = info.DocName;
                    PtnEdrpou = info.Edrpou;
                    PtnDept = info.Dept;
                    RtfRoute = info.RtfRoute;
                    SDocType = (SDoc)info.SDoc;
                }
                else
                {
                    var info = PDRstUtils.GetDocInfo(docData);
                    CharCode = info.CharCode;
                    GUID = info.GUID;
                    CardCode = info.CardCode;
                    DocId = docData.FCardData.DOCID;
                    SendStt = info.SendStt;
                    SignNum = info.SignNum;
                    DocNum = info.DocNum;
                    DocDate = info.DocDate;
                    DocName = info.DocName;
                    PtnEdrpou = info.PartnerEDRPOU;
                    PtnDept = info.PartnerDept;
                    RtfRoute = (RTFDocRoute)info.Route;
                    SDocType = (SDoc)info.SDocType;
                }

                // FileName is taken from the first sign row's FILENAME, then from the document's
                // own sign data. Failing both, it is DocId plus ".xml" in upper case, e.g. "ab12"
                // gives "AB12.XML".
                var signFl = ObjHelper.GetReps.GetDocSignRowWithOutData(CardCode);
                if (signFl.Count > 0 && !signFl[0].IsFILENAMENull())
                {
                    FileName = signFl[0].FILENAME;
                }
                else if (docData.FDocSignData != null && !docData.FDocSignData.IsFILENAMENull())
                {
                    FileName = docData.FDocSignData.FILENAME;
                }
                else
                {
                    FileName = (DocId + ".xml").ToUpper();
                }
            }
        }
    }
}
