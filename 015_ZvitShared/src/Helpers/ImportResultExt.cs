namespace ZvitShared.Helpers
{
	/// <summary>
	/// The result of the import of one file (or one document of several files): whether it came in and the server's
	/// text of it; taken as a bool where the callers count the files that came in.
	/// </summary>
	public class ImportResultExt
	{
		public bool Success;
		public string Message;

		public static implicit operator bool(ImportResultExt result)
		{
			return result != null && result.Success;
		}
	}
}
