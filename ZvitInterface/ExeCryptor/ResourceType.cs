namespace ZvitInterface.ExeCryptor
{
	/// <summary>
	/// The licensed uses besides the modules: export of documents, certificates, files.
	/// </summary>
	public enum ResourceType
	{
		DocExport,
		Certificate,
		File,
	}
}
