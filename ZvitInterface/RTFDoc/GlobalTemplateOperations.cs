namespace ZvitInterface.RTFDoc
{
	/// <summary>What the publication does with the central service's template of the GUID: InsertOrUpdate adds it or replaces it; PUBLISH
	/// publishes the designer's template for the firms its access names (the designer's call, whose parameter the interface
	/// names pUBLISH).</summary>
	public enum GlobalTemplateOperations
	{
		InsertOrUpdate,
		PUBLISH,
	}
}
