namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// How a template's operation recurs (RDTMPLOPERATIONS.INTERVALTYPE): once, or periodically; numbered in the order
	/// the files name them.
	/// </summary>
	public enum RTFOperIntervalType
	{
		itSingle,
		itPeriodical
	}
}
