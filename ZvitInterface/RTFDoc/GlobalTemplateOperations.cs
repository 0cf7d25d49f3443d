namespace ZvitInterface.RTFDoc
{
	/// <summary>What the publication does with the central service's template of the GUID: InsertOrUpdate adds it or replaces it.</summary>
	public enum GlobalTemplateOperations
	{
		InsertOrUpdate,
	}
}
