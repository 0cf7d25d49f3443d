namespace ZvitInterface
{
	/// <summary>The folders of the automatic processing service that a client asks it for.</summary>
	public enum LocalPathType
	{
		/// <summary>Where the service keeps the files it imported successfully.</summary>
		SuccessfulFilesPath
	}
}
