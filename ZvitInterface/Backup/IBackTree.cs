namespace ZvitInterface.Backup
{
	/// <summary>
	/// The tree of the tables a backup holds, with each table found by its short name.
	/// </summary>
	public interface IBackTree
	{
		Table this[string name] { get; }
	}
}
