using System;
using ZvitInterface;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// What one sending of mail works with: the context of the firm and user it sends for and the firm's key.
	/// </summary>
	public class SendContext : IDisposable
	{
		public SendContext(Ctx context)
		{
			Ctx = context;
		}

		public Ctx Ctx { get; }

		/// <summary>
		/// The firm's key the sending signs and decrypts with.
		/// </summary>
		public CertSk OrgCertSk;

		/// <summary>
		/// The firm's mail settings the sending goes by (its address, the servers); Mailer.GetMailSettings gives them.
		/// </summary>
		public ZvitData.MailAddrBookDS.MAILSERVERSRow MailSettings;

		/// <summary>
		/// Lets the firm's key go once the sending is over.
		/// </summary>
		public void Dispose()
		{
			OrgCertSk = null;
		}
	}
}
