namespace ZvitInterface.User
{
	/// <summary>
	/// The kind of a role's restriction (RDACCESS.RESTRICTKIND): the document register's restriction is 2, as its
	/// queries read it.
	/// </summary>
	public enum RestrictKind
	{
		Documents = 2
	}
}
