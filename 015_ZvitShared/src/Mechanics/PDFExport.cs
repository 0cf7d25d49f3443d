/*
 * Exports documents to PDF and collects the files into an export result that the repository layer
 * then saves; it also builds PDFs of one document together with its appendixes, signer images,
 * signer text and QR pages. The instance methods read export rows for one card and its packet
 * companions, or for every planned export of the organisation. Each row becomes a file name and an
 * export item, printed through PrintingBase for non-RTF documents or rendered from the RTF
 * template otherwise. The Ctx given to the constructor carries the export status shown to the
 * user. Static helpers render RTF documents, convert appendix files by extension, stamp signer
 * data with the DevExpress PDF processor and merge PDFs with PdfSharp.
 */
using DevExpress.Pdf;
using MELVILIA.Document;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;
using MessageParsingData = ZvitInterface.MessageParsingData;

namespace ZvitShared.Mechanics
{
    /// <summary>
    /// An instance holds one export result for one export part, and that result fills up across the
    /// calls made on it. The static members can be used without an instance.
    /// </summary>
    public class PDFExport
    {
        #region DataFridDDSPDFExpItemList
        /// <summary>
        /// One output file of ExportWithAppendixesToPDF. IsBody marks the entry that ends up
        /// holding the rendered document itself; the other entries are converted appendixes.
        /// </summary>
        public class TransferPDFFile
        {
            public byte[] Data = null;
            public string FileName = null;
            public bool IsSigned = false;
            public SDoc sDocType;
            /// <summary>
            /// Set from the appendix's IsPDF flag. An entry with it set and signed data skips
            /// conversion, and its Data and FileName are later replaced by the document's own PDF.
            /// </summary>
            public bool IsBody = false;
        }
        #endregion

        /// <summary>
        /// Created in the constructor with the firm's EDRPOU, firm code, part and user. Every
        /// export method of the instance appends items to it.
        /// </summary>
        private PdfDocExportResult _ExportResult;
        /// <summary>
        /// Loaded in the constructor for the Nakl part only; for other parts it stays null unless
        /// Params is set. A null or empty array makes the file name include the partner id and the
        /// seller INN. Otherwise the flags of the first element decide this.
        /// </summary>
        private PdfExportParams[] _ExportParams = null;
        /// <summary>
        /// Static, so it is shared by all instances and threads. It serializes ExportToPdf and the
        /// rendering step of ExportToPdfWithSignsAndStamps.
        /// </summary>
        private static object _lock = new object();
        private Ctx _Ctx;

        /// <summary>
        /// When false, ExportSingleDocument neither shows the status nor saves anything. The items
        /// stay in ExportResult for the caller.
        /// </summary>
        public bool SaveDocument { get; set; }
        public bool ForPrint { get; set; }
        public PDFExport(PdfExportPart part, Ctx lx)
        {
            SaveDocument = true;
            ForPrint = false;
            _ExportResult = new PdfDocExportResult(lx.FirmEDRPOU, lx.FirmCode, part, lx.IdUser);
            _Ctx = lx;
            // Only the Nakl part loads its export parameters from the repository here; the other
            // parts reach the file-name rules with null parameters.
            if (part == PdfExportPart.Nakl)
            {
                _ExportParams = ObjHelper.GetReps.GetPdfExportParams(lx.FirmCode, new List<PdfExportPart>
                {
                    PdfExportPart.Nakl
                });
            }
        }

        public PdfDocExportResult ExportResult { get { return _ExportResult; } }
        public PdfExportParams[] Params { get { return _ExportParams; } set { _ExportParams = value; } }

        #region Public methods

        public bool ExportSingleDocument(long cardCode, bool printSignsForNonImageFieldsDocs = false)
        {
            // Undefined makes the worker take each document's status from the SENDSTT column of
            // its row.
            return ExportSingleDocument(cardCode, DocSendStt.Undefined, printSignsForNonImageFieldsDocs);
        }

        /// <summary>
        /// Exports the card and its packet companions, saves the result when SaveDocument is set,
        /// and returns whether any item was produced. A sendStt other than Undefined replaces the
        /// row status of every exported document.
        /// </summary>
        public bool ExportSingleDocument(long cardCode, DocSendStt sendStt, bool printSignsForNonImageFieldsDocs = false)
        {
            #region validation
            // ManualAccessError is kept once it is set, so that an earlier failed save stays
            // visible.
            if (SaveDocument && _Ctx.PdfExportState != PdfExportStatus.ManualAccessError)
            {
                _Ctx.PdfExportState = PdfExportStatus.Exporting;
            }
            IReps reps = ObjHelper.GetReps;
            List<long> packetCodes = new List<long> { cardCode };
            // The list of card codes starts with the card itself, followed by the other documents
            // of its packet form.
            List<long> packetDocs = reps.GetCardcodesPacketFormWithoutCurrent(cardCode);
            if (packetDocs != null && packetDocs.Count > 0)
            {
                packetCodes.AddRange(packetDocs);
            }
            DataTable tb = reps.GetExportGalsaRixMin(packetCodes, _ExportResult.OrgCode);
            // An empty query result ends the call before any status is shown.
            if (tb == null || tb.Rows.Count == 0) return false;

            // Only a lone row is checked for the packet or contribution cases. It then gets the
            // other kind of companions and the query is run again with them added.
            if (tb.Rows.Count == 1)
            {
                var firstFCode = Convert.ToInt64(tb.Rows[0]["FCODE"]);
                var docPart = (PdfExportPart)Convert.ToInt16(tb.Rows[0]["DOCPART"]);
                if (firstFCode > 0 &&
                    (docPart == PdfExportPart.Packets || ContibutionFunc.IsContributionForm(firstFCode)))
                {
                    packetDocs = reps.GetUnusualPacketDocsWithoutCurrent(cardCode);
                    if (packetDocs != null && packetDocs.Count > 0)
                    {
                        packetCodes.AddRange(packetDocs);
                        tb = reps.GetExportGalsaRixMin(packetCodes, _ExportResult.OrgCode);
                    }
                }
            }
            #endregion
            if (SaveDocument)
            {
                _Ctx.ShowExportStatus("Триває експорт в PDF");
            }

            // Each row is exported with its own CARDCODE, so the table order is the order of the
            // items in the result.
            foreach (DataRow dr in tb.Rows)
            {
                long fCardCode = Convert.ToInt64(dr["CARDCODE"]);
                ExportSingleDocument(dr, fCardCode, sendStt, printSignsForNonImageFieldsDocs);
            }
            if (SaveDocument)
            {
                //Saving exported result
                if (_ExportResult.Count == 0)
                {
                    _Ctx.HideExportStatus();
                    return false;
                }
                // The parameters go with the result so that the save uses the same settings that
                // built the file names.
                _ExportResult.Params = _ExportParams;
                if (!ObjHelper.GetReps.SaveExportedDocument(_ExportResult))
                {
                    // A failed save switches the context to ManualAccessError, which stops later
                    // calls from setting Exporting again.
                    _Ctx.PdfExportState = PdfExportStatus.ManualAccessError;
                    _Ctx.ShowPDFExportStatusMessage(PdfExportErrorKind.AccessError);
                }
                _Ctx.HideExportStatus();
            }
            return _ExportResult.Count > 0;
        }

        /// <summary>
        /// Exports every row the export query returns with no card list for the organisation.
        /// Packet companions of each eligible row are exported first, then the row itself, and the
        /// whole result is saved once. Failures are logged and set ManualAccessError; the status
        /// window is hidden in every case.
        /// </summary>
        public void ExportPlannedDocuments()
        {
            //Get Planned exports
            IReps reps = ObjHelper.GetReps;
            DataTable tbPlanned = reps.GetExportGalsaRixMin(null, _ExportResult.OrgCode);
            if (tbPlanned == null || tbPlanned.Rows.Count == 0) return;
            if (_Ctx.PdfExportState != PdfExportStatus.ManualAccessError)
            {
                _Ctx.PdfExportState = PdfExportStatus.Exporting;
            }
            _Ctx.ShowExportStatus("Триває експорт в PDF");

            try
            {
                foreach (DataRow dr in tbPlanned.Rows)
                {
                    long cardCode = Convert.ToInt64(dr["CARDCODE"]);
                    long fCardCode = Convert.ToInt64(dr["FCODE"]);
                    PdfExportPart part = (PdfExportPart)Convert.ToInt16(dr["DOCPART"]);
                    // Report rows are skipped unless auto-export is allowed for that form and
                    // organisation.
                    if (part == PdfExportPart.Reports && !reps.GetAllowAutoExport(fCardCode, _ExportResult.OrgCode))
                    {
                        continue;
                    }
                    // Companions are looked up only for rows that are not packets, have a positive
                    // form code, are not invoice forms and have no child rows (IDPARENT) in the
                    // planned table. A parent with children already in the table gets them through
                    // the main loop instead.
                    if (Convert.ToInt16(dr["PACKETTYPE"]) != (int)PacketFormType.Packet &&
                        fCardCode > 0 && !NaklFunction.IsNaklForm(fCardCode) &&
                        tbPlanned.Select(String.Format("IDPARENT = {0}", cardCode)).Length == 0)
                    {
                        List<long> packetDocs;
                        // Contribution forms and packet-part rows use the unusual packet lookup;
                        // the other rows use the packet-form lookup, as in ExportSingleDocument.
                        if (ContibutionFunc.IsContributionForm(fCardCode) || part == PdfExportPart.Packets)
                        {
                            packetDocs = reps.GetUnusualPacketDocsWithoutCurrent(cardCode);
                        }
                        else
                        {
                            packetDocs = reps.GetCardcodesPacketFormWithoutCurrent(cardCode);
                        }
                        if (packetDocs != null && packetDocs.Count > 0)
                        {
                            DataTable packetTb = reps.GetExportGalsaRixMin(packetDocs, _ExportResult.OrgCode);
                            if (packetTb != null)
                            {
                                foreach (DataRow drPacket in packetTb.Rows)
                                {
                                    long cardCodePacket = Convert.ToInt64(drPacket["CARDCODE"]);
                                    // Companions are exported without signs for non-image-field
                                    // documents, while the planned row itself, below, is exported
                                    // with them.
                                    ExportSingleDocument(drPacket, cardCodePacket, DocSendStt.Undefined, false);
                                }
                            }
                        }
                    }
                    ExportSingleDocument(dr, cardCode, DocSendStt.Undefined, true);
                }

                // Nothing is saved when no item was produced; the finally block still hides the
                // status.
                if (_ExportResult.Count == 0) return;
                _ExportResult.Params = _ExportParams;
                if (!ObjHelper.GetReps.SaveExportedDocument(_ExportResult))
                {
                    _Ctx.PdfExportState = PdfExportStatus.ManualAccessError;
                    _Ctx.ShowPDFExportStatusMessage(PdfExportErrorKind.AccessError);
                }
            }
            catch (Exception ex)
            {
                MELVILIA.Config.Logger.LogException("PDFExport.ExportSingleDocument", ex);
                _Ctx.PdfExportState = PdfExportStatus.ManualAccessError;
            }
            finally
            {
                _Ctx.HideExportStatus();
            }
        }

