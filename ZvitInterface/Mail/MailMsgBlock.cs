using System;

namespace ZvitInterface.Mail
{
	[Serializable]
	public class MailMsgBlock
	{
	}
}
