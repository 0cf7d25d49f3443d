namespace ZvitInterface
{
	/// <summary>
	/// Where a department's report stands against its deadline; the data layers name the same states in
	/// their own words.
	/// </summary>
	public enum ReportTermState
	{
		Unknown,
		/// <summary>No report yet, the deadline not passed.</summary>
		InExpectation,
		/// <summary>No report, the deadline passed.</summary>
		WasExpired,
		/// <summary>The report came by the deadline.</summary>
		InTerm,
		/// <summary>The report came after the deadline.</summary>
		Expired,
		Waiting = InExpectation,
		NoPost = InExpectation,
		Absent = WasExpired,
		TermedNoPost = WasExpired,
		ReceivedOnTerm = InTerm,
		PostedOnSog = InTerm,
		ReceivedOutsideTerm = Expired,
		PostedOnTime = Expired
	}
}
