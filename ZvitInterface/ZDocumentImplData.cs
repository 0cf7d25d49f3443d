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
		public long FCardCode;
		public ZvitData.RepDS.CARDRow FCardData;
		public decimal FCtrlSum;
		public int FDocFlowStt;
		public int FDocPrnQryStt;
		public ZvitInterface.DocSendStt FDocSendStt;
		public ZvitData.RepDS.DOCSIGNRow FDocSignData;
		public ZvitInterface.DocState FDocState;
		public string FDocumentName;
		public ZvitInterface.DocStatus FStatus;
		public ZvitInterface.RTFDoc.ZRTFTemplateImplData FTmpl;
		public long FormCode;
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
		public int NewFlags;
		public string Notation;
		public bool ReadOnly;
		public bool SendSttPrepare;
		public int SrcAdrrType;
		public ZvitInterface.ZFormPartSubSys SubSystemType;
		public bool TemplateOwner;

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
