namespace ZvitInterface
{
	/// <summary>
	/// The processing state of an administrative act or agreement in the document flow register (the PROCSPEC column):
	/// the server gives 1/2 from the first/second side's mismatch mark and 3/4 from the agreement mark.
	/// </summary>
	public enum ProcSpec
	{
		None = 0,
		FirstMismatched = 1,
		SecondMismatched = 2,
		CreatedByAgreement = 3,
		PartnerMismatched = 4
	}
}
