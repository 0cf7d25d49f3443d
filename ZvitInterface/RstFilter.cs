namespace ZvitInterface
{
	/// <summary>
	/// Which documents a register shows: all, or those in the trash.
	/// </summary>
	public enum RstFilter
	{
		All,
		InTrash,
	}
}
