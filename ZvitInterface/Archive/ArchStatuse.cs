namespace ZvitInterface.Archive
{
	/// <summary>
	/// The state of an archive base of documents (the ARCH_STATUS column): connected to the register or not.
	/// </summary>
	public enum ArchStatuse
	{
		Con = 1,
		Discon = 2
	}
}