        #endregion
        #region Private methods

        /// <summary>
        /// Воркер експорту документа в PDF
        /// </summary>
        /// <param name="dr">строка DataRow</param>
        /// <param name="cardCode">Код документу CARDCODE</param>
        private void ExportSingleDocument(DataRow dr, long cardCode, DocSendStt sendStt, bool printSignsForNonImageFieldsDocs = false)
        {
            // Turns one export row into one export item, or two for TwoFiles rows, appended to
            // _ExportResult. The row must have all the columns read here; several are read only
            // when not null. The file name built below is stored on the item as BaseFilename.
            string edrpou = dr["PEDRPOU"].ToString(),
                ipn = dr["PIPN"].ToString(),
                baseFilename = dr["CHARCODE"].ToString(),
                docType = dr["FNAME"].ToString(),
                sDocName = dr["SDOCNAME"].ToString(),
                selllerInn = dr["SELLERINN"].ToString();
            int flags = 0;
            string zvitType = string.Empty;
            PdfExportPart part = (PdfExportPart)Convert.ToInt16(dr["DOCPART"]);
            int perType = Convert.ToInt16(dr["PERTYPE"]);
            // The period date is moved to the first day of its month, so 15.03 becomes 01.03 of
            // the same year.
            var perDate = Convert.ToDateTime(dr["PERDATE"]);
            if (perDate.Day > 1)
            {
                perDate = new DateTime(perDate.Year, perDate.Month, 1);
            }
            var packetType = (PacketFormType)Convert.ToInt16(dr["PACKETTYPE"]);
            bool rtf = Convert.ToInt16(dr["RTF"]) == 1;
            // A null PDFEXPSTT counts as state 0.
            PdfExportState expStt = (PdfExportState)(dr.IsNull("PDFEXPSTT") ? 0 : Convert.ToInt16(dr["PDFEXPSTT"]));
            RTFDocRoute route = (RTFDocRoute)Convert.ToInt16(dr["ROUTE"]);
            // The form name is cut to its first 80 characters before it becomes part of the file
            // name.
            if (docType.Length > 80)
            {
                docType = docType.Remove(80);
            }
            MailAddrType rcvType = !dr.IsNull("LASTRCVTYPE")
                ? (MailAddrType)Convert.ToInt16(dr["LASTRCVTYPE"]) : MailAddrType.None;
            int navPartner = !dr.IsNull("SEND_PARTNER") ? Convert.ToInt16(dr["SEND_PARTNER"]) : 0;
            int navDpa = !dr.IsNull("SEND_DPA") ? Convert.ToInt16(dr["SEND_DPA"]) : 0;
            // An explicit send state from the caller wins over the row's SENDSTT; a null SENDSTT
            // counts as 0.
            var docStt = sendStt == DocSendStt.Undefined ?
                (!dr.IsNull("SENDSTT") ? Convert.ToInt16(dr["SENDSTT"]) : 0)
                : (int)sendStt;
            if (!dr.IsNull("FLAGS"))
                flags = Convert.ToInt32(dr["FLAGS"]);
            // The name is built as [EDRPOU_][IPN_][SellerINN_]CHARCODE, a space, the form name, a
            // type marker or underscore, then the current time. For EDRPOU "123", no IPN or seller
            // INN, CHARCODE "F1", name "Report" and the Registry part it reads "123_F1 Report_"
            // followed by the time.
            var fullFileName = new StringBuilder();
            if (_ExportParams == null || _ExportParams.Length == 0 || _ExportParams[0].AddPartnerId)
            {
                if (!String.IsNullOrEmpty(edrpou))
                {
                    fullFileName.Append(edrpou);
                    fullFileName.Append('_');
                }
                if (!String.IsNullOrEmpty(ipn))
                {
                    fullFileName.Append(ipn);
                    fullFileName.Append('_');
                }
            }

            if (_ExportParams == null || _ExportParams.Length == 0 || _ExportParams[0].AddSellerINN)
            {
                if (!String.IsNullOrEmpty(selllerInn))
                {
                    fullFileName.Append(selllerInn);
                    fullFileName.Append('_');
                }
            }
            fullFileName.Append(baseFilename);
            fullFileName.Append(" ");
            fullFileName.Append(docType);
            // Registry rows get an underscore and no type marker. Non-RTF forms that are not
            // invoices and carry neither IsNew nor Corrected get the plain report marker. The
            // other cases get the new or corrected marker, with IsNew winning when both flags are
            // set. zvitType records the chosen marker for the item.
            if (part == PdfExportPart.Registry)
            {
                fullFileName.Append("_");
            }
            else if (!rtf && !NaklFunction.IsNaklForm(baseFilename)
                      && (flags & (int)(DocFlags.IsNew | DocFlags.Corrected)) == 0)
            {
                fullFileName.AppendFormat(" {0} ", GalsaRix.RepTypeZ);
                zvitType = GalsaRix.RepTypeZ;
            }
            else if ((flags & (int)DocFlags.IsNew) != 0)
            {
                fullFileName.AppendFormat(" {0} ", GalsaRix.RepTypeNewZ);
                zvitType = GalsaRix.RepTypeNewZ;
            }
            else if ((flags & (int)DocFlags.Corrected) != 0)
            {
                fullFileName.AppendFormat(" {0} ", GalsaRix.RepTypeCorrect);
                zvitType = GalsaRix.RepTypeCorrect;
            }
            else if (fullFileName.Length > 0) { fullFileName.Append("_"); }
            fullFileName.Append(DateTime.Now.ToString("dd.MM.yyyy HH:mm"));

            IReps reps = ObjHelper.GetReps;
            if (!rtf)
            {
                #region printing document to PDF
                // Non-RTF documents are printed by PrintingBase, which appends the new item or
                // items to _ExportResult itself.
                using (PrintingBase printer = new PrintingBase(_Ctx))
                {
                    ZDocumentImplData docData = null;
                    try
                        {
                        // The document is opened here and closed in the finally block below, even
                        // when printing throws.
                        docData = reps.OpenDocument(cardCode, true);
                        PdfKvtPrintType kvtParam;
                        // Receipt choice: a non-packet invoice prints the partner receipt when the
                        // last receiver was a partner and the government one otherwise. Other
                        // non-packet forms use None, packets in the Packets part use None, and the
                        // remaining packets use NotPrint.
                        if (packetType != PacketFormType.Packet)
                        {
                            if (NaklFunction.IsNaklForm(baseFilename))
                            {
                                kvtParam = (rcvType == MailAddrType.Partner) ? PdfKvtPrintType.Partner : PdfKvtPrintType.Gov;
                            }
                            else
                            {
                                kvtParam = PdfKvtPrintType.None;
                            }
                        }
                        else if (part == PdfExportPart.Packets)
                        {
                            kvtParam = PdfKvtPrintType.None;
                        }
                        else
                        {
                            kvtParam = PdfKvtPrintType.NotPrint;
                        }
                        // The export folder is the firm's PDFEXPPATH field; when that field has no
                        // value the path is an empty string.
                        printer.ExportPath = ObjHelper.GetOrg.GetOrgFieldsByCode(_Ctx.FirmCode, new string[] { "PDFEXPPATH" }).FirstOrDefault()?.ToString() ?? string.Empty;
                        printer.PrintDocumentsToPdf(new List<ZDocumentImplData> { docData }, SubSystems.DDS,
                            null, _ExportResult, kvtParam);
                        // The last item of the result is taken as the one just printed and gets
                        // the row's name, type, period and routing data.
                        if (_ExportResult.Count > 0)
                        {
                            var cnt = _ExportResult.Count;
                            var expItm = _ExportResult[cnt - 1];
                            expItm.BaseFilename = fullFileName.ToString();
                            expItm.DocTypeName = sDocName;
                            expItm.ZvitType = zvitType;
                            // A report row takes the part of the whole result when that part is
                            // set; otherwise the row's own part is used.
                            if (part == PdfExportPart.Reports && _ExportResult.Part != PdfExportPart.None)
                            {
                                expItm.Part = _ExportResult.Part;
                            }
                            else
                            {
                                expItm.Part = part;
                            }
                            if (packetType == PacketFormType.Packet)
                            {
                                // For a packet in the Packets part this item becomes NaklWOSign. A
                                // NaklSigns item for the same card just before it is turned into
                                // Nakl, so that the pair reads as one document and its signatures.
                                if (part == PdfExportPart.Packets)
                                {
                                    expItm.Kind = PdfExpItemKind.NaklWOSign;
                                    if (_ExportResult.Count > 1 && _ExportResult[cnt - 2].CardCode == expItm.CardCode &&
                                        _ExportResult[cnt - 2].Kind == PdfExpItemKind.NaklSigns)
                                    {
                                        _ExportResult[cnt - 2].Kind = PdfExpItemKind.Nakl;
                                    }
                                }
                                else
                                {
                                    expItm.Kind = PdfExpItemKind.Single;
                                }
                            }
                            expItm.PartnerEdrpou = edrpou;
                            expItm.PartnerIPN = ipn;
                            expItm.PerDate = perDate;
                            expItm.Flags = (DocFlags)flags;
                            expItm.RcvType = rcvType;
                            expItm.Route = route;
                            string docStatus = null;
                            // A TwoFiles row runs twice. The second pass switches the receiver
                            // between Gov and Partner, prints again with the matching receipt
                            // (NotPrint stays as it is), copies the first item's fields with
                            // UpdateBy, then sets the receiver and status on the new item.
                            for (int i = 0; i < (expStt == PdfExportState.TwoFiles ? 2 : 1); i++)
                            {
                                if (i == 1)
                                {
                                    rcvType = rcvType == MailAddrType.Gov ? MailAddrType.Partner : MailAddrType.Gov;
                                    if (kvtParam != PdfKvtPrintType.NotPrint)
                                    {
                                        kvtParam = rcvType == MailAddrType.Partner ? PdfKvtPrintType.Partner : PdfKvtPrintType.Gov;
                                    }
                                    printer.PrintDocumentsToPdf(new List<ZDocumentImplData> { docData }, SubSystems.DDS,
                                        null, _ExportResult, kvtParam);
                                    var lastItm = _ExportResult[_ExportResult.Count - 1];
                                    lastItm.UpdateBy(expItm);
                                    lastItm.RcvType = rcvType;
                                    expItm = lastItm;
                                }
                                // Government receiver: a passive response or an active error
                                // response from the tax service gives the matching status;
                                // otherwise Accepted, Rejected or Received are mapped. Other send
                                // states leave docStatus unchanged.
                                if (rcvType == MailAddrType.Gov)
                                {
                                    if (navDpa == (int)ContragDocPassPartState.GovPassiveResponse)
                                    { docStatus = Resource.NaklResource.Nav12; }
                                    else
                                         if (navDpa == (int)ContragDocPassPartState.ActiveResponseForError)
                                    { docStatus = Resource.NaklResource.Nav13; }
                                    else
                                        switch (docStt)
                                        {
                                            case (int)DocSendStt.Accepted: docStatus = DocEditAction.DocTitleAccepted; break;
                                            case (int)DocSendStt.Rejected: docStatus = DocEditAction.DocTitleRejected; break;
                                            case (int)DocSendStt.Recieved: docStatus = DocEditAction.DocTitleReceived; break;
                                            default: break;
                                        }
                                }
                                else
                                {
                                    // Partner receiver: an active or passive partner response sets
                                    // the return or acceptance status. Otherwise only the Received
                                    // state gives a status.
                                    if (navPartner == (int)ContragDocPassPartState.ActiveResponse)
                                    { docStatus = Resource.RTFDocRes.RstNavRetPartn; }
                                    else if (navPartner == (int)ContragDocPassPartState.PassiveResponse)
                                    { docStatus = Resource.RTFDocRes.RstNavAccPartn; }
                                    else
                                    {
                                        // NTRKD#4405: після ідентифікації документ перейшов в статус "Підписаний".
                                        // Ні відмови, ні прийняття потім у документа не було.
                                        // Повинен проставлятися статус "Підписаний", який треба брати з журналу документа, операція 14.
                                        if (docStt == (int)DocSendStt.Recieved)
                                        {
                                            docStatus = DocEditAction.DocTitleReceived;
                                        }
                                    }
                                }
                                expItm.DocStatus = docStatus;
                            }
                        }
                    }
                    finally
                    {
                        if (docData != null)
                        {
                            // The document is closed by its FCardCode before it is disposed, and
                            // the variable is cleared so that it is not reused.
                            reps.CloseDocument(docData.FCardCode);
                            docData.Dispose();
                            docData = null;
                        }
                    }
                }
                #endregion
            }
            else
            {
                // RTF documents are not printed. The item is built here with the partner as
                // receiver and appended to the result directly.
                var expItm = new PdfDocExportItem(cardCode, null);
                expItm.BaseFilename = fullFileName.ToString();
                expItm.DocTypeName = sDocName;
                expItm.Part = part;
                expItm.PartnerEdrpou = edrpou;
                expItm.PartnerIPN = ipn;
                expItm.PerDate = perDate;
                expItm.Flags = (DocFlags)flags;
                expItm.RcvType = MailAddrType.Partner;
                expItm.Route = route;
                expItm.IsRTFDoc = true;

                // The firm's auto-export value decides the content. A value above 1 adds portable
                // XML, and any value except 2 adds the PDF. So by this code 2 gives only XML, 3
                // gives both, and 1 gives only the PDF.
                if (ObjHelper.GetReps.GetAutoExportPdfValue(_Ctx.FirmCode) > 1) //type 2 - xml = pdf
                {
                    int formCode = (int)MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>().GetFormCodeByCardCode(cardCode);
                    var primaryDoc = new PrimaryDocInfoMin();
                    // The XML kind follows from the form code: 0 is a usual document, PN and D2
                    // forms get their own kinds, and every other form is NoXml.
                    if (formCode == 0)
                    {
                        primaryDoc.ExpKind = PrimaryDocKind.Usual;
                    }
                    else if (NaklFunction.IsPNForm(formCode))
                    {
                        primaryDoc.ExpKind = PrimaryDocKind.PN;
                    }
                    else if (NaklFunction.IsD2Form(formCode))
                    {
                        primaryDoc.ExpKind = PrimaryDocKind.D2;
                    }
                    else
                    {
                        primaryDoc.ExpKind = PrimaryDocKind.NoXml;
                    }
                    primaryDoc.FormCode = formCode;
                    primaryDoc.CardCode = cardCode;
                    expItm.XmlData = ObjHelper.GetReps.ExportPortableXML(new List<PrimaryDocInfoMin> { primaryDoc }, _Ctx.FirmCode, _Ctx.IdUser);
                }
                if (ObjHelper.GetReps.GetAutoExportPdfValue(_Ctx.FirmCode) != 2) //type 1 - xml + pdf; 3 - pdf
                {
                    using (ZDocumentImplData docData = reps.OpenDocument(cardCode))
                    {
                        // The document is disposed by the using block right after rendering; the
                        // PDF bytes stay on the item.
                        expItm.FileData = ExportToPdf(_Ctx, docData, printSignsForNonImageFieldsDocs);
                    }
                }

                // Only the Error, Received and SendError states set a status on RTF items; any
                // other state leaves it unset.
                switch (docStt)
                {
                    case (int)DocSendStt.Error:
                        expItm.DocStatus = Resource.RTFDocRes.RstNavRetPartn;
                        break;
                    case (int)DocSendStt.Recieved:
                        expItm.DocStatus = DocEditAction.DocTitleReceived;
                        break;
                    case (int)DocSendStt.SendError:
                        expItm.DocStatus = Resource.RTFDocRes.RstNavAccPartn;
                        break;
                }

                _ExportResult.Add(expItm);
            }
        }

