using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZDocumentImplData : IDisposable
	{
		public bool AskBeforeSave;
		public bool BasicDisabled;
		public System.Collections.Generic.List<string> DisabledMenuItemsList;
		public bool DocDataLoaded;
		public System.Guid DocResourceID;
		public ZvitInterface.EnableOperations EnableOp;
		public ZvitInterface.DocErrorInfoList ErrorInfo;
		public string ExchangeDocID;
		/// <summary>Where the document stands in the exchange with the accounting system (IReps.SaveExchangeStatus).</summary>
		public ZvitInterface.ExchangeStatus ExchangeStatus;
		public long FCardCode;
		[NonSerialized]
		public ZvitData.RepDS.CARDRow FCardData;
		public decimal? FCtrlSum;
		public int FDocFlowStt;
		public int FDocPrnQryStt;
		public ZvitInterface.DocSendStt FDocSendStt;
		[NonSerialized]
		public ZvitData.RepDS.DOCSIGNRow FDocSignData;
		public ZvitInterface.DocState FDocState;
		public MELVILIA.Document.VisualDocument FDocument;
		public string FDocumentName;
		public ZvitInterface.DocStatus FStatus;
		public ZvitInterface.ZTemplateImplData FTmpl;
		public int FormCode;
		public System.Collections.Hashtable GlobalVar;
		public byte[] HelpFileBuff;
		public System.Collections.Generic.List<string> InVisibleMenuItemsList;
		public long InitIdOrg;
		public bool IsArchivedDoc;
		public bool IsBlocked;
		public bool IsDSDataMode;
		public bool IsDisposed;
		public bool IsNew;
		public bool IsPacketParent;
		public bool IsVDocNull;
		public ZvitInterface.DocMoveType MoveType;
		public int? NewFlags;
		public string Notation;
		/// <summary>How the last send of the document went, as the send protocol groups it.</summary>
		public ZvitInterface.ProtSendState ProtSendState;
		public bool ReadOnly;
		public bool SendSttPrepare;
		public string SrcAdrrRcvPar;
		public int SrcAdrrType;
		public ZvitInterface.ZFormPartSubSys SubSystemType;
		public bool TemplateOwner;
		/// <summary>The document's data as a data set, held in place of the document in the data-set mode (IsDSDataMode).</summary>
		public System.Data.DataSet vDocumentDS;

		/// <summary>The data set GetDocumentDS handed out in the data-set mode, which its caller may change in place before SetDocumentDS(null).</summary>
		[NonSerialized]
		private System.Data.DataSet lentDS;
		/// <summary>The archive an archived document (IsArchivedDoc) was opened from, which its journal and signatures are read from.</summary>
		public string XMLArchive;

		/// <summary>The card's and the signing's rows as one-row tables while the data crosses to or from the server (a row alone is not serializable).</summary>
		private System.Data.DataTable cardDataTransfer;
		private System.Data.DataTable docSignDataTransfer;

		public ZDocumentImplData()
		{
		}

		[System.Runtime.Serialization.OnSerializing]
		private void OnSerializing(System.Runtime.Serialization.StreamingContext context)
		{
			cardDataTransfer = RowTable(FCardData);
			docSignDataTransfer = RowTable(FDocSignData);
		}

		[System.Runtime.Serialization.OnSerialized]
		private void OnSerialized(System.Runtime.Serialization.StreamingContext context)
		{
			cardDataTransfer = null;
			docSignDataTransfer = null;
		}

		[System.Runtime.Serialization.OnDeserialized]
		private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			FCardData = cardDataTransfer == null ? null : (ZvitData.RepDS.CARDRow)cardDataTransfer.Rows[0];
			FDocSignData = docSignDataTransfer == null ? null : (ZvitData.RepDS.DOCSIGNRow)docSignDataTransfer.Rows[0];
			cardDataTransfer = null;
			docSignDataTransfer = null;
		}

		/// <summary>A table of the row's kind holding a copy of the row alone; null for no row.</summary>
		internal static System.Data.DataTable RowTable(System.Data.DataRow row)
		{
			if (row == null)
				return null;
			System.Data.DataTable table = row.Table.Clone();
			table.ImportRow(row);
			return table;
		}

		/// <summary>Data of a document held on the client only, as the template designer's preview makes it.</summary>
		public ZDocumentImplData(MELVILIA.Document.VisualDocument document)
		{
			FDocument = document;
		}

		/// <summary>
		/// The open document. The first call makes it of its form's description (FTmpl.DocTemp) where it has none yet,
		/// and the data set held in the data-set mode goes into it: the mode is left.
		/// </summary>
		public MELVILIA.Document.VisualDocument GetDocumentInstance()
		{
			if (FDocument == null && FTmpl != null && !string.IsNullOrEmpty(FTmpl.DocTemp))
			{
				FDocument = MELVILIA.Document.VisualDocument.FromBinaryStrig(FTmpl.DocTemp);
				IsVDocNull = false;
				if (IsDSDataMode && vDocumentDS != null)
					new VisualDocDSConverter(FDocument).SetDS(vDocumentDS);
				vDocumentDS = null;
				IsDSDataMode = false;
			}
			return FDocument;
		}

		/// <summary>The document's data: the data set held in the data-set mode, else the one read from the document.</summary>
		public System.Data.DataSet GetDocumentDS()
		{
			if (IsDSDataMode && vDocumentDS != null)
				return lentDS = vDocumentDS;
			return new VisualDocDSConverter(GetDocumentInstance(), false, true).GetDS();
		}

		/// <summary>
		/// Takes the document's data from a data set: held as it is in the data-set mode, else written into the document.
		/// None (as the editor opens the document, or before a save of the data set changed in place) makes the form's
		/// document, which takes the data set held (GetDocumentInstance).
		/// </summary>
		public void SetDocumentDS(System.Data.DataSet ds)
		{
			if (IsDSDataMode && ds != null)
			{
				vDocumentDS = ds;
				return;
			}
			if (ds == null)
			{
				// the data set lent in the data-set mode and changed in place after the document was made of it
				// (ZDI's import reads the document's attributes between) goes into the document
				bool made = FDocument != null;
				GetDocumentInstance();
				if (made && lentDS != null)
					new VisualDocDSConverter(FDocument).SetDS(lentDS);
				lentDS = null;
				return;
			}
			new VisualDocDSConverter(GetDocumentInstance()).SetDS(ds);
		}

		/// <summary>
		/// Runs the document's own check (the rules its template describes), as the document editor does: the status
		/// becomes Error when the check finds errors, else Correct; with fillErrorInfo the errors and warnings found
		/// are kept in ErrorInfo for the save. The report object is taken as the callers hand it; the check needs none.
		/// </summary>
		public void CheckDocument(bool fillErrorInfo, ZvitInterface.IReps reps)
		{
			MELVILIA.Document.VisualDocument visualDoc = GetDocumentInstance();
			visualDoc.Check();

			FStatus = visualDoc.ErrorInfoList.Count > 0 ? ZvitInterface.DocStatus.Error : ZvitInterface.DocStatus.Correct;

			if (!fillErrorInfo)
				return;
			if (ErrorInfo == null)
				ErrorInfo = new ZvitInterface.DocErrorInfoList();
			else
				ErrorInfo.Clear();
			foreach (MELVILIA.Report.Document.ErorrInfo error in visualDoc.ErrorInfoList)
				ErrorInfo.Add(new ZvitInterface.ErorrInfoImpl(ZvitInterface.ErrorInfoKind.Error, error.filedName, error.errorMessage, error.line));
			foreach (MELVILIA.Report.Document.ErorrInfo warning in visualDoc.WarningList)
				ErrorInfo.Add(new ZvitInterface.ErorrInfoImpl(ZvitInterface.ErrorInfoKind.Warning, warning.filedName, warning.errorMessage, warning.line));
		}

		/// <summary>Saves the document through the server's report object.</summary>
		public void SaveDocument(ZvitInterface.IReps reps)
		{
			reps.Save(this, false);
		}

		/// <summary>The template of a primary document as its view reads it; null for a document of another kind.</summary>
		public ZvitInterface.RTFDoc.RTFTemplate GetRTFTemplate(long userId = 0)
		{
			ZvitInterface.RTFDoc.ZRTFTemplateImplData tmpl = FTmpl as ZvitInterface.RTFDoc.ZRTFTemplateImplData;
			return tmpl == null ? null : tmpl.GetRTFTemplate(userId);
		}

		/// <summary>
		/// A copy of the document's data that goes to the server to be saved, so the open data the view keeps
		/// working on is not the object handed over.
		/// </summary>
		public ZDocumentImplData GetPreparedForSaveCopy()
		{
			return (ZDocumentImplData)MemberwiseClone();
		}

		/// <summary>Lets go of what the open document holds; the data stays readable, marked disposed.</summary>
		public void Dispose()
		{
			if (IsDisposed)
				return;
			IsDisposed = true;
			HelpFileBuff = null;
			if (GlobalVar != null)
				GlobalVar.Clear();
		}
	}
}
