using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class SendMessageProtoItem
	{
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
