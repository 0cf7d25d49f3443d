namespace ZvitInterface
{
	/// <summary>
	/// The form parts of the documents that are signed as a packet with a PRZ file (appendixes, agreements, acts of
	/// reconciliation, state documents); their numbers are the next ones that no caller compares as a literal.
	/// </summary>
	public enum FormPartType
	{
		fpAppendix = 8,
		fpAppendix11 = 9,
		fpDog2017 = 10,
		fpAgreeCharge2017 = 11,
		fpActReconciliation2017 = 12,
		fpGovDoc2017 = 13,
	}
}
