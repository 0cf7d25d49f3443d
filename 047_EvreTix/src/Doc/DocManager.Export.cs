/*
 * Exports, emails and imports report documents from the client UI by driving the repository,
 * archive, mail and progress services. SendPdfMail renders each card to PDF, adds its appendixes,
 * mails them to one address, and marks and journals each card that was sent.
 * ExportDocumentListFromArchive writes one XML file per selected row from that card's archive
 * database. SaveExportDocument writes prepared export items to disk, packing some with LZMA, and
 * for RNN forms can create and open a follow-up document; NativeExportTh runs an XML export on a
 * worker thread and reports back only through its parameter object. The ImportDocumentList
 * overloads fill in defaults and forward to the full overload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using ICSharpCode.SharpZipLib.Zip;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Archive;
using ZvitInterface.Doc;
using ZvitInterface.ETtn;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;
using ZvitInterface.Utl;
using static EvreTix.RTFDoc.PDRstUtils;
using ZvitShared;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitInterface.Mail;
using ZvitShared.Resource;

namespace EvreTix.Doc
{
    /// <summary>
    /// Класс со статическими методами по работе с документами. 
    /// Дабы не возиться с ними постоянно, сделал статический класс с единой точкой работы.
    /// </summary>
    public static partial class DocManager
    {
        /// <summary>
        /// Logs the same event once per card code in the list; codes of zero or below are skipped,
        /// so placeholder entries produce no log line.
        /// </summary>
        private static void AddLogEvent(LogEnum evenType, List<long> cardCodes, string path)
        {
            foreach (var cardCode in cardCodes)
            {
                if (cardCode > 0)
                    AddLogEvent(evenType, cardCode, path);
            }
        }

        /// <summary>
        /// Looks up the card and, only when a row comes back, logs text made of the period name,
        /// the NAME column, the document number and date string and the path, joined by single
        /// spaces; an unknown card logs nothing.
        /// </summary>
        private static void AddLogEvent(LogEnum evenType, long cardCode, string path)
        {
            DataTable dt = ObjHelper.GetReps.GetCardInfoByCardCode(cardCode);
            if (dt.Rows.Count > 0)
            {
                string evText = PeriodInfo.GetPeriodAnsiName(Convert.ToDateTime(dt.Rows[0]["PERDATE"]), (EPeriodType)(Convert.ToInt32(dt.Rows[0]["PERTYPE"])), 
                    true) + " " + dt.Rows[0]["NAME"] + " " + ObjHelper.GetRTFs.GetRDCardNumDate(cardCode) + " " + path;
                Client.Globals.CurrentEvent(evenType, evText, cardCode);
            }
        }

        /// <summary>
        /// Forwards to ExportDocumentListEx with null for the argument before path and drops the
        /// message it returns, so callers of this overload never see that text.
        /// </summary>
        public static void ExportDocumentList(List<DataRow> export_row_list, SubSystems subSystem, bool checkLicense = true, string path = null)
        {
            string msg;
            ExportDocumentListEx(export_row_list, subSystem, out msg, checkLicense, null, path);
        }

        /// <summary>
        /// Отправка по почте подписанного и НЕподписанного ПДФ
        /// </summary>
        public static void SendPdfMail(DocInfoList docs)
        {
            string recName;
            string decPresent;
            var sAlert = string.Empty;
            object waitForm = null;
            FormSendPdfMailParams f = new FormSendPdfMailParams();
            try
            {
                // Pending UI messages are processed before the wait screen is shown and the
                // parameters dialog opens.
                Application.DoEvents();
                waitForm = Client.Globals.MainWindow.ShowWaitScreen();
                // Cancelling the dialog ends the method before any document is touched; the
                // finally block still hides the wait screen on that path.
                if (f.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK) return;
            }
            finally
            {
                if (waitForm != null)
                    Client.Globals.MainWindow.HideWait(waitForm);
            }

            // This single address is the recipient for every document in the list and also appears
            // in the log and in the final message.
            var mail = f.Email;

            var sb = new StringBuilder();
            // Only the first failure is logged; the flag also picks the final message, while a
            // failed document never stops the loop from handling the rest.
            var have_error = false;

            var docEngine = ObjHelper.GetRTFs;
            var repManager = MELVILIAEnvironment.GetObject<IReps>();
            var mailManager = MELVILIAEnvironment.GetObject<IZMail>();

            Logger.LogInfo("DocManager.Send", "По електронній пошті: " + mail);
            foreach (var doc in docs)
            {
                var cardCode = doc.CardCode;
                // Формируем файл
                IAppendixRD appendixManager = MELVILIAEnvironment.GetObject<IAppendixRD>();
                // GetTempFileName creates an empty file that receives the PDF below; it is deleted
                // on failure or once its bytes are read into the attachment.
                string tmpFile = Path.GetTempFileName();

                try
                {
                    // The document is opened without blocking and disposed right after rendering;
                    // sAlert is overwritten for every document and not read afterwards.
                    using (ZDocumentImplData rd = repManager.OpenDocumentWithoutBlocking(cardCode, false))
                        File.WriteAllBytes(tmpFile, PDFExport.ExportToPdf(Client.Globals.Ctx, rd, null, out sAlert, true));
                }
                catch (Exception e)
                {
                    // A render failure removes the temp file and skips the document, so nothing is
                    // mailed, marked or journalled for it.
                    if (File.Exists(tmpFile))
                    {
                        File.Delete(tmpFile);
                    }
                    if (!have_error)
                    {
                        have_error = true;
                        Logger.LogError("DocManager.Send", e.GetBaseException().Message);
                    }
                    continue;
                }

                docEngine.GetShortPartnerInfo(cardCode, out recName, out decPresent);
                const string partnerAbbrColumnName = "NAME_SHORT";
                // The partner abbreviation may take 25 minus the 10 characters of "NAME_SHORT",
                // i.e. 15 characters; a 20-character name keeps only its first 15.
                int preferrablePartnerAbbrLength = 25 - partnerAbbrColumnName.Length;
                string truncatedAbbr = recName.Length > preferrablePartnerAbbrLength ? recName.Substring(0, preferrablePartnerAbbrLength) : recName;
                string date = Convert.ToDateTime(doc.DocDate).ToString("dd.MM.yyyy");
                // The time is the current time of day, not the document's; hh in a TimeSpan format
                // is the hours component, so 14:05 stays "14:05".
                string time = DateTime.Now.TimeOfDay.ToString(@"hh\:mm");
                string docNumber = doc.DocNum;
                int numberTruncatedLength = 5;
                // The document number keeps at most 5 characters: "123456789" becomes "12345",
                // while "42" stays as is.
                string truncatedNumber = docNumber.Length > numberTruncatedLength ? docNumber.Substring(0, numberTruncatedLength) : docNumber;
                // The result reads like "NAME_SHORT Acme NUMBER 12345 DATE dd.MM.yyyy TIME 14:05"
                // and serves both as the PDF file name and as the mail subject.
                var name = partnerAbbrColumnName + " " + truncatedAbbr + " " + "NUMBER " + truncatedNumber + " DATE " + date + " TIME " + time;
                // The pattern matches backslash, slash, colon, asterisk, question mark, double
                // quote, angle brackets, pipe and dot; removing them turns "14:05" into "1405" and
                // the dotted date into eight digits.
                string regexVersion = @"[\\\/:\*\?""<>\|.]";
                name = Regex.Replace(name, regexVersion, "");
                // Прикладываю приложения
                IEnumerable<RtfAppendixe> appendixes = appendixManager.GetAppendixesForDoc(cardCode);

                List<ZMailAttachFile> attach = new List<ZMailAttachFile>();
                // The main PDF is always the first attachment, named with the cleaned-up name plus
                // ".pdf".
                attach.Add(new ZMailAttachFile(name + ".pdf", File.ReadAllBytes(tmpFile)));
                if (File.Exists(tmpFile))
                {
                    File.Delete(tmpFile);
                }

                // For these multi-document char codes with at least one appendix, the single PDF
                // is discarded and the list built by ExportWithAppendixesToPDF is sent instead;
                // other codes keep the PDF and add raw appendixes.
                if (appendixes.Count() > 0 && ( doc.CharCode == "MULTIDOC" || doc.CharCode == "NDT_MLT1" || doc.CharCode == "NP_CRM2" || doc.CharCode == "WinCoC" || doc.CharCode == "2SIDEDOC"))  // для мультидокументов отдавать PDF приложение
                {
                    attach.Clear();
                    Dictionary<string, string> AttachParams = new Dictionary<string, string>();
                    using (ZDocumentImplData rd = repManager.OpenDocumentWithoutBlocking(cardCode, false))
                    {
                        List<PDFExport.TransferPDFFile> ctPDFs = PDFExport.ExportWithAppendixesToPDF(
                            cardCode, 
                            Client.Globals.Ctx.FirmCode, 
                            false, 
                            false, 
                            Client.Globals.Ctx.FillSignerInfo, 
                            rd, 
                            Client.Globals.Ctx, 
                            AttachParams
                        );
                        if (ctPDFs != null && ctPDFs.Any())
                        {
                            foreach (var app in ctPDFs)
                            {
                                // Names containing Cyrillic letters are replaced by "attachment_",
                                // the import date of the appendix with the same name, the date,
                                // the time and the original extension; when no appendix has that
                                // name the import-date part is empty.
                                if (Regex.Match(app.FileName, "[А-Яа-яЁё]").Success)
                                {
                                    string fileExtension = Path.GetExtension(app.FileName);
                                    var appExtract = appendixes.Where(x => x.FileName == app.FileName).FirstOrDefault();
                                    var appDateString = appExtract?.ImpDate.ToString();
                                    app.FileName = "attachment_" + appDateString + " " + date + " " + time + fileExtension;
                                }
                                attach.Add(new ZMailAttachFile(app.FileName, app.Data));
                            }
                        }
                    }
                }
                else
                {
                    // Here PDF appendixes are skipped and the rest are attached with their own
                    // data, using the same Cyrillic renaming rule, which also changes FileName on
                    // the appendix object itself.
                    if (appendixes != null && appendixes.Any())
                    {
                        foreach (var app in appendixes)
                        {
                            if (app.IsPDF)
                                continue;
                            if (Regex.Match(app.FileName, "[А-Яа-яЁё]").Success)
                            {
                                string fileExtension = Path.GetExtension(app.FileName);
                                app.FileName = "attachment_" + app.ImpDate.ToString() + " " + date + " " + time + fileExtension;
                            }
                            attach.Add(new ZMailAttachFile(app.FileName, app.Data));
                        }
                    }
                }


                try
                {
                    // The mail has no body text and sends its files through AttachFiles, with
                    // Attachments left null; the subject is the cleaned-up name.
                    mailManager.SendEmail(new EmailSendOptions
                    {
                        IdOrg = Client.Globals.CurrentFirm,
                        Recipient = mail,
                        Subject = name,
                        Text = null,
                        IsHtml = false,
                        Attachments = null,
                        AttachFiles = attach,
                        UserId = Client.Globals.UserID
                    });
                    // File names are collected for the success message only after the send call
                    // returned without an exception.
                    foreach (var item in attach)
                    {
                        sb.AppendLine(item.FileName);
                        sb.Append("\r\n");
                    }

                }
                catch (Exception e)
                {
                    // A send failure is logged once with the localized mail-error text, and the
                    // card's PDF status and journal are left untouched.
                    if (!have_error)
                    {
                        have_error = true;
                        Logger.LogError("DocManager.Send", string.Format(MailResource.ErrSendMail, e.GetBaseException().Message));
                    }

                    continue;
                }

                // Only after a successful send is the card marked as sent by e-mail and a journal
                // operation recorded with the name, address, user login and e-mail route.
                repManager.SetPdfExpStt(cardCode, Convert.ToInt64(PdfSendStt.SSToEmail));
                repManager.AddCardJournalOper(cardCode, name, OperFileType.OFTPdf,
                    DocSendStt.DSS_SendedByMail, null, null, null, (int)UploadType.SD, null, mail,
                    Client.Globals.UserLogin, ExchangeMsgWay.WayEMail);
            }
            // If any document failed, only the error message is shown, so the list of documents
            // that were sent is not displayed even when some succeeded.
            if (have_error)
            {
                MsgBox.Show("Під час відправки на електронну пошту " + mail + " виникла помилка.\r\n" +
                    " Перевірте правильність введених даних в Параметри системи\\Електронна пошта", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MsgBox.Show("Успішно відправлено на електронну пошту " + mail + " документи: \r\n" + sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        public static void ExportDocumentListFromArchive(List<DataRow> export_row_list, string expPath = null)
        {
            if (export_row_list.Count == 0)
                return;
            FormExportParams formParams = null;
            // Without a given path the user picks the folder; cancelling ends the method before
            // any row is processed.
            if (string.IsNullOrEmpty(expPath))
            {
                formParams = FormExportParams.CreateExportArchiveForm();
                if (formParams.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK) return;
                expPath = formParams.Dir;
                formParams.Dispose();
                formParams = null;
            }
            var exportInformation = new StringBuilder();
            var exportErrors = new StringBuilder();
            bool isArchivePath;

            foreach (DataRow row in export_row_list)
            {
                long cardcode = Convert.ToInt64(row["CODE"]);
                string docID = MELVILIAEnvironment.GetObject<IRDHistory>().GetDOCIDFromCode(cardcode);
                // Example: firm code "12345678" and document ID "ABC" give "12345678_ABC.XML".
                string fileName = Client.Globals.CurrentFirmEDRPOU + "_" + docID + ".XML";
                string path = Path.Combine(Path.GetFullPath(expPath), fileName);
                // When the file exists and the user answers No, that row is skipped without adding
                // an error entry.
                if (File.Exists(path) && MsgBox.Show(DocEdit.ReplaceFile.Replace("{0}", fileName), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    continue;
                IArchive archive = MELVILIAEnvironment.GetObject<IArchive>();
                string pathConn = archive.GetPathforDoc(cardcode, out isArchivePath);
                // A card whose path is not an archive path, or whose path is empty, adds an error
                // line and is skipped.
                if (!isArchivePath || string.IsNullOrEmpty(pathConn))
                {
                    exportErrors.AppendLine($"Не знайдено архівну базу {pathConn}");
                    continue;
                }
                // The connection path is set on the archive object before ExportDocument, so the
                // export reads from the database found for this card.
                archive.pathConn = pathConn;
                ExportUtils.ExportXml(archive.ExportDocument(docID), expPath, fileName);
                exportInformation.AppendLine(Path.Combine(Path.GetFullPath(expPath), fileName));
            }
            // Nothing is shown when every row was skipped by the user; otherwise saved paths come
            // first and errors after them.
            if (exportInformation.Length > 0 || exportErrors.Length > 0)
            {
                if (exportInformation.Length > 0)
                    exportInformation.Insert(0, DocEdit.SaveExpFilesMess + "\r\n");
                if (exportErrors.Length > 0)
                {
                    exportInformation.AppendLine("При збереженні файлів виникли наступні помилки:");
                    exportInformation.Append(exportErrors);
                }
                // A single selected row gets a plain message box; several rows get a protocol
                // window whose title carries the current date and time.
                if (export_row_list.Count == 1)
                {
                    MsgBox.Show(exportInformation.ToString(), Client.Globals.PrgName);
                    return;
                }
                FormTextPrm.CallFormTextPrm(DateTime.Now.Year, exportInformation.ToString(), ZvitInterface.Doc.DocEdit.IBANProtocolHeader, ZvitInterface.Doc.DocEdit.ExportProtocol + $"[{DateTime.Now.ToString("dd.MM.yyyy HH-mm")}]");
            }
        }
        
        /// <summary>
        /// Worker-thread entry point taking a NativeExportParams object; results and any exception
        /// go into that object instead of being thrown, so the caller must check exc after the
        /// thread ends.
        /// </summary>
        private static void NativeExportTh(object p)
        {
            NativeExportParams par = p as NativeExportParams;
            bool isOffline = false;
            try
            {
                // The export result item and the list of failed cards are written straight into
                // fields of the shared parameter object.
                RepManagerObject.ExportListToXmlV3WithClassif(par.CardCodes, par.WithKvt, out par.ExpItem, out par.FailedCards, isOffline);
            }
            catch (Exception ex)
            {
                // On failure the exception is kept for the caller and no packing or copying is
                // done.
                par.exc = ex;
                return;
            }

            // This branch copies the server-side temporary stream into a local temp file so the
            // client continues with that file.
            if (isOffline)
            {
                if (par.ExpItem != null && par.ExpItem.ServerStream != null)
                {
                    IProgress progress = MELVILIAEnvironment.GetObject<IProgress>();
                    /// Этот временный поток нужно именно сохранить в файл, после того, как сделана выгрузка,
                    /// затем продолжить работу уже с ним в клиенте.
                    string path = Path.GetTempFileName(); // создаёт файл, Combine лишний

                    bool zipped = false;
                    using (var fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
                    {
                        // Inside InZvit the raw bytes are copied; otherwise the stream is packed
                        // into the file by PackXmlStream.
                        if (Client.Globals.InZvit) // для загрузчика отчетности пока по другому
                        {
                            byte[] resultBuffer = progress.ReadTempFileStream(par.ExpItem.ServerStream.StreamID);
                            fileStream.Write(resultBuffer, 0, resultBuffer.Length);
                        }
                        else
                        {
                            zipped = ZipPacker.PackXmlStream(par.ExpItem.ServerStream.StreamID, fileStream);
                        }
                        fileStream.Flush();
                    }
                    // The server stream is deleted only after the local file has been flushed and
                    // closed.
                    progress.DeleteTempFile(par.ExpItem.ServerStream.StreamID); // удаляет поток на сервере, уже когда всё сохранено.

                    par.ExpItem.ServerStream.ClientFullFileName = path;
                    // The local file name replaces the stream, and an empty StreamID marks that no
                    // server stream is left.
                    par.ExpItem.ServerStream.StreamID = Guid.Empty;
                }
            } 
            else // for online
            {
                // The card code comes from the export item, falling back to the first requested
                // card when it is zero; it is used to find the form code and char code.
                long cardCode = par.ExpItem.CardCode;
                if (cardCode == 0)
                {
                    if (par.CardCodes.Count > 0)
                        cardCode = par.CardCodes[0];
                }
                long frmCode = ObjHelper.GetReps.GetFormCodeByCardCode(cardCode);
                string charCode = string.Empty;
                // charCode stays empty when the form has no CHARCODE value.
                object[] frmFlds = ObjHelper.GetReps.GetFormFieldsByCardCode(cardCode, "CHARCODE");
                if (frmFlds != null && frmFlds.Length > 0)
                    charCode = frmFlds[0].ToString();

                // Packing is skipped inside InZvit and for the two firm codes listed.
                if (!(Client.Globals.InZvit) && Client.Globals.CurrentFirmEDRPOU != "00032129" && Client.Globals.CurrentFirmEDRPOU != "19963112") // В загрузчике отчетности и для ГУ ДПС не упаковывать хведы ОП
                {
                    // The body is packed either for a kind other than FullReplace that is not an
                    // ownership query answer, or for FullReplace when the form part is not the
                    // head, it is not an ownership answer, the char code is none of the three DPI
                    // codes and the XML part is not the body.
                    if (((par.ExpItem.ExportKind != ZDocExportKind.FullReplace) && (!NaklFunction.isAnswerGovQry(GovQryType.gqtOwnership, null, charCode)))
                        || (par.ExpItem.ExportKind == ZDocExportKind.FullReplace && (ObjHelper.GetReps.GetFormPart(frmCode) != (int)ZFormPart.fpHead) && (!NaklFunction.isAnswerGovQry(GovQryType.gqtOwnership, null, charCode))
                        && ((charCode != "DPI20101") && (charCode != "DPI20201")
                        && (charCode != "DPI20301")) && par.ExpItem.xmlPart != ZFormPart.fpBody))

                        if (par.ExpItem != null && par.ExpItem.FileBody != null && !Client.Globals.InZvit) // для загрузчика отчетности не пакую, шифрую
                        {
                            byte[] packedBody;
                            // The body is replaced by its LZMA-packed bytes; a null FileBody is
                            // left as it is.
                            ZipPacker.PackXmlLZMA(par.ExpItem.FileBody, out packedBody);
                            par.ExpItem.FileBody = packedBody;
                        }
                }
            }
        }
        
        /// <summary>
        /// Requires at least one item, because the first item's name sets the PCK and PFZ rules.
        /// Returns false when the user declines a replacement, a delete or write fails, or RNN info
        /// is missing, and true otherwise.
        /// </summary>
        public static bool SaveExportDocument(string expPath, List<ZDocExpItem> exp_items, string charcode, long cardcode, 
            DateTime perDate, int perType, SubSystems subSystem, bool CreateP04YrlForRNN = true)
        {
            Stream fs = null;
            // The PCK check looks at the first item only but applies to every item in the list.
            bool has_pck_export = exp_items[0].FileName.ToUpper().Contains("PCK");
            // For contribution forms with a .PFZ name longer than 40 characters, the character at
            // index 38 becomes '0', and an upper-case ".PFZ" is lowered.
            if (exp_items[0].FileName.ToUpper().Contains(".PFZ") && ContibutionFunc.IsContributionForm(charcode))
            {
                // CJ-193545 Для страхового збору (files .pfz) превратить конечные последовательности «А.pfz» в «А0.pfz»
                StringBuilder sb = new StringBuilder(exp_items[0].FileName);
                if (sb.Length > 40)
                    sb[38] = '0';
                sb.Replace(".PFZ", ".pfz");
                exp_items[0].FileName = sb.ToString();
            }
            // Length and hash are reset for every item, so after the loop they hold the last
            // item's values, which feed the P04 document.
            int file_length = 0;
            string file_hash = string.Empty;
            string fileName = string.Empty;
            IProgress progress = MELVILIAEnvironment.GetObject<IProgress>();
            try
            {
                foreach (ZDocExpItem item in exp_items) // при выгрузке пакета сдач, это пакет 1238 и 1162. Нужно разделить. CJ-71529
                {
                    fileName = Path.Combine(Path.GetFullPath(expPath), item.FileName);
                    file_length = 0;
                    file_hash = string.Empty;
                    // Declining a replacement aborts the whole save with false; files for earlier
                    // items stay on disk.
                    if (File.Exists(fileName))
                    {
                        if (MsgBox.Show(DocEdit.ReplaceFile.Replace("{0}", Path.GetFileName(fileName)),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        else
                        {
                            try
                            {
                                File.Delete(fileName);
                            }
                            catch (Exception e)
                            {
                                MsgBox.Show(DocEdit.SaveFileErrorMsg.Replace("{0}", Path.GetFileName(fileName)).Replace("{1}", e.Message),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                    // The file was deleted above if it existed, so OpenOrCreate starts from an
                    // empty file.
                    fs = File.Open(fileName, FileMode.OpenOrCreate);
                    if (fs != null)
                    {
                        byte[] fileBuffer = item.FileBody;
                        long frmcode = ObjHelper.GetReps.GetFormCodeByCHARCODE(charcode);
                        long frmcode_doc = ObjHelper.GetReps.GetFormCodeByCardCode(item.CardCode);
                        string grp_code = ObjHelper.GetReps.GetGrpCodeByFormCode(frmcode_doc);
                        bool isStreamExport = false;
                        // The form part comes from the char code's form, while grp_code comes from
                        // the form of the item's own card.
                        ZFormPart part = (ZFormPart)ObjHelper.GetReps.GetFormPart(frmcode);
                        // В загрузчике отчетности хвед торговел пакуется
                        // Согласно CJ-26014 не отправлять документы с реквизитом «Инфо-декларация» = «Да» в стандарт «ЗАПИТ НА ОТРИМАННЯ»
                        // для ПДФ пока отправляем их в этот регламент
                        if (!Client.Globals.InZvit && Client.Globals.CurrentFirmEDRPOU != "00032129" && Client.Globals.CurrentFirmEDRPOU != "19963112" && 
                            ((item.ExportKind != ZDocExportKind.FullReplace) && (!NaklFunction.isAnswerGovQry(GovQryType.gqtOwnership, null, charcode))) 
                            || (item.ExportKind == ZDocExportKind.FullReplace && (part != ZFormPart.fpHead) && (part != ZFormPart.fpResult) && (part != ZFormPart.fpIdenticator) 
                                && (!NaklFunction.isAnswerGovQry(GovQryType.gqtOwnership, null, charcode)) 
                                && ((charcode != "DPI20101") && (charcode != "DPI20201")
                                    && (charcode != "DPI20301")) && item.xmlPart != ZFormPart.fpBody && (part != ZFormPart.fpPDFPart) && (part != ZFormPart.fpPDFAttach) && (!CertReqFunction.IsCertExtensionReqForm(charcode))
                                && !ETtnForm.IsETtn(charcode) && !grp_code.Contains("S30003")))
                        {
                            // не пакуем при сохранении в клиенте, так как при заполнении тоже пакуется
                            if (fileBuffer != null)
                            {
                                // The packed bytes go into the local buffer only; item.FileBody
                                // stays unpacked, so the PCK branch below still writes the
                                // original body.
                                ZipPacker.PackXmlLZMA(item.FileBody, out fileBuffer);
                            }
                            else if (item.ServerStream != null && item.ServerStream.StreamID != System.Guid.Empty) // подпись клиентским алгоритмом
                            {
                                // The server stream is packed straight into the file, its session
                                // is closed and the file closed, and isStreamExport makes the
                                // later write and close steps skip this item.
                                ZipPacker.PackXmlStream(item.ServerStream.StreamID, fs);
                                ObjHelper.GetReps.CloseServerStream(item.ServerStream); // закрывать сессию
                                item.ServerStream = null;
                                fs.Flush();
                                fs.Close();
                                isStreamExport = true;
                            }
                            else
                            {
                                // An item with neither a body nor a server stream is an error; the
                                // catch below shows it and the method returns false.
                                throw new Exception("Wrong implementation behavior");
                            }
                        }

                        if (has_pck_export)
                        {
                            // PCK exports always write the item's own body, never the packed
                            // buffer.
                            fs.Write(item.FileBody, 0, item.FileBody.Length);
                            if (ZTemplateImplData.IsRNNForm(charcode))
                            {
                                // для печатн. формы РНН нужны данные о ZIP архиве
                                file_length = item.FileBody.Length;
                                // For RNN forms the length and MD5 of the bytes just written are
                                // kept for the P04 document.
                                file_hash = getMd5Hash(item.FileBody);
                            }
                        }
                        else if (item.FileBody != null)
                        {
                            fs.Write(fileBuffer, 0, fileBuffer.Length);
                            if (ZTemplateImplData.IsRNNForm(charcode))
                            {
                                // для печатн. формы РНН нужны данные о ZIP архиве
                                file_length = fileBuffer.Length;
                                file_hash = getMd5Hash(fileBuffer);
                            }
                        }
                        else if (!isStreamExport)
                        {
                            try
                            {
                                // With no body, the whole server stream is read into memory and
                                // written; the finally closes the stream session even when reading
                                // fails.
                                byte[] resultBuffer = progress.ReadTempFileStream(item.ServerStream.StreamID);
                                fs.Write(resultBuffer, 0, resultBuffer.Length);
                            }
                            finally
                            {
                                ObjHelper.GetReps.CloseServerStream(item.ServerStream); // закрывать сессию
                                item.ServerStream = null;
                            }
                        }
                        if (!isStreamExport)
                        {
                            fs.Flush();
                            fs.Close();
                        }
                    }
                }
            }
            catch (System.UnauthorizedAccessException)
            {
                // The access-denied message names the full path of the file being written.
                MsgBox.Show(DocEdit.SaveFileErrorMsg.Replace("{0}", fileName).Replace("{1}", GalsaRix.FileAccessDenied),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception e)
            {
                MsgBox.Show(DocEdit.SaveFileErrorMsg.Replace("{0}", fileName).Replace("{1}", e.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on every exit, including the early false returns, closing the current file
                // and any server stream still held by an item.
                if (fs != null)
                    fs.Close();
                foreach (ZDocExpItem item in exp_items)
                    if (item.ServerStream != null)
                    {
                        ObjHelper.GetReps.CloseServerStream(item.ServerStream);
                    }
            }

            /// печатаем РНН на справку, для погашения 
            /// Было 6243,
            /// в 2013 году создавали такую на 9130 версию
            /// CreateDocVersion делать нельзя (CJ-69943 учитываем)
            if (CreateP04YrlForRNN && ZTemplateImplData.IsRNNForm(charcode))
            {
                #region "P04 тоже нужно сгенерировать" 1/2
                try
                {
                    // The P04 step runs only for RNN forms when CreateP04YrlForRNN is set; missing
                    // RNN info returns false even though the files are already saved.
                    DataTable dt = ObjHelper.GetNakl.GetRnnYrlInfo(cardcode);
                    if (dt.Rows.Count == 0)
                        return false;
                    DocCrtParam crtParam = new DocCrtParam();
                    // Form 9130 is used when perDate is on or after NaklFunction.Date01032013,
                    // otherwise 6243.
                    crtParam.FormCode = (decimal)((perDate >= NaklFunction.Date01032013) ? 9130 : 6243);
                    crtParam.PerDate = perDate;
                    crtParam.PerType = (EPeriodType)perType;
                    crtParam.IDOrg = Client.Globals.CurrentFirm;
                    crtParam.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                    crtParam.Flags = 1;
                    crtParam.CrtUserId = Client.Globals.UserID;

                    long newCardCode = RepManagerObject.CreateDocument(crtParam);

                    ZDocumentImplData rd = RepManagerObject.OpenDocument(newCardCode, false);

                    VisualDocument doc = rd.GetDocumentInstance();
                    // The fields combine RNN info columns with export data: N2 is the first item's
                    // file name, while N6 and N7 are the length and hash kept from the last item
                    // written.
                    doc.SetValue("N1", dt.Rows[0]["NUMDOC"]);
                    doc.SetValue("N2", exp_items[0].FileName);
                    doc.SetValue("N6", file_length);
                    doc.SetValue("N7", file_hash);
                    doc.SetValue("N8", dt.Rows[0]["TAB1CNT"]);
                    doc.SetValue("N10", dt.Rows[0]["A1_6"]);
                    doc.SetValue("N11", dt.Rows[0]["A1_7"]);
                    doc.SetValue("N12", dt.Rows[0]["A1_8"]);
                    doc.SetValue("N13", dt.Rows[0]["A1_9"]);
                    doc.SetValue("N14", dt.Rows[0]["A1_10"]);
                    doc.SetValue("N15", dt.Rows[0]["A1_11"]);
                    doc.SetValue("N16", dt.Rows[0]["A1_12"]);
                    doc.SetValue("N17", dt.Rows[0]["A1_13"]);
                    doc.SetValue("N18", dt.Rows[0]["A1_14"]);
                    doc.SetValue("N19", dt.Rows[0]["TAB2CNT"]);
                    doc.SetValue("N20", dt.Rows[0]["A2_6"]);
                    doc.SetValue("N21", dt.Rows[0]["A2_7"]);
                    doc.SetValue("N22", dt.Rows[0]["A2_8"]);
                    doc.SetValue("N23", dt.Rows[0]["A2_9"]);
                    doc.SetValue("N24", dt.Rows[0]["A2_10"]);
                    doc.SetValue("N25", dt.Rows[0]["A2_11"]);
                    // N26 is filled only for the form chosen for the later period.
                    if (perDate >= NaklFunction.Date01032013)
                        doc.SetValue("N26", dt.Rows[0]["A2_13"]);

                    // The new document is marked verified before saving, then opened in the viewer
                    // with stan flags disabled.
                    rd.FStatus = DocStatus.DS_Verified;

                    rd.SaveDocument(RepManagerObject);
                    DocEditParams docEditPrm = new DocEditParams();
                    docEditPrm.EnableStanFlags = false;
                    DocManager.OpenDocView(rd, docEditPrm, subSystem, false, null, true);
                    dt.Dispose();
                    dt = null;
                }
                catch (Exception ) { }
                #endregion
            }
            return true;
        }

        /// <summary>
        /// Turns the hash into lowercase hex, two digits per byte, so byte 0x0A becomes "0a".
        /// </summary>
        private static string getMd5Hash(byte[] input)
        {
            // Use input string to calculate MD5 hash
            byte[] hashBytes = ZvitMD5.ComputeHash(input);

            // Convert the byte array to hexadecimal string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hashBytes.Length; i++)
            {
                sb.Append(hashBytes[i].ToString("x2"));
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// Every ImportDocumentList overload fills in defaults and ends in the seven-argument
        /// overload. The defaults are a blocked-RNN check on, fakeRNN off, the Default move type,
        /// no callback, notreal false and no progress parameters.
        /// </summary>
        public static void ImportDocumentList(ImportKind kind)
        {
            ImportDocumentList(kind, DocMoveType.Default);
        }

        public static void ImportDocumentList(ImportKind kind, OnImportSuccessCallback successCallback)
        {
            ImportDocumentList(true, false, kind, DocMoveType.Default, successCallback);
        }

        public static void ImportDocumentList(ImportKind kind, DocMoveType moveType)
        {
            ImportDocumentList(true, false, kind, moveType, null);
        }

        /// <summary>
        /// Same as the next overload with no progress parameters.
        /// </summary>
        public static void ImportDocumentList(ImportKind kind, DocMoveType moveType, bool notreal)
        {
            ImportDocumentList(kind, moveType, notreal, null);
        }
        public static void ImportDocumentList(ImportKind kind, DocMoveType moveType, bool notreal, ProgressParamClient progressParam)
        {
            ImportDocumentList(true, false, kind, moveType, null, notreal, progressParam);
        }

        public static void ImportDocumentList(bool checkForBlockedRnn, bool fakeRNN, ImportKind kind)
        {
            ImportDocumentList(checkForBlockedRnn, fakeRNN, kind, DocMoveType.Default, null);
        }
        public static void ImportDocumentList(bool checkForBlockedRnn, bool fakeRNN, ImportKind kind, DocMoveType moveType, OnImportSuccessCallback successCallback)
        {
            ImportDocumentList(checkForBlockedRnn, fakeRNN, kind, moveType, successCallback, false, null);
        }
    }
}
