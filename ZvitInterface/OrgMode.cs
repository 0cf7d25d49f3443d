namespace ZvitInterface
{
	/// <summary>
	/// What an organisation's lock on the server is taken for: editing the organisation, restoring a backup file
	/// over it, or moving the database to another server (the wizard's Firebird to Oracle step). The numbers are
	/// the order the files name them.
	/// </summary>
	public enum OrgMode
	{
		Edit,
		File,
		ZdbServer,
	}
}
