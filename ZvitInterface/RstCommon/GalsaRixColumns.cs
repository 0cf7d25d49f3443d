namespace ZvitInterface.RstCommon
{
	/// <summary>The names of the register rows' columns, as the excise fuel register reads its rows (each the column's own name).</summary>
	public static class GalsaRixColumns
	{
		public const string CODE = "CODE";
		public const string CHARCODE = "CHARCODE";
		public const string DOCNAME = "DOCNAME";
		public const string FCODE = "FCODE";
		public const string FORM = "FORM";
		public const string IDPARENT = "IDPARENT";
		public const string INTRASH = "INTRASH";
		public const string MODUNAME = "MODUNAME";
		public const string PROCSTATUS = "PROCSTATUS";
		public const string SDOCTYPE = "SDOCTYPE";
		public const string SENDSTT = "SENDSTT";
		public const string SENDSTTNAME = "SENDSTTNAME";
		public const string STATUS = "STATUS";
	}
}
