namespace ZvitInterface
{
	/// <summary>
	/// Which documents a register shows: all, or those in the trash.
	/// </summary>
	public enum RstFilter
	{
		All,
		InTrash,
		// the five-period view's (ZvitPlusGUI) names: the trash, and the archive's documents
		rstf_InTrash = InTrash, Trash = InTrash, RecyclebinRst = InTrash,
		ArhiveRst
	}
}
