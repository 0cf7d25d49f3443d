namespace ZvitInterface
{
	/// <summary>
	/// Groups of the tree of document templates that are not groups of the database: MyTemplates, the
	/// user's own templates.
	/// </summary>
	public enum RtfDocGroups
	{
		MyTemplates = 102
	}
}
