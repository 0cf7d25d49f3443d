namespace ZvitInterface.Adm
{
	/// <summary>
	/// What becomes of a setting when the role is saved.
	/// </summary>
	public enum SubSystemState
	{
		None,
		Add,
		Delete,
	}
}
