using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZDocumentImplData
	{
		public System.Collections.Generic.List<string> DisabledMenuItemsList;
		public System.Guid DocResourceID;
		public ZvitInterface.EnableOperations EnableOp;
		public ZvitInterface.DocErrorInfoList ErrorInfo;
		public System.Data.DataRow FCardData;
		public ZvitInterface.DocSendStt FDocSendStt;
		public System.Data.DataRow FDocSignData;
		public ZvitInterface.DocState FDocState;
		public ZvitInterface.DocStatus FStatus;
		public ZvitInterface.RTFDoc.ZRTFTemplateImplData FTmpl;
		public System.Collections.Hashtable GlobalVar;
		public byte[] HelpFileBuff;
		public System.Collections.Generic.List<string> InVisibleMenuItemsList;
		public ZvitInterface.DocMoveType MoveType;
		public ZvitInterface.ZFormPartSubSys SubSystemType;
		public bool TemplateOwner;
		public bool ReadOnly;
		public bool IsDisposed;
		public bool DocDataLoaded;
		public bool IsBlocked;
		public bool IsArchivedDoc;
		public bool IsPacketParent;
		public bool IsNew;
		public bool AskBeforeSave;
		public bool IsDSDataMode;
		public bool BasicDisabled;
		public bool IsVDocNull;
		public bool SendSttPrepare;
		public decimal FCtrlSum;
		public int NewFlags;
		public int FDocPrnQryStt;
		public int FDocFlowStt;
		public int SrcAdrrType;
		public long FCardCode;
		public long FormCode;
		public string ExchangeDocID;
		public string Notation;
		public string FDocumentName;
	}
}
