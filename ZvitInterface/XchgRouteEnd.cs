namespace ZvitInterface
{
	/// <summary>How a document's exchange route ends (RDINPROC.ROUTEEND): 1 is by confirmation, as UCDFDocsRst compares it.</summary>
	public enum XchgRouteEnd
	{
		CONFIRMATION = 1
	}
}
