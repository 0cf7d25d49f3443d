using System;
using System.Collections.Generic;

namespace ZvitClientInterface.Client
{
	/// <summary>
	/// Well-known mail services: the organisation wizard fills the mail box settings from the address's domain.
	/// Holds the services whose public settings the wizard's own branches rely on (ukr.net over IMAP4, gmail.com);
	/// any other domain gives null and the wizard guesses pop./smtp. servers.
	/// </summary>
	public static class WKMailServers
	{
		private static readonly Dictionary<string, WKServerInfo> _Servers = new Dictionary<string, WKServerInfo>(StringComparer.InvariantCultureIgnoreCase)
		{
			{ "ukr.net", new WKServerInfo { POPServer = "pop3.ukr.net", POPPort = 995, POPSSL = true, POPAuth = true,
				IMAPServer = "imap.ukr.net", IMAPPort = 993, IMAPSSL = true, IMAPAuth = true,
				SMTPServer = "smtp.ukr.net", SMTPPort = 465, SMTPSSL = true, SMTPAuth = true, FullLogin = true } },
			{ "gmail.com", new WKServerInfo { POPServer = "pop.gmail.com", POPPort = 995, POPSSL = true, POPAuth = true,
				IMAPServer = "imap.gmail.com", IMAPPort = 993, IMAPSSL = true, IMAPAuth = true,
				SMTPServer = "smtp.gmail.com", SMTPPort = 465, SMTPSSL = true, SMTPAuth = true, FullLogin = true } },
		};

		/// <summary>The settings of the service of the address's domain (the part after '@'), or null.</summary>
		public static WKServerInfo GetInfo(string email)
		{
			if (String.IsNullOrEmpty(email))
				return null;
			int at = email.LastIndexOf('@');
			WKServerInfo info;
			return at >= 0 && _Servers.TryGetValue(email.Substring(at + 1).Trim(), out info) ? info : null;
		}
	}
}
