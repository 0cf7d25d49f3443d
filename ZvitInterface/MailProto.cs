namespace ZvitInterface
{
	/// <summary>
	/// The protocol mail is received by; the stored value (MAILSERVERS.PROTO) is 0 for POP3 and 1 for IMAP4. The
	/// settings form names them pop/imap, the wizard POP3/IMAP4: both names stand for the same values.
	/// </summary>
	public enum MailProto
	{
		pop = 0,
		imap = 1,
		POP3 = pop,
		IMAP4 = imap
	}
}
