namespace MELVILIA.Config
{
	/// <summary>
	/// The status flags a licensed use is checked with: beyond the documents' limit, for a natural person.
	/// </summary>
	public static class ResourceStatus
	{
		public const ResourceType OverDoc = (ResourceType)0x100;
		public const ResourceType PersonFiz = (ResourceType)0x200;
	}
}
