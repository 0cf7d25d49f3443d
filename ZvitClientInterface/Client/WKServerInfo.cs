namespace ZvitClientInterface.Client
{
	/// <summary>The settings of a well-known mail service (WKMailServers): its receiving (POP3, IMAP4) and sending
	/// servers with ports, SSL and whether they ask for a log-in, and whether the log-in is the whole address.</summary>
	public class WKServerInfo
	{
		public string POPServer;
		public ushort POPPort;
		public bool POPSSL;
		public bool POPAuth;
		public string IMAPServer;
		public ushort IMAPPort;
		public bool IMAPSSL;
		public bool IMAPAuth;
		public string SMTPServer;
		public ushort SMTPPort;
		public bool SMTPSSL;
		public bool SMTPAuth;
		public bool FullLogin;
	}
}
