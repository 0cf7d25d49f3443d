namespace ZvitInterface
{
	/// <summary>A yes/no mark of a register row (ISARCHIVE, ISCARD): 0 is no, as UCDFDocsRst compares the same columns.</summary>
	public enum YNKind
	{
		kvtNo = 0
	}
}
