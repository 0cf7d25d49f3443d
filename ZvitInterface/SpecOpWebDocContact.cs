using System;

namespace ZvitInterface
{
	[Serializable]
	public class SpecOpWebDocContact
	{
		public string Comment;
		public string EMail;
		public string EmailGuid;
		public string Phone;
		public string SenderEmail;
		public string SenderName;
		public string SenderPhone;
		public string SenderRole;
	}
}
