namespace ZvitInterface.RstCommon
{
	/// <summary>How a register column's value list shows a code: as its text or as its picture.</summary>
	public enum VListType
	{
		TextList,
		Bmp
	}
}
