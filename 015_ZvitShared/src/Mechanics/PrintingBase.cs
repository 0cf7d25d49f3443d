using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Report;
using ZvitInterface;
using ZvitInterface.MessageParsingData;
using ZvitShared.Helpers;
using ZvitShared.MessageParsing;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// The printing of the program's documents in a context (the client's, or the service's in automatic processing):
	/// the client's print (DocPrint) builds on it, and the PDF export prints through it into its ExportPath.
	/// </summary>
	[Serializable]
	public class PrintingBase : IDisposable
	{
		/// <summary>
		/// The open invoice changed for the print of an instance (the first of two when firstOfTwo, else the second or
		/// the only one), to be given back by the transform's RevertChanges; see NaklVerTransform (no field shows the
		/// instance, so nothing changes).
		/// </summary>
		public static NaklVerTransform PerformNaklTransform(ZDocumentImplData doc, bool firstOfTwo)
		{
			return new NaklVerTransform();
		}

		protected readonly Ctx _Ctx;

		public string ExportPath;

		/// <summary>The view of the document being printed, which the printing lays out and draws page by page.</summary>
		[NonSerialized]
		protected MELVILIA.Designer.Control.ViewVisualDocument _ViewVisualDoc;

		public PrintingBase(Ctx ctx)
		{
			_Ctx = ctx;
		}

		public static PrintingBase Create(Ctx ctx)
		{
			return new PrintingBase(ctx);
		}

		/// <summary>Whether the signers' pictures are printed, as the context's settings say.</summary>
		public bool PrintSignImages
		{
			get { return _Ctx.PrintSignImages; }
		}

		/// <summary>Whether the documents' status stamps print, as the context's settings say.</summary>
		public bool PrintStampImages
		{
			get { return _Ctx.PrintStampImages; }
		}

		/// <summary>Whether the pages are numbered in print, as the user's print settings say.</summary>
		public bool PrintPageNums
		{
			get
			{
				bool pageNumbers, firstPageNumber;
				ObjHelper.GetUser.GetPrintPageNumsSettings(_Ctx.IdUser, out pageNumbers, out firstPageNumber);
				return pageNumbers;
			}
		}

		/// <summary>Whether the first page is numbered too, as the user's print settings say.</summary>
		public bool PrintFirstPageNum
		{
			get
			{
				bool pageNumbers, firstPageNumber;
				ObjHelper.GetUser.GetPrintPageNumsSettings(_Ctx.IdUser, out pageNumbers, out firstPageNumber);
				return firstPageNumber;
			}
		}

		/// <summary>
		/// The signers of the document as its layout shows them (ReportShema.QrSignerInfoImage): the QR code of its
		/// first signer when the context prints the signers as QR codes, else none.
		/// </summary>
		public static void SetDocInfoQR(Ctx ctx, ZDocumentImplData docData, MELVILIA.Document.VisualDocument visualDoc)
		{
			if (visualDoc == null)
				return;
			Image image = null;
			OpInfo opInfo = ctx.ShowSignersInQR ? GetSignOpInfo(docData) : null;
			if (opInfo != null)
			{
				List<Image> images = null;
				SignersInfoQR.FillSignersInfo_QR(opInfo, docData.FCardCode, docData, ctx, ref images);
				if (images != null && images.Count > 0)
					image = images[0];
			}
			visualDoc.Report.QrSignerInfoImage = image;
		}

		/// <summary>
		/// The text of the document's signers that its layout prints beside the QR code (ReportShema.SignersText),
		/// one line a signer, when the context fills the signers' information; with <paramref name="refresh"/> the
		/// shown report is rebuilt with it.
		/// </summary>
		public static void FillSigners(Ctx ctx, bool refresh, ZDocumentImplData docData, MethodInvoker rebuild, bool forPrint)
		{
			MELVILIA.Document.VisualDocument visualDoc = docData.GetDocumentInstance();
			if (visualDoc == null)
				return;
			OpInfo opInfo = ctx.FillSignerInfo ? GetSignOpInfo(docData) : null;
			string text = null;
			if (opInfo != null && opInfo.Signers != null && opInfo.Signers.Count > 0)
			{
				StringBuilder sb = new StringBuilder("Підписи документа:");
				sb.AppendLine();
				foreach (OpSigner signer in opInfo.Signers)
				{
					sb.AppendFormat("{0}; {1}; {2}; {3}; SN: {4}", string.IsNullOrEmpty(signer.DRFO) ? signer.EDRPOU : signer.DRFO,
						signer.Name, signer.Title, signer.Issuer, signer.SN);
					sb.AppendLine();
				}
				text = sb.ToString();
			}
			visualDoc.Report.SignersText = text;
			if (refresh && rebuild != null)
				rebuild();
		}

		/// <summary>
		/// The picture cells of the layout that show a signature (file names with IMGBUHSIGN, IMGDIRSIGN, IMGPREDSTAMP)
		/// by the signing state that shows them, each with its own IsSign; they are hidden until that state is
		/// reached (as UCDocEdit's own check does it). Null when the layout has none.
		/// </summary>
		public static Dictionary<DocSignState, object[]> CheckForSignImages(ZDocumentImplData docData, MELVILIA.Document.VisualDocument visualDoc)
		{
			Dictionary<DocSignState, object[]> signImageList = null;
			if (visualDoc == null || !docData.FTmpl.HasImages)
				return null;
			foreach (ReportRow row in visualDoc.Report.Rows)
			{
				foreach (ReportCell cell in row.Cells)
				{
					ReportImageCell imgCell = cell as ReportImageCell;
					if (imgCell == null)
						continue;
					string ext = Path.GetExtension(imgCell.FileName);
					if (string.IsNullOrEmpty(ext))
						continue;
					string fn = imgCell.FileName.Replace(ext, "").ToUpper();
					DocSignState state;
					if (fn.Contains("IMGBUHSIGN"))
						state = DocSignState.BuhgalterSigned;
					else if (fn.Contains("IMGDIRSIGN"))
						state = DocSignState.DirectorSigned;
					else if (fn.Contains("IMGPREDSTAMP"))
						state = DocSignState.FullSigned;
					else
						continue;
					if (signImageList == null)
						signImageList = new Dictionary<DocSignState, object[]>();
					imgCell.CanDraw = false;
					signImageList.Add(state, new object[] { imgCell.IsSign, imgCell });
					imgCell.IsSign = true;
				}
			}
			return signImageList;
		}

		/// <summary>
		/// Shows the signature pictures of the signing states the document has reached (its signers' roles in the
		/// signature block; the stamp's also once it is signed in full) and hides the others.
		/// </summary>
		public static void RefreshDocSignImages(Ctx ctx, ZDocumentImplData docData, MELVILIA.Designer.Control.ViewVisualDocument view,
			Dictionary<DocSignState, object[]> signImageList)
		{
			if (signImageList == null)
				return;
			List<DocSignState> reached = GetReachedSignStates(docData);
			foreach (KeyValuePair<DocSignState, object[]> item in signImageList)
			{
				ReportImageCell cell = (ReportImageCell)item.Value[1];
				bool show = reached.Contains(item.Key);
				cell.CanDraw = show;
				cell.IsSign = show ? (bool)item.Value[0] : true;
			}
		}

		/// <summary>
		/// The report's pictures of the signatures (Report.SignerImages) by the stamp they stand for: those of the
		/// signing states the document has reached.
		/// </summary>
		public static void RefreshDocSignImages(Ctx ctx, ZDocumentImplData docData, Dictionary<StampKind, List<Image>> signerImages,
			Dictionary<DocSignState, object[]> signImageList)
		{
			signerImages.Clear();
			if (signImageList == null)
				return;
			List<DocSignState> reached = GetReachedSignStates(docData);
			foreach (KeyValuePair<DocSignState, object[]> item in signImageList)
			{
				ReportImageCell cell = (ReportImageCell)item.Value[1];
				if (!reached.Contains(item.Key) || cell.FileBuff == null || cell.FileBuff.Length == 0)
					continue;
				StampKind kind = item.Key == DocSignState.BuhgalterSigned ? StampKind.BuhSign
					: item.Key == DocSignState.DirectorSigned ? StampKind.DirSign : StampKind.Stamp;
				List<Image> images;
				if (!signerImages.TryGetValue(kind, out images))
					signerImages[kind] = images = new List<Image>();
				images.Add(Image.FromStream(new MemoryStream(cell.FileBuff)));
			}
		}

		/// <summary>Places the signature pictures of the document being printed, when the settings print them.</summary>
		public void PlaceSigns(ZDocumentImplData docData)
		{
			if (_ViewVisualDoc == null)
				return;
			Dictionary<DocSignState, object[]> signImageList = CheckForSignImages(docData, _ViewVisualDoc.VisualDocument);
			if (PrintSignImages)
				RefreshDocSignImages(_Ctx, docData, _ViewVisualDoc, signImageList);
		}

		/// <summary>
		/// The stamps of the document being printed, as its editor shows them: the status stamp of its sending (an
		/// invoice's and an excise invoice's own pictures; the approval, or the tax office's answer of a covering form),
		/// the partner's stamp of an invoice this side did not send, and the trash stamp.
		/// </summary>
		public void RefreshStatusStamps(ZDocumentImplData docData)
		{
			if (_ViewVisualDoc == null || _ViewVisualDoc.Report == null)
				return;
			bool accepted = false, notAccepted = false, naklForm = false;
			int statusNakl = 0, statusPerson = -1;
			bool exciseForm = NaklFunction.IsExciseForm((long)docData.FormCode);
			if (NaklFunction.IsCoveringForm(docData.FormCode))
			{
				naklForm = NaklFunction.IsNaklForm(docData.FormCode);
				if (!docData.IsArchivedDoc)
					ObjHelper.GetNakl.GetNaklSendStatuses(docData.FCardCode, docData.FormCode, out statusNakl, out statusPerson);
				else
					ObjHelper.GetRDHistory.GetNaklSendStatuses(docData.FCardCode, docData.FormCode, out statusNakl, out statusPerson);
				if ((NaklStatus)statusNakl == NaklStatus.Accepted)
					accepted = true;
				else if ((NaklStatus)statusNakl == NaklStatus.NotAccepted)
					notAccepted = true;

				NaklMoveType naklType = NaklMoveType.Incoming;
				MELVILIA.Document.VisualDocument visualDoc = _ViewVisualDoc.VisualDocument;
				var propInfo = visualDoc == null ? null : visualDoc.GetPropertyInfoByName(ZvitInterface.Doc.DocData.NAKL_TYPE);
				if (propInfo != null)
					naklType = (NaklMoveType)visualDoc.GetLongValue(propInfo);
				if (naklType == NaklMoveType.Outcoming)
				{
					if (docData.FDocSendStt == DocSendStt.AcceptedFromImported)
						statusPerson = (int)NaklResultMessageStatusEnum.IMPORTED;
					else if (docData.FDocSendStt == DocSendStt.NotAcceptedFromImported)
						statusPerson = (int)NaklResultMessageStatusEnum.NOT_IMPORTED;
				}
			}

			Bitmap stamp = null;
			switch (docData.FDocSendStt)
			{
				case DocSendStt.SentAndAccepted:
					stamp = exciseForm ? ZvitInterface.Doc.DocEdit.ERAN_Reg : naklForm ? ZvitInterface.Doc.DocEdit.imageAccepted3 : ZvitInterface.Doc.DocEdit.imgAccepted2;
					break;
				case DocSendStt.SentAndNotAccepted:
					stamp = naklForm ? ZvitInterface.Doc.DocEdit.imageReturned3 : ZvitInterface.Doc.DocEdit.imgNotAccepted2;
					break;
				case DocSendStt.Revoked:
					stamp = ZvitInterface.Doc.DocEdit.imageReturned3;
					break;
				case DocSendStt.ServerRejected:
					stamp = ZvitInterface.Doc.DocEdit.docRejected;
					break;
				default:
					if (ObjHelper.GetRTFs.CheckDocumentApproved(docData.FCardCode))
						stamp = ZvitInterface.Doc.DocEdit.docApproved;
					else if (exciseForm && accepted)
						stamp = ZvitInterface.Doc.DocEdit.ERAN_Reg;
					else if (accepted)
						stamp = naklForm ? ZvitInterface.Doc.DocEdit.imageAccepted3 : ZvitInterface.Doc.DocEdit.imgAccepted2;
					else if (notAccepted)
						stamp = naklForm ? ZvitInterface.Doc.DocEdit.imageReturned3 : ZvitInterface.Doc.DocEdit.imgNotAccepted2;
					break;
			}
			if (stamp != null)
				stamp.SetResolution(250, 250);
			_ViewVisualDoc.Report.StatusStamp = stamp;

			Bitmap stampPerson = null;
			int senderType = naklForm ? (int)ObjHelper.GetNakl.GetNaklSender(docData.FCardCode, docData.FormCode) : (int)MailAddrType.Sender;
			if (senderType != (int)MailAddrType.Sender)
			{
				if (statusPerson == (int)NaklResultMessageStatusEnum.IMPORTED)
					stampPerson = ZvitInterface.Doc.DocEdit.imgPartnImported2;
				else if (statusPerson == (int)NaklResultMessageStatusEnum.NOT_IMPORTED)
					stampPerson = ZvitInterface.Doc.DocEdit.imgPartnReturned2;
				else if (statusPerson == (int)NaklResultMessageStatusEnum.DELIVERED)
					stampPerson = ZvitInterface.Doc.DocEdit.imgPartnDelivered2;
			}
			if (stampPerson != null)
				stampPerson.SetResolution(250, 250);
			_ViewVisualDoc.Report.StatusStampPerson = stampPerson;

			Bitmap stampTrash = null;
			var cardRow = docData.FCardData;
			if (cardRow != null && !cardRow.IsINTRASHNull() && cardRow.INTRASH == 1)
				stampTrash = ZvitInterface.Doc.DocEdit.docInTrash;
			else if (cardRow != null && !cardRow.IsINTRASHDATENull())
				stampTrash = ZvitInterface.Doc.DocEdit.docRestoreFromTrash;
			if (stampTrash != null)
				stampTrash.SetResolution(250, 250);
			_ViewVisualDoc.Report.StatusTrash = stampTrash;
		}

		/// <summary>The signing states whose pictures show: the roles of the signers in the card's signature block.</summary>
		private static List<DocSignState> GetReachedSignStates(ZDocumentImplData docData)
		{
			List<DocSignState> reached = new List<DocSignState>();
			if (docData.FDocSendStt == DocSendStt.Signed)
				reached.Add(DocSignState.FullSigned);
			OpInfo opInfo = GetSignOpInfo(docData);
			if (opInfo == null || opInfo.Signers == null)
				return reached;
			foreach (OpSigner signer in opInfo.Signers)
			{
				switch (ZvitInterface.RTFDoc.RDUtils.GetSendSttForSignState(signer.SignState))
				{
					case DocSendStt.ForBuhSign:
						reached.Add(DocSignState.BuhgalterSigned);
						break;
					case DocSendStt.NadForDirSign:
						reached.Add(DocSignState.DirectorSigned);
						break;
					case DocSendStt.PosForStampSign:
						reached.Add(DocSignState.FullSigned);
						break;
				}
			}
			return reached;
		}

		/// <summary>The signers of the card's signature block (its first signed row in the signing register), or null.</summary>
		private static OpInfo GetSignOpInfo(ZDocumentImplData docData)
		{
			if (docData == null || docData.FCardCode <= 0)
				return null;
			ZvitData.RepDS.DOCSIGNDataTable dt = ObjHelper.GetReps.GetDocumentSigningData(docData.FCardCode, null);
			if (dt == null)
				return null;
			foreach (ZvitData.RepDS.DOCSIGNRow row in dt)
			{
				if (row.IsSIGNFILENull() || row.SIGNFILE == null || row.SIGNFILE.Length == 0)
					continue;
				OpInfo opInfo;
				DocOpParser.ParseOpBlock(row.SIGNFILE, false, out opInfo, true, true);
				return opInfo;
			}
			return null;
		}

		/// <summary>
		/// Prints the documents to PDF through the report engine: each document's layout filled with its values (one
		/// with an RTF layout through the PDF export's renderer, with its signs and stamps), then the receipt of the card that
		/// <paramref name="kvtType"/> asks for as a last section. Each PDF goes into <paramref name="exportResult"/> when
		/// one is given, else into a file named after the card in ExportPath. The client's print asks for that folder
		/// first when <paramref name="askExportPath"/>; here there is no one to ask. False when nothing was printed.
		/// </summary>
		public virtual bool PrintDocumentsToPdf(List<ZDocumentImplData> docs, SubSystems subSystem, List<long> parentCodes = null,
			PdfDocExportResult exportResult = null, PdfKvtPrintType kvtType = PdfKvtPrintType.None, bool askExportPath = true, bool printDocument = true)
		{
			if (docs == null || docs.Count == 0)
				return false;
			if (exportResult == null && !Directory.Exists(ExportPath))
				return false;
			foreach (ZDocumentImplData doc in docs)
			{
				byte[] pdf = null;
				if (printDocument)
				{
					MELVILIA.Document.VisualDocument visualDoc = doc.GetDocumentInstance();
					MELVILIA.Document.RTFDocument rtfDoc = visualDoc as MELVILIA.Document.RTFDocument;
					if (rtfDoc != null && rtfDoc.RTFReport != null && !string.IsNullOrEmpty(rtfDoc.RTFReport.RTFShema))
					{
						pdf = PDFExport.ExportToPdfWithSignsAndStamps(_Ctx, doc, PrintSignImages);
					}
					else if (visualDoc != null)
					{
						SetDocInfoQR(_Ctx, doc, visualDoc);
						FillSigners(_Ctx, false, doc, null, true);
						Report report = new Report(visualDoc.Report) { Document = visualDoc };
						using (MemoryStream ms = new MemoryStream())
						{
							ReportDraw.DrawAllToPdf(report, null, null, ms);
							pdf = ms.ToArray();
						}
					}
				}
				if (pdf == null)
					continue;
				MELVILIA.Report.Control.ReportAddInfo addInfo = GetReportAddInfo(doc.FCardCode, kvtType);
				if (addInfo != null)
					pdf = ReportDraw.ExtendDocumentWithSection(pdf, addInfo, new SizeF(1000, 800),
						new ReportMargin() { Left = 0.25f, Top = 0.25f, Right = 0.25f, Bottom = 0.25f });
				if (exportResult != null)
					exportResult.Add(new PdfDocExportItem(doc.FCardCode, pdf));
				else
					File.WriteAllBytes(Path.Combine(ExportPath, doc.FCardCode + ".pdf"), pdf);
			}
			return true;
		}

		/// <summary>
		/// Prints the cards' receipts alone to PDF (the registers' "receipts only"): for each document the receipts of its
		/// card (GetReportAddInfo, both the partner's and the tax authority's) as pages of their own, into
		/// <paramref name="exportResult"/> when one is given, else into a file named after the card in ExportPath. A card
		/// without receipts gives none. False when nothing could be printed.
		/// </summary>
		public virtual bool PrintDocumentsKvtToPdf(List<ZDocumentImplData> docs, SubSystems subSystem, List<long> parentCodes = null,
			PdfDocExportResult exportResult = null)
		{
			if (docs == null || docs.Count == 0)
				return false;
			if (exportResult == null && !Directory.Exists(ExportPath))
				return false;
			foreach (ZDocumentImplData doc in docs)
			{
				MELVILIA.Report.Control.ReportAddInfo addInfo = GetReportAddInfo(doc.FCardCode, PdfKvtPrintType.Both);
				if (addInfo == null)
					continue;
				byte[] pdf;
				using (MemoryStream ms = new MemoryStream())
				{
					using (SkiaSharp.SKDocument pdfDoc = SkiaSharp.SKDocument.CreatePdf(ms))
					{
						ReportDraw.PdfMakeAddSection(pdfDoc, addInfo);
						pdfDoc.EndPage();
						pdfDoc.Close();
					}
					pdf = ms.ToArray();
				}
				if (exportResult != null)
					exportResult.Add(new PdfDocExportItem(doc.FCardCode, pdf));
				else
					File.WriteAllBytes(Path.Combine(ExportPath, doc.FCardCode + "_kvt.pdf"), pdf);
			}
			return true;
		}

		/// <summary>
		/// The receipts of the card printed after the document (as the receipts' print of the client, DogPrint, reads
		/// them from the card's journal): one section a receipt, its number as caption and its text as value; null when
		/// <paramref name="kvtType"/> prints none (None, NotPrint, Timestamp, Document_OwerPage) or the card has none.
		/// </summary>
		public MELVILIA.Report.Control.ReportAddInfo GetReportAddInfo(long cardCode, PdfKvtPrintType kvtType)
		{
			if (kvtType == PdfKvtPrintType.None || kvtType == PdfKvtPrintType.NotPrint || kvtType == PdfKvtPrintType.Timestamp
				|| kvtType == PdfKvtPrintType.Document_OwerPage)
				return null;
			ZvitData.DocJournalDS.CARDJOURNALOPERDataTable receipts = ObjHelper.GetReps.GetCardJournalOnlyKvtData(cardCode, (int)_Ctx.IdUser);
			if (receipts == null)
				return null;
			MELVILIA.Report.Control.ReportAddInfo addInfo = new MELVILIA.Report.Control.ReportAddInfo { Sections = new List<MELVILIA.Report.Control.ReportAddSection>() };
			foreach (ZvitData.DocJournalDS.CARDJOURNALOPERRow row in receipts)
			{
				if (row.IsDATAFILENull())
					continue;
				int number = row.IsKVTNUMNull() ? 0 : row.KVTNUM;
				addInfo.Sections.Add(new MELVILIA.Report.Control.ReportAddSection(new List<string> { "Квитанція " + number },
					new List<string> { DocOpParser.ParseOpBlock(row.DATAFILE) }) { Name = "pg_SUMMARY" });
			}
			return addInfo.Sections.Count > 0 ? addInfo : null;
		}

		public virtual void Dispose()
		{
		}
	}
}
