using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class SendMessageProtoItem
	{
		public ZvitInterface.ExchangeMsgWay MsgWay;
		public ZvitInterface.RefBookUpdateError UpdateRefBookError;
		public string WarnMessage;

		public bool Failed;
		public long CardCode;
		public string Message;
		public string Charcode;
		/// <summary>The document's name, and its short form, for the journal's line of the sending.</summary>
		public string DocName;
		public string ShortDocName;
		/// <summary>The start and kind of the document's period.</summary>
		public System.DateTime PerStart;
		public ZvitInterface.EPeriodType PerType;

		public SendMessageProtoItem()
		{
		}

		public SendMessageProtoItem(long cardCode, bool failed = false)
		{
			CardCode = cardCode;
			Failed = failed;
		}
	}
}
