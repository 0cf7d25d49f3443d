namespace ZvitInterface
{
	/// <summary>How a received message is processed: Auto, with no questions to the user.</summary>
	public enum MailXchgMode
	{
		Auto
	}
}
