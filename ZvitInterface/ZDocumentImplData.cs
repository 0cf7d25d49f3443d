using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZDocumentImplData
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
		public System.Data.DataRow FCardData;
		public decimal FCtrlSum;
		public int FDocFlowStt;
		public int FDocPrnQryStt;
		public ZvitInterface.DocSendStt FDocSendStt;
		public System.Data.DataRow FDocSignData;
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
	}
}
