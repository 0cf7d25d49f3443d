/*
 * Serializable plain record of one protocol line: date, kind, status, exchange way, receiver type,
 * row code, file name and text, with no logic.
 */
using System;

namespace ZvitInterface.Doc
{
	[Serializable]
	public class ProtoItemData
	{
		public System.DateTime Date;
		public ZvitInterface.ExchangeMsgWay ExchangeWay;
		public string FileName;
		public long IdForm;
		public ZvitInterface.Doc.ProtoListItemKind Kind;
		public bool IsUReaded;
		public int OutdatedOperation;
		public int OutdatedOperationKind;
		public ZvitInterface.MailAddrType RcvType;
		public long RowCode;
		public ZvitInterface.DocSendStt Status;
		public string Text;
	}
}
