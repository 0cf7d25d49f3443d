using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class PrimaryDocInfoMin
	{
		public long CardCode;
		public ZvitInterface.MailAddrType DocSender;
		public long FormCode;
	}
}
