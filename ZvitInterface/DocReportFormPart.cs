namespace ZvitInterface
{
	/// <summary>
	/// Form parts (the template's FORMPART) of the reports the editor treats apart: Statement, the statistics
	/// statements (their own switch of the automatic calculation), under the next number no caller compares as a
	/// literal or FormPart names.
	/// </summary>
	public static class DocReportFormPart
	{
		public const int Statement = 14;
	}
}