        /// <summary>
        /// Plain export with no barcode configuration; the partner EDRPOU output is thrown away.
        /// </summary>
        public static byte[] ExportToPdf(Ctx ctx, ZDocumentImplData docImplData, bool isPrintSignsForNonImageFieldsDocs = false)
        {
            return ExportToPdf(ctx, docImplData, null, out _, isPrintSignsForNonImageFieldsDocs);
        }
        /// <summary>
        /// The document's PDF as the plain export makes it, the failure's text in errorText instead of an exception
        /// (null then), and the place of the signatures' stamp on its first page: the top left corner (5, 5) where
        /// the stamping of exported PDFs draws the signers' images. signerInfo is kept as given.
        /// </summary>
        public static byte[] ExportToPdf(Ctx ctx, ZDocumentImplData docImplData, Dictionary<string, string> signerInfo, ref string errorText,
            bool isPrintSignsForNonImageFieldsDocs, ref PointF stampPosition)
        {
            stampPosition = new PointF(5, 5);
            try
            {
                return ExportToPdf(ctx, docImplData, null, out _, isPrintSignsForNonImageFieldsDocs);
            }
            catch (Exception ex)
            {
                // GetBaseException gives the innermost exception, so the text is the root cause
                // and not a wrapper's message.
                errorText = ex.GetBaseException().Message;
                return null;
            }
        }

        /// <summary>
        /// Експорт документу в PDF
        /// </summary>
        /// <param name="docImplData">Данные документа</param>
        /// <param name="cfg">Конфигурация для печати ШК</param>
        /// <param name="edrpouKontr">ЕДРПОУ контрагента для ШК</param>
        /// <returns>Массив байт</returns>
        public static byte[] ExportToPdf(Ctx ctx, ZDocumentImplData docImplData, Dictionary<string, string> cfg, out string edrpouKontr,
            bool isPrintSignsForNonImageFieldsDocs = false)
        {
            // The whole pipeline runs under the shared lock, so only one of these exports renders
            // at a time. The cast to ZRTFTemplateImplData is used without a check, so a document
            // with another template type fails on zTmpl.Route.
            lock (_lock)
            {
                RTFDocument document = docImplData.GetDocumentInstance() as RTFDocument;
                ZRTFTemplateImplData zTmpl = docImplData.FTmpl as ZRTFTemplateImplData;
                // The barcode must be written into the document before the formatter is built, so
                // that the rendered values include it. edrpouKontr is filled only when the
                // configuration asks for it.
                SetBarCodeValue(document, docImplData.FCardCode, zTmpl.Route, docImplData.InitIdOrg, cfg, out edrpouKontr);
                var formatter = GetFormattedValues(ctx, docImplData, document);
                return RenderPDFfile(isPrintSignsForNonImageFieldsDocs, document, formatter);
            }
        }

