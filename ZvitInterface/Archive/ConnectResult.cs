namespace ZvitInterface.Archive
{
	/// <summary>
	/// The answer to connecting an archive base of documents from its file.
	/// </summary>
	public enum ConnectResult
	{
		Success,
		AnotherFirm,
		AnotherVersionApp,
		EmptyArchive,
		NotArchive,
		AlreadyConnected
	}
}
