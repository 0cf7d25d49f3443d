namespace ZvitInterface.Archive
{
	/// <summary>
	/// IArchive's calls in the form of the callers that pass the archive flag by ref (the client's document manager).
	/// </summary>
	public static class ArchiveExtensions
	{
		public static string GetPathforDoc(this IArchive archive, long fCardCode, ref bool isArchPresent)
		{
			return archive.GetPathforDoc(fCardCode, out isArchPresent);
		}
	}
}
