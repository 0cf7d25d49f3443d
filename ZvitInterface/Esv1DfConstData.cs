namespace ZvitInterface
{
	/// <summary>
	/// The names of the tables that hold the rows of the joint report's appendixes (version 6): F + the appendix's
	/// character code + _TAB1, as the data layers name a form's table.
	/// </summary>
	public static class Esv1DfConstData
	{
		public const string TABName_FJ0510106_TAB1 = "FJ0510106_TAB1";
		public const string TABName_FJ0510206_TAB1 = "FJ0510206_TAB1";
		public const string TABName_FJ0510306_TAB1 = "FJ0510306_TAB1";
		public const string TABName_FJ0510506_TAB1 = "FJ0510506_TAB1";
		public const string TABName_FJ0510606_TAB1 = "FJ0510606_TAB1";
	}
}
