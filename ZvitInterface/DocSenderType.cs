namespace ZvitInterface
{
	/// <summary>Who sent a document to the DPA (the register's SENDER and SENDDPA columns).</summary>
	public enum DocSenderType
	{
		None = 0,
		ManagerDPA = 1,
		BuhgalterDPA = 2
	}
}
