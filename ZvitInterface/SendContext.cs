using System;

namespace ZvitInterface
{
	[Serializable]
	public class SendContext
	{
		public ZvitInterface.CertSk OrgCertSk;
		public bool CryptMail;
		public bool HideMsgBoxes;
		public long formcode;
	}
}
