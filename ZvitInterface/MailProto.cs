namespace ZvitInterface
{
	/// <summary>
	/// The protocol of receiving mail. Its number is the one the mail settings store (MAILSERVERS.PROTO: 0 POP3,
	/// any other IMAP4).
	/// </summary>
	public enum MailProto
	{
		POP3 = 0,
		IMAP4 = 1
	}
}
