using System;

namespace ZvitInterface.MessageParsingData
{
	[Serializable]
	public class OpInfo
	{
		public byte[] SignedBlock;
		public string Text;
		public ZvitInterface.Mail.MailHeader TransHeader;
	}
}
