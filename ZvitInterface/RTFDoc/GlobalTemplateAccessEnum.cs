namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// Who may take a published template (RDUSERTMPL.GB_ACCESS): GlobalAccess (1) every firm, as the server's list of
	/// templates lets 0 and 1 through to all and 2 only to the owner's EDRPOU.
	/// </summary>
	public enum GlobalTemplateAccessEnum
	{
		GlobalAccess = 1,
	}
}
