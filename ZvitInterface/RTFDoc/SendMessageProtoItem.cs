using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class SendMessageProtoItem
	{
		public ZvitInterface.ExchangeMsgWay MsgWay;
		public ZvitInterface.RTFDoc.RefBookUpdateError UpdateRefBookError;
		public string WarnMessage;

		public bool Failed;
		public long CardCode;
		public string Message;
		public string Charcode;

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
