namespace ZvitInterface
{
	/// <summary>
	/// The journal's operations of the analysis of a document's signatures: the admission to evaluate first.
	/// </summary>
	public enum SignAnalysis
	{
		AdmissionToEvaluate,
	}
}
