namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// Which templates a register of templates shows: all of them, only the groups' tree, the user's own choice;
	/// ONLY_NOT_SHOW asks the server for the groups that are not hidden. The register's tabs name the first
	/// three by their tags (All, Groups, Custom).
	/// </summary>
	public enum RtfRstFilter
	{
		All,
		Groups,
		Custom,
		ONLY_NOT_SHOW,
		GetAll = All,
		GetGroupsOnly = Groups,
		GetCustom = Custom
	}
}
