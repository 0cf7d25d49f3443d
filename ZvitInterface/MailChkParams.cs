using System;

namespace ZvitInterface
{
	/// <summary>The mail box settings that IZMail.CheckMailSettings tries: receiving (POP3 or IMAP4) and sending
	/// (SMTP) servers, ports, logins, passwords, SSL, and the address.</summary>
	[Serializable]
	public class MailChkParams : ICloneable
	{
		public MailProto PopProto;
		public string Pop3Srv;
		public ushort Pop3Port;
		public string Pop3User;
		public string Pop3Pwd;
		public bool Pop3SSL;
		public string SmtpSrv;
		public ushort SmtpPort;
		public string SmtpUser;
		public string SmtpPwd;
		public bool SmtpSSL;
		public string EMail;

		/// <summary>The settings alone, as a plain MailChkParams (whatever class derives from it), for the server.</summary>
		public object Clone()
		{
			return new MailChkParams
			{
				PopProto = PopProto,
				Pop3Srv = Pop3Srv,
				Pop3Port = Pop3Port,
				Pop3User = Pop3User,
				Pop3Pwd = Pop3Pwd,
				Pop3SSL = Pop3SSL,
				SmtpSrv = SmtpSrv,
				SmtpPort = SmtpPort,
				SmtpUser = SmtpUser,
				SmtpPwd = SmtpPwd,
				SmtpSSL = SmtpSSL,
				EMail = EMail
			};
		}
	}
}