        /// <summary>
        /// Renders the RTF schema of the report to PDF bytes with the given value provider. The
        /// renderer is set up for a read-only PDF print. The bytes are read before the using block
        /// disposes the renderer.
        /// </summary>
        private static byte[] RenderPDFfile(bool isPrintSignsForNonImageFieldsDocs, MELVILIA.Document.RTFDocument rtfDoc, MELVILIA.DocEngine.FormattedValuesProviderBase formatter)
        {
            using (MELVILIA.DocEngine.Renderer wrapper = new MELVILIA.DocEngine.Renderer())
            {
                wrapper.GoalIsPDF = true;
                wrapper.ForPrint = true;
                wrapper.ReadOnly = true;
                wrapper.PrintSignsForNonImageFieldsDocs = isPrintSignsForNonImageFieldsDocs;
                using (var reader = new StringReader(rtfDoc.RTFReport.RTFShema))
                {
                    // The reader is closed as soon as the template is loaded; the renderer keeps
                    // what it parsed.
                    wrapper.LoadTemplate(formatter, reader, -1);
                }
                wrapper.Render(); //Pagination
                wrapper.Reflow(new MELVILIA.DocEngine.ChangedItemList()); //Set value to special inners to determinite by them where to break line
                wrapper.Draw(); //Font setting is needed for correct displaying of special symbols
                return wrapper.PDFFile;
            }
        }

        /// <summary>
        /// Builds the value provider for rendering from the context's print settings and the
        /// document's signer images. FillTempStorage is called last, after every property has been
        /// set.
        /// </summary>
        private static MELVILIA.DocEngine.FormattedValuesProviderBase GetFormattedValues(Ctx ctx, ZDocumentImplData docImplData, RTFDocument rtfDoc)
        {
            ZvitShared.DocumentEngine.FormattedValuesProviderVDoc formatter =
                new ZvitShared.DocumentEngine.FormattedValuesProviderVDoc(true, docImplData, rtfDoc)
                {
                    PrintSignImages = ctx.PrintSignImages,
                    PrintStatusStamps = ctx.PrintStampImages
                };
            RtfDocImages rtfImages = new RtfDocImages(ctx, docImplData.FCardCode, docImplData, false);
            rtfImages.RefreshImages();
            formatter.SignerImages = rtfImages.PrepareForDisplay();
            // Signer text is given only when the context fills signer info and does not show
            // signers as QR codes.
            formatter.SignsDescription = (ctx.FillSignerInfo && !ctx.ShowSignersInQR) ? rtfImages.SignersInfo : null;
            var rtfTemplate = docImplData.GetRTFTemplate();
            string templateCharCode = rtfTemplate == null ? string.Empty : rtfTemplate.Charcode;
            // MULTIDOC templates get no QR list here; ExportWithAppendixesToPDF adds their QR page
            // afterwards.
            formatter.SignQRImageList = (templateCharCode == "MULTIDOC") ? null : rtfImages.SignQRImageList;
            formatter.FillTempStorage();
            return formatter;
        }

        /// <summary>
        ///  Експорт документа в PDF, который содержит печати и подписи
        /// </summary>
        /// <param name="ctx">Контекст приложения</param>
        /// <param name="docImplData">Данные документа</param>
        /// <returns>Возвращает  массив байт</returns>
        public static byte[] ExportToPdfWithSignsAndStamps(Ctx ctx, ZDocumentImplData docImplData)
        {
            // The short form prints signer images and leaves signs for non-image-field documents
            // off.
            return ExportToPdfWithSignsAndStamps(ctx, docImplData, true, false);
        }

        /// <summary>
        /// Like ExportToPdf, but status stamps are always on and the QR list is passed for every
        /// template. No barcode configuration is given, so SetBarCodeValue returns at once. Only
        /// the rendering is under the lock; the value provider is built outside it.
        /// </summary>
        public static byte[] ExportToPdfWithSignsAndStamps(Ctx ctx, ZDocumentImplData docImplData, bool printSignImages, bool printSignsForNonImageFieldsDocs = false)
        {
            string edrpouKontr = "";
            RTFDocument document = docImplData.GetDocumentInstance() as RTFDocument;
            ZRTFTemplateImplData zTmpl = docImplData.FTmpl as ZRTFTemplateImplData;
            SetBarCodeValue(document, docImplData.FCardCode, zTmpl.Route, docImplData.InitIdOrg, null, out edrpouKontr);
            MELVILIA.DocEngine.FormattedValuesProviderBase formatter = new ZvitShared.DocumentEngine.FormattedValuesProviderVDoc(true, docImplData, document);
            formatter.PrintSignImages = printSignImages;
            formatter.PrintStatusStamps = true;
            RtfDocImages rtfImages = new RtfDocImages(ctx, docImplData.FCardCode, docImplData, false);
            rtfImages.RefreshImages();

            formatter.SignerImages = rtfImages.PrepareForDisplay();
            formatter.SignsDescription = (ctx.FillSignerInfo && !ctx.ShowSignersInQR) ? rtfImages.SignersInfo : null;
            formatter.SignQRImageList = rtfImages.SignQRImageList;
            formatter.FillTempStorage();
            lock (_lock)
            {
                using (MELVILIA.DocEngine.Renderer wrapper = new MELVILIA.DocEngine.Renderer())
                {
                    wrapper.GoalIsPDF = true;
                    wrapper.ForPrint = true;
                    wrapper.ReadOnly = true;
                    wrapper.PrintSignsForNonImageFieldsDocs = printSignsForNonImageFieldsDocs;
                    using (var reader = new StringReader(document.RTFReport.RTFShema))
                    {
                        wrapper.LoadTemplate(formatter, reader, -1);
                    }
                    wrapper.Render(); //Pagination
                    wrapper.Reflow(new MELVILIA.DocEngine.ChangedItemList()); //Set value to special inners to determinite by them where to break line
                    wrapper.Draw(); //Font setting is needed for correct displaying of special symbols
                    return wrapper.PDFFile;
                }
            }
        }

