namespace ZvitInterface
{
	/// <summary>
	/// IReps' calls in the form of the callers that pass the results by ref (the blank's consolidation properties).
	/// </summary>
	public static class RepsExtensions
	{
		public static void GetConsRules(this IReps reps, int codeFI, ref System.Data.DataTable tab_rule, ref MELVILIA.Document.VisualDocument tab_rule_ocr)
		{
			reps.GetConsRules(codeFI, out tab_rule, out tab_rule_ocr);
		}
	}
}
