namespace ZvitInterface
{
	/// <summary>
	/// What the universal import's protocol tells of each file (UniversalImportDocPrms.ProtoInfoMode): its name and
	/// size (1, the mode the KTE import sets; 2 is the reference books' load, which reports no unmatched file).
	/// </summary>
	public enum UIProtoInfoMode
	{
		NameAndSizeFile = 1,
	}
}
