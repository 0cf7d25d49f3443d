namespace ZvitInterface
{
	/// <summary>
	/// The modifications of a subsystem that the licence can enable beside the subsystem itself
	/// (Globals.IsSubSysModEnabled): the administration's corporate backup formats.
	/// </summary>
	public enum SubSystemMods
	{
		AdmOnlyCorpFormat,
	}
}
