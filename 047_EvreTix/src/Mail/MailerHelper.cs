/*
 * Helpers for the mail workflow: opening the company parameters dialog and exporting documents to
 * PDF, either as the scheduled batch or one document after mail-filter processing. Each export
 * path asks the reps service whether automatic export is enabled for the export part and whether
 * exported files can be saved. Depending on the answers it exports, only flags the card as
 * NotExported, or shows a busy message. ExportDocToPdf also decides from the received header and
 * send status whether a document qualifies and which export part applies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using EvreTix.Doc;

using Firm = ZvitData.RepDS;
using Rep = ZvitData.RepDS;
using ZvitData;
using System.Data;
using ZvitInterface;
using ZvitShared.Helpers;
using ZvitShared;
using ZvitShared.Mechanics;

namespace EvreTix.Mail
{
    /// <summary>
    /// Базовый класс для организации работы системы
    /// </summary>
    public class MailerHelper
    {
        #region Константы

        private const string SET_EDRPOU = "EDRPOU";
        private const string SET_DEPT = "DEPT";
        private const string SET_LASTMAILRCVDATE = "LASTRCVDATE";

        #endregion Константы

        #region Методы

        /// <summary>
        /// Opens the company parameters form modally on the main window.
        /// </summary>
        public void ShowFirmParams()
        {
            FormCompanyParams f = Client.Globals.MainWindow.CreateForm<FormCompanyParams>(Client.Globals.MainWindow, true);
            Client.Globals.MainWindow.SafeShowDialog(f);
        }
        #endregion Методы

        #region Экспорт отчетов в Pdf

        /// <summary>
        /// Экспортирование документов по расписанию
        /// </summary>
        public static void ExportPlannedPdfDocuments()
        {
            // Nothing is exported unless saving is allowed. Past this check, the finally block
            // releases the export resource on every path, including when creating it returns
            // false.
            if (ObjHelper.GetReps.CanSaveExportedDocuments(Client.Globals.CurrentFirm) != PdfExportChkResult.OK)
            {
                return;
            }
            try
            {
                if (!ObjHelper.GetReps.CreatePdfExportResource(Client.Globals.CurrentFirm, Client.Globals.UserID))
                {
                    return;
                }
                // The exporter is built for the open-documents part, but its parameters are read
                // for the government-report part only.
                new PDFExport(PdfExportPart.PDC_ExportRelativeToOpenDocs, Client.Globals.Ctx)
                {
                    Params = ObjHelper.GetReps.GetPdfExportParams(Client.Globals.CurrentFirm, new List<PdfExportPart>()
                        {
                            PdfExportPart.PDC_ExportRelativeToGovReport
                        })
                }.ExportPlannedDocuments();
            }
            finally
            {
                ObjHelper.GetReps.ReleasePdfExportResource(Client.Globals.CurrentFirm, Client.Globals.UserID);
            }
        }

        /// <summary>
        /// Экспортирование документа из почтового фильтра
        /// </summary>
        public static void ExportDocToPdf(long cardCode, GovMailFilterHelper.KvtDataGov kd, bool isGovQryDocKvt)
        {
            // The export part is chosen before any check, in priority order: a government ticket,
            // by KVT type or ST type, then a government query receipt, then a corporate receipt,
            // else the generic mail-filter part.
            PdfExportPart pdfExportPart;
            if (kd.MailHeader.HdrKvtDocType == ZvitInterface.Mail.MailHeader.KvtDocType.KVT_GOV_TICKET
                || kd.MailHeader.HdrStType == ZvitInterface.Mail.MailHeader.StType.ST_GOV_TICKET)
            {
                pdfExportPart = PdfExportPart.PDC_ExportRelativeToTicket;
            }
            else if (isGovQryDocKvt)
            {
                pdfExportPart = PdfExportPart.PDC_ExportRelativeToGovQuery;
            }
            else if (kd.MailHeader.HdrKvtDocType == ZvitInterface.Mail.MailHeader.KvtDocType.KVT_RECEIPT_DOC)
            {
                pdfExportPart = PdfExportPart.PDC_ExportRelativeToCorpReceipt;
            }
            else
            {
                pdfExportPart = PdfExportPart.PDC_ExportRelativeToMailFilter;
            }

            if (cardCode <= 0)
                return;

            IReps repsObj = ObjHelper.GetReps;

            // For ordinary receipts, packet children and headers whose RETCODE is not "1" are
            // skipped. The rest must be accepted or rejected, or be a receipt document still in
            // LETTERSENDED or SIGN state. Example: a KVT_RECEIPT_DOC in SIGN passes, while another
            // type in SIGN returns.
            if (!isGovQryDocKvt)
            {
                //Если это дочерний документ пакета, то выходим
                if (repsObj.CheckIsPacketDocChild(cardCode)
                    || kd.MailHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrRETCODE) != "1")
                    return;

                if (kd.SendStt != DocSendStt.KVTACCEPTED
                    && kd.SendStt != DocSendStt.KVTREJECTED
                    && (kd.MailHeader.HdrKvtDocType != ZvitInterface.Mail.MailHeader.KvtDocType.KVT_RECEIPT_DOC
                        || (kd.SendStt != DocSendStt.LETTERSENDED && kd.SendStt != DocSendStt.SIGN)))
                    return;
            }
            else
            {
                //если это КВТ на ФЛК ГОВ, то будем экспортировать только КВТ
                if (!(isGovQryDocKvt
                    && (kd.SendStt == DocSendStt.LETTERSENDED || kd.SendStt == DocSendStt.KVTREJECTED || kd.SendStt == DocSendStt.SIGN)))
                {
                    // Government query receipts are exported only in LETTERSENDED, KVTREJECTED or
                    // SIGN state.
                    return;
                }
            }

            // A disabled part skips the save check; otherwise the result comes from
            // CanSaveExportedDocuments.
            PdfExportChkResult exportResult = PdfExportChkResult.NotChecked;
            if (!repsObj.CheckAutoExportPDFEnabled(Client.Globals.CurrentFirm, pdfExportPart))
            {
                exportResult = PdfExportChkResult.Disabled;
            }
            if (exportResult == PdfExportChkResult.NotChecked)
            {
                exportResult = repsObj.CanSaveExportedDocuments(Client.Globals.CurrentFirm);
            }
            // OK and OpenError both reset the card's flag to NotExported, but only OK runs the
            // export. Any other result, Disabled included, changes nothing.
            if (exportResult == PdfExportChkResult.OK || exportResult == PdfExportChkResult.OpenError)
            {
                repsObj.SetPrmAutoExportPDFFlag(cardCode, PdfExportState.NotExported);
                if (exportResult != PdfExportChkResult.OpenError)
                {
                    PDFExport pdfExport = new PDFExport(pdfExportPart, Client.Globals.Ctx);
                    DocSendStt docSendStt = DocSendStt.UNDEFINED;
                    int reason, retCode;
                    // For a TICKET header with numeric REASON and RETCODE and a RETCODE of 1,
                    // REASON 0 yields KVTACCEPTED and any other reason KVTREJECTED; otherwise
                    // UNDEFINED is passed. Example: REASON "3" with RETCODE "1" gives KVTREJECTED.
                    if (kd.MailHeader != null
                        && kd.MailHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrKVTTYPE) == "TICKET"
                        && int.TryParse(kd.MailHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrREASON), out reason)
                        && int.TryParse(kd.MailHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrRETCODE), out retCode)
                        && retCode == 1)
                    {
                        if (reason == 0)
                        {
                            docSendStt = DocSendStt.KVTACCEPTED;
                        }
                        else
                        {
                            docSendStt = DocSendStt.KVTREJECTED;
                        }
                    }
                    pdfExport.ExportSingleDocument(cardCode, docSendStt, false);
                }
            }
            else if (exportResult == PdfExportChkResult.OpenNow)
            {
                // When the result is OpenNow, the card is flagged NotExported and the user is
                // shown the busy message instead of an export.
                repsObj.SetPrmAutoExportPDFFlag(cardCode, PdfExportState.NotExported);
                Client.Globals.MainWindow.ShowPDFExportStatusMessage(PdfExportErrorKind.PDeKind_Busy);
            }
        }

        /// <summary>
        /// Экспортирование документа из почтового фильтра
        /// </summary>
        public static void ExportPDFFromMailFilter(long cardCode, PdfExportPart pdfExportPart)
        {
            // Unlike ExportDocToPdf, a packet child is skipped only when its parent ID is not
            // above 0. When auto export is disabled, exportResult stays NotChecked and nothing
            // happens.
            IReps repsObj = ObjHelper.GetReps;
            try
            {
                //Если это дочерний документ пакета, то выходим
                if (repsObj.CheckIsPacketDocChild(cardCode) && repsObj.GetIDParentByCardCode(cardCode) <= 0)
                    return;

                //Параметр chkAutoExportPDF (Автоэкспорт в PDF) и сохранение документов в PDF - проверки                
                PdfExportChkResult exportResult = PdfExportChkResult.NotChecked;
                if (repsObj.CheckAutoExportPDFEnabled(Client.Globals.CurrentFirm, pdfExportPart))
                {
                    exportResult = repsObj.CanSaveExportedDocuments(Client.Globals.CurrentFirm);
                }
                if (exportResult == PdfExportChkResult.OK || exportResult == PdfExportChkResult.OpenError)
                {
                    repsObj.SetPrmAutoExportPDFFlag(cardCode, PdfExportState.NotExported);
                    if (exportResult != PdfExportChkResult.OpenError)
                    {
                        new PDFExport(pdfExportPart, Client.Globals.Ctx).ExportSingleDocument(cardCode, false);
                    }
                }
                else if (exportResult == PdfExportChkResult.OpenNow)
                {
                    repsObj.SetPrmAutoExportPDFFlag(cardCode, PdfExportState.NotExported);
                    Client.Globals.MainWindow.ShowPDFExportStatusMessage(PdfExportErrorKind.PDeKind_Busy);
                }
            }
            catch (Exception excp)
            {
                // Exceptions are not rethrown: they are logged and the global PDF export state is
                // set to Error.
                Logger.LogException("MailerHerlper.ExportPDFFromMailFilter", excp);
                Client.Globals.PdfExportState = PdfExportStatus.Error;
            }
        }
        #endregion
    }
}
