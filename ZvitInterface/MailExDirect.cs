namespace ZvitInterface
{
	/// <summary>The direction of a journal operation of the mail exchange: a message that came.</summary>
	public enum MailExDirect
	{
		Received
	}
}
