namespace ZvitInterface
{
	/// <summary>How the import of founders or other persons from a DBF file meets the list already held: Update
	/// deletes the current firm's list first; Append adds to it.</summary>
	public enum ImpShareholdersType
	{
		Update,
		Append
	}
}
