namespace ZvitInterface.RstCommon
{
	/// <summary>The names of a register ask's conditions on the documents (each the column it narrows, as the other registers name them).</summary>
	public static class DocConditions
	{
		public const string IDORG = "IDORG";
		public const string SDOCTYPE = "SDOCTYPE";
		public const string CODE = "CODE";
	}
}
