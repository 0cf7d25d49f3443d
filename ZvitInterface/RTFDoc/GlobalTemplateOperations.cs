namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// What is asked of the server of global templates: publishing a template (the designer) and putting it in or
	/// renewing it (the templates' list's publishing of many); numbered in the order the files name them.
	/// </summary>
	public enum GlobalTemplateOperations
	{
		PUBLISH,
		InsertOrUpdate
	}
}