        /// <summary>
        /// Writes a BARCODE value into the document when the configuration enables it for this
        /// report's character code. It also returns the document's FIRM_EDRPOU when asked to.
        /// Internal routes and a null configuration leave the document unchanged and the EDRPOU
        /// empty.
        /// </summary>
        private static void SetBarCodeValue(RTFDocument rtfDoc, long cardCode, RTFDocRoute route, long idorg, Dictionary<string, string> cfg, out string edrpouKontr)
        {
            edrpouKontr = "";
            if (route == RTFDocRoute.Internal)
            {
                return;
            }
            if (cfg == null)
            {
                return;
            }
            bool activate = false;
            bool isEDRPOU = false;
            string prefiks = "";
            string sufiks = "";

            DataTable dt = new DataTable();
            dt.Columns.Add("ISCHECK", typeof(Boolean));
            dt.Columns.Add("CHARCODE", typeof(string));
            dt.Columns.Add("NAME", typeof(string));

            try
            {
                // Recognised keys are is-activate, is-prefiks, is-sufiks and is-edrpou; any other
                // key containing "name" holds "CHARCODE@@NAME@@true|false". For example
                // "F1@@Report@@true" adds a checked row for F1, and a value that does not split
                // into three parts is ignored.
                foreach (KeyValuePair<string, string> value in cfg)
                {
                    switch (value.Key)
                    {
                        case "is-activate":
                            // A missing is-activate key leaves activate false, and the method
                            // returns after the loop.
                            activate = bool.Parse(value.Value);
                            break;
                        case "is-prefiks":
                            if (value.Value != string.Empty)
                            {
                                prefiks = value.Value;
                            }
                            break;
                        case "is-sufiks":
                            if (value.Value != string.Empty)
                            {
                                sufiks = value.Value;
                            }
                            break;
                        case "is-edrpou":
                            if (value.Value != string.Empty)
                            {
                                isEDRPOU = bool.Parse(value.Value);
                            }
                            break;
                        default:
                            if (value.Key.Contains("name"))
                            {
                                string[] charCodeName = System.Text.RegularExpressions.Regex.Split(value.Value, "@@");
                                if (charCodeName.Length == 3)
                                {
                                    DataRow dr = dt.NewRow();
                                    dr["CHARCODE"] = charCodeName[0];
                                    dr["NAME"] = charCodeName[1];
                                    dr["ISCHECK"] = bool.Parse(charCodeName[2]);
                                    dt.Rows.Add(dr);
                                }
                            }
                            break;
                    }
                }

                // Activation is checked only after every key is read, so the order of the keys
                // does not matter.
                if (!activate) return;

                if (isEDRPOU)
                {
                    edrpouKontr = rtfDoc.GetValue("FIRM_EDRPOU").ToString();
                }

                foreach (DataRow drRow in dt.Rows)
                {
                    // Every checked row matching the report's character code writes the same
                    // value, so duplicates only repeat the write. The value is prefix + barcode +
                    // suffix, for example "P" + "123" + "S" gives "P123S".
                    if (drRow["CHARCODE"].ToString() == rtfDoc.Report.CharCode && bool.Parse(drRow["ISCHECK"].ToString()))
                    {
                        string barcode = GetBarCode(cardCode, idorg);
                        string value = prefiks + barcode + sufiks;
                        rtfDoc.SetValue("BARCODE", value);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads the card's barcode. When it is empty, a record is inserted for the card and
        /// organisation and the barcode is read again.
        /// </summary>
        private static string GetBarCode(long cardCode, long idorg)
        {
            string result = ObjHelper.GetRTFTmpl.GetBarcodeByCardcode(cardCode);
            if (result == string.Empty)
            {
                ObjHelper.GetRTFTmpl.InsertDocExpPdf(cardCode, idorg);
                result = ObjHelper.GetRTFTmpl.GetBarcodeByCardcode(cardCode);
            }
            return result;
        }

        /// <summary>
        /// Joins the PDFs in list order into one document by importing each page with PdfSharp.
        /// Every input must be a PDF that PdfSharp can open in Import mode.
        /// </summary>
        public static byte[] MergeFewFiles(List<byte[]> bodies)
        {
            // Open the output document
            PdfSharp.Pdf.PdfDocument outputDoc = new PdfSharp.Pdf.PdfDocument();
            // Iterate files
            foreach (var body in bodies)
            {
                using (MemoryStream ms = new MemoryStream(body))
                {
                    PdfSharp.Pdf.PdfDocument inputDoc = PdfSharp.Pdf.IO.PdfReader.Open(ms, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
                    // Iterate pages
                    for (int idx = 0; idx < inputDoc.PageCount; idx++)
                    {
                        outputDoc.AddPage(inputDoc.Pages[idx]);
                    }
                }
            }

            // The merged document is saved to memory and returned as bytes; nothing is written to
            // disk.
            using (MemoryStream ms = new MemoryStream())
            {
                outputDoc.Save(ms);
                return ms.ToArray();
            }

        }

        /// <summary>
        /// Called for a document passing the mail filter. An invoice form, or form code 0, counts
        /// as the Nakl part and any other form as the XML part. Nothing happens unless auto-export
        /// is enabled for that part. Exceptions are logged and not rethrown.
        /// </summary>
        public static void ExportDocumentFromMailFilter(Ctx context, long cardCode, long formCode = 0L, bool willBePrintedTwice = false)
        {
            IReps reps = ObjHelper.GetReps;
            try
            {
                PdfExportPart part = NaklFunction.IsNaklForm(formCode) || formCode == 0L ?
                                        PdfExportPart.Nakl : PdfExportPart.XML;
                if (reps.CheckAutoExportPDFEnabled(context.FirmCode, part))
                {
                    var result = reps.CanSaveExportedDocuments(context.FirmCode);
                    // No path: nothing is flagged or exported. No space: the card is flagged for
                    // one file and the user is told. Error: the card is flagged for one or two
                    // files with no export now. Any other result flags one file and exports at
                    // once.
                    if (result != PdfExportChkResult.NoPath && result != PdfExportChkResult.NoSpace)
                    {
                        if (result != PdfExportChkResult.Error)
                        {
                            reps.SetAutoExportPDFFlag(cardCode, PdfExportState.OneFile);
                            try
                            {
                                PDFExport pdfExport = new PDFExport(part, context);
                                // Runs the immediate export with signs for non-image-field
                                // documents; any failure only switches the context to
                                // ManualAccessError.
                                pdfExport.ExportSingleDocument(cardCode, true);
                            }
                            catch
                            {
                                context.PdfExportState = PdfExportStatus.ManualAccessError;
                            }
                        }
                        else
                        {
                            // When the save check fails, the document is only flagged; TwoFiles is
                            // chosen when it will be printed twice.
                            reps.SetAutoExportPDFFlag(cardCode, willBePrintedTwice == true ? PdfExportState.TwoFiles : PdfExportState.OneFile);
                        }
                    }
                    else if (result == PdfExportChkResult.NoSpace)
                    {
                        reps.SetAutoExportPDFFlag(cardCode, PdfExportState.OneFile);
                        context.ShowPDFExportStatusMessage(PdfExportErrorKind.NoRequiredSpace);
                    }
                }
            }
            catch (Exception ex)
            {
                MELVILIA.Config.Logger.LogException("PDFExport.ExportDocumentFromMailFilter", ex);
            }
        }

        /// <summary>
        /// Возвращает бинарного представления PDF документа с приложениями
        /// </summary>
        /// <param name="cardCode">Код карточки FCardCode</param>
        /// <returns>бинарное представления PDF документа с приложениями</returns>
        public static List<TransferPDFFile> ExportWithAppendixesToPDF(long cardCode, long currentFirm,
                bool fromBackground, bool exportWithKvt, bool fillSigner, ZDocumentImplData docImplData, Ctx ctx,
                Dictionary<string, string> cfg)
        {
            return ExportWithAppendixesToPDF(cardCode, currentFirm, fromBackground, exportWithKvt, fillSigner,
                docImplData, ctx, cfg, ctx.PrintSignImages);
        }

        /// <summary>
        /// Builds the transfer set: converted and stamped appendixes plus the rendered body, or a
        /// signed PDF appendix replaced by the body. Each name ends in ".pdf". It returns null when
        /// a file conversion is refused access, after showing a message.
        /// </summary>
        public static List<TransferPDFFile> ExportWithAppendixesToPDF(long cardCode, long currentFirm,
                bool fromBackground, bool exportWithKvt, bool fillSigner, ZDocumentImplData docImplData, Ctx ctx,
                Dictionary<string, string> cfg, bool printSignImages)
        {
            string signInfo;
            Image signImage;
            List<Image> lstSignQRImage = null;
            IAppendixRD appendixMaster = MELVILIA.Config.MELVILIAEnvironment.GetObject<IAppendixRD>();
            string pdfEdrpouKontr = "";
            // The body is rendered first with the barcode configuration; the partner EDRPOU it
            // returns is not used further here.
            byte[] bodyDocContent = ExportToPdf(ctx, docImplData, cfg, out pdfEdrpouKontr);
            CreateSignInfo(cardCode, docImplData, out signInfo, out signImage);
            if (ctx.ShowSignersInQR)
            {
                // QR images are collected only when the context shows signers as QR codes, so
                // lstSignQRImage stays null otherwise.
                CreateSignInfo(cardCode, docImplData, ctx.FirmCode, out lstSignQRImage);
            }

            // The document counts as unsigned only when the signer text, the composite image and
            // the QR list are all null.
            bool nothingSigned = signInfo == null && signImage == null && lstSignQRImage == null;
            var transferPDFFiles = new List<TransferPDFFile>();
            var appendixItems = docImplData.IsArchivedDoc
                    ? ObjHelper.Arc.GetAppendixes(cardCode, true)
                    : appendixMaster.GetAppendixesForDoc(cardCode);
            SDoc sDoc = ObjHelper.GetRTFs.GetSDocType(cardCode);
            foreach (var appendixItem in appendixItems)
            {
                // XML appendixes are left out of the transfer set; the extension test ignores
                // case.
                if (Path.GetExtension(appendixItem.FileName).ToLower() != ".xml")
                {
                    var oneFile = new TransferPDFFile();
                    oneFile.Data = appendixItem.Data;
                    oneFile.FileName = appendixItem.FileName;
                    oneFile.IsSigned = !nothingSigned;
                    oneFile.sDocType = sDoc;
                    oneFile.IsBody = appendixItem.IsPDF;
                    transferPDFFiles.Add(oneFile);
                }

            }
            foreach (var transferFile in transferPDFFiles)
            {
                // Unsigned documents convert every entry. Signed ones convert only the entries
                // that are not the body, because body entries get the rendered document below.
                if (nothingSigned || !transferFile.IsBody)
                {
                    try
                    {
                        transferFile.Data = ConvertToPDF(transferFile);
                        // An empty conversion, for example from an extension ConvertToPDF does not
                        // handle, is kept as is and gets no stamp or QR page.
                        if (transferFile.Data.Length == 0)
                        {
                            continue;
                        }
                        else
                        {
                            if (!nothingSigned)
                            {
                                using (System.IO.MemoryStream msO = new System.IO.MemoryStream())
                                {
                                    using (System.IO.MemoryStream msI = new System.IO.MemoryStream(transferFile.Data))
                                    {
                                        // Signer text is requested only when fillSigner is set and
                                        // signers are not shown as QR codes.
                                        transferFile.Data = PutStampAndInformationTextOnPDF(msI, msO, fillSigner && !ctx.ShowSignersInQR, signInfo, signImage, ctx.FillSignerInfo, printSignImages); ;
                                    }
                                }
                            }
                            // QR pages go on appendixes whenever the context shows signers as QR
                            // codes and the list is not empty.
                            if (lstSignQRImage?.Count > 0 && ctx.ShowSignersInQR)
                            {
                                using (System.IO.MemoryStream msO = new System.IO.MemoryStream())
                                {
                                    using (System.IO.MemoryStream msI = new System.IO.MemoryStream(transferFile.Data))
                                    {
                                        transferFile.Data = AddSignInformationQR(msI, msO, lstSignQRImage);
                                    }
                                }
                            }
                        }
                    }
                    catch (UnauthorizedAccessException)
                    {
                        ZvitShared.GUIDispatchers.MsgBox.Show(String.Format(DocEdit.SaveFileErrorMsg, transferFile.FileName, GalsaRix.FileAccessDenied),
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        signImage?.Dispose();
                        // The composite signer image is disposed before the early return, and the
                        // partly built list is dropped.
                        return null;
                    }
                }
            }
            RTFDocument rtfDoc = docImplData.GetDocumentInstance() as RTFDocument;
            var isPrintSignInfo = false;
            const string signerInfoMarkInRTF = "SIGNERINFO";
            // The template prints signer info itself when its schema contains SIGNERINFO after the
            // first character. In that case the body gets no stamp below, unless the template is
            // MULTIDOC.
            if (rtfDoc != null && rtfDoc.RTFReport != null && !string.IsNullOrEmpty(rtfDoc.RTFReport.RTFShema) &&
                rtfDoc.RTFReport.RTFShema.IndexOf(signerInfoMarkInRTF) > 0)
            {
                isPrintSignInfo = true;
            }
            // Runs with no null check on rtfDoc or its report, unlike the test just above. An
            // image field in the schema stops the signer image from being stamped on the body.
            var hasImageField = rtfDoc.RTFReport.RTFShema.IndexOf("IMAGEFIELD") >= 0;
            if (!nothingSigned)
            {
                if (docImplData.GetRTFTemplate().Charcode == "MULTIDOC" ||
                  !isPrintSignInfo)
                {
                    using (System.IO.MemoryStream ms_O = new System.IO.MemoryStream())
                    {
                        using (System.IO.MemoryStream ms_I = new System.IO.MemoryStream(bodyDocContent))
                        {
                            // The body gets signer text only when the template has no SIGNERINFO
                            // mark and the context fills signer info. It gets the signer image
                            // only when the schema has no image field and printSignImages is set.
                            bodyDocContent = PutStampAndInformationTextOnPDF(ms_I, ms_O, fillSigner && !ctx.ShowSignersInQR, signInfo, signImage, (!isPrintSignInfo && ctx.FillSignerInfo), (!hasImageField && printSignImages));
                        }
                    }
                }
            }

            // Only MULTIDOC bodies get a QR page here, because GetFormattedValues gave them no QR
            // list when rendering.
            if (!nothingSigned && docImplData.GetRTFTemplate().Charcode == "MULTIDOC" && fillSigner && ctx.ShowSignersInQR)
            {
                using (System.IO.MemoryStream ms_O = new System.IO.MemoryStream())
                {
                    using (System.IO.MemoryStream ms_I = new System.IO.MemoryStream(bodyDocContent))
                    {
                        bodyDocContent = AddSignInformationQR(ms_I, ms_O, lstSignQRImage);
                    }
                }
            }
            byte[] resultPDFContent = bodyDocContent;
            // With receipts requested, the partner receipt is added as extra sections when it has
            // any. The layout uses a 1000 by 800 size and 0.25 margins on every side.
            if (exportWithKvt)
            {
                MELVILIA.Report.Control.ReportAddInfo addInfo = PrintingBase.Create(ctx).GetReportAddInfo(cardCode, PdfKvtPrintType.Partner);
                if (addInfo != null && addInfo.Sections.Count > 0)
                {
                    using (var ms = new MemoryStream(bodyDocContent))
                    {
                        resultPDFContent = MELVILIA.Report.ReportDraw.ExtendDocumentWithSection(ms, addInfo, new SizeF(1000, 800),
                        new MELVILIA.Report.ReportMargin() { Left = (float)0.25, Top = (float)0.25, Right = (float)0.25, Bottom = (float)0.25 });
                    }
                }
            }

            string docName = GetDocName(docImplData);
            // Every character that is invalid in file names is removed. The index steps back after
            // each removal, so adjacent invalid characters are all caught.
            foreach (char invalidFileNameChar in Path.GetInvalidFileNameChars())
            {
                for (int i = 0; i < docName.Length; i++)
                {
                    if (docName[i] == invalidFileNameChar)
                    {
                        docName = docName.Remove(i, 1);
                        i--;
                    }
                }
            }
            // For an unsigned document the body is added as a new entry. It comes after the
            // appendixes.
            if (nothingSigned)
            {
                var oneFile = new TransferPDFFile();
                oneFile.Data = resultPDFContent;
                oneFile.FileName = docName;
                oneFile.IsSigned = !nothingSigned;
                oneFile.sDocType = sDoc;
                oneFile.IsBody = true;
                transferPDFFiles.Add(oneFile);
            }
            foreach (var transferFile in transferPDFFiles)
            {
                if (transferFile.IsBody)
                {
                    transferFile.Data = resultPDFContent;
                    transferFile.FileName = docName;
                    transferFile.IsSigned = !nothingSigned;
                    transferFile.sDocType = sDoc;
                }
                // ".pdf" is appended to every name, so an appendix "a.docx" becomes "a.docx.pdf".
                transferFile.FileName += ".pdf";
            }
            signImage?.Dispose();
            return transferPDFFiles;
        }

        /// <summary>
        /// Loads the PDF from dataMS and puts the signer image on its last page when given and
        /// allowed. It appends the signer text as extra pages when that text has signer lines and
        /// both flags allow it. The result is written to outMS and returned as bytes.
        /// </summary>
        private static byte[] PutStampAndInformationTextOnPDF(System.IO.MemoryStream dataMS, System.IO.MemoryStream outMS, bool fillSignerText, string signInfo, Image signImage, bool NeedToPutSignInfo = true, bool NeedToPutSignImages = true)
        {
            using (var processor = new DevExpress.Pdf.PdfDocumentProcessor())
            {
                processor.LoadDocument(dataMS);
                if (signImage != null & NeedToPutSignImages)
                {
                    AddSignImagePDF(processor, signImage);
                }
                // FillSignersInfo starts the text with a header and Environment.NewLine, so a text
                // equal to the bare header has no signer lines.
                if (signInfo != "Підписи:\r\n" && NeedToPutSignInfo & fillSignerText)
                {
                    AddSignInformationText(processor, signInfo);
                }
                processor.SaveDocument(outMS);
            }

            return outMS.ToArray();
        }

        /// <summary>
        /// Appends the signer text as new pages at the end of the loaded document. The text goes
        /// through a rich-text document exported as PDF/A-2b to a temporary file, whose bytes are
        /// then appended.
        /// </summary>
        private static void AddSignInformationText(PdfDocumentProcessor processor, string signInfo)
        {
            using (var textDoc = new DevExpress.XtraRichEdit.RichEditDocumentServer())
            {
                var opts = new DevExpress.XtraPrinting.PdfExportOptions()
                {
                    PdfACompatibility = DevExpress.XtraPrinting.PdfACompatibility.PdfA2b
                };
                textDoc.CreateNewDocument();
                textDoc.Text = signInfo.Replace("\n\n", "\n");
                string tempName = System.IO.Path.GetTempFileName();
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(tempName, System.IO.FileMode.Create))
                    {
                        textDoc.ExportToPdf(fs, opts);
                    }
                    processor.AppendDocument(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(tempName)));
                }
                finally
                {
                    // The temporary file is deleted even when the export or append fails.
                    System.IO.File.Delete(tempName);
                }
            }
        }

        /// <summary>
        /// Adds one page after the last page, with the same media box, and stacks the QR images
        /// from (5, 5) downward. Images wider than the page are scaled to its width with their
        /// proportions kept. With a null list it returns null and outMS is left untouched.
        /// </summary>
        private static byte[] AddSignInformationQR(System.IO.MemoryStream dataMS, System.IO.MemoryStream outMS, List<Image> lstSignQRImage, float DrawingDpi = 72f)
        {
            if (lstSignQRImage == null)
            {
                return null;
            }

            using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
            {
                processor.LoadDocument(dataMS);
                var pages = processor.Document.Pages;
                PdfPage firstPage = pages[pages.Count - 1];
                PdfPage newPage = processor.AddNewPage(firstPage.MediaBox);
                using (PdfGraphics graph = processor.CreateGraphics())
                {
                    // Подготавлиаем графическое представление
                    SizeF pageSize = PrepareGraphics(newPage, graph);
                    float maxw = pageSize.Width;
                    PointF pointF = new PointF(5, 5);
                    // Добавляем на страницу штрихкоды подписаннтов
                    foreach (var signImage in lstSignQRImage)
                    {
                        SizeF imgSize = new SizeF(signImage.Width, signImage.Height);
                        if (signImage.Size.Width > maxw)
                        {
                            // For a page 595 wide and an image of 700 by 200 the scale is 0.85, so
                            // it is drawn about 595 by 170.
                            float scale = maxw / signImage.Width;
                            imgSize = new SizeF(maxw, (signImage.Height * scale));
                        }
                        RectangleF dest = new RectangleF(pointF, imgSize);
                        graph.DrawImage(signImage, dest);
                        graph.AddToPageForeground(newPage, DrawingDpi, DrawingDpi);
                        pointF.Y += signImage.Size.Height;
                    }
                }
                processor.SaveDocument(outMS);
            }

            return outMS.ToArray();
        }

        /// <summary>
        /// Draws the text in a box inset 95 units from each edge, using the point as the page's
        /// width and height. A page of (595, 842) gives a box at (95, 95) sized 405 by 652.
        /// </summary>
        private static void DrawTextInPDF(PdfGraphics graph, PointF pageSize, string signInfo)
        {
            SolidBrush brush = (SolidBrush)Brushes.Black;
            using (Font font = new System.Drawing.Font("Times New Roman", 10, FontStyle.Regular))
            {
                Point point = new Point(95, 95);
                RectangleF textRectangle = new RectangleF(point, new SizeF(pageSize.X - point.X * 2, pageSize.Y - point.Y * 2));
                string sSignInfo = signInfo.Replace("\n\n", "\n");
                graph.DrawString(sSignInfo, font, brush, textRectangle);
            }
        }

        /// <summary>
        /// Draws the signer image on the document's last page, centred across the width and limited
        /// to the width minus 40. It is placed so that its bottom lies 95 units short of the page
        /// height.
        /// </summary>
        private static void AddSignImagePDF(PdfDocumentProcessor processor, Image signImage, float DrawingDpi = 72f)
        {
            var pages = processor.Document.Pages;
            PdfPage firstPage = pages[pages.Count - 1];
            using (PdfGraphics graph = processor.CreateGraphics())
            {
                // Подготавлиаем графическое представление
                SizeF pageSize = PrepareGraphics(firstPage, graph);
                Image img = signImage;
                float maxw = pageSize.Width - 40;
                SizeF imgSize = new SizeF(img.Width, img.Height);
                if (img.Size.Width > maxw)
                {
                    float scale = maxw / img.Width;
                    imgSize = new SizeF(maxw, (img.Height * scale));
                }
                // On a 595 by 842 page a 555 by 80 image lands at x = 20 and y = 842 − 80 − 95 =
                // 667.
                PointF pointF = new PointF(pageSize.Width / 2 - imgSize.Width / 2, pageSize.Height - imgSize.Height - 95);
                RectangleF dest = new RectangleF(pointF, imgSize);

                // Keeps the image lossless, so the transparent background made by FillSignImage
                // survives in the PDF.
                graph.ConvertImagesToJpeg = false;
                graph.DrawImage(img, dest);
                graph.AddToPageForeground(firstPage, DrawingDpi, DrawingDpi);

            }
        }

        /// <summary>
        /// Sets the graphics so that drawing uses the page's upright coordinates whatever its
        /// Rotate value, and returns the upright size. For 90 and 270 the crop box width and height
        /// swap places, so a 595 by 842 page rotated 90 gives 842 by 595. Rotations other than 90,
        /// 180 and 270 are left alone.
        /// </summary>
        private static SizeF PrepareGraphics(PdfPage page, PdfGraphics graphics)
        {
            PdfRectangle pageSize = page.CropBox;
            float pageWidth = (float)pageSize.Width;
            float pageHeight = (float)pageSize.Height;
            switch (page.Rotate)
            {
                case 90:
                    graphics.RotateTransform(-90);
                    graphics.TranslateTransform(-pageHeight, 0);
                    return new SizeF(pageHeight, pageWidth);
                case 180:
                    graphics.RotateTransform(-180);
                    graphics.TranslateTransform(-pageWidth, -pageHeight);
                    return new SizeF(pageWidth, pageHeight);
                case 270:
                    graphics.RotateTransform(-270);
                    graphics.TranslateTransform(0, -pageWidth);
                    return new SizeF(pageHeight, pageWidth);
                default:
                    return new SizeF(pageWidth, pageHeight);
            }
        }

        /// <summary>
        /// Base file name without extension. One document name is returned as it is. Archived
        /// documents use their name, number and date in dd.MM.yyyy. Every other case asks the
        /// repository for the card's name.
        /// </summary>
        private static string GetDocName(ZDocumentImplData docData)
        {
            if (docData.FDocumentName == "Ліцензія")
            {
                return docData.FDocumentName;
            }
            if (docData.IsArchivedDoc)
            {
                var docInstance = docData.GetDocumentInstance();
                var num = docInstance.GetStringValue("NUM");
                var docDate = docInstance.GetDateValue("DOCDATE");
                return $"{docData.FDocumentName} №{num} від {docDate:dd.MM.yyyy}";
            }
            return ObjHelper.GetRTFs.GetDocName(docData.FCardCode);
        }
        /// <summary>
        /// Метод для конвертации в ПДФ формат.
        /// </summary>
        /// <remarks> Массив байт поступается на конвертацию, которую вычисляет им расширения и конвериует, после чего он бросает массив байт </remarks>
        public static byte[] ConvertToPDF(TransferPDFFile file)
        {
            var convertAppendixes = new DevExpress.XtraPrinting.PdfExportOptions();

            string fileExt = Path.GetExtension(file.FileName).ToLower();
            using (MemoryStream msConverted = new System.IO.MemoryStream())
            {
                switch (fileExt)
                {
                    case ".doc":
                    case ".txt":
                    case ".rtf":
                    case ".docx":
                        DevExpress.XtraRichEdit.RichEditDocumentServer docWord = new DevExpress.XtraRichEdit.RichEditDocumentServer();
                        docWord.LoadDocument(file.Data);
                        var opts = new DevExpress.XtraPrinting.PdfExportOptions()
                        {
                            DocumentOptions =
                            {
                                Author = "Ivan Sample"
                            },
                            Compressed = false,
                            ImageQuality = DevExpress.XtraPrinting.PdfJpegImageQuality.Highest
                        };
                        // The export uses convertAppendixes, built with default options at the top
                        // of the method.
                        docWord.ExportToPdf(msConverted, convertAppendixes);
                        break;
                    case ".xls":
                    case ".xlsx":
                        DevExpress.Spreadsheet.Workbook excelWord = new DevExpress.Spreadsheet.Workbook();
                        excelWord.LoadDocument(file.Data);
                        // A workbook counts as empty when no worksheet has a non-empty cell. A
                        // sheet whose cells cannot be read also counts as empty, and the scan goes
                        // on to the next sheet.
                        bool isAllEmpty = true;
                        foreach (var worksheet in excelWord.Worksheets)
                        {
                            try
                            {
                                var cells = worksheet.GetExistingCells();
                                if (cells.Count() == 0)
                                {
                                    continue;
                                }
                                foreach (var cel in cells)
                                {
                                    if (!cel.Value.IsEmpty)
                                    {
                                        isAllEmpty = false;
                                        break;
                                    }
                                }
                                if (!isAllEmpty)
                                {
                                    break;
                                }
                            }
                            catch
                            {
                                isAllEmpty = true;
                            }
                        }
                        // An empty workbook becomes one blank Letter page, and the case ends there
                        // without exporting the workbook.
                        if (isAllEmpty)
                        {
                            using (DevExpress.Pdf.PdfDocumentProcessor emptyPdfProcessor = new PdfDocumentProcessor())
                            {
                                emptyPdfProcessor.CreateEmptyDocument();
                                emptyPdfProcessor.RenderNewPage(DevExpress.Pdf.PdfPaperSize.Letter, emptyPdfProcessor.CreateGraphics());
                                emptyPdfProcessor.SaveDocument(msConverted);
                                break;
                            }
                        }
                        excelWord.ExportToPdf(msConverted, convertAppendixes);
                        break;
                    case ".pdf":
                        // PDF data is copied as it is.
                        msConverted.Write(file.Data, 0, file.Data.Length);
                        break;
                    case ".jpg":
                    case ".png":
                    case ".jpeg":
                        using (DevExpress.XtraRichEdit.RichEditDocumentServer docImage = new DevExpress.XtraRichEdit.RichEditDocumentServer())
                        {
                            var sec = docImage.Document.Sections[0];
                            sec.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                            sec.Margins.Top = 0;
                            sec.Margins.Left = 0;
                            sec.Margins.Bottom = 0;
                            sec.Margins.Right = 0;

                            using (var msImg = new MemoryStream(file.Data))
                            {
                                DevExpress.XtraRichEdit.API.Native.DocumentImage image = docImage.Document.Images.Append(DevExpress.XtraRichEdit.API.Native.DocumentImageSource.FromStream(msImg));
                                // The image is scaled by the smaller of the width and height
                                // ratios, so it fits the A4 page with its proportions kept. A page
                                // 100 by 141 and an image 200 by 100 give min(0.5, 1.41) = 0.5.
                                var minSc = Math.Min((docImage.Document.Sections[0].Page.Width) / image.OriginalSize.Width,
                                   (docImage.Document.Sections[0].Page.Height) / image.OriginalSize.Height);
                                image.ScaleX = minSc;
                                image.ScaleY = minSc;
                                docImage.ExportToPdf(msConverted, convertAppendixes);
                                break;
                            }
                        }
                }
                return msConverted.ToArray();
            }

        }

        #region Supplementary methods
        /// <summary>
        /// Finds the signing data and turns it into the signer text and the composite signer image.
        /// Archived documents take the first row of the archive's signing data, and get nulls when
        /// there is none. Live documents use the card's signing blob, or the journal as a fallback.
        /// Without data both outputs stay null.
        /// </summary>
        private static void CreateSignInfo(long cardCode, ZDocumentImplData docImplData, out string signInfo, out Image signImage)
        {
            int docState = (int)ObjHelper.GetReps.GetDocSTT(cardCode);
            signInfo = null;
            signImage = null;

            byte[] docSignData = null;

            if (docImplData != null && docImplData.IsArchivedDoc)
            {
                ZvitData.RepDS.DOCSIGNDataTable docSigns =
                       ObjHelper.GetReps.GetDocumentSigningDataFromArchive(docImplData.XMLArchive, cardCode);
                if (docSigns != null)
                {
                    // Only the first signing row of the archive is used.
                    docSignData = docSigns[0].SIGNFILE;
                }
                else
                {
                    signInfo = null;
                    signImage = null;
                    return;
                }
            }
            else
            {
                docSignData = ObjHelper.GetReps.GetDocumentSigningBlob(cardCode);

                // Если документ ушел на сторону клиента посредством КБ, а макет существует только там и был подписан
                // то на стороне отправителя мы не получим макет ни в таблице cardimages, ни в таблице cardjournal
                // поэтому пытаемся получить его в кардджоурнале последней по привязке к данной карточке формы
                // взять его только там, где документ поехал по условному пути ROUTE
                if (docSignData == null &&
                    ObjHelper.GetRTFs.GetDocRoute(cardCode) == RTFDocRoute.External)
                {
                    // все документы будут по отправщику c операцией выписка
                    var operLogRows = ObjHelper.GetReps.GetMinCardJournal(cardCode).Select("OPERTYPE=" + (int)DocSendStt.Recieved);
                    if (operLogRows.Length > 0)
                    {
                        docSignData = ObjHelper.GetReps.GetCardJournalData(Convert.ToInt64(operLogRows[operLogRows.Length - 1]["CODE"]));
                    }
                }
            }

            MessageParsingData.OpInfo opInfo = null;
            if (docSignData != null)
            {
                FillSignersInfo(docSignData, out opInfo, cardCode, out signInfo);
                // The parsed operation info from FillSignersInfo is needed to match live
                // documents' images to their signers.
                FillSignImage(opInfo, cardCode, docImplData, out signImage);
            }
        }

        /// <summary>
        /// Same lookup of the signing data as the other overload, but the result is turned into one
        /// QR image per signer for the firm. The list stays null without data.
        /// </summary>
        private static void CreateSignInfo(long cardCode, ZDocumentImplData docImplData, long firmCode, out List<Image> lstSignQRImage)
        {
            lstSignQRImage = null;
            byte[] docSignData = null;
            if (docImplData != null && docImplData.IsArchivedDoc)
            {
                ZvitData.RepDS.DOCSIGNDataTable docSigns =
                       ObjHelper.GetReps.GetDocumentSigningDataFromArchive(docImplData.XMLArchive, cardCode);
                if (docSigns != null)
                {
                    docSignData = docSigns[0].SIGNFILE;
                }
                else
                {
                    return;
                }
            }
            else
            {
                // договорились,что QR штрихкод будет формироваться при наличии печатной формы документа 
                // на противоположной стороне документооборота(у получателя)
                docSignData = ObjHelper.GetReps.GetDocumentSigningBlob(cardCode);

                // Если документ ушел на сторону клиента посредством КБ, а макет существует только там и был подписан
                // то на стороне отправителя мы не получим макет ни в таблице cardimages, ни в таблице cardjournal
                // поэтому пытаемся получить его в кардджоурнале последней по привязке к данной карточке формы
                // взять его только там, где документ поехал по условному пути ROUTE
                if (docSignData == null &&
                    ObjHelper.GetRTFs.GetDocRoute(cardCode) == RTFDocRoute.External)
                {
                    // все документы будут по отправщику c операцией выписка
                    var operLogRows = ObjHelper.GetReps.GetMinCardJournal(cardCode).Select("OPERTYPE=" + (int)DocSendStt.Recieved);
                    if (operLogRows.Length > 0)
                    {
                        docSignData = ObjHelper.GetReps.GetCardJournalData(Convert.ToInt64(operLogRows[operLogRows.Length - 1]["CODE"]));
                    }
                }
            }

            if (docSignData != null)
            {
                SignersInfoQR.FillSignersInfo_QR(docSignData, cardCode, docImplData, firmCode, out lstSignQRImage);
            }
        }

        /// <summary>
        /// Builds one image from the signers' images placed side by side, or returns null when none
        /// are found. Archived documents use every stored image. Live documents take, for each
        /// signer, the first image with data and a sign state whose DRFO matches. The state must
        /// equal the signer's, or the signer must have the non-qualified-certificate error and the
        /// image a state other than 2.
        /// </summary>
        private static void FillSignImage(MessageParsingData.OpInfo opInfo, long cardCode, ZDocumentImplData docImplData, out Image signImage)
        {
            int height = 0;
            int width = 0;

            #region get signers images

            List<Image> imgList = new List<Image>();
            if (docImplData.IsArchivedDoc)
            {
                foreach (var imgDataRow in ObjHelper.Arc.GetDocImages(cardCode))
                {
                    ZvitData.SignImagesDS.CARDSIGNIMGRow imgRow = imgDataRow as ZvitData.SignImagesDS.CARDSIGNIMGRow;
                    if (imgRow.IMG != null)
                    {
                        Image droppedImg = Image.FromStream(new System.IO.MemoryStream(imgRow.IMG));
                        if (droppedImg.Height > height)
                        {
                            height = droppedImg.Height;
                        }

                        width += droppedImg.Width;
                        imgList.Add(droppedImg);
                    }
                }
            }
            else
            {
                var imgTable = ObjHelper.GetRTFs.GetDocImages(cardCode);
                foreach (MessageParsingData.OpSigner signer in opInfo.Signers)
                {
                    foreach (ZvitData.RTFTmplDS.RDIMAGERow imgRow in imgTable)
                    {
                        if (!imgRow.IsIMGDATANull()
                            && !imgRow.IsSIGNSTATENull()
                            && imgRow.DRFO == signer.DRFO)
                        {
                            if (imgRow.IsSIGNSTATENull() || (int)signer.SignState == imgRow.SIGNSTATE ||
                                signer.SignState == DocSignState.Error_NonQualifiedCertif && imgRow.SIGNSTATE != 2)
                            {
                                Image droppedImg = Image.FromStream(new System.IO.MemoryStream(imgRow.IMGDATA));

                                if (droppedImg.Height > height)
                                {
                                    height = droppedImg.Height;
                                }

                                width += droppedImg.Width;
                                imgList.Add(droppedImg);
                                break;
                            }
                        }
                    }
                }
            }
            #endregion

            if (width > 0)
            {
                // The canvas is 1.1 times the summed widths by 1.1 times the tallest height.
                // Images of 100 by 50 and 200 by 80 give 330 by 88.
                Bitmap newImg = new Bitmap((int)(width * 1.1f), (int)(height * 1.1f), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                using (Graphics graph = Graphics.FromImage(newImg))
                {
                    int cumulativeWidth = 0;


                    // Each image is enlarged by 1.1 and drawn after the previous one, with its
                    // bottom on the canvas bottom. In the example above the first goes to (0, 33)
                    // at 110 by 55 and the second to (110, 0) at 220 by 88.
                    foreach (Image img in imgList)
                    {
                        //system resample
                        Bitmap imgResampled = new Bitmap((int)(img.Width * 1.1f), (int)(img.Height * 1.1f), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                        using (Graphics gr = Graphics.FromImage(imgResampled))
                        {
                            gr.DrawImage(img, 0, 0, img.Width * 1.1f, img.Height * 1.1f);
                        }
                        for (int i = 0; i < imgResampled.Width; i++)
                        {
                            for (int j = 0; j < imgResampled.Height; j++)
                            {
                                var pix = imgResampled.GetPixel(i, j);
                                // Pixels closer than 30 to white in RGB distance become fully
                                // transparent. (240, 240, 240) is about 26 away and is cleared;
                                // (230, 230, 230) is about 43 away and kept.
                                if ((int)(Math.Sqrt(Math.Pow(pix.R - Color.White.R, 2) + Math.Pow(pix.G - Color.White.G, 2) + Math.Pow(pix.B - Color.White.B, 2))) < 30)
                                {
                                    imgResampled.SetPixel(i, j, Color.FromArgb(0, pix.R, pix.G, pix.B));
                                }
                            }
                        }
                        graph.DrawImage(imgResampled, cumulativeWidth, newImg.Height - imgResampled.Height, imgResampled.Width, imgResampled.Height);
                        cumulativeWidth += imgResampled.Width;
                        imgResampled.Dispose();
                        // The source images are disposed once they are drawn; the caller owns and
                        // disposes the returned composite.
                        img.Dispose();
                    }
                }
                signImage = newImg;
            }
            else
            {
                signImage = null;
            }
        }

        /// <summary>
        /// Parses the signing data and builds the signer text: a header line, then one line per
        /// signer with DRFO, name, title, issuer and serial number. The time comes from the
        /// signer's timestamp at the same index when it is set. Otherwise it is the journal date of
        /// the send state that matches the signer's sign state, and it is left out when neither
        /// exists.
        /// </summary>
        private static void FillSignersInfo(byte[] docSignData, out MessageParsingData.OpInfo opInfo,
                long cardCode, out string signInfo)
        {
            ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(docSignData, false, out opInfo, true, true);

            List<DateTime> timeStamps = new List<DateTime>();
            if (opInfo.TimeStamps == null)
            {
                timeStamps = new List<DateTime>();
            }
            else
            {
                timeStamps = new List<DateTime>(opInfo.TimeStamps);
            }

            StringBuilder sb = new StringBuilder("Підписи:");
            sb.AppendLine();

            Dictionary<int, string> journalTime = new Dictionary<int, string>();
            foreach (ZvitData.DocJournalDS.CARDJOURNALOPERRow journalRow in ObjHelper.GetReps.GetCardJournalWithoutDataLite(cardCode))
            {
                if (!journalRow.IsOPERTYPENull() && !journalRow.IsOPERDATENull())
                {
                    // When a journal has several rows of one operation type, the last row read
                    // sets the date.
                    journalTime[journalRow.OPERTYPE] = journalRow.OPERDATE.ToString("dd.MM.yyyy HH:mm:ss");
                }
            }


            for (int i = 0; i < opInfo.Signers.Count; ++i)
            {
                MessageParsingData.OpSigner signer = opInfo.Signers[i];

                DocSendStt sstt = RDUtils.GetSendSttForSignState(signer.SignState);
                if (timeStamps.Count > i && timeStamps[i] > DateTime.MinValue)
                {
                    // Timestamps pair with signers by index, so a list shorter than the signer
                    // list leaves the later signers to the journal dates.
                    sb.AppendFormat("\n\r{0}; {1}; {2}; {3}; SN: {4}; Time: {5}", signer.DRFO, signer.Name, signer.Title, signer.Issuer, signer.SN, timeStamps[i]);
                }
                else
                {
                    string journalDate;
                    journalTime.TryGetValue((int)sstt, out journalDate);
                    if (string.IsNullOrEmpty(journalDate))
                    {
                        sb.AppendFormat("\n\r{0}; {1}; {2}; {3}; SN: {4}", signer.DRFO, signer.Name, signer.Title, signer.Issuer, signer.SN);
                    }
                    else
                    {
                        sb.AppendFormat("\n\r{0}; {1}; {2}; {3}; SN: {4}; Time: {5}", signer.DRFO, signer.Name, signer.Title, signer.Issuer, signer.SN, journalDate);
                    }
                }

                sb.AppendLine();
            }
            signInfo = sb.ToString();
        }
        #endregion
    }
}
#endregion
