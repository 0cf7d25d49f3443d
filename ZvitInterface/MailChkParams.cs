using System;

namespace ZvitInterface
{
	/// <summary>
	/// The mail servers' parameters that a check of the mail settings tries (receiving and sending), as the settings
	/// window and the organisation wizard fill them.
	/// </summary>
	[Serializable]
	public class MailChkParams : ICloneable
	{
		public MailProto PopProto;
		public string Pop3Srv;
		public int Pop3Port;
		public string Pop3User;
		public string Pop3Pwd;
		public bool Pop3SSL;
		public string SmtpSrv;
		public int SmtpPort;
		public bool SmtpAuth;
		public string SmtpUser;
		public string SmtpPwd;
		public bool SmtpSSL;
		public string EMail;

		/// <summary>A copy of the parameters alone, as the base type, to hand to the server.</summary>
		public object Clone()
		{
			MailChkParams copy = new MailChkParams();
			copy.PopProto = PopProto;
			copy.Pop3Srv = Pop3Srv;
			copy.Pop3Port = Pop3Port;
			copy.Pop3User = Pop3User;
			copy.Pop3Pwd = Pop3Pwd;
			copy.Pop3SSL = Pop3SSL;
			copy.SmtpSrv = SmtpSrv;
			copy.SmtpPort = SmtpPort;
			copy.SmtpAuth = SmtpAuth;
			copy.SmtpUser = SmtpUser;
			copy.SmtpPwd = SmtpPwd;
			copy.SmtpSSL = SmtpSSL;
			copy.EMail = EMail;
			return copy;
		}
	}
}
